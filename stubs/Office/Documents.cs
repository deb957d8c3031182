// Stand-in for Microsoft Word's Documents collection (Microsoft.Office.Interop.Word): opens a file as the active document.
namespace Microsoft.Office.Interop.Word
{
	public class Documents
	{
		private ApplicationClass mApplication;

		internal Documents(ApplicationClass pApplication)
		{
			mApplication = pApplication;
		}

		private Document open(object pFileName)
		{
			mApplication.ActiveDocument = new Document(pFileName.ToString());
			return mApplication.ActiveDocument;
		}

		/// <summary>
		/// Every argument but FileName is ignored here, unlike Word, which honours options such as
		/// ReadOnly and Visible; the stub also keeps no list of open documents, only the active
		/// one.
		/// </summary>
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
		{
			return open(FileName);
		}

		public Document Open2000(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
		{
			return open(FileName);
		}

		public Document Open2002(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog)
		{
			return open(FileName);
		}

		public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format)
		{
			return open(FileName);
		}
	}
}
