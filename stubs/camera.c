/* Stand-in for the native telmedex module (see telmedex.h and the README): CameraFormat and
 * CameraCapabilities (plain data), and the robot's one Camera and one Kinect, whose pictures, depth,
 * calibration and accelerometer come from the world file. */
#include "telmedex.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define NUM_CAMERAS 1
#define NUM_KINECTS 1
#define NUM_CONTROLS 12

/* Defined in core.c. */
int Com_isLocalConnection(void* p);

/* ---- world readings ---- */

/* The values of a world line (calloc'ed, at least one), or NULL when there is no such line. */
static double* read_line(const char* name, int* n) {
  *n = world_line(name, NULL, 0);
  if (*n < 0) return NULL;
  double* v = calloc(*n + 1, sizeof *v);
  world_line(name, v, *n);
  return v;
}

static double value_at(const double* v, int n, size_t i) { return (int)i < n ? v[i] : 0; }

/* d rounded into 0..max. */
static unsigned to_unsigned(double d, double max) {
  return d <= 0 ? 0 : d >= max ? (unsigned)max : (unsigned)(d + 0.5);
}

static void* grow(void* buf, size_t* cap, size_t need) {
  if (need <= *cap) return buf;
  *cap = need;
  return realloc(buf, need);
}

/* The world's picture as RGB (or BGR) rows top down into *buf; returns 0 when there is none. */
static int read_picture(unsigned char** buf, size_t* cap, unsigned* w, unsigned* h, int bgr) {
  int n;
  double* v = read_line("camera", &n);
  *w = v ? to_unsigned(v[0], 1 << 16) : 0;
  *h = v ? to_unsigned(value_at(v, n, 1), 1 << 16) : 0;
  size_t pixels = (size_t)*w * *h;
  if (pixels) *buf = grow(*buf, cap, pixels * 3);
  for (size_t i = 0; i < pixels; ++i)
    for (int k = 0; k < 3; ++k) (*buf)[3 * i + (bgr ? 2 - k : k)] = to_unsigned(value_at(v, n, 2 + 3 * i + k), 255);
  free(v);
  return pixels != 0;
}

/* ---- CameraFormat ---- */

typedef struct { unsigned width, height; char* name; } CameraFormat;

static void format_init(CameraFormat* f, unsigned width, unsigned height, const char* name) {
  f->width = width;
  f->height = height;
  f->name = dup_string(name);
}

static CameraFormat* format_new(unsigned width, unsigned height, const char* name) {
  CameraFormat* f = malloc(sizeof *f);
  format_init(f, width, height, name);
  return f;
}

EXPORT void* new_CameraFormat__SWIG_0(void) { return format_new(0, 0, ""); }
EXPORT void* new_CameraFormat__SWIG_1(unsigned width, unsigned height, const char* name) {
  return format_new(width, height, name);
}

EXPORT void* new_CameraFormat__SWIG_2(void* other) {
  CameraFormat* o = other;
  if (!o) {
    raise_error("the CameraFormat to copy is null");
    return NULL;
  }
  return format_new(o->width, o->height, o->name);
}

EXPORT void delete_CameraFormat(void* p) {
  free(((CameraFormat*)p)->name);
  free(p);
}

EXPORT void* CameraFormat___assign__(void* p, void* other) {
  CameraFormat* f = p;
  CameraFormat* o = other;
  if (!o) {
    raise_error("the CameraFormat to assign is null");
    return NULL;
  }
  char* name = dup_string(o->name);
  free(f->name);
  f->name = name;
  f->width = o->width;
  f->height = o->height;
  return f;
}

EXPORT void CameraFormat_setName(void* p, const char* name) {
  CameraFormat* f = p;
  free(f->name);
  f->name = dup_string(name);
}

EXPORT char* CameraFormat_name(void* p) { return dup_string(((CameraFormat*)p)->name); }
EXPORT void CameraFormat_width_set(void* p, unsigned width) { ((CameraFormat*)p)->width = width; }
EXPORT unsigned CameraFormat_width_get(void* p) { return ((CameraFormat*)p)->width; }
EXPORT void CameraFormat_height_set(void* p, unsigned height) { ((CameraFormat*)p)->height = height; }
EXPORT unsigned CameraFormat_height_get(void* p) { return ((CameraFormat*)p)->height; }

/* ---- CameraCapabilities ---- */

/* The controls, in the order of the capability flags. */
enum {
  BRIGHTNESS, CONTRAST, SATURATION, AUTO_WHITE_BALANCE, GAIN, WHITE_BALANCE_TEMPERATURE,
  BACKLIGHT_COMPENSATION, AUTO_EXPOSURE, EXPOSURE, AUTO_FOCUS, FOCUS, SHARPNESS
};

typedef struct {
  char* name;
  CameraFormat* formats;
  unsigned numFormats;
  int flags[NUM_CONTROLS];
} CameraCapabilities;

static void caps_clear(CameraCapabilities* c) {
  for (unsigned i = 0; i < c->numFormats; ++i) free(c->formats[i].name);
  free(c->formats);
  free(c->name);
}

/* Deep copy; other may be c itself. */
static void caps_copy(CameraCapabilities* c, const CameraCapabilities* other) {
  CameraCapabilities copy = *other;
  copy.name = dup_string(other->name);
  copy.formats = malloc((other->numFormats + 1) * sizeof *copy.formats);
  for (unsigned i = 0; i < other->numFormats; ++i) {
    const CameraFormat* f = &other->formats[i];
    format_init(&copy.formats[i], f->width, f->height, f->name);
  }
  caps_clear(c);
  *c = copy;
}

static CameraCapabilities* caps_new(void) {
  CameraCapabilities* c = calloc(1, sizeof *c);
  c->name = dup_string("");
  return c;
}

EXPORT void* new_CameraCapabilities__SWIG_0(void) { return caps_new(); }

EXPORT void* new_CameraCapabilities__SWIG_1(void* other) {
  if (!other) {
    raise_error("the CameraCapabilities to copy is null");
    return NULL;
  }
  CameraCapabilities* c = caps_new();
  caps_copy(c, other);
  return c;
}

EXPORT void delete_CameraCapabilities(void* p) {
  caps_clear(p);
  free(p);
}

EXPORT void* CameraCapabilities___assign__(void* p, void* other) {
  if (!other) {
    raise_error("the CameraCapabilities to assign is null");
    return NULL;
  }
  caps_copy(p, other);
  return p;
}

EXPORT void CameraCapabilities_setName(void* p, const char* name) {
  CameraCapabilities* c = p;
  free(c->name);
  c->name = dup_string(name);
}

EXPORT char* CameraCapabilities_name(void* p) { return dup_string(((CameraCapabilities*)p)->name); }

EXPORT void CameraCapabilities_addFormat(void* p, void* format) {
  CameraCapabilities* c = p;
  CameraFormat* f = format;
  if (!f) {
    raise_error("the CameraFormat to add is null");
    return;
  }
  c->formats = realloc(c->formats, (c->numFormats + 1) * sizeof *c->formats);
  format_init(&c->formats[c->numFormats++], f->width, f->height, f->name);
}

EXPORT void* CameraCapabilities_format(void* p, unsigned index) {
  CameraCapabilities* c = p;
  if (index >= c->numFormats) {
    raise_error("format number %u past the last (%d)", index, (int)c->numFormats - 1);
    return NULL;
  }
  CameraFormat* f = &c->formats[index];
  return format_new(f->width, f->height, f->name);
}

EXPORT unsigned CameraCapabilities_numFormats(void* p) { return ((CameraCapabilities*)p)->numFormats; }

#define CAPS_FLAG(name, index)                                                                       \
  EXPORT int CameraCapabilities_##name##_get(void* p) { return ((CameraCapabilities*)p)->flags[index]; } \
  EXPORT void CameraCapabilities_##name##_set(void* p, int on) { ((CameraCapabilities*)p)->flags[index] = on; }

CAPS_FLAG(brightness, BRIGHTNESS)
CAPS_FLAG(contrast, CONTRAST)
CAPS_FLAG(saturation, SATURATION)
CAPS_FLAG(autoWhiteBalance, AUTO_WHITE_BALANCE)
CAPS_FLAG(gain, GAIN)
CAPS_FLAG(whiteBalanceTemperature, WHITE_BALANCE_TEMPERATURE)
CAPS_FLAG(backlightCompensation, BACKLIGHT_COMPENSATION)
CAPS_FLAG(autoExposure, AUTO_EXPOSURE)
CAPS_FLAG(exposure, EXPOSURE)
CAPS_FLAG(autoFocus, AUTO_FOCUS)
CAPS_FLAG(focus, FOCUS)
CAPS_FLAG(sharpness, SHARPNESS)

/* ---- Camera ---- */

/* What the stand-in camera offers: its formats (the first is the one it starts with) and controls. */
static const struct { unsigned width, height; const char* name; } g_formats[] = {
  {320, 240, "yuyv"}, {640, 480, "yuyv"}, {640, 480, "mjpg"}, {1280, 720, "mjpg"}
};
#define NUM_FORMATS (sizeof g_formats / sizeof *g_formats)
static const char* const g_controls[NUM_CONTROLS] = {
  "brightness", "contrast", "saturation", "auto white balance", "gain", "white balance temperature",
  "backlight compensation", "auto exposure", "exposure", "auto focus", "focus", "sharpness"
};
static const int g_offered[NUM_CONTROLS] = {1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 0, 1};

static CameraCapabilities* camera_capabilities(void) {
  CameraCapabilities* c = caps_new();
  CameraCapabilities_setName(c, "stand-in camera");
  for (size_t i = 0; i < NUM_FORMATS; ++i) {
    CameraFormat f = {g_formats[i].width, g_formats[i].height, (char*)g_formats[i].name};
    CameraCapabilities_addFormat(c, &f);
  }
  memcpy(c->flags, g_offered, sizeof c->flags);
  return c;
}

/* imageReceivedEvent(data, dataSize, width, height, step) */
typedef void (*ImageFn)(void*, unsigned, unsigned, unsigned, unsigned);

/* The camera's settings, kept by its robot (zeroed: never set). */
typedef struct { int set; unsigned width, height; char name[64]; } CameraSettings;

typedef struct {
  Obj base;
  ImageFn imageCb;
  void (*capabilitiesCb)(void*);
  void (*settingsCb)(unsigned, unsigned, const char*);
  void (*calibrationCb)(double*, unsigned);
  int number, bgr;
  int frameTaken;
  unsigned char* frame;
  size_t frameCap;
  CameraCapabilities* capabilities;
  int capabilitiesDelivered;
  int settingsDelivered;
  CameraSettings lastSettings;
  int calibrationDelivered;
  double* calibration;
  unsigned calibrationSize;
} Camera;

static CameraSettings camera_settings(Camera* cam) {
  CameraSettings s = *(CameraSettings*)obj_part(cam, "camera", sizeof s);
  if (!s.set) {
    s.width = g_formats[0].width;
    s.height = g_formats[0].height;
    strcpy(s.name, g_formats[0].name);
  }
  return s;
}

static void camera_deliver_settings(Camera* cam) {
  CameraSettings s = camera_settings(cam);
  CameraSettings* last = &cam->lastSettings;
  int same = s.width == last->width && s.height == last->height && strcmp(s.name, last->name) == 0;
  if (cam->settingsDelivered && same) return;
  cam->settingsDelivered = 1;
  *last = s;
  cam->settingsCb(s.width, s.height, s.name);
}

static void camera_deliver_calibration(Camera* cam) {
  int n;
  double* v = read_line("calibration", &n);
  unsigned size = n < 0 ? 0 : n;
  int same = size == cam->calibrationSize && (!size || memcmp(v, cam->calibration, size * sizeof *v) == 0);
  if (cam->calibrationDelivered && same) {
    free(v);
    return;
  }
  cam->calibrationDelivered = 1;
  free(cam->calibration);
  cam->calibration = v ? v : calloc(1, sizeof *v);
  cam->calibrationSize = size;
  cam->calibrationCb(cam->calibration, size);
}

static void camera_process(Obj* o, Com* c) {
  (void)c;
  Camera* cam = (Camera*)o;
  if (cam->capabilitiesCb && !cam->capabilitiesDelivered) {
    cam->capabilitiesDelivered = 1;
    cam->capabilitiesCb(cam->capabilities);
  }
  if (cam->settingsCb) camera_deliver_settings(cam);
  if (cam->calibrationCb) camera_deliver_calibration(cam);
  unsigned w, h;
  if (!read_picture(&cam->frame, &cam->frameCap, &w, &h, cam->bgr)) return;
  /* Each processEvents brings a new frame; delivering it takes it. */
  cam->frameTaken = cam->imageCb != NULL;
  if (cam->imageCb) cam->imageCb(cam->frame, w * h * 3, w, h, w * 3);
}

static void camera_destroy(Obj* o) {
  Camera* cam = (Camera*)o;
  free(cam->frame);
  free(cam->calibration);
  delete_CameraCapabilities(cam->capabilities);
}

EXPORT void* new_Camera(void) {
  Camera* cam = obj_new(sizeof(Camera), "Camera", camera_process, camera_destroy);
  cam->capabilities = camera_capabilities();
  return cam;
}

EXPORT void delete_Camera(void* p) { obj_delete(p); }
EXPORT void* Camera_SWIGUpcast(void* p) { return p; }
EXPORT void Camera_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT unsigned Camera_numCameras(void) { return NUM_CAMERAS; }

EXPORT void Camera_setCameraNumber(void* p, int number) {
  if (number < 0 || number >= NUM_CAMERAS) {
    raise_error("camera number %d past the last (%d)", number, NUM_CAMERAS - 1);
    return;
  }
  ((Camera*)p)->number = number;
}

EXPORT int Camera_cameraNumber(void* p) { return ((Camera*)p)->number; }
EXPORT void Camera_processEvents(void* p) { obj_process_events(p); }

EXPORT void Camera_setFormat(void* p, unsigned width, unsigned height, const char* format) {
  CameraSettings* s = obj_part(p, "camera", sizeof *s);
  s->set = 1;
  s->width = width;
  s->height = height;
  snprintf(s->name, sizeof s->name, "%s", format ? format : "");
}

/* The controls have no reading to show them: each setting is logged. */
static void camera_control(void* p, int control, int value) {
  Camera* cam = p;
  if (g_offered[control]) com_log(obj_com(p), "camera %d %s %d", cam->number, g_controls[control], value);
  else com_log(obj_com(p), "camera %d has no %s control: %d ignored", cam->number, g_controls[control], value);
}

EXPORT void Camera_setBrightness(void* p, int value) { camera_control(p, BRIGHTNESS, value); }
EXPORT void Camera_setContrast(void* p, int value) { camera_control(p, CONTRAST, value); }
EXPORT void Camera_setSaturation(void* p, int value) { camera_control(p, SATURATION, value); }
EXPORT void Camera_setAutoWhiteBalanceEnabled(void* p, int enable) { camera_control(p, AUTO_WHITE_BALANCE, enable); }
EXPORT void Camera_setGain(void* p, int value) { camera_control(p, GAIN, value); }
EXPORT void Camera_setWhiteBalanceTemperature(void* p, int value) {
  camera_control(p, WHITE_BALANCE_TEMPERATURE, value);
}
EXPORT void Camera_setBacklightCompensation(void* p, int value) { camera_control(p, BACKLIGHT_COMPENSATION, value); }
EXPORT void Camera_setAutoExposureEnabled(void* p, int enable) { camera_control(p, AUTO_EXPOSURE, enable); }
EXPORT void Camera_setExposure(void* p, int value) { camera_control(p, EXPOSURE, value); }
EXPORT void Camera_setAutoFocusEnabled(void* p, int enable) { camera_control(p, AUTO_FOCUS, enable); }
EXPORT void Camera_setFocus(void* p, int value) { camera_control(p, FOCUS, value); }
EXPORT void Camera_setSharpness(void* p, int value) { camera_control(p, SHARPNESS, value); }

EXPORT void* Camera_capabilities(void* p) {
  (void)p;
  return camera_capabilities();
}

/* The number of calibration values; up to bufferSize of them into *buffer when it is given. */
EXPORT int Camera_calibration(void* p, double** buffer, unsigned bufferSize) {
  if (!com_connected(obj_com(p))) return 0;
  int n;
  double* v = read_line("calibration", &n);
  for (int i = 0; buffer && *buffer && i < n && i < (int)bufferSize; ++i) (*buffer)[i] = v[i];
  free(v);
  return n < 0 ? 0 : n;
}

EXPORT int Camera_isNewImageAvailable(void* p, unsigned* dataSize) {
  Camera* cam = p;
  unsigned w, h;
  if (!com_connected(obj_com(p)) || !read_picture(&cam->frame, &cam->frameCap, &w, &h, cam->bgr)) return 0;
  if (dataSize) *dataSize = w * h * 3;
  return !cam->frameTaken;
}

/* The frame into *data (up to dataSize bytes) when it is given, which takes it. */
EXPORT int Camera_getImage(void* p, unsigned char** data, unsigned dataSize, unsigned* width, unsigned* height,
                           unsigned* step) {
  Camera* cam = p;
  unsigned w, h;
  if (!com_connected(obj_com(p)) || !read_picture(&cam->frame, &cam->frameCap, &w, &h, cam->bgr)) return 0;
  if (data && *data) {
    memcpy(*data, cam->frame, dataSize < w * h * 3 ? dataSize : w * h * 3);
    cam->frameTaken = 1;
  }
  if (width) *width = w;
  if (height) *height = h;
  if (step) *step = w * 3;
  return 1;
}

EXPORT void Camera_setBGREnabled(void* p, int enable) { ((Camera*)p)->bgr = enable; }
EXPORT int Camera_isBGRenabled(void* p) { return ((Camera*)p)->bgr; }

EXPORT int Camera_isLocalConnection(void* p) {
  Com* c = obj_com(p);
  return c && Com_isLocalConnection(c);
}

/* The base event bodies: they do nothing. */
EXPORT void Camera_imageReceivedEvent(void* p, void* data, unsigned size, unsigned w, unsigned h, unsigned step) {
  (void)p; (void)data; (void)size; (void)w; (void)h; (void)step;
}

EXPORT void Camera_imageReceivedEventSwigExplicitCamera(void* p, void* data, unsigned size, unsigned w, unsigned h,
                                                        unsigned step) {
  (void)p; (void)data; (void)size; (void)w; (void)h; (void)step;
}

EXPORT void Camera_capabilitiesChangedEvent(void* p, void* caps) { (void)p; (void)caps; }
EXPORT void Camera_capabilitiesChangedEventSwigExplicitCamera(void* p, void* caps) { (void)p; (void)caps; }

EXPORT void Camera_settingsChangedEvent(void* p, unsigned w, unsigned h, const char* format) {
  (void)p; (void)w; (void)h; (void)format;
}

EXPORT void Camera_settingsChangedEventSwigExplicitCamera(void* p, unsigned w, unsigned h, const char* format) {
  (void)p; (void)w; (void)h; (void)format;
}

EXPORT void Camera_calibrationChanged(void* p, double* data, unsigned size) { (void)p; (void)data; (void)size; }

EXPORT void Camera_calibrationChangedSwigExplicitCamera(void* p, double* data, unsigned size) {
  (void)p; (void)data; (void)size;
}

EXPORT void Camera_director_connect(void* p, ImageFn image, void (*capabilities)(void*),
                                    void (*settings)(unsigned, unsigned, const char*),
                                    void (*calibration)(double*, unsigned)) {
  Camera* cam = p;
  cam->imageCb = image;
  cam->capabilitiesCb = capabilities;
  cam->settingsCb = settings;
  cam->calibrationCb = calibration;
}

/* ---- Kinect ---- */

/* depthEvent(data, dataSize, object_data, object_dataSize, width, height, format, stamp) */
typedef void (*DepthFn)(void*, unsigned, void*, unsigned, unsigned, unsigned, unsigned, unsigned);
/* videoEvent(data, dataSize, width, height, step, format, stamp) */
typedef void (*VideoFn)(void*, unsigned, unsigned, unsigned, unsigned, unsigned, unsigned);

/* The Kinect's state, kept by its robot. */
typedef struct { double tilt; unsigned depthFormat, videoFormat; } KinectState;

typedef struct {
  Obj base;
  DepthFn depthCb;
  VideoFn videoCb;
  void (*tiltCb)(double);
  void (*accelCb)(double, double, double);
  int number, bgr;
  int tiltDelivered;
  double lastTilt;
  unsigned short* depth;
  size_t depthCap;
  unsigned char* video;
  size_t videoCap;
} Kinect;

static KinectState* kinect_state(void* p) { return obj_part(p, "kinect", sizeof(KinectState)); }

static void kinect_deliver_depth(Kinect* k, unsigned format, unsigned stamp) {
  int n;
  double* v = read_line("depth", &n);
  unsigned w = v ? to_unsigned(v[0], 1 << 16) : 0;
  unsigned h = v ? to_unsigned(value_at(v, n, 1), 1 << 16) : 0;
  size_t size = (size_t)w * h;
  if (size) {
    k->depth = grow(k->depth, &k->depthCap, size * sizeof *k->depth);
    for (size_t i = 0; i < size; ++i) k->depth[i] = to_unsigned(value_at(v, n, 2 + i), 65535);
    k->depthCb(k->depth, size, NULL, 0, w, h, format, stamp);
  }
  free(v);
}

static void kinect_deliver_accel(Kinect* k) {
  int n;
  double* a = read_line("accel", &n);
  if (a) k->accelCb(value_at(a, n, 0), value_at(a, n, 1), value_at(a, n, 2));
  free(a);
}

static void kinect_process(Obj* o, Com* c) {
  Kinect* k = (Kinect*)o;
  KinectState s = *kinect_state(k);
  unsigned stamp = com_msecs(c);
  if (k->tiltCb && (!k->tiltDelivered || s.tilt != k->lastTilt)) {
    k->tiltDelivered = 1;
    k->lastTilt = s.tilt;
    k->tiltCb(s.tilt);
  }
  if (k->depthCb) kinect_deliver_depth(k, s.depthFormat, stamp);
  unsigned w, h;
  if (k->videoCb && read_picture(&k->video, &k->videoCap, &w, &h, k->bgr))
    k->videoCb(k->video, w * h * 3, w, h, w * 3, s.videoFormat, stamp);
  if (k->accelCb) kinect_deliver_accel(k);
}

static void kinect_destroy(Obj* o) {
  Kinect* k = (Kinect*)o;
  free(k->depth);
  free(k->video);
}

EXPORT void* new_Kinect(void) { return obj_new(sizeof(Kinect), "Kinect", kinect_process, kinect_destroy); }
EXPORT void delete_Kinect(void* p) { obj_delete(p); }
EXPORT void* Kinect_SWIGUpcast(void* p) { return p; }
EXPORT void Kinect_setComId(void* p, void* id) { obj_set_com(p, id); }
EXPORT unsigned Kinect_numKinects(void) { return NUM_KINECTS; }

EXPORT void Kinect_setKinectNumber(void* p, int number) {
  if (number < 0 || number >= NUM_KINECTS) {
    raise_error("Kinect number %d past the last (%d)", number, NUM_KINECTS - 1);
    return;
  }
  ((Kinect*)p)->number = number;
}

EXPORT int Kinect_kinectNumber(void* p) { return ((Kinect*)p)->number; }
EXPORT void Kinect_processEvents(void* p) { obj_process_events(p); }
EXPORT void Kinect_setTilt(void* p, double angleDeg) { kinect_state(p)->tilt = angleDeg; }

/* The LED has no reading to show it. */
EXPORT void Kinect_setLED(void* p, unsigned state) {
  com_log(obj_com(p), "Kinect %d LED %u", ((Kinect*)p)->number, state);
}

EXPORT void Kinect_setDepthFormat(void* p, unsigned format) { kinect_state(p)->depthFormat = format; }
EXPORT void Kinect_setVideoFormat(void* p, unsigned format) { kinect_state(p)->videoFormat = format; }
EXPORT void Kinect_setBGREnabled(void* p, int enable) { ((Kinect*)p)->bgr = enable; }
EXPORT int Kinect_isBGRenabled(void* p) { return ((Kinect*)p)->bgr; }

/* The base event bodies: they do nothing. */
EXPORT void Kinect_depthEvent(void* p, void* data, unsigned size, void* objData, unsigned objSize, unsigned w,
                              unsigned h, unsigned format, unsigned stamp) {
  (void)p; (void)data; (void)size; (void)objData; (void)objSize; (void)w; (void)h; (void)format; (void)stamp;
}

EXPORT void Kinect_depthEventSwigExplicitKinect(void* p, void* data, unsigned size, void* objData, unsigned objSize,
                                                unsigned w, unsigned h, unsigned format, unsigned stamp) {
  (void)p; (void)data; (void)size; (void)objData; (void)objSize; (void)w; (void)h; (void)format; (void)stamp;
}

EXPORT void Kinect_videoEvent(void* p, void* data, unsigned size, unsigned w, unsigned h, unsigned step,
                              unsigned format, unsigned stamp) {
  (void)p; (void)data; (void)size; (void)w; (void)h; (void)step; (void)format; (void)stamp;
}

EXPORT void Kinect_videoEventSwigExplicitKinect(void* p, void* data, unsigned size, unsigned w, unsigned h,
                                                unsigned step, unsigned format, unsigned stamp) {
  (void)p; (void)data; (void)size; (void)w; (void)h; (void)step; (void)format; (void)stamp;
}

EXPORT void Kinect_tiltEvent(void* p, double angleDeg) { (void)p; (void)angleDeg; }
EXPORT void Kinect_tiltEventSwigExplicitKinect(void* p, double angleDeg) { (void)p; (void)angleDeg; }
EXPORT void Kinect_accelEvent(void* p, double x, double y, double z) { (void)p; (void)x; (void)y; (void)z; }

EXPORT void Kinect_accelEventSwigExplicitKinect(void* p, double x, double y, double z) {
  (void)p; (void)x; (void)y; (void)z;
}

EXPORT void Kinect_director_connect(void* p, DepthFn depth, VideoFn video, void (*tilt)(double),
                                    void (*accel)(double, double, double)) {
  Kinect* k = p;
  k->depthCb = depth;
  k->videoCb = video;
  k->tiltCb = tilt;
  k->accelCb = accel;
}
