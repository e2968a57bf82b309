namespace Microsoft.VisualStudio.LinqEnabledDataSetGenerator
{
    using System;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Text;
    using Microsoft.VisualStudio.OLE.Interop;
    using Microsoft.VisualStudio.Shell.Interop;

	// Base of a custom tool: keeps the site and namespace the host hands in and gives the
	// generator the services and the standard DataSet generator it builds on.

	#region BaseCodeGeneratorWithSite class
	abstract class BaseCodeGeneratorWithSite : IVsSingleFileGenerator, IObjectWithSite
	{
		#region Private members
		// Assembly-qualified name of the host's standard DataSet generator.
		private const string VSDesignerGeneratorTypeName = "Stubs.StandardDataSetGenerator, Stubs";
		private object site;
		private string fileNameSpace;
		#endregion

		#region SetSite method
		public void SetSite(object site)
		{
			this.site = site;
		}
		#endregion
		#region SiteServiceProvider property
		protected IServiceProvider SiteServiceProvider
		{
			get { return site as IServiceProvider; }
		}
		#endregion
		#region CodeProvider property
		protected CodeDomProvider CodeProvider
		{
			get { return (CodeDomProvider)SiteServiceProvider.GetService(typeof(CodeDomProvider)); }
		}
		#endregion
		#region FileNameSpace property
		protected string FileNameSpace
		{
			get { return fileNameSpace; }
		}
		#endregion
		#region VSDesignerGeneratorType property
		protected Type VSDesignerGeneratorType
		{
			get { return Type.GetType(VSDesignerGeneratorTypeName, true); }
		}
		#endregion
		#region VSDesignerGeneratorInstance property
		// Made for the project's language and namespace, so its code matches what the host expects.
		protected object VSDesignerGeneratorInstance
		{
			get { return Activator.CreateInstance(VSDesignerGeneratorType, CodeProvider, FileNameSpace); }
		}
		#endregion

		#region DefaultExtension method
		public string DefaultExtension()
		{
			return "." + CodeProvider.FileExtension;
		}
		#endregion
		#region Generate method
		public byte[] Generate(string inputFilePath, string inputFileContents, string defaultNamespace)
		{
			fileNameSpace = defaultNamespace;
			// GenerateCode gives null when the standard generator has no GenerateCode method;
			// the host then gets empty output.
			return GenerateCode(inputFilePath, inputFileContents) ?? new byte[0];
		}
		#endregion
		#region GenerateCode method
		protected abstract byte[] GenerateCode(string inputFileName, string inputFileContent);
		#endregion

		#region StreamToBytes method
		// Reads from the start: a flushed writer leaves its stream at the end.
		protected static byte[] StreamToBytes(Stream stream)
		{
			MemoryStream bytes = new MemoryStream();
			stream.Position = 0;
			stream.CopyTo(bytes);
			return bytes.ToArray();
		}
		#endregion
		#region AddPragmaStatements method
		// The generated public members carry no XML comments, so their warning is turned off
		// around the code. A byte-order mark stays first.
		protected static byte[] AddPragmaStatements(byte[] code)
		{
			bool hasPreamble = code.Length >= 3 && code[0] == 0xEF && code[1] == 0xBB && code[2] == 0xBF;
			int start = hasPreamble ? 3 : 0;
			MemoryStream bytes = new MemoryStream();
			StreamWriter sw = new StreamWriter(bytes, new UTF8Encoding(hasPreamble));
			sw.WriteLine("#pragma warning disable 1591");
			sw.Write(Encoding.UTF8.GetString(code, start, code.Length - start));
			sw.WriteLine("#pragma warning restore 1591");
			sw.Flush();
			return bytes.ToArray();
		}
		#endregion
	}
	#endregion
}
