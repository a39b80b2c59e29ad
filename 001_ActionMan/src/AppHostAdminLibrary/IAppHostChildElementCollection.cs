/*
 * COM interop view of an element's child collection; its indexer takes a VARIANT index and returns
 * the matching element.
 */
using System.Runtime.InteropServices;

namespace AppHostAdminLibrary
{
    [ComImport, TypeIdentifier, Guid("08A90F5F-0702-48D6-B45F-02A9885A9768"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppHostChildElementCollection
    {
        IAppHostElement this[[In, MarshalAs(UnmanagedType.Struct)] object cIndex] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

}
