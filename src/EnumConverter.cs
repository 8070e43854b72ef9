/*
 * Converts a value of one enum type to another by matching member names, logging before rethrowing
 * when the name is missing.
 */
using System;
using Webkit2Windows;

namespace VELLANIX.STUDIO.WSA
{
    public class EnumConverter
    {
        public static T Convert<T>(Enum enm)
        {
            try
            {
                return (T)Enum.Parse(typeof(T), enm.ToString());
            }
            catch (Exception e)
            {
                Debug.LogError("Enum converting failed: {0} -> {1}", enm, typeof(T));
                throw e;
            }
        }
    }
}
