/*
 * Wraps a native laser range finder behind a handle, holding a number set through
 * setLaserRangeFinderNumber and exposing its readings. Construction creates and owns the native
 * object, then registers a scan callback only when a subclass overrides scanEvent; native scans
 * then arrive through SwigDirectorscanEvent, which wraps the readings and calls the override.
 * Disposal and the pending-exception check after each native call follow the same pattern as the
 * Kinect wrapper.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class LaserRangeFinder : ComObject {
  private HandleRef swigCPtr;

  internal LaserRangeFinder(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.LaserRangeFinder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LaserRangeFinder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LaserRangeFinder() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_LaserRangeFinder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public LaserRangeFinder() : this(telmedexPINVOKE.new_LaserRangeFinder(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public static uint numLaserRangeFinders() {
    uint ret = telmedexPINVOKE.LaserRangeFinder_numLaserRangeFinders();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLaserRangeFinderNumber(int number) {
    telmedexPINVOKE.LaserRangeFinder_setLaserRangeFinderNumber(swigCPtr, number);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public int laserRangeFinderNumber() {
    int ret = telmedexPINVOKE.LaserRangeFinder_laserRangeFinderNumber(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.LaserRangeFinder_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public LaserRangeFinderReadings readings() {
    // The result is wrapped with ownership set to true, so the returned wrapper is treated as
    // owning the native readings.
    LaserRangeFinderReadings ret = new LaserRangeFinderReadings(telmedexPINVOKE.LaserRangeFinder_readings(swigCPtr), true);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void scanEvent(LaserRangeFinderReadings scan) {
    // Direct calls run the native implementation, the explicit variant when a subclass overrides
    // scanEvent; a null scan goes through as a zero pointer.
    if (SwigDerivedClassHasMethod("scanEvent", swigMethodTypes0)) telmedexPINVOKE.LaserRangeFinder_scanEventSwigExplicitLaserRangeFinder(swigCPtr, LaserRangeFinderReadings.getCPtr(scan)); else telmedexPINVOKE.LaserRangeFinder_scanEvent(swigCPtr, LaserRangeFinderReadings.getCPtr(scan));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("scanEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateLaserRangeFinder_0(SwigDirectorscanEvent);
    // swigDelegate0 stays null, and is passed as null, unless scanEvent is overridden.
    telmedexPINVOKE.LaserRangeFinder_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the method matching the name and exact parameter types is declared by a
    // subclass; on LaserRangeFinder itself it is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(LaserRangeFinder));
    return hasDerivedMethod;
  }

  private void SwigDirectorscanEvent(IntPtr scan) {
    // The readings wrapper does not own the native pointer it receives.
    scanEvent(new LaserRangeFinderReadings(scan, false));
  }

  public delegate void SwigDelegateLaserRangeFinder_0(IntPtr scan);

  private SwigDelegateLaserRangeFinder_0 swigDelegate0;

  /// <summary>
  /// Must match scanEvent's parameters exactly for the override check to find a subclass method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(LaserRangeFinderReadings) };
}

}
