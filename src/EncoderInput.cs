/*
 * Wraps a native encoder-input object in a managed class: each method passes the stored native
 * pointer to telmedexPINVOKE and then rethrows any exception the native call left pending. The
 * public constructor creates and owns the native object, then connects a delegate so that native
 * readings-change callbacks can reach a managed override. Dispose, shared with the finalizer,
 * deletes the native object at most once and only when this instance owns it.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class EncoderInput : ComObject {
  private HandleRef swigCPtr;
  public delegate void SwigDelegateEncoderInput_0(int velocity, int position, float current);

  /// <summary>
  /// The base class receives the upcast pointer, while this class keeps the original pointer for
  /// its own calls.
  /// </summary>
  internal EncoderInput(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.EncoderInput_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EncoderInput obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EncoderInput() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before deleting means a later Dispose, such as the finalizer after an
        // explicit call, cannot delete again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_EncoderInput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public EncoderInput() : this(telmedexPINVOKE.new_EncoderInput(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    // Connecting happens only after the pending-exception check, so a failed construction never
    // connects.
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.EncoderInput_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void resetPosition(int position) {
    telmedexPINVOKE.EncoderInput_resetPosition(swigCPtr, position);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public int position() {
    int ret = telmedexPINVOKE.EncoderInput_position(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPosition(int position, int velocity) {
    telmedexPINVOKE.EncoderInput_setPosition(swigCPtr, position, velocity);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public int velocity() {
    int ret = telmedexPINVOKE.EncoderInput_velocity(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setVelocity(int velocity) {
    telmedexPINVOKE.EncoderInput_setVelocity(swigCPtr, velocity);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void readingsChangedEvent(int velocity, int position, float current) {
    // When a subclass overrides this method, the explicit native call is used, so a base call from
    // the override does not dispatch back into the override.
    if (SwigDerivedClassHasMethod("readingsChangedEvent", swigMethodTypes0)) telmedexPINVOKE.EncoderInput_readingsChangedEventSwigExplicitEncoderInput(swigCPtr, velocity, position, current); else telmedexPINVOKE.EncoderInput_readingsChangedEvent(swigCPtr, velocity, position, current);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    // If there is no override, swigDelegate0 stays null and is passed as null.
    if (SwigDerivedClassHasMethod("readingsChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateEncoderInput_0(SwigDirectorreadingsChangedEvent);
    telmedexPINVOKE.EncoderInput_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod with the exact parameter types finds the most-derived declaration, so a subclass
    // override gives true and plain EncoderInput gives false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(melvevo.api2.EncoderInput));
    return hasDerivedMethod;
  }

  private void SwigDirectorreadingsChangedEvent(int velocity, int position, float current) {
    readingsChangedEvent(velocity, position, current);
  }

  /// <summary>
  /// The delegate is held in a field so it stays reachable while native code holds it.
  /// </summary>
  private SwigDelegateEncoderInput_0 swigDelegate0;

  /// <summary>
  /// Matches the (velocity, position, current) signature of readingsChangedEvent.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(int), typeof(int), typeof(float) };
}
}
