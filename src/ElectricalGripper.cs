/*
 * Wraps a native electrical gripper: open and close commands, opened and closed queries, and a
 * state-change event that subclasses can override. Calls go through telmedexPINVOKE, and any
 * pending native exception is rethrown after each one. The public constructor owns the native
 * object and registers a callback only when stateChangedEvent is overridden. Disposal deletes the
 * native object once, and only when this wrapper owns it.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class ElectricalGripper : ComObject {
  /// <summary>
  /// This type's own native pointer, separate from the upcast pointer held by the base.
  /// </summary>
  private HandleRef swigCPtr;

  internal ElectricalGripper(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.ElectricalGripper_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElectricalGripper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElectricalGripper() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership and zeroing the handle make later Dispose calls, including the
        // finalizer's, skip the delete.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_ElectricalGripper(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// These three codes are read from native code once, in declaration order, when the class is
  /// first initialized. stateChangedEvent also receives its state as an int.
  /// </summary>
  public static readonly int IsMoving = telmedexPINVOKE.ElectricalGripper_IsMoving_get();
  public static readonly int IsOpen = telmedexPINVOKE.ElectricalGripper_IsOpen_get();
  public static readonly int IsClosed = telmedexPINVOKE.ElectricalGripper_IsClosed_get();
  public ElectricalGripper() : this(telmedexPINVOKE.new_ElectricalGripper(), true) {
    // The pending-exception check comes before callback registration, so a failed construction
    // registers nothing.
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.ElectricalGripper_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void open() {
    telmedexPINVOKE.ElectricalGripper_open(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void close() {
    telmedexPINVOKE.ElectricalGripper_close(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value comes from a native query each time; nothing is cached on the managed side.
  /// </summary>
  public bool isOpened() {
    bool ret = telmedexPINVOKE.ElectricalGripper_isOpened(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isClosed() {
    bool ret = telmedexPINVOKE.ElectricalGripper_isClosed(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void stateChangedEvent(int state) {
    // With an override present, the explicit entry point runs the native default, so a subclass's
    // base call does not loop back into itself.
    if (SwigDerivedClassHasMethod("stateChangedEvent", swigMethodTypes0)) telmedexPINVOKE.ElectricalGripper_stateChangedEventSwigExplicitElectricalGripper(swigCPtr, state); else telmedexPINVOKE.ElectricalGripper_stateChangedEvent(swigCPtr, state);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateElectricalGripper_0(int state);

  /// <summary>
  /// Kept in a field so the delegate outlives the native registration; it stays null without an
  /// override.
  /// </summary>
  private SwigDelegateElectricalGripper_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("stateChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateElectricalGripper_0(SwigDirectorstateChangedEvent);
    telmedexPINVOKE.ElectricalGripper_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the most derived stateChangedEvent(int) is declared in a subclass of
    // ElectricalGripper.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ElectricalGripper));
    return hasDerivedMethod;
  }

  private void SwigDirectorstateChangedEvent(int state) {
    stateChangedEvent(state);
  }

  /// <summary>
  /// This is the parameter signature for the reflection lookup of stateChangedEvent.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(int) };
}

}
