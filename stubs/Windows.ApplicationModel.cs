// Stand-in for the Windows Runtime: the package version and store app id that the host sets, as its
// manifest and store listing would give them, and this process's clipboard, holding the last package set;
// a test can deny reading it, as Windows does for an app out of the foreground.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Windows.ApplicationModel
{
    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }

    public class PackageId
    {
        public PackageVersion Version { get; set; }
    }

    public class Package
    {
        public static Package Current { get; } = new Package();
        public PackageId Id { get; } = new PackageId();
    }
}

namespace Windows.ApplicationModel.Store
{
    public static class CurrentApp
    {
        public static Guid AppId { get; set; }
    }
}

namespace Windows.ApplicationModel.DataTransfer
{
    public static class StandardDataFormats
    {
        public static string Text { get; } = "Text";
    }

    public class DataPackage
    {
        internal readonly Dictionary<string, object> Data = new Dictionary<string, object>();

        public void SetText(string value)
        {
            Data[StandardDataFormats.Text] = value;
        }
    }

    public class DataPackageView
    {
        private readonly DataPackage package;

        internal DataPackageView(DataPackage package)
        {
            this.package = package;
        }

        public bool Contains(string formatId)
        {
            return package.Data.ContainsKey(formatId);
        }

        public Task<string> GetTextAsync()
        {
            return Task.FromResult((string)package.Data[StandardDataFormats.Text]);
        }
    }

    public static class Clipboard
    {
        private static DataPackage content = new DataPackage();

        public static bool Denied { get; set; }

        public static DataPackageView GetContent()
        {
            if (Denied)
            {
                throw new UnauthorizedAccessException("The clipboard can't be read out of the foreground.");
            }
            return new DataPackageView(content);
        }

        public static void SetContent(DataPackage content)
        {
            Clipboard.content = content ?? new DataPackage();
        }
    }
}
