/*
 * Wraps a native camera-capabilities object: a name, a list of CameraFormat entries and one bool
 * property per camera setting, each read or written through telmedexPINVOKE with any pending
 * native exception rethrown after the call. The public constructors own the native object they
 * create. Internal construction with cMemoryOwn false only borrows it. Dispose, whether called
 * directly or from the finalizer, deletes only objects that are owned.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class CameraCapabilities : IDisposable {
  /// <summary>
  /// Native pointer; it becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared by Dispose before the native delete, so a second Dispose never deletes again.
  /// </summary>
  protected bool swigCMemOwn;

  internal CameraCapabilities(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CameraCapabilities obj) {
    // Null maps to a zero pointer, so for example the copy constructor given null passes a null
    // pointer to the native side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CameraCapabilities() {
    // The finalizer shares Dispose, so an owned native object is freed even if nobody disposes the
    // wrapper.
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from both reaching the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_CameraCapabilities(swigCPtr);
        }
        // With the handle zeroed, any later Dispose does nothing beyond suppressing finalization.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Owns the native object it creates, so Dispose or the finalizer deletes it.
  /// </summary>
  public CameraCapabilities() : this(telmedexPINVOKE.new_CameraCapabilities__SWIG_0(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native object from other's pointer and owns that result, tracked apart from
  /// other's ownership.
  /// </summary>
  public CameraCapabilities(CameraCapabilities other) : this(telmedexPINVOKE.new_CameraCapabilities__SWIG_1(CameraCapabilities.getCPtr(other)), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public CameraCapabilities __assign__(CameraCapabilities other) {
    // Created with ownership false: it borrows the pointer the native assignment returns, so
    // disposing this result never deletes anything.
    CameraCapabilities ret = new CameraCapabilities(telmedexPINVOKE.CameraCapabilities___assign__(swigCPtr, CameraCapabilities.getCPtr(other)), false);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setName(string name) {
    telmedexPINVOKE.CameraCapabilities_setName(swigCPtr, name);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public string name() {
    string ret = telmedexPINVOKE.CameraCapabilities_name(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void addFormat(CameraFormat format) {
    // The format goes through getCPtr, so a null CameraFormat sends a zero pointer.
    telmedexPINVOKE.CameraCapabilities_addFormat(swigCPtr, CameraFormat.getCPtr(format));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public CameraFormat format(uint index) {
    // Each call creates a new owning CameraFormat wrapper, so two calls with the same index give
    // two wrappers that are disposed separately.
    CameraFormat ret = new CameraFormat(telmedexPINVOKE.CameraCapabilities_format(swigCPtr, index), true);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numFormats() {
    uint ret = telmedexPINVOKE.CameraCapabilities_numFormats(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each flag reads or writes the native object directly; nothing is cached here, so every get and
  /// set is a native call.
  /// </summary>
  public bool brightness { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_brightness_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_brightness_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool contrast { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_contrast_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_contrast_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool saturation { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_saturation_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_saturation_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool autoWhiteBalance { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_autoWhiteBalance_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_autoWhiteBalance_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool gain { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_gain_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_gain_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool whiteBalanceTemperature { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_whiteBalanceTemperature_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_whiteBalanceTemperature_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool backlightCompensation { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_backlightCompensation_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_backlightCompensation_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  /// <summary>
  /// autoExposure and exposure are separate flags, and setting one does not touch the other.
  /// </summary>
  public bool autoExposure { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_autoExposure_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_autoExposure_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool exposure { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_exposure_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_exposure_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool autoFocus { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_autoFocus_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_autoFocus_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  public bool focus { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_focus_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_focus_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

  /// <summary>
  /// Setting this flag changes only the capabilities object; it makes no call to
  /// Camera.setSharpness or to any camera.
  /// </summary>
  public bool sharpness { get {
    bool ret = telmedexPINVOKE.CameraCapabilities_sharpness_get(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } 
    set {
    telmedexPINVOKE.CameraCapabilities_sharpness_set(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  } }

}

}
