/* Stand-in for the native telmedex module and the robot behind it, not the real library (see the
 * README). Each Com is the connection to one stand-in robot, whose state lives with the Com; what
 * only the robot's sensors could know is read from the world file. Managed code is called back only
 * from a processEvents call, with the object lock held. */
#ifndef TELMEDEX_STANDIN_H
#define TELMEDEX_STANDIN_H

#include <stddef.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct Com Com;
typedef struct Obj Obj;
/* Delivers an object's events; called with the lock held and its Com connected. */
typedef void (*ProcessFn)(Obj* o, Com* c);
/* Frees what an object owns (not the object itself). */
typedef void (*DestroyFn)(Obj* o);

/* The first member of every ComObject's struct, so that X_SWIGUpcast(p) is p. */
struct Obj {
  Obj* next;
  int comId;
  const char* kind;
  ProcessFn process;
  DestroyFn destroy;
  int dead;
};

/* One recursive mutex guards the objects and the Coms. */
void lock_objects(void);
void unlock_objects(void);

/* Raises a mistake: the managed side throws it when the call returns. */
void raise_error(const char* fmt, ...);

/* A malloc'ed copy for a returned string (the runtime frees it). */
char* dup_string(const char* s);

/* ComObjects: kind names the class; it belongs to the first Com that exists. */
void* obj_new(size_t size, const char* kind, ProcessFn process, DestroyFn destroy);
void obj_delete(void* o);
void obj_set_com(void* o, void* comId);
Com* obj_com(void* o);
/* An object's own processEvents: delivers its events while its Com is connected. */
void obj_process_events(void* o);
/* The part of its robot's state named name, zeroed at first use. Without a Com: a scratch block,
 * zeroed at each call, so that writes are dropped and reads are zero. */
void* obj_part(void* o, const char* name, size_t size);

int com_connected(Com* c);
/* Queues a log line, delivered by the Com's processEvents. */
void com_log(Com* c, const char* fmt, ...);
/* The robot closes the connection: connectionClosedEvent follows. */
void com_close(Com* c, const char* why);
/* Delivers the events of the Com's objects of one kind (NULL: all). */
void com_deliver(Com* c, const char* kind);
Com* com_first(void);
Com* com_next(Com* c);
unsigned com_msecs(Com* c);
/* Milliseconds of a monotonic clock. */
unsigned now_msecs(void);

/* The world file: the numbers of the line called name (up to max of them into out); returns how
 * many the line has, or -1 when there is no such line. */
int world_line(const char* name, double* out, int max);
/* The index-th word after the name, or NULL. */
const char* world_word(const char* name, int index);

#endif
