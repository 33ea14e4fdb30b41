/*
 * Wraps a native object reached through a pointer: the public constructor creates it natively, and
 * Dispose or the finalizer deletes it at most once when this wrapper owns it. After each native
 * call the code checks for a pending native exception and rethrows it in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace melvevo.api2 {

public class ComObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ComObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComObject obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ComObject() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a repeated Dispose never deletes
          // twice.
          swigCMemOwn = false;
          telmedexPINVOKE.delete_ComObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ComObject() : this(telmedexPINVOKE.new_ComObject(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public ComId comId() {
    // The true flag makes the returned ComId own, and later free, the native result.
    ComId ret = new ComId(telmedexPINVOKE.ComObject_comId(swigCPtr), true);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
