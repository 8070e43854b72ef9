using System;

namespace Webkit2Windows
{
    public static class Debug
    {
        /// <summary>
        /// Writes the formatted message as a line to standard error.
        /// </summary>
        public static void LogError(string format, params object[] args)
        {
            Console.Error.WriteLine(format, args);
        }
    }
}
