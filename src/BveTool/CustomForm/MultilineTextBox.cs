/*
 * A multiline text box with both scroll bars that selects all of its text on Ctrl+A, after the
 * base key handling has run.
 */
using System.Windows.Forms;

namespace BveTool.CustomForm
{
    /// <summary>
    /// CtrlキーとAキーを同時に押すとテキストを全て選択するように動作が変更されたTextBoxです。
    /// </summary>
    public class MultilineTextBox : TextBox
    {
        public MultilineTextBox()
        {
            this.Multiline = true;
            this.ScrollBars = ScrollBars.Both;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Ctrl+Aの入力は、全て選択として振る舞うように変更します
            if ((e.Control) && (e.KeyCode == Keys.A))
            {
                this.SelectAll();
            }
        }
    }
}
