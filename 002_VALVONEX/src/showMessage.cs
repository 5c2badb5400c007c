/*
 * Maps appText values to user-facing Japanese strings and shows messages or exception text in
 * modal MessageBox dialogs titled with the application name. The returned strings are either
 * messages or file-dialog filters.
 */
using System.Windows.Forms;

namespace VALVONEX {
    /// <summary>
    /// showMessage extensions
    /// </summary>
    public static class showMessage {
        public static string ToStringExt(this appText e) {
            switch (e) {
                case appText.NotFoundDB:
                    return "ISベースのデータベースが見つかりませんでした。";
                case appText.NotSelect:
                    return "ISベースが選択されていません。";
                case appText.NotRead:
                    return "読み込めないファイルです。";
                case appText.NotVersion:
                    return "読み込めないバージョンです。";
                // Filter strings use the "description|pattern" form that file dialog Filter
                // properties expect.
                case appText.FilterXml:
                    return "XMLファイル (*.xml)|*.xml";
                case appText.FilterCsv:
                    return "CSV (カンマ区切り) (*.csv)|*.csv";
                case appText.NotFoundPDF:
                    return "PDFファイルが見つかりませんでした。";
                case appText.MortarRange:
                    return "レベルモルタルは、30～50㎜の間で設定して下さい。";
                default:
                    // Any appText value without a case here throws, so each new enum member needs
                    // its own case.
                    throw new System.ArgumentOutOfRangeException("e");
            }
        }

        /// <summary>
        /// メッセージダイアログ
        /// </summary>
        /// <param name="Message">メッセージ内容</param>
        public static void Dialog(string Message) {
            // Blocks until the user presses the single OK button.
            MessageBox.Show(Message, "VALVONEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 例外ハンドラー
        /// </summary>
        /// <param name="exc">例外クラス</param>
        public static void Exception(System.Exception exc) {
            // Only the exception's Message is shown, with no icon and no stack trace.
            MessageBox.Show(exc.Message, "VALVONEX");
        }
    }
}
