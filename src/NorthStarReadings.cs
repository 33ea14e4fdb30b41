/*
 * Gives managed code a handle to a native readings record: sequence number, room id, count of
 * visible spots, x/y/theta position and two magSpot values. Each property getter and setter
 * forwards to its own native accessor and then rethrows any pending native exception, so no values
 * are cached in managed memory. The swigCMemOwn flag decides whether Dispose deletes the native
 * record. Instances from the public constructor or from NorthStar.readings() own their record.
 * Instances wrapped for the readingsEvent callback do not.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class NorthStarReadings : IDisposable {
  /// <summary>
  /// cMemoryOwn true means this wrapper is responsible for deleting the native record; false leaves
  /// the record to its creator.
  /// </summary>
  internal NorthStarReadings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static HandleRef getCPtr(NorthStarReadings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NorthStarReadings() {
    // If the object is never disposed explicitly, the finalizer still frees an owned native
    // record.
    Dispose();
  }

  /// <summary>
  /// Dispose is virtual so subclasses can add their own cleanup; lock(this) serialises concurrent
  /// calls to it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // After the first call the handle is zero, so repeated calls neither delete again nor touch
      // native memory.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_NorthStarReadings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalisation is suppressed even when the handle was already zero, which ends the
      // finalizer's work in every case.
      GC.SuppressFinalize(this);
    }
  }

  public NorthStarReadings() : this(telmedexPINVOKE.new_NorthStarReadings(), true) {
    // The pending check comes after construction, so a failed native allocation surfaces as an
    // exception rather than a usable wrapper.
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every read and write goes through to the native record, so values set here are immediately
  /// visible to native code and to any other wrapper of the same pointer.
  /// </summary>
  public uint sequenceNumber {
    set {
      telmedexPINVOKE.NorthStarReadings_sequenceNumber_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.NorthStarReadings_sequenceNumber_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint roomId {
    set {
      telmedexPINVOKE.NorthStarReadings_roomId_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.NorthStarReadings_roomId_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint numSpotsVisible {
    set {
      telmedexPINVOKE.NorthStarReadings_numSpotsVisible_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.NorthStarReadings_numSpotsVisible_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// posX, posY and posTheta are floats stored natively, so reading one back returns exactly the
  /// float held in the native record.
  /// </summary>
  public float posX {
    set {
      telmedexPINVOKE.NorthStarReadings_posX_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.NorthStarReadings_posX_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float posY {
    set {
      telmedexPINVOKE.NorthStarReadings_posY_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.NorthStarReadings_posY_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float posTheta {
    set {
      telmedexPINVOKE.NorthStarReadings_posTheta_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = telmedexPINVOKE.NorthStarReadings_posTheta_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// magSpot0 and magSpot1 are separate scalar fields, not an indexed collection.
  /// </summary>
  public uint magSpot0 {
    set {
      telmedexPINVOKE.NorthStarReadings_magSpot0_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.NorthStarReadings_magSpot0_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint magSpot1 {
    set {
      telmedexPINVOKE.NorthStarReadings_magSpot1_set(swigCPtr, value);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = telmedexPINVOKE.NorthStarReadings_magSpot1_get(swigCPtr);
      if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This becomes a zero handle after Dispose, and any property used afterwards passes that zero
  /// handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// This field is protected so subclasses can see it, and it is cleared inside Dispose before the
  /// delete so the record is never deleted twice.
  /// </summary>
  protected bool swigCMemOwn;
}

}
