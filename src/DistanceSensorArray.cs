/*
 * Wraps a native array of distance sensors, forwarding each call through telmedexPINVOKE and
 * rethrowing pending native exceptions. Readings for all sensors are read into caller-supplied
 * float arrays. Native change events arrive as a pointer plus a count. Private director methods
 * turn them into a managed float[] and pass it to overridable voltagesChangedEvent and
 * distancesChangedEvent. Construction, callback registration and disposal follow the same order
 * and ownership rules as the single-sensor wrapper.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class DistanceSensorArray : ComObject {
  /// <summary>
  /// This is the native pointer for this type, while the base holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal DistanceSensorArray(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.DistanceSensorArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DistanceSensorArray obj) {
    // A null wrapper maps to a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DistanceSensorArray() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. Zeroing the handle afterwards makes any later Dispose,
        // such as from the finalizer, do nothing native.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_DistanceSensorArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public DistanceSensorArray() : this(telmedexPINVOKE.new_DistanceSensorArray(), true) {
    // Callbacks are registered only after construction succeeds and swigCPtr is set, since
    // registration passes that pointer.
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();SwigDirectorConnect();
  }

  public static uint numDistanceSensors() {
    uint ret = telmedexPINVOKE.DistanceSensorArray_numDistanceSensors();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.DistanceSensorArray_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void processEvents() {
    telmedexPINVOKE.DistanceSensorArray_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller provides the array and it goes straight to the native call; nothing here sizes or
  /// checks it.
  /// </summary>
  public void voltages(float[] readings) {
    telmedexPINVOKE.DistanceSensorArray_voltages(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void distances(float[] readings) {
    telmedexPINVOKE.DistanceSensorArray_distances(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void headings(float[] readings) {
    telmedexPINVOKE.DistanceSensorArray_headings(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void voltagesChangedEvent(float[] voltages, uint size) {
    // If a subclass overrides this method, the explicit entry point runs the native default
    // without dispatching back into the managed override.
    if (SwigDerivedClassHasMethod("voltagesChangedEvent", swigMethodTypes0)) telmedexPINVOKE.DistanceSensorArray_voltagesChangedEventSwigExplicitDistanceSensorArray(swigCPtr, IntPtr.Zero, size); else telmedexPINVOKE.DistanceSensorArray_voltagesChangedEvent(swigCPtr, IntPtr.Zero, size);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void distancesChangedEvent(float[] distances, uint size) {
    if (SwigDerivedClassHasMethod("distancesChangedEvent", swigMethodTypes1)) telmedexPINVOKE.DistanceSensorArray_distancesChangedEventSwigExplicitDistanceSensorArray(swigCPtr, IntPtr.Zero, size); else telmedexPINVOKE.DistanceSensorArray_distancesChangedEvent(swigCPtr, IntPtr.Zero, size);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code reports an array as a raw pointer and an element count, so these delegates take
  /// IntPtr and uint rather than float[].
  /// </summary>
  public delegate void SwigDelegateDistanceSensorArray_0(IntPtr voltages, uint size);
  public delegate void SwigDelegateDistanceSensorArray_1(IntPtr distances, uint size);

  /// <summary>
  /// Kept in fields so the delegates stay alive while native code holds pointers to them; they stay
  /// null unless a subclass overrides the matching event.
  /// </summary>
  private SwigDelegateDistanceSensorArray_0 swigDelegate0;
  private SwigDelegateDistanceSensorArray_1 swigDelegate1;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("voltagesChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDistanceSensorArray_0(SwigDirectorvoltagesChangedEvent);
    if (SwigDerivedClassHasMethod("distancesChangedEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateDistanceSensorArray_1(SwigDirectordistancesChangedEvent);
    telmedexPINVOKE.DistanceSensorArray_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Only a declaring type strictly derived from DistanceSensorArray counts. On a plain instance
    // the method is declared here, so the result is false and no delegate is registered.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DistanceSensorArray));
    return hasDerivedMethod;
  }

  private void SwigDirectorvoltagesChangedEvent(IntPtr voltages, uint size) {
    // Builds a managed array from the native pointer and count with typemapFloatArray, and also
    // passes size on to the overridable method.
    voltagesChangedEvent(melvevo.api2.EventTypemaps.typemapFloatArray(voltages, size), size);
  }

  private void SwigDirectordistancesChangedEvent(IntPtr distances, uint size) {
    distancesChangedEvent(melvevo.api2.EventTypemaps.typemapFloatArray(distances, size), size);
  }

  /// <summary>
  /// These signatures describe the managed event methods (float[], uint), not the pointer-based
  /// delegates, because reflection looks up the overridable methods.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(float[]), typeof(uint) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(float[]), typeof(uint) };
}

}
