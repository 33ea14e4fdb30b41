/*
 * Wraps a native NorthStar object behind telmedexPINVOKE and lets native code call back into
 * managed code. The public constructor creates and owns the native object, then registers a
 * callback for readingsEvent. The setters for com id, room and ceiling calibration pass their
 * values straight to the native object, and every native call is followed by a check that rethrows
 * any exception the native side left pending. readings() returns a new owning NorthStarReadings.
 * Dispose frees the native object at most once and then hands off to the base class.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class NorthStar : ComObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, while swigCPtr keeps the original pointer that
  /// this class's own native calls need.
  /// </summary>
  internal NorthStar(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.NorthStar_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static HandleRef getCPtr(NorthStar obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of the
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NorthStar() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Zeroing the handle makes later calls, such as the finalizer after an explicit Dispose,
      // skip the delete; the ownership flag is cleared before deleting for the same reason.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_NorthStar(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public NorthStar() : this(telmedexPINVOKE.new_NorthStar(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    // This must run after the native object exists, because it passes swigCPtr to the native side.
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.NorthStar_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRoomId(uint room) {
    telmedexPINVOKE.NorthStar_setRoomId(swigCPtr, room);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCeilingCal(float ceilingCal) {
    telmedexPINVOKE.NorthStar_setCeilingCal(swigCPtr, ceilingCal);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public NorthStarReadings readings() {
    NorthStarReadings ret = new NorthStarReadings(telmedexPINVOKE.NorthStar_readings(swigCPtr), true);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void readingsEvent(NorthStarReadings readings) {
    // When a subclass overrides readingsEvent, the explicit NorthStar entry point is called
    // instead of the plain one.
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0)) telmedexPINVOKE.NorthStar_readingsEventSwigExplicitNorthStar(swigCPtr, NorthStarReadings.getCPtr(readings)); else telmedexPINVOKE.NorthStar_readingsEvent(swigCPtr, NorthStarReadings.getCPtr(readings));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateNorthStar_0(IntPtr readings);

  /// <summary>
  /// Holding the delegate in a field keeps it from being garbage-collected while native code holds
  /// it; it stays null when no override exists.
  /// </summary>
  private SwigDelegateNorthStar_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateNorthStar_0(SwigDirectorreadingsEvent);
    telmedexPINVOKE.NorthStar_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod with the exact parameter types finds the most-derived declaration, so a declaring
    // type below NorthStar means the method was overridden.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(NorthStar));
    return hasDerivedMethod;
  }

  private void SwigDirectorreadingsEvent(IntPtr readings) {
    // The wrapper is created without ownership, so disposing it never deletes the readings memory
    // passed in from native code.
    readingsEvent(new NorthStarReadings(readings, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(NorthStarReadings) };
}

}
