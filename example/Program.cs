/*
 * Runs the library's features once from the console. The Dispatcher delegates run each action
 * inline on the calling thread, and the package version and store id are set before the info reads
 * that print them. It then prints the app info, makes a clipboard round trip, shows a dialog,
 * prints the local address and a packed address, and vibrates. Last, it wraps three sample WebView
 * events and prints the fields the wrappers derive.
 */
using System;
using System.Collections.Generic;
using VELLANIX.STUDIO.WSA;
using VELLANIX.STUDIO.WSA.Controls;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Store;
using Xaml = Windows.UI.Xaml.Controls;

// Does the host app's part: assigns the Dispatcher, gives the manifest's values, hands on WebView events.
Dispatcher.InvokeOnAppThread = (action, wait) => action();
// Both delegates ignore the wait flag, so work meant for either thread runs synchronously on the
// console thread.
Dispatcher.InvokeOnUIThread = (action, wait) => action();
Package.Current.Id.Version = new PackageVersion { Major = 1, Minor = 0, Build = 2, Revision = 0 };
CurrentApp.AppId = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");

Console.WriteLine($"Platform: {WSATools.Platform}");
Console.WriteLine($"BundleID: {WSATools.BundleID}");
Console.WriteLine($"BundleVersion: {WSATools.BundleVersion}");

// The first command-line argument, if given, becomes the clipboard text that the next line reads
// back.
WSATools.SetClipboardText(args.Length > 0 ? args[0] : "Hello from the clipboard");
Console.WriteLine($"Clipboard: {WSATools.GetClipboardText()}");
WSATools.ShowMessageDialog("The example ran every job.", "Example");
Console.WriteLine($"LocalAddress: {WSATools.LocalAddress()}");
// The tests expect the first part in the lowest byte, which for this address gives 0x0A01A8C0.
Console.WriteLine($"IP2UINT(192.168.1.10): {WSATools.IP2UINT("192.168.1.10")}");
WSATools.Vibrate(200);

var starting = new WebViewNavigationStartingEventArgs(new Xaml.WebViewNavigationStartingEventArgs
{
    Uri = new Uri("http://vellanix.studio/wwebview?message=myapp://greet/world")
}, new List<string> { "myapp://" });
Console.WriteLine($"Navigation starting: Uri {starting.Uri}, CustomMessage {starting.CustomMessage}, Cancel {starting.Cancel}");

var completed = new WebViewNavigationCompletedEventArgs(new Xaml.WebViewNavigationCompletedEventArgs
{
    IsSuccess = false, Uri = new Uri("http://example.test/"), WebErrorStatus = Windows.Web.WebErrorStatus.NotFound
});
Console.WriteLine($"Navigation completed: IsSuccess {completed.IsSuccess}, Uri {completed.Uri}, WebErrorStatus {completed.WebErrorStatus}");

var notify = new NotifyEventArgs(new Xaml.NotifyEventArgs { CallingUri = new Uri("http://example.test/"), Value = "ping" });
Console.WriteLine($"Script notify: CallingUri {notify.CallingUri}, Value {notify.Value}");
