// Stand-in for the Windows Runtime: the device family, which the host may set, "Windows.Desktop" at first.
namespace Windows.System.Profile
{
    public class AnalyticsVersionInfo
    {
        public string DeviceFamily { get; set; } = "Windows.Desktop";
    }

    public static class AnalyticsInfo
    {
        public static AnalyticsVersionInfo VersionInfo { get; } = new AnalyticsVersionInfo();
    }
}
