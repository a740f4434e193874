using System.Security;

namespace Microsoft.WindowsAPICodePack.Shell
{
    /// <summary>
    /// Native Point
    /// </summary>
    public struct NativePoint
    {
        private int x, y;

        [SecuritySafeCritical]
        static NativePoint()
        {
            global::CALVETO.Framework.IMessagesExtensions.RegisterAssemblyResolver();
        }

        /// <summary>
        /// Creates a NativePoint with given x, y coordinates
        /// </summary>
        public NativePoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// X coordinate
        /// </summary>
        public int X { get { return x; } set { this.x = value; } }

        /// <summary>
        /// Y coordinate
        /// </summary>
        public int Y { get { return y; } set { this.y = value; } }

        /// <summary>
        /// Equality compares only the two coordinates, so any two points with the same X and Y are
        /// equal.
        /// </summary>
        public static bool operator ==(NativePoint first, NativePoint second)
        {
            return (first.X == second.X && first.Y == second.Y);
        }

        public static bool operator !=(NativePoint first, NativePoint second)
        {
            return !(first == second);
        }

        public override bool Equals(object obj)
        {
            // The type test runs before the unbox, so a null or any other boxed type returns false
            // instead of throwing.
            return obj != null
                   && (obj is NativePoint) && this == ((NativePoint)obj);
        }

        /// <summary>
        /// Helps in hashing, for example while storing struct in a hashtable
        /// </summary>
        /// <returns>int</returns>
        public override int GetHashCode()
        {
            // For example, point (1, 2) hashes to 1 * 31 + 2 = 33. Large values wrap silently,
            // because arithmetic is unchecked by default.
            int hash = x.GetHashCode();
            hash = hash * 31 + y.GetHashCode();
            return hash;
        }
    }
}
