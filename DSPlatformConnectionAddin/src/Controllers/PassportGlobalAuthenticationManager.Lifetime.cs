/*
 * Sets up and tears down PassportGlobalAuthenticationManager. The constructor sets a five-minute
 * keep-alive wait, creates an event that starts signaled and subscribes to the host's offline-mode
 * event. Dispose(bool) undoes these steps, and disposedValue makes it run only once.
 */
using System;
using System.Threading;
using ElectricalAddinSDK.General;
using FenvoLin;

namespace DSPlatformConnectionAddin.Controllers
{
    public partial class PassportGlobalAuthenticationManager
    {
        /// <summary>
        /// Starts online, and follows the host application's offline mode from then on.
        /// </summary>
        public PassportGlobalAuthenticationManager()
        {
            keepAliveWaitingDuration = TimeSpan.FromMinutes(5);
            stopKeepAliveDuringOfflineMode = new ManualResetEvent(true);
            AddinContainer.Get<EwApplicationX>().onPlatformOfflineModeChanged += PassportGlobalAuthenticationManager_onPlatformOfflineModeChanged;
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second call returns at once, so the event is never disposed twice.
            if (disposedValue) return;
            if (disposing)
            {
                EwApplicationX application = AddinContainer.Get<EwApplicationX>();
                // Get may give null here; the unsubscribe is then skipped, and the clients are
                // still reset.
                if (application != null)
                    application.onPlatformOfflineModeChanged -= PassportGlobalAuthenticationManager_onPlatformOfflineModeChanged;
                ResetPassportClient(false);
                ResetPassportClient(true);
                stopKeepAliveDuringOfflineMode.Dispose();
            }
            // This is set even when disposing is false, so a later Dispose(true) does nothing.
            disposedValue = true;
        }
    }
}
