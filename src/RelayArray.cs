/*
 * Wraps a native object that sets many relays at once from an int array, alongside a static relay
 * count and the usual ComId setter. Lifetime handling matches the other wrappers: owned native
 * memory is freed once, by Dispose or by the finalizer.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class RelayArray : ComObject {
  private HandleRef swigCPtr;

  internal RelayArray(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.RelayArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RelayArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RelayArray() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_RelayArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public RelayArray() : this(telmedexPINVOKE.new_RelayArray(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public static uint numRelays() {
    uint ret = telmedexPINVOKE.RelayArray_numRelays();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.RelayArray_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  unsafe public void setValues(int[] values, uint size) {
    // fixed pins the array so the garbage collector cannot move it while native code reads it. The
    // pointer is valid only inside this block, and a null or empty array pins to a null pointer.
    fixed (int* swig_ptrTo_values = values) {
      // size is passed through unchanged, so it has to describe how many entries native code may
      // read from values.
      telmedexPINVOKE.RelayArray_setValues(swigCPtr, (IntPtr)swig_ptrTo_values, size);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  private void SwigDirectorConnect() {
    telmedexPINVOKE.RelayArray_director_connect(swigCPtr);
  }
}

}
