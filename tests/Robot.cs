using System.Runtime.CompilerServices;
using Xunit;

// The stand-in's state is shared by the whole process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace melvevo.api2.Tests;

/// <summary>
/// A Com that records what its events deliver, as a program's own subclass would.
/// </summary>
public class RecordingCom : Com {
  public readonly List<string> Events = new();

  public RecordingCom() : base("tests") { }

  public override void errorEvent(string errorString) { Events.Add("error " + errorString); }
  public override void connectedEvent() { Events.Add("connected"); }
  public override void connectionClosedEvent() { Events.Add("closed"); }
  public override void logEvent(string message, int level) { Events.Add("log " + message); }
  public override void pingEvent(float timeMs) { Events.Add("ping " + timeMs); }
}

/// <summary>
/// Writes the stand-in robot's world file and connects a Com to the robot at this machine.
/// </summary>
public static class Robot {
  public static void World(params string[] lines) {
    File.WriteAllLines("robot.txt", lines);
  }

  public static RecordingCom Connect(params string[] world) {
    World(world);
    var com = new RecordingCom();
    com.setAddress("127.0.0.1");
    com.connectToServer(true);
    com.processEvents();
    return com;
  }
}
