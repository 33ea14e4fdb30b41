/*
 * Wraps one native digital input. A com id and an input number are set on it, value reads its
 * state and processEvents forwards to native processing. Native code can call the virtual
 * valueChangedEvent on a subclass that overrides it: the constructor creates and owns the native
 * object, then registers a delegate only if that override exists. Dispose deletes the native
 * object once, if owned.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class DigitalInput : ComObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn false the wrapper never deletes the native object.
  /// </summary>
  internal DigitalInput(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.DigitalInput_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DigitalInput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DigitalInput() {
    Dispose();
  }

  /// <summary>
  /// The zeroed handle makes repeat calls from user code or the finalizer skip the native delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_DigitalInput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Director hookup runs after the creation check, so it only runs for a created object.
  /// </summary>
  public DigitalInput() : this(telmedexPINVOKE.new_DigitalInput(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Static, so the count can be read without an instance.
  /// </summary>
  public static uint numDigitalInputs() {
    uint ret = telmedexPINVOKE.DigitalInput_numDigitalInputs();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.DigitalInput_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void processEvents() {
    telmedexPINVOKE.DigitalInput_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInputNumber(uint n) {
    telmedexPINVOKE.DigitalInput_setInputNumber(swigCPtr, n);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool value() {
    bool ret = telmedexPINVOKE.DigitalInput_value(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// If overridden, base calls use the explicit native entry so they don't loop back into the
  /// override.
  /// </summary>
  public virtual void valueChangedEvent(bool value) {
    if (SwigDerivedClassHasMethod("valueChangedEvent", swigMethodTypes0))
      telmedexPINVOKE.DigitalInput_valueChangedEventSwigExplicitDigitalInput(swigCPtr, value);
    else
      telmedexPINVOKE.DigitalInput_valueChangedEvent(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("valueChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDigitalInput_0(SwigDirectorvalueChangedEvent);
    telmedexPINVOKE.DigitalInput_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// True only when the runtime type declares its own valueChangedEvent(bool); for DigitalInput
  /// itself IsSubclassOf is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DigitalInput));
    return hasDerivedMethod;
  }

  private void SwigDirectorvalueChangedEvent(bool value) {
    valueChangedEvent(value);
  }

  /// <summary>
  /// Field keeps the delegate reachable while registered natively; null when there is no override.
  /// </summary>
  private SwigDelegateDigitalInput_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(bool) };
  public delegate void SwigDelegateDigitalInput_0(bool value);
}

}
