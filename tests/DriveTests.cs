/*
 * Checks the motor, motor array, omni drive, odometry and encoder wrappers against a simulated
 * robot whose speed set points take effect at once. Recording subclasses store each callback's
 * arguments, and the tests pump processEvents on the connection to deliver them. A changed event
 * fires only when a value differs from what was last reported, so a pump with nothing new adds
 * nothing. The classes are linked in the simulation: the omni drive writes wheel speeds that the
 * motor array reads back, and odometry turns the commanded velocity into a pose that two Odometry
 * instances report alike.
 */
using Xunit;

namespace melvevo.api2.Tests;

class RecordingMotor : Motor {
  public readonly List<(float velocity, int position, float current)> Readings = new();
  public override void motorReadingsChanged(float velocity, int position, float current) {
    Readings.Add((velocity, position, current));
  }
}

class RecordingMotorArray : MotorArray {
  public readonly List<float[]> Velocities = new(), Currents = new();
  public readonly List<int[]> Positions = new();
  public override void velocitiesChangedEvent(float[] velocities, uint size) { Velocities.Add(velocities); }
  public override void positionsChangedEvent(int[] positions, uint size) { Positions.Add(positions); }
  public override void currentsChangedEvent(float[] currents, uint size) { Currents.Add(currents); }
}

class RecordingOmniDrive : OmniDrive {
  public readonly List<double[]> Layouts = new();
  public override void driveLayoutChangedEvent(double rb, double rw, double fctrl, double gear, double mer) {
    Layouts.Add(new[] { rb, rw, fctrl, gear, mer });
  }
}

class RecordingOdometry : Odometry {
  public readonly List<(double x, double y, double phi, float vx, float vy, float omega, uint sequence)> Readings = new();
  public readonly List<(double x, double y, double phi)> MapFrame = new();
  public readonly List<(int x, int y, double phi)> MapPixels = new();
  public override void readingsEvent(double x, double y, double phi, float vx, float vy, float omega, uint sequence) {
    Readings.Add((x, y, phi, vx, vy, omega, sequence));
  }
  public override void mapFrameCoordinatesEvent(double x, double y, double phi) { MapFrame.Add((x, y, phi)); }
  public override void mapImagePixelCoordinatesEvent(int x, int y, double phi) { MapPixels.Add((x, y, phi)); }
}

class RecordingEncoder : EncoderInput {
  public readonly List<(int velocity, int position, float current)> Readings = new();
  public override void readingsChangedEvent(int velocity, int position, float current) {
    Readings.Add((velocity, position, current));
  }
}

public class DriveTests {
  [Fact]
  public void AMotorReachesItsSetPointAndReportsItsReadings() {
    using var com = Robot.Connect();
    using var motor = new RecordingMotor();
    // Four motors exist, numbered 0 to 3, so 3 is the last valid one.
    Assert.Equal(4u, Motor.numMotors());
    motor.setMotorNumber(3);
    // Velocity and position take the commanded values at once, and current is positive while the
    // motor turns.
    motor.setSpeedSetPoint(100);
    motor.resetPosition(500);
    Assert.Equal(100f, motor.actualVelocity());
    Assert.Equal(500, motor.actualPosition());
    float current = motor.motorCurrent();
    Assert.True(current > 0);
    com.processEvents();
    Assert.Equal((100f, 500, current), Assert.Single(motor.Readings));

    motor.setSpeedSetPoint(-200);
    // Current scales with speed magnitude: -200 draws twice what 100 did.
    Assert.Equal(2 * current, motor.motorCurrent(), 5);
    // The brake zeroes velocity and current but keeps position 500.
    motor.setBrake(true);
    Assert.Equal(0f, motor.actualVelocity());
    Assert.Equal(0f, motor.motorCurrent());
    com.processEvents();
    Assert.Equal((0f, 500, 0f), motor.Readings[^1]);

    // setPID shows in the log after the next pump, with the gains printed as given.
    motor.setPID(1.5f, 0.25f, 0);
    com.processEvents();
    Assert.Contains("log motor 3 PID kp 1.5 ki 0.25 kd 0", com.Events);
  }

  [Fact]
  public void AMotorReportsOnlyWhenItsReadingsChange() {
    using var com = Robot.Connect();
    using var motor = new RecordingMotor();
    com.processEvents();
    com.processEvents();
    // An untouched motor reports once, and the second pump adds nothing. Resetting the position is
    // a change and brings a second report of (0, 7, 0).
    Assert.Single(motor.Readings);
    motor.resetPosition(7);
    com.processEvents();
    Assert.Equal((0f, 7, 0f), motor.Readings[^1]);
    Assert.Equal(2, motor.Readings.Count);
  }

  [Fact]
  public void AMotorNumberPastTheLastThrows() {
    using var com = Robot.Connect();
    using var motor = new Motor();
    var e = Assert.Throws<ApplicationException>(() => motor.setMotorNumber(4));
    // The message names the last valid number, 3.
    Assert.Contains("past the last (3)", e.Message);
  }

  [Fact]
  public void AMotorArraySetsAndReadsAllMotors() {
    using var com = Robot.Connect();
    using var motors = new RecordingMotorArray();
    using var motor = new Motor();
    // A position set through a single Motor shows in the array's positions, so both wrappers
    // address the same motors.
    motor.setMotorNumber(1);
    motor.resetPosition(42);
    motors.setSpeedSetPoints(new float[] { 10, -20, 30, 40 }, 4);

    var velocities = new float[4];
    var positions = new int[4];
    var currents = new float[4];
    motors.actualVelocities(velocities);
    motors.actualPositions(positions);
    motors.motorCurrents(currents);
    Assert.Equal(new float[] { 10, -20, 30, 40 }, velocities);
    Assert.Equal(new[] { 0, 42, 0, 0 }, positions);
    // Motor 1 at -20 draws twice motor 0's current at 10, so current depends on speed magnitude
    // only.
    Assert.Equal(2 * currents[0], currents[1], 5);
    Assert.Equal(motor.motorCurrent(), currents[1]);

    com.processEvents();
    Assert.Equal(velocities, Assert.Single(motors.Velocities));
    Assert.Equal(positions, Assert.Single(motors.Positions));
    Assert.Equal(currents, Assert.Single(motors.Currents));

    // A one-element array changes only motor 0. Velocities and currents report again, while
    // positions, untouched, do not.
    motors.setSpeedSetPoints(new float[] { 5 }, 1);
    com.processEvents();
    Assert.Equal(new float[] { 5, -20, 30, 40 }, motors.Velocities[^1]);
    Assert.Equal(2, motors.Currents.Count);
    Assert.Single(motors.Positions);
  }

  [Fact]
  public void MoreSpeedsThanMotorsThrow() {
    using var com = Robot.Connect();
    using var motors = new MotorArray();
    var e = Assert.Throws<ApplicationException>(() => motors.setSpeedSetPoints(new float[5], 5));
    // Five speeds for four motors throw, and the message names the count, 4.
    Assert.Contains("number of motors (4)", e.Message);
  }

  [Fact]
  public void TheOmniDriveTurnsVelocityIntoWheelSpeeds() {
    using var com = Robot.Connect();
    using var drive = new RecordingOmniDrive();
    using var motors = new MotorArray();
    com.processEvents();
    com.processEvents();
    // The layout event fires once across two pumps, with every parameter positive.
    var layout = Assert.Single(drive.Layouts);
    Assert.All(layout, v => Assert.True(v > 0));
    // Passing null for each out value must not throw.
    drive.getDriveLayout(null, null, null, null, null);

    // Motor 3 is preset to 9 and keeps it after setVelocity, so the drive writes only motors 0 to
    // 2.
    motors.setSpeedSetPoints(new float[] { 0, 0, 0, 9 }, 4);
    // Pure rotation drives all three wheels at the same positive speed.
    drive.setVelocity(0, 0, 1);
    var speeds = new float[4];
    motors.actualVelocities(speeds);
    Assert.True(speeds[0] > 0);
    Assert.Equal(speeds[0], speeds[1], 3);
    Assert.Equal(speeds[0], speeds[2], 3);
    Assert.Equal(9f, speeds[3]);

    // Driving straight along x leaves one wheel at 0, while the other two turn at equal and
    // opposite speeds above 1. Sorting the speeds by magnitude puts the still wheel first.
    drive.setVelocity(0.2f, 0, 0);
    motors.actualVelocities(speeds);
    var wheels = speeds.Take(3).OrderBy(Math.Abs).ToArray();
    Assert.Equal(0f, wheels[0], 3);
    Assert.True(Math.Abs(wheels[1]) > 1);
    Assert.Equal(-wheels[1], wheels[2], 3);
  }

  [Fact]
  public void OdometryReportsThePosePlacedAndTheCommandedVelocity() {
    using var com = Robot.Connect();
    using var odometry = new RecordingOdometry();
    using var drive = new OmniDrive();
    // set returns true while connected. The first reading carries the placed pose and the
    // commanded velocity, and without a map line no map events fire.
    Assert.True(odometry.set(1, 2, 0.5));
    drive.setVelocity(0.1f, -0.2f, 0.3f);
    com.processEvents();
    var first = Assert.Single(odometry.Readings);
    Assert.Equal((0.1f, -0.2f, 0.3f), (first.vx, first.vy, first.omega));
    Assert.Equal(1.0, first.x, 0.01);
    Assert.Equal(2.0, first.y, 0.01);
    Assert.Equal(0.5, first.phi, 0.01);
    Assert.Empty(odometry.MapFrame);
    Assert.Empty(odometry.MapPixels);

    // With the fourth argument true the pose is still placed as given, and the sequence rises.
    Assert.True(odometry.set(-3, 4, 1, true));
    com.processEvents();
    var second = odometry.Readings[^1];
    Assert.Equal(-3.0, second.x, 0.01);
    Assert.Equal(4.0, second.y, 0.01);
    Assert.Equal(1.0, second.phi, 0.01);
    Assert.True(second.sequence > first.sequence);
    // Null out values for readings must not throw.
    odometry.readings(null, null, null, null);
  }

  [Fact]
  public void ThePoseFollowsTheCommandedVelocity() {
    using var com = Robot.Connect();
    using var odometry = new RecordingOdometry();
    // A second odometry created alongside reports the same x within 0.005.
    using var other = new RecordingOdometry();
    using var drive = new OmniDrive();
    odometry.set(0, 0, 0);
    drive.setVelocity(0.5f, 0, 0);
    com.processEvents();
    var watch = System.Diagnostics.Stopwatch.StartNew();
    telmedex.msleep(200);
    double seconds = watch.Elapsed.TotalSeconds;
    com.processEvents();
    var moved = odometry.Readings[^1];
    // The distance is compared with 0.5 m/s times the measured sleep and must be 0.95 to 1.5 of
    // it. y and phi stay exactly 0 for motion along x.
    Assert.InRange(moved.x / (0.5 * seconds), 0.95, 1.5);
    Assert.Equal((0.0, 0.0), (moved.y, moved.phi));
    Assert.Equal(moved.x, other.Readings[^1].x, 0.005);

    // Re-placing the pose and turning at 1 rad/s moves only phi, leaving x and y at 1 and 2.
    odometry.set(1, 2, 0);
    drive.setVelocity(0, 0, 1);
    watch.Restart();
    telmedex.msleep(200);
    seconds = watch.Elapsed.TotalSeconds;
    com.processEvents();
    var turned = odometry.Readings[^1];
    Assert.InRange(turned.phi / seconds, 0.95, 1.5);
    Assert.Equal((1.0, 2.0), (turned.x, turned.y));
  }

  [Fact]
  public void OdometryPlacesThePoseInTheMap() {
    // The map line gives 0.05 m per pixel and origin -10, -10. So x 1 gives (1 + 10) / 0.05 = 220,
    // and y 2.01 gives (2.01 + 10) / 0.05 = 240.2, reported as 240. The map-frame pose passes
    // through unchanged.
    using var com = Robot.Connect("map 0.05 -10.0 -10.0");
    using var odometry = new RecordingOdometry();
    odometry.set(1, 2.01, 0.5);
    com.processEvents();
    Assert.Equal((1.0, 2.01, 0.5), Assert.Single(odometry.MapFrame));
    Assert.Equal((220, 240, 0.5), Assert.Single(odometry.MapPixels));
  }

  [Fact]
  public void OdometryIsNotSetWithoutAConnection() {
    using var com = new RecordingCom();
    using var odometry = new RecordingOdometry();
    // Without a connection set returns false and the pose is not kept, so the first reading after
    // connecting is at the origin.
    Assert.False(odometry.set(1, 2, 3));
    com.setAddress("127.0.0.1");
    com.connectToServer();
    com.processEvents();
    Assert.Equal((0.0, 0.0, 0.0), (odometry.Readings[0].x, odometry.Readings[0].y, odometry.Readings[0].phi));
  }

  [Fact]
  public void TheEncoderReportsWhatIsSetAndTheWorldsCurrent() {
    // The world line fixes the current at 0.25, while position and velocity come from
    // setPosition(100, 7) and read back at once.
    using var com = Robot.Connect("encoder 0.25");
    using var encoder = new RecordingEncoder();
    encoder.setPosition(100, 7);
    Assert.Equal(100, encoder.position());
    Assert.Equal(7, encoder.velocity());
    com.processEvents();
    Assert.Equal((7, 100, 0.25f), Assert.Single(encoder.Readings));

    encoder.setVelocity(-3);
    encoder.resetPosition(0);
    com.processEvents();
    Assert.Equal((-3, 0, 0.25f), encoder.Readings[^1]);

    // A new world current is one change, so two pumps add a single reading, for three in all.
    Robot.World("encoder 0.5");
    com.processEvents();
    com.processEvents();
    Assert.Equal((-3, 0, 0.5f), encoder.Readings[^1]);
    Assert.Equal(3, encoder.Readings.Count);
  }
}
