/*
 * Keeps a hex color text box and a preview panel in step. Editing the text parses it into the
 * current color and paints the panel, or resets both on bad input. Clicking the panel opens a
 * color dialog whose choice is written back as hex text, which fires TextChanged and repaints the
 * panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BveTool.FormAction
{
    public class HexColorInputProvider : IActionProvider
    {
        private TextBox textBox;
        private Panel panel;

        public String TransparentColorText
        {
            get
            {
                return textBox.Text;
            }

            set
            {
                textBox.Text = value;
            }
        }

        private Color transparentColor;

        public Color TransparentColor
        {
            get
            {
                return transparentColor;
            }
            set
            {
                transparentColor = value;
                // setTransparentColor writes the hex text, which fires TextChanged, re-parses it
                // and repaints the panel.
                setTransparentColor(value);
            }
        }

        private EventHandler click;
        private EventHandler textChanged;

        public HexColorInputProvider(TextBox textBox, Panel panel)
        {
            this.textBox = textBox;
            this.panel = panel;

            this.click = (sender, e) =>
            {
                ColorDialog colorDialog = new ColorDialog();
                colorDialog.Color = transparentColor;

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    setTransparentColor(colorDialog.Color);
                }

                colorDialog.Dispose();
            };

            this.textChanged = (sender, e) =>
            {
                // validateHexColorText also stores the parsed color in transparentColor, so the
                // panel shows the color just typed.
                if (validateHexColorText(textBox.Text))
                {
                    panel.BackColor = transparentColor;
                }
                else
                {
                    panel.BackColor = SystemColors.Control;
                    // After invalid text the color is Color.Empty, and the panel falls back to the
                    // system control color.
                    transparentColor = Color.Empty;
                }
            };

            panel.Click += click;
            textBox.TextChanged += textChanged;
        }

        /// <summary>
        /// コンストラクタで登録したイベントハンドラを解除します
        /// </summary>
        public void ReleaseEvents()
        {
            panel.Click -= click;
            textBox.TextChanged -= textChanged;
        }

        private bool validateHexColorText(String hexColor)
        {
            // Only exactly six characters are tried, e.g. "ff0080". A leading # or a three-digit
            // shorthand is rejected, and text FromHtml cannot parse returns false.
            if (hexColor.Length == 6)
            {
                try
                {
                    transparentColor = ColorTranslator.FromHtml("#" + hexColor);

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void setTransparentColor(Color color)
        {
            transparentColor = color;
            // Each channel becomes two lowercase hex digits and alpha is dropped: R 255, G 0, B
            // 128 gives "ff0080".
            textBox.Text = transparentColor.R.ToString("x2")
                + transparentColor.G.ToString("x2")
                + transparentColor.B.ToString("x2");
        }
    }
}
