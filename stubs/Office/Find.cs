// Stand-in for Microsoft Word's Find (Microsoft.Office.Interop.Word): finds and replaces text in a plain-text Document.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
	public class Find
	{
		private Document mDocument;

		internal Find(Document pDocument)
		{
			mDocument = pDocument;
		}

		/// <summary>Whether FindText is in the document; Replace 1 replaces the first, 2 every occurrence with ReplaceWith.</summary>
		public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
		{
			// MatchWildcards, Forward, Wrap and the later options are ignored here, and a plain
			// find leaves the selection unmoved, unlike Word, which selects the match.
			string lFind = Convert.ToString(FindText);
			if (lFind.Length == 0) return false;
			string lPattern = Regex.Escape(lFind);
			if (true.Equals(MatchWholeWord))
				lPattern = (char.IsLetterOrDigit(lFind[0]) ? @"(?<!\w)" : "") + lPattern + (char.IsLetterOrDigit(lFind[lFind.Length - 1]) ? @"(?!\w)" : "");
			Regex lRegex = new Regex(lPattern, true.Equals(MatchCase) ? RegexOptions.None : RegexOptions.IgnoreCase);
			string lText = mDocument.Text.ToString();
			if (!lRegex.IsMatch(lText)) return false;
			int lReplace = Replace is int ? (int)Replace : 0;
			if (lReplace > 0)
			{
				string lWith = Convert.ToString(ReplaceWith);
				mDocument.Text.Clear().Append(lRegex.Replace(lText, m => lWith, lReplace == 2 ? -1 : 1));
			}
			return true;
		}
	}
}
