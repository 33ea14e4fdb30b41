/*
 * Drives a recording connection through connect, event pumping, ping and disconnect, and checks
 * the strings it collects in Events. Most tests open their link with Robot.Connect and close it by
 * disposal, so no connection outlives a test. The address tests build RecordingCom directly so
 * they can choose what is dialled. Connection changes show up in Events only after processEvents
 * runs, so each check follows a pump.
 */
using Xunit;

namespace melvevo.api2.Tests;

public class ConnectionTests {
  [Fact]
  public void ConnectsToTheRobotAndClosesTheConnection() {
    using var com = new RecordingCom();
    com.setAddress("127.0.0.1");
    com.connectToServer(true);
    // Nothing is recorded yet, even though the connect call has been made; the connected and log
    // entries arrive with the next pump.
    Assert.Empty(com.Events);
    com.processEvents();
    Assert.True(com.isConnected());
    Assert.Equal("127.0.0.1", com.address());
    Assert.Contains("connected", com.Events);
    Assert.Contains(com.Events, e => e.StartsWith("log "));
    com.disconnectFromServer();
    com.processEvents();
    Assert.False(com.isConnected());
    Assert.Equal("closed", com.Events[^1]);
  }

  [Fact]
  public void AnAddressElsewhereGivesAnErrorAndNoConnection() {
    using var com = new RecordingCom();
    // A host other than this machine fails. The single event is an error that names the host.
    com.setAddress("robot.example:12080");
    com.connectToServer(false);
    com.processEvents();
    Assert.False(com.isConnected());
    Assert.Single(com.Events);
    Assert.StartsWith("error ", com.Events[0]);
    Assert.Contains("robot.example", com.Events[0]);
  }

  /// <summary>
  /// Only loopback answers: localhost or any 127.x.x.x, with an optional numeric port. A
  /// non-numeric port, another first octet or an octet above 255 gives no connection.
  /// </summary>
  [Theory]
  [InlineData("localhost", true)]
  [InlineData("127.0.0.1:12080", true)]
  [InlineData("127.1.2.3", true)]
  [InlineData("127.0.0.1:port", false)]
  [InlineData("128.0.0.1", false)]
  [InlineData("127.0.0.256", false)]
  public void OnlyThisMachineAnswers(string address, bool answers) {
    using var com = new RecordingCom();
    com.setAddress(address);
    com.connectToServer();
    Assert.Equal(answers, com.isConnected());
  }

  [Fact]
  public void PingReportsTheAnswerTimeWhileConnected() {
    using var com = Robot.Connect();
    Assert.True(com.isLocalConnection());
    com.setPingEnabled(true);
    telmedex.msleep(20);
    // The elapsed count covers at least the 20 ms slept after pinging was enabled.
    Assert.True(com.msecsElapsed() >= 20);
    com.processComEvents();
    // One pump of com events gives exactly one ping entry. After disconnecting, a further pump
    // adds none.
    Assert.Single(com.Events, e => e.StartsWith("ping "));
    com.disconnectFromServer();
    com.processEvents();
    Assert.Single(com.Events, e => e.StartsWith("ping "));
    Assert.False(com.isLocalConnection());
  }

  [Fact]
  public void AnObjectBelongsToTheComItNames() {
    using var first = Robot.Connect();
    using var second = Robot.Connect();
    using var obj = new ComObject();
    using var shutdown = new Shutdown();
    // A fresh ComObject names the first connection, so this shutdown closes only that one and the
    // second stays connected.
    shutdown.setComId(obj.comId());
    shutdown.shutdown();
    first.processEvents();
    Assert.False(first.isConnected());
    Assert.True(second.isConnected());
    // Naming the second connection by its id closes it with no pump needed. A null id throws.
    shutdown.setComId(second.id());
    shutdown.shutdown();
    Assert.False(second.isConnected());
    Assert.Throws<ApplicationException>(() => shutdown.setComId(null));
  }

  [Fact]
  public void Helpers() {
    Assert.Equal(3.14159f, telmedex.PI, 4);
    Assert.Equal(180f, telmedex.rad2deg(telmedex.PI), 3);
    Assert.Equal(telmedex.PI / 2, telmedex.deg2rad(90), 5);
    var watch = System.Diagnostics.Stopwatch.StartNew();
    telmedex.msleep(50);
    Assert.True(watch.ElapsedMilliseconds >= 45);
  }

  [Fact]
  public void RobotinoExceptionTellsItsMessage() {
    using var e = new RobotinoException("no motor");
    Assert.Equal("no motor", e.what());
  }
}
