/*
 * Wraps a native power-management object so .NET code can read battery and supply values and
 * receive them as callbacks. The public constructor creates and owns the native object and then
 * connects callbacks. Each accessor calls into native code and then rethrows any exception the
 * native side left pending. Reflection detects whether a subclass overrides readingsEvent, and
 * only then is a delegate handed to native code so it can call that override. Dispose releases the
 * native object at most once, whether it is called directly or from the finalizer.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class PowerManagement : ComObject {
  /// <summary>
  /// Handle to the native object at this class's own type; the base class receives the upcast
  /// pointer instead.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Kept in a field so the delegate given to native code stays reachable and is not collected
  /// while native code may still call it. It is null when readingsEvent is not overridden.
  /// </summary>
  private SwigDelegatePowerManagement_0 swigDelegate0;
  public delegate void SwigDelegatePowerManagement_0(float battery_voltage, float system_current, bool ext_power, int num_chargers, string batteryType, bool batteryLow, int batteryLowShutdownCounter);

  /// <summary>
  /// Used by the public constructor and for pointers that native calls return. cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  internal PowerManagement(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.PowerManagement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PowerManagement obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PowerManagement() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The handle is cleared below, so a second Dispose, including the finalizer's, skips this
      // block.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so the native object is freed at most once. A
          // non-owning wrapper only drops its handle.
          swigCMemOwn = false;
          telmedexPINVOKE.delete_PowerManagement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a native object that this wrapper owns. The pending-exception check runs first, so a
  /// failed creation never reaches SwigDirectorConnect.
  /// </summary>
  public PowerManagement() : this(telmedexPINVOKE.new_PowerManagement(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.PowerManagement_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void processEvents() {
    telmedexPINVOKE.PowerManagement_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public float current() {
    // Each reading is fetched from native code on every call. The check after the call turns an
    // error the native side recorded into a .NET exception.
    float ret = telmedexPINVOKE.PowerManagement_current(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float voltage() {
    float ret = telmedexPINVOKE.PowerManagement_voltage(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ext_power() {
    bool ret = telmedexPINVOKE.PowerManagement_ext_power(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int num_chargers() {
    int ret = telmedexPINVOKE.PowerManagement_num_chargers(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string batteryType() {
    string ret = telmedexPINVOKE.PowerManagement_batteryType(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool batteryLow() {
    bool ret = telmedexPINVOKE.PowerManagement_batteryLow(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int batteryLowShutdownCounter() {
    int ret = telmedexPINVOKE.PowerManagement_batteryLowShutdownCounter(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void readingsEvent(float battery_voltage, float system_current, bool ext_power, int num_chargers, string batteryType, bool batteryLow, int batteryLowShutdownCounter) {
    // When a subclass overrides readingsEvent, the explicit native entry point is taken, so
    // base.readingsEvent called from an override runs the native implementation instead of
    // dispatching back to the override.
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0))
      telmedexPINVOKE.PowerManagement_readingsEventSwigExplicitPowerManagement(swigCPtr, battery_voltage, system_current, ext_power, num_chargers, batteryType, batteryLow, batteryLowShutdownCounter);
    else
      telmedexPINVOKE.PowerManagement_readingsEvent(swigCPtr, battery_voltage, system_current, ext_power, num_chargers, batteryType, batteryLow, batteryLowShutdownCounter);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    // Only an overriding subclass gets a delegate. Otherwise the field stays null and null is
    // passed.
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePowerManagement_0(SwigDirectorreadingsEvent);
    telmedexPINVOKE.PowerManagement_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks up readingsEvent with exactly these parameter types among the public and non-public
    // instance methods of the runtime type.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for PowerManagement itself, so a plain instance yields false. For
    // class Foo : PowerManagement that overrides readingsEvent, the method found is declared on
    // Foo, so the result is true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PowerManagement));
    return hasDerivedMethod;
  }

  private void SwigDirectorreadingsEvent(float battery_voltage, float system_current, bool ext_power, int num_chargers, string batteryType, bool batteryLow, int batteryLowShutdownCounter) {
    // Native code reaches this method through the delegate, and the virtual call then dispatches
    // to the subclass override.
    readingsEvent(battery_voltage, system_current, ext_power, num_chargers, batteryType, batteryLow, batteryLowShutdownCounter);
  }

  /// <summary>
  /// Must list readingsEvent's parameter types in order, because reflection matches them exactly.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(float), typeof(float), typeof(bool), typeof(int), typeof(string), typeof(bool), typeof(int) };
}

}
