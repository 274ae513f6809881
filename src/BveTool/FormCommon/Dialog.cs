/*
 * Wraps MessageBox.Show for error and warning dialogs, taking captions and the details label from
 * the project's resource strings. The error variants join the caller's text, a blank line and
 * exception information into one message; the warning variants show the text as given, and the
 * yes/no forms return the pressed button so the caller can branch.
 */
using System;
using System.Windows.Forms;

namespace BveTool.FormCommon {
	/// <summary>
	/// ダイアログボックスの共通表示を行います。
	/// </summary>
	public static class Dialog {
		/// <summary>
		/// エラーを表示します。
		/// </summary>
		/// <param name="text">表示する文章</param>
		public static void ShowError(string text, Exception e) {
			// Includes only the exception's type name and Message, so stack traces and inner
			// exceptions are not shown.
			string message = text + "\r\n\r\n" + PanelComponentMatcher.Properties.Resources.WordDetails + ": " + e.GetType().Name + "\r\n" + e.Message;
			MessageBox.Show(message, PanelComponentMatcher.Properties.Resources.WordError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// エラーを表示します。
		/// </summary>
		/// <param name="text">表示する文章</param>
		public static void ShowDetailedError(string text, Exception e) {
			// ToString also carries the stack trace and any inner exceptions, so this message is
			// longer than ShowError's.
			string message = text + "\r\n\r\n" + PanelComponentMatcher.Properties.Resources.WordDetails + ": " + e.ToString();
			MessageBox.Show(message, PanelComponentMatcher.Properties.Resources.WordError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// 警告を表示します。
		/// </summary>
		/// <param name="text">表示する文章</param>
		public static void ShowWarning(string text) {
			MessageBox.Show(text, PanelComponentMatcher.Properties.Resources.WordWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		/// <summary>
		/// 警告を表示します。
		/// </summary>
		/// <param name="text">表示する文章</param>
		/// <returns>押されたボタン</returns>
		public static DialogResult ShowWarningYesNo(string text) {
			return MessageBox.Show(text, PanelComponentMatcher.Properties.Resources.WordWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
		}
		/// <summary>
		/// 警告を表示します。
		/// </summary>
		/// <param name="text">表示する文章</param>
		/// <returns>押されたボタン</returns>
		public static DialogResult ShowWarningYesNoCancel(string text) {
			// Cancel is a third result, separate from No, that callers must handle on their own.
			return MessageBox.Show(text, PanelComponentMatcher.Properties.Resources.WordWarning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
		}
	}
}
