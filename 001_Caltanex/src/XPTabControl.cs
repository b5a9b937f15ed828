/*
 * Runs a tab control whose pages are Panels held in a TabCollection, and draws the tab strip
 * itself. Collection callbacks add and remove pages as child controls and call CalculateTabs to
 * lay out the tabs again; size, layout and geometry properties call it too. Mouse handlers
 * hit-test the rectangles from GetTabRect, either scrolling the single-row strip with the arrow
 * buttons or setting SelectedIndex. That setter raises a cancellable BeforeSelectedIndexChanged,
 * shows only the chosen page, moves focus into it and raises SelectedIndexChanged. OnPaint draws
 * either classic 3D borders or themed parts through XPThemes, depending on ThemeAware and on
 * whether themes are supported.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace Caltanex {
    [ToolboxBitmap(typeof(XPTabControl), "XPTabControl.bmp"), DefaultEvent("SelectedIndexChanged"), Designer(typeof(TabDesigner)), DefaultProperty("SelectedTab")]
    public partial class XPTabControl: ContainerControl {
        /// <summary>
        /// Scroll offset in pixels of a single-row tab strip. The arrows change it only in steps of
        /// ArrowMoveAmount, and the back arrow acts only while it is negative, so from zero it
        /// stays zero or a negative multiple of 30.
        /// </summary>
        private int pTabOffset;
        /// <summary>
        /// Component container, released in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Pages of the control. Its Inserted, Removing, Removed and Cleared callbacks below keep
        /// the Controls collection and the tab layout in step with it.
        /// </summary>
        private TabCollection pTabPages;
        /// <summary>
        /// Page set through DesignTab; it is read and written only while DesignMode is true.
        /// </summary>
        private Panel pDesignTab;
        /// <summary>
        /// When false, OnPaint takes the classic drawing path even when themes are available.
        /// </summary>
        private bool pThemeAware;
        private Size TabSize;
        /// <summary>
        /// Index of the tab under the mouse for hot tracking, or -1 for none. OnMouseMove
        /// recomputes it on every move and OnMouseLeave resets it.
        /// </summary>
        private int pMouseOverTab;
        private bool pHotTrack;
        private TabSizeMode pSizeMode;
        private bool pMultiLine;
        /// <summary>
        /// The SelectedIndex setter assigns this together with pSelectedIndex, and sets it to null
        /// for an index of -1.
        /// </summary>
        private Panel pSelectedTab;
        /// <summary>
        /// Index of the selected page, -1 for none. OnEnter may pull it back to the last page
        /// without raising any events.
        /// </summary>
        private int pSelectedIndex;
        private TabAlignment pAlignment;
        private TabAppearance pAppearance;
        /// <summary>
        /// One rectangle per page, in TabPages order, read through GetTabRect. The mouse and paint
        /// code index it by page position, so it needs at least as many entries as TabPages.
        /// </summary>
        private Rectangle[] pTabRects;
        private Size pFixedTabSize;
        /// <summary>
        /// Area taken by the tab strip. OnPaint removes its height (Top/Bottom) or width
        /// (Left/Right) from the client area to frame the page area.
        /// </summary>
        internal Rectangle pTabsRect;
        /// <summary>
        /// When true and Multiline is off, the two scroll arrows are painted and take clicks before
        /// any tab is hit-tested.
        /// </summary>
        internal bool pShowArrows;
        /// <summary>
        /// Whether themed drawing is available. It is refreshed from XPThemes.SupportsThemes when
        /// WndProc receives the theme-change message.
        /// </summary>
        internal bool pSupportsThemes;

        #region designer / system generated code
        /// <summary>
        /// Raised before the selection changes; a handler that sets Cancel keeps the current page
        /// selected.
        /// </summary>
        public event CancelEventHandler BeforeSelectedIndexChanged;
        /// <summary>
        /// Raised after the new page has been shown and focus has moved into it.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Owned components are released only on a Dispose() call; the base call runs in both
            // cases.
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            //
            // ClassicTabControl
            //
            this.Name = "ClassicTabControl";
            this.Size = new System.Drawing.Size(153, 153);
        }
        #endregion


        #region event handling/raising code

        /// <summary>
        /// This method is called when the BeforeSelectedIndexChanged event is raised.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        void OnBeforeSelectedIndexChanged(CancelEventArgs e) {
            // Outside the designer, a selection change is vetoed when a direct child of the
            // current page is a TextBoxBaseEx whose HasErrors is set. Only immediate children are
            // checked, not controls nested in containers on the page.
            if(e != null && pSelectedTab != null && !DesignMode) {
                foreach(Control c in pSelectedTab.Controls) {
                    if(c is TextBoxBaseEx && ((TextBoxBaseEx)c).HasErrors) {
                        // Returning here skips the subscribers, so BeforeSelectedIndexChanged
                        // handlers are not told about a change blocked this way.
                        e.Cancel = true;
                        return;
                    }
                }
            }

            if(BeforeSelectedIndexChanged != null) {
                BeforeSelectedIndexChanged(this, e);
            }
        }

        /// <summary>
        /// This method is called when the SelectedIndexChanged event is raised.
        /// </summary>
        void OnSelectedIndexChanged() {
            // Focus goes first to the page and then to the child chosen below, so keyboard input
            // lands inside the new page.
            if(SelectedTab != null) {
                SelectedTab.Focus();
                Control focusingControl = null;
                // The first child is taken whatever its TabStop, and a later child replaces it
                // only if its TabStop is set and its TabIndex is lower. For children with TabIndex
                // 3, 1 (TabStop) and 0 (no TabStop), in that order, the one with TabIndex 1 wins.
                foreach(Control c in pTabPages[pSelectedIndex].Controls) {
                    if(focusingControl == null || (c.TabStop && c.TabIndex < focusingControl.TabIndex)) {
                        focusingControl = c;
                    }
                }
                if(focusingControl != null)
                    focusingControl.Focus();
            }
            if(SelectedIndexChanged != null) {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This method is called when the SizeChanged event is raised.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);

            // Tab rectangles depend on the client size, so layout is recomputed after every
            // resize.
            CalculateTabs();
        }

        /// <summary>
        /// This method is called when the Layout event is raised.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            // A layout pass also recomputes the tab rectangles, so they follow any other change
            // that triggers layout.
            CalculateTabs();
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);

            // No focus work is done in the designer or while the control is being disposed.
            if(DesignMode || Disposing) {
                return;
            }
            // Any exception thrown while focusing is swallowed, so this method never passes one
            // on.
            try {

                // With a valid selection the page gets focus. An index past the end is instead
                // pulled back to the last page, without raising selection events or changing which
                // page is visible.
                if(pSelectedIndex > -1 && pSelectedIndex < pTabPages.Count) {
                    pTabPages[pSelectedIndex].Focus();
                } else if(pSelectedIndex > -1 && pTabPages.Count > 0) {
                    pSelectedIndex = pTabPages.Count - 1;
                }
            } catch {
            }

        }


        protected override void WndProc(ref Message m) {
            if(m.Msg == 0x28) {
                if(m.LParam.ToInt32() == 0) {
                    int hdc = m.WParam.ToInt32();
                    m.Result = (IntPtr)0;

                }
            }
            base.WndProc(ref m);

            // 0x0007 is the Windows set-focus message. After base handling, focus passes to a
            // child of the selected page by the same lowest-TabIndex rule as
            // OnSelectedIndexChanged, but only when the selected index is above zero and in range.
            if(m.Msg == 0x0007) {
                Control focusingControl = null;
                if(pSelectedIndex > 0 && pSelectedIndex < pTabPages.Count) {
                    foreach(Control c in pTabPages[pSelectedIndex].Controls) {
                        if(focusingControl == null || (c.TabStop && c.TabIndex < focusingControl.TabIndex)) {
                            focusingControl = c;
                        }
                    }
                }
                if(focusingControl != null)
                    focusingControl.Focus();
            } else if(m.Msg == 794) {
                // 794 is the Windows theme-changed message. Theme support is read again and the
                // control repaints, so OnPaint can switch between themed and classic drawing.
                pSupportsThemes = XPThemes.SupportsThemes;
                this.Invalidate();
            }
        }


        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            if(DesignMode || Disposing) {
                return;
            }
        }



        /// <summary>
        /// This method is called when the OnMouseUp event is raised.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);

            // At run time a click first moves focus to the control itself.
            if(!DesignMode) {
                Select();
                Focus();
            }

            // Arrow clicks are handled before tabs and always end the method, even when the strip
            // cannot scroll any further.
            if(pShowArrows && !pMultiLine) {
                if(ReturnBackArrowRect().Contains(e.X, e.Y)) {
                    // Scrolling back works only while the strip is shifted, that is while the
                    // offset is negative. Each click adds 30 pixels.
                    if(pTabOffset < 0) {
                        pTabOffset = pTabOffset + ArrowMoveAmount;
                        CalculateTabs();
                    }
                    return;
                } else if(ReturnForwardArrowRect().Contains(e.X, e.Y)) {
                    // Total length of the strip along the tab direction: the sum of widths for Top
                    // and Bottom, or of heights for Left and Right.
                    int maxWidth = 0;
                    for(int k = 0; k < pTabPages.Count; k++) {
                        if(pAlignment == System.Windows.Forms.TabAlignment.Top || pAlignment == System.Windows.Forms.TabAlignment.Bottom) {
                            maxWidth = maxWidth + pTabRects[k].Width;
                        } else {
                            maxWidth = maxWidth + pTabRects[k].Height;
                        }
                    }
                    // The strip scrolls forward only while its far end, shifted by the offset,
                    // lies beyond the back arrow. Example: tabs totalling 300 pixels in a Top
                    // control 200 wide put the back arrow at x 168. An offset of 0 gives 300 >
                    // 168, so the offset becomes -30. At -150 the sum is 150, which stops further
                    // scrolling.
                    if(((pAlignment == System.Windows.Forms.TabAlignment.Top || pAlignment == System.Windows.Forms.TabAlignment.Bottom) & maxWidth + pTabOffset > ReturnBackArrowRect().X) | ((pAlignment == System.Windows.Forms.TabAlignment.Left || pAlignment == System.Windows.Forms.TabAlignment.Right) & maxWidth + pTabOffset > ReturnBackArrowRect().Y)) {
                        pTabOffset = pTabOffset - ArrowMoveAmount;
                        CalculateTabs();
                    }
                    return;
                }
            }

            // The first enabled page whose rectangle contains the point is selected. Clicks on
            // disabled tabs, or outside every tab, select nothing.
            for(int i = 0; i < pTabPages.Count; i++) {
                if(GetTabRect(i).Contains(e.X, e.Y) && pTabPages[i].Enabled) {
                    SelectedIndex = i;
                    return;
                }
            }


        }

        /// <summary>
        /// This method is called when the OnMouseLeave event is raised.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseLeave(EventArgs e) {
            // Repaints only when a tab was marked as hovered.
            if(pMouseOverTab > -1) {
                pMouseOverTab = -1;
                this.Invalidate();
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// This method is called when the OnMouseMove event is raised.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);

            // Cleared first, so hovering over an arrow or over empty space drops the hot tab.
            pMouseOverTab = -1;

            if(pShowArrows && !pMultiLine) {
                // Over an arrow the control repaints and skips tab hot tracking.
                if(ReturnBackArrowRect().Contains(e.X, e.Y) || ReturnForwardArrowRect().Contains(e.X, e.Y)) {
                    this.Invalidate();
                    return;
                }
            }


            if(!DesignMode && HotTrack) {
                // Scanning from the last page down means the highest index wins where rectangles
                // overlap. While hot tracking, the control repaints on every move, even if the
                // hovered tab did not change.
                for(int i = this.TabPages.Count - 1; i >= 0; i--) {
                    if(GetTabRect(i).Contains(e.X, e.Y)) {
                        pMouseOverTab = i;
                        break;
                    }
                }
                Invalidate();
            }
        }
        #endregion



        /// <summary>
        /// Space kept at the end of the strip for two 16-pixel arrow buttons placed side by side.
        /// </summary>
        internal const int ArrowEdge = 32;

        /// <summary>
        /// The back arrow sits at the start of the 32-pixel area. For Top in a control 200 wide it
        /// is (168, 0, 16, 16); for Left and Right the area runs up from the bottom edge. Any other
        /// alignment gives Rectangle.Empty.
        /// </summary>
        internal Rectangle ReturnBackArrowRect() {
            switch(pAlignment) {
                case System.Windows.Forms.TabAlignment.Top:
                return new Rectangle(this.ClientRectangle.Width - ArrowEdge, 0, 16, 16);
                case System.Windows.Forms.TabAlignment.Bottom:
                return new Rectangle(this.ClientRectangle.Width - ArrowEdge, this.ClientRectangle.Height - 16, 16, 16);
                case System.Windows.Forms.TabAlignment.Left:
                return new Rectangle(0, this.ClientRectangle.Height - ArrowEdge, 16, 16);
                case System.Windows.Forms.TabAlignment.Right:
                return new Rectangle(this.ClientRectangle.Width - 16, this.ClientRectangle.Height - ArrowEdge, 16, 16);
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// The forward arrow is the 16-pixel square just after the back arrow: at x 184 in a Top
        /// control 200 wide, or 16 pixels below it for Left and Right.
        /// </summary>
        internal Rectangle ReturnForwardArrowRect() {
            switch(pAlignment) {
                case System.Windows.Forms.TabAlignment.Top:
                return new Rectangle(ClientRectangle.Width - ArrowEdge + 16, 0, 16, 16);
                case System.Windows.Forms.TabAlignment.Bottom:
                return new Rectangle(ClientRectangle.Width - ArrowEdge + 16, ClientRectangle.Height - 16, 16, 16);
                case System.Windows.Forms.TabAlignment.Left:
                return new Rectangle(0, ClientRectangle.Height - ArrowEdge + 16, 16, 16);
                case System.Windows.Forms.TabAlignment.Right:
                return new Rectangle(this.ClientRectangle.Width - 16, this.ClientRectangle.Height - ArrowEdge + 16, 16, 16);
            }
            return Rectangle.Empty;
        }


        /// <summary>
        /// Makes only the selected page visible, and shows the first page when the index is -1.
        /// Layout is suspended so that hiding and showing pages causes one layout pass rather than
        /// one per page.
        /// </summary>
        private void SetVisibleTab() {
            SuspendLayout();

            int newIndex = pSelectedIndex;
            if(newIndex < 0) newIndex = 0;
            for(int i = 0; i < pTabPages.Count; i++) {
                // For index 0 and three pages, pages 1 and 2 are hidden and page 0 is shown. An
                // index at or past Count hides every page.
                if(i != newIndex)
                    pTabPages[i].Visible = false;
            }
            if(newIndex < pTabPages.Count)
                pTabPages[newIndex].Visible = true;
            ResumeLayout();

        }

        /// <summary>
        /// No bounds check is made: TabIndex must be a valid index into the rectangles array.
        /// </summary>
        internal Rectangle GetTabRect(int TabIndex) {
            return pTabRects[TabIndex];
        }




        #region properties

        private const int VerticalGap = 2;
        private const int HorizontalGap = 4;
        private const int SelectedTabHigher = 2;	//how much higher the selected tab is from the others
        /// <summary>
        /// Pixels the strip moves for each arrow click; this step keeps pTabOffset a multiple of
        /// 30.
        /// </summary>
        private const int ArrowMoveAmount = 30;

        /// <summary>
        /// Gets/sets the style of the tabs that will be drawn.
        /// </summary>
        [Description("Gets/sets the style of the tabs that will be drawn."), DefaultValue(TabAppearance.Normal)]
        public TabAppearance Appearance {
            get { return pAppearance; }
            // Appearance changes only the drawing, so a repaint is enough; the geometry setters
            // below call CalculateTabs instead.
            set {
                if(pAppearance == value)
                    return;
                pAppearance = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets/Sets the size that will be used for displaying tabs that have an appearance of Fixed. Ignored otherwise.
        /// </summary>
        [Description("Gets/Sets the size that will be used for displaying tabs that have an appearance of Fixed. Ignored otherwise."), DefaultValue(typeof(Size), "48, 20")]
        public Size FixedTabSize {
            get { return pFixedTabSize; }
            set {
                if(pFixedTabSize == value)
                    return;
                pFixedTabSize = value;
                // A fixed tab size changes tab geometry, so the rectangles are recomputed.
                CalculateTabs();
            }
        }

        /// <summary>
        /// Gets/Sets where the tabs will be placed on the control.
        /// </summary>
        [Description("Gets/Sets where the tabs will be placed on the control."), DefaultValue(TabAlignment.Top)]
        public TabAlignment Alignment {
            get { return pAlignment; }
            set {
                if(pAlignment == value)
                    return;
                pAlignment = value;
                // Alignment moves the strip to another edge and changes which dimension measures
                // it, so layout is done again.
                CalculateTabs();
            }
        }


        /// <summary>
        /// Gets/Sets the currently selected tab.
        /// </summary>
        [Description("Gets/Sets the currently selected tab."), DefaultValue(null), TypeConverterAttribute(typeof(SelectedTabLister))]
        public Panel SelectedTab {
            get { return pSelectedTab; }
            set {
                if(pSelectedTab == value)
                    return;

                // Passes the page's position in TabPages to SelectedIndex, so validation,
                // cancelling and events all run there.
                SelectedIndex = pTabPages.IndexOf(value);
            }
        }

        /// <summary>
        /// Gets/Sets the index of the currently selected tab.
        /// </summary>
        [Description("Gets/Sets the index of the currently selected tab."), System.ComponentModel.Browsable(false), DefaultValue(0)]
        public int SelectedIndex {
            get { return pSelectedIndex; }
            set {
                // Ignores the current index, any negative value when nothing is selected, and any
                // value past the last page. A negative value while a page is selected clears the
                // selection.
                if(pSelectedIndex == value || (pSelectedIndex < 0 && value < 0) || value > pTabPages.Count - 1) return;

                // The new page is selected and focused before the cancellable event runs, so the
                // veto check still sees pSelectedTab as the old page.
                if(value >= 0) {
                    pTabPages[value].Select();

                    pTabPages[value].Focus();
                }

                CancelEventArgs e = new CancelEventArgs(false);
                OnBeforeSelectedIndexChanged(e);
                if(e.Cancel) {
                    // On cancel, focus goes back to the page that stays selected.
                    pTabPages[pSelectedIndex].Select();
                    pTabPages[pSelectedIndex].Focus();
                    return;
                }

                // Index and page are stored together; then visibility is updated and only after
                // that is the changed event raised, so handlers see the new page already shown.
                if(value < 0) {
                    pSelectedIndex = -1;
                    pSelectedTab = null;
                } else {
                    pSelectedIndex = value;
                    pSelectedTab = pTabPages[value];
                }
                SetVisibleTab();
                OnSelectedIndexChanged();

            }
        }


        private void pTabPages_Inserted(int index, object value) {
            // The new page becomes a child control. If nothing is selected, it is selected through
            // SelectedTab, which raises the usual events.
            Controls.Add(pTabPages[index]);
            if(SelectedTab == null) SelectedTab = pTabPages[index];
            // EnabledChanged triggers a repaint, so a tab's text colour follows its page's enabled
            // state.
            pTabPages[index].EnabledChanged += new EventHandler(Tab_EnabledChanged);
            CalculateTabs();
        }

        private void pTabPages_Removed(int index, object value) {
            CalculateTabs();
        }

        private void pTabPages_Removing(int index, object value) {
            // Detaching with a new delegate instance works because delegates compare equal by
            // target and method.
            pTabPages[index].EnabledChanged -= new EventHandler(Tab_EnabledChanged);
            Controls.Remove(pTabPages[index]);
        }

        private void pTabPages_Cleared() {
            // Removes every child control of this control, not only pages, and then lays out
            // again.
            Controls.Clear();
            CalculateTabs();
        }


        /// <summary>
        /// Should the tabs scroll on one line or automatically wrap to multiple rows of tabs?
        /// </summary>
        [Description("Should the tabs scroll on one line or automatically wrap to multiple rows of tabs?"), DefaultValue(false)]
        public bool Multiline {
            get { return pMultiLine; }
            set {
                // Switching between one scrolling row and wrapped rows changes every rectangle, so
                // layout is recomputed.
                if(pMultiLine == value)
                    return;
                pMultiLine = value;
                CalculateTabs();
            }
        }

        /// <summary>
        /// How the tabs should be sized.
        /// </summary>
        [Description("How the tabs should be sized."), DefaultValue(TabSizeMode.Normal)]
        public TabSizeMode SizeMode {
            get { return pSizeMode; }
            set {
                if(pSizeMode == value)
                    return;
                pSizeMode = value;
                CalculateTabs();
            }
        }

        /// <summary>
        /// Should the tab be hot tracked when the mouse is over it?
        /// </summary>
        [Description("Should the tab be hot tracked when the mouse is over it?"), DefaultValue(false)]
        public bool HotTrack {
            get { return pHotTrack; }
            set {
                // The value is assigned and the control repaints even when nothing changed.
                pHotTrack = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out the pages themselves rather than a
        /// reference to the collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance")]
        public TabCollection TabPages {
            get { return pTabPages; }
        }






        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignOnly(true)]
        public Panel DesignTab {
            // Outside design mode the getter returns null and the setter does nothing. In the
            // designer, setting it also selects that page.
            get {
                if(DesignMode) return pDesignTab;
                return null;
            }
            set {
                if(DesignMode) {
                    pDesignTab = value;
                    SelectedTab = value;
                }
            }
        }


        [DefaultValue(true)]
        public bool ThemeAware {
            get { return pThemeAware; }
            set {
                pThemeAware = value;
                this.Invalidate();
            }
        }




        #endregion






        protected override void OnPaint(PaintEventArgs e) {
            // The whole surface, one pixel past each edge, is cleared with BackColor before
            // anything else is drawn.
            using(Brush b = new SolidBrush(this.BackColor)) {
                e.Graphics.FillRectangle(b, -1, -1, this.Width + 1, this.Height + 1);
            }

            // Tab text uses ForeColor, or DimGray when the control is disabled. In the per-tab
            // passes, a disabled page's text is always DimGray.
            Brush forebrush = null;
            if(this.Enabled)
                forebrush = new SolidBrush(this.ForeColor);
            else
                forebrush = new SolidBrush(Color.DimGray);
            Brush inactiveForeBrush = null;

            inactiveForeBrush = new SolidBrush(Color.DimGray);

            // One centred format is shared by every tab. For Left or Right its vertical flag is
            // set on the first tab drawn and stays set for the rest.
            StringFormat tformat = new StringFormat();
            tformat.Alignment = StringAlignment.Center;
            tformat.LineAlignment = StringAlignment.Center;

            try {


                // Classic drawing runs when theme awareness is off or themes are unavailable.
                // Otherwise the themed branch renders each tab through an offscreen bitmap.
                if(!pThemeAware || !pSupportsThemes) {
                    switch(pAlignment) {
                        case System.Windows.Forms.TabAlignment.Top:
                        // The raised border frames only the page area. For Top it starts one pixel
                        // below the strip and is shorter by the strip's height; the other cases
                        // trim the side that holds the tabs.
                        ControlPaint.DrawBorder3D(e.Graphics, new System.Drawing.Rectangle(ClientRectangle.X, ClientRectangle.Y + this.pTabsRect.Height + 1, ClientRectangle.Width, ClientRectangle.Height - this.pTabsRect.Height), System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.All);
                        break;
                        case System.Windows.Forms.TabAlignment.Bottom:
                        ControlPaint.DrawBorder3D(e.Graphics, new System.Drawing.Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height - this.pTabsRect.Height), System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.All);
                        break;
                        case System.Windows.Forms.TabAlignment.Left:
                        ControlPaint.DrawBorder3D(e.Graphics, new System.Drawing.Rectangle(ClientRectangle.X + this.pTabsRect.Width, ClientRectangle.Y, ClientRectangle.Width - this.pTabsRect.Width, ClientRectangle.Height), System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.All);
                        break;
                        case System.Windows.Forms.TabAlignment.Right:
                        ControlPaint.DrawBorder3D(e.Graphics, new System.Drawing.Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - this.pTabsRect.Width, ClientRectangle.Height), System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.All);
                        break;
                    }

                    Rectangle trect = Rectangle.Empty;
                    // Tabs are painted from last to first, so lower-indexed tabs are drawn over
                    // higher ones where they overlap.
                    for(int i = TabPages.Count - 1; i >= 0; i--) {
                        Font tmeFont = null;
                        try {
                            // The selected tab's label is bold. A new Font is created for each tab
                            // and released in the finally block.
                            if(this.SelectedIndex == i)
                                tmeFont = new Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Bold);
                            else
                                tmeFont = new Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Regular);

                            switch(Appearance) {
                                case TabAppearance.Normal:
                                trect = GetTabRect(i);

                                // Unselected tabs are shifted up one pixel, so the selected tab
                                // stands out from the row.
                                if(i != pSelectedIndex)
                                    trect.Offset(0, -1);

                                // The background fill covers whatever a higher-indexed tab painted
                                // in the shared area before the border is drawn.
                                using(SolidBrush backbrush = new SolidBrush(BackColor)) {
                                    e.Graphics.FillRectangle(backbrush, trect);
                                }
                                switch(pAlignment) {
                                    case System.Windows.Forms.TabAlignment.Top:
                                    // Each tab border leaves out the side that faces the page
                                    // area, so the tab appears joined to the page.
                                    ControlPaint.DrawBorder3D(e.Graphics, trect, System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Left);
                                    break;
                                    case System.Windows.Forms.TabAlignment.Bottom:
                                    ControlPaint.DrawBorder3D(e.Graphics, trect, System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.Bottom | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Left);
                                    break;
                                    case System.Windows.Forms.TabAlignment.Left:
                                    ControlPaint.DrawBorder3D(e.Graphics, trect, System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Bottom);
                                    break;
                                    case System.Windows.Forms.TabAlignment.Right:
                                    ControlPaint.DrawBorder3D(e.Graphics, trect, System.Windows.Forms.Border3DStyle.Raised, System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Bottom);
                                    break;
                                }
                                switch(pAlignment) {
                                    case System.Windows.Forms.TabAlignment.Top:
                                    case System.Windows.Forms.TabAlignment.Bottom:
                                    // For horizontal strips the text is nudged one pixel left
                                    // within the tab.
                                    trect.Offset(-1, 0);
                                    if(pTabPages[i].Enabled)
                                        e.Graphics.DrawString(pTabPages[i].Text, tmeFont, forebrush, trect, tformat);
                                    else
                                        e.Graphics.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, trect, tformat);
                                    break;
                                    case System.Windows.Forms.TabAlignment.Left:
                                    case System.Windows.Forms.TabAlignment.Right:
                                    tformat.FormatFlags = StringFormatFlags.DirectionVertical;
                                    if(pTabPages[i].Enabled)
                                        e.Graphics.DrawString(pTabPages[i].Text, tmeFont, forebrush, trect, tformat);
                                    else
                                        e.Graphics.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, trect, tformat);


                                    break;
                                }
                                break;
                                case TabAppearance.FlatButtons:
                                    case TabAppearance.Buttons:
                                    trect = GetTabRect(i);
                                    // Button appearances draw the selected tab pushed in and the
                                    // others raised.
                                    ButtonState theState = ButtonState.Normal;
                                    if(i == SelectedIndex)
                                        theState = ButtonState.Pushed;
                                    else
                                        theState = ButtonState.Normal;
                                    ControlPaint.DrawButton(e.Graphics, trect, theState);

                                    switch(pAlignment) {
                                        case System.Windows.Forms.TabAlignment.Top:
                                        case System.Windows.Forms.TabAlignment.Bottom:
                                        if(pTabPages[i].Enabled)
                                            e.Graphics.DrawString(pTabPages[i].Text, tmeFont, forebrush, trect, tformat);
                                        else
                                            e.Graphics.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, trect, tformat);
                                        break;
                                        case System.Windows.Forms.TabAlignment.Left:
                                        case System.Windows.Forms.TabAlignment.Right:
                                        tformat.FormatFlags = StringFormatFlags.DirectionVertical;
                                        if(pTabPages[i].Enabled)
                                            e.Graphics.DrawString(pTabPages[i].Text, tmeFont, forebrush, trect, tformat);
                                        else
                                            e.Graphics.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, trect, tformat);
                                        break;
                                    }
                                    break;



                            }
                        } finally {
                            if(tmeFont != null)
                                tmeFont.Dispose();
                        }
                    }
                    // Arrows are drawn last, over any tab that reaches under them.
                    if(pShowArrows && !pMultiLine) {
                        if(pAlignment == TabAlignment.Top || pAlignment == TabAlignment.Bottom) {

                            ControlPaint.DrawScrollButton(e.Graphics, ReturnBackArrowRect(), ScrollButton.Left, ButtonState.Normal);
                            ControlPaint.DrawScrollButton(e.Graphics, ReturnForwardArrowRect(), ScrollButton.Right, ButtonState.Normal);
                        } else {
                            ControlPaint.DrawScrollButton(e.Graphics, ReturnBackArrowRect(), ScrollButton.Up, ButtonState.Normal);
                            ControlPaint.DrawScrollButton(e.Graphics, ReturnForwardArrowRect(), ScrollButton.Down, ButtonState.Normal);
                        }
                    }
                } else {
                    //Draw Themed Stuff
                    Rectangle trect = new Rectangle(0, 0, this.Width, this.Height);
                    trect.Inflate(0, VerticalGap);
                    Bitmap tabbitmap = null;
                    ControlState ColorState = ControlState.Normal;

                    for(int i = TabPages.Count - 1; i >= 0; i--) {
                        // An empty rectangle ends painting at once, skipping the remaining tabs,
                        // the border, the raised selection and the arrows. The outer finally still
                        // releases the brushes.
                        trect = GetTabRect(i);
                        if(trect == Rectangle.Empty)
                            return;

                        Font tmeFont = null;
                        try {
                            if(this.SelectedIndex == i)
                                tmeFont = new Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Bold);
                            else
                                tmeFont = new Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Regular);

                            // Side tabs use a bitmap with width and height swapped, so theme parts
                            // and text are drawn horizontally and rotated afterwards. A 20×60 tab
                            // on the Left uses a 60×20 bitmap that the rotation turns back into
                            // 20×60.
                            switch(pAlignment) {
                                case System.Windows.Forms.TabAlignment.Top:
                                case System.Windows.Forms.TabAlignment.Bottom:
                                tabbitmap = new Bitmap(trect.Width, trect.Height, e.Graphics);
                                break;
                                case System.Windows.Forms.TabAlignment.Left:
                                case System.Windows.Forms.TabAlignment.Right:
                                tabbitmap = new Bitmap(trect.Height, trect.Width, e.Graphics);
                                break;
                            }

                            using(Graphics tmp = Graphics.FromImage(tabbitmap)) {
                                ColorState = ControlState.Normal;
                                switch(Appearance) {
                                    case TabAppearance.Normal:
                                    // For Normal tabs, a hovered tab, selected or not, gets the
                                    // checked state, the selected one gets the pressed state, and
                                    // all others are normal.
                                    if(i == this.SelectedIndex && i == pMouseOverTab)
                                        ColorState = ControlState.ButtonCheckBoxCheckedNormal;
                                    else if(i == pSelectedIndex)
                                        ColorState = ControlState.ButtonCheckBoxUncheckedPressed;
                                    else if(i == pMouseOverTab)
                                        ColorState = ControlState.ButtonCheckBoxCheckedNormal;
                                    else
                                        ColorState = ControlState.Normal;
                                    XPThemes.DrawXPControl(Handle, tmp, ControlClass.Tab, ControlPart.ExplorerBarNormalGroupHeader, ColorState, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height));
                                    break;
                                    case TabAppearance.Buttons:
                                    case TabAppearance.FlatButtons:
                                    // For button appearances, hover takes priority over selection.
                                    if(i == pMouseOverTab)
                                        ColorState = ControlState.ButtonCheckBoxUncheckedHot;
                                    else if(i == SelectedIndex)
                                        ColorState = ControlState.ButtonCheckBoxUncheckedPressed;
                                    else
                                        ColorState = ControlState.Normal;

                                    XPThemes.DrawXPControl(Handle, tmp, ControlClass.Button, ControlPart.ButtonPushButton, ColorState, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height));
                                    break;


                                }
                                switch(pAlignment) {
                                    case System.Windows.Forms.TabAlignment.Top:
                                    if(pTabPages[i].Enabled)
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, forebrush, new Rectangle(-1, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    else
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, new Rectangle(-1, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    break;
                                    case System.Windows.Forms.TabAlignment.Bottom:
                                    // For Bottom, the bitmap is flipped vertically before the text
                                    // is drawn onto it.
                                    tabbitmap.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipY);
                                    if(pTabPages[i].Enabled)
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, forebrush, new Rectangle(-1, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    else
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, new Rectangle(-1, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    break;
                                    case System.Windows.Forms.TabAlignment.Left:
                                    if(pTabPages[i].Enabled)
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, forebrush, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    else
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    // Left tabs are turned a quarter turn counterclockwise, and
                                    // Right tabs below a quarter turn clockwise, so that the
                                    // bitmap matches the tab's rectangle.
                                    tabbitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    break;
                                    case System.Windows.Forms.TabAlignment.Right:
                                    if(pTabPages[i].Enabled)
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, forebrush, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    else
                                        tmp.DrawString(pTabPages[i].Text, tmeFont, inactiveForeBrush, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                    tabbitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    break;
                                }
                            }
                            // The bitmap is drawn at the tab's position at its natural size.
                            e.Graphics.DrawImageUnscaled(tabbitmap, trect);
                        } finally {
                            // The bitmap and the font are released for each tab, even when drawing
                            // throws.
                            if(tabbitmap != null)
                                tabbitmap.Dispose();
                            if(tmeFont != null)
                                tmeFont.Dispose();
                        }

                    }

                    //Draw Control Border
                    switch(pAlignment) {
                        case System.Windows.Forms.TabAlignment.Top:
                        // Only Top uses a themed page border. It starts one pixel above the
                        // strip's lower edge and is enlarged so it runs past the right and bottom
                        // edges; the other alignments keep the classic raised border.
                        XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Tab, ControlPart.ExplorerBarSpecialGroupBackground, new Rectangle(ClientRectangle.X, ClientRectangle.Y + this.pTabsRect.Height - 1, ClientRectangle.Width + 2, ClientRectangle.Height - this.pTabsRect.Height + 3));
                        break;
                        case System.Windows.Forms.TabAlignment.Bottom:
                        ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height - pTabsRect.Height), Border3DStyle.Raised, Border3DSide.All);
                        break;
                        case System.Windows.Forms.TabAlignment.Left:
                        ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(ClientRectangle.X + pTabsRect.Width, ClientRectangle.Y, ClientRectangle.Width - pTabsRect.Width, ClientRectangle.Height), Border3DStyle.Raised, Border3DSide.All);
                        break;
                        case System.Windows.Forms.TabAlignment.Right:
                        ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - pTabsRect.Width, ClientRectangle.Height), Border3DStyle.Raised, Border3DSide.All);
                        break;
                    }

                    //Draw Selected Tab with a Raised effect
                    int stab = pSelectedIndex;
                    // The selected tab is drawn a second time after the border so it sits on top
                    // of the border line. This copy is always bold and always uses the normal text
                    // brush.
                    if(stab > -1 && stab < pTabPages.Count) {
                        trect = GetTabRect(stab);
                        switch(pAlignment) {
                            case System.Windows.Forms.TabAlignment.Top:
                            case System.Windows.Forms.TabAlignment.Bottom:
                            tabbitmap = new Bitmap(trect.Width, trect.Height, e.Graphics);
                            break;
                            case System.Windows.Forms.TabAlignment.Left:
                            case System.Windows.Forms.TabAlignment.Right:
                            tabbitmap = new Bitmap(trect.Height, trect.Width, e.Graphics);
                            break;
                        }
                        try {
                            using(Graphics tmp = Graphics.FromImage(tabbitmap)) {
                                ColorState = ControlState.ButtonCheckBoxUncheckedPressed;
                                switch(Appearance) {
                                    case TabAppearance.Normal:
                                    // When the selected tab is also hovered it gets the checked
                                    // state; otherwise it gets the pressed state.
                                    if(pMouseOverTab == pSelectedIndex)
                                        ColorState = ControlState.ButtonCheckBoxCheckedNormal;
                                    else
                                        ColorState = ControlState.ButtonCheckBoxUncheckedPressed;
                                    XPThemes.DrawXPControl(Handle, tmp, ControlClass.Tab, ControlPart.ExplorerBarNormalGroupHeader, ColorState, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height));
                                    break;
                                    case TabAppearance.Buttons:
                                    case TabAppearance.FlatButtons:
                                    // For button appearances, a hovered selected tab gets the hot
                                    // state; otherwise it gets the pressed state.
                                    if(pMouseOverTab == pSelectedIndex)
                                        ColorState = ControlState.ButtonCheckBoxUncheckedHot;
                                    else
                                        ColorState = ControlState.ButtonCheckBoxUncheckedPressed;
                                    XPThemes.DrawXPControl(Handle, tmp, ControlClass.Button, ControlPart.ButtonPushButton, ColorState, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height));
                                    break;

                                }


                                Font tmeFont = new Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Bold);
                                try {
                                    switch(pAlignment) {
                                        case System.Windows.Forms.TabAlignment.Top:
                                        tmp.DrawString(pTabPages[pSelectedIndex].Text, tmeFont, forebrush, new Rectangle(-1, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                        break;
                                        case System.Windows.Forms.TabAlignment.Bottom:
                                        tabbitmap.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipY);
                                        tmp.DrawString(pTabPages[pSelectedIndex].Text, tmeFont, forebrush, new Rectangle(-1, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                        break;
                                        case System.Windows.Forms.TabAlignment.Left:
                                        tmp.DrawString(pTabPages[pSelectedIndex].Text, tmeFont, forebrush, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                        tabbitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                        break;
                                        case System.Windows.Forms.TabAlignment.Right:
                                        tmp.DrawString(pTabPages[pSelectedIndex].Text, tmeFont, forebrush, new Rectangle(0, 0, tabbitmap.Width, tabbitmap.Height), tformat);
                                        tabbitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                        break;
                                    }
                                } finally {
                                    if(tmeFont != null)
                                        tmeFont.Dispose();
                                }
                            }
                            e.Graphics.DrawImageUnscaled(tabbitmap, trect);
                        } finally {
                            // The bitmap is released even when drawing fails.
                            tabbitmap.Dispose();
                        }
                    }

                    // The themed arrows use different theme parts for horizontal and vertical
                    // strips.
                    if(pShowArrows && !pMultiLine) {
                        if(pAlignment == TabAlignment.Top || pAlignment == TabAlignment.Bottom) {
                            XPThemes.DrawXPControl(this.Handle, e.Graphics, ControlClass.Spin, ControlPart.ButtonGroupBox, ReturnBackArrowRect());
                            XPThemes.DrawXPControl(this.Handle, e.Graphics, ControlClass.Spin, ControlPart.ButtonCheckBox, ReturnForwardArrowRect());
                        } else {
                            XPThemes.DrawXPControl(this.Handle, e.Graphics, ControlClass.Spin, ControlPart.ButtonPushButton, ReturnBackArrowRect());
                            XPThemes.DrawXPControl(this.Handle, e.Graphics, ControlClass.Spin, ControlPart.ButtonRadioButton, ReturnForwardArrowRect());
                        }
                    }

                }
            } finally {
                // The brushes and format created above are released on every exit, including the
                // early return in the themed loop.
                forebrush.Dispose();
                tformat.Dispose();
                inactiveForeBrush.Dispose();
            }

        }

        private void Tab_EnabledChanged(object sender, EventArgs e) {
            // Repaints so the tab text shows the page's new enabled state.
            Invalidate();
        }


    }
}
