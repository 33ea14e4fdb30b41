/*
 * Wraps one native motor object behind a handle and forwards each setter and reading to a matching
 * telmedexPINVOKE call, rethrowing any exception the native side left pending. The public
 * constructor creates the native object, takes ownership of it and then registers a callback so
 * native code can reach motorReadingsChanged. Dispose, whether called directly or from the
 * finalizer, deletes the owned native object once and zeroes the handle.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class Motor : ComObject {
  /// <summary>
  /// Holds this class's own native pointer, while the base constructor receives the pointer
  /// converted by Motor_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object or only drops the handle.
  /// </summary>
  internal Motor(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.Motor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Motor obj) {
    // A null Motor becomes a zero handle, so native calls receive a null pointer instead of the
    // code throwing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Motor() {
    Dispose();
  }

  /// <summary>
  /// The lock lets the finalizer and an explicit call run safely together. Clearing swigCMemOwn
  /// before delete_Motor and zeroing the handle make any later call skip the delete, while
  /// base.Dispose still runs each time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_Motor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

	/// <summary>
	/// The pending-exception check runs before SwigDirectorConnect, so a failed native construction
	/// throws before any callback is registered.
	/// </summary>
	public Motor() : this(telmedexPINVOKE.new_Motor(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public static uint numMotors() {
    uint ret = telmedexPINVOKE.Motor_numMotors();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.Motor_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMotorNumber(uint number) {
    telmedexPINVOKE.Motor_setMotorNumber(swigCPtr, number);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSpeedSetPoint(float speed) {
    telmedexPINVOKE.Motor_setSpeedSetPoint(swigCPtr, speed);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void resetPosition(int position) {
    telmedexPINVOKE.Motor_resetPosition(swigCPtr, position);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBrake(bool brake) {
    telmedexPINVOKE.Motor_setBrake(swigCPtr, brake);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPID(float kp, float ki, float kd) {
    telmedexPINVOKE.Motor_setPID(swigCPtr, kp, ki, kd);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public float actualVelocity() {
    float ret = telmedexPINVOKE.Motor_actualVelocity(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int actualPosition() {
    int ret = telmedexPINVOKE.Motor_actualPosition(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float motorCurrent() {
    float ret = telmedexPINVOKE.Motor_motorCurrent(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the SwigExplicitMotor entry when a subclass declares this method, and the plain native
  /// entry otherwise.
  /// </summary>
  public virtual void motorReadingsChanged(float velocity, int position, float current) {
    if (SwigDerivedClassHasMethod("motorReadingsChanged", swigMethodTypes0)) telmedexPINVOKE.Motor_motorReadingsChangedSwigExplicitMotor(swigCPtr, velocity, position, current); else telmedexPINVOKE.Motor_motorReadingsChanged(swigCPtr, velocity, position, current);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateMotor_0(float velocity, int position, float current);

  /// <summary>
  /// A field keeps the delegate reachable, so it is not collected while native code can still call
  /// it. It stays null when no subclass declares motorReadingsChanged.
  /// </summary>
  private SwigDelegateMotor_0 swigDelegate0;

  /// <summary>
  /// A delegate is created only for an overridden callback; otherwise null is passed to
  /// Motor_director_connect.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("motorReadingsChanged", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMotor_0(SwigDirectormotorReadingsChanged);
    telmedexPINVOKE.Motor_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The search uses the method name and the exact parameter types in swigMethodTypes0 on the
    // runtime type. The declaring type is a subclass of Motor only when a derived class declares
    // the method.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Motor));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code reaches this through swigDelegate0. The virtual call then dispatches to the
  /// subclass override.
  /// </summary>
  private void SwigDirectormotorReadingsChanged(float velocity, int position, float current) {
    motorReadingsChanged(velocity, position, current);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(float), typeof(int), typeof(float) };
}

}
