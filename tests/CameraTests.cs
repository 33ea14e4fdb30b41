/*
 * Tests the camera and Kinect bindings against a scripted world. Each test passes world lines (a
 * 2x2 picture, a depth grid, an accelerometer reading or a calibration) to Robot.Connect, drives
 * events with processEvents, and checks what the overridden callbacks recorded. RecordingCamera
 * and RecordingKinect turn each callback into a text line in Events and keep the bitmaps or depth
 * arrays they receive, so the assertions compare strings and pixels. Robot.World replaces the
 * world partway through a test, which shows that events follow the new world or stop when it is
 * empty.
 */
using System.Drawing;
using Xunit;

namespace melvevo.api2.Tests;

public class RecordingCamera : Camera {
  public readonly List<string> Events = new();
  public readonly List<Bitmap> Images = new();

  public override void imageReceivedEvent(Image data, uint dataSize, uint width, uint height, uint step) {
    // The cast throws InvalidCastException unless the binding delivers a Bitmap; the bitmaps are
    // kept so their pixels can be checked after the callback returns.
    Images.Add((Bitmap)data);
    Events.Add($"image {dataSize} {width}x{height} {step}");
  }

  public override void capabilitiesChangedEvent(CameraCapabilities c) {
    Events.Add($"capabilities {c.name()} {c.numFormats()}");
  }

  public override void settingsChangedEvent(uint width, uint height, string format) {
    Events.Add($"settings {width}x{height} {format}");
  }

  public override void calibrationChanged(SWIGTYPE_p_double data, uint dataSize) {
    // Only the count and whether a pointer arrived are logged; the values behind it are not read.
    Events.Add($"calibration {dataSize} {data != null}");
  }
}

public class RecordingKinect : Kinect {
  public readonly List<string> Events = new();
  public readonly List<Bitmap> Videos = new();
  public short[] Depth;

  public override void depthEvent(short[] data, uint dataSize, SWIGTYPE_p_unsigned_short objectData, uint objectDataSize,
                                  uint width, uint height, uint format, uint stamp) {
    // Each depth event replaces the array, so after two events Depth holds the second one.
    Depth = data;
    Events.Add($"depth {dataSize} {width}x{height} format {format}");
  }

  public override void videoEvent(Image data, uint dataSize, uint width, uint height, uint step, uint format, uint stamp) {
    Videos.Add((Bitmap)data);
    Events.Add($"video {dataSize} {width}x{height} {step} format {format}");
  }

  public override void tiltEvent(double angleDeg) { Events.Add($"tilt {angleDeg}"); }
  public override void accelEvent(double x, double y, double z) { Events.Add($"accel {x} {y} {z}"); }
}

public class CameraTests {
  // A red, green, blue and white pixel, rows top down.
  const string Picture = "camera 2 2 255 0 0 0 255 0 0 0 255 255 255 255";

  static void AssertPixels(Bitmap b, params Color[] topLeftTopRightBottomLeftBottomRight) {
    // The pixels are compared as ARGB integers because Color equality also compares whether a
    // colour is named, so GetPixel's unnamed red would not equal Color.Red.
    Color[] read = { b.GetPixel(0, 0), b.GetPixel(1, 0), b.GetPixel(0, 1), b.GetPixel(1, 1) };
    Assert.Equal(topLeftTopRightBottomLeftBottomRight.Select(c => c.ToArgb()), read.Select(c => c.ToArgb()));
  }

  [Fact]
  public void FormatsKeepWhatTheyAreGiven() {
    using var empty = new CameraFormat();
    Assert.Equal((0u, 0u, ""), (empty.width, empty.height, empty.name()));
    using var vga = new CameraFormat(640, 480, "yuyv");
    using var copy = new CameraFormat(vga);
    copy.setName("mjpg");
    copy.width = 1280;
    copy.height = 720;
    // The copy constructor yields an independent object: changes to the copy never reach vga.
    Assert.Equal((640u, 480u, "yuyv"), (vga.width, vga.height, vga.name()));
    using (var assigned = empty.__assign__(copy)) Assert.Equal("mjpg", assigned.name());
    copy.setName("raw");
    // Renaming copy after the assignment leaves empty as "mjpg", so assignment copies the values
    // instead of sharing them.
    Assert.Equal((1280u, 720u, "mjpg"), (empty.width, empty.height, empty.name()));
  }

  [Fact]
  public void CapabilitiesListFormatsAndFlags() {
    using var caps = new CameraCapabilities();
    Assert.Equal(0u, caps.numFormats());
    caps.setName("front");
    using var format = new CameraFormat(640, 480, "yuyv");
    caps.addFormat(format);
    format.setName("changed after adding");
    caps.addFormat(format);
    caps.contrast = true;
    using var copy = new CameraCapabilities(caps);
    caps.setName("renamed");
    caps.addFormat(format);
    // The copy was taken with two formats, so the later rename and third addFormat on caps do not
    // reach it.
    Assert.Equal(("front", 2u, true), (copy.name(), copy.numFormats(), copy.contrast));
    using (var first = copy.format(0)) {
      Assert.Equal((640u, 480u, "yuyv"), (first.width, first.height, first.name()));
      first.setName("changed copy");
    }
    // format(i) returns a copy: renaming the returned object leaves the stored entry unchanged.
    using (var again = copy.format(0)) Assert.Equal("yuyv", again.name());
    using var target = new CameraCapabilities();
    using (var assigned = target.__assign__(caps)) Assert.Equal(3u, assigned.numFormats());
    Assert.Equal("renamed", target.name());

    // Each of the twelve bool flags is set alone on a fresh object, and only that flag must read
    // true. This catches flags that share storage or default to true.
    var flags = typeof(CameraCapabilities).GetProperties().Where(p => p.PropertyType == typeof(bool)).ToList();
    Assert.Equal(12, flags.Count);
    foreach (var flag in flags) {
      using var one = new CameraCapabilities();
      flag.SetValue(one, true);
      Assert.Equal(flags.Select(f => f == flag), flags.Select(f => (bool)f.GetValue(one)));
    }
  }

  [Fact]
  public void AFormatPastTheLastThrows() {
    using var caps = new CameraCapabilities();
    Assert.Throws<ApplicationException>(() => caps.format(0));
    using var format = new CameraFormat(320, 240, "yuyv");
    caps.addFormat(format);
    // With one format, index 1 is the first invalid index.
    var e = Assert.Throws<ApplicationException>(() => caps.format(1));
    Assert.Contains("past the last", e.Message);
  }

  [Fact]
  public void CameraSettingsAndCapabilities() {
    Assert.Equal(1u, Camera.numCameras());
    using var com = Robot.Connect(Picture);
    using var camera = new RecordingCamera();
    camera.setCameraNumber(0);
    Assert.Equal(0, camera.cameraNumber());
    Assert.True(camera.isLocalConnection());
    using (var caps = camera.capabilities()) {
      Assert.Equal(4u, caps.numFormats());
      using var first = caps.format(0);
      Assert.Equal((320u, 240u, "yuyv"), (first.width, first.height, first.name()));
      Assert.True(caps.brightness && caps.autoFocus && caps.sharpness);
      Assert.False(caps.backlightCompensation || caps.focus);
    }
    // One pass reports capabilities, settings and calibration once each. Image lines are filtered
    // out because the picture produces them too. Calibration has 0 values since this world has no
    // calibration line, yet a pointer still arrives.
    com.processEvents();
    Assert.Equal(new[] { "capabilities stand-in camera 4", "settings 320x240 yuyv", "calibration 0 True" },
                 camera.Events.Where(e => !e.StartsWith("image")));
    camera.Events.Clear();
    camera.setFormat(640, 480, "mjpg");
    camera.processEvents();
    // The second pass adds nothing, so a settings change is reported once and not on every pass.
    camera.processEvents();
    Assert.Equal(new[] { "settings 640x480 mjpg" }, camera.Events.Where(e => !e.StartsWith("image")));
    camera.setBGREnabled(true);
    Assert.True(camera.isBGRenabled());
  }

  [Fact]
  public void ImageControlsAreTakenAndLoggedWhereTheCameraHasThem() {
    using var com = Robot.Connect();
    using var camera = new Camera();
    camera.setBrightness(40);
    camera.setContrast(50);
    camera.setSaturation(60);
    camera.setAutoWhiteBalanceEnabled(false);
    camera.setGain(2);
    camera.setWhiteBalanceTemperature(5000);
    camera.setAutoExposureEnabled(true);
    camera.setExposure(100);
    camera.setAutoFocusEnabled(true);
    camera.setSharpness(3);
    camera.setBacklightCompensation(1);
    camera.setFocus(7);
    // The twelve setters are logged in call order through com.Events. Index 5 is the sixth call,
    // auto focus logs true as 1, and focus is refused because this camera reports no focus
    // control.
    com.processEvents();
    var logs = com.Events.Where(e => e.StartsWith("log camera")).ToList();
    Assert.Equal(12, logs.Count);
    Assert.Equal("log camera 0 brightness 40", logs[0]);
    Assert.Equal("log camera 0 white balance temperature 5000", logs[5]);
    Assert.Equal("log camera 0 auto focus 1", logs[8]);
    Assert.Equal("log camera 0 has no focus control: 7 ignored", logs[11]);
  }

  [Fact]
  public void CalibrationComesFromTheWorldAndChangesWithIt() {
    using var com = Robot.Connect("calibration 520 520 320 240 0.01");
    using var camera = new RecordingCamera();
    // With no buffer, calibration returns the number of values the world gave, here 5.
    Assert.Equal(5, camera.calibration(null, 0));
    com.processEvents();
    com.processEvents();
    Robot.World("calibration 600 600 320 240");
    com.processEvents();
    // Two passes give a single "calibration 5", so calibration is reported only when it changes.
    // The new four-value world then gives "calibration 4".
    Assert.Equal(new[] { "calibration 5 True", "calibration 4 True" },
                 camera.Events.Where(e => e.StartsWith("calibration")));
    com.disconnectFromServer();
    // Once disconnected, no calibration values remain.
    Assert.Equal(0, camera.calibration(null, 0));
  }

  [Fact]
  public void ACameraNumberPastTheLastThrows() {
    using var com = Robot.Connect();
    using var camera = new Camera();
    var e = Assert.Throws<ApplicationException>(() => camera.setCameraNumber(1));
    Assert.Contains("camera number 1", e.Message);
    Assert.Throws<ApplicationException>(() => camera.setCameraNumber(-1));
    // A failed setCameraNumber leaves the previous number in place.
    Assert.Equal(0, camera.cameraNumber());
  }

  [Fact]
  public void PicturesAreTheWorldsAsBitmaps() {
    using var com = Robot.Connect(Picture);
    using var camera = new RecordingCamera();
    Assert.True(camera.isNewImageAvailable(null));
    com.processEvents();
    // Processing the image consumes it, so it no longer counts as new.
    Assert.False(camera.isNewImageAvailable(null));
    Assert.Equal("image 12 2x2 6", camera.Events.Single(e => e.StartsWith("image")));
    // Lime is pure green (0, 255, 0); Color.Green is darker and would not match.
    AssertPixels(camera.Images[0], Color.Red, Color.Lime, Color.Blue, Color.White);
    camera.setBGREnabled(true);
    camera.processEvents();
    // With BGR enabled, red and blue trade places in the next image and green and white stay put.
    AssertPixels(camera.Images[1], Color.Blue, Color.Lime, Color.Red, Color.White);

    using var polling = new Camera();
    com.processEvents();
    Assert.True(polling.isNewImageAvailable(null));
    Robot.World();
    // An empty world leaves no new image, and the next pass adds none to the recorder.
    Assert.False(polling.isNewImageAvailable(null));
    com.processEvents();
    Assert.Equal(3, camera.Images.Count);
  }

  [Fact]
  public void KinectTiltLedAndFormats() {
    Assert.Equal(1u, Kinect.numKinects());
    using var com = Robot.Connect("depth 1 1 700", Picture);
    using var kinect = new RecordingKinect();
    kinect.setKinectNumber(0);
    Assert.Equal(0, kinect.kinectNumber());
    kinect.setTilt(12.5);
    kinect.setLED(2);
    kinect.setDepthFormat(5);
    kinect.setVideoFormat(1);
    kinect.setBGREnabled(true);
    Assert.True(kinect.isBGRenabled());
    com.processEvents();
    kinect.processEvents();
    Assert.Contains("log Kinect 0 LED 2", com.Events);
    // Tilt appears exactly once despite two passes, like settings on the camera.
    Assert.Single(kinect.Events, "tilt 12.5");
    Assert.Contains("depth 1 1x1 format 5", kinect.Events);
    Assert.Contains("video 12 2x2 6 format 1", kinect.Events);
    // BGR is enabled, so the picture arrives with red and blue swapped.
    AssertPixels(kinect.Videos[0], Color.Blue, Color.Lime, Color.Red, Color.White);
    kinect.setTilt(-5);
    kinect.processEvents();
    Assert.Equal("tilt -5", kinect.Events.Last(e => e.StartsWith("tilt")));
  }

  [Fact]
  public void KinectDepthVideoAndAccelerometerComeFromTheWorld() {
    using var com = Robot.Connect("depth 2 2 800 900 1000 1100.4", "accel 0 -9.81 0.2", Picture);
    using var kinect = new RecordingKinect();
    com.processEvents();
    com.processEvents();
    // The fractional 1100.4 arrives as 1100 in the short array.
    Assert.Equal(new short[] { 800, 900, 1000, 1100 }, kinect.Depth);
    Assert.Equal(2, kinect.Events.Count(e => e == "depth 4 2x2 format 0"));
    // Unlike tilt, depth and accelerometer events repeat on every pass, so two passes give two of
    // each.
    Assert.Equal(2, kinect.Events.Count(e => e == "accel 0 -9.81 0.2"));
    // BGR is not enabled here, so the second video frame keeps its original order.
    AssertPixels(kinect.Videos[1], Color.Red, Color.Lime, Color.Blue, Color.White);
    Robot.World();
    kinect.Events.Clear();
    com.processEvents();
    // After the world is emptied, a pass produces no Kinect events at all.
    Assert.Empty(kinect.Events);
  }

  [Fact]
  public void AKinectNumberPastTheLastThrows() {
    using var com = Robot.Connect();
    using var kinect = new Kinect();
    // Only Kinect 0 exists, so number 1 is rejected.
    var e = Assert.Throws<ApplicationException>(() => kinect.setKinectNumber(1));
    Assert.Contains("Kinect number 1", e.Message);
  }
}
