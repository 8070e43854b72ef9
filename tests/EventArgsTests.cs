/*
 * Checks the WebView event wrappers, the enum converter and the singleton base against the stub
 * platform types. Each test builds a stub event args object, wraps it and asserts the copied or
 * derived fields. The starting-event tests pin the custom-scheme rule. When the message query
 * value begins with a listed scheme, it becomes the Uri, the text after the scheme becomes
 * CustomMessage and Cancel is set. Any other address is copied unchanged.
 */
using System;
using System.Collections.Generic;
using VELLANIX.STUDIO.WSA.Controls;
using Xunit;
using Xaml = Windows.UI.Xaml.Controls;

namespace VELLANIX.STUDIO.WSA.Tests
{
    public class EventArgsTests
    {
        private static readonly List<string> schemes = new List<string> { "other://", "myapp://" };

        [Fact]
        public void EnumConverterConvertsByNameAndLogsAndRethrowsAFailure()
        {
            Assert.Equal(WebErrorStatus.NotFound, EnumConverter.Convert<WebErrorStatus>(Windows.Web.WebErrorStatus.NotFound));

            // DayOfWeek has no NotFound member, so the conversion is expected to write the quoted
            // line to standard error and throw ArgumentException. WSAToolsTests.Capture collects
            // that output.
            string error = WSAToolsTests.Capture(() =>
                Assert.Throws<ArgumentException>(() => EnumConverter.Convert<DayOfWeek>(Windows.Web.WebErrorStatus.NotFound)));
            Assert.Contains("Enum converting failed: NotFound -> System.DayOfWeek", error);
        }

        [Fact]
        public void NavigationStartingTurnsAMessageAddressIntoTheCustomUri()
        {
            var args = new WebViewNavigationStartingEventArgs(new Xaml.WebViewNavigationStartingEventArgs
            {
                Uri = new Uri("http://vellanix.studio/wwebview?message=myapp://open/42")
            }, schemes);

            Assert.Equal(new Uri("myapp://open/42"), args.Uri);
            Assert.Equal("open/42", args.CustomMessage);
            Assert.True(args.Cancel);
        }

        [Fact]
        public void NavigationStartingCopiesAnAddressThatMatchesNoScheme()
        {
            var uri = new Uri("http://vellanix.studio/wwebview?message=ftp://x");
            var args = new WebViewNavigationStartingEventArgs(new Xaml.WebViewNavigationStartingEventArgs { Uri = uri }, schemes);

            Assert.Equal(uri, args.Uri);
            Assert.Null(args.CustomMessage);
            Assert.False(args.Cancel);
        }

        [Fact]
        public void NavigationStartingGivesAboutBlankForANullUri()
        {
            // No Uri is set, so the wrapper is expected to fall back to about:blank while still
            // carrying Cancel over from the source.
            var args = new WebViewNavigationStartingEventArgs(new Xaml.WebViewNavigationStartingEventArgs { Cancel = true }, schemes);

            Assert.Equal(new Uri("about:blank"), args.Uri);
            Assert.True(args.Cancel);
        }

        [Fact]
        public void NavigationCompletedAndFailedCopyThePlatformValues()
        {
            var uri = new Uri("http://example.test/");
            var completed = new WebViewNavigationCompletedEventArgs(new Xaml.WebViewNavigationCompletedEventArgs
            {
                IsSuccess = false, Uri = uri, WebErrorStatus = Windows.Web.WebErrorStatus.Timeout
            });
            var failed = new WebViewNavigationFailedEventArgs(new Xaml.WebViewNavigationFailedEventArgs
            {
                Uri = uri, WebErrorStatus = Windows.Web.WebErrorStatus.GatewayTimeout
            });

            Assert.False(completed.IsSuccess);
            Assert.Equal(uri, completed.Uri);
            // Each status is expected to reach the library's own enum under the same member name.
            Assert.Equal(WebErrorStatus.Timeout, completed.WebErrorStatus);
            Assert.Equal(uri, failed.Uri);
            Assert.Equal(WebErrorStatus.GatewayTimeout, failed.WebErrorStatus);
        }

        [Fact]
        public void NotifyCopiesCallingUriAndValue()
        {
            var uri = new Uri("http://example.test/page");
            var args = new NotifyEventArgs(new Xaml.NotifyEventArgs { CallingUri = uri, Value = "ping" });

            Assert.Equal(uri, args.CallingUri);
            Assert.Equal("ping", args.Value);
        }

        /// <summary>
        /// Counts OnCreateInstance calls. The singleton base is expected to call it once, when the
        /// instance is first made.
        /// </summary>
        public class Counter : Singleton<Counter>
        {
            public int Created;

            protected override void OnCreateInstance()
            {
                Created++;
            }
        }

        [Fact]
        public void SingletonMakesOneInstanceOnFirstUse()
        {
            // The instance is static for the process, so this holds only while no other test has
            // touched Counter.Instance first.
            Assert.False(Counter.IsAlive);
            Counter first = Counter.Instance;

            Assert.True(Counter.IsAlive);
            Assert.Same(first, Counter.Instance);
            Assert.Equal(1, first.Created);
        }
    }
}
