/*
 * Lets a user pick a Word template for a reservation and produce a filled-in copy through Word
 * automation. The constructor pulls related data from the LITE2WEB service as binary-serialized
 * blobs: accounts, contacts, group reservations and transactions. It also builds a tree of
 * templates found under the local Reports/Custom folder. Choosing a template calls GenerateDoc,
 * which records the template name and the email choice before the merge runs. Open copies the
 * template into a Temp folder and opens the copy. createArray and addContactDetails collect
 * placeholder/value pairs in mWordArray; doBookMarks fills bookmarked tables and appends totals to
 * that list, which FindAndReplace then writes into the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace ElteZo
{
	public partial class SulWordApplication : System.Windows.Forms.Form
	{
		/// <summary>
		/// Placeholder/value pairs for the merge. createArray rebuilds this list from scratch,
		/// addContactDetails adds the contact entries and doBookMarks appends the totals;
		/// FindAndReplace consumes it.
		/// </summary>
		private List<SulWordApplication.mergeStruct> mWordArray;
		/// <summary>
		/// Template file name relative to Reports/Custom, including its ".doc" extension, because
		/// Open strips the last four characters. Set by GenerateDoc before the merge;
		/// addContactDetails also compares against it.
		/// </summary>
		private string mDocName;
		/// <summary>
		/// The Word document opened from the temporary copy made by Open; FindAndReplace checks its
		/// ReadOnly flag before editing.
		/// </summary>
		private Document mOutput;
		/// <summary>
		/// Running Word instance. It must be set before Open, FindAndReplace or doBookMarks run; it
		/// is nulled when Word raises its Quit event.
		/// </summary>
		private ApplicationClass mWordApp;
		private SPMS2CRS.SdlReservation mRes;
		/// <summary>
		/// Every reservation in the same group, or null when there is no group; group totals and
		/// the GR_LIST bookmark use it.
		/// </summary>
		private SPMS2CRS.SdlReservation[] mReses;
		/// <summary>
		/// Transactions shown in the bookmarked tables and summed into the totals; null when none
		/// could be loaded.
		/// </summary>
		private SPMS2CRS.SdlTransaction[] mTrans;
		/// <summary>
		/// When true, only templates whose names start with "Group" are listed; when false, names
		/// containing "Group" are hidden.
		/// </summary>
		private bool mGroupDocs;
		/// <summary>
		/// Guest contact chosen by setGlobals; its fields are merged under the "Guest" prefix.
		/// </summary>
		private SPMS2CRS.SdlContact mGuest;
		/// <summary>
		/// Contact person of the booking account, merged under the "BookedByContact" prefix and
		/// used for the BookedByAgent phone, fax and email fields.
		/// </summary>
		private SPMS2CRS.SdlContact mBookByContact;
		private SPMS2CRS.SdlAccount mBookBy;
		private SPMS2CRS.SdlAccount mPayBy;
		/// <summary>
		/// Scratch struct reused while building tree nodes. It is also overwritten with the
		/// selected node's tag when a report runs.
		/// </summary>
		private SulWordApplication.ReportInfo mReportInfo;
		/// <summary>
		/// Records whether the user picked Email instead of Display; set on each GenerateDoc call.
		/// </summary>
		private bool mIsEmail;
		private System.Windows.Forms.TreeView ReportTreeView;
		private System.Windows.Forms.Button ExecuteButton;
		private System.Windows.Forms.RadioButton DisplayRadioButton;
		private System.Windows.Forms.RadioButton EmailRadioButton;
		private System.Windows.Forms.Button buttonDownload;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Sets up the form, then loads everything a merge needs for pRes. Returns early with an
		/// empty form when the reservation has no contacts, because setGlobals reads Contacts[0].
		/// In quick-quote mode the guest and booking party are blank objects, the transactions come
		/// from a rate calculation rather than stored data, and no template tree is built.
		/// </summary>
		public SulWordApplication(SPMS2CRS.SdlReservation pRes, SPMS2CRS.SdlReservation[] pReses, SPMS2CRS.SdlTransaction[] pTrans, bool pGroupDocs, bool pQuickQuote)
		{
			mIsEmail = false;
			this.components = null;
			this.InitializeComponent();
			if (pRes == null) return;
			if (pRes.Contacts == null) return;
			if (pRes.Contacts.Length < 1) return;
			this.mRes = pRes;
			this.mReses = pReses;
			this.mTrans = pTrans;
			this.mGroupDocs = pGroupDocs;
			// Must run after mRes is set; it fills the account and contact fields from the
			// reservation.
			this.setGlobals();
			if (pQuickQuote)
			{
				// Quick quotes replace whatever setGlobals found with empty objects, so every
				// contact and account placeholder merges as blank.
				this.mGuest = new SPMS2CRS.SdlContact();
				this.mBookBy = new SPMS2CRS.SdlAccount();
				this.mBookByContact = new SPMS2CRS.SdlContact();
			}
			if (this.mGuest == null) return;
			byte[] var;
			MemoryStream mem;
			BinaryFormatter formatter;
			// Caller-supplied group reservations take priority; otherwise they are fetched only
			// when the reservation belongs to a group (CRS_GroupID > 0). If the load returns no
			// data, mReses stays null and later code treats the booking as a single reservation.
			if (this.mReses == null)
			{
				if (this.mRes.CRS_GroupID > 0)
				{
					var = null;
					SdlDefault.AppConfig.LITE2WEB.LoadGroup(this.mRes.CRS_GroupID, ref var);
					if (var != null)
					{
						mem = new MemoryStream(var);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						this.mReses = (SPMS2CRS.SdlReservation[])formatter.Deserialize(mem);
					}
				}
			}
			if (this.mTrans == null)
			{
				// For a quick quote, the group reservations are serialized into var and sent to
				// GetRateTransactions, which fills var with the computed transactions. Otherwise
				// var starts null and LoadResTrans fills it for this reservation ID.
				if (pQuickQuote)
				{
					mem = new MemoryStream();
					formatter = new BinaryFormatter();
					formatter.Serialize(mem, this.mReses);
					var = mem.ToArray();
					mem.Close();
				}
				else var = null;
				// Both calls report success as a bool and return their data through var.
				// Deserialization only happens when the call succeeded and produced bytes;
				// otherwise mTrans stays null.
				if ((pQuickQuote ? SdlDefault.AppConfig.LITE2WEB.GetRateTransactions(SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol, ref var) : SdlDefault.AppConfig.LITE2WEB.LoadResTrans(this.mRes.Row_ReservationID, out var)))
				{
					if (var != null)
					{
						mem = new MemoryStream(var);
						formatter = new BinaryFormatter();
						formatter.Binder = new SdlDefault.SdlDataBinder();
						this.mTrans = (SPMS2CRS.SdlTransaction[])formatter.Deserialize(mem);
						mem.Close();
					}
				}
			}
			// Quick-quote callers are expected to call GenerateDoc directly, so the tree is not
			// needed.
			if (!pQuickQuote) this.loadReports();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the tree, the Execute and Download buttons, and the Display and Email radio
		/// buttons, with Display checked by default. Layout comes from the form's resources; click
		/// and double-click handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulWordApplication));
			this.ReportTreeView = new System.Windows.Forms.TreeView();
			this.ExecuteButton = new System.Windows.Forms.Button();
			this.DisplayRadioButton = new System.Windows.Forms.RadioButton();
			this.EmailRadioButton = new System.Windows.Forms.RadioButton();
			this.buttonDownload = new System.Windows.Forms.Button();
			this.SuspendLayout();
			resources.ApplyResources(this.ReportTreeView, "ReportTreeView");
			this.ReportTreeView.HideSelection = false;
			this.ReportTreeView.ItemHeight = 16;
			this.ReportTreeView.Name = "ReportTreeView";
			this.ReportTreeView.Click += new System.EventHandler(this.ReportTreeView_Click);
			this.ReportTreeView.DoubleClick += new System.EventHandler(this.ReportTreeView_DoubleClick);
			resources.ApplyResources(this.ExecuteButton, "ExecuteButton");
			this.ExecuteButton.Name = "ExecuteButton";
			this.ExecuteButton.Click += new System.EventHandler(this.ExecuteButton_Click);
			resources.ApplyResources(this.DisplayRadioButton, "DisplayRadioButton");
			this.DisplayRadioButton.Checked = true;
			this.DisplayRadioButton.Name = "DisplayRadioButton";
			this.DisplayRadioButton.TabStop = true;
			this.DisplayRadioButton.UseVisualStyleBackColor = false;
			resources.ApplyResources(this.EmailRadioButton, "EmailRadioButton");
			this.EmailRadioButton.Name = "EmailRadioButton";
			this.EmailRadioButton.UseVisualStyleBackColor = false;
			resources.ApplyResources(this.buttonDownload, "buttonDownload");
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.buttonDownload);
			this.Controls.Add(this.ExecuteButton);
			this.Controls.Add(this.DisplayRadioButton);
			this.Controls.Add(this.EmailRadioButton);
			this.Controls.Add(this.ReportTreeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulWordApplication";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Rebuilds the template tree from the *.doc files in Reports/Custom. A file named
		/// "Category_Report.doc" becomes child "Report" under top-level node "Category". For
		/// example, "General_Registration form.doc" yields node "General" with child "Registration
		/// form". Files without an underscore are skipped. Always returns true.
		/// </summary>
		private bool loadReports()
		{
			int index = 0;
			bool isFirst = true;
			string filename = "";
			string group = "";
			string newGroup = "";
			this.ReportTreeView.BeginUpdate();
			this.ReportTreeView.Nodes.Clear();
			// Both folders are created on first use so the DirectoryInfo enumeration below never
			// fails on a fresh install.
			if (!Directory.Exists(SdlDefault.AppConfig.LocalFolder + "/Reports/"))
			{
				Directory.CreateDirectory(SdlDefault.AppConfig.LocalFolder + "/Reports/");
			}
			if (!Directory.Exists(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/"))
			{
				Directory.CreateDirectory(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/");
			}
			string filter = "*.doc";
			DirectoryInfo di = new DirectoryInfo(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/");
			if (this.mGroupDocs) filter = "Group*.doc";
			foreach (FileInfo fi in di.GetFiles(filter))
			{
				// Removes the four-character ".doc" extension before splitting on the first
				// underscore.
				filename = fi.Name.Substring(0, fi.Name.Length - 4);
				if (!this.mGroupDocs && filename.Contains("Group")) continue;
				if (filename.IndexOf("_") != -1)
				{
					this.mReportInfo.mName = filename.Substring(0, filename.IndexOf("_"));
					newGroup = this.mReportInfo.mName;
					// A new category node is added only when the prefix differs from the previous
					// file's prefix. A prefix that reappears after a different one therefore gets
					// a second top-level node. index counts category nodes, so index - 1 is the
					// current one.
					if (group != newGroup)
					{
						this.ReportTreeView.Nodes.Add(this.mReportInfo.mName);
						this.mReportInfo.mIsReport = false;
						this.mReportInfo.mFilename = "";
						// ReportInfo is a struct, so assigning it to Tag boxes a copy. That is why
						// the same mReportInfo field can be reused for every node. Category tags
						// carry mIsReport false, so ExecuteButton ignores them.
						this.ReportTreeView.Nodes[index].Tag = this.mReportInfo;
						group = newGroup;
						isFirst = true;
						index++;
					}
					this.mReportInfo.mIsReport = true;
					this.mReportInfo.mName = filename.Substring(filename.IndexOf("_") + 1);
					// Stores the full file name, extension included, because Open and the template
					// copy rely on it.
					this.mReportInfo.mFilename = filename + ".doc";
					this.ReportTreeView.Nodes[index - 1].Nodes.Add(this.mReportInfo.mName);
					this.ReportTreeView.Nodes[index - 1].Nodes[this.ReportTreeView.Nodes[index - 1].Nodes.Count - 1].Tag = this.mReportInfo;
					if (isFirst)
					{
						isFirst = false;
					}
				}
			}
			this.ReportTreeView.EndUpdate();
			this.ReportTreeView.ExpandAll();
			// Selecting the first node gives the Execute button a target without an extra click.
			if (this.ReportTreeView.Nodes.Count > 0) this.ReportTreeView.SelectedNode = this.ReportTreeView.Nodes[0];
			return true;
		}

		/// <summary>
		/// Handler for Word's Quit event. Clearing the reference stops closeWord from calling Quit
		/// on an instance that has already gone.
		/// </summary>
		private void applicationEvents_Event_Quit()
		{
			mWordApp = null;
		}

		private void closeWord()
		{
			if (this.mWordApp != null)
			{
				object Missing = Type.Missing;
				// Type.Missing leaves the save, format and routing choices to Word's defaults.
				this.mWordApp.Quit(ref Missing, ref Missing, ref Missing);
			}
		}

		/// <summary>
		/// Copies the selected template to Reports/Custom/Temp under a unique name and opens the
		/// copy in Word, so the template itself is never edited. The name is the template name
		/// without ".doc", then the reservation ID, day, month, year, hour, minute and second,
		/// separated by underscores and not zero-padded. For example, "General_Invoice.doc" for
		/// reservation 1234 gives "General_Invoice_1234_" followed by those six numbers. Returns
		/// that path.
		/// </summary>
		private string Open()
		{
			object Missing = Type.Missing;
			object docName = SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/Temp/" + this.mDocName.Trim().Substring(0, this.mDocName.Trim().Length - 4) + "_";
			docName = string.Concat(docName, this.mRes.Row_ReservationID, "_");
			docName = string.Concat(docName, System.DateTime.Now.Day, "_");
			docName = string.Concat(docName, System.DateTime.Now.Month, "_");
			docName = string.Concat(docName, System.DateTime.Now.Year, "_");
			docName = string.Concat(docName, System.DateTime.Now.Hour, "_");
			docName = string.Concat(docName, System.DateTime.Now.Minute, "_");
			docName = string.Concat(docName, System.DateTime.Now.Second.ToString());
			docName = string.Concat(docName, ".doc");
			if (!Directory.Exists(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/Temp/"))
			{
				Directory.CreateDirectory(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/Temp/");
			}
			// Two runs in the same second produce the same name, so the older copy is removed
			// before File.Copy, which would otherwise fail on an existing target.
			if (File.Exists(docName.ToString()))
			{
				File.Delete(docName.ToString());
			}
			File.Copy(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/" + this.mDocName, docName.ToString());
			// Picks the Documents.Open variant that matches the version string Word reports. Each
			// variant takes a different number of optional arguments; unknown versions fall back
			// to OpenOld.
			if (this.mWordApp.Version == "9.0")
			{
				this.mOutput = this.mWordApp.Documents.Open2000(ref docName, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing);
			}
			else if (this.mWordApp.Version == "10.0")
			{
				this.mOutput = this.mWordApp.Documents.Open2002(ref docName, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing);
			}
			else if (this.mWordApp.Version == "11.0")
			{
				this.mOutput = this.mWordApp.Documents.Open(ref docName, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing);
			}
			else
			{
				this.mOutput = this.mWordApp.Documents.OpenOld(ref docName, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing);
			}
			// Switching to print view can fail, for example when no window is active. The document
			// is already open at that point, so the error is ignored.
			try
			{
				this.mWordApp.ActiveWindow.View.Type = WdViewType.wdPrintView;
			}
			catch
			{
			}
			return docName.ToString();
		}

		/// <summary>
		/// Replaces each placeholder name in the document with its value. Matching is whole-word,
		/// and replace option 2 replaces every occurrence. Null values replace the placeholder with
		/// an empty string. Line breaks are turned into carriage returns, Word's paragraph mark.
		/// Text longer than 200 characters is written in pieces joined by a "#|#" marker.
		/// Afterwards the cursor returns to the start of the document.
		/// </summary>
		private void FindAndReplace()
		{
			bool isLongMerge = false;
			string longStr = "";
			object replace = "";
			object find = "";
			object format = 2;
			object missing = false;
			object trueObj = true;
			object option = 2;
			// A read-only document cannot be edited, and a missing list means createArray has not
			// run; either way nothing is replaced.
			if (((_Document)this.mOutput).ReadOnly) return;
			if (this.mWordArray == null) return;
			foreach (SulWordApplication.mergeStruct wordStruct in this.mWordArray)
			{
				if (wordStruct.valueObject == null)
				{
					replace = "";
					find = wordStruct.nameString.Trim();
					this.mWordApp.Selection.Find.Execute(ref find, ref missing, ref trueObj, ref missing, ref missing, ref missing, ref trueObj, ref format, ref missing, ref replace, ref option, ref missing, ref missing, ref missing, ref missing);
				}
				else
				{
					replace = wordStruct.valueObject.ToString().Replace("\n", "\r").Trim();
					find = wordStruct.nameString.Trim();
					longStr = "";
					// Values over 200 characters are split. The first 197 characters plus "#|#"
					// replace the placeholder, and the rest waits in longStr. For a 450-character
					// value, the first replace writes 197 characters and longStr keeps 253.
					isLongMerge = replace.ToString().Length > 200;
					if (isLongMerge)
					{
						longStr = replace.ToString().Substring(197, replace.ToString().Length - 197);
						replace = replace.ToString().Substring(0, 197) + "#|#";
					}
					// The remaining pieces are written only if the placeholder was found, so the
					// marker exists to be replaced.
					if (this.mWordApp.Selection.Find.Execute(ref find, ref missing, ref trueObj, ref missing, ref missing, ref missing, ref trueObj, ref format, ref missing, ref replace, ref option, ref missing, ref missing, ref missing, ref missing) && isLongMerge)
					{
						find = "#|#";
						// Each pass replaces the marker with the next 197 characters plus a new
						// marker while more than 200 remain, then writes the tail. Continuing the
						// 450-character example: 253 left, write 197 plus marker, then the last 56
						// replace the marker.
						while (longStr.Length > 0)
						{
							if (longStr.Length > 200)
							{
								replace = longStr.ToString().Substring(0, 197) + "#|#";
								this.mWordApp.Selection.Find.Execute(ref find, ref missing, ref trueObj, ref missing, ref missing, ref missing, ref trueObj, ref format, ref missing, ref replace, ref option, ref missing, ref missing, ref missing, ref missing);
								longStr = longStr.Substring(197, longStr.Length - 197);
							}
							else
							{
								replace = longStr.ToString();
								this.mWordApp.Selection.Find.Execute(ref find, ref missing, ref trueObj, ref missing, ref missing, ref missing, ref trueObj, ref format, ref missing, ref replace, ref option, ref missing, ref missing, ref missing, ref missing);
								longStr = "";
							}
						}
					}
				}
			}
			// wdStory with wdMove collapses the selection to the very start of the document.
			object Unit = WdUnits.wdStory;
			object Extend = WdMovementType.wdMove;
			this.mWordApp.Selection.HomeKey(ref Unit, ref Extend);
		}

		private void ReportTreeView_Click(object sender, System.EventArgs e)
		{
			// The Execute button is enabled only while a node is selected.
			this.ExecuteButton.Enabled = !(this.ReportTreeView.SelectedNode == null);
		}

		private void ExecuteButton_Click(object sender, System.EventArgs e)
		{
			if (this.ReportTreeView.SelectedNode == null) return;
			this.mReportInfo = (SulWordApplication.ReportInfo)this.ReportTreeView.SelectedNode.Tag;
			// Category nodes carry mIsReport false, so clicking Execute on them does nothing.
			if (this.mReportInfo.mIsReport)
				this.GenerateDoc(this.EmailRadioButton.Checked, this.mReportInfo.mFilename, this.mReportInfo.mName);
		}

		/// <summary>
		/// Shows a wait dialog and the wait cursor while the merge runs for template pDocName,
		/// named pName in the dialog. mDocName is set here before the merge, and both Open and
		/// addContactDetails read it.
		/// </summary>
		public void GenerateDoc(bool pIsEmail, string pDocName, string pName)
		{
			SulWaitDiag waitDiag = new SulWaitDiag("Generating...", pName);
			this.Cursor = Cursors.WaitCursor;
			this.mIsEmail = pIsEmail;
			this.mDocName = pDocName;
			this.doWordAppMerge(true);
			this.Cursor = Cursors.Default;
			waitDiag.kill();
		}

		/// <summary>
		/// Resolves the booking and paying accounts by name through LITE2WEB and loads them, plus
		/// the booking account's contact person. It also chooses the guest. Every field it sets
		/// ends up non-null, with empty objects as fallbacks, so createArray can read their members
		/// directly. The constructor guarantees Contacts has at least one entry before this runs.
		/// </summary>
		private void setGlobals()
		{
			byte[] var = default(byte[]);
			MemoryStream mem;
			BinaryFormatter formatter;
			// Account IDs are looked up from the reservation's BookedByName and PayByName for the
			// active channel and venue. Zero or less means no match, and that account is then
			// skipped.
			int bookById = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, this.mRes.BookedByName, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
			int payById = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, this.mRes.PayByName, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
			if (bookById > 0)
			{
				if (SdlDefault.AppConfig.LITE2WEB.LoadAccount(bookById, ref var))
				{
					mem = new MemoryStream(var);
					formatter = new BinaryFormatter();
					formatter.Binder = new SdlDefault.SdlDataBinder();
					this.mBookBy = (SPMS2CRS.SdlAccount)formatter.Deserialize(mem);
					// The contact person is resolved only after the booking account itself loaded,
					// because the lookup is scoped to that account ID.
					int cId = SdlDefault.AppConfig.LITE2WEB.GetAccountContactRowContactID(bookById, this.mRes.BookedByContactPerson);
					if (cId > 0)
					{
						if (SdlDefault.AppConfig.LITE2WEB.LoadContact(cId, ref var))
						{
							mem = new MemoryStream(var);
							formatter = new BinaryFormatter();
							formatter.Binder = new SdlDefault.SdlDataBinder();
							this.mBookByContact = (SPMS2CRS.SdlContact)formatter.Deserialize(mem);
						}
					}
				}
			}
			if (payById > 0)
			{
				if (SdlDefault.AppConfig.LITE2WEB.LoadAccount(payById, ref var))
				{
					mem = new MemoryStream(var);
					formatter = new BinaryFormatter();
					formatter.Binder = new SdlDefault.SdlDataBinder();
					this.mPayBy = (SPMS2CRS.SdlAccount)formatter.Deserialize(mem);
				}
			}
			if (this.mBookBy == null) this.mBookBy = new SPMS2CRS.SdlAccount();
			if (this.mPayBy == null) this.mPayBy = new SPMS2CRS.SdlAccount();
			// Without a loaded contact person, the booking contact falls back to the reservation
			// contact whose ID equals CRSContactID, or to Contacts[0] when none matches.
			if (this.mBookByContact == null)
			{
				if (this.mRes.Contacts != null)
				{
					this.mBookByContact = this.mRes.Contacts[0];
					foreach (SPMS2CRS.SdlContact c in this.mRes.Contacts)
					{
						if (c.Row_ContactID == this.mRes.CRSContactID)
						{
							this.mBookByContact = c;
							break;
						}
					}
				}
			}
			if (this.mRes.Contacts != null)
			{
				// The guest uses the same rule: the contact matching CRSContactID if any,
				// otherwise the first contact.
				this.mGuest = this.mRes.Contacts[0];
				foreach (SPMS2CRS.SdlContact c in this.mRes.Contacts)
				{
					if (c.Row_ContactID == this.mRes.CRSContactID)
					{
						this.mGuest = c;
						break;
					}
				}
			}
			if (this.mBookByContact == null) this.mBookByContact = new SPMS2CRS.SdlContact();
			if (this.mGuest == null) this.mGuest = new SPMS2CRS.SdlContact();
		}

		/// <summary>
		/// Returns true when the booking is by the guest, meaning BookedByName is blank or exactly
		/// "&lt;Guest&gt;". createArray uses this to blank the agent name and to take address
		/// fields from the contact instead of the account.
		/// </summary>
		private bool guestBookedBy()
		{
			if (this.mRes == null) return false;
			else if (this.mRes.BookedByName.Trim() == "" || this.mRes.BookedByName.Trim() == "<Guest>") return true;
			else return false;
		}

		/// <summary>
		/// Rebuilds mWordArray with one entry per placeholder for this reservation. Short dates use
		/// dd/MM/yyyy and long dates use "dddd dd MMMM yyyy". Group counts default to this
		/// reservation's own numbers and become sums over mReses when group reservations are
		/// loaded. Contact entries come from addContactDetails.
		/// </summary>
		private void createArray()
		{
			this.mWordArray = new List<SulWordApplication.mergeStruct>();
			SulWordApplication.mergeStruct wordStruct;
			// grpPax becomes the number of group reservations when mReses is loaded and stays 1
			// otherwise; it feeds GroupProducts.
			int grpPax = 1;
			int grpAdults = this.mRes.Adults;
			int grpChild1 = this.mRes.Child1;
			int grpChild2 = this.mRes.Child2;
			int grpChild3 = this.mRes.Child3;
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "TimeArrival";
			wordStruct.valueObject = this.mRes.TimeArive;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "TimeDeparture";
			wordStruct.valueObject = this.mRes.TimeDepart;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BusSource";
			wordStruct.valueObject = this.mRes.MarketCode;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DateCreatedShort";
			wordStruct.valueObject = this.mRes.CreatedOn.ToString("dd/MM/yyyy");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DateArrivalShort";
			wordStruct.valueObject = this.mRes.DateArrival.ToString("dd/MM/yyyy");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DateDepartureShort";
			wordStruct.valueObject = this.mRes.DateDeparture.ToString("dd/MM/yyyy");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DateCreatedLong";
			wordStruct.valueObject = this.mRes.CreatedOn.ToString("dddd dd MMMM yyyy");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "VenueName";
			wordStruct.valueObject = SdlCache.GetVenueName(this.mRes.VenueID);
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentName";
			wordStruct.valueObject = this.guestBookedBy() ? "" : this.mRes.BookedByName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentContactName";
			wordStruct.valueObject = this.mRes.BookedByContactPerson;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentTel";
			// Uses the work phone unless it is exactly an empty string, in which case the home
			// phone is used.
			wordStruct.valueObject = this.mBookByContact.TellWork == "" ? this.mBookByContact.TellHome : this.mBookByContact.TellWork;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentCell";
			wordStruct.valueObject = this.mBookByContact.Cell;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentFax";
			wordStruct.valueObject = this.mBookByContact.FaxHome;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentEmail";
			wordStruct.valueObject = this.mBookByContact.Email;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentAddressCity";
			// Guest bookings take the contact's own address; agent bookings take the account's
			// postal address.
			wordStruct.valueObject = this.guestBookedBy() ? this.mBookByContact.AddressCity : this.mBookBy.PostalAddresCity;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentAddressCode";
			wordStruct.valueObject = this.guestBookedBy() ? this.mBookByContact.AddressCode : this.mBookBy.PostalAddressCode;
			this.mWordArray.Add(wordStruct);
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentAddress";
			wordStruct.valueObject = this.guestBookedBy() ? this.mBookByContact.Address : this.mBookBy.PostalAddress;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "BookedByAgentVatNo";
			wordStruct.valueObject = this.mBookBy.TaxNumber;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ResponsibleAgentName";
			wordStruct.valueObject = this.mPayBy.CompanyName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ForAttention";
			wordStruct.valueObject = this.mBookByContact.FirstName + " " + this.mBookByContact.LastName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DateDepositLong";
			wordStruct.valueObject = this.mRes.DateArrival.ToString("dddd dd MMMM yyyy");
			// The deposit date counts DepositDueDays forward from the creation date, or backward
			// from arrival. With 14 days and the arrival-based rule, it is two weeks before the
			// arrival date, written as a long date.
			if (SdlCache.DepositDueFromDateCreated)
			{
				wordStruct.valueObject = this.mRes.CreatedOn.Date.AddDays((double)SdlCache.DepositDueDays).ToString("dddd dd MMMM yyyy");
			}
			else
			{
				wordStruct.valueObject = this.mRes.DateArrival.Date.AddDays((double)(SdlCache.DepositDueDays * -1)).ToString("dddd dd MMMM yyyy");
			}
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DateArrivalLong";
			wordStruct.valueObject = this.mRes.DateArrival.ToString("dddd dd MMMM yyyy");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DateDepartureLong";
			wordStruct.valueObject = this.mRes.DateDeparture.ToString("dddd dd MMMM yyyy");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DayCreated";
			wordStruct.valueObject = this.mRes.CreatedOn.DayOfWeek;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DayArrival";
			wordStruct.valueObject = this.mRes.DateArrival.DayOfWeek;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "DayDeparture";
			wordStruct.valueObject = this.mRes.DateDeparture.DayOfWeek;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "FolioNumber";
			wordStruct.valueObject = this.mRes.ReservationID;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "CRSFolioNumber";
			wordStruct.valueObject = this.mRes.Row_ReservationID;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationRatePerNight";
			wordStruct.valueObject = this.mRes.RatePerNight.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationAdults";
			wordStruct.valueObject = this.mRes.Adults;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationChild1";
			wordStruct.valueObject = this.mRes.Child1;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationChild2";
			wordStruct.valueObject = this.mRes.Child2;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationChild3";
			wordStruct.valueObject = this.mRes.Child3;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "UserName";
			wordStruct.valueObject = SdlCache.ActiveUser.DisplayName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationNights";
			// Counts calendar days between the dates with times ignored. Arriving on the 10th and
			// leaving on the 13th gives 3 nights.
			wordStruct.valueObject = (this.mRes.DateDeparture.Date - this.mRes.DateArrival.Date).Days;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationStatus";
			wordStruct.valueObject = SPMS2CRS.SdlReservation.getStatusTextLong(this.mRes.ReservationStatusID);
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "VoucherNumber";
			wordStruct.valueObject = this.mRes.Voucher;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "Remarks";
			wordStruct.valueObject = this.mRes.Remarks;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "CreatedBy";
			wordStruct.valueObject = this.mRes.CreatedBy;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "Contact2Firstname";
			// The second contact, if there is one, gets its own name fields; otherwise both merge
			// as empty.
			if (this.mRes.Contacts != null && this.mRes.Contacts.Length > 1) wordStruct.valueObject = this.mRes.Contacts[1].FirstName;
			else wordStruct.valueObject = "";
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "Contact2Lastname";
			if (this.mRes.Contacts != null && this.mRes.Contacts.Length > 1) wordStruct.valueObject = this.mRes.Contacts[1].LastName;
			else wordStruct.valueObject = "";
			this.mWordArray.Add(wordStruct);
			// Adds the full contact field set twice, prefixed "Guest" and "BookedByContact", such
			// as GuestFirstName and BookedByContactFirstName.
			this.addContactDetails(this.mGuest, "Guest");
			this.addContactDetails(this.mBookByContact, "BookedByContact");
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupFolioNumber";
			wordStruct.valueObject = this.mRes.GroupFolio;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupMasterFolioNumber";
			wordStruct.valueObject = this.mRes.CRS_GroupID;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupName";
			wordStruct.valueObject = this.mRes.GroupName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupProducts";
			if (this.mReses != null)
			{
				grpPax = this.mReses.Length;
			}
			wordStruct.valueObject = grpPax;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ProductType";
			wordStruct.valueObject = this.mRes.ProductTypeName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			// Each group count is reset to 0 and summed over every group reservation. For example,
			// three reservations with 2, 2 and 1 adults give GroupAdults 5.
			wordStruct.nameString = "GroupAdults";
			if (this.mReses != null)
			{
				grpAdults = 0;
				foreach (SPMS2CRS.SdlReservation r in this.mReses) grpAdults += r.Adults;
			}
			wordStruct.valueObject = grpAdults;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupChild1";
			if (this.mReses != null)
			{
				grpChild1 = 0;
				foreach (SPMS2CRS.SdlReservation r in this.mReses) grpChild1 += r.Child1;
			}
			wordStruct.valueObject = grpChild1;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupChild2";
			if (this.mReses != null)
			{
				grpChild2 = 0;
				foreach (SPMS2CRS.SdlReservation r in this.mReses) grpChild2 += r.Child2;
			}
			wordStruct.valueObject = grpChild2;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupChild3";
			if (this.mReses != null)
			{
				grpChild3 = 0;
				foreach (SPMS2CRS.SdlReservation r in this.mReses) grpChild3 += r.Child3;
			}
			wordStruct.valueObject = grpChild3;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupChildren";
			wordStruct.valueObject = grpChild1 + grpChild2 + grpChild3;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "GroupPax";
			// GroupPax is adults plus all three child categories. With 5 adults and 3 children it
			// is 8.
			wordStruct.valueObject = grpAdults + (grpChild1 + grpChild2 + grpChild3);
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationAdults";
			wordStruct.valueObject = this.mRes.Adults;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationChildren";
			wordStruct.valueObject = this.mRes.Child1 + this.mRes.Child2 + this.mRes.Child3;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "TotalChildren";
			wordStruct.valueObject = this.mRes.Child1 + this.mRes.Child2 + this.mRes.Child3;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationPax";
			wordStruct.valueObject = this.mRes.Adults + this.mRes.Child1 + this.mRes.Child2 + this.mRes.Child3;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "CurrentDateLong";
			wordStruct.valueObject = System.DateTime.Now.ToString("dddd dd MMMM yyyy");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "CurrentDateShort";
			wordStruct.valueObject = System.DateTime.Now.ToString("dd/MM/yyyy");
			this.mWordArray.Add(wordStruct);
		}

		/// <summary>
		/// Appends one entry per contact field, each named pContactType followed by the field, to
		/// mWordArray. Card holder, CVV and email become "" when null, and nationality becomes
		/// "Unspecified". Card numbers over six characters are partly masked.
		/// </summary>
		private void addContactDetails(SPMS2CRS.SdlContact pContact, string pContactType)
		{
			SulWordApplication.mergeStruct wordStruct;
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "CreditCardHolder";
			wordStruct.valueObject = pContact.CCardHolderName == null ? "" : pContact.CCardHolderName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "CreditCardNumber";
			if (pContact.CCardNumber == null)
			{
				wordStruct.valueObject = "";
			}
			else
			{
				if (pContact.CCardNumber.Length > 6)
				{
					// Five characters are hidden and the rest are split between the start and the
					// end, with the end getting the odd one. A 16-digit number keeps 11 digits: 5
					// at the start, then "*****", then the last 6, so "1234567890123456" becomes
					// "12345*****123456". Seven characters show 1 at the start and 1 at the end.
					int shownDigits = pContact.CCardNumber.Length - 5;
					int firstDigits = shownDigits / 2;
					int lastDigits = shownDigits - firstDigits;
					string maskedNumber = pContact.CCardNumber.Substring(0, firstDigits) + "*****" + pContact.CCardNumber.Substring(pContact.CCardNumber.Length - lastDigits, lastDigits);
					wordStruct.valueObject = maskedNumber;
				}
				else wordStruct.valueObject = pContact.CCardNumber;
			}
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "CreditCardDate";
			// For the template "General_Registration form.doc" only, a stored expiry of month 1,
			// year 2004 is shown as empty. Every other case shows "month/year", for example
			// "7/2026".
			if (pContact.CCardExpMonth == 1 && pContact.CCardExpYear == 2004 && this.mDocName == "General_Registration form.doc")
			{
				wordStruct.valueObject = "";
			}
			else
			{
				wordStruct.valueObject = string.Concat(pContact.CCardExpMonth, "/", pContact.CCardExpYear);
			}
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "CreditCardCVV";
			wordStruct.valueObject = pContact.CCardCVVCode == null ? "" : pContact.CCardCVVCode;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "AddressCity";
			wordStruct.valueObject = pContact.AddressCity;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "AddressCode";
			wordStruct.valueObject = pContact.AddressCode;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "AddressProvince";
			wordStruct.valueObject = pContact.AddressProvince;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "AddressCountry";
			wordStruct.valueObject = pContact.AddressCountry;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "Address";
			wordStruct.valueObject = pContact.Address;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "Nationality";
			wordStruct.valueObject = pContact.Nationality == null ? "Unspecified" : pContact.Nationality;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "BirthDate";
			// ToLongDateString follows the current culture, so these two dates vary by machine
			// settings.
			wordStruct.valueObject = pContact.BirthDate.ToLongDateString();
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "AnniversaryDate";
			wordStruct.valueObject = pContact.AnniversaryDate.ToLongDateString();
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "Email";
			wordStruct.valueObject = pContact.Email == null ? "" : pContact.Email;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "FaxNumber";
			wordStruct.valueObject = pContact.FaxHome;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "FirstName";
			wordStruct.valueObject = pContact.FirstName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "LastName";
			wordStruct.valueObject = pContact.LastName;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "TelNumber";
			wordStruct.valueObject = pContact.TellHome;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "Title";
			wordStruct.valueObject = pContact.Title;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "Vehicle";
			wordStruct.valueObject = pContact.CarReg;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "CellNumber";
			wordStruct.valueObject = pContact.Cell;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "IDNumber";
			wordStruct.valueObject = pContact.IdentityNumber;
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = pContactType + "WorkTelNumber";
			wordStruct.valueObject = pContact.TellWork;
			this.mWordArray.Add(wordStruct);
		}

		/// <summary>
		/// Walks every bookmark in the active document and fills the ones it recognizes by typing
		/// at the selection. The names are compared in upper case. Four running totals are kept
		/// and, after the loop, appended to mWordArray as merge entries. Those totals reach the
		/// document only when FindAndReplace runs after this method.
		/// </summary>
		private void doBookMarks()
		{
			// Arguments reused for Word calls: a count of 1, one cell to the right moving without
			// extending the selection, and one row inserted below.
			object Oparse = 1;
			object Otruelocgrp = 1;
			object Oemove = WdUnits.wdCell;
			object Omvmtnorm = WdMovementType.wdMove;
			decimal subTotal = 0;
			decimal subTax = 0;
			decimal groupSubTotal = 0;
			decimal sTotalPay = 0;
			bool isFilledRow = false;
			foreach (Bookmark tmpBkmk in this.mWordApp.ActiveDocument.Bookmarks)
			{
				string name = tmpBkmk.Name.ToUpper();
				switch (name)
				{
				case "TR_GUEST":
				case "TR_COMP":
				case "TR_001":
					tmpBkmk.Select();
					// Only transactions of this reservation are written, one table row each: date,
					// comments, tax and amount. Payment rows (PaymentTypeID > 0) show the bank
					// date; others show the effective date.
					if (this.mTrans != null)
					{
						foreach (SPMS2CRS.SdlTransaction sdlTransaction in this.mTrans)
						{
							if (this.mRes.Row_ReservationID == sdlTransaction.Row_ReservationID)
							{
								// TR_001 follows the reservation's payer: on-account transactions
								// when the account pays, the rest otherwise. TR_COMP takes only
								// on-account transactions, and TR_GUEST only the others.
								if (tmpBkmk.Name.ToUpper() == "TR_001")
								{
									if (this.mRes.AccountPays() && !sdlTransaction.OnAccount) continue;
									if (!this.mRes.AccountPays() && sdlTransaction.OnAccount) continue;
								}
								else
								{
									if (tmpBkmk.Name.ToUpper() == "TR_COMP" && !sdlTransaction.OnAccount) continue;
									if (tmpBkmk.Name.ToUpper() == "TR_GUEST" && sdlTransaction.OnAccount) continue;
								}
								// The first row fills the row holding the bookmark. Every later
								// row first inserts a new row below and moves into its first cell.
								if (isFilledRow)
								{
									this.mWordApp.Selection.InsertRowsBelow(ref Otruelocgrp);
									this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								}
								isFilledRow = true;
								this.mWordApp.Selection.InsertAfter((sdlTransaction.PaymentTypeID > 0) ? sdlTransaction.BankDate.ToString("dd MMMM yyyy") : sdlTransaction.DateEffective.ToString("dd MMMM yyyy"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Comments);
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Tax.ToString("0.00"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Amount.ToString("0.00"));
								// subTotal and subTax total every written row. groupSubTotal
								// collects product charges and sTotalPay collects payments.
								subTotal += sdlTransaction.Amount;
								subTax += sdlTransaction.Tax;
								if (sdlTransaction.ProductID > 0) groupSubTotal += sdlTransaction.Amount;
								if (sdlTransaction.PaymentTypeID > 0) sTotalPay += sdlTransaction.Amount;
							}
						}
					}
					break;
				// Writes a tab-separated header line for the group list that follows.
				case "GR_HD":
					tmpBkmk.Select();
					this.mWordApp.Selection.InsertAfter("Room");
					this.mWordApp.Selection.InsertAfter(Convert.ToChar(9).ToString());
					this.mWordApp.Selection.InsertAfter("Guest Name");
					this.mWordApp.Selection.InsertAfter(Convert.ToChar(9).ToString());
					this.mWordApp.Selection.InsertAfter("Adults");
					this.mWordApp.Selection.InsertAfter(Convert.ToChar(9).ToString());
					this.mWordApp.Selection.InsertAfter("Children");
					this.mWordApp.Selection.InsertAfter(Convert.ToChar(9).ToString());
					break;
				// One line per group reservation: room type, main guest name, adults and total
				// children, separated by tabs. Character 13 ends each line with a paragraph mark.
				case "GR_LIST":
					tmpBkmk.Select();
					if (this.mReses != null)
					{
						foreach (SPMS2CRS.SdlReservation r in this.mReses)
						{
							this.mWordApp.Selection.InsertAfter(r.ProductTypeName);
							this.mWordApp.Selection.InsertAfter(Convert.ToChar(9).ToString());
							this.mWordApp.Selection.InsertAfter(r.GetMainContact().GetTitleNameSurname());
							this.mWordApp.Selection.InsertAfter(Convert.ToChar(9).ToString());
							this.mWordApp.Selection.InsertAfter(r.Adults.ToString());
							this.mWordApp.Selection.InsertAfter(Convert.ToChar(9).ToString());
							this.mWordApp.Selection.InsertAfter((r.Child1 + r.Child2 + r.Child3).ToString());
							this.mWordApp.Selection.InsertAfter(Convert.ToChar(13).ToString());
						}
					}
					break;
				// Charge and payment totals restart here and are summed over every transaction in
				// mTrans, regardless of reservation. Product lines come first and fill six cells
				// each: date, comments, quantity, unit price, tax and amount. Each product line
				// ends by inserting a row below and moving into it.
				case "TRANSACTIONS":
				{
					groupSubTotal = 0;
					sTotalPay = 0;
					Otruelocgrp = 1;
					bool isTrans = false;
					tmpBkmk.Select();
					if (this.mTrans != null)
					{
						foreach (SPMS2CRS.SdlTransaction sdlTransaction in this.mTrans)
						{
							if (sdlTransaction.ProductID > 0)
							{
								groupSubTotal += sdlTransaction.Amount;
								this.mWordApp.Selection.InsertAfter(sdlTransaction.DateEffective.ToString("dd MMMM yyyy"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Comments);
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Quantity.ToString(""));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.UnitPrice.ToString("#,##0.00"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Tax.ToString("#,##0.00"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Amount.ToString("#,##0.00"));
								this.mWordApp.Selection.InsertRowsBelow(ref Otruelocgrp);
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								isTrans = true;
							}
						}
						// Payments and expenses come after the products. Once any row has been
						// written, each one inserts a new row below first. Only payments add to
						// sTotalPay.
						foreach (SPMS2CRS.SdlTransaction sdlTransaction in this.mTrans)
						{
							if (sdlTransaction.PaymentTypeID > 0 || sdlTransaction.ExpenseTypeID > 0)
							{
								if (sdlTransaction.PaymentTypeID > 0) sTotalPay += sdlTransaction.Amount;
								if (isTrans)
								{
									this.mWordApp.Selection.InsertRowsBelow(ref Otruelocgrp);
									this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								}
								this.mWordApp.Selection.InsertAfter(sdlTransaction.PaymentTypeID > 0 ? sdlTransaction.BankDate.ToString("dd MMMM yyyy") : sdlTransaction.DateEffective.ToString("dd MMMM yyyy"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Comments);
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Quantity.ToString(""));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.UnitPrice.ToString("#,##0.00"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Tax.ToString("#,##0.00"));
								this.mWordApp.Selection.MoveRight(ref Oemove, ref Oparse, ref Omvmtnorm);
								this.mWordApp.Selection.InsertAfter(sdlTransaction.Amount.ToString("#,##0.00"));
								isTrans = true;
							}
						}
					}
					break;
				}
				default:
					// ignore
					break;
				}
			}
			// Each total is stored under two placeholder names, so templates may use either one.
			SulWordApplication.mergeStruct wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationBalance";
			wordStruct.valueObject = subTotal.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "InvoiceTotal";
			wordStruct.valueObject = subTotal.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationTaxes";
			wordStruct.valueObject = subTax.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "InvoiceTaxTotal";
			wordStruct.valueObject = subTax.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationPayments";
			wordStruct.valueObject = sTotalPay.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationTotalPayments";
			wordStruct.valueObject = sTotalPay.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationCharges";
			wordStruct.valueObject = groupSubTotal.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "ReservationTotalCharges";
			wordStruct.valueObject = groupSubTotal.ToString("0.00");
			this.mWordArray.Add(wordStruct);
			wordStruct = new SulWordApplication.mergeStruct();
			wordStruct.nameString = "OutstandingDeposit";
			// The outstanding deposit is the reservation's DepositPerc times the charges total. A
			// DepositPerc of 0.25 with charges of 2000 gives "500.00".
			decimal dep = Convert.ToDecimal(this.mRes.DepositPerc) * groupSubTotal;
			wordStruct.valueObject = dep.ToString("0.00");
			this.mWordArray.Add(wordStruct);
		}

		private void ReportTreeView_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking a node behaves like pressing Execute.
			this.ExecuteButton.PerformClick();
		}

		/// <summary>
		/// Downloads the template archive into Reports/Custom/Templates and unpacks it there. If
		/// Reports/Custom holds no .doc files, it also unpacks the archive into Reports/Custom and
		/// rebuilds the tree. The button stays disabled while this runs.
		/// </summary>
		private void buttonDownload_Click(object sender, System.EventArgs e)
		{
			this.buttonDownload.Enabled = false;
			this.Cursor = Cursors.WaitCursor;
			string pathTo = SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/Templates/";
			string File = pathTo + "CustomDocs.zip";
			// The folder is wiped and recreated first, so the existence check below finds no
			// archive and the download runs on every click.
			if (Directory.Exists(pathTo)) Directory.Delete(pathTo, true);
			Directory.CreateDirectory(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/Templates/");
			if (!System.IO.File.Exists(File))
			{
				SulWaitDiag wg = new SulWaitDiag("Downloading Documents\n\nPlease wait...", "");
				System.Net.WebClient wc = new System.Net.WebClient();
				wc.DownloadFile("https://downloads.example/download/deployment/customdocs.zip", File);
				wg.kill();
			}
			if (System.IO.File.Exists(File)) SdlDefault.AppConfig.unzipFile(File, pathTo);
			DirectoryInfo di = new DirectoryInfo(SdlDefault.AppConfig.LocalFolder + "/Reports/Custom/");
			FileInfo[] fi = di.GetFiles("*.doc");
			// Existing templates in Reports/Custom are left alone; the archive is unpacked there
			// only when the folder has none.
			if (!(fi.Length > 0))
			{
				if (SdlDefault.AppConfig.unzipFile(File, di.FullName)) this.loadReports();
			}
			this.Cursor = Cursors.Default;
			this.buttonDownload.Enabled = true;
		}

		/// <summary>
		/// Tag of each tree node: a category node has mIsReport false and an empty file name; a
		/// report node holds its display name and template file name.
		/// </summary>
		private struct ReportInfo
		{
			public bool mIsReport;
			public string mName;
			public string mFilename;
		}

		/// <summary>
		/// One merge entry: nameString is the placeholder text searched in the document and
		/// valueObject is converted with ToString. A null valueObject blanks the placeholder.
		/// </summary>
		private struct mergeStruct
		{
			public string nameString;
			public object valueObject;
		}
	}
}
