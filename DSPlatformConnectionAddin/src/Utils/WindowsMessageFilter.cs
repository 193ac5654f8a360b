/*
 * Installs a COM message filter on the calling thread. When a busy server rejects an outgoing COM
 * call with retry-later, the call is retried at once; any other rejection cancels it. Register
 * swaps this filter in and keeps the previous one, and Revoke puts that one back, so the two calls
 * are meant to pair.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace DSPlatformConnectionAddin.Utils
{
    public class WindowsMessageFilter : IOleMessageFilter
    {
        #region Private Classes and Enumerations

        /// <summary>
        /// Values match the COM SERVERCALL codes returned from HandleInComingCall and received as
        /// the reject type.
        /// </summary>
        private enum SERVERCALL
        {
            SERVERCALL_ISHANDLED = 0,
            SERVERCALL_REJECTED = 1,
            SERVERCALL_RETRYLATER = 2
        }

        private enum PENDINGMSG
        {
            PENDINGMSG_CANCELCALL = 0,
            PENDINGMSG_WAITNOPROCESS = 1,
            PENDINGMSG_WAITDEFPROCESS = 2
        }

        #endregion Private Classes and Enumerations

        #region Private Data Members

        /// <summary>
        /// Holds the filter that Register replaced, so Revoke can reinstate it; it is null until
        /// Register runs.
        /// </summary>
        private static IOleMessageFilter oldFilter;

        #endregion Private Data Members

        #region Public Methods and Operators

        [DllImport("Ole32.dll")]
        private static extern Int32 CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        public static void Register()
        {
            // The HRESULT that CoRegisterMessageFilter returns is not checked.
            CoRegisterMessageFilter(new WindowsMessageFilter(), out oldFilter);
        }

        public static void Revoke()
        {
            CoRegisterMessageFilter(oldFilter, out _);
        }

        #endregion Public Methods and Operators

        int IOleMessageFilter.HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            // Every incoming call is accepted, whatever its type or caller.
            return (int)SERVERCALL.SERVERCALL_ISHANDLED;
        }

        // Thread call was rejected, so try again.
        int IOleMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            if (dwRejectType == (int)SERVERCALL.SERVERCALL_RETRYLATER)
            {
                // retry thread call at once, if return value >=0 & <100
                return 99;
            }

            // too busy; cancel call
            return -1;
        }

        int IOleMessageFilter.MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            // Lets COM apply its default handling to window messages that arrive while a call is
            // waiting.
            return (int)PENDINGMSG.PENDINGMSG_WAITDEFPROCESS;

        }
    }
}
