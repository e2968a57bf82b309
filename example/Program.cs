namespace Example
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using EnvDTE;
    using Microsoft.VisualStudio.OLE.Interop;
    using Microsoft.VisualStudio.Shell.Interop;
    using VSLangProj;

	// Does the host's part: sites the generator, runs it on a schema and writes its output beside it.
	// Usage: Example.exe SCHEMA.xsd NAMESPACE cs|vb [REFERENCE ...]

	#region Program class
	class Program
	{
		#region Private members
		// The CLSID under which the host registers the custom tool.
		private static readonly Guid generatorClsid = new Guid("18C88567-44F1-4030-A583-395D28645408");
		#endregion

		#region Main method
		static void Main(string[] args)
		{
			References references = new References();
			references.AddRange(args.Skip(3).Select(name => new Reference { Name = name }));
			ServiceContainer site = new ServiceContainer();
			site.AddService(typeof(ProjectItem), new ProjectItem
				{ ContainingProject = new Project { Object = new VSProject { References = references } } });
			site.AddService(typeof(CodeDomProvider), CodeDomProvider.CreateProvider(args[2]));

			// The host creates the generator by its CLSID.
			Type type = Assembly.Load("LinqEnabledDataSetGenerator").GetTypes().First(t => t.GUID == generatorClsid);
			object generator = Activator.CreateInstance(type);
			((IObjectWithSite)generator).SetSite(site);

			IVsSingleFileGenerator singleFileGenerator = (IVsSingleFileGenerator)generator;
			string outputPath = Path.ChangeExtension(args[0], singleFileGenerator.DefaultExtension());
			File.WriteAllBytes(outputPath, singleFileGenerator.Generate(args[0], File.ReadAllText(args[0]), args[1]));
			Console.WriteLine(outputPath);
		}
		#endregion
	}
	#endregion
}
