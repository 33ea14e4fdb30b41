/*
 * Wraps a native Kinect object behind a handle and lets subclasses receive its depth, video, tilt
 * and accelerometer events. The public constructor creates and owns the native object, then wires
 * callbacks: for each event method a subclass overrides, a delegate is built and handed to the
 * native side. Incoming callbacks land in the SwigDirector methods, which turn raw pointers into
 * managed values and call the virtual event methods. Every native call is followed by a check of
 * telmedexPINVOKE.SWIGPendingException, rethrowing any exception the native side left pending.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;
using System.Drawing;

public class Kinect : ComObject {
  /// <summary>
  /// Pointer to the native Kinect object; the base class receives the upcast pointer instead, so
  /// the two may differ.
  /// </summary>
  private HandleRef swigCPtr;

  internal Kinect(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.Kinect_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Kinect obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Kinect() {
    Dispose();
  }

  /// <summary>
  /// Clears swigCMemOwn before deleting so the native object is deleted at most once, and zeroes
  /// the handle so later calls skip the block; a wrapper that does not own its object only drops
  /// the handle. The base class is disposed on every call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_Kinect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The pending-exception check runs before SwigDirectorConnect, so a failed native construction
  /// throws before any callbacks are registered.
  /// </summary>
  public Kinect() : this(telmedexPINVOKE.new_Kinect(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.Kinect_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public static uint numKinects() {
    uint ret = telmedexPINVOKE.Kinect_numKinects();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setKinectNumber(int number) {
    telmedexPINVOKE.Kinect_setKinectNumber(swigCPtr, number);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public int kinectNumber() {
    int ret = telmedexPINVOKE.Kinect_kinectNumber(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void processEvents() {
    telmedexPINVOKE.Kinect_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTilt(double angleDeg) {
    telmedexPINVOKE.Kinect_setTilt(swigCPtr, angleDeg);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setLED(uint state) {
    telmedexPINVOKE.Kinect_setLED(swigCPtr, state);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDepthFormat(uint format) {
    telmedexPINVOKE.Kinect_setDepthFormat(swigCPtr, format);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoFormat(uint format) {
    telmedexPINVOKE.Kinect_setVideoFormat(swigCPtr, format);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBGREnabled(bool enable) {
    telmedexPINVOKE.Kinect_setBGREnabled(swigCPtr, enable);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isBGRenabled() {
    bool ret = telmedexPINVOKE.Kinect_isBGRenabled(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called directly, this forwards to the native implementation, choosing the explicit variant
  /// when a subclass overrides depthEvent and the plain one otherwise; object_data goes through as
  /// its raw pointer, zero when null.
  /// </summary>
  public virtual void depthEvent(short[] data, uint dataSize, SWIGTYPE_p_unsigned_short object_data, uint object_dataSize, uint width, uint height, uint format, uint stamp) {
    if (SwigDerivedClassHasMethod("depthEvent", swigMethodTypes0)) telmedexPINVOKE.Kinect_depthEventSwigExplicitKinect(swigCPtr, IntPtr.Zero, dataSize, SWIGTYPE_p_unsigned_short.getCPtr(object_data), object_dataSize, width, height, format, stamp); else telmedexPINVOKE.Kinect_depthEvent(swigCPtr, IntPtr.Zero, dataSize, SWIGTYPE_p_unsigned_short.getCPtr(object_data), object_dataSize, width, height, format, stamp);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same dispatch as depthEvent; only the size, dimensions, step, format and stamp reach native
  /// code.
  /// </summary>
  public virtual void videoEvent(Image data, uint dataSize, uint width, uint height, uint step, uint format, uint stamp) {
    if (SwigDerivedClassHasMethod("videoEvent", swigMethodTypes1)) telmedexPINVOKE.Kinect_videoEventSwigExplicitKinect(swigCPtr, IntPtr.Zero, dataSize, width, height, step, format, stamp); else telmedexPINVOKE.Kinect_videoEvent(swigCPtr, IntPtr.Zero, dataSize, width, height, step, format, stamp);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void tiltEvent(double angleDeg) {
    if (SwigDerivedClassHasMethod("tiltEvent", swigMethodTypes2)) telmedexPINVOKE.Kinect_tiltEventSwigExplicitKinect(swigCPtr, angleDeg); else telmedexPINVOKE.Kinect_tiltEvent(swigCPtr, angleDeg);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void accelEvent(double x, double y, double z) {
    if (SwigDerivedClassHasMethod("accelEvent", swigMethodTypes3)) telmedexPINVOKE.Kinect_accelEventSwigExplicitKinect(swigCPtr, x, y, z); else telmedexPINVOKE.Kinect_accelEvent(swigCPtr, x, y, z);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs once, from the public constructor. A delegate is created only for events the runtime type
  /// overrides; the rest stay null and are passed as null, so only overridden events have a managed
  /// callback.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("depthEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateKinect_0(SwigDirectordepthEvent);
    if (SwigDerivedClassHasMethod("videoEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateKinect_1(SwigDirectorvideoEvent);
    if (SwigDerivedClassHasMethod("tiltEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateKinect_2(SwigDirectortiltEvent);
    if (SwigDerivedClassHasMethod("accelEvent", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateKinect_3(SwigDirectoraccelEvent);
    telmedexPINVOKE.Kinect_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Looks up the method by name and exact parameter types on the runtime type, public or not. For
  /// a plain Kinect the match is declared by Kinect itself, and since a type is not a subclass of
  /// itself the result is false; for a subclass MyKinect overriding tiltEvent(double), the match is
  /// declared by MyKinect, giving true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Kinect));
    return hasDerivedMethod;
  }

  private void SwigDirectordepthEvent(IntPtr data, uint dataSize, IntPtr object_data, uint object_dataSize, uint width, uint height, uint format, uint stamp) {
    // object_data is wrapped without taking ownership, or passed as null when the pointer is zero;
    // the depth samples are built by EventTypemaps.typemapDepth from the raw pointer, size,
    // dimensions, format and stamp.
    depthEvent(EventTypemaps.typemapDepth(data, dataSize, width, height, format, stamp), dataSize, (object_data == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(object_data, false), object_dataSize, width, height, format, stamp);
  }

  private void SwigDirectorvideoEvent(IntPtr data, uint dataSize, uint width, uint height, uint step, uint format, uint stamp) {
    // The image is built by EventTypemaps.typemapImage from the raw pointer, size, width, height
    // and step; format and stamp pass through unchanged.
    videoEvent(EventTypemaps.typemapImage(data, dataSize, width, height, step), dataSize, width, height, step, format, stamp);
  }

  private void SwigDirectortiltEvent(double angleDeg) {
    tiltEvent(angleDeg);
  }

  private void SwigDirectoraccelEvent(double x, double y, double z) {
    accelEvent(x, y, z);
  }

  public delegate void SwigDelegateKinect_0(IntPtr data, uint dataSize, IntPtr object_data, uint object_dataSize, uint width, uint height, uint format, uint stamp);
  public delegate void SwigDelegateKinect_1(IntPtr data, uint dataSize, uint width, uint height, uint step, uint format, uint stamp);
  public delegate void SwigDelegateKinect_2(double angleDeg);
  public delegate void SwigDelegateKinect_3(double x, double y, double z);

  /// <summary>
  /// Held in fields so each delegate stays reachable for the garbage collector as long as this
  /// wrapper is, while native code may still call it.
  /// </summary>
  private SwigDelegateKinect_0 swigDelegate0;
  private SwigDelegateKinect_1 swigDelegate1;
  private SwigDelegateKinect_2 swigDelegate2;
  private SwigDelegateKinect_3 swigDelegate3;

  /// <summary>
  /// Parameter lists must match the virtual event signatures exactly: a subclass method with the
  /// same name but other parameter types is not found by GetMethod, so the base method matches and
  /// the event counts as not overridden.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(short[]), typeof(uint), typeof(SWIGTYPE_p_unsigned_short), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(System.Drawing.Image), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(double) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(double), typeof(double), typeof(double) };
}

}
