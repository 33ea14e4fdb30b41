/*
 * Wraps a native power output that takes a float control point and reports current. The public
 * constructor owns the native object, Dispose frees it once, and every native call is followed by
 * a check that rethrows a pending native exception. A subclass that overrides readingsEvent(float)
 * gets a delegate registered with native code, which then calls the override with current
 * readings.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class PowerOutput : ComObject {
  private HandleRef swigCPtr;
  /// <summary>
  /// Held here so the callback delegate is not collected while native code holds it. It is null
  /// unless readingsEvent is overridden.
  /// </summary>
  private SwigDelegatePowerOutput_0 swigDelegate0;
  public delegate void SwigDelegatePowerOutput_0(float current);

  internal PowerOutput(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.PowerOutput_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PowerOutput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PowerOutput() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deleting only when this wrapper owns the object, and clearing the flag first, frees the
        // native object at most once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_PowerOutput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public PowerOutput() : this(telmedexPINVOKE.new_PowerOutput(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.PowerOutput_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setValue(float controlPoint) {
    // controlPoint is passed through unchanged; this side enforces no range.
    telmedexPINVOKE.PowerOutput_setValue(swigCPtr, controlPoint);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public float current() {
    float ret = telmedexPINVOKE.PowerOutput_current(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void readingsEvent(float current) {
    // An override makes this call use the explicit native entry point instead of the virtual one.
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0))
      telmedexPINVOKE.PowerOutput_readingsEventSwigExplicitPowerOutput(swigCPtr, current);
    else
      telmedexPINVOKE.PowerOutput_readingsEvent(swigCPtr, current);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePowerOutput_0(SwigDirectorreadingsEvent);
    telmedexPINVOKE.PowerOutput_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the matching readingsEvent is declared in a subclass, not in PowerOutput
    // itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PowerOutput));
    return hasDerivedMethod;
  }

  private void SwigDirectorreadingsEvent(float current) {
    readingsEvent(current);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(float) };
}

}
