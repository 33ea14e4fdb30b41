/* Stand-in for the native telmedex module (see telmedex.h and the README), not the real library:
 * the drive of the stand-in robot. Motor, MotorArray, OmniDrive, Odometry and EncoderInput share
 * their Com's robot state: four motors whose set points are reached at once (a braked motor reads
 * 0) and whose currents follow |speed|, OmniDrive's last commanded velocity, the odometry pose
 * (which advances by that velocity between readings) and the encoder input. The encoder's current
 * comes from the world file's `encoder` line; Odometry's map events need its `map` line. */
#include "telmedex.h"

#include <math.h>
#include <string.h>

#define NUM_MOTORS 4u
/* The linear motor model: amperes per rpm. */
#define AMPS_PER_RPM 0.001f

/* The stand-in's drive layout: rb (m), rw (m), fctrl (Hz), gear, mer (ticks per motor turn). */
static const double g_layout[5] = {0.125, 0.04, 900.0, 16.0, 2000.0};

typedef struct { float speed[NUM_MOTORS]; int brake[NUM_MOTORS]; int position[NUM_MOTORS]; } Motors;
typedef struct { float vx, vy, omega; } Drive;
/* The pose and the time (now_msecs) that it last advanced at; clocked once that time is kept. */
typedef struct { double x, y, phi; unsigned sequence, msecs; int clocked; } Pose;
typedef struct { int position, velocity; } Encoder;

static Motors* motors(void* o) { return obj_part(o, "motors", sizeof(Motors)); }
static Drive* drive(void* o) { return obj_part(o, "drive", sizeof(Drive)); }
static Pose* pose(void* o) { return obj_part(o, "pose", sizeof(Pose)); }
static Encoder* encoder(void* o) { return obj_part(o, "encoder", sizeof(Encoder)); }

static float motor_velocity(Motors* m, unsigned n) { return m->brake[n] ? 0.0f : m->speed[n]; }
static float motor_current(Motors* m, unsigned n) { return fabsf(motor_velocity(m, n)) * AMPS_PER_RPM; }

/* Keeps now in kept and returns 1 when it differs from what was kept (always at the first time). */
static int changed(void* kept, const void* now, size_t size, int* delivered) {
  if (*delivered && memcmp(kept, now, size) == 0) return 0;
  memcpy(kept, now, size);
  *delivered = 1;
  return 1;
}

/* ---- Motor ---- */

typedef struct { float velocity; int position; float current; } MotorReading;

typedef struct {
  Obj base;
  unsigned number;
  int delivered;
  MotorReading last;
  void (*readingsChanged)(float, int, float);
} Motor;

static void motor_process(Obj* o, Com* c) {
  (void)c;
  Motor* m = (Motor*)o;
  Motors* s = motors(m);
  MotorReading now = {motor_velocity(s, m->number), s->position[m->number], motor_current(s, m->number)};
  if (changed(&m->last, &now, sizeof now, &m->delivered) && m->readingsChanged)
    m->readingsChanged(now.velocity, now.position, now.current);
}

EXPORT void* new_Motor(void) { return obj_new(sizeof(Motor), "Motor", motor_process, NULL); }
EXPORT void delete_Motor(void* p) { obj_delete(p); }
EXPORT void* Motor_SWIGUpcast(void* p) { return p; }
EXPORT void Motor_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT unsigned Motor_numMotors(void) { return NUM_MOTORS; }

EXPORT void Motor_setMotorNumber(void* p, unsigned number) {
  if (number >= NUM_MOTORS) {
    raise_error("motor number %u past the last (%u)", number, NUM_MOTORS - 1);
    return;
  }
  ((Motor*)p)->number = number;
}

EXPORT void Motor_setSpeedSetPoint(void* p, float speed) { motors(p)->speed[((Motor*)p)->number] = speed; }
EXPORT void Motor_resetPosition(void* p, int position) { motors(p)->position[((Motor*)p)->number] = position; }
EXPORT void Motor_setBrake(void* p, int brake) { motors(p)->brake[((Motor*)p)->number] = brake; }

EXPORT void Motor_setPID(void* p, float kp, float ki, float kd) {
  com_log(obj_com(p), "motor %u PID kp %g ki %g kd %g", ((Motor*)p)->number, kp, ki, kd);
}

EXPORT float Motor_actualVelocity(void* p) { return motor_velocity(motors(p), ((Motor*)p)->number); }
EXPORT int Motor_actualPosition(void* p) { return motors(p)->position[((Motor*)p)->number]; }
EXPORT float Motor_motorCurrent(void* p) { return motor_current(motors(p), ((Motor*)p)->number); }

EXPORT void Motor_motorReadingsChanged(void* p, float v, int pos, float a) { (void)p; (void)v; (void)pos; (void)a; }
EXPORT void Motor_motorReadingsChangedSwigExplicitMotor(void* p, float v, int pos, float a) {
  (void)p; (void)v; (void)pos; (void)a;
}

EXPORT void Motor_director_connect(void* p, void (*readingsChanged)(float, int, float)) {
  ((Motor*)p)->readingsChanged = readingsChanged;
}

/* ---- MotorArray ---- */

typedef struct {
  Obj base;
  int delivered[3];
  float velocities[NUM_MOTORS];
  int positions[NUM_MOTORS];
  float currents[NUM_MOTORS];
  void (*velocitiesChanged)(const float*, unsigned);
  void (*positionsChanged)(const int*, unsigned);
  void (*currentsChanged)(const float*, unsigned);
} MotorArray;

EXPORT void MotorArray_actualVelocities(void* p, float* readings) {
  Motors* m = motors(p);
  for (unsigned n = 0; n < NUM_MOTORS; ++n) readings[n] = motor_velocity(m, n);
}

EXPORT void MotorArray_actualPositions(void* p, int* readings) {
  Motors* m = motors(p);
  memcpy(readings, m->position, sizeof m->position);
}

EXPORT void MotorArray_motorCurrents(void* p, float* readings) {
  Motors* m = motors(p);
  for (unsigned n = 0; n < NUM_MOTORS; ++n) readings[n] = motor_current(m, n);
}

static void motor_array_process(Obj* o, Com* c) {
  (void)c;
  MotorArray* a = (MotorArray*)o;
  float floats[NUM_MOTORS];
  int ints[NUM_MOTORS];
  MotorArray_actualVelocities(a, floats);
  if (changed(a->velocities, floats, sizeof floats, &a->delivered[0]) && a->velocitiesChanged)
    a->velocitiesChanged(a->velocities, NUM_MOTORS);
  MotorArray_actualPositions(a, ints);
  if (changed(a->positions, ints, sizeof ints, &a->delivered[1]) && a->positionsChanged)
    a->positionsChanged(a->positions, NUM_MOTORS);
  MotorArray_motorCurrents(a, floats);
  if (changed(a->currents, floats, sizeof floats, &a->delivered[2]) && a->currentsChanged)
    a->currentsChanged(a->currents, NUM_MOTORS);
}

EXPORT void* new_MotorArray(void) { return obj_new(sizeof(MotorArray), "MotorArray", motor_array_process, NULL); }
EXPORT void delete_MotorArray(void* p) { obj_delete(p); }
EXPORT void* MotorArray_SWIGUpcast(void* p) { return p; }
EXPORT void MotorArray_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT unsigned MotorArray_numMotors(void) { return NUM_MOTORS; }

EXPORT void MotorArray_setSpeedSetPoints(void* p, float* speeds, unsigned size) {
  if (size > NUM_MOTORS) {
    raise_error("size %u past the number of motors (%u)", size, NUM_MOTORS);
    return;
  }
  memcpy(motors(p)->speed, speeds, size * sizeof *speeds);
}

EXPORT void MotorArray_velocitiesChangedEvent(void* p, void* v, unsigned n) { (void)p; (void)v; (void)n; }
EXPORT void MotorArray_velocitiesChangedEventSwigExplicitMotorArray(void* p, void* v, unsigned n) {
  (void)p; (void)v; (void)n;
}
EXPORT void MotorArray_positionsChangedEvent(void* p, void* v, unsigned n) { (void)p; (void)v; (void)n; }
EXPORT void MotorArray_positionsChangedEventSwigExplicitMotorArray(void* p, void* v, unsigned n) {
  (void)p; (void)v; (void)n;
}
EXPORT void MotorArray_currentsChangedEvent(void* p, void* v, unsigned n) { (void)p; (void)v; (void)n; }
EXPORT void MotorArray_currentsChangedEventSwigExplicitMotorArray(void* p, void* v, unsigned n) {
  (void)p; (void)v; (void)n;
}

EXPORT void MotorArray_director_connect(void* p, void (*velocities)(const float*, unsigned),
                                        void (*positions)(const int*, unsigned),
                                        void (*currents)(const float*, unsigned)) {
  MotorArray* a = p;
  a->velocitiesChanged = velocities;
  a->positionsChanged = positions;
  a->currentsChanged = currents;
}

/* ---- OmniDrive ---- */

typedef struct {
  Obj base;
  int delivered;
  double last[5];
  void (*layoutChanged)(double, double, double, double, double);
} OmniDrive;

/* Wheel i stands at i x 120 degrees about the centre and rolls at right angles to its radius. */
static float wheel_rpm(unsigned i, float vx, float vy, float omega) {
  double angle = i * 2.0 * M_PI / 3.0;
  double wheel = (-sin(angle) * vx + cos(angle) * vy + g_layout[0] * omega) / g_layout[1];
  return (float)(wheel * g_layout[3] * 60.0 / (2.0 * M_PI));
}

static void omni_drive_process(Obj* o, Com* c) {
  (void)c;
  OmniDrive* d = (OmniDrive*)o;
  const double* l = g_layout;
  if (changed(d->last, l, sizeof g_layout, &d->delivered) && d->layoutChanged)
    d->layoutChanged(l[0], l[1], l[2], l[3], l[4]);
}

EXPORT void* new_OmniDrive(void) { return obj_new(sizeof(OmniDrive), "OmniDrive", omni_drive_process, NULL); }
EXPORT void delete_OmniDrive(void* p) { obj_delete(p); }
EXPORT void* OmniDrive_SWIGUpcast(void* p) { return p; }
EXPORT void OmniDrive_setComId(void* p, void* id) { obj_set_com(p, id); }

/* Sets the speeds of the wheel motors 0, 1 and 2 and keeps the velocity for Odometry. */
EXPORT void OmniDrive_setVelocity(void* p, float vx, float vy, float omega) {
  Motors* m = motors(p);
  for (unsigned i = 0; i < 3; ++i) m->speed[i] = wheel_rpm(i, vx, vy, omega);
  *drive(p) = (Drive){vx, vy, omega};
}

EXPORT void OmniDrive_getDriveLayout(void* p, double* rb, double* rw, double* fctrl, double* gear, double* mer) {
  (void)p;
  double* out[5] = {rb, rw, fctrl, gear, mer};
  for (int i = 0; i < 5; ++i)
    if (out[i]) *out[i] = g_layout[i];
}

EXPORT void OmniDrive_driveLayoutChangedEvent(void* p, double rb, double rw, double fctrl, double gear, double mer) {
  (void)p; (void)rb; (void)rw; (void)fctrl; (void)gear; (void)mer;
}

EXPORT void OmniDrive_driveLayoutChangedEventSwigExplicitOmniDrive(void* p, double rb, double rw, double fctrl,
                                                                   double gear, double mer) {
  (void)p; (void)rb; (void)rw; (void)fctrl; (void)gear; (void)mer;
}

EXPORT void OmniDrive_director_connect(void* p, void (*layoutChanged)(double, double, double, double, double)) {
  ((OmniDrive*)p)->layoutChanged = layoutChanged;
}

/* ---- Odometry ---- */

typedef struct {
  Obj base;
  void (*readings)(double, double, double, float, float, float, unsigned);
  void (*mapFrame)(double, double, double);
  void (*mapPixel)(int, int, double);
} Odometry;

/* Advances the pose by the velocity v over the time since it last advanced and restarts its clock. */
static void advance(Pose* at, Drive v) {
  unsigned msecs = now_msecs();
  double dt = at->clocked ? (msecs - at->msecs) / 1000.0 : 0.0, c = cos(at->phi), s = sin(at->phi);
  at->x += (v.vx * c - v.vy * s) * dt;
  at->y += (v.vx * s + v.vy * c) * dt;
  at->phi += v.omega * dt;
  at->msecs = msecs;
  at->clocked = 1;
}

/* Every processEvents advances the pose by OmniDrive's last velocity and gives a new reading; with
 * a map line, the pose in the map (the odometry frame) and in its pixels (resolution metres a
 * pixel, from the origin). */
static void odometry_process(Obj* o, Com* c) {
  (void)c;
  Odometry* od = (Odometry*)o;
  Drive v = *drive(od);
  advance(pose(od), v);
  ++pose(od)->sequence;
  Pose now = *pose(od);
  if (od->readings) od->readings(now.x, now.y, now.phi, v.vx, v.vy, v.omega, now.sequence);
  double map[3];
  if (world_line("map", map, 3) < 3 || map[0] <= 0) return;
  if (od->mapFrame) od->mapFrame(now.x, now.y, now.phi);
  if (od->mapPixel)
    od->mapPixel((int)floor((now.x - map[1]) / map[0]), (int)floor((now.y - map[2]) / map[0]), now.phi);
}

EXPORT void* new_Odometry(void) { return obj_new(sizeof(Odometry), "Odometry", odometry_process, NULL); }
EXPORT void delete_Odometry(void* p) { obj_delete(p); }
EXPORT void* Odometry_SWIGUpcast(void* p) { return p; }
EXPORT void Odometry_setComId(void* p, void* id) { obj_set_com(p, id); }

EXPORT void Odometry_readings__SWIG_0(void* p, double* x, double* y, double* phi, unsigned* sequence) {
  Pose now = *pose(p);
  if (x) *x = now.x;
  if (y) *y = now.y;
  if (phi) *phi = now.phi;
  if (sequence) *sequence = now.sequence;
}

EXPORT void Odometry_readings__SWIG_1(void* p, double* x, double* y, double* phi) {
  Odometry_readings__SWIG_0(p, x, y, phi, NULL);
}

/* Places the pose at once and restarts its clock, so blocking changes nothing; false without a
 * connection. */
EXPORT int Odometry_set__SWIG_0(void* p, double x, double y, double phi, int blocking) {
  (void)blocking;
  if (!com_connected(obj_com(p))) return 0;
  Pose* at = pose(p);
  at->x = x;
  at->y = y;
  at->phi = phi;
  at->msecs = now_msecs();
  at->clocked = 1;
  return 1;
}

EXPORT int Odometry_set__SWIG_1(void* p, double x, double y, double phi) {
  return Odometry_set__SWIG_0(p, x, y, phi, 0);
}

EXPORT void Odometry_readingsEvent(void* p, double x, double y, double phi, float vx, float vy, float omega,
                                   unsigned seq) {
  (void)p; (void)x; (void)y; (void)phi; (void)vx; (void)vy; (void)omega; (void)seq;
}

EXPORT void Odometry_readingsEventSwigExplicitOdometry(void* p, double x, double y, double phi, float vx, float vy,
                                                       float omega, unsigned seq) {
  (void)p; (void)x; (void)y; (void)phi; (void)vx; (void)vy; (void)omega; (void)seq;
}

EXPORT void Odometry_mapFrameCoordinatesEvent(void* p, double x, double y, double phi) {
  (void)p; (void)x; (void)y; (void)phi;
}
EXPORT void Odometry_mapFrameCoordinatesEventSwigExplicitOdometry(void* p, double x, double y, double phi) {
  (void)p; (void)x; (void)y; (void)phi;
}

EXPORT void Odometry_mapImagePixelCoordinatesEvent(void* p, int x, int y, double phi) {
  (void)p; (void)x; (void)y; (void)phi;
}
EXPORT void Odometry_mapImagePixelCoordinatesEventSwigExplicitOdometry(void* p, int x, int y, double phi) {
  (void)p; (void)x; (void)y; (void)phi;
}

EXPORT void Odometry_director_connect(void* p, void (*readings)(double, double, double, float, float, float, unsigned),
                                      void (*mapFrame)(double, double, double), void (*mapPixel)(int, int, double)) {
  Odometry* od = p;
  od->readings = readings;
  od->mapFrame = mapFrame;
  od->mapPixel = mapPixel;
}

/* ---- EncoderInput ---- */

typedef struct { int velocity; int position; float current; } EncoderReading;

typedef struct {
  Obj base;
  int delivered;
  EncoderReading last;
  void (*readingsChanged)(int, int, float);
} EncoderInput;

static void encoder_input_process(Obj* o, Com* c) {
  (void)c;
  EncoderInput* e = (EncoderInput*)o;
  double amps = 0;
  world_line("encoder", &amps, 1);
  EncoderReading now = {encoder(e)->velocity, encoder(e)->position, (float)amps};
  if (changed(&e->last, &now, sizeof now, &e->delivered) && e->readingsChanged)
    e->readingsChanged(now.velocity, now.position, now.current);
}

EXPORT void* new_EncoderInput(void) {
  return obj_new(sizeof(EncoderInput), "EncoderInput", encoder_input_process, NULL);
}
EXPORT void delete_EncoderInput(void* p) { obj_delete(p); }
EXPORT void* EncoderInput_SWIGUpcast(void* p) { return p; }
EXPORT void EncoderInput_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void EncoderInput_resetPosition(void* p, int position) { encoder(p)->position = position; }
EXPORT int EncoderInput_position(void* p) { return encoder(p)->position; }
EXPORT void EncoderInput_setPosition(void* p, int position, int velocity) {
  *encoder(p) = (Encoder){position, velocity};
}
EXPORT int EncoderInput_velocity(void* p) { return encoder(p)->velocity; }
EXPORT void EncoderInput_setVelocity(void* p, int velocity) { encoder(p)->velocity = velocity; }

EXPORT void EncoderInput_readingsChangedEvent(void* p, int v, int pos, float a) {
  (void)p; (void)v; (void)pos; (void)a;
}
EXPORT void EncoderInput_readingsChangedEventSwigExplicitEncoderInput(void* p, int v, int pos, float a) {
  (void)p; (void)v; (void)pos; (void)a;
}

EXPORT void EncoderInput_director_connect(void* p, void (*readingsChanged)(int, int, float)) {
  ((EncoderInput*)p)->readingsChanged = readingsChanged;
}
