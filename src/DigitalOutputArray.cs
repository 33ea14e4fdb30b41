/*
 * Wraps a native group of digital outputs set in one call. The constructor creates and owns the
 * native object and makes the connect call without delegates. setValues pins a caller array and
 * passes it with a count. Errors left pending by native code are rethrown, and Dispose frees the
 * native object once, if owned.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class DigitalOutputArray : ComObject {
  private HandleRef swigCPtr;

  internal DigitalOutputArray(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.DigitalOutputArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DigitalOutputArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DigitalOutputArray() {
    Dispose();
  }

  /// <summary>
  /// Deletes the owned native object on the first call only; the zeroed handle guards repeats.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_DigitalOutputArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public DigitalOutputArray() : this(telmedexPINVOKE.new_DigitalOutputArray(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public static uint numDigitalOutputs() {
    uint ret = telmedexPINVOKE.DigitalOutputArray_numDigitalOutputs();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.DigitalOutputArray_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pins values during the call and passes size as the element count, for example {1, 0, 1} with
  /// size 3. A null or empty array gives a null pointer.
  /// </summary>
  public void setValues(int[] values, uint size) {
    unsafe {
      fixed (int* swig_ptrTo_values = values) {
        telmedexPINVOKE.DigitalOutputArray_setValues(swigCPtr, (IntPtr)swig_ptrTo_values, size);
        if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      }
    }
  }

  /// <summary>
  /// No events, so no delegates are registered.
  /// </summary>
  private void SwigDirectorConnect() {
    telmedexPINVOKE.DigitalOutputArray_director_connect(swigCPtr);
  }
}

}
