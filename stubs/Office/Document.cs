// Stand-in for a Microsoft Word document (Microsoft.Office.Interop.Word), as plain text: a paragraph ends in a
// line break, a table row is a paragraph whose cells are separated by tabs, and a bookmark is written [[NAME]]
// where it stands. Saving writes the text back to the document's file, bookmarks left out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
	public class Document : _Document
	{
		internal string FullName;
		internal StringBuilder Text;
		internal Selection Selection;

		internal Document(string pFileName)
		{
			FullName = pFileName;
			ReadOnly = (File.GetAttributes(pFileName) & FileAttributes.ReadOnly) != 0;
			Text = new StringBuilder(File.ReadAllText(pFileName).Replace("\r\n", "\r").Replace('\n', '\r'));
			Selection = new Selection(this);
			Bookmarks = new List<Bookmark>();
			foreach (Match lMatch in Regex.Matches(Text.ToString(), @"\[\[(\w+)\]\]"))
				Bookmarks.Add(new Bookmark(this, lMatch.Groups[1].Value));
		}

		public bool ReadOnly { get; private set; }
		public List<Bookmark> Bookmarks { get; private set; }

		private string plainText(string pNewLine)
		{
			return Regex.Replace(Text.ToString(), @"\[\[\w+\]\]", "").Replace("\r", pNewLine);
		}

		public void Save()
		{
			File.WriteAllText(FullName, plainText(Environment.NewLine));
		}

		/// <summary>Hands the saved document to the desktop's mail program as an attachment.</summary>
		public void SendMail()
		{
			try
			{
				Process.Start("xdg-email", "--attach \"" + FullName + "\"");
			}
			catch (Exception)
			{
				show("No mail program here: attach " + FullName);
			}
		}

		/// <summary>Shows the document's text in a window of its own, as Word shows a document.</summary>
		internal void show(string pCaption)
		{
			Form lWindow = new Form();
			lWindow.Text = pCaption;
			lWindow.ClientSize = new System.Drawing.Size(700, 500);
			TextBox lText = new TextBox();
			lText.Multiline = lText.ReadOnly = true;
			lText.ScrollBars = ScrollBars.Both;
			lText.Dock = DockStyle.Fill;
			lText.Text = plainText("\r\n");
			lWindow.Controls.Add(lText);
			lWindow.Show();
			lText.Select(0, 0);
		}
	}
}
