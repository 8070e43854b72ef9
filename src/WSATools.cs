/*
 * Wraps Windows platform calls for app identity, message dialogs, the clipboard, networking and
 * vibration behind static members. Dialog and clipboard work is handed to
 * Dispatcher.InvokeOnUIThread, so that delegate must be assigned before those methods run.
 * GetClipboardText blocks on a task that the UI-thread callback completes through a
 * TaskCompletionSource.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.DataTransfer;
using Windows.Networking;
using Windows.Networking.Connectivity;
using Windows.Networking.Sockets;
using Windows.UI.Popups;

namespace VELLANIX.STUDIO.WSA
{
    public static class WSATools
    {
        public static string Platform
        {
            get
            {
                // DeviceFamily is a string such as "Windows.Desktop".
                return global::Windows.System.Profile.AnalyticsInfo.VersionInfo.DeviceFamily;
            }
        }

        public static string BundleID
        {
            get
            {
                return global::Windows.ApplicationModel.Store.CurrentApp.AppId.ToString();
            }
        }

        public static string BundleVersion
        {
            get
            {
                PackageVersion appInstalledVersion = global::Windows.ApplicationModel.Package.Current.Id.Version;
                // The four version parts are joined with dots, e.g. 1.2.0.0.
                return $"{appInstalledVersion.Major}.{appInstalledVersion.Minor}.{appInstalledVersion.Build}.{appInstalledVersion.Revision}";
            }
        }

        public static void ShowMessageDialog(string text, string title)
        {
            // The dialog is queued on the UI thread, so this method can return before the dialog
            // is shown or dismissed.
            Dispatcher.InvokeOnUIThread(async () =>
             {
                 var msg = new MessageDialog(text, title);
                 await msg.ShowAsync();
             }, false);
        }

        public static string GetClipboardText()
        {
            Task<string> clipboardTextTask = GetClipboardTextAsync();
            // Wait blocks the caller until the UI callback sets a result or an exception; an
            // exception set there comes out of Wait wrapped in an AggregateException.
            clipboardTextTask.Wait();
            return clipboardTextTask.Result;
        }
        internal static Task<string> GetClipboardTextAsync()
        {
           
            // The completion source connects the UI-thread callback to the task returned to the
            // caller.
            var completion = new System.Threading.Tasks.TaskCompletionSource<string>();

            Dispatcher.InvokeOnUIThread(async () =>
            {
                 try
                 {
                     DataPackageView dataView = Windows.ApplicationModel.DataTransfer.Clipboard.GetContent();
                     if (dataView.Contains(StandardDataFormats.Text)) {
                         String text = await dataView.GetTextAsync();
                         completion.SetResult(text);
                     }
                     else
                     {
                         // A clipboard without text gives an empty string, not null.
                         completion.SetResult("");
                     }
                 }
                 catch (System.Exception e)
                 {
                     // Failures are stored in the task, so they reach the caller instead of
                     // escaping the callback.
                     completion.SetException(e);
                 }
             }, false);  
            

            return completion.Task;
        }

        public static void SetClipboardText(string text)
        {
            // The clipboard is set later on the UI thread, so the new text may not be there yet
            // when this method returns.
            Dispatcher.InvokeOnUIThread(() =>
            {
                DataPackage dataPackage = new DataPackage();
                dataPackage.SetText(text);
                global::Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);
            }, false);
        }

        public static string LocalAddress()
        {
            // Loopback is returned when there is no internet profile, no adapter, or no host name
            // on that adapter.
            string ret = "127.0.0.1";
            ConnectionProfile connectionProfile = NetworkInformation.GetInternetConnectionProfile();
            if (connectionProfile != null && connectionProfile.NetworkAdapter != null)
            {
                var hostnames = NetworkInformation.GetHostNames();
                if (hostnames != null && hostnames.Count > 0)
                {
                    foreach (var hostname in hostnames)
                    {
                        if (hostname.IPInformation != null && hostname.IPInformation.NetworkAdapter != null
                            && hostname.IPInformation.NetworkAdapter.NetworkAdapterId == connectionProfile.NetworkAdapter.NetworkAdapterId)
                        {
                            // The loop does not break, so when several host names share the
                            // adapter, the last one listed wins.
                            ret = hostname.CanonicalName;
                        }
                    }
                }
            }
            return ret;
        }

        internal static async Task<string> ResolveDNS(string hostName)
        {
            // Resolves the host name and returns the first remote IPv4 address found; otherwise it
            // returns an empty string.
            IReadOnlyList<EndpointPair> endpointPairs = await DatagramSocket.GetEndpointPairsAsync(new HostName(hostName), "0");
            if (endpointPairs != null && endpointPairs.Count > 0)
            {
                foreach (var item in endpointPairs)
                {
                    if (item != null && item.RemoteHostName != null && item.RemoteHostName.Type == HostNameType.Ipv4)
                    {
                        return item.RemoteHostName.CanonicalName;
                    }
                }
            }
            return string.Empty;
        }

        public static uint IP2UINT(string ipAddress)
        {
            uint ret = 0;
            string[] values = ipAddress.Split('.');
            // Input without exactly four dot-separated parts returns 0.
            if (values.Length == 4)
            {
                int offset = 0;
                foreach (var item in values)
                {
                    ret |= (uint)(Convert.ToByte(item)) << offset;
                    offset += 8;
                }
            }
            return ret;
        }

        public static void Vibrate(double milliseconds)
        {
            // Only devices with a vibration motor have this type; elsewhere, as on a desktop, nothing happens.
            if (global::Windows.Foundation.Metadata.ApiInformation.IsTypePresent("Windows.Phone.Devices.Notification.VibrationDevice"))
            {
                // The duration in milliseconds is turned into a TimeSpan for the vibration call.
                global::Windows.Phone.Devices.Notification.VibrationDevice.GetDefault().Vibrate(TimeSpan.FromMilliseconds(milliseconds));
            }
        }
    }
}
