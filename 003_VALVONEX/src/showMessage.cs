/*
 * Holds the program's user-facing text and message boxes: ToStringExt turns an appText value into
 * its Japanese message or file-dialog filter, and Dialog and Exception show a box with the caption
 * VALVONEX.
 */
namespace VALVONEX
{
    using System;
	using System.Windows.Forms;

	public static class showMessage
	{
		/// <summary>
		/// An appText value without a case throws ArgumentOutOfRangeException, so each new enum
		/// member needs a case here.
		/// </summary>
		public static String ToStringExt(this appText e)
		{
			switch (e)
			{
				case appText.NotFoundDB:
					return "ISベースのデータベースが見つかりませんでした。";
				case appText.NotSelect:
					return "ISベースが選択されていません。";
				case appText.NotRead:
					return "読み込めないファイルです。";
				case appText.NotVersion:
					return "読み込めないバージョンです。";
				case appText.FilterXml:
					return "XMLファイル (*.xml)|*.xml";
				case appText.FilterCsv:
					return "CSV (カンマ区切り) (*.csv)|*.csv";
                case appText.NotFoundPDF:
                    return "PDFファイルが見つかりませんでした。";
                case appText.MortarRange:
                    return "レベルモルタルは、30～50㎜の間で設定して下さい。";
                case appText.IsCsvImportError:
                    return "CSVファイルの読込みでエラーが発生しました。";
                case appText.NotFoundTelriLixData:
                    return "ISベースのデータが見つかりませんでした。";
                case appText.Column:
                    return "柱";
				default:
					throw new ArgumentOutOfRangeException("e");
			}
		}

		public static void Dialog(String Message)
		{
			MessageBox.Show(Message, "VALVONEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public static void Exception(Exception exc)
		{
			// Only the exception message is shown, without its type or stack trace.
			MessageBox.Show(exc.Message, "VALVONEX");
		}
	}
}
