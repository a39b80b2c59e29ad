/*
 * COM interop view of a configuration element. It exposes the element's collection, its
 * properties, its child elements and a lookup of a single property by name. TypeIdentifier marks
 * it as an embedded interop type that is matched to the COM interface by its GUID.
 */
using System.Runtime.InteropServices;

namespace AppHostAdminLibrary
{
    [ComImport, TypeIdentifier, Guid("64FF8CCC-B287-4DAE-B08A-A72CBF45F453"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppHostElement
    {
        IAppHostElementCollection Collection { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IAppHostPropertyCollection Properties { [return: MarshalAs(UnmanagedType.Interface)] get; }
        IAppHostChildElementCollection ChildElements { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        IAppHostProperty GetPropertyByName([In, MarshalAs(UnmanagedType.BStr)] string bstrSubName);
    }

}
