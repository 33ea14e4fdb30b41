/*
 * Wraps a native camera format record that holds a width, a height and a name, reached through the
 * pointer in swigCPtr. Every member forwards to a telmedexPINVOKE entry point and then rethrows
 * any exception the native side left pending. Native errors therefore surface as C# exceptions
 * right after the call that caused them. Wrappers made by the public constructors own their native
 * object and delete it in Dispose or the finalizer.
 */
namespace melvevo {
    namespace api2 {
      public class CameraFormat : System.IDisposable {
        /// <summary>
        /// Native pointer paired with this wrapper, so the wrapper stays reachable while a native
        /// call is using the pointer; it is set to zero once Dispose has run.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object; false for wrappers that only alias
        /// memory owned elsewhere, such as the result of __assign__.
        /// </summary>
        protected bool swigCMemOwn;

        internal CameraFormat(global::System.IntPtr cPtr, bool cMemoryOwn) {
          swigCMemOwn = cMemoryOwn;
          swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so native code receives a null pointer, as in the
        /// copy constructor below.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(CameraFormat obj) {
          return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~CameraFormat() {
          Dispose();
        }

        public virtual void Dispose() {
          lock(this) {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
              if (swigCMemOwn) {
                // Ownership is cleared before deletion, so a second Dispose, or the finalizer
                // running after an explicit Dispose, never deletes the same object twice.
                swigCMemOwn = false;
                telmedexPINVOKE.delete_CameraFormat(swigCPtr);
              }
              // With the handle zeroed, any later Dispose skips all native work.
              swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
          }
        }

        public CameraFormat() : this(telmedexPINVOKE.new_CameraFormat__SWIG_0(), true) {
          // A failing native constructor is reported only through the pending-exception slot, so
          // the check must follow the call before the wrapper is used.
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public CameraFormat(uint width_, uint height_, string name) : this(telmedexPINVOKE.new_CameraFormat__SWIG_1(width_, height_, name), true) {
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public CameraFormat(CameraFormat other) : this(telmedexPINVOKE.new_CameraFormat__SWIG_2(CameraFormat.getCPtr(other)), true) {
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public CameraFormat __assign__(CameraFormat other) {
          // The result is built with ownership false, so disposing it leaves the native object
          // alone; it is only as valid as the object it points into.
          CameraFormat ret = new CameraFormat(telmedexPINVOKE.CameraFormat___assign__(swigCPtr, CameraFormat.getCPtr(other)), false);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void setName(string str) {
          telmedexPINVOKE.CameraFormat_setName(swigCPtr, str);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public string name() {
          string ret = telmedexPINVOKE.CameraFormat_name(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Each get and set goes to the native field, and nothing is cached in the wrapper.
        /// </summary>
        public uint width {
          set {
            telmedexPINVOKE.CameraFormat_width_set(swigCPtr, value);
            if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          } 
          get {
            uint ret = telmedexPINVOKE.CameraFormat_width_get(swigCPtr);
            if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public uint height {
          set {
            telmedexPINVOKE.CameraFormat_height_set(swigCPtr, value);
            if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          } 
          get {
            uint ret = telmedexPINVOKE.CameraFormat_height_get(swigCPtr);
            if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

      }
    }
}
