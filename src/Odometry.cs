/*
 * Wraps a native odometry object behind a handle, forwarding pose queries and pose resets to
 * telmedexPINVOKE and rethrowing any exception the native call left pending. The public
 * constructor allocates and owns the native object, then registers callbacks so native events can
 * reach C# overrides. Each event method (readingsEvent, mapFrameCoordinatesEvent,
 * mapImagePixelCoordinatesEvent) is wired only when a subclass overrides it, found by reflection
 * on exact parameter types. Dispose frees the native object once, and only when this wrapper owns
 * it.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

public class Odometry : ComObject {
  /// <summary>
  /// The base class gets the upcast pointer, while this class keeps the raw Odometry pointer in
  /// swigCPtr. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal Odometry(IntPtr cPtr, bool cMemoryOwn) : base(telmedexPINVOKE.Odometry_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here.
  /// </summary>
  internal static HandleRef getCPtr(Odometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Odometry() {
    Dispose();
  }

  /// <summary>
  /// Runs from both the finalizer and explicit calls under a lock. Zeroing swigCPtr makes a second
  /// call skip the native delete, and clearing swigCMemOwn first stops it from running twice. A
  /// non-owning wrapper only drops its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          telmedexPINVOKE.delete_Odometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The pending-exception check must run before SwigDirectorConnect, so callbacks are never
  /// registered on a failed allocation.
  /// </summary>
  public Odometry() : this(telmedexPINVOKE.new_Odometry(), true) {
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public void setComId(ComId id) {
    telmedexPINVOKE.Odometry_setComId(swigCPtr, ComId.getCPtr(id));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The values are written through the native pointer wrappers passed in. This overload also fills
  /// a sequence number, which the other one leaves out.
  /// </summary>
  public void readings(SWIGTYPE_p_double x, SWIGTYPE_p_double y, SWIGTYPE_p_double phi, SWIGTYPE_p_unsigned_int sequence) {
    telmedexPINVOKE.Odometry_readings__SWIG_0(swigCPtr, SWIGTYPE_p_double.getCPtr(x), SWIGTYPE_p_double.getCPtr(y), SWIGTYPE_p_double.getCPtr(phi), SWIGTYPE_p_unsigned_int.getCPtr(sequence));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public void readings(SWIGTYPE_p_double x, SWIGTYPE_p_double y, SWIGTYPE_p_double phi) {
    telmedexPINVOKE.Odometry_readings__SWIG_1(swigCPtr, SWIGTYPE_p_double.getCPtr(x), SWIGTYPE_p_double.getCPtr(y), SWIGTYPE_p_double.getCPtr(phi));
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native call's result. This overload passes blocking through, and the shorter one
  /// leaves the choice to the native default.
  /// </summary>
  public bool set(double x, double y, double phi, bool blocking) {
    bool ret = telmedexPINVOKE.Odometry_set__SWIG_0(swigCPtr, x, y, phi, blocking);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool set(double x, double y, double phi) {
    bool ret = telmedexPINVOKE.Odometry_set__SWIG_1(swigCPtr, x, y, phi);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// When a subclass overrides this method, the call goes to the SwigExplicitOdometry entry point,
  /// so base.readingsEvent inside an override uses that path. Otherwise it uses the plain native
  /// entry point.
  /// </summary>
  public virtual void readingsEvent(double x, double y, double phi, float vx, float vy, float omega, uint sequence) {
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0)) telmedexPINVOKE.Odometry_readingsEventSwigExplicitOdometry(swigCPtr, x, y, phi, vx, vy, omega, sequence); else telmedexPINVOKE.Odometry_readingsEvent(swigCPtr, x, y, phi, vx, vy, omega, sequence);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void mapFrameCoordinatesEvent(double x, double y, double phi) {
    if (SwigDerivedClassHasMethod("mapFrameCoordinatesEvent", swigMethodTypes1)) telmedexPINVOKE.Odometry_mapFrameCoordinatesEventSwigExplicitOdometry(swigCPtr, x, y, phi); else telmedexPINVOKE.Odometry_mapFrameCoordinatesEvent(swigCPtr, x, y, phi);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void mapImagePixelCoordinatesEvent(int x, int y, double phi) {
    if (SwigDerivedClassHasMethod("mapImagePixelCoordinatesEvent", swigMethodTypes2)) telmedexPINVOKE.Odometry_mapImagePixelCoordinatesEventSwigExplicitOdometry(swigCPtr, x, y, phi); else telmedexPINVOKE.Odometry_mapImagePixelCoordinatesEvent(swigCPtr, x, y, phi);
    if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
  }

  // Callback for mibevel::robotino::api2::Odometry::readingsEvent(double x, double y, double phi, float vx, float vy, float omega, unsigned int sequence).
  public delegate void SwigDelegateOdometry_0(double x, double y, double phi, float vx, float vy, float omega, uint sequence);
  // Callback for mibevel::robotino::api2::Odometry::mapFrameCoordinatesEvent(double x, double y, double phi).
  public delegate void SwigDelegateOdometry_1(double x, double y, double phi);
  // Callback for mibevel::robotino::api2::Odometry::mapImagePixelCoordinatesEvent(int x, int y, double phi).
  public delegate void SwigDelegateOdometry_2(int x, int y, double phi);

  /// <summary>
  /// The delegate fields keep the callbacks reachable for as long as this wrapper lives, so the
  /// garbage collector cannot reclaim them while native code holds them. A field stays null when
  /// its method is not overridden.
  /// </summary>
  private HandleRef swigCPtr;
  private SwigDelegateOdometry_0 swigDelegate0;
  private SwigDelegateOdometry_1 swigDelegate1;
  private SwigDelegateOdometry_2 swigDelegate2;

  /// <summary>
  /// Passes all three delegates in a single call, null where there is no override. For example, a
  /// subclass overriding only readingsEvent sends swigDelegate0 and two nulls.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("readingsEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateOdometry_0(SwigDirectorreadingsEvent);
    if (SwigDerivedClassHasMethod("mapFrameCoordinatesEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateOdometry_1(SwigDirectormapFrameCoordinatesEvent);
    if (SwigDerivedClassHasMethod("mapImagePixelCoordinatesEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateOdometry_2(SwigDirectormapImagePixelCoordinatesEvent);
    telmedexPINVOKE.Odometry_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// GetMethod finds the most derived method with these exact parameter types. Its DeclaringType is
  /// a subclass of Odometry only when an override exists: for class MyOdo overriding readingsEvent
  /// it is MyOdo and the result is true, while a plain Odometry gives Odometry and false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Odometry));
    return hasDerivedMethod;
  }

  private void SwigDirectorreadingsEvent(double x, double y, double phi, float vx, float vy, float omega, uint sequence) {
    readingsEvent(x, y, phi, vx, vy, omega, sequence);
  }

  private void SwigDirectormapFrameCoordinatesEvent(double x, double y, double phi) {
    mapFrameCoordinatesEvent(x, y, phi);
  }

  private void SwigDirectormapImagePixelCoordinatesEvent(int x, int y, double phi) {
    mapImagePixelCoordinatesEvent(x, y, phi);
  }

  /// <summary>
  /// Each array must match its event method's parameter list exactly, or the reflection lookup
  /// cannot find the method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(double), typeof(double), typeof(double), typeof(float), typeof(float), typeof(float), typeof(uint)  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(double), typeof(double), typeof(double)  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(int), typeof(int), typeof(double)  };
}

}
