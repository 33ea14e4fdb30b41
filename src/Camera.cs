/*
 * Wraps a native camera object in a managed class: each public method passes swigCPtr to a
 * matching telmedexPINVOKE entry point, then rethrows any exception the native side left pending.
 * Construction creates the native object and registers callback delegates for the event methods a
 * subclass overrides. Native events then reach the private SwigDirector methods, which turn raw
 * pointers into managed arguments before calling the virtual event methods. Disposal deletes the
 * native object only while this wrapper owns it, then clears the handle.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class Camera : ComObject {
  /// <summary>
  /// Holds the Camera pointer itself, apart from the converted pointer given to the base class;
  /// HandleRef keeps this wrapper reachable for the length of each native call that uses it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer returned by Camera_SWIGUpcast, while swigCPtr keeps the
  /// unconverted one; cMemoryOwn decides whether Dispose may delete the native object.
  /// </summary>
  internal Camera(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.Camera_SWIGUpcast(cPtr), cMemoryOwn) { swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr); }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Camera obj) {
    // A null Camera maps to a zero pointer, so passing null into a native call sends a null
    // pointer instead of throwing here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owning wrapper nobody disposed still frees its
  /// native object when collected.
  /// </summary>
  ~Camera() {
    Dispose();
  }

  public override void Dispose() {
    // The lock serializes an explicit Dispose with the finalizer or another thread.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Ownership is cleared before delete_Camera, so a repeat call finds it false and cannot
        // delete twice; a wrapper that never owned the object only drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_Camera(swigCPtr);
        }
        // With the handle zeroed, a later Dispose skips the delete and goes straight to base
        // cleanup.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Camera() : this(telmedexPINVOKE.new_Camera(), true) {
    // An exception left pending by the native call is rethrown here, after the call returns; every
    // wrapper below repeats this check.
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    // This runs after the chained constructor has stored swigCPtr, which the connect step needs.
    // GetType() returns the runtime subclass even inside this constructor, so overrides are
    // detected.
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.Camera_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it needs no instance or handle.
  /// </summary>
  public static uint numCameras() {
    uint ret = telmedexPINVOKE.Camera_numCameras();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCameraNumber(int number) {
    telmedexPINVOKE.Camera_setCameraNumber(swigCPtr, number);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public int cameraNumber() {
    int ret = telmedexPINVOKE.Camera_cameraNumber(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void processEvents() {
    telmedexPINVOKE.Camera_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFormat(uint width, uint height, string format) {
    telmedexPINVOKE.Camera_setFormat(swigCPtr, width, height, format);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBrightness(int value) {
    telmedexPINVOKE.Camera_setBrightness(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setContrast(int value) {
    telmedexPINVOKE.Camera_setContrast(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSaturation(int value) {
    telmedexPINVOKE.Camera_setSaturation(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAutoWhiteBalanceEnabled(bool enable) {
    telmedexPINVOKE.Camera_setAutoWhiteBalanceEnabled(swigCPtr, enable);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setGain(int value) {
    telmedexPINVOKE.Camera_setGain(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setWhiteBalanceTemperature(int value) {
    telmedexPINVOKE.Camera_setWhiteBalanceTemperature(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBacklightCompensation(int value) {
    telmedexPINVOKE.Camera_setBacklightCompensation(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAutoExposureEnabled(bool enable) {
    telmedexPINVOKE.Camera_setAutoExposureEnabled(swigCPtr, enable);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setExposure(int value) {
    telmedexPINVOKE.Camera_setExposure(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAutoFocusEnabled(bool enable) {
    telmedexPINVOKE.Camera_setAutoFocusEnabled(swigCPtr, enable);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFocus(int value) {
    telmedexPINVOKE.Camera_setFocus(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSharpness(int value) {
    telmedexPINVOKE.Camera_setSharpness(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is created with ownership true, so disposing or finalizing it deletes the native
  /// capabilities object this call returned.
  /// </summary>
  public CameraCapabilities capabilities() {
    CameraCapabilities ret = new CameraCapabilities(telmedexPINVOKE.Camera_capabilities(swigCPtr), true);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int calibration(SWIGTYPE_p_p_double buffer, uint bufferSize) {
    int ret = telmedexPINVOKE.Camera_calibration(swigCPtr, SWIGTYPE_p_p_double.getCPtr(buffer), bufferSize);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isNewImageAvailable(SWIGTYPE_p_unsigned_int dataSize) {
    bool ret = telmedexPINVOKE.Camera_isNewImageAvailable(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(dataSize));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only dataSize goes by value; data, width, height and step are passed as raw pointers taken
  /// from their wrappers.
  /// </summary>
  public bool getImage(SWIGTYPE_p_p_unsigned_char data, uint dataSize, SWIGTYPE_p_unsigned_int width, SWIGTYPE_p_unsigned_int height, SWIGTYPE_p_unsigned_int step) {
    bool ret = telmedexPINVOKE.Camera_getImage(swigCPtr, SWIGTYPE_p_p_unsigned_char.getCPtr(data), dataSize, SWIGTYPE_p_unsigned_int.getCPtr(width), SWIGTYPE_p_unsigned_int.getCPtr(height), SWIGTYPE_p_unsigned_int.getCPtr(step));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBGREnabled(bool enable) {
    telmedexPINVOKE.Camera_setBGREnabled(swigCPtr, enable);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isBGRenabled() {
    bool ret = telmedexPINVOKE.Camera_isBGRenabled(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isLocalConnection() {
    bool ret = telmedexPINVOKE.Camera_isLocalConnection(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Callback signatures handed to the native side, which calls them with these parameter types in
  /// this order; image data arrives as a raw IntPtr and is only converted in the director method.
  /// </summary>
  public delegate void SwigDelegateCamera_0(IntPtr data, uint dataSize, uint width, uint height, uint step);
  public delegate void SwigDelegateCamera_1(IntPtr capablities);
  public delegate void SwigDelegateCamera_2(uint width, uint height, string format);
  public delegate void SwigDelegateCamera_3(IntPtr data, uint dataSize);
  /// <summary>
  /// Fields keep the delegates reachable while native code holds their function pointers; a field
  /// left null means that event has no override, and null is what gets registered for it.
  /// </summary>
  private SwigDelegateCamera_0 swigDelegate0;
  private SwigDelegateCamera_1 swigDelegate1;
  private SwigDelegateCamera_2 swigDelegate2;
  private SwigDelegateCamera_3 swigDelegate3;
  
  /// <summary>
  /// Exact parameter list of imageReceivedEvent for the reflection lookup; it must change with the
  /// method signature, or the override is no longer found.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(System.Drawing.Image), typeof(uint), typeof(uint), typeof(uint), typeof(uint) };
  /// <summary>
  /// If a subclass declares this override, calling the method (for example through base) goes to
  /// the SwigExplicitCamera entry point; otherwise the plain entry point is used.
  /// </summary>
  public virtual void imageReceivedEvent(System.Drawing.Image data, uint dataSize, uint width, uint height, uint step) {
    if (SwigDerivedClassHasMethod("imageReceivedEvent", swigMethodTypes0))
      telmedexPINVOKE.Camera_imageReceivedEventSwigExplicitCamera(swigCPtr, global::System.IntPtr.Zero, dataSize, width, height, step);
    else
      telmedexPINVOKE.Camera_imageReceivedEvent(swigCPtr, global::System.IntPtr.Zero, dataSize, width, height, step);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }


  private static Type[] swigMethodTypes1 = new Type[] { typeof(CameraCapabilities) };
  /// <summary>
  /// The argument goes through getCPtr, so null sends a zero pointer; dispatch follows the same
  /// override rule as imageReceivedEvent.
  /// </summary>
  public virtual void capabilitiesChangedEvent(CameraCapabilities capablities) {
    if (SwigDerivedClassHasMethod("capabilitiesChangedEvent", swigMethodTypes1))
      telmedexPINVOKE.Camera_capabilitiesChangedEventSwigExplicitCamera(swigCPtr, CameraCapabilities.getCPtr(capablities));
    else
      telmedexPINVOKE.Camera_capabilitiesChangedEvent(swigCPtr, CameraCapabilities.getCPtr(capablities));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }


  private static Type[] swigMethodTypes2 = new Type[] { typeof(uint), typeof(uint), typeof(string) };
  public virtual void settingsChangedEvent(uint width, uint height, string format) {
    if (SwigDerivedClassHasMethod("settingsChangedEvent", swigMethodTypes2))
      telmedexPINVOKE.Camera_settingsChangedEventSwigExplicitCamera(swigCPtr, width, height, format);
    else
      telmedexPINVOKE.Camera_settingsChangedEvent(swigCPtr, width, height, format);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }


  private static Type[] swigMethodTypes3 = new Type[] { typeof(SWIGTYPE_p_double), typeof(uint) };
  public virtual void calibrationChanged(SWIGTYPE_p_double data, uint dataSize) {
    if (SwigDerivedClassHasMethod("calibrationChanged", swigMethodTypes3))
      telmedexPINVOKE.Camera_calibrationChangedSwigExplicitCamera(swigCPtr, SWIGTYPE_p_double.getCPtr(data), dataSize);
    else
      telmedexPINVOKE.Camera_calibrationChanged(swigCPtr, SWIGTYPE_p_double.getCPtr(data), dataSize);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Registers a delegate only for events whose override a subclass declares. Example: a subclass
  /// overriding just settingsChangedEvent sets swigDelegate2 and leaves the other three null; a
  /// plain Camera registers all four as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("imageReceivedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateCamera_0(SwigDirectorimageReceivedEvent);
    if (SwigDerivedClassHasMethod("capabilitiesChangedEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateCamera_1(SwigDirectorcapabilitiesChangedEvent);
    if (SwigDerivedClassHasMethod("settingsChangedEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateCamera_2(SwigDirectorsettingsChangedEvent);
    if (SwigDerivedClassHasMethod("calibrationChanged", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateCamera_3(SwigDirectorcalibrationChanged);
    telmedexPINVOKE.Camera_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Looks up the method on the runtime type by exact parameter types, public or not, and checks
  /// whether its declaring type is a proper subclass of Camera. For a plain Camera the declaring
  /// type is Camera, and IsSubclassOf is false for the same type, so the result is false; for an
  /// overriding subclass it is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Camera));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Builds a System.Drawing.Image from the raw buffer, size, width, height and step through
  /// EventTypemaps.typemapImage, then calls the virtual method so the override receives it.
  /// </summary>
  private void SwigDirectorimageReceivedEvent(IntPtr data, uint dataSize, uint width, uint height, uint step) {
    imageReceivedEvent(EventTypemaps.typemapImage(data, dataSize, width, height, step), dataSize, width, height, step );
  }

  /// <summary>
  /// The wrapper does not own the pointer, so disposing it inside an override leaves the native
  /// object untouched.
  /// </summary>
  private void SwigDirectorcapabilitiesChangedEvent(IntPtr capablities) {
    capabilitiesChangedEvent(new CameraCapabilities(capablities, false));
  }

  private void SwigDirectorsettingsChangedEvent(uint width, uint height, string format) {
    settingsChangedEvent(width, height, format);
  }

  /// <summary>
  /// A zero pointer becomes null instead of a wrapper around a null address, so overrides can test
  /// the argument for null.
  /// </summary>
  private void SwigDirectorcalibrationChanged(IntPtr data, uint dataSize) {
    calibrationChanged((data == IntPtr.Zero ? null : new SWIGTYPE_p_double(data, false)), dataSize);
  }

}

}
