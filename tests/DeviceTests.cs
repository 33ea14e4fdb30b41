/*
 * Exercises the laser, NorthStar, grappler, gripper and CompactBHA wrappers against a simulated
 * world. Its lines are passed to Robot.Connect or replaced later through Robot.World. The
 * Recording subclasses override each device's callbacks and append what they receive, so a test
 * can pump events and then compare the recorded sequence. Devices are created after the connection
 * and are never handed it, yet they receive its events. Floats reads the fixed servo arrays of
 * grappler readings by copying from their native pointer.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace melvevo.api2.Tests;

public class RecordingLaser : LaserRangeFinder {
  public readonly List<(uint Seq, uint Ranges, float Min, float Max, float Increment)> Scans = new();
  public override void scanEvent(LaserRangeFinderReadings scan) {
    // Scalar fields are copied out of each scan rather than keeping the scan object itself.
    Scans.Add((scan.seq, scan.numRanges(), scan.angle_min, scan.angle_max, scan.angle_increment));
  }
}

public class RecordingNorthStar : NorthStar {
  public readonly List<(uint Seq, uint Room, float X, float Y, float Theta, uint Spots, uint Mag0, uint Mag1)> Readings = new();
  public override void readingsEvent(NorthStarReadings r) {
    Readings.Add((r.sequenceNumber, r.roomId, r.posX, r.posY, r.posTheta, r.numSpotsVisible, r.magSpot0, r.magSpot1));
  }
}

public class RecordingGrappler : Grappler {
  public readonly List<string> Events = new();
  public override void servoInfoEvent(GrapplerReadings info) { Events.Add("info " + info.numServos); }
  public override void readingsEvent(GrapplerReadings r) { Events.Add($"readings {r.sequenceNumber} {r.isTorqueEnabled}"); }
  public override void toggleTorqueEvent() { Events.Add("torque"); }
}

public class RecordingGripper : ElectricalGripper {
  public readonly List<int> States = new();
  public override void stateChangedEvent(int state) { States.Add(state); }
}

public class RecordingBHA : CompactBHA {
  public readonly List<string> Events = new();
  public override void pressuresChangedEvent(float[] pressures, uint size) { Events.Add($"pressures {size} {pressures[0]}"); }
  public override void pressureSensorChangedEvent(bool on) { Events.Add("sensor " + on); }
  public override void stringPotsChangedEvent(float[] readings, uint size) { Events.Add($"pots {size} {readings[0]}"); }
  public override void foilPotChangedEvent(float value) { Events.Add("foil " + value); }
}

public class DeviceTests {
  // The opaque servo arrays can be read only through their native address.
  static float[] Floats(SWIGTYPE_p_float p, int n) {
    // The private field is looked up by name through reflection.
    var field = typeof(SWIGTYPE_p_float).GetField("swigCPtr", BindingFlags.NonPublic | BindingFlags.Instance);
    var handle = (HandleRef)field.GetValue(p);
    var values = new float[n];
    // n must not exceed the number of floats at the native address, because Marshal.Copy from a
    // raw pointer checks no bounds.
    Marshal.Copy(handle.Handle, values, 0, n);
    return values;
  }

  [Fact]
  public void ScanDataKeepsWhatItIsGivenAndCopiesDeeply() {
    using var scan = new LaserRangeFinderReadings();
    // A fresh readings object starts with an empty frame id.
    Assert.Equal("", scan.frame_id());
    scan.set_frame_id("laser");
    scan.setRanges(new float[] { 1f, 2f, 3f }, 3);
    scan.setIntensities(new float[] { 7f, 8f }, 2);
    scan.seq = 4;
    scan.stamp = 100;
    scan.angle_min = -1f;
    scan.angle_max = 1f;
    scan.angle_increment = 1f;
    scan.range_max = 5.5f;
    // Passing null for every out buffer must not throw.
    scan.ranges(null, null);
    scan.intensities(null);
    // The copy constructor copies deeply. Clearing and renaming the source afterwards leaves the
    // copy with frame "laser", three ranges, two intensities, seq 4 and stamp 100.
    using var copy = new LaserRangeFinderReadings(scan);
    scan.clearRanges();
    scan.clearIntensities();
    scan.set_frame_id("other");
    Assert.Equal((0u, 0u), (scan.numRanges(), scan.numIntensities()));
    Assert.Equal(("laser", 3u, 2u, 4u, 100u), (copy.frame_id(), copy.numRanges(), copy.numIntensities(), copy.seq, copy.stamp));
    Assert.Equal((-1f, 1f, 1f, 5.5f), (copy.angle_min, copy.angle_max, copy.angle_increment, copy.range_max));

    using var target = new LaserRangeFinderReadings();
    // The wrapper returned by __assign__ is disposed in its own using while target stays in use.
    // Clearing copy afterwards still leaves target with three ranges.
    using (var assigned = target.__assign__(copy)) Assert.Equal(3u, assigned.numRanges());
    copy.clearRanges();
    Assert.Equal(("laser", 3u, 4u), (target.frame_id(), target.numRanges(), target.seq));
  }

  [Fact]
  public void LaserScansTheWorldWithARisingSeq() {
    // The world line gives angle_min -1, angle_max 1 and five ranges, so the increment is (1 -
    // (-1)) / (5 - 1) = 0.5.
    using var com = Robot.Connect("laser -1 1 1.0 2.0 3.0 4.0 5.0");
    using var laser = new RecordingLaser();
    Assert.Equal(1u, LaserRangeFinder.numLaserRangeFinders());
    laser.setLaserRangeFinderNumber(0);
    Assert.Equal(0, laser.laserRangeFinderNumber());
    com.processEvents();
    com.processEvents();
    // Each pump delivers one scan, and the seq rises between them.
    Assert.Equal(2, laser.Scans.Count);
    var first = laser.Scans[0];
    Assert.Equal((5u, -1f, 1f, 0.5f), (first.Ranges, first.Min, first.Max, first.Increment));
    Assert.True(laser.Scans[1].Seq > first.Seq);
    // Fetching readings directly gives a seq beyond the last pumped scan, with no processEvents in
    // between.
    using var scan = laser.readings();
    Assert.True(scan.seq > laser.Scans[1].Seq);
    Assert.Equal(5u, scan.numRanges());
  }

  [Fact]
  public void ALaserNumberPastTheLastThrows() {
    using var com = Robot.Connect();
    using var laser = new LaserRangeFinder();
    // The only laser is number 0, so 1 is rejected and the number stays 0.
    Assert.Throws<ApplicationException>(() => laser.setLaserRangeFinderNumber(1));
    Assert.Equal(0, laser.laserRangeFinderNumber());
  }

  [Fact]
  public void AWorldWithoutLaserOrNorthStarGivesNoReadings() {
    // The world holds only a foil pot line. Neither device gets events, and readings() returns an
    // empty scan with seq 0.
    using var com = Robot.Connect("foilpot 0.5");
    using var laser = new RecordingLaser();
    using var star = new RecordingNorthStar();
    com.processEvents();
    Assert.Empty(laser.Scans);
    Assert.Empty(star.Readings);
    using var scan = laser.readings();
    Assert.Equal((0u, 0u), (scan.numRanges(), scan.seq));
  }

  [Fact]
  public void NorthStarGivesTheWorldsPositionForTheRoomSet() {
    // With ceiling calibration 2, the world's 1.5 and -0.5 come out as X 3 and Y -1. Theta 0.3,
    // the two spots and magnitudes 1200 and 1100 pass through unscaled. The room id is the one
    // set, not a world value.
    using var com = Robot.Connect("northstar 1.5 -0.5 0.3 2 1200 1100");
    using var star = new RecordingNorthStar();
    star.setRoomId(3);
    star.setCeilingCal(2f);
    com.processEvents();
    com.processEvents();
    Assert.Equal(2, star.Readings.Count);
    var r = star.Readings[0];
    Assert.Equal((3u, 3f, -1f, 0.3f, 2u, 1200u, 1100u), (r.Room, r.X, r.Y, r.Theta, r.Spots, r.Mag0, r.Mag1));
    Assert.True(star.Readings[1].Seq > r.Seq);
    using var readings = star.readings();
    Assert.True(readings.sequenceNumber > star.Readings[1].Seq);
    Assert.Equal((3u, 3f), (readings.roomId, readings.posX));
  }

  [Fact]
  public void GrapplerMovesItsServosAndTogglesTorque() {
    using var com = Robot.Connect();
    using var grappler = new RecordingGrappler();
    // setAxes overwrites servos 0 and 1 with angles 10 and 20 and speeds 5 and 6. setAxis(2, 400,
    // 1) is accepted but held at the 300 counter-clockwise limit, giving angles 10, 20, 300 and
    // speeds 5, 6, 1.
    Assert.True(grappler.setAxis(1, 90f, 20f));
    Assert.True(grappler.setAxes(new[] { 10f, 20f }, 2, new[] { 5f, 6f }, 2));
    Assert.True(grappler.setAxis(2, 400f, 1f));
    // Switching a power channel is logged on the connection, seen after a com pump.
    Assert.True(grappler.setPowerEnabled(0, true));
    grappler.toggleTorque();
    grappler.processEvents();
    grappler.processEvents();
    // The servo info event comes before the torque event. Each processEvents call then gives one
    // readings event with a rising sequence number.
    Assert.Equal(new[] { "info 3", "torque", "readings 1 True", "readings 2 True" }, grappler.Events);
    com.processComEvents();
    Assert.Contains("log grappler power channel 0 on", com.Events);

    using var readings = grappler.readings();
    // The direct readings call carries sequence 3, one past the two pumped readings.
    Assert.Equal((3u, 3u, true, false), (readings.numServos, readings.sequenceNumber, readings.isTorqueEnabled, readings.isEmpty()));
    Assert.Equal(new[] { 10f, 20f, 300f }, Floats(readings.angles, 3));
    Assert.Equal(new[] { 5f, 6f, 1f }, Floats(readings.speeds, 3));
    // The pointer may be set to null. clear() then leaves the object empty with a non-null angles
    // array again.
    readings.angles = null;
    Assert.Null(readings.angles);
    readings.clear();
    Assert.True(readings.isEmpty());
    Assert.NotNull(readings.angles);
    Assert.True(GrapplerReadings.maxNumServos >= readings.numServos);

    using var info = grappler.info();
    Assert.Equal(3u, info.numServos);
    Assert.Equal(new[] { 0f, 0f, 0f }, Floats(info.cwAxesLimits, 3));
    Assert.Equal(new[] { 300f, 300f, 300f }, Floats(info.ccwAxesLimits, 3));
    // toggleTorque flips the state, so this second call turns torque off.
    grappler.toggleTorque();
    using var off = grappler.readings();
    Assert.False(off.isTorqueEnabled);
  }

  [Fact]
  public void GrapplerRefusesAnAxisPastTheLastAndMismatchedSizes() {
    using var com = Robot.Connect();
    using var grappler = new Grappler();
    // With three servos, axis 3 and power channel 3 are past the end. setAxes refuses unequal
    // lengths and more entries than servos, and none of these refusals moves any angle from 0.
    Assert.False(grappler.setAxis(3, 10f, 1f));
    Assert.False(grappler.setAxes(new[] { 1f, 2f }, 2, new[] { 1f }, 1));
    Assert.False(grappler.setAxes(new float[4], 4, new float[4], 4));
    Assert.False(grappler.setPowerEnabled(3, true));
    using var readings = grappler.readings();
    Assert.Equal(new[] { 0f, 0f, 0f }, Floats(readings.angles, 3));
  }

  [Fact]
  public void ElectricalGripperPassesThroughMovingToOpenAndClosed() {
    using var com = Robot.Connect();
    using var gripper = new RecordingGripper();
    // close puts the gripper at once into a state that is neither open nor closed. One
    // processEvents then reports IsMoving followed by IsClosed.
    gripper.close();
    Assert.False(gripper.isOpened() || gripper.isClosed());
    com.processEvents();
    Assert.Equal(new[] { ElectricalGripper.IsMoving, ElectricalGripper.IsClosed }, gripper.States);
    Assert.True(gripper.isClosed());
    gripper.open();
    com.processEvents();
    com.processEvents();
    // Opening appends just two more states after the closing pair, even across two pumps.
    Assert.Equal(new[] { ElectricalGripper.IsMoving, ElectricalGripper.IsOpen }, gripper.States.Skip(2));
    Assert.True(gripper.isOpened());
    Assert.False(gripper.isClosed());
  }

  [Fact]
  public void CompactBHAReachesItsPressuresOnlyWithTheCompressorsOn() {
    using var com = Robot.Connect("stringpots 0.1 0.2 0.3 0.4 0.5 0.6", "foilpot 0.7", "pressuresensor 1");
    using var bha = new CompactBHA();
    var set = new[] { 1f, 2f, 3f, 4f, 5f, 6f, 7f, 8f };
    var read = new float[8];
    // With the compressors off the set pressures are not reached, and all eight read 0. Once
    // enabled they read the set values. Turning the compressors off again freezes those values,
    // even when zeros are set.
    bha.setPressures(set);
    bha.pressures(read);
    Assert.Equal(new float[8], read);
    bha.setCompressorsEnabled(true);
    bha.pressures(read);
    Assert.Equal(set, read);
    bha.setCompressorsEnabled(false);
    bha.setPressures(new float[8]);
    bha.pressures(read);
    Assert.Equal(set, read);

    bha.setWaterDrainValve(true);
    bha.setGripperValve1(true);
    bha.setGripperValve2(false);
    com.processEvents();
    // Each valve setting appears as a log line, in call order, after the next pump.
    Assert.Equal(new[] { "log water drain valve open", "log gripper valve 1 open", "log gripper valve 2 closed" }, com.Events.TakeLast(3));
    // The sensor, six string pots and foil pot come straight from the world lines.
    Assert.True(bha.pressureSensor());
    var pots = new float[6];
    bha.stringPots(pots);
    Assert.Equal(new[] { 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f }, pots);
    Assert.Equal(0.7f, bha.foilPot());
  }

  [Fact]
  public void CompactBHAChangedEventsFireOnChange() {
    using var com = Robot.Connect("stringpots 0.1 0.2 0.3 0.4 0.5 0.6", "foilpot 0.7", "pressuresensor 1");
    using var bha = new RecordingBHA();
    com.processEvents();
    // The first pump reports every channel once, with pressures still at 0. A second pump with
    // nothing changed adds nothing.
    Assert.Equal(new[] { "pressures 8 0", "sensor True", "pots 6 0.1", "foil 0.7" }, bha.Events);
    com.processEvents();
    Assert.Equal(4, bha.Events.Count);
    bha.setCompressorsEnabled(true);
    bha.setPressures(new[] { 2f, 0f, 0f, 0f, 0f, 0f, 0f, 0f });
    // Robot.World replaces the world lines. The string pots are the same, so they send no event,
    // while the foil pot, the sensor and the pressures (now reaching 2 with the compressors on)
    // each report.
    Robot.World("stringpots 0.1 0.2 0.3 0.4 0.5 0.6", "foilpot 0.9", "pressuresensor 0");
    com.processEvents();
    Assert.Equal(new[] { "pressures 8 2", "sensor False", "foil 0.9" }, bha.Events.Skip(4));
  }
}
