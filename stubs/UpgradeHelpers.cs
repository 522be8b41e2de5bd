// Replacement for the UpgradeHelpers support library, which no registry serves: the members DorsaNex calls.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace UpgradeHelpers.SupportHelper
{
    public static class Support
    {
        /// <summary>
        /// There is no COM here: creates the loaded class whose ProgId attribute or full name is progId,
        /// and fails as COM does when none is.
        /// </summary>
        public static dynamic CreateObject(string progId, string serverName = "", bool unused = false)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (var t in types)
                {
                    if (t == null || t.IsAbstract) continue;
                    var attr = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
                    if (string.Equals(attr?.Value, progId, StringComparison.OrdinalIgnoreCase) || string.Equals(t.FullName, progId, StringComparison.OrdinalIgnoreCase))
                        return Activator.CreateInstance(t);
                }
            }
            throw new COMException("Cannot create ActiveX component: " + progId, unchecked((int)0x800A01AD));
        }
    }
}

namespace UpgradeHelpers.Helpers
{
    public static class ReflectionHelper
    {
        public static Cursor CursorDefault { get { return Cursors.Default; } }

        public static T GetPrimitiveValue<T>(object value)
        {
            if (value == null || value is DBNull) return default(T);
            if (value is T t) return t;
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}

namespace UpgradeHelpers.DB
{
    public static class DbConnectionHelper
    {
        static readonly Dictionary<DbConnection, int> timeouts = new Dictionary<DbConnection, int>();

        /// <summary>Keeps the command timeout for commands made on that connection.</summary>
        public static void SetCommandTimeOut(DbConnection connection, int timeout)
        {
            timeouts[connection] = timeout;
        }
    }
}
