/*
 * Wraps a native group of digital inputs read together. values hands a caller array to native
 * code, and processEvents forwards to native processing. valuesChangedEvent is a virtual hook:
 * when a subclass overrides it, the constructor registers a delegate, and native calls arrive with
 * a pointer and size that EventTypemaps turns into an int array. Native errors are rethrown after
 * each call, and Dispose frees the native object once, if owned.
 */
namespace melvevo.api2 {
using System;
using System.Runtime.InteropServices;

public class DigitalInputArray : ComObject {
  private HandleRef swigCPtr;

  internal DigitalInputArray(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.DigitalInputArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DigitalInputArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DigitalInputArray() {
    Dispose();
  }

  /// <summary>
  /// First call deletes the owned native object and zeroes the handle; later calls skip it.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_DigitalInputArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public DigitalInputArray() : this(telmedexPINVOKE.new_DigitalInputArray(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public static uint numDigitalInputs() {
    uint ret = telmedexPINVOKE.DigitalInputArray_numDigitalInputs();
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.DigitalInputArray_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void processEvents() {
    telmedexPINVOKE.DigitalInputArray_processEvents(swigCPtr);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The array goes straight to the native call; marshaling follows the P/Invoke declaration.
  /// </summary>
  public void values(int[] readings) {
    telmedexPINVOKE.DigitalInputArray_values(swigCPtr, readings);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pins values for the call, and a null or empty array gives a null pointer. An overriding
  /// subclass's base call uses the explicit entry so the director does not call the override again.
  /// </summary>
  public virtual void valuesChangedEvent(int[] values, uint size) {
    unsafe {
      fixed (int* swig_ptrTo_values = values) {
        if (SwigDerivedClassHasMethod("valuesChangedEvent", swigMethodTypes0))
          telmedexPINVOKE.DigitalInputArray_valuesChangedEventSwigExplicitDigitalInputArray(swigCPtr, (IntPtr)swig_ptrTo_values, size);
        else
          telmedexPINVOKE.DigitalInputArray_valuesChangedEvent(swigCPtr, (IntPtr)swig_ptrTo_values, size);
        if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
      }
    }
  }

  /// <summary>
  /// Registers a delegate only for an overridden valuesChangedEvent; otherwise null is passed.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("valuesChangedEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDigitalInputArray_0(SwigDirectorvaluesChangedEvent);
    telmedexPINVOKE.DigitalInputArray_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Looks up valuesChangedEvent(int[], uint) on the runtime type; true only when a subclass
  /// declares it.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DigitalInputArray));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Converts the native pointer and count into an int array, then calls the virtual handler.
  /// </summary>
  private void SwigDirectorvaluesChangedEvent(IntPtr values, uint size) {
    valuesChangedEvent(EventTypemaps.typemapIntArray(values, size), size);
  }

  /// <summary>
  /// Kept in a field so it stays reachable while native code holds it.
  /// </summary>
  private SwigDelegateDigitalInputArray_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(int[]), typeof(uint) };
  public delegate void SwigDelegateDigitalInputArray_0(IntPtr values, uint size);
}

}
