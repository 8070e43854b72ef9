/*
 * Tests WSATools against the Windows stubs by setting the stubs' static inputs and reading
 * results, in places by capturing console output. The constructor resets the UI-thread delegate to
 * run actions inline, because a test may replace it. Capture points both console writers at one
 * StringWriter and restores them in finally, even when the action throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using VELLANIX.STUDIO.WSA;
using Windows.ApplicationModel;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.Store;
using Windows.Networking.Connectivity;
using Xunit;

// The tests share static state (Dispatcher, the clipboard, Console), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELLANIX.STUDIO.WSA.Tests
{
    public class WSAToolsTests
    {
        public WSAToolsTests()
        {
            Dispatcher.InvokeOnUIThread = (action, wait) => action();
        }

        internal static string Capture(Action action)
        {
            TextWriter output = Console.Out, error = Console.Error;
            var writer = new StringWriter();
            Console.SetOut(writer);
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(error);
            }
            return writer.ToString();
        }

        [Fact]
        public void AppInfoReadsDeviceFamilyStoreIdAndPackageVersion()
        {
            Guid appId = Guid.NewGuid();
            CurrentApp.AppId = appId;
            Package.Current.Id.Version = new PackageVersion { Major = 1, Minor = 2, Build = 3, Revision = 4 };

            Assert.Equal("Windows.Desktop", WSATools.Platform);
            Assert.Equal(appId.ToString(), WSATools.BundleID);
            Assert.Equal("1.2.3.4", WSATools.BundleVersion);
        }

        [Fact]
        public void MessageDialogIsShownThroughTheUIThreadWithoutWaiting()
        {
            bool? waited = null;
            // Records the wait flag before running the action, so the test can check that
            // ShowMessageDialog asks not to wait.
            Dispatcher.InvokeOnUIThread = (action, wait) => { waited = wait; action(); };

            string output = Capture(() => WSATools.ShowMessageDialog("Saved.", "Notice"));

            Assert.False(waited);
            Assert.Contains("Notice", output);
            Assert.Contains("Saved.", output);
        }

        [Fact]
        public void ClipboardGivesBackTheTextSetAndEmptyWhenItHoldsNoText()
        {
            WSATools.SetClipboardText("copied text");
            Assert.Equal("copied text", WSATools.GetClipboardText());

            // An empty package holds no Text entry, and GetClipboardText is expected to give an
            // empty string rather than throw.
            Clipboard.SetContent(new DataPackage());
            Assert.Equal("", WSATools.GetClipboardText());

            // While Denied is set, the stub throws on GetContent. The task is expected to carry
            // that exception instead of throwing. Denied is reset before asserting, so later tests
            // can read the clipboard.
            Clipboard.Denied = true;
            Task<string> denied = WSATools.GetClipboardTextAsync();
            Clipboard.Denied = false;
            Assert.IsType<UnauthorizedAccessException>(denied.Exception?.InnerException);
        }

        [Fact]
        public void LocalAddressIsTheLastAddressOfTheInternetAdapter()
        {
            ConnectionProfile profile = NetworkInformation.GetInternetConnectionProfile();
            // Expects the last host name whose adapter id matches the internet profile's. When the
            // stub finds no up, non-loopback adapter with a gateway, it expects 127.0.0.1.
            string expected = profile == null ? "127.0.0.1" : NetworkInformation.GetHostNames()
                .Last(h => h.IPInformation.NetworkAdapter.NetworkAdapterId == profile.NetworkAdapter.NetworkAdapterId).CanonicalName;

            Assert.Equal(expected, WSATools.LocalAddress());
        }

        /// <summary>
        /// ::1 resolves to just that IPv6 address, so no IPv4 is found and an empty string is
        /// expected. localhost is expected to give its IPv4 loopback.
        /// </summary>
        [Theory]
        [InlineData("localhost", "127.0.0.1")]
        [InlineData("::1", "")]
        public async Task ResolveDNSGivesTheFirstIPv4Address(string hostName, string expected)
        {
            Assert.Equal(expected, await WSATools.ResolveDNS(hostName));
        }

        [Fact]
        public void IP2UINTPacksFourPartsLowByteFirst()
        {
            // 1 lands in bits 0–7 and 4 in bits 24–31, giving 0x04030201. A string without four
            // parts is expected to give 0.
            Assert.Equal(0x04030201u, WSATools.IP2UINT("1.2.3.4"));
            Assert.Equal(0u, WSATools.IP2UINT("1.2.3"));
        }

        [Fact]
        public void VibrateRunsTheVibrationDevice()
        {
            // The vibration stub prints the duration in milliseconds, so "200 ms" shows the value
            // reached it unchanged.
            Assert.Contains("200 ms", Capture(() => WSATools.Vibrate(200)));
        }
    }
}
