namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: "new Application()" creates the class named in CoClass.
    /// </summary>
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass)), TypeIdentifier]
    public interface Application : _Application
    {
    }
}
