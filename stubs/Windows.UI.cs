// Stand-in for the Windows Runtime: the WebView event args that src/ wraps, filled in by the caller's
// WebView, and a message dialog that writes its title and content to standard output.
using System;
using System.Threading.Tasks;
using Windows.Web;

namespace Windows.UI.Xaml.Controls
{
    public class NotifyEventArgs
    {
        public Uri CallingUri { get; set; }
        public string Value { get; set; }
    }

    public class WebViewNavigationCompletedEventArgs
    {
        public bool IsSuccess { get; set; }
        public Uri Uri { get; set; }
        public WebErrorStatus WebErrorStatus { get; set; }
    }

    public class WebViewNavigationFailedEventArgs
    {
        public Uri Uri { get; set; }
        public WebErrorStatus WebErrorStatus { get; set; }
    }

    public class WebViewNavigationStartingEventArgs
    {
        public bool Cancel { get; set; }
        public Uri Uri { get; set; }
    }
}

namespace Windows.UI.Popups
{
    public class MessageDialog
    {
        private readonly string content;
        private readonly string title;

        public MessageDialog(string content, string title)
        {
            this.content = content;
            this.title = title;
        }

        public Task ShowAsync()
        {
            Console.WriteLine($"[{title}] {content}");
            return Task.CompletedTask;
        }
    }
}
