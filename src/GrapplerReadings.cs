/*
 * Wraps a native readings record that holds per-servo arrays (angles, speeds, errors, channels,
 * ids, clockwise and counter-clockwise axis limits) plus a servo count, a sequence number and a
 * torque flag. Each property get or set is its own native call on swigCPtr, followed by a rethrow
 * of any pending native exception, so no value is cached in C#. Instances built with ownership
 * delete the native record on Dispose or finalization; those built without it, such as the ones
 * given to Grappler event handlers, leave it in place. Array properties come back as opaque
 * pointer wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class GrapplerReadings : IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native record: true for records this wrapper
  /// must free, false for borrowed ones.
  /// </summary>
  internal GrapplerReadings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GrapplerReadings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GrapplerReadings() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before delete_GrapplerReadings and the handle zeroed after it, so a
  /// second call deletes nothing. A wrapper built without ownership only zeroes its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_GrapplerReadings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native record that this wrapper owns; Dispose or the finalizer frees it.
  /// </summary>
  public GrapplerReadings() : this(telmedexPINVOKE.new_GrapplerReadings(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native record decides what counts as empty; clear below also acts on the native record.
  /// </summary>
  public bool isEmpty() {
    bool ret = telmedexPINVOKE.GrapplerReadings_isEmpty(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void clear() {
    telmedexPINVOKE.GrapplerReadings_clear(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_float angles {
    set {
      // A null value stores a null pointer, since getCPtr maps null to a zero handle; every array
      // setter here behaves the same way.
      telmedexPINVOKE.GrapplerReadings_angles_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = telmedexPINVOKE.GrapplerReadings_angles_get(swigCPtr);
      // A zero native pointer returns null. Otherwise the wrapper doesn't own the pointer, and
      // every array getter here works the same way.
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_float speeds {
    set {
      telmedexPINVOKE.GrapplerReadings_speeds_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = telmedexPINVOKE.GrapplerReadings_speeds_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_int errors {
    set {
      telmedexPINVOKE.GrapplerReadings_errors_set(swigCPtr, SWIGTYPE_p_int.getCPtr(value));
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = telmedexPINVOKE.GrapplerReadings_errors_get(swigCPtr);
      SWIGTYPE_p_int ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_int(cPtr, false);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_int channels {
    set {
      telmedexPINVOKE.GrapplerReadings_channels_set(swigCPtr, SWIGTYPE_p_int.getCPtr(value));
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = telmedexPINVOKE.GrapplerReadings_channels_get(swigCPtr);
      SWIGTYPE_p_int ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_int(cPtr, false);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_int ids {
    set {
      telmedexPINVOKE.GrapplerReadings_ids_set(swigCPtr, SWIGTYPE_p_int.getCPtr(value));
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = telmedexPINVOKE.GrapplerReadings_ids_get(swigCPtr);
      SWIGTYPE_p_int ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_int(cPtr, false);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_float cwAxesLimits {
    set {
      telmedexPINVOKE.GrapplerReadings_cwAxesLimits_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = telmedexPINVOKE.GrapplerReadings_cwAxesLimits_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_float ccwAxesLimits {
    set {
      telmedexPINVOKE.GrapplerReadings_ccwAxesLimits_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = telmedexPINVOKE.GrapplerReadings_ccwAxesLimits_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each read queries the native record again, so no C# copy of the count is kept.
  /// </summary>
  public uint numServos {
    set {
      telmedexPINVOKE.GrapplerReadings_numServos_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.GrapplerReadings_numServos_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint sequenceNumber {
    set {
      telmedexPINVOKE.GrapplerReadings_sequenceNumber_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.GrapplerReadings_sequenceNumber_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool isTorqueEnabled {
    set {
      telmedexPINVOKE.GrapplerReadings_isTorqueEnabled_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = telmedexPINVOKE.GrapplerReadings_isTorqueEnabled_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read once from native code when the class is first initialized, and fixed from then on.
  /// </summary>
  public static readonly uint maxNumServos = telmedexPINVOKE.GrapplerReadings_maxNumServos_get();
  /// <summary>
  /// True while this wrapper must delete the native record; Dispose clears it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Becomes a zero handle after Dispose, so later calls pass a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
}

}
