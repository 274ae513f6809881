/*
 * A panel whose mouse wheel scrolls by a settable step, sideways while Shift is held. It can also
 * keep its scroll position when a child control gets focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BveTool.CustomForm
{
    public class ScrollPanel : Panel
    {
        private int increment = 10;

        public ScrollPanel()
        {
        }

        public Int32 Increment
        {
            get { return increment; }
            // Negative steps are stored as positive, so only the sign of the wheel delta sets the
            // direction.
            set { increment = Math.Abs(value); }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift) {
                // AutoScrollPosition reads back negative offsets but is set with positive ones,
                // hence the negation. With step 10, delta 120 and 3 wheel lines, the offset
                // changes by 30 pixels. Any other modifier combination scrolls nothing.
                this.AutoScrollPosition = new Point(
                    -this.AutoScrollPosition.X - increment * e.Delta / 120 * SystemInformation.MouseWheelScrollLines,
                    -this.AutoScrollPosition.Y);
            }
            else if (Control.ModifierKeys == Keys.None) {
                this.AutoScrollPosition = new Point(
                    -this.AutoScrollPosition.X,
                    -this.AutoScrollPosition.Y - increment * e.Delta / 120 * SystemInformation.MouseWheelScrollLines);
            }
        }

        private bool autoScrollControlIntoView;

        public bool AutoScrollControlIntoView
        {
            get { return autoScrollControlIntoView; }
            set { autoScrollControlIntoView = value; }
        }

        protected override System.Drawing.Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            if (this.AutoScrollControlIntoView) {
                return base.ScrollToControl(activeControl);
            } else {
                // Returning the current offset, negated as AutoScrollPosition expects, keeps the
                // panel still when a child takes focus.
                return new System.Drawing.Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);
            }
        }
    }
}
