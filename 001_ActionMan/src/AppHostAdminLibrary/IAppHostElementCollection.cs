/*
 * COM interop view of an element collection, with Count, a VARIANT indexer and methods to add,
 * delete and create elements. AddElement's position defaults to -1, and CreateNewElement's name
 * defaults to an empty string.
 */
using System.Runtime.InteropServices;

namespace AppHostAdminLibrary
{
    [ComImport, TypeIdentifier, Guid("C8550BFF-5281-4B1E-AC34-99B6FA38464D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppHostElementCollection
    {
        uint Count { get; }
        IAppHostElement this[[In, MarshalAs(UnmanagedType.Struct)] object cIndex] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        void AddElement([In, MarshalAs(UnmanagedType.Interface)] IAppHostElement pElement, [In] int cPosition = -1);
        void DeleteElement([In, MarshalAs(UnmanagedType.Struct)] object cIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        IAppHostElement CreateNewElement([In, MarshalAs(UnmanagedType.BStr)] string bstrElementName = "");
    }

}
