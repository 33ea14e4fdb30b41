/*
 * Wraps a native omnidirectional drive object, passing velocity commands and drive-layout queries
 * to telmedexPINVOKE and rethrowing any pending native exception after each call. It follows the
 * same ownership and callback pattern as Odometry. The public constructor owns the native object
 * and registers driveLayoutChangedEvent only when a subclass overrides it.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class OmniDrive : ComObject {
  internal OmniDrive(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.OmniDrive_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OmniDrive obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OmniDrive() {
    Dispose();
  }

  /// <summary>
  /// Frees the native drive only when this wrapper owns it, and zeroes the handle so a repeat call
  /// from the finalizer skips the delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_OmniDrive(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The exception check runs before SwigDirectorConnect, so callbacks are never wired to a failed
  /// allocation.
  /// </summary>
  public OmniDrive() : this(telmedexPINVOKE.new_OmniDrive(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.OmniDrive_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVelocity(float vx, float vy, float omega) {
    telmedexPINVOKE.OmniDrive_setVelocity(swigCPtr, vx, vy, omega);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes all five layout values through the pointer wrappers passed in, not through a return
  /// value.
  /// </summary>
  public void getDriveLayout(SWIGTYPE_p_double rb, SWIGTYPE_p_double rw, SWIGTYPE_p_double fctrl, SWIGTYPE_p_double gear, SWIGTYPE_p_double mer) {
    telmedexPINVOKE.OmniDrive_getDriveLayout(swigCPtr, SWIGTYPE_p_double.getCPtr(rb), SWIGTYPE_p_double.getCPtr(rw), SWIGTYPE_p_double.getCPtr(fctrl), SWIGTYPE_p_double.getCPtr(gear), SWIGTYPE_p_double.getCPtr(mer));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the SwigExplicitOmniDrive entry point when a subclass overrides this method, and the
  /// plain native one otherwise.
  /// </summary>
  public virtual void driveLayoutChangedEvent(double rb, double rw, double fctrl, double gear, double mer) {
    if (SwigDerivedClassHasMethod("driveLayoutChangedEvent", swigMethodTypes0)) telmedexPINVOKE.OmniDrive_driveLayoutChangedEventSwigExplicitOmniDrive(swigCPtr, rb, rw, fctrl, gear, mer); else telmedexPINVOKE.OmniDrive_driveLayoutChangedEvent(swigCPtr, rb, rw, fctrl, gear, mer);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  // Callback for mibevel::robotino::api2::OmniDrive::driveLayoutChangedEvent(double rb, double rw, double fctrl, double gear, double mer).
  public delegate void SwigDelegateOmniDrive_0(double rb, double rw, double fctrl, double gear, double mer);

  private HandleRef swigCPtr;
  private SwigDelegateOmniDrive_0 swigDelegate0;

  /// <summary>
  /// swigDelegate0 stays null unless a subclass overrides driveLayoutChangedEvent. Keeping it in a
  /// field keeps the callback reachable while native code may call it.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("driveLayoutChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateOmniDrive_0(SwigDirectordriveLayoutChangedEvent);
    telmedexPINVOKE.OmniDrive_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Returns true only when the method's declaring type derives from OmniDrive; the base class
  /// itself gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(OmniDrive));
    return hasDerivedMethod;
  }

  private void SwigDirectordriveLayoutChangedEvent(double rb, double rw, double fctrl, double gear, double mer) {
    driveLayoutChangedEvent(rb, rw, fctrl, gear, mer);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(double), typeof(double), typeof(double), typeof(double), typeof(double)  };
}

}
