// The game's text-template base of GenClassSerializerPublic and GenClassSerializerPrivate (missing from src): collects the text the template writes.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Assets.Scripts.GameState {
	/// <summary>
	/// Write appends to GenerationEnvironment, whose text TransformText returns. Session holds the
	/// template parameters Initialize reads, Errors the errors raised while generating, and
	/// ToStringHelper turns values into text with the invariant culture.
	/// </summary>
	public class GenClassSerializerPublicBase {
		private StringBuilder generationEnvironment = new StringBuilder ();
		private CompilerErrorCollection errors = new CompilerErrorCollection ();
		private IDictionary<string, object> session = new Dictionary<string, object> ();
		private ToStringInstanceHelper toStringHelper = new ToStringInstanceHelper ();

		protected StringBuilder GenerationEnvironment {
			get { return generationEnvironment; }
			set { generationEnvironment = value; }
		}

		public CompilerErrorCollection Errors {
			get { return errors; }
		}

		public virtual IDictionary<string, object> Session {
			get { return session; }
			set { session = value; }
		}

		public ToStringInstanceHelper ToStringHelper {
			get { return toStringHelper; }
		}

		public void Write (string textToAppend) {
			if (!string.IsNullOrEmpty (textToAppend)) {
				generationEnvironment.Append (textToAppend);
			}
		}

		public class ToStringInstanceHelper {
			public string ToStringWithCulture (object objectToConvert) {
				if (objectToConvert == null) {
					return string.Empty;
				}
				IConvertible convertible = objectToConvert as IConvertible;
				if (convertible != null) {
					return convertible.ToString (CultureInfo.InvariantCulture);
				}
				return objectToConvert.ToString ();
			}
		}
	}
}
