/*
 * Declares two small error classes whose flags and text can be set only from inside this assembly.
 */
namespace System.CodeDom.Compiler {
	public class CompilerErrorCollection {
		public CompilerErrorCollection() {}
		public bool HasErrors { get; internal set; }
	}
	public class CompilerError {
		public CompilerError() {}
		public string ErrorText { get; internal set; }
		public bool IsWarning { get; internal set; }
	}
}
