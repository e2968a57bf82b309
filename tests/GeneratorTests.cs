namespace Microsoft.VisualStudio.LinqEnabledDataSetGenerator.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using Xunit;

	// Runs the start as a user does, on a copy of the sample schema, and reads the file it writes.

	#region GeneratorTests class
	public class GeneratorTests
	{
		#region Run method
		private static string Run(string language, params string[] references)
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			string schema = Path.Combine(folder, "ShopData.xsd");
			File.Copy(Path.Combine(AppContext.BaseDirectory, "ShopData.xsd"), schema);

			// With no references the last joined part is empty, so Main gets three arguments and
			// args.Skip(3) yields no references.
			ProcessStartInfo start = new ProcessStartInfo("mono",
				String.Join(" ", Path.Combine(AppContext.BaseDirectory, "Example.exe"), schema, "Shop.Data", language, String.Join(" ", references)))
				{ UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(start))
			{
				// Reading all output before WaitForExit keeps a full redirected pipe from blocking
				// the child process.
				string outputPath = process.StandardOutput.ReadToEnd().Trim();
				process.WaitForExit();
				Assert.Equal(0, process.ExitCode);
				// Main prints the schema path with the provider's extension, so ShopData.xsd
				// becomes ShopData.cs for "cs".
				Assert.Equal(Path.ChangeExtension(schema, "." + language), outputPath);
				byte[] code = File.ReadAllBytes(outputPath);
				Directory.Delete(folder, true);
				return Encoding.UTF8.GetString(code);
			}
		}
		#endregion

		#region Tests
		[Fact]
		public void PlainProjectGetsTheStandardCode()
		{
			string code = Run("cs");
			Assert.StartsWith("//", code);
			Assert.Contains("class CustomersDataTable : System.Data.DataTable, System.Collections.IEnumerable {", code);
			Assert.Contains("public System.Collections.IEnumerator GetEnumerator() {", code);
			Assert.DoesNotContain("TypedTableBase", code);
		}

		[Fact]
		public void OneMissingReferenceKeepsTheStandardCode()
		{
			// These are three of the four references the C# query test passes; without
			// System.Data.Extensions the output stays standard.
			string code = Run("cs", "System.Data.DLinq", "System.Query", "System.Xml.XLinq");
			Assert.Contains("class OrdersDataTable : System.Data.DataTable, System.Collections.IEnumerable {", code);
			Assert.DoesNotContain("#pragma", code);
		}

		[Fact]
		public void QueryEnabledCSharpTablesDeriveFromTypedTableBase()
		{
			// A reference counts when its name ends with the required one.
			string code = Run("cs", "Lib.System.Data.DLinq", "System.Query", "System.Xml.XLinq", "System.Data.Extensions");
			Assert.StartsWith("\uFEFF#pragma warning disable 1591" + Environment.NewLine + "//", code, StringComparison.Ordinal);
			Assert.EndsWith("}" + Environment.NewLine + "#pragma warning restore 1591" + Environment.NewLine, code);
			Assert.Contains("namespace Shop.Data {", code);
			Assert.Contains("class CustomersDataTable : System.Data.TypedTableBase<CustomersRow> {", code);
			Assert.Contains("class OrdersDataTable : System.Data.TypedTableBase<OrdersRow> {", code);
			Assert.DoesNotContain("GetEnumerator()", code);
		}

		[Fact]
		public void QueryEnabledVBTablesInheritTypedTableBase()
		{
			string code = Run("vb", "System.Data.DLinq", "System.Query", "System.Xml.XLinq", "System.Data.Extensions");
			Assert.Contains("Namespace Shop.Data", code);
			// The exact indentation ties this check to the VB provider's layout of a table class
			// nested inside the DataSet class.
			Assert.Contains("Public Class CustomersDataTable" + Environment.NewLine + "            Inherits System.Data.TypedTableBase(Of CustomersRow)", code);
			Assert.Contains("Inherits System.Data.TypedTableBase(Of OrdersRow)", code);
			Assert.DoesNotContain("GetEnumerator", code);
			Assert.DoesNotContain("#pragma", code);
		}
		#endregion
	}
	#endregion
}
