/*
 * Wraps a native shutdown object as a ComObject subclass. setComId binds it to a ComId and
 * shutdown() invokes the native operation. Each call rethrows any pending native error, and
 * Dispose releases this handle before the base releases its own.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class Shutdown : ComObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by Shutdown_SWIGUpcast, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  internal Shutdown(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.Shutdown_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Shutdown obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Shutdown() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_Shutdown(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // This runs after the shared ownership flag was cleared above, so the base sees the object
      // as no longer owned.
      base.Dispose();
    }
  }

  public Shutdown() : this(telmedexPINVOKE.new_Shutdown(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.Shutdown_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void shutdown() {
    telmedexPINVOKE.Shutdown_shutdown(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
