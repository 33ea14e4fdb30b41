using System;
using System.Runtime.InteropServices;

namespace melvevo.api2 {

/// <summary>
/// Opaque handle to a native double pointer. It owns nothing and frees nothing. The second
/// constructor argument is ignored.
/// </summary>
public class SWIGTYPE_p_double {
  internal SWIGTYPE_p_double(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_double() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_double obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
}

}
