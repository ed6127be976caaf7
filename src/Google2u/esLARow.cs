/*
 * Holds one row with a single text column, stored trimmed, and returns that text by position, by
 * column name, or in a braced "name : value" form.
 */
using System;
using UnityEngine;

namespace Google2u {
	[Serializable]
	public class esLARow : IGoogle2uRow {
		// Instance fields
		public string _TEXTO;
		// Constructors
		public esLARow(string __ID, string __TEXTO) {
			// Trimming here means every getter returns the text without surrounding whitespace.
			_TEXTO = __TEXTO.Trim();
		}
		public int Length {
			get {
				return 1;
			}
		}
		public string this[int i] {
			get {
				return GetStringDataByIndex(i);
			}
		}
		// Methods
		public string GetStringDataByIndex(int index) {
			String returnValue = String.Empty;
			// Only index 0 maps to the text; any other index, negatives included, returns an empty
			// string.
			switch(index) {
				case 0:
				returnValue = _TEXTO.ToString();
				break;
			}
			return returnValue;
		}

		public string GetStringData(string colID) {
			String returnValue = String.Empty;
			// The switch compares names case-sensitively, so "texto" returns an empty string.
			switch(colID) {
				case "TEXTO":
				returnValue = _TEXTO.ToString();
				break;
			}
			return returnValue;
		}

		public override string ToString() {
			String returnValue = String.Empty;
			// For the text "Hola" this builds "{TEXTO : Hola} ", ending with a space.
			returnValue += "{"; returnValue += "TEXTO";
			returnValue += " : "; returnValue += _TEXTO.ToString();
			returnValue += "} ";
			return returnValue;
		}
	}
}
