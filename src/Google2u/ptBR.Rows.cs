// The data half of the Google2u table ptBR (missing from src): one row per rowIds key; the translated text is absent, so each row's text is its key.
using System;
using System.Collections.Generic;

namespace Google2u
{
	public sealed partial class ptBR : IGoogle2uDB
	{
		/// <summary>
		/// The keys in row order: rowIds runs from 0 without gaps, so the names come out in value
		/// order and rowNames[i] is the key of Rows[i].
		/// </summary>
		public string[] rowNames = Enum.GetNames(typeof(rowIds));

		public List<ptBRRow> Rows = new List<ptBRRow>();

		ptBR()
		{
			for (int i = 0; i < rowNames.Length; i++)
			{
				Rows.Add(new ptBRRow(rowNames[i], rowNames[i]));
			}
		}
	}
}
