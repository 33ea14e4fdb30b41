/* Stand-in for the native telmedex module (see telmedex.h and the README): digital inputs and
 * outputs, relays, distance sensors, PowerManagement and PowerOutput. Output n is wired back to
 * input n; relay and power output commands show in the Com's log; sensor voltages and the battery
 * come from the world file. */
#include "telmedex.h"

#include <math.h>
#include <string.h>

enum { NUM_INPUTS = 8, NUM_OUTPUTS = 8, NUM_RELAYS = 2, NUM_SENSORS = 9 };

/* The robot's digital outputs (its inputs read them), relays and power output set value. */
typedef struct { int outputs[NUM_OUTPUTS]; } Digital;
typedef struct { int on[NUM_RELAYS]; } Relays;
typedef struct { float controlPoint; } Power;

static Digital* digital(void* o) { return obj_part(o, "digital", sizeof(Digital)); }

/* Raises a mistake when n is past the last of count; returns whether n is good. */
static int check_number(const char* what, unsigned n, unsigned count) {
  if (n < count) return 1;
  raise_error("%s number %u past the last (%u)", what, n, count - 1);
  return 0;
}

/* ---- DigitalOutput, DigitalOutputArray ---- */

typedef struct { Obj base; unsigned n; } DigitalOutput;

EXPORT void* new_DigitalOutput(void) { return obj_new(sizeof(DigitalOutput), "DigitalOutput", NULL, NULL); }
EXPORT void delete_DigitalOutput(void* p) { obj_delete(p); }
EXPORT void* DigitalOutput_SWIGUpcast(void* p) { return p; }
EXPORT unsigned DigitalOutput_numDigitalOutputs(void) { return NUM_OUTPUTS; }
EXPORT void DigitalOutput_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void DigitalOutput_director_connect(void* p) { (void)p; }

EXPORT void DigitalOutput_setOutputNumber(void* p, unsigned n) {
  if (check_number("output", n, NUM_OUTPUTS)) ((DigitalOutput*)p)->n = n;
}

EXPORT void DigitalOutput_setValue(void* p, int on) { digital(p)->outputs[((DigitalOutput*)p)->n] = on != 0; }

EXPORT void* new_DigitalOutputArray(void) { return obj_new(sizeof(Obj), "DigitalOutputArray", NULL, NULL); }
EXPORT void delete_DigitalOutputArray(void* p) { obj_delete(p); }
EXPORT void* DigitalOutputArray_SWIGUpcast(void* p) { return p; }
EXPORT unsigned DigitalOutputArray_numDigitalOutputs(void) { return NUM_OUTPUTS; }
EXPORT void DigitalOutputArray_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void DigitalOutputArray_director_connect(void* p) { (void)p; }

/* Sets outputs 0 .. size-1. */
EXPORT void DigitalOutputArray_setValues(void* p, const int* values, unsigned size) {
  if (size && !check_number("output", size - 1, NUM_OUTPUTS)) return;
  Digital* d = digital(p);
  for (unsigned i = 0; values && i < size; ++i) d->outputs[i] = values[i] != 0;
}

/* ---- DigitalInput, DigitalInputArray ---- */

typedef struct {
  Obj base;
  unsigned n;
  int delivered, last;
  void (*changed)(int);
} DigitalInput;

static void digital_input_process(Obj* o, Com* c) {
  (void)c;
  DigitalInput* in = (DigitalInput*)o;
  int v = digital(o)->outputs[in->n];
  if (in->delivered && v == in->last) return;
  in->delivered = 1;
  in->last = v;
  if (in->changed) in->changed(v);
}

EXPORT void* new_DigitalInput(void) {
  return obj_new(sizeof(DigitalInput), "DigitalInput", digital_input_process, NULL);
}
EXPORT void delete_DigitalInput(void* p) { obj_delete(p); }
EXPORT void* DigitalInput_SWIGUpcast(void* p) { return p; }
EXPORT unsigned DigitalInput_numDigitalInputs(void) { return NUM_INPUTS; }
EXPORT void DigitalInput_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void DigitalInput_processEvents(void* p) { obj_process_events(p); }

EXPORT void DigitalInput_setInputNumber(void* p, unsigned n) {
  if (check_number("input", n, NUM_INPUTS)) ((DigitalInput*)p)->n = n;
}

EXPORT int DigitalInput_value(void* p) { return digital(p)->outputs[((DigitalInput*)p)->n]; }
EXPORT void DigitalInput_valueChangedEvent(void* p, int v) { (void)p; (void)v; }
EXPORT void DigitalInput_valueChangedEventSwigExplicitDigitalInput(void* p, int v) { (void)p; (void)v; }
EXPORT void DigitalInput_director_connect(void* p, void (*changed)(int)) { ((DigitalInput*)p)->changed = changed; }

typedef struct {
  Obj base;
  int delivered;
  int last[NUM_INPUTS];
  void (*changed)(int*, unsigned);
} DigitalInputArray;

static void digital_input_array_process(Obj* o, Com* c) {
  (void)c;
  DigitalInputArray* a = (DigitalInputArray*)o;
  const int* v = digital(o)->outputs;
  if (a->delivered && memcmp(v, a->last, sizeof a->last) == 0) return;
  a->delivered = 1;
  memcpy(a->last, v, sizeof a->last);
  if (a->changed) a->changed(a->last, NUM_INPUTS);
}

EXPORT void* new_DigitalInputArray(void) {
  return obj_new(sizeof(DigitalInputArray), "DigitalInputArray", digital_input_array_process, NULL);
}
EXPORT void delete_DigitalInputArray(void* p) { obj_delete(p); }
EXPORT void* DigitalInputArray_SWIGUpcast(void* p) { return p; }
EXPORT unsigned DigitalInputArray_numDigitalInputs(void) { return NUM_INPUTS; }
EXPORT void DigitalInputArray_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void DigitalInputArray_processEvents(void* p) { obj_process_events(p); }
EXPORT void DigitalInputArray_values(void* p, int* readings) {
  memcpy(readings, digital(p)->outputs, NUM_INPUTS * sizeof *readings);
}
EXPORT void DigitalInputArray_valuesChangedEvent(void* p, int* v, unsigned size) { (void)p; (void)v; (void)size; }
EXPORT void DigitalInputArray_valuesChangedEventSwigExplicitDigitalInputArray(void* p, int* v, unsigned size) {
  (void)p; (void)v; (void)size;
}
EXPORT void DigitalInputArray_director_connect(void* p, void (*changed)(int*, unsigned)) {
  ((DigitalInputArray*)p)->changed = changed;
}

/* ---- Relay, RelayArray ---- */

static void switch_relay(void* o, unsigned n, int on) {
  ((Relays*)obj_part(o, "relays", sizeof(Relays)))->on[n] = on != 0;
  com_log(obj_com(o), "relay %u switched %s", n, on ? "on" : "off");
}

typedef struct { Obj base; unsigned n; } Relay;

EXPORT void* new_Relay(void) { return obj_new(sizeof(Relay), "Relay", NULL, NULL); }
EXPORT void delete_Relay(void* p) { obj_delete(p); }
EXPORT void* Relay_SWIGUpcast(void* p) { return p; }
EXPORT unsigned Relay_numRelays(void) { return NUM_RELAYS; }
EXPORT void Relay_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void Relay_director_connect(void* p) { (void)p; }

EXPORT void Relay_setRelayNumber(void* p, unsigned n) {
  if (check_number("relay", n, NUM_RELAYS)) ((Relay*)p)->n = n;
}

EXPORT void Relay_setValue(void* p, int on) { switch_relay(p, ((Relay*)p)->n, on); }

EXPORT void* new_RelayArray(void) { return obj_new(sizeof(Obj), "RelayArray", NULL, NULL); }
EXPORT void delete_RelayArray(void* p) { obj_delete(p); }
EXPORT void* RelayArray_SWIGUpcast(void* p) { return p; }
EXPORT unsigned RelayArray_numRelays(void) { return NUM_RELAYS; }
EXPORT void RelayArray_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void RelayArray_director_connect(void* p) { (void)p; }

/* Switches relays 0 .. size-1. */
EXPORT void RelayArray_setValues(void* p, const int* values, unsigned size) {
  if (size && !check_number("relay", size - 1, NUM_RELAYS)) return;
  for (unsigned i = 0; values && i < size; ++i) switch_relay(p, i, values[i]);
}

/* ---- DistanceSensor, DistanceSensorArray ---- */

/* The stand-in's calibration: volts (falling) to metres; a nearer object gives a higher voltage. */
static const float g_calibration[][2] = {
  {2.5f, 0.04f}, {2.0f, 0.05f}, {1.5f, 0.07f}, {1.0f, 0.10f}, {0.6f, 0.17f}, {0.3f, 0.30f},
};
enum { NUM_CALIBRATION = sizeof g_calibration / sizeof g_calibration[0] };

/* Interpolates the table; past either end it holds the end's distance. */
static float volts_to_metres(float v) {
  if (v >= g_calibration[0][0]) return g_calibration[0][1];
  for (int i = 1; i < NUM_CALIBRATION; ++i) {
    const float* hi = g_calibration[i - 1];
    const float* lo = g_calibration[i];
    if (v >= lo[0]) return lo[1] + (v - lo[0]) / (hi[0] - lo[0]) * (hi[1] - lo[1]);
  }
  return g_calibration[NUM_CALIBRATION - 1][1];
}

/* The world's voltages (0 where the line gives none) and the distances they mean. */
static void read_sensors(float* volts, float* metres) {
  double v[NUM_SENSORS] = {0};
  world_line("distance", v, NUM_SENSORS);
  for (int i = 0; i < NUM_SENSORS; ++i) {
    volts[i] = (float)v[i];
    metres[i] = volts_to_metres(volts[i]);
  }
}

static float heading_of(unsigned n) { return n * 40.0f; }

typedef struct {
  Obj base;
  unsigned n;
  int voltageDelivered, distanceDelivered;
  float voltage, distance;
  void (*voltageChanged)(float);
  void (*distanceChanged)(float);
} DistanceSensor;

static void distance_sensor_process(Obj* o, Com* c) {
  (void)c;
  DistanceSensor* s = (DistanceSensor*)o;
  float volts[NUM_SENSORS], metres[NUM_SENSORS];
  read_sensors(volts, metres);
  if (!s->voltageDelivered || volts[s->n] != s->voltage) {
    s->voltageDelivered = 1;
    s->voltage = volts[s->n];
    if (s->voltageChanged) s->voltageChanged(s->voltage);
  }
  if (!s->distanceDelivered || metres[s->n] != s->distance) {
    s->distanceDelivered = 1;
    s->distance = metres[s->n];
    if (s->distanceChanged) s->distanceChanged(s->distance);
  }
}

EXPORT void* new_DistanceSensor(void) {
  return obj_new(sizeof(DistanceSensor), "DistanceSensor", distance_sensor_process, NULL);
}
EXPORT void delete_DistanceSensor(void* p) { obj_delete(p); }
EXPORT void* DistanceSensor_SWIGUpcast(void* p) { return p; }
EXPORT unsigned DistanceSensor_numDistanceSensors(void) { return NUM_SENSORS; }
EXPORT void DistanceSensor_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void DistanceSensor_processEvents(void* p) { obj_process_events(p); }

EXPORT void DistanceSensor_setSensorNumber(void* p, unsigned n) {
  if (check_number("sensor", n, NUM_SENSORS)) ((DistanceSensor*)p)->n = n;
}

EXPORT float DistanceSensor_voltage(void* p) {
  float volts[NUM_SENSORS], metres[NUM_SENSORS];
  read_sensors(volts, metres);
  return volts[((DistanceSensor*)p)->n];
}

EXPORT float DistanceSensor_distance(void* p) {
  float volts[NUM_SENSORS], metres[NUM_SENSORS];
  read_sensors(volts, metres);
  return metres[((DistanceSensor*)p)->n];
}

EXPORT float DistanceSensor_heading(void* p) { return heading_of(((DistanceSensor*)p)->n); }
EXPORT void DistanceSensor_voltageChangedEvent(void* p, float v) { (void)p; (void)v; }
EXPORT void DistanceSensor_voltageChangedEventSwigExplicitDistanceSensor(void* p, float v) { (void)p; (void)v; }
EXPORT void DistanceSensor_distanceChangedEvent(void* p, float d) { (void)p; (void)d; }
EXPORT void DistanceSensor_distanceChangedEventSwigExplicitDistanceSensor(void* p, float d) { (void)p; (void)d; }

EXPORT void DistanceSensor_director_connect(void* p, void (*voltage)(float), void (*distance)(float)) {
  DistanceSensor* s = p;
  s->voltageChanged = voltage;
  s->distanceChanged = distance;
}

typedef struct {
  Obj base;
  int voltagesDelivered, distancesDelivered;
  float voltages[NUM_SENSORS], distances[NUM_SENSORS];
  void (*voltagesChanged)(float*, unsigned);
  void (*distancesChanged)(float*, unsigned);
} DistanceSensorArray;

/* Keeps and delivers readings when they differ from those last delivered (or none were). */
static void deliver_if_changed(int* delivered, float* last, const float* now, void (*changed)(float*, unsigned)) {
  if (*delivered && memcmp(last, now, NUM_SENSORS * sizeof *now) == 0) return;
  *delivered = 1;
  memcpy(last, now, NUM_SENSORS * sizeof *now);
  if (changed) changed(last, NUM_SENSORS);
}

static void distance_sensor_array_process(Obj* o, Com* c) {
  (void)c;
  DistanceSensorArray* a = (DistanceSensorArray*)o;
  float volts[NUM_SENSORS], metres[NUM_SENSORS];
  read_sensors(volts, metres);
  deliver_if_changed(&a->voltagesDelivered, a->voltages, volts, a->voltagesChanged);
  deliver_if_changed(&a->distancesDelivered, a->distances, metres, a->distancesChanged);
}

EXPORT void* new_DistanceSensorArray(void) {
  return obj_new(sizeof(DistanceSensorArray), "DistanceSensorArray", distance_sensor_array_process, NULL);
}
EXPORT void delete_DistanceSensorArray(void* p) { obj_delete(p); }
EXPORT void* DistanceSensorArray_SWIGUpcast(void* p) { return p; }
EXPORT unsigned DistanceSensorArray_numDistanceSensors(void) { return NUM_SENSORS; }
EXPORT void DistanceSensorArray_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void DistanceSensorArray_processEvents(void* p) { obj_process_events(p); }

EXPORT void DistanceSensorArray_voltages(void* p, float* readings) {
  (void)p;
  float metres[NUM_SENSORS];
  read_sensors(readings, metres);
}

EXPORT void DistanceSensorArray_distances(void* p, float* readings) {
  (void)p;
  float volts[NUM_SENSORS];
  read_sensors(volts, readings);
}

EXPORT void DistanceSensorArray_headings(void* p, float* readings) {
  (void)p;
  for (unsigned i = 0; i < NUM_SENSORS; ++i) readings[i] = heading_of(i);
}

EXPORT void DistanceSensorArray_voltagesChangedEvent(void* p, float* v, unsigned size) {
  (void)p; (void)v; (void)size;
}
EXPORT void DistanceSensorArray_voltagesChangedEventSwigExplicitDistanceSensorArray(void* p, float* v, unsigned size) {
  (void)p; (void)v; (void)size;
}
EXPORT void DistanceSensorArray_distancesChangedEvent(void* p, float* d, unsigned size) {
  (void)p; (void)d; (void)size;
}
EXPORT void DistanceSensorArray_distancesChangedEventSwigExplicitDistanceSensorArray(void* p, float* d, unsigned size) {
  (void)p; (void)d; (void)size;
}

EXPORT void DistanceSensorArray_director_connect(void* p, void (*voltages)(float*, unsigned),
                                                 void (*distances)(float*, unsigned)) {
  DistanceSensorArray* a = p;
  a->voltagesChanged = voltages;
  a->distancesChanged = distances;
}

/* ---- PowerManagement ---- */

typedef void (*BatteryFn)(float, float, int, int, const char*, int, int);

typedef struct { Obj base; BatteryFn readings; } PowerManagement;

/* The world's battery line: volts amps ext_power chargers low counter type; -1 when missing. */
static int battery(double* v) {
  memset(v, 0, 6 * sizeof *v);
  return world_line("battery", v, 6);
}

static const char* battery_type(void) {
  const char* type = world_word("battery", 6);
  return type ? type : "";
}

static void power_management_process(Obj* o, Com* c) {
  (void)c;
  double v[6];
  BatteryFn readings = ((PowerManagement*)o)->readings;
  if (battery(v) < 0 || !readings) return;
  readings((float)v[0], (float)v[1], v[2] != 0, (int)v[3], battery_type(), v[4] != 0, (int)v[5]);
}

EXPORT void* new_PowerManagement(void) {
  return obj_new(sizeof(PowerManagement), "PowerManagement", power_management_process, NULL);
}
EXPORT void delete_PowerManagement(void* p) { obj_delete(p); }
EXPORT void* PowerManagement_SWIGUpcast(void* p) { return p; }
EXPORT void PowerManagement_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT void PowerManagement_processEvents(void* p) { obj_process_events(p); }

static double battery_value(int i) {
  double v[6];
  battery(v);
  return v[i];
}

EXPORT float PowerManagement_voltage(void* p) { (void)p; return (float)battery_value(0); }
EXPORT float PowerManagement_current(void* p) { (void)p; return (float)battery_value(1); }
EXPORT int PowerManagement_ext_power(void* p) { (void)p; return battery_value(2) != 0; }
EXPORT int PowerManagement_num_chargers(void* p) { (void)p; return (int)battery_value(3); }
EXPORT int PowerManagement_batteryLow(void* p) { (void)p; return battery_value(4) != 0; }
EXPORT int PowerManagement_batteryLowShutdownCounter(void* p) { (void)p; return (int)battery_value(5); }
EXPORT char* PowerManagement_batteryType(void* p) { (void)p; return dup_string(battery_type()); }

EXPORT void PowerManagement_readingsEvent(void* p, float volts, float amps, int ext, int chargers, const char* type,
                                          int low, int counter) {
  (void)p; (void)volts; (void)amps; (void)ext; (void)chargers; (void)type; (void)low; (void)counter;
}
EXPORT void PowerManagement_readingsEventSwigExplicitPowerManagement(void* p, float volts, float amps, int ext,
                                                                     int chargers, const char* type, int low,
                                                                     int counter) {
  (void)p; (void)volts; (void)amps; (void)ext; (void)chargers; (void)type; (void)low; (void)counter;
}
EXPORT void PowerManagement_director_connect(void* p, BatteryFn readings) {
  ((PowerManagement*)p)->readings = readings;
}

/* ---- PowerOutput ---- */

/* The stand-in's load: amps per unit of the control point's size (100 draws 2 A). */
#define POWER_AMPS_PER_UNIT 0.02f

typedef struct { Obj base; void (*readings)(float); } PowerOutput;

static Power* power(void* o) { return obj_part(o, "poweroutput", sizeof(Power)); }
static float power_current(void* o) { return fabsf(power(o)->controlPoint) * POWER_AMPS_PER_UNIT; }

static void power_output_process(Obj* o, Com* c) {
  (void)c;
  PowerOutput* out = (PowerOutput*)o;
  if (out->readings) out->readings(power_current(o));
}

EXPORT void* new_PowerOutput(void) { return obj_new(sizeof(PowerOutput), "PowerOutput", power_output_process, NULL); }
EXPORT void delete_PowerOutput(void* p) { obj_delete(p); }
EXPORT void* PowerOutput_SWIGUpcast(void* p) { return p; }
EXPORT void PowerOutput_setComId(void* p, void* id) { obj_set_com(p, id); }

EXPORT void PowerOutput_setValue(void* p, float controlPoint) {
  power(p)->controlPoint = controlPoint;
  com_log(obj_com(p), "power output set to %g", controlPoint);
}

EXPORT float PowerOutput_current(void* p) { return power_current(p); }
EXPORT void PowerOutput_readingsEvent(void* p, float amps) { (void)p; (void)amps; }
EXPORT void PowerOutput_readingsEventSwigExplicitPowerOutput(void* p, float amps) { (void)p; (void)amps; }
EXPORT void PowerOutput_director_connect(void* p, void (*readings)(float)) { ((PowerOutput*)p)->readings = readings; }
