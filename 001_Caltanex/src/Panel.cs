/*
 * Extends the WinForms panel with three behaviours. It draws an XP-themed background. It moves a
 * parent XPTabControl to its next page when Tab leaves the last focusable child. In design mode
 * inside a Wizard, it draws and responds to back/forward arrows. The theme-support flag is cached
 * at construction and refreshed when the theme-change message reaches WndProc, and both OnPaint
 * and the Wizard arrow drawing branch on it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caltanex
{
    /// <summary>
    /// Summary description for Panel.
    /// </summary>
    [ToolboxBitmap(typeof(Caltanex.Panel), "Panel.bmp")]
    [Designer(typeof(Caltanex.PanelDesigner))]
    [Designer(typeof(Caltanex.ScrollDesigner))]
    public class Panel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// When false, OnPaint skips the themed background and fills the invalidated area with the
        /// plain system control colour, unless a background image is set.
        /// </summary>
        private bool pThemeAware = true;
        /// <summary>
        /// Read from XPThemes in the constructor and again on the theme-change message in WndProc;
        /// no public member sets it.
        /// </summary>
        private bool pSupportsThemes = false;
        private System.ComponentModel.Container components = null;

        public Panel()
        {
            InitializeComponent();
            pSupportsThemes = XPThemes.SupportsThemes;
            // User painting, with all painting done in WM_PAINT and double buffering, lets OnPaint
            // draw the whole background without flicker. ResizeRedraw repaints on every resize so
            // the themed fill stays sized to the panel, and the last style allows
            // Color.Transparent as BackColor.
            this.SetStyle( ControlStyles.UserPaint, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            this.SetStyle( ControlStyles.DoubleBuffer, true );
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        public bool ThemeAware {
            get { return pThemeAware; }
            set { pThemeAware = value;
                // Repaints so OnPaint chooses between the themed and plain background using the
                // new setting.
                this.Invalidate();
            }
        }
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            // The parent's colour change is passed on in only two cases: a parent that is not a
            // tab control and is transparent, or a tab-control parent that is not transparent.
            // Every other combination is swallowed, so the panel's inherited colour is left as it
            // was.
            if (!(this.Parent is Caltanex.XPTabControl) && 
                this.Parent.BackColor == System.Drawing.Color.Transparent)
                base.OnParentBackColorChanged (e);
            else if (this.Parent is Caltanex.XPTabControl && 
                this.Parent.BackColor != System.Drawing.Color.Transparent)
                    base.OnParentBackColorChanged (e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus (e);
            // Invalidating with children set to true repaints the nested controls as well as the
            // panel.
            this.Invalidate(true);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter (e);
            this.Invalidate(true);
        }
        [BrowsableAttribute( true )]
        [DescriptionAttribute( "Gets/Sets the text that will be used when a panel is contained in a tab control." )]
        [DefaultValue( "" )]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value;
                // A tab control sizes its tabs from the page captions, so a new caption makes a
                // parent XPTabControl recompute them.
                this.Invalidate();
                
                if (this.Parent is Caltanex.XPTabControl)
                        ((Caltanex.XPTabControl)this.Parent).CalculateTabs();
            }
        }

        /// <summary>
        /// Only a bare Tab matches; Shift+Tab carries the Shift flag and goes straight to the base
        /// class. If the focused child has no later focusable sibling, the owning XPTabControl
        /// moves to the next page. On the last page, or when no child has focus, the base class
        /// moves focus as usual.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // This is a work around because controls don't fire events when tab is pressed and you're on the last control
            // in a group.

            if (keyData == Keys.Tab)
            {
                foreach (Control ctl in this.Controls)
                {
                    if (ctl.Focused)
                    {
                        if (this.Parent != null && this.Parent is XPTabControl && IsLastControl(this, ctl))
                        {
                            XPTabControl tc = (XPTabControl)this.Parent;
                            if (tc.SelectedIndex < tc.TabPages.Count-1)
                            {
                                // Returning true marks the key as handled, so the base class does
                                // not also move focus after the page switch.
                                tc.SelectedIndex++;
                                return true;
                            }
                        }
                        break;
                    }
                }
            }
            return base.ProcessDialogKey (keyData);
        }

        /// <summary>
        /// Walks forward through the tab order from ctl, skipping controls that are disabled, are
        /// not tab stops, or are labels; reaching null means nothing focusable follows. For
        /// example, a focused text box followed only by a label and a disabled button returns true.
        /// Each skipped control adds one level of recursion.
        /// </summary>
        private bool IsLastControl(Control Parent, Control ctl)
        {
            Control ctlNext = Parent.GetNextControl(ctl, true);
            if (ctlNext == null) return true;
            if (ctlNext.Enabled && ctlNext.TabStop && !(ctlNext is Label)) return false;
            return IsLastControl(Parent, ctlNext);
        }


        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Design time only: clicks on the arrows that WndProc draws page through the Wizard.
            // An index of 0, or -1 when the panel is not in Pages, counts as the first page and
            // checks only the forward arrow; the last page checks only the back arrow.
            if (this.DesignMode && this.Parent != null && this.Parent is Wizard)
            {
                Wizard w = this.Parent as Wizard;
                if (w.Pages.IndexOf(this) <= 0 )
                {// First Panel
                    if (w.ReturnForwardArrowRect(this).Contains(e.X, e.Y))
                        w.SelectedPageIndex++;
                }
                else if (w.Pages.IndexOf(this) >= w.Pages.Count-1)
                {// Last Panel
                    if (w.ReturnBackArrowRect(this).Contains(e.X, e.Y))
                        w.SelectedPageIndex--;
                }
                else // Middle Panel
                {
                    if (w.ReturnForwardArrowRect(this).Contains(e.X, e.Y))
                        w.SelectedPageIndex++;
                    else if (w.ReturnBackArrowRect(this).Contains(e.X, e.Y))
                        w.SelectedPageIndex--;
                }
            }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            // The themed fill needs a non-transparent back colour, theming both wanted and
            // available, and no background image. With a transparent colour, or an image in themed
            // mode, neither branch draws, and painting is left to the base class.
            if (this.BackColor != Color.Transparent && pThemeAware && pSupportsThemes && this.BackgroundImage == null) 
            {
                XPThemes.DrawXPControl(base.Handle, e.Graphics, ControlClass.Tab, ControlPart.ExplorerBarSpecialGroupCollapse, ControlState.Normal, this.DisplayRectangle);

                // A clip that stops short of the client's right or bottom edge is a partial
                // repaint, as when scrolled, so the part is drawn again in clip-relative
                // coordinates. Example: clip (10,20,50,30) in a 200x100 client gives 60 ≠ 200. The
                // display rectangle is shifted by (-10,-20), and the clip becomes (0,0,50,30),
                // then (-10,-20,70,70) after Inflate.
                if (e.ClipRectangle.X + e.ClipRectangle.Width != base.ClientRectangle.Width 
                    || e.ClipRectangle.Y + e.ClipRectangle.Height != base.ClientRectangle.Height)
                {
                    //this is required when the control is scrolled
                    Rectangle adjustedDisplayRectangle;
                    Rectangle adjustedClipRectangle;

                    adjustedDisplayRectangle = this.DisplayRectangle;
                    adjustedDisplayRectangle.Offset(-e.ClipRectangle.X, -e.ClipRectangle.Y);
                    adjustedClipRectangle = e.ClipRectangle;
                    adjustedClipRectangle.Offset(-e.ClipRectangle.X, -e.ClipRectangle.Y);
                    adjustedClipRectangle.Inflate(e.ClipRectangle.X, e.ClipRectangle.Y);


                    XPThemes.DrawXPControl(base.Handle, e.Graphics, ControlClass.Tab,
                        ControlPart.ExplorerBarSpecialGroupCollapse,
                        ControlState.Normal, adjustedDisplayRectangle,
                        adjustedClipRectangle);
                }
            } 
            else if (!pThemeAware || !pSupportsThemes)
            {
                // Unthemed path: only the invalidated area is filled; a background image
                // suppresses the fill so the base class can draw the image.
                if (this.BackgroundImage == null)
                {
                    e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Control, e.ClipRectangle);
                }
            } 
            base.OnPaint (e);
        }

        protected override void WndProc(ref Message m)
        {
            // Base processing runs first, so the arrows drawn below land on top of whatever the
            // window has just painted.
            base.WndProc (ref m);
            if (m.Msg == Convert.ToInt32( 0x31a ) )
            {// Theme Changed
                // Re-reads theme support so later painting follows the new theme state.
                pSupportsThemes = XPThemes.SupportsThemes;
                this.Invalidate();
            }
            else if (this.DesignMode && this.Parent != null && this.Parent is Wizard)
            {
                // After a paint message, arrows are drawn straight onto the window: back on every
                // page after the first, forward on every page before the last. Without themes they
                // are plain scroll buttons, with themes they are themed spin parts, and OnMouseUp
                // hit-tests the same rectangles.
                if (m.Msg == Convert.ToInt32( 0x0f ) || m.Msg == 0x20f1)
                {// Paint event
                    using (Graphics g = this.CreateGraphics())
                    {
                        Wizard w = this.Parent as Wizard;
                        if (!pSupportsThemes)
                        {
                            if (w.Pages.IndexOf(this) > 0) // not the first page
                                ControlPaint.DrawScrollButton(g, w.ReturnBackArrowRect(this), ScrollButton.Left, ButtonState.Normal);
                            if (w.Pages.IndexOf(this) < (w.Pages.Count-1)) // not the last page
                                ControlPaint.DrawScrollButton(g, w.ReturnForwardArrowRect(this), ScrollButton.Right, ButtonState.Normal);
                        }
                        else
                        {
                            if (w.Pages.IndexOf(this) > 0) // not the first page
                                XPThemes.DrawXPControl(base.Handle, g, ControlClass.Spin, ControlPart.ButtonGroupBox, w.ReturnBackArrowRect(this));
                            if (w.Pages.IndexOf(this) < (w.Pages.Count-1)) // not the last page
                                XPThemes.DrawXPControl(base.Handle, g, ControlClass.Spin, ControlPart.ButtonCheckBox, w.ReturnForwardArrowRect(this));
                        }
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
