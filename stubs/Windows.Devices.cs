// Stand-in for the Windows Runtime: type presence read from this assembly, and a vibration device that
// writes each vibration's duration to standard output.
using System;

namespace Windows.Foundation.Metadata
{
    public static class ApiInformation
    {
        public static bool IsTypePresent(string typeName)
        {
            return typeof(ApiInformation).Assembly.GetType(typeName) != null;
        }
    }
}

namespace Windows.Phone.Devices.Notification
{
    public class VibrationDevice
    {
        public static VibrationDevice GetDefault()
        {
            return new VibrationDevice();
        }

        public void Vibrate(TimeSpan duration)
        {
            Console.WriteLine($"VibrationDevice: vibrating for {duration.TotalMilliseconds} ms");
        }
    }
}
