/*
 * Wraps a native distance sensor in a managed class. Each call is forwarded through
 * telmedexPINVOKE, and any exception the native side left pending is rethrown. The public
 * constructor creates and owns the native object. It then registers managed callbacks so that
 * native change events reach subclass overrides of voltageChangedEvent and distanceChangedEvent.
 * Dispose releases the native object at most once, whether it is called directly or from the
 * finalizer.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class DistanceSensor : ComObject {
  /// <summary>
  /// Holds this type's own native pointer, apart from the base, which receives the upcast pointer.
  /// HandleRef keeps this wrapper reachable for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; with false, the native object is
  /// left for its other owner to free.
  /// </summary>
  internal DistanceSensor(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.DistanceSensor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DistanceSensor obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
    // the call throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DistanceSensor() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only the owner deletes. Clearing the flag and zeroing the handle make a repeated
        // Dispose, such as the one from the finalizer, skip the delete.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_DistanceSensor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The native resources are already released, so the finalizer would have nothing left to do.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public DistanceSensor() : this(telmedexPINVOKE.new_DistanceSensor(), true) {
    // A failed native construction throws before any callbacks are registered. Connecting needs
    // swigCPtr, which the chained constructor has just set.
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();SwigDirectorConnect();
  }

  public static uint numDistanceSensors() {
    uint ret = telmedexPINVOKE.DistanceSensor_numDistanceSensors();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.DistanceSensor_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void processEvents() {
    telmedexPINVOKE.DistanceSensor_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSensorNumber(uint n) {
    telmedexPINVOKE.DistanceSensor_setSensorNumber(swigCPtr, n);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public float voltage() {
    float ret = telmedexPINVOKE.DistanceSensor_voltage(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float distance() {
    float ret = telmedexPINVOKE.DistanceSensor_distance(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float heading() {
    float ret = telmedexPINVOKE.DistanceSensor_heading(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void voltageChangedEvent(float voltage) {
    // If a subclass overrides this method, the explicit entry point is called instead of the
    // virtual one. That way a subclass's base call runs the native default rather than being
    // routed back into the managed override.
    if (SwigDerivedClassHasMethod("voltageChangedEvent", swigMethodTypes0)) telmedexPINVOKE.DistanceSensor_voltageChangedEventSwigExplicitDistanceSensor(swigCPtr, voltage); else telmedexPINVOKE.DistanceSensor_voltageChangedEvent(swigCPtr, voltage);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void distanceChangedEvent(float distance) {
    if (SwigDerivedClassHasMethod("distanceChangedEvent", swigMethodTypes1)) telmedexPINVOKE.DistanceSensor_distanceChangedEventSwigExplicitDistanceSensor(swigCPtr, distance); else telmedexPINVOKE.DistanceSensor_distanceChangedEvent(swigCPtr, distance);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateDistanceSensor_0(float voltage);
  public delegate void SwigDelegateDistanceSensor_1(float distance);

  /// <summary>
  /// Kept in fields so the garbage collector cannot reclaim the delegates while native code holds
  /// pointers to them; a delegate stays null when its method is not overridden.
  /// </summary>
  private SwigDelegateDistanceSensor_0 swigDelegate0;
  private SwigDelegateDistanceSensor_1 swigDelegate1;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("voltageChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDistanceSensor_0(SwigDirectorvoltageChangedEvent);
    if (SwigDerivedClassHasMethod("distanceChangedEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateDistanceSensor_1(SwigDirectordistanceChangedEvent);
    // A null delegate tells the native side that no managed override exists for that event.
    telmedexPINVOKE.DistanceSensor_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod with exact parameter types finds the most derived declaration. For example, a
    // subclass overriding voltageChangedEvent(float) is the DeclaringType, so the result is true.
    // On a plain DistanceSensor the DeclaringType is DistanceSensor itself, and IsSubclassOf is
    // false for the same type.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DistanceSensor));
    return hasDerivedMethod;
  }

  private void SwigDirectorvoltageChangedEvent(float voltage) {
    voltageChangedEvent(voltage);
  }

  private void SwigDirectordistanceChangedEvent(float distance) {
    distanceChangedEvent(distance);
  }

  /// <summary>
  /// Parameter signatures for the reflection lookup; each must match the parameters of its
  /// overridable event method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(float) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(float) };
}

}
