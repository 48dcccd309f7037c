using System.Runtime.InteropServices;

namespace JalraTec
{
    // The event interfaces named by [ComSourceInterfaces]; neither class raises events.
    [Guid("91496d61-d97a-4455-ad65-fcfdf672c62c")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssemblyResolverEvents
    {
    }

    [Guid("ffd65f74-4884-43c9-addf-12051702032c")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PdfExtractorEvents
    {
    }
}
