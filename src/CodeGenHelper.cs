namespace Microsoft.VisualStudio.LinqEnabledDataSetGenerator
{
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;

	// Helpers that tell the project's language and build CodeDOM type references.

	#region CodeGenHelper class
	static class CodeGenHelper
	{
		#region IsGeneratingCSharpCode method
		public static bool IsGeneratingCSharpCode(CodeDomProvider codeProvider)
		{
			return String.Equals(codeProvider.FileExtension, "cs", StringComparison.OrdinalIgnoreCase);
		}
		#endregion
		#region IsGeneratingVBCode method
		public static bool IsGeneratingVBCode(CodeDomProvider codeProvider)
		{
			return String.Equals(codeProvider.FileExtension, "vb", StringComparison.OrdinalIgnoreCase);
		}
		#endregion
		#region GenericType method
		// A reference to typeName with the one type argument typeArgument.
		public static CodeTypeReference GenericType(string typeName, string typeArgument)
		{
			return new CodeTypeReference(typeName, new CodeTypeReference(typeArgument));
		}
		#endregion
	}
	#endregion
}
