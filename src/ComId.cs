namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Names one Com. Com.id() and ComObject.comId() hand out an owned native copy, which Dispose
/// deletes; setComId takes it to move an object to that Com.
/// </summary>
public class ComId : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ComId(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ComId() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_ComId(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}
}
