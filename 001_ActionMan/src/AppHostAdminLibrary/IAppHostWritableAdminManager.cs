using System.Runtime.InteropServices;

namespace AppHostAdminLibrary
{
    /// <summary>
    /// Hands out the first element of a configuration section and commits the changes made to it.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("FA7660F6-7B3F-4237-A8BF-ED0AD0DCBBD9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppHostWritableAdminManager
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IAppHostElement GetAdminSection([In, MarshalAs(UnmanagedType.BStr)] string bstrSectionName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
        void CommitChanges();
    }

    /// <summary>
    /// The admin manager's coclass: new WritableAdminManager() creates the class that CoClass names.
    /// </summary>
    [ComImport, Guid("FA7660F6-7B3F-4237-A8BF-ED0AD0DCBBD9"), CoClass(typeof(WritableAdminManagerClass))]
    public interface WritableAdminManager : IAppHostWritableAdminManager
    {
    }

}
