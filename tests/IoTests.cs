/*
 * Exercises digital I/O, relays, distance sensors, battery readings and the power output against
 * the simulated robot. Each digital output is wired back to the input with the same number, so
 * setting an output shows on that input. Recording subclasses store callback values, and a changed
 * event fires only when its own value differs from the last report. Events arrive through the
 * connection's pumps or through processEvents on a single object.
 */
using Xunit;

namespace melvevo.api2.Tests;

class RecordingInput : DigitalInput {
  public readonly List<bool> Values = new();
  public override void valueChangedEvent(bool value) { Values.Add(value); }
}

class RecordingInputArray : DigitalInputArray {
  public readonly List<int[]> Values = new();
  /// <summary>
  /// Only the first size entries are stored, as a fresh array.
  /// </summary>
  public override void valuesChangedEvent(int[] values, uint size) { Values.Add(values[..(int)size]); }
}

class RecordingSensor : DistanceSensor {
  public readonly List<string> Events = new();
  public override void voltageChangedEvent(float voltage) { Events.Add($"voltage {voltage:0.###}"); }
  public override void distanceChangedEvent(float distance) { Events.Add($"distance {distance:0.###}"); }
}

class RecordingSensorArray : DistanceSensorArray {
  public readonly List<float[]> Voltages = new(), Distances = new();
  public override void voltagesChangedEvent(float[] voltages, uint size) { Voltages.Add(voltages); }
  public override void distancesChangedEvent(float[] distances, uint size) { Distances.Add(distances); }
}

class RecordingPower : PowerManagement {
  public readonly List<string> Readings = new();
  public override void readingsEvent(float battery_voltage, float system_current, bool ext_power, int num_chargers,
                                     string batteryType, bool batteryLow, int batteryLowShutdownCounter) {
    Readings.Add($"{battery_voltage} {system_current} {ext_power} {num_chargers} {batteryType} {batteryLow} "
                 + batteryLowShutdownCounter);
  }
}

class RecordingPowerOutput : PowerOutput {
  public readonly List<float> Currents = new();
  public override void readingsEvent(float current) { Currents.Add(current); }
}

public class IoTests {
  [Fact]
  public void DigitalOutputsShowOnTheInputs() {
    using var com = Robot.Connect();
    using var output = new DigitalOutput();
    using var outputs = new DigitalOutputArray();
    using var inputs = new DigitalInputArray();
    Assert.Equal(8u, DigitalOutput.numDigitalOutputs());
    Assert.Equal(8u, DigitalOutputArray.numDigitalOutputs());
    output.setOutputNumber(7);
    output.setValue(true);
    // Three values set outputs 0 to 2 and leave the rest, so output 7, set on its own, stays on.
    outputs.setValues(new[] { 1, 0, 1 }, 3);
    var readings = new int[8];
    inputs.values(readings);
    Assert.Equal(new[] { 1, 0, 1, 0, 0, 0, 0, 1 }, readings);
    output.setValue(false);
    inputs.values(readings);
    Assert.Equal(0, readings[7]);
  }

  [Fact]
  public void DigitalInputsReportWhenTheyChange() {
    using var com = Robot.Connect();
    using var output = new DigitalOutput();
    using var input = new RecordingInput();
    using var inputs = new RecordingInputArray();
    Assert.Equal(8u, DigitalInput.numDigitalInputs());
    Assert.Equal(8u, DigitalInputArray.numDigitalInputs());
    input.setInputNumber(2);
    // The first pump reports input 2 as false and the array once. The second pump, with nothing
    // changed, adds nothing.
    com.processEvents();
    com.processEvents();
    Assert.Equal(new[] { false }, input.Values);
    Assert.Single(inputs.Values);
    output.setOutputNumber(2);
    output.setValue(true);
    // The input reflects the output at once, before any pump.
    Assert.True(input.value());
    com.processEvents();
    Assert.Equal(new[] { false, true }, input.Values);
    Assert.Equal(new[] { 0, 0, 1, 0, 0, 0, 0, 0 }, inputs.Values[^1]);
    // Output 5 changes the array but not input 2, so the single input gets no new event. Pumping
    // each object directly still delivers the array's change.
    output.setOutputNumber(5);
    output.setValue(true);
    input.processEvents();
    inputs.processEvents();
    Assert.Equal(2, input.Values.Count);
    Assert.Equal(new[] { 0, 0, 1, 0, 0, 1, 0, 0 }, inputs.Values[^1]);
  }

  [Fact]
  public void RelaysTellTheLogWhatWasSwitched() {
    using var com = Robot.Connect();
    using var relay = new Relay();
    using var relays = new RelayArray();
    Assert.Equal(2u, Relay.numRelays());
    Assert.Equal(2u, RelayArray.numRelays());
    relay.setRelayNumber(1);
    relay.setValue(true);
    // Relay 1 is already on, so setting [1, 0] logs relay 0 on and then relay 1 off, after relay
    // 1's own line.
    relays.setValues(new[] { 1, 0 }, 2);
    com.processEvents();
    Assert.Equal(new[] { "log relay 1 switched on", "log relay 0 switched on", "log relay 1 switched off" },
                 com.Events.Where(e => e.StartsWith("log relay")));
  }

  [Fact]
  public void DistanceSensorsReadTheWorld() {
    // Nine voltages, one per sensor. Sensor 3 reads 1.25 V, which is 0.085 m, at heading 3 × 40 =
    // 120 degrees.
    using var com = Robot.Connect("distance 0.3 0.6 1.0 1.25 1.5 2.0 2.5 3.0 0.1");
    using var sensor = new RecordingSensor();
    using var sensors = new RecordingSensorArray();
    Assert.Equal(9u, DistanceSensor.numDistanceSensors());
    Assert.Equal(9u, DistanceSensorArray.numDistanceSensors());
    sensor.setSensorNumber(3);
    Assert.Equal(1.25f, sensor.voltage());
    Assert.Equal(0.085f, sensor.distance(), 5);
    Assert.Equal(120f, sensor.heading());
    var volts = new float[9];
    var metres = new float[9];
    var headings = new float[9];
    sensors.voltages(volts);
    sensors.distances(metres);
    sensors.headings(headings);
    Assert.Equal(2.5f, volts[6]);
    // Nearer object, higher voltage; past the table's ends the end holds.
    Assert.Equal(new[] { 0.30f, 0.17f, 0.10f, 0.085f, 0.07f, 0.05f, 0.04f, 0.04f, 0.30f },
                 metres.Select(m => MathF.Round(m, 5)));
    // Headings rise by 40 degrees per sensor, from 0 to 320.
    Assert.Equal(Enumerable.Range(0, 9).Select(n => n * 40f), headings);
    com.processEvents();
    com.processEvents();
    // The single sensor reports voltage then distance once, and the second pump adds nothing.
    Assert.Equal(new[] { "voltage 1.25", "distance 0.085" }, sensor.Events);
    Assert.Equal(volts, Assert.Single(sensors.Voltages));
    Assert.Equal(metres, Assert.Single(sensors.Distances));
    // 0.1 V and 0.2 V both read as the far end: only the voltages have changed.
    Robot.World("distance 0.3 0.6 1.0 1.25 1.5 2.0 2.5 3.0 0.2");
    com.processEvents();
    Assert.Equal(2, sensors.Voltages.Count);
    Assert.Single(sensors.Distances);
    Assert.Equal(2, sensor.Events.Count);
    // Raising sensor 3 to 1.5 V gives 0.07 m, so both the single sensor and the array report it.
    Robot.World("distance 0.3 0.6 1.0 1.5 1.5 2.0 2.5 3.0 0.2");
    com.processEvents();
    Assert.Equal(new[] { "voltage 1.25", "distance 0.085", "voltage 1.5", "distance 0.07" }, sensor.Events);
    Assert.Equal(0.07f, sensors.Distances[^1][3]);
  }

  [Fact]
  public void NumbersPastTheLastThrow() {
    using var com = Robot.Connect();
    using var output = new DigitalOutput();
    using var outputs = new DigitalOutputArray();
    using var input = new DigitalInput();
    using var relay = new Relay();
    using var relays = new RelayArray();
    using var sensor = new DistanceSensor();
    // Eight outputs are numbered 0 to 7, and the message names the number given and the last valid
    // one.
    Assert.Equal("output number 8 past the last (7)",
                 Assert.Throws<ApplicationException>(() => output.setOutputNumber(8)).Message);
    Assert.Throws<ApplicationException>(() => outputs.setValues(new int[9], 9));
    Assert.Throws<ApplicationException>(() => input.setInputNumber(8));
    Assert.Throws<ApplicationException>(() => relay.setRelayNumber(2));
    // Three values for two relays throw, and the later pump logs no relay line at all.
    Assert.Throws<ApplicationException>(() => relays.setValues(new[] { 1, 1, 1 }, 3));
    Assert.Throws<ApplicationException>(() => sensor.setSensorNumber(9));
    com.processEvents();
    Assert.DoesNotContain(com.Events, e => e.StartsWith("log relay"));
  }

  [Fact]
  public void BatteryReadingsComeByProcessEventsAndChargerEvents() {
    // The battery line gives voltage 23.5, current 1.25, external power 1, two chargers, battery
    // low 1, shutdown counter 30 and type nimh. The getters return these before any pump.
    using var com = Robot.Connect("battery 23.5 1.25 1 2 1 30 nimh");
    using var power = new RecordingPower();
    Assert.Equal(23.5f, power.voltage());
    Assert.Equal(1.25f, power.current());
    Assert.True(power.ext_power());
    Assert.Equal(2, power.num_chargers());
    Assert.Equal("nimh", power.batteryType());
    Assert.True(power.batteryLow());
    Assert.Equal(30, power.batteryLowShutdownCounter());
    com.processEvents();
    // Each of the three pumps (the connection, the charger channel and the object itself) delivers
    // a reading, so three identical readings arrive.
    com.processChargerEvents();
    power.processEvents();
    Assert.Equal(3, power.Readings.Count);
    Assert.All(power.Readings, r => Assert.Equal("23.5 1.25 True 2 nimh True 30", r));
  }

  [Fact]
  public void WithoutABatteryLineThereAreNoReadings() {
    // Without a battery line no pump delivers a reading, and the getters return 0 and an empty
    // type.
    using var com = Robot.Connect("distance 1.0");
    using var power = new RecordingPower();
    com.processEvents();
    com.processChargerEvents();
    Assert.Empty(power.Readings);
    Assert.Equal(0f, power.voltage());
    Assert.Equal("", power.batteryType());
  }

  [Fact]
  public void PowerOutputCurrentFollowsItsSetValue() {
    using var com = Robot.Connect();
    using var output = new RecordingPowerOutput();
    // Current is the magnitude of the set value over 50: -50 gives 1 and 25 gives 0.5. Each
    // setting also reaches the log.
    output.setValue(-50);
    Assert.Equal(1f, output.current(), 5);
    com.processEvents();
    output.setValue(25);
    com.processEvents();
    Assert.Equal(new[] { 1f, 0.5f }, output.Currents.Select(c => MathF.Round(c, 5)));
    Assert.Contains("log power output set to -50", com.Events);
    Assert.Contains("log power output set to 25", com.Events);
  }

  [Fact]
  public void ShutdownClosesEveryRobotsConnection() {
    using var first = Robot.Connect();
    using var second = Robot.Connect();
    // One shutdown call closes both connections, and each reports closed as its last event once
    // pumped.
    telmedex.shutdown();
    first.processEvents();
    second.processEvents();
    Assert.False(first.isConnected());
    Assert.False(second.isConnected());
    Assert.Equal("closed", first.Events[^1]);
    Assert.Equal("closed", second.Events[^1]);
  }
}
