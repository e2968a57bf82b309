// Replacement for System.Design's System.Data.Design.TypedDataSetGenerator: Mono's reads its first argument
// as a file path, while the generators hand it the schema's text.
namespace System.Data.Design
{
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.IO;

    public static class TypedDataSetGenerator
    {
        #region Generate method
        // Writes the typed DataSet classes of the schema into mainNamespace; System.Data's generator does the work.
        public static void Generate(string inputFileContent, CodeCompileUnit compileUnit, CodeNamespace mainNamespace, CodeDomProvider codeProvider)
        {
            DataSet dataSet = new DataSet();
            dataSet.ReadXmlSchema(new StringReader(inputFileContent));
#pragma warning disable 618
            System.Data.TypedDataSetGenerator.Generate(dataSet, mainNamespace, codeProvider.CreateGenerator());
#pragma warning restore 618
        }
        #endregion
    }
}
