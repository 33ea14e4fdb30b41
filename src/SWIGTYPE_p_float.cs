/*
 * Opaque handle to a native float pointer that GrapplerReadings properties pass around; it owns
 * nothing and frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace melvevo.api2 {

public class SWIGTYPE_p_float {
  internal SWIGTYPE_p_float(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_float() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_float obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
}

}
