// Stand-in for Unity's engine: UnityEngine.Vector2.
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Two floats, printed with one decimal each.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
        }
    }
}
