using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SolriFen.Utilities
{
    /// <summary>
    /// The sixteen standard colours of a rich text colour table.
    /// </summary>
    public enum RtfColor
    {
        Black, Maroon, Green, Olive, Navy, Purple, Teal, Gray,
        Silver, Red, Lime, Yellow, Blue, Fuchsia, Aqua, White
    }

    /// <summary>
    /// The read-only report box of the result dialogs: a rich text box with its text and
    /// highlight colours, that prints its text page by page.
    /// </summary>
    public class CustomRichTextBox : RichTextBox
    {
        private RtfColor textColor = RtfColor.Black;
        private RtfColor highlightColor = RtfColor.White;

        public RtfColor TextColor
        {
            get { return textColor; }
            set
            {
                textColor = value;
                ForeColor = Color.FromName(value.ToString());
            }
        }

        public RtfColor HiglightColor
        {
            get { return highlightColor; }
            set
            {
                highlightColor = value;
                BackColor = Color.FromName(value.ToString());
            }
        }

        /// <summary>
        /// Prints the text from charFrom up to charTo on the page, within its margins, and returns
        /// the index of the first character that did not fit (charTo when all of it did).
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            int end = Math.Min(charTo, TextLength);
            if (charFrom >= end)
                return end;
            string text = Text.Substring(charFrom, end - charFrom);
            RectangleF area = e.MarginBounds;
            int fitted, lines;
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.Trimming = StringTrimming.Word;
                e.Graphics.MeasureString(text, Font, area.Size, format, out fitted, out lines);
                using (Brush brush = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(text.Substring(0, fitted), Font, brush, area, format);
            }
            return charFrom + fitted;
        }
    }
}
