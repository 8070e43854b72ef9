/*
 * Holds settable delegates that run an action on the app or UI thread.
 */
using System;

namespace VELLANIX.STUDIO.WSA
{
    public static class Dispatcher
    {
        public static Action<System.Action, bool> InvokeOnAppThread { get; set; }
        public static Action<System.Action, bool> InvokeOnUIThread { get; set; }
    }
}
