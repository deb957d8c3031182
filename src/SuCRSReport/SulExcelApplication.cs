using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace SuCRSReport
{
	/// <summary>
	///     A report's workbook: the calls write cells and formatting into the current sheet; showExcel saves it as an
	///     .xlsx under the local folder and opens it.
	/// </summary>
	public class SulExcelApplication
	{
		private string mName;
		private XLWorkbook mBook = new XLWorkbook();
		private IXLWorksheet mSheet;

		public SulExcelApplication(string pName)
		{
			mName = pName;
			addSheet(pName);
		}

		/// <summary>Starts a new sheet; the calls after it write there.</summary>
		public void addSheet(string pName)
		{
			string lName = String.Join("_", pName.Split('[', ']', ':', '*', '?', '/', '\\'));
			if (lName.Length > 31) lName = lName.Substring(0, 31);
			mSheet = mBook.Worksheets.Contains(lName) ? mBook.Worksheets.Add() : mBook.Worksheets.Add(lName);
		}

		public string getCurrencyFormat()
		{
			string lSymbol = ElteZo.SdlCache.CurrencySymbol;
			return (lSymbol.Length > 0 ? "\"" + lSymbol + "\" " : "") + "#,##0.00";
		}

		/// <summary>
		///     Writes a value as Excel takes a typed one: text that reads as a number becomes a number, unless the cell is
		///     formatted as text; a date before Excel's first (no date) leaves the cell empty.
		/// </summary>
		public void setCellValue(int pRow, int pCol, object pValue)
		{
			IXLCell lCell = mSheet.Cell(pRow, pCol);
			decimal lNumber;
			if (pValue is DateTime && (DateTime)pValue < new DateTime(1900, 1, 1))
				lCell.Value = Blank.Value;
			else if (pValue is string && lCell.Style.NumberFormat.Format != "@" && decimal.TryParse((string)pValue, NumberStyles.Float, CultureInfo.InvariantCulture, out lNumber))
				lCell.Value = lNumber;
			else
				lCell.Value = XLCellValue.FromObject(pValue);
		}

		public void setCellFormat(int pRow, int pCol, string pFormat)
		{
			mSheet.Cell(pRow, pCol).Style.NumberFormat.Format = pFormat;
		}

		public void setCellAlignment(int pRow, int pCol, HorizontalAlignment pAlignment)
		{
			mSheet.Cell(pRow, pCol).Style.Alignment.Horizontal = alignment(pAlignment);
		}

		public void setColAlignment(int pCol, HorizontalAlignment pAlignment)
		{
			mSheet.Column(pCol).Style.Alignment.Horizontal = alignment(pAlignment);
		}

		public void setColFormat(int pCol, string pFormat)
		{
			mSheet.Column(pCol).Style.NumberFormat.Format = pFormat;
		}

		public void setColFontSize(int pCol, int pSize)
		{
			mSheet.Column(pCol).Style.Font.FontSize = pSize;
		}

		public void setColWidth(int pCol, double pWidth)
		{
			mSheet.Column(pCol).Width = pWidth;
		}

		public void setRowFontBold(int pRow)
		{
			mSheet.Row(pRow).Style.Font.Bold = true;
		}

		public void setRowFontSize(int pRow, int pSize)
		{
			mSheet.Row(pRow).Style.Font.FontSize = pSize;
		}

		public void setRowHeight(int pRow, double pHeight)
		{
			mSheet.Row(pRow).Height = pHeight;
		}

		public void setRowWrapText(int pRow)
		{
			mSheet.Row(pRow).Style.Alignment.WrapText = true;
		}

		public void setPageOrientation(bool pLandscape)
		{
			mSheet.PageSetup.PageOrientation = pLandscape ? XLPageOrientation.Landscape : XLPageOrientation.Portrait;
		}

		/// <summary>Saves the workbook under the local folder and opens it where the desktop can, else says where it is.</summary>
		public void showExcel()
		{
			string lFile = Path.Combine(SdlDefault.AppConfig.LocalFolder, String.Join("_", mName.Split(Path.GetInvalidFileNameChars())) + " " + DateTime.Now.ToString("yyyyMMdd HHmmss fff") + ".xlsx");
			mBook.SaveAs(lFile);
			try
			{
				Process.Start(lFile);
			}
			catch (Exception)
			{
				MessageBox.Show("No program is set to open Excel workbooks here. The report was saved as:\n" + lFile, mName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private static XLAlignmentHorizontalValues alignment(HorizontalAlignment pAlignment)
		{
			return pAlignment == HorizontalAlignment.Right ? XLAlignmentHorizontalValues.Right : pAlignment == HorizontalAlignment.Center ? XLAlignmentHorizontalValues.Center : XLAlignmentHorizontalValues.Left;
		}
	}
}
