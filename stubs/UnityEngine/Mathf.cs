// Stand-in for Unity's engine: UnityEngine.Mathf.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float value)
        {
            return Math.Abs(value);
        }

        public static float Clamp01(float value)
        {
            return value < 0f ? 0f : (value > 1f ? 1f : value);
        }

        /// <summary>Between a and b; t is clamped to 0..1.</summary>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        /// <summary>The largest value; 0 for none.</summary>
        public static int Max(params int[] values)
        {
            int result = 0;
            for (int i = 0; i < values.Length; i++)
            {
                if (i == 0 || values[i] > result)
                {
                    result = values[i];
                }
            }
            return result;
        }

        public static float Min(float a, float b)
        {
            return a < b ? a : b;
        }

        /// <summary>To the nearest whole number, halves to even (as System.Math.Round).</summary>
        public static float Round(float value)
        {
            return (float)Math.Round(value);
        }
    }
}
