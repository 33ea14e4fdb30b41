/*
 * Wraps a native relay that is selected by number and ComId and then switched on or off. numRelays
 * is static and needs no instance. Creation, ownership and Dispose follow the same pattern as the
 * other wrappers. The callback connection passes no delegate because no method here is routed back
 * from native code.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class Relay : ComObject {
  private HandleRef swigCPtr;

  internal Relay(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.Relay_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Relay obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Relay() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native relay, and the flag is cleared first so the
        // delete happens once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_Relay(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Relay() : this(telmedexPINVOKE.new_Relay(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public static uint numRelays() {
    // Asks native code for the count on every call.
    uint ret = telmedexPINVOKE.Relay_numRelays();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.Relay_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The number is passed through unchanged; its valid range is not checked on this side.
  /// </summary>
  public void setRelayNumber(uint n) {
    telmedexPINVOKE.Relay_setRelayNumber(swigCPtr, n);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setValue(bool on) {
    telmedexPINVOKE.Relay_setValue(swigCPtr, on);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    telmedexPINVOKE.Relay_director_connect(swigCPtr);
  }
}

}
