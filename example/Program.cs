/*
 * Subclasses four library types, overriding only their event methods to print to the console, and
 * drives the robot from Main. Main sets the address before connecting, creates the device objects
 * after the connection call, and follows each velocity command with processEvents so queued events
 * can reach the overrides.
 */
using melvevo.api2;

// Connects to the robot at this machine, drives it for a few rounds and prints what the events
// report: the motor speeds, the odometry pose and the distance sensors' readings.

class ExampleCom : Com {
  public ExampleCom() : base("example") { }
  public override void connectedEvent() { Console.WriteLine("connected"); }
  public override void errorEvent(string errorString) { Console.WriteLine("error: " + errorString); }
  public override void connectionClosedEvent() { Console.WriteLine("disconnected"); }
}

class Motors : MotorArray {
  public override void velocitiesChangedEvent(float[] velocities, uint size) {
    // "F1" prints one decimal per motor, so a speed of 12.345 shows as 12.3.
    Console.WriteLine("motor speeds (rpm): " + string.Join(" ", velocities.Select(v => v.ToString("F1"))));
  }
}

class Pose : Odometry {
  public override void readingsEvent(double x, double y, double phi, float vx, float vy, float omega, uint sequence) {
    Console.WriteLine($"pose #{sequence}: x={x:F2} m y={y:F2} m phi={phi:F2} rad");
  }
}

class Sensors : DistanceSensorArray {
  public override void distancesChangedEvent(float[] distances, uint size) {
    Console.WriteLine("distances (m): " + string.Join(" ", distances.Select(d => d.ToString("F2"))));
  }
}

static class Program {
  static void Main() {
    // The using declarations dispose in reverse order when Main returns: sensors, pose, motors,
    // drive, and com last.
    using var com = new ExampleCom();
    com.setAddress("127.0.0.1");
    com.connectToServer(true);
    using var drive = new OmniDrive();
    using var motors = new Motors();
    using var pose = new Pose();
    using var sensors = new Sensors();
    for (int round = 0; round < 3; ++round) {
      // round takes the values 0, 1 and 2, so the third argument is 0, 0.5 and 1.0 while the first
      // two stay 0.2 and 0.
      drive.setVelocity(0.2f, 0.0f, 0.5f * round);
      com.processEvents();
      telmedex.msleep(100);
    }
    com.disconnectFromServer();
    com.processEvents();
  }
}
