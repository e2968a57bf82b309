// Stand-in for the IDE's standard typed-DataSet generator, which BaseCodeGeneratorWithSite loads by name.
namespace Stubs
{
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Data.Design;
    using System.IO;
    using System.Text;

    public class StandardDataSetGenerator
    {
        #region Private members
        private readonly CodeDomProvider codeProvider;
        private readonly string fileNameSpace;
        #endregion

        #region Constructor
        public StandardDataSetGenerator(CodeDomProvider codeProvider, string fileNameSpace)
        {
            this.codeProvider = codeProvider;
            this.fileNameSpace = fileNameSpace;
        }
        #endregion

        #region GenerateCode method
        // Non-public, as the generator reaches it by reflection.
        protected byte[] GenerateCode(string inputFileName, string inputFileContent)
        {
            CodeCompileUnit compileUnit = new CodeCompileUnit();
            CodeNamespace nmspace = new CodeNamespace(fileNameSpace);
            compileUnit.Namespaces.Add(nmspace);
            TypedDataSetGenerator.Generate(inputFileContent, compileUnit, nmspace, codeProvider);

            StringWriter sw = new StringWriter();
            codeProvider.GenerateCodeFromCompileUnit(compileUnit, sw, null);
            return Encoding.UTF8.GetBytes(sw.ToString());
        }
        #endregion
    }
}
