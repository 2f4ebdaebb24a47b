// Boo.Lang.Runtime and UnityScript.Lang replacements: small working replacements, written from the
// game's calls, of the runtime members that decompiled UnityScript code calls. The real libraries
// ship inside Unity and are not served here.
using System;
using System.Collections;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Converts a value to the type asked for; null stays null.</summary>
        public static object Coerce(object value, Type toType) =>
            value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);

        public static T Coerce<T>(object value) => (T)Coerce(value, typeof(T));

        /// <summary>UnityScript's +: string concatenation when either side is a string, else numeric addition.</summary>
        public static object op_Addition(object left, object right)
        {
            if (left is string || right is string) return Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
            return Convert.ToDouble(left, CultureInfo.InvariantCulture) + Convert.ToDouble(right, CultureInfo.InvariantCulture);
        }

        /// <summary>A new array of the element type holding the items of both arrays.</summary>
        public static Array AddArrays(Type elementType, Array left, Array right)
        {
            var result = Array.CreateInstance(elementType, left.Length + right.Length);
            Array.Copy(left, 0, result, 0, left.Length);
            Array.Copy(right, 0, result, left.Length, right.Length);
            return result;
        }
    }
}

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(Array array) => array.Length;
    }

    public static class UnityBuiltins
    {
        /// <summary>UnityScript's parseFloat: the number a string starts with, NaN when there is none.</summary>
        public static float parseFloat(string value)
        {
            value = (value ?? "").Trim();
            int end = value.Length;
            while (end > 0)
            {
                if (float.TryParse(value.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
                end--;
            }
            return float.NaN;
        }
    }
}
