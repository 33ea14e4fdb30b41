/*
 * Wraps a native Com object that connects to a server, pumps several kinds of events and reports
 * back through overridable event methods. Construction creates the native object and then calls
 * SwigDirectorConnect. That step checks by reflection which of the five event methods the runtime
 * type overrides and registers a delegate for each one with Com_director_connect. Callbacks from
 * the native side enter through those delegates, reach the private SwigDirector methods and
 * dispatch virtually to the derived override. Every call ends by rethrowing any exception left
 * pending in telmedexPINVOKE, and all calls share swigCPtr, which Dispose zeroes.
 */
namespace melvevo {
    namespace api2 {
      public class Com : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
        /// <summary>
        /// These five fields keep each delegate given to Com_director_connect reachable for as long
        /// as this wrapper lives; a field stays null when its event is not overridden.
        /// </summary>
        private SwigDelegateCom_0 swigDelegate0;
        private SwigDelegateCom_1 swigDelegate1;
        private SwigDelegateCom_2 swigDelegate2;
        private SwigDelegateCom_3 swigDelegate3;
        private SwigDelegateCom_4 swigDelegate4;

        /// <summary>
        /// Delegate signatures match the five event methods one to one: errorEvent, connectedEvent,
        /// connectionClosedEvent, logEvent and pingEvent.
        /// </summary>
        public delegate void SwigDelegateCom_0(string errorString);
        public delegate void SwigDelegateCom_1();
        public delegate void SwigDelegateCom_2();
        public delegate void SwigDelegateCom_3(string message, int level);
        public delegate void SwigDelegateCom_4(float timeMs);

        /// <summary>
        /// Exact parameter lists for the reflection lookup, so GetMethod picks the event method
        /// with that signature and not another overload of the same name.
        /// </summary>
        private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(string) };
        private static System.Type[] swigMethodTypes1 = new System.Type[] {  };
        private static System.Type[] swigMethodTypes2 = new System.Type[] {  };
        private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(string), typeof(int) };
        private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(float) };

        internal Com(global::System.IntPtr cPtr, bool cMemoryOwn) {
          swigCMemOwn = cMemoryOwn;
          swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(Com obj) {
          return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~Com() {
          Dispose();
        }

        public virtual void Dispose() {
          // Same release order as CameraFormat: ownership is cleared before delete_Com, and the
          // handle is zeroed, so repeated or finalizer-driven calls do nothing more.
          lock(this) {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                telmedexPINVOKE.delete_Com(swigCPtr);
              }
              swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
          }
        }

        public Com() : this(telmedexPINVOKE.new_Com__SWIG_0(), true) {
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          // Registration happens only after the pending-exception check, so a failed native
          // constructor throws before any callbacks are wired up; which events are overridden is
          // fixed here, once per instance.
          SwigDirectorConnect();
        }

        public Com(string name) : this(telmedexPINVOKE.new_Com__SWIG_1(name), true) {
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          SwigDirectorConnect();
        }

        public Com(string name, bool multiThreadedSerialization) : this(telmedexPINVOKE.new_Com__SWIG_2(name, multiThreadedSerialization), true) {
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          SwigDirectorConnect();
        }

        public Com(string name, bool multiThreadedSerialization, bool ping) : this(telmedexPINVOKE.new_Com__SWIG_3(name, multiThreadedSerialization, ping), true) {
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          SwigDirectorConnect();
        }

        public Com(string name, bool multiThreadedSerialization, bool ping, bool localIPCEnabled) : this(telmedexPINVOKE.new_Com__SWIG_4(name, multiThreadedSerialization, ping, localIPCEnabled), true) {
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          SwigDirectorConnect();
        }

        public ComId id() {
          // The returned ComId owns its native object and deletes it when that ComId is disposed.
          ComId ret = new ComId(telmedexPINVOKE.Com_id(swigCPtr), true);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void connectToServer(bool isBlocking) {
          telmedexPINVOKE.Com_connectToServer__SWIG_0(swigCPtr, isBlocking);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void connectToServer() {
          telmedexPINVOKE.Com_connectToServer__SWIG_1(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void disconnectFromServer() {
          telmedexPINVOKE.Com_disconnectFromServer(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public bool isConnected() {
          bool ret = telmedexPINVOKE.Com_isConnected(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void setAutoReconnectEnabled(bool enable) {
          telmedexPINVOKE.Com_setAutoReconnectEnabled(swigCPtr, enable);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void setAddress(string address) {
          telmedexPINVOKE.Com_setAddress(swigCPtr, address);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public string address() {
          string ret = telmedexPINVOKE.Com_address(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void setPingEnabled(bool enable) {
          telmedexPINVOKE.Com_setPingEnabled(swigCPtr, enable);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void setName(string name) {
          telmedexPINVOKE.Com_setName(swigCPtr, name);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void setMultiThreadedSerializationEnabled(bool enabled) {
          telmedexPINVOKE.Com_setMultiThreadedSerializationEnabled(swigCPtr, enabled);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public bool isLocalConnection() {
          bool ret = telmedexPINVOKE.Com_isLocalConnection(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public uint msecsElapsed() {
          uint ret = telmedexPINVOKE.Com_msecsElapsed(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void processEvents() {
          telmedexPINVOKE.Com_processEvents(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void processComEvents() {
          telmedexPINVOKE.Com_processComEvents(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void processChargerEvents() {
          telmedexPINVOKE.Com_processChargerEvents(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public void processPowerButtonEvents() {
          telmedexPINVOKE.Com_processPowerButtonEvents(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual void errorEvent(string errorString) {
          // The entry point depends on whether the runtime type overrides errorEvent, checked by
          // reflection on every call; an override calling base.errorEvent takes the
          // SwigExplicitCom path, and a plain Com takes Com_errorEvent.
          if (SwigDerivedClassHasMethod("errorEvent", swigMethodTypes0)) telmedexPINVOKE.Com_errorEventSwigExplicitCom(swigCPtr, errorString); else telmedexPINVOKE.Com_errorEvent(swigCPtr, errorString);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual void connectedEvent() {
          if (SwigDerivedClassHasMethod("connectedEvent", swigMethodTypes1)) telmedexPINVOKE.Com_connectedEventSwigExplicitCom(swigCPtr); else telmedexPINVOKE.Com_connectedEvent(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual void connectionClosedEvent() {
          if (SwigDerivedClassHasMethod("connectionClosedEvent", swigMethodTypes2)) telmedexPINVOKE.Com_connectionClosedEventSwigExplicitCom(swigCPtr); else telmedexPINVOKE.Com_connectionClosedEvent(swigCPtr);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual void logEvent(string message, int level) {
          // For example, a subclass overriding logEvent(string, int) that calls base.logEvent("x",
          // 2) reaches Com_logEventSwigExplicitCom with the same two arguments.
          if (SwigDerivedClassHasMethod("logEvent", swigMethodTypes3)) telmedexPINVOKE.Com_logEventSwigExplicitCom(swigCPtr, message, level); else telmedexPINVOKE.Com_logEvent(swigCPtr, message, level);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        public virtual void pingEvent(float timeMs) {
          if (SwigDerivedClassHasMethod("pingEvent", swigMethodTypes4)) telmedexPINVOKE.Com_pingEventSwigExplicitCom(swigCPtr, timeMs); else telmedexPINVOKE.Com_pingEvent(swigCPtr, timeMs);
          if (telmedexPINVOKE.SWIGPendingException.Pending) throw telmedexPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Events that are not overridden leave their delegate null, and the null is still passed
        /// to the native side in its fixed position.
        /// </summary>
        private void SwigDirectorConnect() {
          if (SwigDerivedClassHasMethod("errorEvent", swigMethodTypes0))
            swigDelegate0 = new SwigDelegateCom_0(SwigDirectorerrorEvent);
          if (SwigDerivedClassHasMethod("connectedEvent", swigMethodTypes1))
            swigDelegate1 = new SwigDelegateCom_1(SwigDirectorconnectedEvent);
          if (SwigDerivedClassHasMethod("connectionClosedEvent", swigMethodTypes2))
            swigDelegate2 = new SwigDelegateCom_2(SwigDirectorconnectionClosedEvent);
          if (SwigDerivedClassHasMethod("logEvent", swigMethodTypes3))
            swigDelegate3 = new SwigDelegateCom_3(SwigDirectorlogEvent);
          if (SwigDerivedClassHasMethod("pingEvent", swigMethodTypes4))
            swigDelegate4 = new SwigDelegateCom_4(SwigDirectorpingEvent);
          // Argument order must match the delegate numbering 0 to 4, since the position identifies
          // the event.
          telmedexPINVOKE.Com_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
        }

        private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
          // The lookup searches public and non-public instance methods of the runtime type, and
          // the result's DeclaringType is the most derived class that declares the method.
          System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
          // For a plain Com, DeclaringType is Com itself, which is not a subclass of Com, so the
          // answer is false; for a subclass that overrides pingEvent(float), DeclaringType is that
          // subclass, so the answer is true.
          bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Com));
          return hasDerivedMethod;
        }

        /// <summary>
        /// Target of swigDelegate0; calling errorEvent virtually runs the subclass override, whose
        /// base call then takes the explicit path in errorEvent.
        /// </summary>
        private void SwigDirectorerrorEvent(string errorString) {
          errorEvent(errorString);
        }

        private void SwigDirectorconnectedEvent() {
          connectedEvent();
        }

        private void SwigDirectorconnectionClosedEvent() {
          connectionClosedEvent();
        }

        private void SwigDirectorlogEvent(string message, int level) {
          logEvent(message, level);
        }

        /// <summary>
        /// Target of swigDelegate4; it passes timeMs unchanged to the virtual pingEvent, as the
        /// other four forwarders do with their own arguments.
        /// </summary>
        private void SwigDirectorpingEvent(float timeMs) {
          pingEvent(timeMs);
        }

      }
    }
}
