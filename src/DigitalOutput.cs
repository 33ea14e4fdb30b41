/*
 * Wraps one native digital output: after a com id and output number are set, setValue switches it
 * on or off. The constructor creates and owns the native object and makes the connect call, which
 * takes no delegates because this type has no events. Dispose deletes the native object once, if
 * owned.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class DigitalOutput : ComObject {
  private HandleRef swigCPtr;

  internal DigitalOutput(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.DigitalOutput_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DigitalOutput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DigitalOutput() {
    Dispose();
  }

  /// <summary>
  /// Zeroing the handle makes later calls, including the finalizer's, skip the delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_DigitalOutput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public DigitalOutput() : this(telmedexPINVOKE.new_DigitalOutput(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Static count that needs no instance.
  /// </summary>
  public static uint numDigitalOutputs() {
    uint ret = telmedexPINVOKE.DigitalOutput_numDigitalOutputs();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.DigitalOutput_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setOutputNumber(uint n) {
    telmedexPINVOKE.DigitalOutput_setOutputNumber(swigCPtr, n);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setValue(bool on) {
    telmedexPINVOKE.DigitalOutput_setValue(swigCPtr, on);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No callbacks exist, so connect takes only the handle.
  /// </summary>
  private void SwigDirectorConnect() {
    telmedexPINVOKE.DigitalOutput_director_connect(swigCPtr);
  }
}

}
