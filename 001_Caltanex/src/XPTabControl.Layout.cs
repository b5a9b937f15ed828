/*
 * Builds the tab control and computes its geometry. The constructor wires the page collection's
 * change events and sets the starting layout values. CalculateTabs turns the page texts, font,
 * size mode and alignment into one rectangle per tab, the strip rectangle, and the shared bounds
 * of every page. Layout is worked out in a strip frame first, with X along the tabs and Y across
 * rows, then mapped to the chosen side, so Left and Right swap width and height. Each pass ends by
 * clamping the selection and refreshing the visible page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Caltanex {
    public partial class XPTabControl {
        /// <summary>
        /// Set while CalculateTabs runs so that a nested call during a pass returns at once; the
        /// finally block clears it even when layout throws.
        /// </summary>
        private bool pCalculating;

        public XPTabControl() {
            pTabPages = new TabCollection();
            pTabPages.Inserted += new CollectionChange(pTabPages_Inserted);
            pTabPages.Removing += new CollectionChange(pTabPages_Removing);
            pTabPages.Removed += new CollectionChange(pTabPages_Removed);
            pTabPages.Cleared += new CollectionClear(pTabPages_Cleared);
            pTabRects = new Rectangle[0];
            // -1 means no page is selected.
            pSelectedIndex = -1;
            pMouseOverTab = -1;
            pThemeAware = true;
            pFixedTabSize = new Size(48, 20);
            pAlignment = TabAlignment.Top;
            pAppearance = TabAppearance.Normal;
            pSizeMode = TabSizeMode.Normal;
            pSupportsThemes = XPThemes.SupportsThemes;
            // The control paints its own tabs double-buffered, and ResizeRedraw repaints it on
            // every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        /// <summary>
        /// Lays the tabs out along the side given by Alignment (in rows when Multiline, else on one
        /// line that the arrows scroll by pTabOffset), places every page in the area that is left
        /// and shows only the selected one. A row is as deep as the font and its gap and a tab as long
        /// as its text and its side gaps, as the forms' pages were laid out: two rows in Tahoma 8.25
        /// put the pages at 34.
        /// </summary>
        internal void CalculateTabs() {
            if(pTabPages == null || pCalculating)
                return;
            pCalculating = true;
            try {
                int count = pTabPages.Count;
                bool horizontal = pAlignment == TabAlignment.Top || pAlignment == TabAlignment.Bottom;
                int stripLength = horizontal ? ClientSize.Width : ClientSize.Height;
                // Fixed mode takes both tab sizes from pFixedTabSize. Other modes measure each
                // text, so a 40-pixel text with a HorizontalGap of g gets a length of 40 + 2g.
                int tabDepth = pSizeMode == TabSizeMode.Fixed ? pFixedTabSize.Height : Font.Height + VerticalGap;
                int[] lengths = new int[count];
                int total = 0;
                for(int i = 0; i < count; i++) {
                    lengths[i] = pSizeMode == TabSizeMode.Fixed ? pFixedTabSize.Width : TextRenderer.MeasureText(pTabPages[i].Text, Font, Size.Empty, TextFormatFlags.NoPadding).Width + HorizontalGap * 2;
                    total += lengths[i];
                }
                // Arrows appear only on a single line longer than the client side; without them
                // the scroll offset resets so the tabs start at the edge.
                pShowArrows = !pMultiLine && total > stripLength;
                if(!pShowArrows)
                    pTabOffset = 0;

                // Positions along the strip (X) and row (Y), before turning them to the side.
                Rectangle[] local = new Rectangle[count];
                // pos starts at the scroll offset, so the whole line shifts by it.
                int pos = pTabOffset, row = 0, rowStart = 0;
                // The loop runs one step past the last tab so the final row gets the same
                // FillToRight pass as a row closed by wrapping.
                for(int i = 0; i <= count; i++) {
                    // A tab wraps only in Multiline and only when its row already holds a tab, so
                    // a tab longer than the strip still gets a row of its own.
                    bool wrap = i < count && pMultiLine && pos > 0 && pos + lengths[i] > stripLength;
                    if((i == count || wrap) && pSizeMode == TabSizeMode.FillToRight && !pShowArrows && i > rowStart) {
                        // The row's free space is split evenly, and each tab is pushed right by
                        // what the earlier ones gained: 30 pixels left over three tabs gives each
                        // 10 more, at shifts 0, 10 and 20. The integer remainder stays unused.
                        int extra = (stripLength - pos) / (i - rowStart), shift = 0;
                        for(int k = rowStart; k < i; k++) {
                            local[k].X += shift;
                            local[k].Width += extra;
                            shift += extra;
                        }
                    }
                    if(i == count)
                        break;
                    if(wrap) {
                        row++;
                        pos = 0;
                        rowStart = i;
                    }
                    local[i] = new Rectangle(pos, row * tabDepth, lengths[i], tabDepth);
                    pos += lengths[i];
                }
                // The strip depth counts every row; with no pages it is 0 and the display area
                // takes the whole client.
                int depth = count == 0 ? 0 : (row + 1) * tabDepth;

                pTabRects = new Rectangle[count];
                Rectangle display;
                for(int i = 0; i < count; i++) {
                    Rectangle l = local[i];
                    switch(pAlignment) {
                        // Bottom moves the rows to the lower edge; Left and Right swap axes so the
                        // strip runs down the side and the row becomes the X offset.
                        case TabAlignment.Bottom: pTabRects[i] = new Rectangle(l.X, ClientSize.Height - depth + l.Y, l.Width, l.Height); break;
                        case TabAlignment.Left: pTabRects[i] = new Rectangle(l.Y, l.X, l.Height, l.Width); break;
                        case TabAlignment.Right: pTabRects[i] = new Rectangle(ClientSize.Width - depth + l.Y, l.X, l.Height, l.Width); break;
                        default: pTabRects[i] = l; break;
                    }
                }
                switch(pAlignment) {
                    case TabAlignment.Bottom:
                        pTabsRect = new Rectangle(0, ClientSize.Height - depth, ClientSize.Width, depth);
                        display = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height - depth);
                        break;
                    case TabAlignment.Left:
                        pTabsRect = new Rectangle(0, 0, depth, ClientSize.Height);
                        display = new Rectangle(depth, 0, ClientSize.Width - depth, ClientSize.Height);
                        break;
                    case TabAlignment.Right:
                        pTabsRect = new Rectangle(ClientSize.Width - depth, 0, depth, ClientSize.Height);
                        display = new Rectangle(0, 0, ClientSize.Width - depth, ClientSize.Height);
                        break;
                    default:
                        pTabsRect = new Rectangle(0, 0, ClientSize.Width, depth);
                        display = new Rectangle(0, depth, ClientSize.Width, ClientSize.Height - depth);
                        break;
                }
                // TabSize reports the mean measured length, so lengths 50 and 70 give 60;
                // FillToRight gains are not included.
                TabSize = new Size(count == 0 ? 0 : total / count, tabDepth);
                // Leaves a 2-pixel margin on each side, and the floors below keep the size from
                // going negative on a very small control.
                display.Inflate(-2, -2);
                if(display.Width < 0) display.Width = 0;
                if(display.Height < 0) display.Height = 0;
                foreach(Panel p in pTabPages)
                    p.Bounds = display;

                // A removed selected page hands the selection to the page now at its place.
                if(pSelectedIndex >= count)
                    pSelectedIndex = count - 1;
                // With no pages the clamp gives -1 and so no selected tab.
                pSelectedTab = pSelectedIndex > -1 ? pTabPages[pSelectedIndex] : null;
                // Runs after the bounds and selection are updated, so the page shown is the one
                // just chosen.
                SetVisibleTab();
                Invalidate();
            } finally {
                pCalculating = false;
            }
        }
    }
}
