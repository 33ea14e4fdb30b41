/* Stand-in for the native telmedex module (see telmedex.h and the README): the laser range finder,
 * NorthStar, grappler, electrical gripper and CompactBHA, with their readings classes. Scans,
 * NorthStar positions, string pots, foil pot and pressure sensor come from the world file; servos,
 * gripper and bellows keep what they are commanded, in the state of their Com's robot. */
#include "telmedex.h"

#include <stdlib.h>
#include <string.h>

/* A data class's field: its setter and getter. */
#define FIELD(cls, type, name) \
  EXPORT void cls##_##name##_set(void* p, type v) { ((cls*)p)->name = v; } \
  EXPORT type cls##_##name##_get(void* p) { return ((cls*)p)->name; }

/* ---- LaserRangeFinderReadings ---- */

typedef struct {
  unsigned seq, stamp;
  float angle_min, angle_max, angle_increment, time_increment, scan_time, range_min, range_max;
  char* frame_id;
  float* ranges;
  unsigned numRanges;
  float* intensities;
  unsigned numIntensities;
} LaserRangeFinderReadings;

static float* copy_floats(const float* v, unsigned n) {
  if (!v || !n) return NULL;
  float* c = malloc(n * sizeof *c);
  memcpy(c, v, n * sizeof *c);
  return c;
}

static void scan_free(LaserRangeFinderReadings* r) {
  free(r->frame_id);
  free(r->ranges);
  free(r->intensities);
}

static void scan_copy(LaserRangeFinderReadings* to, const LaserRangeFinderReadings* from) {
  if (to == from) return;
  scan_free(to);
  *to = *from;
  to->frame_id = from->frame_id ? strdup(from->frame_id) : NULL;
  to->ranges = copy_floats(from->ranges, from->numRanges);
  to->intensities = copy_floats(from->intensities, from->numIntensities);
}

EXPORT void* new_LaserRangeFinderReadings__SWIG_0(void) { return calloc(1, sizeof(LaserRangeFinderReadings)); }

EXPORT void* new_LaserRangeFinderReadings__SWIG_1(void* other) {
  if (!other) {
    raise_error("the readings to copy are null");
    return NULL;
  }
  LaserRangeFinderReadings* r = new_LaserRangeFinderReadings__SWIG_0();
  scan_copy(r, other);
  return r;
}

EXPORT void delete_LaserRangeFinderReadings(void* p) {
  scan_free(p);
  free(p);
}

/* Copies other into p and returns p (the caller does not own it). */
EXPORT void* LaserRangeFinderReadings___assign__(void* p, void* other) {
  if (!other) {
    raise_error("the readings to assign are null");
    return NULL;
  }
  scan_copy(p, other);
  return p;
}

EXPORT char* LaserRangeFinderReadings_frame_id(void* p) { return dup_string(((LaserRangeFinderReadings*)p)->frame_id); }

EXPORT void LaserRangeFinderReadings_set_frame_id(void* p, const char* id) {
  LaserRangeFinderReadings* r = p;
  free(r->frame_id);
  r->frame_id = strdup(id ? id : "");
}

/* The results go only through the pointers that are given. */
EXPORT void LaserRangeFinderReadings_ranges__SWIG_0(void* p, float** readings, unsigned* size) {
  LaserRangeFinderReadings* r = p;
  if (readings) *readings = r->ranges;
  if (size) *size = r->numRanges;
}

EXPORT void LaserRangeFinderReadings_ranges__SWIG_1(void* p, float** readings) {
  LaserRangeFinderReadings_ranges__SWIG_0(p, readings, NULL);
}

EXPORT void LaserRangeFinderReadings_setRanges(void* p, float* ranges, unsigned size) {
  LaserRangeFinderReadings* r = p;
  free(r->ranges);
  r->ranges = copy_floats(ranges, size);
  r->numRanges = r->ranges ? size : 0;
}

EXPORT unsigned LaserRangeFinderReadings_numRanges(void* p) { return ((LaserRangeFinderReadings*)p)->numRanges; }
EXPORT void LaserRangeFinderReadings_clearRanges(void* p) { LaserRangeFinderReadings_setRanges(p, NULL, 0); }

EXPORT void LaserRangeFinderReadings_intensities__SWIG_0(void* p, float** readings, unsigned* size) {
  LaserRangeFinderReadings* r = p;
  if (readings) *readings = r->intensities;
  if (size) *size = r->numIntensities;
}

EXPORT void LaserRangeFinderReadings_intensities__SWIG_1(void* p, float** readings) {
  LaserRangeFinderReadings_intensities__SWIG_0(p, readings, NULL);
}

EXPORT void LaserRangeFinderReadings_setIntensities(void* p, float* intensities, unsigned size) {
  LaserRangeFinderReadings* r = p;
  free(r->intensities);
  r->intensities = copy_floats(intensities, size);
  r->numIntensities = r->intensities ? size : 0;
}

EXPORT unsigned LaserRangeFinderReadings_numIntensities(void* p) {
  return ((LaserRangeFinderReadings*)p)->numIntensities;
}
EXPORT void LaserRangeFinderReadings_clearIntensities(void* p) { LaserRangeFinderReadings_setIntensities(p, NULL, 0); }

FIELD(LaserRangeFinderReadings, unsigned, seq)
FIELD(LaserRangeFinderReadings, unsigned, stamp)
FIELD(LaserRangeFinderReadings, float, angle_min)
FIELD(LaserRangeFinderReadings, float, angle_max)
FIELD(LaserRangeFinderReadings, float, angle_increment)
FIELD(LaserRangeFinderReadings, float, time_increment)
FIELD(LaserRangeFinderReadings, float, scan_time)
FIELD(LaserRangeFinderReadings, float, range_min)
FIELD(LaserRangeFinderReadings, float, range_max)

/* ---- LaserRangeFinder ---- */

enum { NUM_LASERS = 1 };

typedef struct {
  Obj base;
  int number;
  unsigned seq;
  LaserRangeFinderReadings scan;
  void (*scanCb)(void*);
} LaserRangeFinder;

/* Takes a scan of the world's laser line into r; 0 when there is none. */
static int laser_scan(LaserRangeFinder* o, LaserRangeFinderReadings* r) {
  int n = world_line("laser", NULL, 0);
  if (n < 3) return 0;
  double* v = malloc(n * sizeof *v);
  int now = world_line("laser", v, n);
  if (now < n) n = now;
  if (n < 3) {
    free(v);
    return 0;
  }
  free(r->ranges);
  r->numRanges = n - 2;
  r->ranges = malloc(r->numRanges * sizeof *r->ranges);
  for (int i = 2; i < n; ++i) r->ranges[i - 2] = (float)v[i];
  r->angle_min = (float)v[0];
  r->angle_max = (float)v[1];
  r->angle_increment = r->numRanges > 1 ? (float)((v[1] - v[0]) / (r->numRanges - 1)) : 0;
  r->seq = ++o->seq;
  r->stamp = com_msecs(obj_com(o));
  free(v);
  return 1;
}

/* A scan at each processEvents that has one. */
static void laser_process(Obj* p, Com* c) {
  (void)c;
  LaserRangeFinder* o = (LaserRangeFinder*)p;
  if (laser_scan(o, &o->scan) && o->scanCb) o->scanCb(&o->scan);
}

static void laser_destroy(Obj* p) { scan_free(&((LaserRangeFinder*)p)->scan); }

EXPORT void* new_LaserRangeFinder(void) {
  return obj_new(sizeof(LaserRangeFinder), "LaserRangeFinder", laser_process, laser_destroy);
}

EXPORT void delete_LaserRangeFinder(void* p) { obj_delete(p); }
EXPORT void* LaserRangeFinder_SWIGUpcast(void* p) { return p; }
EXPORT void LaserRangeFinder_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT unsigned LaserRangeFinder_numLaserRangeFinders(void) { return NUM_LASERS; }

EXPORT void LaserRangeFinder_setLaserRangeFinderNumber(void* p, int number) {
  if (number < 0 || number >= NUM_LASERS) {
    raise_error("laser range finder number %d not in 0..%d", number, NUM_LASERS - 1);
    return;
  }
  ((LaserRangeFinder*)p)->number = number;
}

EXPORT int LaserRangeFinder_laserRangeFinderNumber(void* p) { return ((LaserRangeFinder*)p)->number; }

/* A new scan, owned by the caller (empty when the world has none). */
EXPORT void* LaserRangeFinder_readings(void* p) {
  LaserRangeFinderReadings* r = new_LaserRangeFinderReadings__SWIG_0();
  laser_scan(p, r);
  return r;
}

EXPORT void LaserRangeFinder_scanEvent(void* p, void* scan) { (void)p; (void)scan; }
EXPORT void LaserRangeFinder_scanEventSwigExplicitLaserRangeFinder(void* p, void* scan) { (void)p; (void)scan; }
EXPORT void LaserRangeFinder_director_connect(void* p, void (*scan)(void*)) { ((LaserRangeFinder*)p)->scanCb = scan; }

/* ---- NorthStarReadings ---- */

typedef struct {
  unsigned sequenceNumber, roomId, numSpotsVisible;
  float posX, posY, posTheta;
  unsigned magSpot0, magSpot1;
} NorthStarReadings;

EXPORT void* new_NorthStarReadings(void) { return calloc(1, sizeof(NorthStarReadings)); }
EXPORT void delete_NorthStarReadings(void* p) { free(p); }

FIELD(NorthStarReadings, unsigned, sequenceNumber)
FIELD(NorthStarReadings, unsigned, roomId)
FIELD(NorthStarReadings, unsigned, numSpotsVisible)
FIELD(NorthStarReadings, float, posX)
FIELD(NorthStarReadings, float, posY)
FIELD(NorthStarReadings, float, posTheta)
FIELD(NorthStarReadings, unsigned, magSpot0)
FIELD(NorthStarReadings, unsigned, magSpot1)

/* ---- NorthStar ---- */

typedef struct {
  Obj base;
  unsigned room, seq;
  float ceilingCal;
  NorthStarReadings last;
  void (*readingsCb)(void*);
} NorthStar;

/* The world's northstar line for the room set, x and y scaled by the ceiling calibration; 0 when
 * there is none. */
static int northstar_read(NorthStar* o, NorthStarReadings* r) {
  double v[6] = {0};
  if (world_line("northstar", v, 6) < 0) return 0;
  r->sequenceNumber = ++o->seq;
  r->roomId = o->room;
  r->posX = (float)(v[0] * o->ceilingCal);
  r->posY = (float)(v[1] * o->ceilingCal);
  r->posTheta = (float)v[2];
  r->numSpotsVisible = (unsigned)v[3];
  r->magSpot0 = (unsigned)v[4];
  r->magSpot1 = (unsigned)v[5];
  return 1;
}

static void northstar_process(Obj* p, Com* c) {
  (void)c;
  NorthStar* o = (NorthStar*)p;
  if (northstar_read(o, &o->last) && o->readingsCb) o->readingsCb(&o->last);
}

EXPORT void* new_NorthStar(void) {
  NorthStar* o = obj_new(sizeof(NorthStar), "NorthStar", northstar_process, NULL);
  o->ceilingCal = 1.0f;
  return o;
}

EXPORT void delete_NorthStar(void* p) { obj_delete(p); }
EXPORT void* NorthStar_SWIGUpcast(void* p) { return p; }
EXPORT void NorthStar_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void NorthStar_setRoomId(void* p, unsigned room) { ((NorthStar*)p)->room = room; }
EXPORT void NorthStar_setCeilingCal(void* p, float ceilingCal) { ((NorthStar*)p)->ceilingCal = ceilingCal; }

EXPORT void* NorthStar_readings(void* p) {
  NorthStarReadings* r = new_NorthStarReadings();
  northstar_read(p, r);
  return r;
}

EXPORT void NorthStar_readingsEvent(void* p, void* r) { (void)p; (void)r; }
EXPORT void NorthStar_readingsEventSwigExplicitNorthStar(void* p, void* r) { (void)p; (void)r; }
EXPORT void NorthStar_director_connect(void* p, void (*readings)(void*)) { ((NorthStar*)p)->readingsCb = readings; }

/* ---- GrapplerReadings ---- */

enum { MAX_SERVOS = 8, NUM_SERVOS = 3 };
/* The servos' clockwise and counter-clockwise limits (degrees). */
static const float CW_LIMIT = 0.0f, CCW_LIMIT = 300.0f;

/* Each pointer field points at its own array, or is null once null was set. */
typedef struct {
  float* angles;
  float* speeds;
  int* errors;
  int* channels;
  int* ids;
  float* cwAxesLimits;
  float* ccwAxesLimits;
  unsigned numServos, sequenceNumber;
  int isTorqueEnabled;
  float anglesData[MAX_SERVOS], speedsData[MAX_SERVOS];
  int errorsData[MAX_SERVOS], channelsData[MAX_SERVOS], idsData[MAX_SERVOS];
  float cwAxesLimitsData[MAX_SERVOS], ccwAxesLimitsData[MAX_SERVOS];
} GrapplerReadings;

static void servo_readings_clear(GrapplerReadings* r) {
  memset(r, 0, sizeof *r);
  r->angles = r->anglesData;
  r->speeds = r->speedsData;
  r->errors = r->errorsData;
  r->channels = r->channelsData;
  r->ids = r->idsData;
  r->cwAxesLimits = r->cwAxesLimitsData;
  r->ccwAxesLimits = r->ccwAxesLimitsData;
}

/* Null stores a null pointer; another readings' array is copied into this one's. */
static void servo_array_set(void** field, void* own, const void* v, size_t size) {
  if (v && v != own) memcpy(own, v, size);
  *field = v ? own : NULL;
}

#define SERVO_ARRAY(type, name) \
  EXPORT void GrapplerReadings_##name##_set(void* p, type* v) { \
    GrapplerReadings* r = p; \
    servo_array_set((void**)&r->name, r->name##Data, v, sizeof r->name##Data); \
  } \
  EXPORT type* GrapplerReadings_##name##_get(void* p) { return ((GrapplerReadings*)p)->name; }

EXPORT void* new_GrapplerReadings(void) {
  GrapplerReadings* r = malloc(sizeof *r);
  servo_readings_clear(r);
  return r;
}

EXPORT void delete_GrapplerReadings(void* p) { free(p); }
EXPORT int GrapplerReadings_isEmpty(void* p) { return ((GrapplerReadings*)p)->numServos == 0; }
EXPORT void GrapplerReadings_clear(void* p) { servo_readings_clear(p); }
EXPORT unsigned GrapplerReadings_maxNumServos_get(void) { return MAX_SERVOS; }

SERVO_ARRAY(float, angles)
SERVO_ARRAY(float, speeds)
SERVO_ARRAY(int, errors)
SERVO_ARRAY(int, channels)
SERVO_ARRAY(int, ids)
SERVO_ARRAY(float, cwAxesLimits)
SERVO_ARRAY(float, ccwAxesLimits)
FIELD(GrapplerReadings, unsigned, numServos)
FIELD(GrapplerReadings, unsigned, sequenceNumber)
FIELD(GrapplerReadings, int, isTorqueEnabled)

/* ---- Grappler ---- */

/* The robot's servos: servo n is on power channel n. */
typedef struct {
  float angles[NUM_SERVOS], speeds[NUM_SERVOS];
  int power[NUM_SERVOS];
  int torque;
} Servos;

typedef struct {
  Obj base;
  unsigned seq;
  int infoSent, toggles;
  GrapplerReadings buf;
  void (*servoInfoCb)(void*);
  void (*readingsCb)(void*);
  void (*storePositionsCb)(void*);
  void (*toggleTorqueCb)(void);
} Grappler;

static Servos* servos(void* o) { return obj_part(o, "grappler", sizeof(Servos)); }

/* The servo info (channels, ids, limits), and with state the servos' readings too. */
static void grappler_fill(Grappler* o, GrapplerReadings* r, int state) {
  servo_readings_clear(r);
  r->numServos = NUM_SERVOS;
  for (int i = 0; i < NUM_SERVOS; ++i) {
    r->channels[i] = i;
    r->ids[i] = i + 1;
    r->cwAxesLimits[i] = CW_LIMIT;
    r->ccwAxesLimits[i] = CCW_LIMIT;
  }
  if (!state) return;
  Servos* s = servos(o);
  memcpy(r->angles, s->angles, sizeof s->angles);
  memcpy(r->speeds, s->speeds, sizeof s->speeds);
  r->isTorqueEnabled = s->torque;
  r->sequenceNumber = ++o->seq;
}

/* The servo info once, a torque event for each toggle, readings at each processEvents. */
static void grappler_process(Obj* p, Com* c) {
  (void)c;
  Grappler* o = (Grappler*)p;
  if (!o->infoSent) {
    o->infoSent = 1;
    grappler_fill(o, &o->buf, 0);
    if (o->servoInfoCb) o->servoInfoCb(&o->buf);
  }
  for (; o->toggles > 0; --o->toggles)
    if (o->toggleTorqueCb) o->toggleTorqueCb();
  grappler_fill(o, &o->buf, 1);
  if (o->readingsCb) o->readingsCb(&o->buf);
}

EXPORT void* new_Grappler(void) { return obj_new(sizeof(Grappler), "Grappler", grappler_process, NULL); }
EXPORT void delete_Grappler(void* p) { obj_delete(p); }
EXPORT void* Grappler_SWIGUpcast(void* p) { return p; }
EXPORT void Grappler_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void Grappler_processEvents(void* p) { obj_process_events(p); }

/* The servo moves at once to the angle, kept within its limits. */
EXPORT int Grappler_setAxis(void* p, unsigned axis, float angle, float speed) {
  if (axis >= NUM_SERVOS) return 0;
  Servos* s = servos(p);
  s->angles[axis] = angle < CW_LIMIT ? CW_LIMIT : angle > CCW_LIMIT ? CCW_LIMIT : angle;
  s->speeds[axis] = speed;
  return 1;
}

EXPORT int Grappler_setAxes(void* p, float* angles, unsigned anglesSize, float* speeds, unsigned speedsSize) {
  if (anglesSize != speedsSize || anglesSize > NUM_SERVOS) return 0;
  for (unsigned i = 0; i < anglesSize; ++i) Grappler_setAxis(p, i, angles[i], speeds[i]);
  return 1;
}

EXPORT int Grappler_setPowerEnabled(void* p, unsigned channel, int enable) {
  if (channel >= NUM_SERVOS) return 0;
  servos(p)->power[channel] = enable;
  com_log(obj_com(p), "grappler power channel %u %s", channel, enable ? "on" : "off");
  return 1;
}

EXPORT void Grappler_toggleTorque(void* p) {
  Servos* s = servos(p);
  s->torque = !s->torque;
  ++((Grappler*)p)->toggles;
}

EXPORT void* Grappler_readings(void* p) {
  GrapplerReadings* r = new_GrapplerReadings();
  grappler_fill(p, r, 1);
  return r;
}

EXPORT void* Grappler_info(void* p) {
  GrapplerReadings* r = new_GrapplerReadings();
  grappler_fill(p, r, 0);
  return r;
}

EXPORT void Grappler_servoInfoEvent(void* p, void* r) { (void)p; (void)r; }
EXPORT void Grappler_servoInfoEventSwigExplicitGrappler(void* p, void* r) { (void)p; (void)r; }
EXPORT void Grappler_readingsEvent(void* p, void* r) { (void)p; (void)r; }
EXPORT void Grappler_readingsEventSwigExplicitGrappler(void* p, void* r) { (void)p; (void)r; }
EXPORT void Grappler_storePositionsEvent(void* p, void* r) { (void)p; (void)r; }
EXPORT void Grappler_storePositionsEventSwigExplicitGrappler(void* p, void* r) { (void)p; (void)r; }
EXPORT void Grappler_toggleTorqueEvent(void* p) { (void)p; }
EXPORT void Grappler_toggleTorqueEventSwigExplicitGrappler(void* p) { (void)p; }

/* The robot has no store-positions button: storePositions is kept but never called. */
EXPORT void Grappler_director_connect(void* p, void (*servoInfo)(void*), void (*readings)(void*),
                                      void (*storePositions)(void*), void (*toggleTorque)(void)) {
  Grappler* o = p;
  o->servoInfoCb = servoInfo;
  o->readingsCb = readings;
  o->storePositionsCb = storePositions;
  o->toggleTorqueCb = toggleTorque;
}

/* ---- ElectricalGripper ---- */

enum { GRIPPER_OPEN = 1, GRIPPER_CLOSED = 2, GRIPPER_MOVING = 3 };

/* The robot's gripper: a command moves it (moves counts them), the next processEvents ends it. */
typedef struct {
  int state, target;
  unsigned moves;
} Gripper;

typedef struct {
  Obj base;
  int last;
  unsigned moves;
  void (*stateCb)(int);
} ElectricalGripper;

static Gripper* gripper(void* o) {
  Gripper* g = obj_part(o, "gripper", sizeof *g);
  if (!g->state) g->state = GRIPPER_OPEN;
  return g;
}

static void gripper_deliver(ElectricalGripper* o, int state) {
  if (state == o->last) return;
  o->last = state;
  if (o->stateCb) o->stateCb(state);
}

/* A move made since this object last looked shows as IsMoving, then as where it ends. */
static void gripper_process(Obj* p, Com* c) {
  (void)c;
  ElectricalGripper* o = (ElectricalGripper*)p;
  Gripper* g = gripper(o);
  if (o->moves != g->moves) {
    o->moves = g->moves;
    gripper_deliver(o, GRIPPER_MOVING);
  }
  if (g->state == GRIPPER_MOVING) g->state = g->target;
  gripper_deliver(o, g->state);
}

static void gripper_move(void* o, int target) {
  Gripper* g = gripper(o);
  g->state = GRIPPER_MOVING;
  g->target = target;
  ++g->moves;
}

EXPORT int ElectricalGripper_IsMoving_get(void) { return GRIPPER_MOVING; }
EXPORT int ElectricalGripper_IsOpen_get(void) { return GRIPPER_OPEN; }
EXPORT int ElectricalGripper_IsClosed_get(void) { return GRIPPER_CLOSED; }

EXPORT void* new_ElectricalGripper(void) {
  ElectricalGripper* o = obj_new(sizeof(ElectricalGripper), "ElectricalGripper", gripper_process, NULL);
  o->moves = gripper(o)->moves;
  return o;
}

EXPORT void delete_ElectricalGripper(void* p) { obj_delete(p); }
EXPORT void* ElectricalGripper_SWIGUpcast(void* p) { return p; }
EXPORT void ElectricalGripper_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void ElectricalGripper_open(void* p) { gripper_move(p, GRIPPER_OPEN); }
EXPORT void ElectricalGripper_close(void* p) { gripper_move(p, GRIPPER_CLOSED); }
EXPORT int ElectricalGripper_isOpened(void* p) { return gripper(p)->state == GRIPPER_OPEN; }
EXPORT int ElectricalGripper_isClosed(void* p) { return gripper(p)->state == GRIPPER_CLOSED; }
EXPORT void ElectricalGripper_stateChangedEvent(void* p, int state) { (void)p; (void)state; }
EXPORT void ElectricalGripper_stateChangedEventSwigExplicitElectricalGripper(void* p, int s) { (void)p; (void)s; }
EXPORT void ElectricalGripper_director_connect(void* p, void (*state)(int)) {
  ((ElectricalGripper*)p)->stateCb = state;
}

/* ---- CompactBHA ---- */

enum { NUM_BELLOWS = 8, NUM_STRING_POTS = 6 };

/* The robot's bellows: they reach their set pressures while the compressors are on. */
typedef struct {
  float set[NUM_BELLOWS], pressures[NUM_BELLOWS];
  int compressors;
} Bellows;

typedef struct {
  Obj base;
  int delivered, pressureSensor;
  float pressures[NUM_BELLOWS], stringPots[NUM_STRING_POTS], foilPot;
  void (*pressuresCb)(float*, unsigned);
  void (*pressureSensorCb)(int);
  void (*stringPotsCb)(float*, unsigned);
  void (*foilPotCb)(float);
} CompactBHA;

static Bellows* bellows(void* o) {
  Bellows* b = obj_part(o, "bellows", sizeof(Bellows));
  if (b->compressors) memcpy(b->pressures, b->set, sizeof b->set);
  return b;
}

EXPORT void CompactBHA_setPressures(void* p, float* pressures) {
  if (!pressures) return;
  memcpy(bellows(p)->set, pressures, NUM_BELLOWS * sizeof *pressures);
}

EXPORT void CompactBHA_setCompressorsEnabled(void* p, int enabled) { bellows(p)->compressors = enabled; }

EXPORT void CompactBHA_pressures(void* p, float* readings) {
  memcpy(readings, bellows(p)->pressures, NUM_BELLOWS * sizeof *readings);
}

EXPORT int CompactBHA_pressureSensor(void* p) {
  (void)p;
  double v = 0;
  world_line("pressuresensor", &v, 1);
  return v != 0;
}

EXPORT void CompactBHA_stringPots(void* p, float* readings) {
  (void)p;
  double v[NUM_STRING_POTS] = {0};
  world_line("stringpots", v, NUM_STRING_POTS);
  for (int i = 0; i < NUM_STRING_POTS; ++i) readings[i] = (float)v[i];
}

EXPORT float CompactBHA_foilPot(void* p) {
  (void)p;
  double v = 0;
  world_line("foilpot", &v, 1);
  return (float)v;
}

static void valve_log(void* p, const char* valve, int open) {
  com_log(obj_com(p), "%s %s", valve, open ? "open" : "closed");
}

EXPORT void CompactBHA_setWaterDrainValve(void* p, int open) { valve_log(p, "water drain valve", open); }
EXPORT void CompactBHA_setGripperValve1(void* p, int open) { valve_log(p, "gripper valve 1", open); }
EXPORT void CompactBHA_setGripperValve2(void* p, int open) { valve_log(p, "gripper valve 2", open); }

/* Each reading's event when it differs from what this object last delivered (always the first time). */
static void bha_process(Obj* p, Com* c) {
  (void)c;
  CompactBHA* o = (CompactBHA*)p;
  float pressures[NUM_BELLOWS], pots[NUM_STRING_POTS];
  CompactBHA_pressures(o, pressures);
  CompactBHA_stringPots(o, pots);
  int sensor = CompactBHA_pressureSensor(o);
  float foil = CompactBHA_foilPot(o);
  int first = !o->delivered;
  o->delivered = 1;
  if (first || memcmp(pressures, o->pressures, sizeof pressures) != 0) {
    memcpy(o->pressures, pressures, sizeof pressures);
    if (o->pressuresCb) o->pressuresCb(o->pressures, NUM_BELLOWS);
  }
  if (first || sensor != o->pressureSensor) {
    o->pressureSensor = sensor;
    if (o->pressureSensorCb) o->pressureSensorCb(sensor);
  }
  if (first || memcmp(pots, o->stringPots, sizeof pots) != 0) {
    memcpy(o->stringPots, pots, sizeof pots);
    if (o->stringPotsCb) o->stringPotsCb(o->stringPots, NUM_STRING_POTS);
  }
  if (first || foil != o->foilPot) {
    o->foilPot = foil;
    if (o->foilPotCb) o->foilPotCb(foil);
  }
}

EXPORT void* new_CompactBHA(void) { return obj_new(sizeof(CompactBHA), "CompactBHA", bha_process, NULL); }
EXPORT void delete_CompactBHA(void* p) { obj_delete(p); }
EXPORT void* CompactBHA_SWIGUpcast(void* p) { return p; }
EXPORT void CompactBHA_setComId(void* p, void* id) { obj_set_com(p, id); }

EXPORT void CompactBHA_pressuresChangedEvent(void* p, float* v, unsigned n) { (void)p; (void)v; (void)n; }
EXPORT void CompactBHA_pressuresChangedEventSwigExplicitCompactBHA(void* p, float* v, unsigned n) {
  (void)p; (void)v; (void)n;
}
EXPORT void CompactBHA_pressureSensorChangedEvent(void* p, int v) { (void)p; (void)v; }
EXPORT void CompactBHA_pressureSensorChangedEventSwigExplicitCompactBHA(void* p, int v) { (void)p; (void)v; }
EXPORT void CompactBHA_stringPotsChangedEvent(void* p, float* v, unsigned n) { (void)p; (void)v; (void)n; }
EXPORT void CompactBHA_stringPotsChangedEventSwigExplicitCompactBHA(void* p, float* v, unsigned n) {
  (void)p; (void)v; (void)n;
}
EXPORT void CompactBHA_foilPotChangedEvent(void* p, float v) { (void)p; (void)v; }
EXPORT void CompactBHA_foilPotChangedEventSwigExplicitCompactBHA(void* p, float v) { (void)p; (void)v; }

EXPORT void CompactBHA_director_connect(void* p, void (*pressures)(float*, unsigned), void (*pressureSensor)(int),
                                        void (*stringPots)(float*, unsigned), void (*foilPot)(float)) {
  CompactBHA* o = p;
  o->pressuresCb = pressures;
  o->pressureSensorCb = pressureSensor;
  o->stringPotsCb = stringPots;
  o->foilPotCb = foilPot;
}
