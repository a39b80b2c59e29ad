using System.Runtime.InteropServices;

namespace AppHostAdminLibrary
{
    /// <summary>
    /// TypeIdentifier makes this a type-equivalent declaration matched by GUID; members must keep
    /// the COM vtable order.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("ED35F7A1-5024-4E7B-A44D-07DDAF4B524D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppHostProperty
    {
        /// <summary>
        /// The value travels as a VARIANT.
        /// </summary>
        object Value { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

}
