/*
 * Wraps a native CompactBHA object and lets .NET code control and watch it. Setters send it a com
 * id, a pressure array, a compressor switch and three valve states. Getters read pressures, a
 * pressure-sensor flag, string-pot readings and a foil-pot value. Four virtual change events are a
 * callback path: the constructor creates the native object and then registers a delegate for each
 * event a subclass overrides, and native code calls those delegates with raw pointers that become
 * managed arrays before the virtual method runs. After each native call, any exception the native
 * side left pending is rethrown.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class CompactBHA : ComObject {
  /// <summary>
  /// Handle to the native object for this type; reset to a zero handle on dispose, so later calls
  /// pass a native null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it; the base
  /// class receives the pointer after the upcast call, while this field keeps the original.
  /// </summary>
  internal CompactBHA(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.CompactBHA_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields the handle that native calls take; a null wrapper maps to a zero handle, that is, a
  /// native null pointer.
  /// </summary>
  internal static HandleRef getCPtr(CompactBHA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for objects that were never disposed explicitly.
  /// </summary>
  ~CompactBHA() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object at most once: the first call deletes it if owned and zeroes the
  /// handle, so a repeat call from user code or the finalizer skips the delete. Clearing
  /// swigCMemOwn before deleting stops a non-owning wrapper, or a second pass, from deleting.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_CompactBHA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native object and owns it. Directors are connected only after the
  /// pending-exception check passes, and after the chained constructor has set the handle that the
  /// connect call needs.
  /// </summary>
  public CompactBHA() : this(telmedexPINVOKE.new_CompactBHA(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.CompactBHA_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The array is pinned so the native side sees a fixed address for the call; a null or empty
  /// array gives a null pointer, and only native code decides how many floats it reads.
  /// </summary>
  public void setPressures(float[] pressures) {
    unsafe {
      fixed (float* swig_ptrTo_pressures = pressures) {
        telmedexPINVOKE.CompactBHA_setPressures(swigCPtr, (IntPtr)swig_ptrTo_pressures);
        if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      }
    }
  }

  public void setCompressorsEnabled(bool enabled) {
    telmedexPINVOKE.CompactBHA_setCompressorsEnabled(swigCPtr, enabled);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setWaterDrainValve(bool open) {
    telmedexPINVOKE.CompactBHA_setWaterDrainValve(swigCPtr, open);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setGripperValve1(bool open) {
    telmedexPINVOKE.CompactBHA_setGripperValve1(swigCPtr, open);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setGripperValve2(bool open) {
    telmedexPINVOKE.CompactBHA_setGripperValve2(swigCPtr, open);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the caller's array straight to the native call; its marshaling is defined by the
  /// P/Invoke declaration rather than by pinning here.
  /// </summary>
  public void pressures(float[] readings) {
    telmedexPINVOKE.CompactBHA_pressures(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool pressureSensor() {
    bool ret = telmedexPINVOKE.CompactBHA_pressureSensor(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void stringPots(float[] readings) {
    telmedexPINVOKE.CompactBHA_stringPots(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public float foilPot() {
    float ret = telmedexPINVOKE.CompactBHA_foilPot(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Base handler for pressure changes. When a subclass overrides it, calls to this base version
  /// use the explicit native entry, which runs the native base behavior instead of going back
  /// through the director into the override and recursing.
  /// </summary>
  public virtual void pressuresChangedEvent(float[] pressures, uint size) {
    unsafe {
      fixed (float* swig_ptrTo_pressures = pressures) {
        // Example: an override that calls base.pressuresChangedEvent reaches this check with a
        // true result, so the explicit entry is taken.
        if (SwigDerivedClassHasMethod("pressuresChangedEvent", swigMethodTypes0))
          telmedexPINVOKE.CompactBHA_pressuresChangedEventSwigExplicitCompactBHA(swigCPtr, (IntPtr)swig_ptrTo_pressures, size);
        else
          telmedexPINVOKE.CompactBHA_pressuresChangedEvent(swigCPtr, (IntPtr)swig_ptrTo_pressures, size);
        if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      }
    }
  }

  /// <summary>
  /// Same dispatch as pressuresChangedEvent, for a single flag, so no pinning is needed.
  /// </summary>
  public virtual void pressureSensorChangedEvent(bool pressureSensor) {
    if (SwigDerivedClassHasMethod("pressureSensorChangedEvent", swigMethodTypes1))
      telmedexPINVOKE.CompactBHA_pressureSensorChangedEventSwigExplicitCompactBHA(swigCPtr, pressureSensor);
    else
      telmedexPINVOKE.CompactBHA_pressureSensorChangedEvent(swigCPtr, pressureSensor);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same dispatch as pressuresChangedEvent; size is passed through as the element count for native
  /// code.
  /// </summary>
  public virtual void stringPotsChangedEvent(float[] readings, uint size) {
    unsafe {
      fixed (float* swig_ptrTo_readings = readings) {
        if (SwigDerivedClassHasMethod("stringPotsChangedEvent", swigMethodTypes2))
          telmedexPINVOKE.CompactBHA_stringPotsChangedEventSwigExplicitCompactBHA(swigCPtr, (IntPtr)swig_ptrTo_readings, size);
        else
          telmedexPINVOKE.CompactBHA_stringPotsChangedEvent(swigCPtr, (IntPtr)swig_ptrTo_readings, size);
        if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      }
    }
  }

  public virtual void foilPotChangedEvent(float value) {
    if (SwigDerivedClassHasMethod("foilPotChangedEvent", swigMethodTypes3))
      telmedexPINVOKE.CompactBHA_foilPotChangedEventSwigExplicitCompactBHA(swigCPtr, value);
    else
      telmedexPINVOKE.CompactBHA_foilPotChangedEvent(swigCPtr, value);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only overridden events get a delegate, and the others pass null. GetType() returns the runtime
  /// type, so during a subclass's construction the subclass's overrides are found.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("pressuresChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateCompactBHA_0(SwigDirectorpressuresChangedEvent);
    if (SwigDerivedClassHasMethod("pressureSensorChangedEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateCompactBHA_1(SwigDirectorpressureSensorChangedEvent);
    if (SwigDerivedClassHasMethod("stringPotsChangedEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateCompactBHA_2(SwigDirectorstringPotsChangedEvent);
    if (SwigDerivedClassHasMethod("foilPotChangedEvent", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateCompactBHA_3(SwigDirectorfoilPotChangedEvent);
    telmedexPINVOKE.CompactBHA_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Example: if Rig : CompactBHA overrides foilPotChangedEvent(float), GetMethod finds Rig's
  /// method, whose declaring type Rig is a subclass of CompactBHA, so the result is true. Without
  /// the override the declaring type is CompactBHA itself, and IsSubclassOf is false for the same
  /// type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(CompactBHA));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native callback target: EventTypemaps turns the pointer and size into a float array before the
  /// virtual handler runs.
  /// </summary>
  private void SwigDirectorpressuresChangedEvent(IntPtr pressures, uint size) {
    pressuresChangedEvent(EventTypemaps.typemapFloatArray(pressures, size), size);
  }

  private void SwigDirectorpressureSensorChangedEvent(bool pressureSensor) {
    pressureSensorChangedEvent(pressureSensor);
  }

  private void SwigDirectorstringPotsChangedEvent(IntPtr readings, uint size) {
    stringPotsChangedEvent(EventTypemaps.typemapFloatArray(readings, size), size);
  }

  private void SwigDirectorfoilPotChangedEvent(float value) {
    foilPotChangedEvent(value);
  }

  /// <summary>
  /// Held in fields so the delegates stay reachable while native code keeps their function
  /// pointers.
  /// </summary>
  private SwigDelegateCompactBHA_0 swigDelegate0;
  private SwigDelegateCompactBHA_1 swigDelegate1;
  private SwigDelegateCompactBHA_2 swigDelegate2;
  private SwigDelegateCompactBHA_3 swigDelegate3;

  /// <summary>
  /// Signatures used for the managed override lookup (float[] plus uint), whereas the delegates
  /// take IntPtr because native code sends raw pointers.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(float[]), typeof(uint) };
  public delegate void SwigDelegateCompactBHA_0(IntPtr pressures, uint size);
  private static Type[] swigMethodTypes1 = new Type[] { typeof(bool) };
  public delegate void SwigDelegateCompactBHA_1(bool pressureSensor);
  private static Type[] swigMethodTypes2 = new Type[] { typeof(float[]), typeof(uint) };
  public delegate void SwigDelegateCompactBHA_2(IntPtr readings, uint size);
  private static Type[] swigMethodTypes3 = new Type[] { typeof(float) };
  public delegate void SwigDelegateCompactBHA_3(float value);
}

}
