/*
 * Declares the flat native functions behind the wrapper types: new_ and delete_ functions that
 * create and free native objects, getters and setters, class-level counts, event entry points and
 * director_connect hooks that hand managed delegates to native code. Object arguments cross as
 * HandleRef, which keeps the managed wrapper reachable for the length of the call, while
 * constructors and upcasts return a bare IntPtr that the caller has to wrap. The static
 * constructor registers the error callback before the first entry point is reached.
 */
namespace melvevo.api2 {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native entry points of the telmedex module, one for each call that the wrappers make, typed
/// as they call them. A native error reaches managed code through the exception callback that the
/// static constructor registers: it is held as pending until the wrapper's check rethrows it.
/// </summary>
class telmedexPINVOKE {

  /// <summary>
  /// Holds at most one parked exception per thread, from the moment the native callback sets it
  /// until a check retrieves it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread gets its own slot, starting at null, so an error parked by a callback on one
    /// thread is only visible to a check made on that same thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;

    /// <summary>
    /// True exactly when this thread's slot is non-null, which lets a check skip Retrieve when
    /// nothing is waiting.
    /// </summary>
    public static bool Pending {
      get { return pendingException != null; }
    }

    /// <summary>
    /// Overwrites any earlier value, so if two native errors arrive before a retrieve, only the
    /// second survives.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Reads the slot and then clears it, so a parked exception is handed out once; on an empty
    /// slot it returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// The shape native code calls with the error text; the marshaler turns the native string into a
  /// managed string before the handler runs.
  /// </summary>
  public delegate void ExceptionDelegate(string message);

  /// <summary>
  /// Kept in a field so the delegate stays reachable while native code holds it.
  /// </summary>
  static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);

  /// <summary>
  /// Parks the error instead of throwing it, so control returns through the native frames normally
  /// and the exception can be raised once the call is back in managed code.
  /// </summary>
  static void SetPendingApplicationException(string message) {
    SWIGPendingException.Set(new ApplicationException(message));
  }

  /// <summary>
  /// Native code keeps the delegate it receives here and calls it on later errors, which is why the
  /// argument is the static field rather than a temporary.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void SWIGRegisterExceptionCallback_telmedex(ExceptionDelegate applicationDelegate);

  /// <summary>
  /// Field initializers run before this body, so applicationDelegate is already set; because the
  /// class has a static constructor, it runs once, before the first call to any of these entry
  /// points.
  /// </summary>
  static telmedexPINVOKE() {
    SWIGRegisterExceptionCallback_telmedex(applicationDelegate);
  }

  /// <summary>
  /// ComId.Dispose calls this only while it owns the memory, then zeroes the handle, so each owned
  /// native ComId is deleted at most once.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void delete_ComId(HandleRef jarg1);

  /// <summary>
  /// Takes and returns a raw IntPtr because it runs on a pointer that has no wrapper yet; the
  /// result is the pointer viewed as its base class.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr Camera_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Frees the native Camera; after this the handle must not be passed to any other Camera entry
  /// point.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void delete_Camera(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a fresh native Camera; ownership is decided by whoever wraps it.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr new_Camera();

  /// <summary>
  /// Takes the object handle and a ComId handle, the pairing by which an object is moved to another
  /// Com, as the ComId summary describes.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Has no object handle, so it is a class-level count that can be read before any Camera exists.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint Camera_numCameras();

  /// <summary>
  /// The camera number is a signed int here, unlike the uint numbers of DigitalInput, Motor and
  /// Relay.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_setCameraNumber(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern int Camera_cameraNumber(HandleRef jarg1);

  /// <summary>
  /// Handles events for this one object, separate from the Com-wide processEvents.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_processEvents(HandleRef jarg1);

  /// <summary>
  /// Width, height and a name string, the same three fields as new_CameraFormat__SWIG_1; the string
  /// is marshaled as a null-terminated native char string.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_setFormat(HandleRef jarg1, uint jarg2, uint jarg3, string jarg4);

  /// <summary>
  /// This and the next eleven setters line up, in the same order, with the twelve bool flags of
  /// CameraCapabilities, from brightness to sharpness.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_setBrightness(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setContrast(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setSaturation(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A C# bool crosses P/Invoke as a four-byte BOOL by default, so the native side sees 0 or 1 in
  /// an int-sized slot.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_setAutoWhiteBalanceEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setGain(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setWhiteBalanceTemperature(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setBacklightCompensation(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setAutoExposureEnabled(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Sits after setAutoExposureEnabled in the same way that setFocus sits after setAutoFocusEnabled
  /// and setWhiteBalanceTemperature after setAutoWhiteBalanceEnabled.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_setExposure(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setAutoFocusEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setFocus(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_setSharpness(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to capabilities that the caller has to wrap; CameraCapabilities then
  /// gives the formats and flags.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr Camera_capabilities(HandleRef jarg1);

  /// <summary>
  /// Takes the same handle and uint as calibrationChanged, so a read and a change notification
  /// carry identical data.
  /// </summary>
  [DllImport("telmedex")]
  public static extern int Camera_calibration(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern bool Camera_isNewImageAvailable(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Results come back through the four pointer handles rather than through the return value, which
  /// only reports success as a bool.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool Camera_getImage(HandleRef jarg1, HandleRef jarg2, uint jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// The getter is spelled isBGRenabled while the setter is setBGREnabled; the two names are not
  /// symmetric.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_setBGREnabled(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool Camera_isBGRenabled(HandleRef jarg1);

  /// <summary>
  /// The same query exists on Com as Com_isLocalConnection.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool Camera_isLocalConnection(HandleRef jarg1);

  /// <summary>
  /// The pointer and four uints have the shape that typemapImage takes (data, dataSize, width,
  /// height, step), so the managed override can receive an Image.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_imageReceivedEventSwigExplicitCamera(HandleRef jarg1, IntPtr jarg2, uint jarg3, uint jarg4, uint jarg5, uint jarg6);

  /// <summary>
  /// Each event comes as two entries: the SwigExplicit form reaches the native class's own handler
  /// directly, while this plain form dispatches through the native object.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_imageReceivedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3, uint jarg4, uint jarg5, uint jarg6);

  /// <summary>
  /// The new capabilities arrive as an object handle rather than as flattened fields.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_capabilitiesChangedEventSwigExplicitCamera(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Camera_capabilitiesChangedEvent(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Carries the same width, height and name triple as setFormat.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_settingsChangedEventSwigExplicitCamera(HandleRef jarg1, uint jarg2, uint jarg3, string jarg4);

  [DllImport("telmedex")]
  public static extern void Camera_settingsChangedEvent(HandleRef jarg1, uint jarg2, uint jarg3, string jarg4);

  /// <summary>
  /// Named without the Event suffix that the other Camera notifications carry.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_calibrationChangedSwigExplicitCamera(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void Camera_calibrationChanged(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  /// <summary>
  /// Passes four delegates, one per Camera event pair, so native virtual calls can reach managed
  /// overrides; native code holds them after this call, so they must stay reachable for as long as
  /// the object lives.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Camera_director_connect(HandleRef jarg1, Camera.SwigDelegateCamera_0 jarg2, Camera.SwigDelegateCamera_1 jarg3, Camera.SwigDelegateCamera_2 jarg4, Camera.SwigDelegateCamera_3 jarg5);

  /// <summary>
  /// Frees a capabilities object; the IntPtr from Camera_capabilities is not passed here unless the
  /// caller took ownership of it.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void delete_CameraCapabilities(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_CameraCapabilities__SWIG_0();

  /// <summary>
  /// Takes another capabilities handle, the shape of a copy constructor.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr new_CameraCapabilities__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Assigns one native object from another; the returned pointer is native-owned and is not a new
  /// object to delete.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr CameraCapabilities___assign__(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_setName(HandleRef jarg1, string jarg2);

  [DllImport("telmedex")]
  public static extern string CameraCapabilities_name(HandleRef jarg1);

  /// <summary>
  /// Takes a CameraFormat handle and appends it to the capability list.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CameraCapabilities_addFormat(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Index form; numFormats gives the count to iterate up to.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr CameraCapabilities_format(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint CameraCapabilities_numFormats(HandleRef jarg1);

  /// <summary>
  /// The twelve _get/_set pairs from here to sharpness are plain bool fields that report which
  /// Camera setters apply.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_brightness_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_brightness_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_contrast_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_contrast_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_saturation_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_saturation_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_autoWhiteBalance_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_autoWhiteBalance_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_gain_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_gain_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_whiteBalanceTemperature_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_whiteBalanceTemperature_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_backlightCompensation_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_backlightCompensation_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_autoExposure_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_autoExposure_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_exposure_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_exposure_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_autoFocus_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_autoFocus_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_focus_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_focus_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool CameraCapabilities_sharpness_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraCapabilities_sharpness_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// CompactBHA readings and events come in four kinds: pressures, the pressure sensor, string pots
  /// and the foil pot.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr CompactBHA_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_CompactBHA(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_CompactBHA();

  [DllImport("telmedex")]
  public static extern void CompactBHA_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a raw pointer with no count, unlike MotorArray's float[] plus length, so the native side
  /// decides how many values it reads.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CompactBHA_setPressures(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// This and the three following setters switch single outputs on or off with a bool.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CompactBHA_setCompressorsEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void CompactBHA_setWaterDrainValve(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void CompactBHA_setGripperValve1(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void CompactBHA_setGripperValve2(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Only the array's address crosses, with no length, so the caller must supply an array at least
  /// as long as the native side writes; a blittable float[] is pinned, so those writes land in it
  /// directly.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CompactBHA_pressures(HandleRef jarg1, float[] jarg2);

  /// <summary>
  /// A single bool, matching the bool carried by pressureSensorChangedEvent.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool CompactBHA_pressureSensor(HandleRef jarg1);

  /// <summary>
  /// Filled in place like pressures, with the same rule that the caller sizes the array.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CompactBHA_stringPots(HandleRef jarg1, float[] jarg2);

  [DllImport("telmedex")]
  public static extern float CompactBHA_foilPot(HandleRef jarg1);

  /// <summary>
  /// The pointer plus count are the shape typemapFloatArray reads into a float[].
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CompactBHA_pressuresChangedEventSwigExplicitCompactBHA(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void CompactBHA_pressuresChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void CompactBHA_pressureSensorChangedEventSwigExplicitCompactBHA(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void CompactBHA_pressureSensorChangedEvent(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void CompactBHA_stringPotsChangedEventSwigExplicitCompactBHA(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void CompactBHA_stringPotsChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  /// <summary>
  /// A single float, unlike the array events above.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CompactBHA_foilPotChangedEventSwigExplicitCompactBHA(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void CompactBHA_foilPotChangedEvent(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Four delegates, one for each CompactBHA event pair.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CompactBHA_director_connect(HandleRef jarg1, CompactBHA.SwigDelegateCompactBHA_0 jarg2, CompactBHA.SwigDelegateCompactBHA_1 jarg3, CompactBHA.SwigDelegateCompactBHA_2 jarg4, CompactBHA.SwigDelegateCompactBHA_3 jarg5);

  [DllImport("telmedex")]
  public static extern IntPtr DigitalInput_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_DigitalInput(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_DigitalInput();

  /// <summary>
  /// Class-level count of inputs; no handle is needed.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint DigitalInput_numDigitalInputs();

  [DllImport("telmedex")]
  public static extern void DigitalInput_setComId(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void DigitalInput_processEvents(HandleRef jarg1);

  /// <summary>
  /// Unsigned, so a negative C# int needs a cast, and unchecked (uint)-1 arrives as 4294967295.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalInput_setInputNumber(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Reads the latest value for the input chosen with setInputNumber.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool DigitalInput_value(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void DigitalInput_valueChangedEventSwigExplicitDigitalInput(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void DigitalInput_valueChangedEvent(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// One delegate for the single valueChanged event.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalInput_director_connect(HandleRef jarg1, DigitalInput.SwigDelegateDigitalInput_0 jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr DigitalInputArray_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_DigitalInputArray(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_DigitalInputArray();

  /// <summary>
  /// Class-level count, the length to use when sizing the array for DigitalInputArray_values.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint DigitalInputArray_numDigitalInputs();

  [DllImport("telmedex")]
  public static extern void DigitalInputArray_setComId(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void DigitalInputArray_processEvents(HandleRef jarg1);

  /// <summary>
  /// int[] is blittable, so the array is pinned and written in place, one int per input; no length
  /// crosses.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalInputArray_values(HandleRef jarg1, int[] jarg2);

  /// <summary>
  /// Pointer plus count, the shape typemapIntArray reads into an int[].
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalInputArray_valuesChangedEventSwigExplicitDigitalInputArray(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void DigitalInputArray_valuesChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void DigitalInputArray_director_connect(HandleRef jarg1, DigitalInputArray.SwigDelegateDigitalInputArray_0 jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr DigitalOutput_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_DigitalOutput(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_DigitalOutput();

  /// <summary>
  /// Class-level count of outputs.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint DigitalOutput_numDigitalOutputs();

  [DllImport("telmedex")]
  public static extern void DigitalOutput_setComId(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void DigitalOutput_setOutputNumber(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Writes the output chosen with setOutputNumber.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalOutput_setValue(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Passes no delegates, since DigitalOutput has no events to forward.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalOutput_director_connect(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr DigitalOutputArray_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_DigitalOutputArray(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_DigitalOutputArray();

  /// <summary>
  /// Class-level count, the number of values setValues is built around.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint DigitalOutputArray_numDigitalOutputs();

  [DllImport("telmedex")]
  public static extern void DigitalOutputArray_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Raw pointer plus count, so the caller must provide a native-readable buffer holding at least
  /// that many values.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalOutputArray_setValues(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  /// <summary>
  /// No delegates, as DigitalOutputArray has no events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DigitalOutputArray_director_connect(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr DistanceSensor_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_DistanceSensor(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_DistanceSensor();

  /// <summary>
  /// Class-level count of distance sensors.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint DistanceSensor_numDistanceSensors();

  [DllImport("telmedex")]
  public static extern void DistanceSensor_setComId(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensor_processEvents(HandleRef jarg1);

  /// <summary>
  /// Selects which sensor the voltage, distance and heading getters below read.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DistanceSensor_setSensorNumber(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Voltage, distance and heading are each a single float per sensor.
  /// </summary>
  [DllImport("telmedex")]
  public static extern float DistanceSensor_voltage(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern float DistanceSensor_distance(HandleRef jarg1);

  /// <summary>
  /// Heading has a getter but no changed event, unlike voltage and distance.
  /// </summary>
  [DllImport("telmedex")]
  public static extern float DistanceSensor_heading(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void DistanceSensor_voltageChangedEventSwigExplicitDistanceSensor(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensor_voltageChangedEvent(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensor_distanceChangedEventSwigExplicitDistanceSensor(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensor_distanceChangedEvent(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Two delegates, for the voltage and distance events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DistanceSensor_director_connect(HandleRef jarg1, DistanceSensor.SwigDelegateDistanceSensor_0 jarg2, DistanceSensor.SwigDelegateDistanceSensor_1 jarg3);

  [DllImport("telmedex")]
  public static extern IntPtr DistanceSensorArray_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_DistanceSensorArray(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_DistanceSensorArray();

  /// <summary>
  /// Class-level count, the length for the three arrays filled below.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint DistanceSensorArray_numDistanceSensors();

  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_setComId(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_processEvents(HandleRef jarg1);

  /// <summary>
  /// This and the next two fill caller-sized float arrays in place: voltages, distances and
  /// headings.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_voltages(HandleRef jarg1, float[] jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_distances(HandleRef jarg1, float[] jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_headings(HandleRef jarg1, float[] jarg2);

  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_voltagesChangedEventSwigExplicitDistanceSensorArray(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_voltagesChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  /// <summary>
  /// The Sensors class in the example overrides the managed side of this event and prints the
  /// distances with two decimals.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_distancesChangedEventSwigExplicitDistanceSensorArray(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_distancesChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  /// <summary>
  /// Two delegates, matching the two array events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void DistanceSensorArray_director_connect(HandleRef jarg1, DistanceSensorArray.SwigDelegateDistanceSensorArray_0 jarg2, DistanceSensorArray.SwigDelegateDistanceSensorArray_1 jarg3);

  [DllImport("telmedex")]
  public static extern IntPtr ElectricalGripper_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_ElectricalGripper(HandleRef jarg1);

  /// <summary>
  /// These three read int constants with no object handle; stateChangedEvent carries an int of the
  /// same type.
  /// </summary>
  [DllImport("telmedex")]
  public static extern int ElectricalGripper_IsMoving_get();

  [DllImport("telmedex")]
  public static extern int ElectricalGripper_IsOpen_get();

  [DllImport("telmedex")]
  public static extern int ElectricalGripper_IsClosed_get();

  /// <summary>
  /// Note that IsClosed_get is a class-level int constant, while isClosed further down is a
  /// per-object bool query.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr new_ElectricalGripper();

  [DllImport("telmedex")]
  public static extern void ElectricalGripper_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// open and close take only the handle; progress is reported by stateChangedEvent and the
  /// isOpened and isClosed queries.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void ElectricalGripper_open(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void ElectricalGripper_close(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern bool ElectricalGripper_isOpened(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern bool ElectricalGripper_isClosed(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void ElectricalGripper_stateChangedEventSwigExplicitElectricalGripper(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void ElectricalGripper_stateChangedEvent(HandleRef jarg1, int jarg2);

  /// <summary>
  /// One delegate, for stateChanged.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void ElectricalGripper_director_connect(HandleRef jarg1, ElectricalGripper.SwigDelegateElectricalGripper_0 jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr EncoderInput_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_EncoderInput(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_EncoderInput();

  [DllImport("telmedex")]
  public static extern void EncoderInput_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Resets the counted position to the given int.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void EncoderInput_resetPosition(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern int EncoderInput_position(HandleRef jarg1);

  /// <summary>
  /// Takes two ints, which set the position and one further value together.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void EncoderInput_setPosition(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("telmedex")]
  public static extern int EncoderInput_velocity(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void EncoderInput_setVelocity(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Two ints and a float, in the same order as a position, a velocity and one further reading.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void EncoderInput_readingsChangedEventSwigExplicitEncoderInput(HandleRef jarg1, int jarg2, int jarg3, float jarg4);

  [DllImport("telmedex")]
  public static extern void EncoderInput_readingsChangedEvent(HandleRef jarg1, int jarg2, int jarg3, float jarg4);

  /// <summary>
  /// One delegate, for readingsChanged.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void EncoderInput_director_connect(HandleRef jarg1, EncoderInput.SwigDelegateEncoderInput_0 jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr Grappler_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_Grappler(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_Grappler();

  [DllImport("telmedex")]
  public static extern void Grappler_setComId(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Grappler_processEvents(HandleRef jarg1);

  /// <summary>
  /// Sets one axis by index with two floats and reports success as a bool.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool Grappler_setAxis(HandleRef jarg1, uint jarg2, float jarg3, float jarg4);

  /// <summary>
  /// Two arrays, each passed with its own count; native code reads that many floats from each
  /// pinned array, so each count should not exceed its array's length.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool Grappler_setAxes(HandleRef jarg1, float[] jarg2, uint jarg3, float[] jarg4, uint jarg5);

  /// <summary>
  /// Per-axis power switch, indexed by uint, returning a success flag.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool Grappler_setPowerEnabled(HandleRef jarg1, uint jarg2, bool jarg3);

  /// <summary>
  /// Takes only the handle; toggleTorqueEvent is the matching no-argument notification.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Grappler_toggleTorque(HandleRef jarg1);

  /// <summary>
  /// Returns raw pointers to readings and to info that the caller has to wrap.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr Grappler_readings(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr Grappler_info(HandleRef jarg1);

  /// <summary>
  /// Four events, each passing an object handle except toggleTorque, which passes nothing.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Grappler_servoInfoEventSwigExplicitGrappler(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Grappler_servoInfoEvent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Grappler_readingsEventSwigExplicitGrappler(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Grappler_readingsEvent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Grappler_storePositionsEventSwigExplicitGrappler(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Grappler_storePositionsEvent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void Grappler_toggleTorqueEventSwigExplicitGrappler(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Grappler_toggleTorqueEvent(HandleRef jarg1);

  /// <summary>
  /// Four delegates, one per Grappler event pair.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Grappler_director_connect(HandleRef jarg1, Grappler.SwigDelegateGrappler_0 jarg2, Grappler.SwigDelegateGrappler_1 jarg3, Grappler.SwigDelegateGrappler_2 jarg4, Grappler.SwigDelegateGrappler_3 jarg5);

  [DllImport("telmedex")]
  public static extern void delete_GrapplerReadings(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_GrapplerReadings();

  /// <summary>
  /// isEmpty and clear act on the whole readings object.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool GrapplerReadings_isEmpty(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_clear(HandleRef jarg1);

  /// <summary>
  /// Angles, speeds, errors, channels, ids and the two axis-limit sets are array fields: each
  /// setter takes a handle and each getter returns a raw pointer into the readings.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void GrapplerReadings_angles_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr GrapplerReadings_angles_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_speeds_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr GrapplerReadings_speeds_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_errors_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr GrapplerReadings_errors_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_channels_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr GrapplerReadings_channels_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_ids_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr GrapplerReadings_ids_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_cwAxesLimits_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr GrapplerReadings_cwAxesLimits_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_ccwAxesLimits_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr GrapplerReadings_ccwAxesLimits_get(HandleRef jarg1);

  /// <summary>
  /// numServos tells how many entries of those arrays are in use.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void GrapplerReadings_numServos_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint GrapplerReadings_numServos_get(HandleRef jarg1);

  /// <summary>
  /// A sequence number, so consecutive readings can be ordered.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void GrapplerReadings_sequenceNumber_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint GrapplerReadings_sequenceNumber_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void GrapplerReadings_isTorqueEnabled_set(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool GrapplerReadings_isTorqueEnabled_get(HandleRef jarg1);

  /// <summary>
  /// Class-level maximum with no handle, the fixed limit that numServos can reach.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint GrapplerReadings_maxNumServos_get();

  [DllImport("telmedex")]
  public static extern IntPtr Kinect_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_Kinect(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_Kinect();

  [DllImport("telmedex")]
  public static extern void Kinect_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Class-level count of devices.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint Kinect_numKinects();

  /// <summary>
  /// Signed int, like the Camera and laser range finder numbers.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Kinect_setKinectNumber(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern int Kinect_kinectNumber(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Kinect_processEvents(HandleRef jarg1);

  /// <summary>
  /// Tilt is a double, the same type that tiltEvent reports back.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Kinect_setTilt(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The LED and both formats are selected by uint codes.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Kinect_setLED(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern void Kinect_setDepthFormat(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern void Kinect_setVideoFormat(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern void Kinect_setBGREnabled(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool Kinect_isBGRenabled(HandleRef jarg1);

  /// <summary>
  /// Data pointer, size, an object handle and five uints; typemapDepth takes the pointer, size and
  /// four uints.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Kinect_depthEventSwigExplicitKinect(HandleRef jarg1, IntPtr jarg2, uint jarg3, HandleRef jarg4, uint jarg5, uint jarg6, uint jarg7, uint jarg8, uint jarg9);

  [DllImport("telmedex")]
  public static extern void Kinect_depthEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3, HandleRef jarg4, uint jarg5, uint jarg6, uint jarg7, uint jarg8, uint jarg9);

  /// <summary>
  /// Data pointer plus six uints, one more than the Camera image event carries.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Kinect_videoEventSwigExplicitKinect(HandleRef jarg1, IntPtr jarg2, uint jarg3, uint jarg4, uint jarg5, uint jarg6, uint jarg7, uint jarg8);

  [DllImport("telmedex")]
  public static extern void Kinect_videoEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3, uint jarg4, uint jarg5, uint jarg6, uint jarg7, uint jarg8);

  [DllImport("telmedex")]
  public static extern void Kinect_tiltEventSwigExplicitKinect(HandleRef jarg1, double jarg2);

  [DllImport("telmedex")]
  public static extern void Kinect_tiltEvent(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Three doubles per reading.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Kinect_accelEventSwigExplicitKinect(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("telmedex")]
  public static extern void Kinect_accelEvent(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Four delegates for the depth, video, tilt and accel events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Kinect_director_connect(HandleRef jarg1, Kinect.SwigDelegateKinect_0 jarg2, Kinect.SwigDelegateKinect_1 jarg3, Kinect.SwigDelegateKinect_2 jarg4, Kinect.SwigDelegateKinect_3 jarg5);

  [DllImport("telmedex")]
  public static extern IntPtr LaserRangeFinder_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_LaserRangeFinder(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_LaserRangeFinder();

  /// <summary>
  /// Class-level count of laser range finders.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint LaserRangeFinder_numLaserRangeFinders();

  [DllImport("telmedex")]
  public static extern void LaserRangeFinder_setLaserRangeFinderNumber(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern int LaserRangeFinder_laserRangeFinderNumber(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinder_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer to the latest readings, the same type scanEvent delivers as a handle.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr LaserRangeFinder_readings(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinder_scanEventSwigExplicitLaserRangeFinder(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinder_scanEvent(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// One delegate, for scanEvent.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void LaserRangeFinder_director_connect(HandleRef jarg1, LaserRangeFinder.SwigDelegateLaserRangeFinder_0 jarg2);

  [DllImport("telmedex")]
  public static extern void delete_LaserRangeFinderReadings(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_LaserRangeFinderReadings__SWIG_0();

  /// <summary>
  /// Copy-constructor shape, taking another readings handle.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr new_LaserRangeFinderReadings__SWIG_1(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr LaserRangeFinderReadings___assign__(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The frame id is read as a returned string and written with its own setter.
  /// </summary>
  [DllImport("telmedex")]
  public static extern string LaserRangeFinderReadings_frame_id(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_set_frame_id(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Two forms: with two output handles or with one.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_ranges__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_ranges__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Only the array pointer and count cross, so native code reads count floats from the pinned
  /// array; count should not exceed the array's length.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_setRanges(HandleRef jarg1, float[] jarg2, uint jarg3);

  /// <summary>
  /// numRanges and clearRanges act on the stored range list.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint LaserRangeFinderReadings_numRanges(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_clearRanges(HandleRef jarg1);

  /// <summary>
  /// Intensities repeat the ranges pattern: two read forms, an array setter, a count and a clear.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_intensities__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_intensities__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_setIntensities(HandleRef jarg1, float[] jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern uint LaserRangeFinderReadings_numIntensities(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_clearIntensities(HandleRef jarg1);

  /// <summary>
  /// seq and stamp are uints; the angle, time, scan and range fields below are floats.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_seq_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint LaserRangeFinderReadings_seq_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_stamp_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint LaserRangeFinderReadings_stamp_get(HandleRef jarg1);

  /// <summary>
  /// angle_min, angle_max and angle_increment are three separate floats, stored independently.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_angle_min_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float LaserRangeFinderReadings_angle_min_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_angle_max_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float LaserRangeFinderReadings_angle_max_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_angle_increment_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float LaserRangeFinderReadings_angle_increment_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_time_increment_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float LaserRangeFinderReadings_time_increment_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_scan_time_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float LaserRangeFinderReadings_scan_time_get(HandleRef jarg1);

  /// <summary>
  /// range_min and range_max are stored floats; nothing at this level checks their order.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_range_min_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float LaserRangeFinderReadings_range_min_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void LaserRangeFinderReadings_range_max_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float LaserRangeFinderReadings_range_max_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr Motor_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_Motor(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_Motor();

  /// <summary>
  /// Class-level count of motors.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint Motor_numMotors();

  [DllImport("telmedex")]
  public static extern void Motor_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Selects which motor the setters and getters below act on.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Motor_setMotorNumber(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// One float set point for the selected motor.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Motor_setSpeedSetPoint(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void Motor_resetPosition(HandleRef jarg1, int jarg2);

  [DllImport("telmedex")]
  public static extern void Motor_setBrake(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Three floats for the PID terms, in the order of the name.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Motor_setPID(HandleRef jarg1, float jarg2, float jarg3, float jarg4);

  /// <summary>
  /// The three readings are float, int and float, the same types and order as motorReadingsChanged.
  /// </summary>
  [DllImport("telmedex")]
  public static extern float Motor_actualVelocity(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern int Motor_actualPosition(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern float Motor_motorCurrent(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Motor_motorReadingsChangedSwigExplicitMotor(HandleRef jarg1, float jarg2, int jarg3, float jarg4);

  [DllImport("telmedex")]
  public static extern void Motor_motorReadingsChanged(HandleRef jarg1, float jarg2, int jarg3, float jarg4);

  /// <summary>
  /// One delegate, for motorReadingsChanged.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Motor_director_connect(HandleRef jarg1, Motor.SwigDelegateMotor_0 jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr MotorArray_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_MotorArray(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_MotorArray();

  /// <summary>
  /// Class-level count, the length for the set-point and reading arrays.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint MotorArray_numMotors();

  [DllImport("telmedex")]
  public static extern void MotorArray_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Array plus count; native code reads count floats from the pinned array.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void MotorArray_setSpeedSetPoints(HandleRef jarg1, float[] jarg2, uint jarg3);

  /// <summary>
  /// This and the next two fill caller-sized arrays in place: velocities as float, positions as
  /// int, currents as float.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void MotorArray_actualVelocities(HandleRef jarg1, float[] jarg2);

  [DllImport("telmedex")]
  public static extern void MotorArray_actualPositions(HandleRef jarg1, int[] jarg2);

  [DllImport("telmedex")]
  public static extern void MotorArray_motorCurrents(HandleRef jarg1, float[] jarg2);

  /// <summary>
  /// The Motors class in the example overrides the managed side of this event and prints each speed
  /// with one decimal.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void MotorArray_velocitiesChangedEventSwigExplicitMotorArray(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void MotorArray_velocitiesChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void MotorArray_positionsChangedEventSwigExplicitMotorArray(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void MotorArray_positionsChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void MotorArray_currentsChangedEventSwigExplicitMotorArray(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  [DllImport("telmedex")]
  public static extern void MotorArray_currentsChangedEvent(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  /// <summary>
  /// Three delegates for the velocity, position and current events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void MotorArray_director_connect(HandleRef jarg1, MotorArray.SwigDelegateMotorArray_0 jarg2, MotorArray.SwigDelegateMotorArray_1 jarg3, MotorArray.SwigDelegateMotorArray_2 jarg4);

  [DllImport("telmedex")]
  public static extern IntPtr NorthStar_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_NorthStar(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_NorthStar();

  [DllImport("telmedex")]
  public static extern void NorthStar_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A uint room id and a float calibration value.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void NorthStar_setRoomId(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern void NorthStar_setCeilingCal(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Returns a raw pointer to the latest readings, the type readingsEvent passes as a handle.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr NorthStar_readings(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void NorthStar_readingsEventSwigExplicitNorthStar(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void NorthStar_readingsEvent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void NorthStar_director_connect(HandleRef jarg1, NorthStar.SwigDelegateNorthStar_0 jarg2);

  [DllImport("telmedex")]
  public static extern void delete_NorthStarReadings(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_NorthStarReadings();

  /// <summary>
  /// The readings are plain fields: uint counters and spots, and float positions.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void NorthStarReadings_sequenceNumber_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint NorthStarReadings_sequenceNumber_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void NorthStarReadings_roomId_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint NorthStarReadings_roomId_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void NorthStarReadings_numSpotsVisible_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint NorthStarReadings_numSpotsVisible_get(HandleRef jarg1);

  /// <summary>
  /// posX, posY and posTheta are three floats forming the position estimate.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void NorthStarReadings_posX_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float NorthStarReadings_posX_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void NorthStarReadings_posY_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float NorthStarReadings_posY_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void NorthStarReadings_posTheta_set(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float NorthStarReadings_posTheta_get(HandleRef jarg1);

  /// <summary>
  /// magSpot0 and magSpot1 are two uint fields.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void NorthStarReadings_magSpot0_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint NorthStarReadings_magSpot0_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void NorthStarReadings_magSpot1_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint NorthStarReadings_magSpot1_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr Odometry_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_Odometry(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_Odometry();

  [DllImport("telmedex")]
  public static extern void Odometry_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Two output forms, taking four or three pointer handles after the object.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Odometry_readings__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("telmedex")]
  public static extern void Odometry_readings__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// Two forms; the longer one adds a trailing bool and both return success.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool Odometry_set__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4, bool jarg5);

  [DllImport("telmedex")]
  public static extern bool Odometry_set__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Three doubles, three floats and a uint sequence, the same order the example's Pose override
  /// takes as x, y, phi, vx, vy, omega and sequence.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Odometry_readingsEventSwigExplicitOdometry(HandleRef jarg1, double jarg2, double jarg3, double jarg4, float jarg5, float jarg6, float jarg7, uint jarg8);

  [DllImport("telmedex")]
  public static extern void Odometry_readingsEvent(HandleRef jarg1, double jarg2, double jarg3, double jarg4, float jarg5, float jarg6, float jarg7, uint jarg8);

  /// <summary>
  /// Map-frame coordinates as three doubles.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Odometry_mapFrameCoordinatesEventSwigExplicitOdometry(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("telmedex")]
  public static extern void Odometry_mapFrameCoordinatesEvent(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Map-image coordinates as two int pixels and one double.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Odometry_mapImagePixelCoordinatesEventSwigExplicitOdometry(HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("telmedex")]
  public static extern void Odometry_mapImagePixelCoordinatesEvent(HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  /// <summary>
  /// Three delegates for the readings and the two map-coordinate events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Odometry_director_connect(HandleRef jarg1, Odometry.SwigDelegateOdometry_0 jarg2, Odometry.SwigDelegateOdometry_1 jarg3, Odometry.SwigDelegateOdometry_2 jarg4);

  [DllImport("telmedex")]
  public static extern IntPtr OmniDrive_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_OmniDrive(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_OmniDrive();

  [DllImport("telmedex")]
  public static extern void OmniDrive_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Three floats; in the example these are 0.2, 0 and 0.5 times the round number.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void OmniDrive_setVelocity(HandleRef jarg1, float jarg2, float jarg3, float jarg4);

  /// <summary>
  /// Five output handles, the same count as the five doubles that driveLayoutChangedEvent carries.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void OmniDrive_getDriveLayout(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("telmedex")]
  public static extern void OmniDrive_driveLayoutChangedEventSwigExplicitOmniDrive(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("telmedex")]
  public static extern void OmniDrive_driveLayoutChangedEvent(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  /// <summary>
  /// One delegate, for driveLayoutChanged.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void OmniDrive_director_connect(HandleRef jarg1, OmniDrive.SwigDelegateOmniDrive_0 jarg2);

  [DllImport("telmedex")]
  public static extern void delete_RobotinoException(HandleRef jarg1);

  /// <summary>
  /// Built from a message string or copied from another exception handle.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr new_RobotinoException__SWIG_0(string jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_RobotinoException__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Returns the message as a managed string.
  /// </summary>
  [DllImport("telmedex")]
  public static extern string RobotinoException_what(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr Shutdown_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_Shutdown(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_Shutdown();

  [DllImport("telmedex")]
  public static extern void Shutdown_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Per-object shutdown through a Shutdown instance, distinct from the free shutdown function
  /// below.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Shutdown_shutdown(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr PowerManagement_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_PowerManagement(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_PowerManagement();

  [DllImport("telmedex")]
  public static extern void PowerManagement_setComId(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void PowerManagement_processEvents(HandleRef jarg1);

  /// <summary>
  /// Current and voltage are floats, ext_power a bool and num_chargers an int.
  /// </summary>
  [DllImport("telmedex")]
  public static extern float PowerManagement_current(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern float PowerManagement_voltage(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern bool PowerManagement_ext_power(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern int PowerManagement_num_chargers(HandleRef jarg1);

  /// <summary>
  /// Battery type comes back as a string, battery low as a bool and the shutdown counter as an int.
  /// </summary>
  [DllImport("telmedex")]
  public static extern string PowerManagement_batteryType(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern bool PowerManagement_batteryLow(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern int PowerManagement_batteryLowShutdownCounter(HandleRef jarg1);

  /// <summary>
  /// Carries the seven getter values in the same order as the getters above.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void PowerManagement_readingsEventSwigExplicitPowerManagement(HandleRef jarg1, float jarg2, float jarg3, bool jarg4, int jarg5, string jarg6, bool jarg7, int jarg8);

  [DllImport("telmedex")]
  public static extern void PowerManagement_readingsEvent(HandleRef jarg1, float jarg2, float jarg3, bool jarg4, int jarg5, string jarg6, bool jarg7, int jarg8);

  /// <summary>
  /// One delegate, for readingsEvent.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void PowerManagement_director_connect(HandleRef jarg1, PowerManagement.SwigDelegatePowerManagement_0 jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr PowerOutput_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_PowerOutput(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_PowerOutput();

  [DllImport("telmedex")]
  public static extern void PowerOutput_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A float output value; current and readingsEvent report a single float back.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void PowerOutput_setValue(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern float PowerOutput_current(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void PowerOutput_readingsEventSwigExplicitPowerOutput(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void PowerOutput_readingsEvent(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void PowerOutput_director_connect(HandleRef jarg1, PowerOutput.SwigDelegatePowerOutput_0 jarg2);

  /// <summary>
  /// These are free functions with no object handle.
  /// </summary>
  [DllImport("telmedex")]
  public static extern float PI_get();

  [DllImport("telmedex")]
  public static extern float rad2deg(float jarg1);

  [DllImport("telmedex")]
  public static extern float deg2rad(float jarg1);

  [DllImport("telmedex")]
  public static extern void waitForKey();

  /// <summary>
  /// Takes an unsigned count, so a negative value needs an explicit cast.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void msleep(uint jarg1);

  [DllImport("telmedex")]
  public static extern void shutdown();

  [DllImport("telmedex")]
  public static extern IntPtr Relay_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_Relay(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_Relay();

  /// <summary>
  /// Class-level count of relays.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint Relay_numRelays();

  [DllImport("telmedex")]
  public static extern void Relay_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Selects the relay that setValue switches.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Relay_setRelayNumber(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern void Relay_setValue(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// No delegates, since Relay has no events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Relay_director_connect(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr RelayArray_SWIGUpcast(IntPtr jarg1);

  [DllImport("telmedex")]
  public static extern void delete_RelayArray(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_RelayArray();

  [DllImport("telmedex")]
  public static extern uint RelayArray_numRelays();

  [DllImport("telmedex")]
  public static extern void RelayArray_setComId(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Raw pointer plus count, so the caller supplies a native-readable buffer of at least that many
  /// values.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void RelayArray_setValues(HandleRef jarg1, IntPtr jarg2, uint jarg3);

  /// <summary>
  /// No delegates, as RelayArray has no events.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void RelayArray_director_connect(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void delete_ComObject(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_ComObject();

  /// <summary>
  /// Returns an owned native copy of the ComId, which the ComId wrapper later deletes through
  /// delete_ComId.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr ComObject_comId(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void delete_CameraFormat(HandleRef jarg1);

  /// <summary>
  /// Three constructors: empty, from width, height and name, and from another format handle.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr new_CameraFormat__SWIG_0();

  [DllImport("telmedex")]
  public static extern IntPtr new_CameraFormat__SWIG_1(uint jarg1, uint jarg2, string jarg3);

  [DllImport("telmedex")]
  public static extern IntPtr new_CameraFormat__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Assignment from another format; the returned pointer is not a new object.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr CameraFormat___assign__(HandleRef jarg1, HandleRef jarg2);

  [DllImport("telmedex")]
  public static extern void CameraFormat_setName(HandleRef jarg1, string jarg2);

  [DllImport("telmedex")]
  public static extern string CameraFormat_name(HandleRef jarg1);

  /// <summary>
  /// Width and height are uint fields with separate _get and _set entry points.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void CameraFormat_width_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint CameraFormat_width_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void CameraFormat_height_set(HandleRef jarg1, uint jarg2);

  [DllImport("telmedex")]
  public static extern uint CameraFormat_height_get(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void delete_Com(HandleRef jarg1);

  /// <summary>
  /// Five constructor forms, each adding one trailing argument: none, a string, then up to three
  /// bools.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr new_Com__SWIG_0();

  [DllImport("telmedex")]
  public static extern IntPtr new_Com__SWIG_1(string jarg1);

  [DllImport("telmedex")]
  public static extern IntPtr new_Com__SWIG_2(string jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern IntPtr new_Com__SWIG_3(string jarg1, bool jarg2, bool jarg3);

  [DllImport("telmedex")]
  public static extern IntPtr new_Com__SWIG_4(string jarg1, bool jarg2, bool jarg3, bool jarg4);

  /// <summary>
  /// Returns a native ComId for this connection that the caller wraps and disposes.
  /// </summary>
  [DllImport("telmedex")]
  public static extern IntPtr Com_id(HandleRef jarg1);

  /// <summary>
  /// Two forms: with an explicit bool or with none, leaving that argument to the native default.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Com_connectToServer__SWIG_0(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void Com_connectToServer__SWIG_1(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_disconnectFromServer(HandleRef jarg1);

  /// <summary>
  /// Reports the connection state as a bool.
  /// </summary>
  [DllImport("telmedex")]
  public static extern bool Com_isConnected(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_setAutoReconnectEnabled(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The address is set as a string before connecting and read back as a string.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Com_setAddress(HandleRef jarg1, string jarg2);

  [DllImport("telmedex")]
  public static extern string Com_address(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_setPingEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern void Com_setName(HandleRef jarg1, string jarg2);

  [DllImport("telmedex")]
  public static extern void Com_setMultiThreadedSerializationEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("telmedex")]
  public static extern bool Com_isLocalConnection(HandleRef jarg1);

  /// <summary>
  /// Elapsed milliseconds as a uint.
  /// </summary>
  [DllImport("telmedex")]
  public static extern uint Com_msecsElapsed(HandleRef jarg1);

  /// <summary>
  /// processEvents and the three narrower processors each handle their own group of pending events
  /// on the calling thread.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Com_processEvents(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_processComEvents(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_processChargerEvents(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_processPowerButtonEvents(HandleRef jarg1);

  /// <summary>
  /// Five event pairs: error with a string, connected, connectionClosed, log with a string and an
  /// int, and ping with a float.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Com_errorEventSwigExplicitCom(HandleRef jarg1, string jarg2);

  [DllImport("telmedex")]
  public static extern void Com_errorEvent(HandleRef jarg1, string jarg2);

  [DllImport("telmedex")]
  public static extern void Com_connectedEventSwigExplicitCom(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_connectedEvent(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_connectionClosedEventSwigExplicitCom(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_connectionClosedEvent(HandleRef jarg1);

  [DllImport("telmedex")]
  public static extern void Com_logEventSwigExplicitCom(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("telmedex")]
  public static extern void Com_logEvent(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("telmedex")]
  public static extern void Com_pingEventSwigExplicitCom(HandleRef jarg1, float jarg2);

  [DllImport("telmedex")]
  public static extern void Com_pingEvent(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Five delegates, one per Com event pair; the example overrides three of them, connected, error
  /// and connectionClosed.
  /// </summary>
  [DllImport("telmedex")]
  public static extern void Com_director_connect(HandleRef jarg1, Com.SwigDelegateCom_0 jarg2, Com.SwigDelegateCom_1 jarg3, Com.SwigDelegateCom_2 jarg4, Com.SwigDelegateCom_3 jarg5, Com.SwigDelegateCom_4 jarg6);

}

}
