/*
 * Wraps a native object that treats motors as a group. Speed set points go out as one float array,
 * and velocities, positions and currents come back by filling arrays that the caller supplies.
 * Each call goes through telmedexPINVOKE and rethrows any exception left pending on the native
 * side. On construction the object registers up to three callbacks, one for each overridden
 * changed-event method. Data arriving through a callback is a raw pointer and a count, which
 * EventTypemaps turns into a managed array before the virtual handler sees it. Dispose and the
 * finalizer delete the owned native object once and zero the handle.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class MotorArray : ComObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn controls whether Dispose deletes the native object. The base receives the pointer
  /// converted by MotorArray_SWIGUpcast.
  /// </summary>
  internal MotorArray(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.MotorArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MotorArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MotorArray() {
    Dispose();
  }

  /// <summary>
  /// The lock and the order of clearing swigCMemOwn before delete_MotorArray mean repeated or
  /// concurrent calls delete the native object at most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_MotorArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

	/// <summary>
	/// The exception check comes before SwigDirectorConnect, so callbacks are never registered for
	/// a failed construction.
	/// </summary>
	public MotorArray() : this(telmedexPINVOKE.new_MotorArray(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public static uint numMotors() {
    uint ret = telmedexPINVOKE.MotorArray_numMotors();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.MotorArray_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size travels separately from speeds, and the code does not compare it with speeds.Length.
  /// </summary>
  public void setSpeedSetPoints(float[] speeds, uint size) {
    telmedexPINVOKE.MotorArray_setSpeedSetPoints(swigCPtr, speeds, size);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call writes into readings. No length is passed or checked here, so the array's size
  /// is left to the caller, as it is for actualPositions and motorCurrents.
  /// </summary>
  public void actualVelocities(float[] readings) {
    telmedexPINVOKE.MotorArray_actualVelocities(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void actualPositions(int[] readings) {
    telmedexPINVOKE.MotorArray_actualPositions(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void motorCurrents(float[] readings) {
    telmedexPINVOKE.MotorArray_motorCurrents(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the SwigExplicitMotorArray entry when a subclass declares this method, and the plain
  /// entry otherwise. The same pattern applies to the two handlers below.
  /// </summary>
  public virtual void velocitiesChangedEvent(float[] velocities, uint size) {
    if (SwigDerivedClassHasMethod("velocitiesChangedEvent", swigMethodTypes0)) telmedexPINVOKE.MotorArray_velocitiesChangedEventSwigExplicitMotorArray(swigCPtr, IntPtr.Zero, size); else telmedexPINVOKE.MotorArray_velocitiesChangedEvent(swigCPtr, IntPtr.Zero, size);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void positionsChangedEvent(int[] positions, uint size) {
    if (SwigDerivedClassHasMethod("positionsChangedEvent", swigMethodTypes1)) telmedexPINVOKE.MotorArray_positionsChangedEventSwigExplicitMotorArray(swigCPtr, IntPtr.Zero, size); else telmedexPINVOKE.MotorArray_positionsChangedEvent(swigCPtr, IntPtr.Zero, size);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void currentsChangedEvent(float[] currents, uint size) {
    if (SwigDerivedClassHasMethod("currentsChangedEvent", swigMethodTypes2)) telmedexPINVOKE.MotorArray_currentsChangedEventSwigExplicitMotorArray(swigCPtr, IntPtr.Zero, size); else telmedexPINVOKE.MotorArray_currentsChangedEvent(swigCPtr, IntPtr.Zero, size);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native callbacks deliver a pointer plus a count, so these signatures take IntPtr while the
  /// virtual handlers take managed arrays.
  /// </summary>
  public delegate void SwigDelegateMotorArray_0(IntPtr velocities, uint size);
  public delegate void SwigDelegateMotorArray_1(IntPtr positions, uint size);
  public delegate void SwigDelegateMotorArray_2(IntPtr currents, uint size);

  /// <summary>
  /// These fields keep the delegates reachable while native code holds them. Each one stays null
  /// unless its handler is overridden.
  /// </summary>
  private SwigDelegateMotorArray_0 swigDelegate0;
  private SwigDelegateMotorArray_1 swigDelegate1;
  private SwigDelegateMotorArray_2 swigDelegate2;

  /// <summary>
  /// Each handler is checked on its own. For example, a subclass that overrides only
  /// positionsChangedEvent gets a non-null swigDelegate1, and null is passed for the other two.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("velocitiesChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMotorArray_0(SwigDirectorvelocitiesChangedEvent);
    if (SwigDerivedClassHasMethod("positionsChangedEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateMotorArray_1(SwigDirectorpositionsChangedEvent);
    if (SwigDerivedClassHasMethod("currentsChangedEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateMotorArray_2(SwigDirectorcurrentsChangedEvent);
    telmedexPINVOKE.MotorArray_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Matches by name and exact parameter types on the runtime type. The result is true only when
    // a class derived from MotorArray declares the method.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(MotorArray));
    return hasDerivedMethod;
  }

  private void SwigDirectorvelocitiesChangedEvent(IntPtr velocities, uint size) {
    // Converts the native pointer and count through EventTypemaps, then calls the virtual handler
    // with the same size.
    velocitiesChangedEvent(EventTypemaps.typemapFloatArray(velocities, size), size);
  }

  private void SwigDirectorpositionsChangedEvent(IntPtr positions, uint size) {
    positionsChangedEvent(EventTypemaps.typemapIntArray(positions, size), size);
  }

  private void SwigDirectorcurrentsChangedEvent(IntPtr currents, uint size) {
    currentsChangedEvent(EventTypemaps.typemapFloatArray(currents, size), size);
  }

  /// <summary>
  /// swigMethodTypes0 and swigMethodTypes2 hold the same signature, so the two lookups are told
  /// apart only by method name.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(float[]), typeof(uint) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(int[]), typeof(uint) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(float[]), typeof(uint) };
}

}
