// Stand-in for the Windows API Code Pack (not served by any registry): only the library types and members that the
// program's copies of the Code Pack call. The P/Invoke and COM declarations are those of Windows; on Linux they fail
// at run time (DllNotFoundException, COMException), as the real library would.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using MS.WindowsAPICodePack.Internal;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    /// <summary>Identifies a shell property: a format GUID and a property id.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PropertyKey : IEquatable<PropertyKey>
    {
        private Guid formatId;
        private int propertyId;

        public PropertyKey(Guid formatId, int propertyId)
        {
            this.formatId = formatId;
            this.propertyId = propertyId;
        }

        public PropertyKey(string formatId, int propertyId)
        {
            this.formatId = new Guid(formatId);
            this.propertyId = propertyId;
        }

        public Guid FormatId { get { return formatId; } }
        public int PropertyId { get { return propertyId; } }

        public bool Equals(PropertyKey other) { return other.formatId == formatId && other.propertyId == propertyId; }
        public override bool Equals(object obj) { return obj is PropertyKey && Equals((PropertyKey)obj); }
        public override int GetHashCode() { return formatId.GetHashCode() ^ propertyId; }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}, {1}", formatId.ToString("B"), propertyId);
        }
        public static bool operator ==(PropertyKey propKey1, PropertyKey propKey2) { return propKey1.Equals(propKey2); }
        public static bool operator !=(PropertyKey propKey1, PropertyKey propKey2) { return !propKey1.Equals(propKey2); }
    }

    /// <summary>A PROPVARIANT, for the values the program's copies hand to a property store.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public sealed class PropVariant : IDisposable
    {
        private const ushort VT_EMPTY = 0;
        private const ushort VT_BOOL = 11;
        private const ushort VT_I4 = 3;
        private const ushort VT_LPWSTR = 31;

        [FieldOffset(0)] private ushort valueType;
        [FieldOffset(8)] private IntPtr ptr;
        [FieldOffset(8)] private int int32;
        [FieldOffset(8)] private short int16;

        public PropVariant() { }

        public PropVariant(string value)
        {
            if (value == null) throw new ArgumentNullException("value");
            valueType = VT_LPWSTR;
            ptr = Marshal.StringToCoTaskMemUni(value);
        }

        public PropVariant(bool value)
        {
            valueType = VT_BOOL;
            int16 = (short)(value ? -1 : 0);
        }

        public PropVariant(int value)
        {
            valueType = VT_I4;
            int32 = value;
        }

        public System.Runtime.InteropServices.VarEnum VarType { get { return (System.Runtime.InteropServices.VarEnum)valueType; } }
        public bool IsNullOrEmpty { get { return valueType == VT_EMPTY || valueType == 1; } }

        public object Value
        {
            get
            {
                switch (valueType)
                {
                    case VT_LPWSTR: return Marshal.PtrToStringUni(ptr);
                    case VT_BOOL: return int16 != 0;
                    case VT_I4: return int32;
                    default: return null;
                }
            }
        }

        public void Dispose()
        {
            // The strings this class allocates are freed here; other kinds go to PropVariantClear.
            if (valueType == VT_LPWSTR) Marshal.FreeCoTaskMem(ptr);
            else if (valueType != VT_EMPTY && valueType != VT_BOOL && valueType != VT_I4) PropVariantNativeMethods.PropVariantClear(this);
            valueType = VT_EMPTY;
            ptr = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        ~PropVariant() { Dispose(); }
    }

    internal static class PropVariantNativeMethods
    {
        [DllImport("Ole32.dll", PreserveSig = false)]
        internal static extern void PropVariantClear([In, Out] PropVariant pvar);

        [DllImport("propsys.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int PSGetNameFromPropertyKey(ref PropertyKey propkey, [Out, MarshalAs(UnmanagedType.LPWStr)] out string ppszCanonicalName);
    }

    /// <summary>The shell's IPropertyStore.</summary>
    [ComImport, Guid("886D8EEB-8CF2-4446-8D02-CDBA1DBDCF99"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPropertyStore
    {
        [PreserveSig] HResult GetCount([Out] out uint propertyCount);
        [PreserveSig] HResult GetAt([In] uint propertyIndex, out PropertyKey key);
        [PreserveSig] HResult GetValue([In] ref PropertyKey key, [Out] PropVariant pv);
        [PreserveSig] HResult SetValue([In] ref PropertyKey key, [In] PropVariant pv);
        [PreserveSig] HResult Commit();
    }

    /// <summary>Describes one shell property; the canonical name comes from the Windows property system.</summary>
    public class ShellPropertyDescription : IDisposable
    {
        private readonly PropertyKey propertyKey;
        private string canonicalName;

        public ShellPropertyDescription(PropertyKey key)
        {
            propertyKey = key;
        }

        public PropertyKey PropertyKey { get { return propertyKey; } }

        public string CanonicalName
        {
            get
            {
                if (canonicalName == null)
                {
                    PropertyKey key = propertyKey;
                    PropVariantNativeMethods.PSGetNameFromPropertyKey(ref key, out canonicalName);
                }
                return canonicalName;
            }
        }

        public void Dispose() { GC.SuppressFinalize(this); }
    }
}
