/*
 * Opaque holder for a native std::exception pointer. It owns nothing and frees nothing, and only
 * hands the pointer on through getCPtr.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__exception {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__exception(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__exception() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__exception obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
