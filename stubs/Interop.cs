// Stand-ins for the IDE's interop interfaces through which the host sites and runs a custom tool.
namespace Microsoft.VisualStudio.OLE.Interop
{
    public interface IObjectWithSite
    {
        void SetSite(object site);
    }
}

namespace Microsoft.VisualStudio.Shell.Interop
{
    // The custom-tool contract: the host asks for the output's extension, then for its bytes.
    public interface IVsSingleFileGenerator
    {
        string DefaultExtension();

        byte[] Generate(string inputFilePath, string inputFileContents, string defaultNamespace);
    }
}
