using System.Runtime.InteropServices;

namespace AppHostAdminLibrary
{
    [ComImport, TypeIdentifier, Guid("0191775E-BCFF-445A-B4F4-3BDDA54E2816"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppHostPropertyCollection
    {
        /// <summary>
        /// The index is marshalled as a VARIANT, so any boxed value a VARIANT can hold may be
        /// passed.
        /// </summary>
        IAppHostProperty this[[In, MarshalAs(UnmanagedType.Struct)] object cIndex] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

}
