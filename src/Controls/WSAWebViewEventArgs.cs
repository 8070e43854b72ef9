using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace VELLANIX.STUDIO.WSA.Controls
{

    /// <summary>
    ///     Navigation has completed in the WebView.
    /// </summary>
    public class WebViewNavigationCompletedEventArgs
    {
        /// <summary>
        ///     <c>true</c> if the navigation did not result in an error page being loaded, otherwise <c>false</c>.
        /// </summary>
        public bool IsSuccess { get; private set; }

        /// <summary>
        ///     The URI of the resource to load. This value may differ from the value of <c>Uri</c> if the requested URI
        ///     was redirected.
        /// </summary>
        public Uri Uri { get; private set; }

        /// <summary>
        ///     The <c>WebError</c> status code if the navigation did not result in an error page being loaded.
        /// </summary>
        public WebErrorStatus WebErrorStatus { get; private set; }

        public WebViewNavigationCompletedEventArgs(Windows.UI.Xaml.Controls.WebViewNavigationCompletedEventArgs args)
        {
            IsSuccess = args.IsSuccess;
            Uri = args.Uri == null ? new Uri("about:blank") : args.Uri;
            this.WebErrorStatus = EnumConverter.Convert<WebErrorStatus>(args.WebErrorStatus);
        }
    }

    /// <summary>
    ///     Navigation has failed in the WebView.
    /// </summary>
    public class WebViewNavigationFailedEventArgs
    {
        /// <summary>
        ///     Gets the URI of the resource that could not be loaded.
        /// </summary>
        public Uri Uri { get; }

        /// <summary>
        ///     Gets the WebError code.
        /// </summary>
        public WebErrorStatus WebErrorStatus { get; private set; }

        public WebViewNavigationFailedEventArgs(Windows.UI.Xaml.Controls.WebViewNavigationFailedEventArgs args)
        {
            Uri = args.Uri == null ? new Uri("about:blank") : args.Uri;
            this.WebErrorStatus = EnumConverter.Convert<WebErrorStatus>(args.WebErrorStatus);
        }

    }

    /// <summary>
    ///     Navigation is initiating in the WebView. The host can choose to cancel navigation.
    /// </summary>
    public class WebViewNavigationStartingEventArgs
    {
        /// <summary>
        ///     <c>true</c> to cancel the navigation; otherwise <c>false</c>.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        ///     The URI of the resource to be loaded.
        /// </summary>
        public Uri Uri { get; private set; }

        /// <summary>
        ///     If demanded URI contains custom scheme, this will be url that specified after scheme
        /// </summary>
        public string CustomMessage { get; private set; }

        public WebViewNavigationStartingEventArgs(Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs args, List<string> urlSchemes)
        {
            Cancel = args.Cancel;
            // A null platform Uri is replaced with about:blank so Uri.ToString() below never runs
            // on null.
            Uri = args.Uri == null ? new Uri("about:blank") : args.Uri;
            // An empty scheme list leaves Cancel, Uri and CustomMessage as copied, with
            // CustomMessage null.
            foreach (string scheme in urlSchemes)
            {
                // The scheme is escaped, so any regex metacharacters in it match as literal text.
                string pattern = $@"^http://vellanix.studio/wwebview\?message={Regex.Escape(scheme)}(?<arguments>.*)$";
                // The match runs against Uri.ToString(), which can differ from the raw address, so
                // the message text is taken as that string shows it.
                Group group = Regex.Match(Uri.ToString(), pattern).Groups["arguments"];
                if (group.Success)
                {
                    // Rebuilds the address as scheme plus message, so Uri then reports the custom
                    // address rather than the wrapper page address.
                    Uri = new Uri(scheme + group.Value);
                    CustomMessage = group.Value;
                    // A matched message link is always cancelled, overriding whatever Cancel the
                    // platform args carried.
                    Cancel = true;
                    // The first matching scheme wins, in list order; later schemes are not tried
                    // once one matches.
                    return;
                }
            }
        }
    }
}
