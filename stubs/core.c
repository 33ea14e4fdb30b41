/* Stand-in for the native telmedex module (see telmedex.h and the README): the object list and its
 * lock, errors, the world file, Com, ComObject, ComId, RobotinoException and the telmedex helpers. */
#define _GNU_SOURCE
#include "telmedex.h"

#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

/* ---- lock, errors, strings ---- */

static pthread_mutex_t g_lock;
static pthread_once_t g_lock_once = PTHREAD_ONCE_INIT;

static void init_lock(void) {
  pthread_mutexattr_t a;
  pthread_mutexattr_init(&a);
  pthread_mutexattr_settype(&a, PTHREAD_MUTEX_RECURSIVE);
  pthread_mutex_init(&g_lock, &a);
}

void lock_objects(void) {
  pthread_once(&g_lock_once, init_lock);
  pthread_mutex_lock(&g_lock);
}

void unlock_objects(void) { pthread_mutex_unlock(&g_lock); }

static void (*g_raise)(const char*);

EXPORT void SWIGRegisterExceptionCallback_telmedex(void (*callback)(const char*)) { g_raise = callback; }

void raise_error(const char* fmt, ...) {
  char msg[512];
  va_list ap;
  va_start(ap, fmt);
  vsnprintf(msg, sizeof msg, fmt, ap);
  va_end(ap);
  if (g_raise) g_raise(msg);
  else fprintf(stderr, "telmedex: %s\n", msg);
}

char* dup_string(const char* s) { return strdup(s ? s : ""); }

unsigned now_msecs(void) {
  struct timespec t;
  clock_gettime(CLOCK_MONOTONIC, &t);
  return (unsigned)(t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

/* ---- the world file ---- */

typedef struct { char* name; int n; char** tok; } WorldLine;

static WorldLine* g_world;
static int g_worldLines;
static char* g_worldText;

static void world_clear(void) {
  for (int i = 0; i < g_worldLines; ++i) {
    free(g_world[i].name);
    for (int k = 0; k < g_world[i].n; ++k) free(g_world[i].tok[k]);
    free(g_world[i].tok);
  }
  free(g_world);
  g_world = NULL;
  g_worldLines = 0;
}

/* Reads the file, and parses it again when its text has changed since the last read. */
static void world_load(void) {
  const char* path = getenv("TELMEDEX_ROBOT");
  if (!path || !*path) path = "robot.txt";
  char* text = NULL;
  size_t size = 0;
  FILE* f = fopen(path, "r");
  if (f) {
    FILE* m = open_memstream(&text, &size);
    char buf[65536];
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, f)) > 0) fwrite(buf, 1, n, m);
    fclose(m);
    fclose(f);
  }
  if (g_worldText && text && strcmp(text, g_worldText) == 0) {
    free(text);
    return;
  }
  world_clear();
  free(g_worldText);
  g_worldText = text;
  if (!text) return;
  char* copy = strdup(text);
  char* lineSave = NULL;
  for (char* line = strtok_r(copy, "\n", &lineSave); line; line = strtok_r(NULL, "\n", &lineSave)) {
    char* hash = strchr(line, '#');
    if (hash) *hash = 0;
    char* save = NULL;
    char* t = strtok_r(line, " \t\r", &save);
    if (!t) continue;
    g_world = realloc(g_world, (g_worldLines + 1) * sizeof *g_world);
    WorldLine* w = &g_world[g_worldLines++];
    w->name = strdup(t);
    w->n = 0;
    w->tok = NULL;
    int capTok = 0;
    while ((t = strtok_r(NULL, " \t\r", &save))) {
      if (w->n == capTok) w->tok = realloc(w->tok, (capTok = capTok ? capTok * 2 : 8) * sizeof(char*));
      w->tok[w->n++] = strdup(t);
    }
  }
  free(copy);
}

/* The caller holds the lock. */
static WorldLine* world_find(const char* name) {
  world_load();
  for (int i = 0; i < g_worldLines; ++i)
    if (strcmp(g_world[i].name, name) == 0) return &g_world[i];
  return NULL;
}

int world_line(const char* name, double* out, int max) {
  lock_objects();
  WorldLine* w = world_find(name);
  int n = w ? w->n : -1;
  for (int i = 0; w && i < n && i < max; ++i) out[i] = strtod(w->tok[i], NULL);
  unlock_objects();
  return n;
}

const char* world_word(const char* name, int index) {
  lock_objects();
  WorldLine* w = world_find(name);
  const char* s = (w && index >= 0 && index < w->n) ? w->tok[index] : NULL;
  unlock_objects();
  return s;
}

/* ---- Com ---- */

enum { EV_ERROR, EV_CONNECTED, EV_CLOSED, EV_LOG, EV_PING };

typedef struct Event { struct Event* next; int type; char* text; int level; float ms; } Event;
typedef struct Part { struct Part* next; char* name; void* data; } Part;

struct Com {
  Com* next;
  int id;
  int dead;
  char* name;
  char* address;
  int connected, ping, localIPC, autoReconnect, multiThreaded;
  unsigned connectedAt;
  Event* events;
  Part* parts;
  void (*errorCb)(const char*);
  void (*connectedCb)(void);
  void (*closedCb)(void);
  void (*logCb)(const char*, int);
  void (*pingCb)(float);
};

static Com* g_coms;
static Obj* g_objects;
static int g_nextComId = 1;
static int g_depth;

Com* com_first(void) {
  Com* c = g_coms;
  while (c && c->dead) c = c->next;
  return c;
}

Com* com_next(Com* c) {
  for (c = c->next; c && c->dead; c = c->next) {}
  return c;
}

static Com* com_find(int id) {
  for (Com* c = com_first(); c; c = com_next(c))
    if (c->id == id) return c;
  return NULL;
}

static void com_queue(Com* c, int type, const char* text, int level, float ms) {
  Event* e = calloc(1, sizeof *e);
  e->type = type;
  e->text = text ? strdup(text) : NULL;
  e->level = level;
  e->ms = ms;
  Event** tail = &c->events;
  while (*tail) tail = &(*tail)->next;
  *tail = e;
}

void com_log(Com* c, const char* fmt, ...) {
  if (!c) return;
  char msg[512];
  va_list ap;
  va_start(ap, fmt);
  vsnprintf(msg, sizeof msg, fmt, ap);
  va_end(ap);
  lock_objects();
  com_queue(c, EV_LOG, msg, 1, 0);
  unlock_objects();
}

int com_connected(Com* c) { return c && c->connected; }

unsigned com_msecs(Com* c) { return com_connected(c) ? now_msecs() - c->connectedAt : 0; }

void com_close(Com* c, const char* why) {
  lock_objects();
  if (c && c->connected) {
    c->connected = 0;
    com_queue(c, EV_LOG, why, 1, 0);
    com_queue(c, EV_CLOSED, NULL, 0, 0);
  }
  unlock_objects();
}

static void free_com(Com* c) {
  while (c->events) {
    Event* e = c->events;
    c->events = e->next;
    free(e->text);
    free(e);
  }
  while (c->parts) {
    Part* p = c->parts;
    c->parts = p->next;
    free(p->name);
    free(p->data);
    free(p);
  }
  free(c->name);
  free(c->address);
  free(c);
}

/* Frees what was deleted while events were being delivered. */
static void sweep(void) {
  if (g_depth) return;
  for (Obj** o = &g_objects; *o;) {
    Obj* dead = *o;
    if (!dead->dead) { o = &dead->next; continue; }
    *o = dead->next;
    if (dead->destroy) dead->destroy(dead);
    free(dead);
  }
  for (Com** c = &g_coms; *c;) {
    Com* dead = *c;
    if (!dead->dead) { c = &dead->next; continue; }
    *c = dead->next;
    free_com(dead);
  }
}

static Com* com_new(const char* name, int ping, int localIPC, int multiThreaded) {
  Com* c = calloc(1, sizeof *c);
  lock_objects();
  c->id = g_nextComId++;
  c->name = strdup(name ? name : "");
  c->address = strdup("127.0.0.1");
  c->ping = ping;
  c->localIPC = localIPC;
  c->multiThreaded = multiThreaded;
  Com** tail = &g_coms;
  while (*tail) tail = &(*tail)->next;
  *tail = c;
  unlock_objects();
  return c;
}

EXPORT void* new_Com__SWIG_0(void) { return com_new("", 0, 1, 1); }
EXPORT void* new_Com__SWIG_1(const char* name) { return com_new(name, 0, 1, 1); }
EXPORT void* new_Com__SWIG_2(const char* name, int mt) { return com_new(name, 0, 1, mt); }
EXPORT void* new_Com__SWIG_3(const char* name, int mt, int ping) { return com_new(name, ping, 1, mt); }
EXPORT void* new_Com__SWIG_4(const char* name, int mt, int ping, int ipc) { return com_new(name, ping, ipc, mt); }

EXPORT void delete_Com(void* p) {
  lock_objects();
  ((Com*)p)->dead = 1;
  sweep();
  unlock_objects();
}

EXPORT void* Com_id(void* p) {
  int* id = malloc(sizeof *id);
  *id = ((Com*)p)->id;
  return id;
}

/* localhost or 127.x.x.x, either with :port. */
static int is_this_machine(const char* address) {
  char host[256];
  snprintf(host, sizeof host, "%s", address ? address : "");
  char* colon = strchr(host, ':');
  if (colon) {
    if (!colon[1] || strspn(colon + 1, "0123456789") != strlen(colon + 1)) return 0;
    *colon = 0;
  }
  if (strcmp(host, "localhost") == 0) return 1;
  int a, b, c, d;
  char rest;
  return sscanf(host, "%d.%d.%d.%d%c", &a, &b, &c, &d, &rest) == 4 && a == 127 && b >= 0 && b < 256
         && c >= 0 && c < 256 && d >= 0 && d < 256;
}

EXPORT void Com_connectToServer__SWIG_0(void* p, int isBlocking) {
  (void)isBlocking;
  Com* c = p;
  lock_objects();
  if (!c->connected) {
    if (is_this_machine(c->address)) {
      c->connected = 1;
      c->connectedAt = now_msecs();
      com_log(c, "connected to %s", c->address);
      com_queue(c, EV_CONNECTED, NULL, 0, 0);
    } else {
      char msg[600];
      snprintf(msg, sizeof msg, "cannot connect to %s: no robot answers there", c->address);
      com_queue(c, EV_ERROR, msg, 0, 0);
    }
  }
  unlock_objects();
}

EXPORT void Com_connectToServer__SWIG_1(void* p) { Com_connectToServer__SWIG_0(p, 1); }

EXPORT void Com_disconnectFromServer(void* p) {
  char why[600];
  snprintf(why, sizeof why, "disconnected from %s", ((Com*)p)->address);
  com_close(p, why);
}

EXPORT int Com_isConnected(void* p) { return ((Com*)p)->connected; }
EXPORT void Com_setAutoReconnectEnabled(void* p, int enable) { ((Com*)p)->autoReconnect = enable; }

EXPORT void Com_setAddress(void* p, const char* address) {
  Com* c = p;
  lock_objects();
  free(c->address);
  c->address = strdup(address ? address : "");
  unlock_objects();
}

EXPORT char* Com_address(void* p) { return dup_string(((Com*)p)->address); }
EXPORT void Com_setPingEnabled(void* p, int enable) { ((Com*)p)->ping = enable; }

EXPORT void Com_setName(void* p, const char* name) {
  Com* c = p;
  free(c->name);
  c->name = strdup(name ? name : "");
}

EXPORT void Com_setMultiThreadedSerializationEnabled(void* p, int enabled) { ((Com*)p)->multiThreaded = enabled; }
EXPORT int Com_isLocalConnection(void* p) { return ((Com*)p)->connected && ((Com*)p)->localIPC; }
EXPORT unsigned Com_msecsElapsed(void* p) { return com_msecs(p); }

static void deliver_com_events(Com* c) {
  if (c->ping && c->connected) {
    struct timespec t0, t1;
    clock_gettime(CLOCK_MONOTONIC, &t0);
    world_line("", NULL, 0);
    clock_gettime(CLOCK_MONOTONIC, &t1);
    com_queue(c, EV_PING, NULL, 0, (t1.tv_sec - t0.tv_sec) * 1e3f + (t1.tv_nsec - t0.tv_nsec) / 1e6f);
  }
  while (c->events && !c->dead) {
    Event* e = c->events;
    c->events = e->next;
    switch (e->type) {
      case EV_ERROR: if (c->errorCb) c->errorCb(e->text); break;
      case EV_CONNECTED: if (c->connectedCb) c->connectedCb(); break;
      case EV_CLOSED: if (c->closedCb) c->closedCb(); break;
      case EV_LOG: if (c->logCb) c->logCb(e->text, e->level); break;
      case EV_PING: if (c->pingCb) c->pingCb(e->ms); break;
    }
    free(e->text);
    free(e);
  }
}

void com_deliver(Com* c, const char* kind) {
  lock_objects();
  ++g_depth;
  for (Obj* o = g_objects; o; o = o->next)
    if (!o->dead && !c->dead && c->connected && o->process && obj_com(o) == c && (!kind || strcmp(kind, o->kind) == 0))
      o->process(o, c);
  --g_depth;
  sweep();
  unlock_objects();
}

EXPORT void Com_processComEvents(void* p) {
  lock_objects();
  ++g_depth;
  deliver_com_events(p);
  --g_depth;
  sweep();
  unlock_objects();
}

EXPORT void Com_processEvents(void* p) {
  lock_objects();
  ++g_depth;
  deliver_com_events(p);
  com_deliver(p, NULL);
  --g_depth;
  sweep();
  unlock_objects();
}

EXPORT void Com_processChargerEvents(void* p) { com_deliver(p, "PowerManagement"); }
/* The stand-in robot has no power button: nothing to deliver. */
EXPORT void Com_processPowerButtonEvents(void* p) { (void)p; }

/* The base event bodies: they do nothing. */
EXPORT void Com_errorEvent(void* p, const char* s) { (void)p; (void)s; }
EXPORT void Com_errorEventSwigExplicitCom(void* p, const char* s) { (void)p; (void)s; }
EXPORT void Com_connectedEvent(void* p) { (void)p; }
EXPORT void Com_connectedEventSwigExplicitCom(void* p) { (void)p; }
EXPORT void Com_connectionClosedEvent(void* p) { (void)p; }
EXPORT void Com_connectionClosedEventSwigExplicitCom(void* p) { (void)p; }
EXPORT void Com_logEvent(void* p, const char* s, int level) { (void)p; (void)s; (void)level; }
EXPORT void Com_logEventSwigExplicitCom(void* p, const char* s, int level) { (void)p; (void)s; (void)level; }
EXPORT void Com_pingEvent(void* p, float ms) { (void)p; (void)ms; }
EXPORT void Com_pingEventSwigExplicitCom(void* p, float ms) { (void)p; (void)ms; }

EXPORT void Com_director_connect(void* p, void (*error)(const char*), void (*connected)(void), void (*closed)(void),
                                 void (*log)(const char*, int), void (*ping)(float)) {
  Com* c = p;
  c->errorCb = error;
  c->connectedCb = connected;
  c->closedCb = closed;
  c->logCb = log;
  c->pingCb = ping;
}

/* ---- ComObject, ComId ---- */

void* obj_new(size_t size, const char* kind, ProcessFn process, DestroyFn destroy) {
  Obj* o = calloc(1, size);
  o->kind = kind;
  o->process = process;
  o->destroy = destroy;
  lock_objects();
  Com* first = com_first();
  o->comId = first ? first->id : 0;
  o->next = g_objects;
  g_objects = o;
  unlock_objects();
  return o;
}

void obj_delete(void* p) {
  lock_objects();
  ((Obj*)p)->dead = 1;
  sweep();
  unlock_objects();
}

void obj_set_com(void* p, void* comId) {
  if (!comId) {
    raise_error("ComId is null");
    return;
  }
  ((Obj*)p)->comId = *(int*)comId;
}

Com* obj_com(void* p) {
  Obj* o = p;
  lock_objects();
  if (!o->comId && com_first()) o->comId = com_first()->id;
  Com* c = com_find(o->comId);
  unlock_objects();
  return c;
}

void obj_process_events(void* p) {
  lock_objects();
  ++g_depth;
  Obj* o = p;
  Com* c = obj_com(o);
  if (c && c->connected && o->process && !o->dead) o->process(o, c);
  --g_depth;
  sweep();
  unlock_objects();
}

void* obj_part(void* p, const char* name, size_t size) {
  static char scratch[1 << 16];
  Com* c = obj_com(p);
  if (!c) return memset(scratch, 0, size);
  lock_objects();
  Part* part = c->parts;
  while (part && strcmp(part->name, name) != 0) part = part->next;
  if (!part) {
    part = calloc(1, sizeof *part);
    part->name = strdup(name);
    part->data = calloc(1, size);
    part->next = c->parts;
    c->parts = part;
  }
  unlock_objects();
  return part->data;
}

EXPORT void* new_ComObject(void) { return obj_new(sizeof(Obj), "ComObject", NULL, NULL); }
EXPORT void delete_ComObject(void* p) { obj_delete(p); }

EXPORT void* ComObject_comId(void* p) {
  int* id = malloc(sizeof *id);
  Com* c = obj_com(p);
  *id = c ? c->id : 0;
  return id;
}

EXPORT void delete_ComId(void* p) { free(p); }

/* ---- RobotinoException ---- */

typedef struct { char* message; } RobotinoException;

EXPORT void* new_RobotinoException__SWIG_0(const char* message) {
  RobotinoException* e = malloc(sizeof *e);
  e->message = strdup(message ? message : "");
  return e;
}

/* The cause is the stand-in's own exception object: the new one takes its message. */
EXPORT void* new_RobotinoException__SWIG_1(void* cause) {
  if (!cause) {
    raise_error("the cause is null");
    return NULL;
  }
  return new_RobotinoException__SWIG_0(((RobotinoException*)cause)->message);
}

EXPORT char* RobotinoException_what(void* p) { return dup_string(((RobotinoException*)p)->message); }

EXPORT void delete_RobotinoException(void* p) {
  free(((RobotinoException*)p)->message);
  free(p);
}

/* ---- telmedex ---- */

EXPORT float PI_get(void) { return 3.14159265358979f; }
EXPORT float rad2deg(float rad) { return rad * 180.0f / PI_get(); }
EXPORT float deg2rad(float deg) { return deg * PI_get() / 180.0f; }
EXPORT void msleep(unsigned ms) { usleep(ms * 1000u); }

EXPORT void waitForKey(void) {
  int ch;
  while ((ch = getchar()) != EOF && ch != '\n') {}
}

/* Every robot closes its connection. */
EXPORT void shutdown(void) {
  lock_objects();
  for (Com* c = com_first(); c; c = com_next(c)) com_close(c, "the robot shuts down");
  unlock_objects();
}

/* ---- Shutdown ---- */

EXPORT void* new_Shutdown(void) { return obj_new(sizeof(Obj), "Shutdown", NULL, NULL); }
EXPORT void delete_Shutdown(void* p) { obj_delete(p); }
EXPORT void* Shutdown_SWIGUpcast(void* p) { return p; }
EXPORT void Shutdown_setComId(void* p, void* id) { obj_set_com(p, id); }

/* The robot of this object's Com closes its connection. */
EXPORT void Shutdown_shutdown(void* p) { com_close(obj_com(p), "the robot shuts down"); }
