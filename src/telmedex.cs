/*
 * Exposes native free functions and a constant as static members: angle conversion, a key wait, a
 * millisecond sleep and a shutdown call. Each call is followed by a check that rethrows an
 * exception left pending by native code.
 */
namespace melvevo.api2 {
public class telmedex {
  /// <summary>
  /// Read from native code on every access, not cached.
  /// </summary>
  public static float PI {
    get {
      float ret = telmedexPINVOKE.PI_get();
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static float rad2deg(float rad) {
    float ret = telmedexPINVOKE.rad2deg(rad);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static float deg2rad(float deg) {
    float ret = telmedexPINVOKE.deg2rad(deg);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void waitForKey() {
    telmedexPINVOKE.waitForKey();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ms is unsigned, so a negative duration cannot be passed.
  /// </summary>
  public static void msleep(uint ms) {
    telmedexPINVOKE.msleep(ms);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void shutdown() {
    telmedexPINVOKE.shutdown();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
