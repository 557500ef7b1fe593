/*
 * Flag helpers for enums backed by int: Has and Is test values and return false on any cast
 * failure, while Add and Remove build a new value of type T and wrap cast failures in
 * ArgumentException.
 */
using System;

namespace TradeDiary.Framework.Utils
{
    public static class EnumerationExtensions
    {
        public static bool Has<T>(this Enum type, T value)
        {
            try
            {
                // All bits of value must be present: Flags 5 with value 4 gives 5 & 4 = 4, so
                // true; value 0 always yields true.
                return (((int)(object)type & (int)(object)value) == (int)(object)value);
            }
            catch
            {
                return false;
            }
        }

        public static bool Is<T>(this Enum type, T value)
        {
            try
            {
                return (int)(object)type == (int)(object)value;
            }
            catch
            {
                return false;
            }
        }

        public static T Add<T>(this Enum type, T value)
        {
            try
            {
                return (T)(object)((int)(object)type | (int)(object)value);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(
                    string.Format(
                        "Could not append value from enumerated type '{0}'.",
                        typeof(T).Name
                        ), ex);
            }
        }

        public static T Remove<T>(this Enum type, T value)
        {
            try
            {
                // Clears every bit of value: 5 & ~4 = 1, and removing a bit that is absent leaves
                // the value unchanged.
                return (T)(object)((int)(object)type & ~(int)(object)value);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(
                    string.Format(
                        "Could not remove value from enumerated type '{0}'.",
                        typeof(T).Name
                        ), ex);
            }
        }
    }
}
