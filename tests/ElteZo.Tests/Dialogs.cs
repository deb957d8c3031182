using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElteZo.Tests
{
	/// <summary>
	///     Answers the modal dialogs (message boxes, pickers) a screen opens while a test drives it: each new one
	///     is recorded by its caption and text, then handed to the next answer, or closed when none is left.
	/// </summary>
	static class Dialogs
	{
		/// <summary>
		/// Forms already open before pAct are recorded first, so the screen under test is never
		/// taken for a dialog. The WinForms timer ticks on the UI thread, and a modal loop keeps
		/// pumping messages, so it runs while pAct is blocked in ShowDialog.
		/// </summary>
		public static List<string> Run(Action pAct, params Action<Form>[] pAnswers)
		{
			List<string> lSeen = new List<string>();
			HashSet<Form> lKnown = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Queue<Action<Form>> lAnswers = new Queue<Action<Form>>(pAnswers);
			Timer lTimer = new Timer { Interval = 50 };
			lTimer.Tick += delegate
			{
				// Copied first, as answering can open or close forms during the loop.
				foreach (Form lForm in Application.OpenForms.Cast<Form>().ToList())
				{
					if (lKnown.Contains(lForm) || !lForm.Visible || !lForm.Modal) continue;
					// Marked at once so a dialog still open on a later tick is not answered twice.
					lKnown.Add(lForm);
					System.Reflection.FieldInfo lMessage = lForm.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance); // Mono's message box draws its text
					lSeen.Add(lForm.Text + ": " + (lMessage != null ? lMessage.GetValue(lForm) : string.Join(" ", AllControls(lForm).OfType<Label>().Select(l => l.Text))));
					// Answers go to dialogs in the order they appear. Any extra dialogs are
					// closed, which a modal form reports as Cancel.
					if (lAnswers.Count > 0) lAnswers.Dequeue()(lForm);
					else lForm.Close();
				}
			};
			lTimer.Start();
			// The timer is stopped even if pAct throws, so it cannot answer a later test's forms.
			try { pAct(); }
			finally { lTimer.Stop(); lTimer.Dispose(); }
			return lSeen;
		}

		/// <summary>Clicks the dialog's button whose text, less its '&amp;', is pText.</summary>
		public static Action<Form> Click(string pText)
		{
			// Throws if no button has that text.
			return f => AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == pText).PerformClick();
		}

		/// <summary>
		/// Walks depth first, yielding each parent before its children.
		/// </summary>
		public static IEnumerable<Control> AllControls(Control pParent)
		{
			foreach (Control lChild in pParent.Controls)
			{
				yield return lChild;
				foreach (Control lGrandChild in AllControls(lChild)) yield return lGrandChild;
			}
		}
	}
}
