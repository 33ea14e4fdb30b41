/*
 * Wraps a native grappler object so C# code can set its axes, power channels and torque, read its
 * state, and receive its events in subclasses. Each method passes swigCPtr to a telmedexPINVOKE
 * entry and then rethrows any exception the native side left pending. The public constructor
 * creates and owns the native object and then registers callbacks. The four virtual event methods
 * route native events to overrides found by reflection, passing GrapplerReadings wrappers that
 * don't own the native record.
 */
using System;
using System.Runtime.InteropServices;

namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class Grappler : ComObject {
  /// <summary>
  /// Gives the base class the pointer returned by Grappler_SWIGUpcast and keeps the original
  /// pointer for Grappler's own calls; callbacks are not connected here.
  /// </summary>
  internal Grappler(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.Grappler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle, which native code receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Grappler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Grappler() {
    Dispose();
  }

  /// <summary>
  /// The native object is deleted only when this wrapper owns it. swigCMemOwn is cleared before the
  /// delete and the handle zeroed after it, so a repeat call deletes nothing; base.Dispose then
  /// releases the base part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_Grappler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// SwigDirectorConnect must run after the chained constructor has set swigCPtr, because it passes
  /// that handle to Grappler_director_connect.
  /// </summary>
  public Grappler() : this(telmedexPINVOKE.new_Grappler(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.Grappler_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void processEvents() {
    telmedexPINVOKE.Grappler_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool setAxis(uint axis, float angle, float speed) {
    bool ret = telmedexPINVOKE.Grappler_setAxis(swigCPtr, axis, angle, speed);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both sizes go to native code as given and are not compared with the array lengths here.
  /// </summary>
  public bool setAxes(float[] angles, uint anglesSize, float[] speeds, uint speedsSize) {
    bool ret = telmedexPINVOKE.Grappler_setAxes(swigCPtr, angles, anglesSize, speeds, speedsSize);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setPowerEnabled(uint channel, bool enable) {
    bool ret = telmedexPINVOKE.Grappler_setPowerEnabled(swigCPtr, channel, enable);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void toggleTorque() {
    telmedexPINVOKE.Grappler_toggleTorque(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public GrapplerReadings readings() {
    // The wrapper owns the returned record, so disposing or finalizing it deletes that record;
    // each call gives a new wrapper.
    GrapplerReadings ret = new GrapplerReadings(telmedexPINVOKE.Grappler_readings(swigCPtr), true);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GrapplerReadings info() {
    GrapplerReadings ret = new GrapplerReadings(telmedexPINVOKE.Grappler_info(swigCPtr), true);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void servoInfoEvent(GrapplerReadings info) {
    // If a subclass overrides this method, the SwigExplicitGrappler entry runs the native base
    // behaviour; otherwise the plain entry is called. The other event methods follow the same
    // pattern.
    if (SwigDerivedClassHasMethod("servoInfoEvent", swigMethodTypes0))
      telmedexPINVOKE.Grappler_servoInfoEventSwigExplicitGrappler(swigCPtr, GrapplerReadings.getCPtr(info));
    else
      telmedexPINVOKE.Grappler_servoInfoEvent(swigCPtr, GrapplerReadings.getCPtr(info));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void readingsEvent(GrapplerReadings readings) {
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes1))
      telmedexPINVOKE.Grappler_readingsEventSwigExplicitGrappler(swigCPtr, GrapplerReadings.getCPtr(readings));
    else
      telmedexPINVOKE.Grappler_readingsEvent(swigCPtr, GrapplerReadings.getCPtr(readings));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void storePositionsEvent(GrapplerReadings readings) {
    if (SwigDerivedClassHasMethod("storePositionsEvent", swigMethodTypes2))
      telmedexPINVOKE.Grappler_storePositionsEventSwigExplicitGrappler(swigCPtr, GrapplerReadings.getCPtr(readings));
    else
      telmedexPINVOKE.Grappler_storePositionsEvent(swigCPtr, GrapplerReadings.getCPtr(readings));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void toggleTorqueEvent() {
    if (SwigDerivedClassHasMethod("toggleTorqueEvent", swigMethodTypes3))
      telmedexPINVOKE.Grappler_toggleTorqueEventSwigExplicitGrappler(swigCPtr);
    else
      telmedexPINVOKE.Grappler_toggleTorqueEvent(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateGrappler_0(IntPtr info);
  public delegate void SwigDelegateGrappler_1(IntPtr readings);
  public delegate void SwigDelegateGrappler_2(IntPtr readings);
  public delegate void SwigDelegateGrappler_3();

  private HandleRef swigCPtr;
  /// <summary>
  /// Kept in fields so each delegate lives as long as this object, since native code holds only
  /// function pointers to them.
  /// </summary>
  private SwigDelegateGrappler_0 swigDelegate0;
  private SwigDelegateGrappler_1 swigDelegate1;
  private SwigDelegateGrappler_2 swigDelegate2;
  private SwigDelegateGrappler_3 swigDelegate3;

  /// <summary>
  /// Creates a delegate only for events that a subclass overrides and leaves the others null. For
  /// example, a subclass that overrides only readingsEvent passes swigDelegate1 and three nulls.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("servoInfoEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateGrappler_0(SwigDirectorservoInfoEvent);
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateGrappler_1(SwigDirectorreadingsEvent);
    if (SwigDerivedClassHasMethod("storePositionsEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateGrappler_2(SwigDirectorstorePositionsEvent);
    if (SwigDerivedClassHasMethod("toggleTorqueEvent", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateGrappler_3(SwigDirectortoggleTorqueEvent);
    telmedexPINVOKE.Grappler_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Looks up the method by name and exact parameter types on the runtime type. IsSubclassOf is
  /// false when the declaring type is Grappler itself, so only an override counts; for a MyGrappler
  /// that overrides readingsEvent, the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Grappler));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The wrapper doesn't own the pointer, so disposing it never deletes the native readings.
  /// </summary>
  private void SwigDirectorservoInfoEvent(IntPtr info) {
    servoInfoEvent(new GrapplerReadings(info, false));
  }

  private void SwigDirectorreadingsEvent(IntPtr readings) {
    readingsEvent(new GrapplerReadings(readings, false));
  }

  private void SwigDirectorstorePositionsEvent(IntPtr readings) {
    storePositionsEvent(new GrapplerReadings(readings, false));
  }

  private void SwigDirectortoggleTorqueEvent() {
    toggleTorqueEvent();
  }

  /// <summary>
  /// Exact parameter lists for each event lookup; the empty list matches the parameterless
  /// toggleTorqueEvent.
  /// </summary>
  static private Type[] swigMethodTypes0 = new Type[] { typeof(GrapplerReadings) };
  static private Type[] swigMethodTypes1 = new Type[] { typeof(GrapplerReadings) };
  static private Type[] swigMethodTypes2 = new Type[] { typeof(GrapplerReadings) };
  static private Type[] swigMethodTypes3 = new Type[] {  };
}

}
