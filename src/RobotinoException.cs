/*
 * Wraps a native exception object behind a handle. The constructors create it through
 * telmedexPINVOKE and take ownership of it, and what() reads its message. Dispose, or the
 * finalizer, deletes the native object only when this wrapper owns it.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class RobotinoException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RobotinoException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of this line
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(RobotinoException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RobotinoException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before deleting keeps a second Dispose, or the finalizer, from
          // deleting the same native object twice.
          swigCMemOwn = false;
          telmedexPINVOKE.delete_RobotinoException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public RobotinoException(string message) : this(telmedexPINVOKE.new_RobotinoException__SWIG_0(message), true) {
    // A native-side error is left pending by the call; checking right after it rethrows that error
    // in managed code.
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public RobotinoException(SWIGTYPE_p_std__exception cause) : this(telmedexPINVOKE.new_RobotinoException__SWIG_1(SWIGTYPE_p_std__exception.getCPtr(cause)), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string what() {
    string ret = telmedexPINVOKE.RobotinoException_what(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
