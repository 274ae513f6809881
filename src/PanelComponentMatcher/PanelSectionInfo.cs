/*
 * Holds one matched panel part and renders it as BVE panel text in the chosen result format. The
 * formats cover position-only lines, a location with daytime image, the centre point, or a whole
 * section. The whole-section template depends on whether the part is a pilot lamp or a digital
 * number. The transparent color is written only when its text is valid hex.
 */
using System;
using System.IO;
using System.Drawing;

namespace PanelComponentMatcher
{
    class PanelSectionInfo
    {
        /// <summary>
        /// パネルの画像（モノクロかパズルは分からない）
        /// </summary>
        private String tplBmpPath;

        /// <summary>
        /// 上側左端座標
        /// </summary>
        private Int32 mpx, mpy;

        /// <summary>
        /// 中心座標
        /// </summary>
        private Int32 cx, cy;

        /// <summary>
        /// 表示灯かどうか
        /// </summary>
        private Boolean isPilotLamp;

        /// <summary>
        /// 間隔
        /// </summary>
        private Int32 interval;

        /// <summary>
        /// 透明色
        /// </summary>
        private String hexColorText;

        /// <summary>
        /// BVEに記述する座標
        /// </summary>
        private Point location;

        /// <summary>
        /// マッチングした領域の中心
        /// </summary>
        private Point center;

        public PanelSectionInfo(String tplBmpPath, Int32 mpx, Int32 mpy, Int32 cx, Int32 cy, Boolean isPilotLamp, int interval, String hexColorText)
        {
            this.tplBmpPath = tplBmpPath;
            this.mpx = mpx; this.mpy = mpy;
            this.cx = cx; this.cy = cy;
            this.isPilotLamp = isPilotLamp;
            this.interval = interval;
            this.hexColorText = hexColorText;
        }

        public String GetPanelSectionText(ResultFormat format)
        {
            // Stays empty unless the hex text is valid, so the whole-section text then has no
            // TransparentColor line; "ff00ff" adds a new line "TransparentColor = ff00ff".
            String transparentColorInputText = "";
            
            // hexColorText must not be null, since its Length is read first.
            if (validateHexColorText(hexColorText))
            {
                transparentColorInputText = "\r\nTransparentColor = " + hexColorText;
            }

            switch(format)
            {
                case ResultFormat.Coordinates:
                    // The location formats use the top-left point mpx, mpy; Center uses cx, cy
                    // instead.
                    return String.Format(Properties.Resources.OutputTemplateCoordinatesOnly, mpx.ToString(), mpy.ToString());
                case ResultFormat.LocationLine:
                    return String.Format(Properties.Resources.OutputTemplateLocation, mpx.ToString(), mpy.ToString());
                case ResultFormat.LocationAndDaytimeImage:
                    // Only the image's file name is written, without its folder.
                    return String.Format(Properties.Resources.OutputTemplateLocationAndDaytimeImage, mpx.ToString(), mpy.ToString(), Path.GetFileName(this.tplBmpPath));
                case ResultFormat.Center:
                    return String.Format(Properties.Resources.OutputTemplateCenter, cx.ToString(), cy.ToString());
                case ResultFormat.WholeSection:
                    // The array order fixes the template placeholders: {0} x, {1} y, {2} image
                    // file name, {3} transparent color line, {4} interval.
                    String[] args = { mpx.ToString(), mpy.ToString(), Path.GetFileName(this.tplBmpPath), transparentColorInputText, interval.ToString() };

                    if (isPilotLamp)
                    {
                        return String.Format(Properties.Resources.OutputTemplateWholeSectionPilotLamp, args);
                    }
                    else
                    {
                        return String.Format(Properties.Resources.OutputTemplateWholeSectionDigitalNumber, args);

                    }
                // Any other enum value yields an empty string.
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Accepts exactly six characters that FromHtml parses after a # prefix; the parsed color
        /// itself is discarded.
        /// </summary>
        private bool validateHexColorText(String hexColor)
        {
            if (hexColor.Length == 6)
            {
                try
                {
                    ColorTranslator.FromHtml("#" + hexColor);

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
    }
}
