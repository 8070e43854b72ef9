/*
 * Copies the calling URI and value from a XAML web view notification into a read-only wrapper.
 */
using System;

namespace VELLANIX.STUDIO.WSA
{
    public class NotifyEventArgs
    {
        public Uri CallingUri { get; private set; }
        public String Value { get; private set; }

        public NotifyEventArgs(Windows.UI.Xaml.Controls.NotifyEventArgs args)
        {
            CallingUri = args.CallingUri;
            Value = args.Value;
        }
    }
}
