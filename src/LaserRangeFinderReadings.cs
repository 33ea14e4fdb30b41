/*
 * Wraps a native laser-scan readings object so C# code can create, copy, read and change it
 * through the telmedexPINVOKE entry points. Each instance holds a handle to the native object and
 * a flag saying whether this wrapper must delete it. The public constructors create native objects
 * that the wrapper owns, while __assign__ hands back a wrapper that does not own its object. Each
 * public method and property accessor other than Dispose passes the handle to a native call, then
 * checks SWIGPendingException and rethrows any error the native side recorded. Dispose, or the
 * finalizer if Dispose was never called, deletes the native object once, and only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace melvevo.api2 {

/// <summary>
/// Instances must be disposed, or left to the finalizer, to release owned native memory.
/// </summary>
public class LaserRangeFinderReadings : IDisposable {
  /// <summary>
  /// The native address; HandleRef also keeps this wrapper reachable for the garbage collector
  /// while a native call that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting,
  /// so a second Dispose cannot free the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without copying it; cMemoryOwn decides whether Dispose later
  /// deletes it.
  /// </summary>
  internal LaserRangeFinderReadings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(LaserRangeFinderReadings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was not called, because Dispose suppresses finalization.
  /// </summary>
  ~LaserRangeFinderReadings() {
    Dispose();
  }

  /// <summary>
  /// Zeroing the handle makes later Dispose calls no-ops, and the lock stops two threads from
  /// deleting the same object. A non-owning wrapper also has its handle zeroed, but its native
  /// object is left alone.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_LaserRangeFinderReadings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object owned by this wrapper; the pending-exception check runs after
  /// the handle is already stored.
  /// </summary>
  public LaserRangeFinderReadings() : this(telmedexPINVOKE.new_LaserRangeFinderReadings__SWIG_0(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the new native object is owned by this wrapper. Passing null sends a zero
  /// pointer to the native copy routine.
  /// </summary>
  public LaserRangeFinderReadings(LaserRangeFinderReadings other) : this(telmedexPINVOKE.new_LaserRangeFinderReadings__SWIG_1(LaserRangeFinderReadings.getCPtr(other)), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns other's contents into this wrapper's native object. The returned wrapper is built with
  /// cMemoryOwn false, so disposing it never frees the native memory it points to.
  /// </summary>
  public LaserRangeFinderReadings __assign__(LaserRangeFinderReadings other) {
    LaserRangeFinderReadings ret = new LaserRangeFinderReadings(telmedexPINVOKE.LaserRangeFinderReadings___assign__(swigCPtr, LaserRangeFinderReadings.getCPtr(other)), false);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string is marshaled into a new managed string on each call.
  /// </summary>
  public string frame_id() {
    string ret = telmedexPINVOKE.LaserRangeFinderReadings_frame_id(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void set_frame_id(string frame_id) {
    telmedexPINVOKE.LaserRangeFinderReadings_set_frame_id(swigCPtr, frame_id);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both arguments cross as raw native addresses, so the native side writes its results through
  /// them rather than returning a managed array.
  /// </summary>
  public void ranges(SWIGTYPE_p_p_float readings, SWIGTYPE_p_unsigned_int rangesSize) {
    telmedexPINVOKE.LaserRangeFinderReadings_ranges__SWIG_0(swigCPtr, SWIGTYPE_p_p_float.getCPtr(readings), SWIGTYPE_p_unsigned_int.getCPtr(rangesSize));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the two-argument overload, but without a size output.
  /// </summary>
  public void ranges(SWIGTYPE_p_p_float readings) {
    telmedexPINVOKE.LaserRangeFinderReadings_ranges__SWIG_1(swigCPtr, SWIGTYPE_p_p_float.getCPtr(readings));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// rangesSize is passed separately, and nothing here checks it against ranges.Length, so it must
  /// not exceed the array's length.
  /// </summary>
  public void setRanges(float[] ranges, uint rangesSize) {
    telmedexPINVOKE.LaserRangeFinderReadings_setRanges(swigCPtr, ranges, rangesSize);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native object on each call; nothing is cached on the managed side.
  /// </summary>
  public uint numRanges() {
    uint ret = telmedexPINVOKE.LaserRangeFinderReadings_numRanges(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native clear routine for ranges; numRanges reports the native count afterwards.
  /// </summary>
  public void clearRanges() {
    telmedexPINVOKE.LaserRangeFinderReadings_clearRanges(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors ranges: the pointer-to-pointer and size arguments are output locations the native side
  /// writes through.
  /// </summary>
  public void intensities(SWIGTYPE_p_p_float readings, SWIGTYPE_p_unsigned_int intensitiesSize) {
    telmedexPINVOKE.LaserRangeFinderReadings_intensities__SWIG_0(swigCPtr, SWIGTYPE_p_p_float.getCPtr(readings), SWIGTYPE_p_unsigned_int.getCPtr(intensitiesSize));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Intensities counterpart of the one-argument ranges overload.
  /// </summary>
  public void intensities(SWIGTYPE_p_p_float readings) {
    telmedexPINVOKE.LaserRangeFinderReadings_intensities__SWIG_1(swigCPtr, SWIGTYPE_p_p_float.getCPtr(readings));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// As with setRanges, intensitiesSize is not checked against the array, so the caller must keep
  /// the two consistent.
  /// </summary>
  public void setIntensities(float[] intensities, uint intensitiesSize) {
    telmedexPINVOKE.LaserRangeFinderReadings_setIntensities(swigCPtr, intensities, intensitiesSize);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native intensity count, which is kept separately from numRanges.
  /// </summary>
  public uint numIntensities() {
    uint ret = telmedexPINVOKE.LaserRangeFinderReadings_numIntensities(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clears only intensities; ranges are untouched.
  /// </summary>
  public void clearIntensities() {
    telmedexPINVOKE.LaserRangeFinderReadings_clearIntensities(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every get and set of this and the following properties is a native round trip with its own
  /// exception check; values are never held in managed fields.
  /// </summary>
  public uint seq {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_seq_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.LaserRangeFinderReadings_seq_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Stored natively as an unsigned 32-bit value, so it cannot hold negative numbers.
  /// </summary>
  public uint stamp {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_stamp_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.LaserRangeFinderReadings_stamp_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This and the other float properties are plain native fields; nothing here checks them against
  /// each other, so angle_min may exceed angle_max unless the native side rejects it.
  /// </summary>
  public float angle_min {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_angle_min_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.LaserRangeFinderReadings_angle_min_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float angle_max {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_angle_max_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.LaserRangeFinderReadings_angle_max_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float angle_increment {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_angle_increment_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.LaserRangeFinderReadings_angle_increment_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like the other float properties, this is stored as given, with no range check on the managed
  /// side.
  /// </summary>
  public float time_increment {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_time_increment_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.LaserRangeFinderReadings_time_increment_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float scan_time {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_scan_time_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.LaserRangeFinderReadings_scan_time_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The range bounds are set independently; setting range_min does not adjust range_max.
  /// </summary>
  public float range_min {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_range_min_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.LaserRangeFinderReadings_range_min_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The last native field accessor, following the same set-then-check and get-then-check pattern
  /// as the others.
  /// </summary>
  public float range_max {
    set {
      telmedexPINVOKE.LaserRangeFinderReadings_range_max_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.LaserRangeFinderReadings_range_max_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

}
