/*
 * Provides an abstract WinForms text box that draws a caption on its parent's surface, reports
 * errors through an ErrorProvider and lets Escape undo an edit. Derived classes supply value
 * handling through abstract hooks: SaveOldValue runs when a particular window message arrives,
 * RestoreOldValue runs on Escape, and isValid gates each assignment to Text. The control never
 * paints its own caption; OnParentChanged attaches Parent_Paint to the current parent's Paint
 * event, and most caption, size, position and visibility changes invalidate the parent so the
 * caption is redrawn there. Margins reach the native control through Margins.SetMargins and by
 * rewriting one message in WndProc.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Caltanex
{
  /// <summary>
  /// Also implements IMarginControl explicitly, so margin-handling code can reach this control's
  /// Margins, WndProc and native handle through the interface.
  /// </summary>
  public abstract class TextBoxBaseEx : System.Windows.Forms.TextBox, IMarginControl
  {
    #region Locals

    private string pCaption;
    /// <summary>
    /// Null until set or until a parent supplies its font; the setter ignores null, so once set it
    /// can only be replaced, never cleared.
    /// </summary>
    private Font pCaptionFont;
    private ContentAlignment pCaptionAlignment;
    private Color pCaptionColor;

    // Remembers whether visual themes are currently supported
    protected bool pSupportsThemes;
    private Container components = null;
    private ErrorProvider error;
    private bool pShowErrors;
    private Margins pMargins;
    /// <summary>
    /// Protected so derived classes can hold the value that SaveOldValue stores and RestoreOldValue
    /// puts back.
    /// </summary>
    protected object pOldValue;
    private bool pSelectAll;
    private bool pThemeAware;
    // The parent whose Paint event currently draws this caption
    private Control pPaintParent;
    private bool pShowCaption = true;
    /// <summary>
    /// Pixel gap used only for MiddleLeft captions; for example, with Left = 100 the caption's
    /// right edge is drawn at x = 96.
    /// </summary>
    private int pCaptionOffset = 4;
    private Color pWatermarkColor = Color.Empty;


    /// <summary>
    /// Called on Escape in OnKeyDown, followed by SelectAll.
    /// </summary>
    protected abstract void RestoreOldValue();
    /// <summary>
    /// Called from WndProc after the base handler processes message 0x0007, before the optional
    /// SelectAll.
    /// </summary>
    protected abstract void SaveOldValue();
    protected abstract void UpdateEditText();
    /// <summary>
    /// Gatekeeper for the Text setter: a value it rejects is dropped silently, leaving the current
    /// text unchanged.
    /// </summary>
    protected abstract bool isValid(object value);
    #endregion
	
    #region Events

    private EventHandler ah;
    [DescriptionAttribute("Occurs when the value of the Margins property has changed.")]
    public event System.EventHandler MarginsChanged
    {
      // Both accessors lock the instance, so subscribers can be added and removed from different
      // threads without losing a delegate from the combined list.
      [MethodImpl(MethodImplOptions.Synchronized)] add { ah = (EventHandler)Delegate.Combine(ah, value); }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { ah = (EventHandler)Delegate.Remove(ah, value); }
    }
    #endregion
	
    #region Component Designer generated code

    [DescriptionAttribute("Gets/Sets if the control is aware of theming.")]
    [Category("Appearance")]
    [DefaultValue(true)]
    public bool ThemeAware
    {
      get
      {
        return pThemeAware;
      }
      set
      {
        pThemeAware = value;
        Invalidate();
      }
    }


    /// <summary>
    /// Defaults set here match the DefaultValue attributes on the properties, so the designer
    /// treats a fresh instance as unmodified.
    /// </summary>
    protected TextBoxBaseEx()
    {
      pCaption = string.Empty;
      pCaptionAlignment = ContentAlignment.MiddleLeft;
      pCaptionColor = Color.Black;
      pShowErrors = true;
      pSelectAll = true;
      pThemeAware = true;
      // Snapshot of theme support at construction; WndProc refreshes it when message 0x031A
      // arrives.
      pSupportsThemes = XPThemes.SupportsThemes;
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
          components.Dispose();
        // Removes Parent_Paint from the parent so the parent no longer calls into this disposed
        // control when it paints.
        DetachParentPaint();
      }

      // The parent is invalidated after disposal so the caption this control drew on it is erased.
      base.Dispose( disposing );

      // Redraw the parent (if it's not being disposed)
      if (Parent != null && !Parent.Disposing && !Parent.IsDisposed)
        Parent.Invalidate();
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.error = new System.Windows.Forms.ErrorProvider();

      this.error.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
    }
    #endregion

    #region Event Handlers / Delegates

    void _margins_Changed(object sender, EventArgs e)
    {
      OnMarginsChanged(e);
    }
    protected void OnMarginsChanged(EventArgs e)
    {
      // Applies the new margins to the native control before subscribers run, so handlers see the
      // margins already in effect.
      Margins.SetMargins(this, pMargins);
      if (ah != null)
        ah(this, e);
    }
    #endregion

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [DescriptionAttribute("Gets or sets the margins for this text-based control.")]
    [Category("Appearance")]
    [DefaultValue(typeof(Margins), "0, 0")]
    public virtual Margins Margins
    {
      get
      {
        return pMargins;
      }
      set
      {
        // Assigning the current value again skips both the native update and the MarginsChanged
        // event.
        if (value == pMargins)
          return;
        pMargins = value;
        OnMarginsChanged(EventArgs.Empty);
      }
    }
    Margins IMarginControl.Margins
    {
      get
      {
        return Margins;
      }
      set
      {
        Margins = value;
      }
    }

    [DescriptionAttribute("Gets/Sets the Caption that will be displayed for this entry box."), Category("Appearance"), DefaultValue(""), Localizable(true)]
    public string Caption
    {
      get
      {
        return this.pCaption;
      }
      set
      {
        // The caption lives on the parent's surface, so the parent, not this control, must be
        // invalidated after a change.
        if (this.pCaption == value)
          return;

        this.pCaption = value;

        if (this.Parent != null)
          this.Parent.Invalidate();
      }

    }

    [Category("Appearance"),
    DefaultValue(System.Drawing.ContentAlignment.MiddleLeft),
    Description("Gets/Sets the alignment of the caption.")]
    public ContentAlignment CaptionAlignment
    {
      get
      {
        return this.pCaptionAlignment;
      }
      set
      {
        if (this.pCaptionAlignment == value)
          return;

        // Parent_Paint has no case for the box's own centre, so that one alignment is rejected
        // with an ArgumentException instead.
        if (value == ContentAlignment.MiddleCenter)
          throw new ArgumentException("The caption cannot be MiddleCenter aligned.");

        this.pCaptionAlignment = value;

        if (this.Parent != null)
          this.Parent.Invalidate();
      }
    }


    [Category("Appearance"), DefaultValue(typeof(Color), "Black"), Description("Gets/Sets the color that the caption will be displayed in.")]
    public Color CaptionColor
    {
      get
      {
        return this.pCaptionColor;
      }
      set
      {
        if (this.pCaptionColor == value)
          return;

        this.pCaptionColor = value;

        if (this.Parent != null)
          this.Parent.Invalidate();
      }
    }

    [Category("Appearance"), DefaultValue(typeof(Font), ""), Description("Gets/Sets the font that the caption will be displayed in.")]
    public Font CaptionFont
    {
      get
      {
        return this.pCaptionFont;
      }
      set
      {
        // Null is ignored, so CaptionFont can never be reset to null; Parent_Paint still falls
        // back to this control's Font while it has never been set.
        if (this.pCaptionFont == value || value == null)
          return;

        this.pCaptionFont = value;

        if (this.Parent != null)
          this.Parent.Invalidate();
      }
    }

    [Category("Appearance"), DefaultValue(true), Description("Gets/Sets if the caption is drawn.")]
    public bool ShowCaption
    {
      get { return pShowCaption; }
      set { pShowCaption = value; if (this.Parent != null) this.Parent.Invalidate(); }
    }

    [Category("Appearance"), DefaultValue(4), Description("Gets/Sets the gap between a left caption and the box.")]
    public int CaptionOffset
    {
      get { return pCaptionOffset; }
      set { pCaptionOffset = value; if (this.Parent != null) this.Parent.Invalidate(); }
    }

    /// <summary>
    /// No DefaultValue is given; Color.Empty is the initial value.
    /// </summary>
    [Category("Appearance"), Description("Gets/Sets the watermark colour.")]
    public Color WatermarkColor
    {
      get { return pWatermarkColor; }
      set { pWatermarkColor = value; }
    }

    [Description("Gets/Sets if the control will automatically select all of the text on enter."),
    Category("Behavior"), DefaultValue(true)]
    public bool SelectAllOnEnter
    {
      get
      {
        return this.pSelectAll;
      }
      set
      {
        this.pSelectAll = value;
      }
    }


    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
      base.OnKeyDown(e);

      // Was escape pressed?
      if (e.KeyCode == Keys.Escape)
      {
        // Escape reverts to the value saved when the control last took focus, then reselects
        // everything so the next keystroke replaces it.
        RestoreOldValue();
        SelectAll();
      }

    }


    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);

      // Detaching first means a control moved between containers keeps exactly one Paint
      // subscription, on its current parent.
      DetachParentPaint();

      // Set the parents' paint event and make sure
      // the caption font is what the parent font is
      // if the caption font is not set.
      if (this.Parent != null)
      {
        // The handler is attached through the GroupBoxXP type, which reaches its own Paint event
        // if that type redeclares it. The handler on the previous parent is removed first.
        if (this.Parent is GroupBoxXP)
          ((GroupBoxXP)this.Parent).Paint += new PaintEventHandler(Parent_Paint);
        else
          this.Parent.Paint += new PaintEventHandler(Parent_Paint);
        // Remembered so DetachParentPaint can unsubscribe from this same object later, whatever
        // type it is.
        pPaintParent = this.Parent;


        // Goes through the property setter, which also invalidates the new parent.
        if (this.pCaptionFont == null)
          this.CaptionFont = this.Parent.Font;
      }

    }

    [Category("Behavior"), Description("Gets/Sets if errors will be shown using the Error Provider."), DefaultValue(true)]
    public bool ShowErrors
    {
      get
      {
        return this.pShowErrors;
      }
      set
      {
        this.pShowErrors = value;

        // If the error icon is being hidden then set 
        // an empty error message
        if (!pShowErrors)
          ShowError("");
      }
    }

    public virtual void ShowError(string ErrorMessage)
    {
      if (this.pShowErrors)
        this.error.SetError(this, ErrorMessage);
      else
        this.error.SetError(this, string.Empty);
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool HasErrors
    {
      get
      {
        // True whenever ShowError last set a non-empty message and errors are shown; hiding errors
        // always clears it.
        return (this.error.GetError(this) != string.Empty);
      }
    }


    [Description("Gets/Sets the alignment of any error messages that you wish to display."),
    Category("Appearance"), DefaultValue(typeof(ErrorIconAlignment), "MiddleLeft")]
    public virtual ErrorIconAlignment ErrorAlignment
    {
      get
      {
        return this.error.GetIconAlignment(this);
      }
      set
      {
        this.error.SetIconAlignment(this, value);
      }
    }

    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        // Validation runs before the equality check, so even a value equal to the current text is
        // dropped if isValid rejects it.
        if (!isValid(value))
          return;

        // Skipping an unchanged value avoids a redundant base assignment and the change
        // notifications that would follow.
        if (value == base.Text)
          return;

        base.Text = value;
      }
    }

    #endregion
	
    #region Overrides

    protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
    {
      // Don't allow carriage returns if accepts returns is false
      if (e.KeyChar == '\r' && !AcceptsReturn)
        e.Handled = true;

      base.OnKeyPress(e);
    }
    /// <summary>
    /// Size, visibility, location, enabled state and handle destruction all affect where or how
    /// Parent_Paint draws the caption, so each one invalidates the parent.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);

      // Redraw the parent
      if (this.Parent != null)
        this.Parent.Invalidate();
    }
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);

      // Redraw the parent
      if (this.Parent != null)
        this.Parent.Invalidate();
    }

    protected override void OnLocationChanged(EventArgs e)
    {
      base.OnLocationChanged(e);

      // Redraw the parent
      if (this.Parent != null)
        this.Parent.Invalidate();
    }
    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);

      // Redraw the parent
      if (this.Parent != null)
        this.Parent.Invalidate();
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
      base.OnHandleDestroyed(e);

      // Redraw the parent
      if (this.Parent != null)
        this.Parent.Invalidate();
    }

    protected override void OnParentFontChanged(EventArgs e)
    {
      base.OnParentFontChanged(e);

      // If the Caption Font is not set then 
      // set the font of the parent
      if (this.pCaptionFont == null)
        this.CaptionFont = Parent.Font;
    }

    protected override void WndProc(ref Message m)
    {
      try
      {
        // Runs before the base handler so these messages are acted on or rewritten before the
        // native control sees them.
        switch (m.Msg)
        {
        case 0x0021:
          // On message 0x0021 the control takes focus before default processing.
          Focus();
          break;
        case 0x00D3:
          // For message 0x00D3 the LParam is replaced with the value pMargins.ToInt32 returns, so
          // the native control receives the margins kept in Margins rather than the sender's
          // value.
          m.LParam = new IntPtr(pMargins.ToInt32());
          break;
        }
      }
      catch (Exception exc)
      {
      }

      base.WndProc(ref m);

      try
      {
        // Runs after base processing so the control has already acted on the message when the old
        // value is saved and the text selected.
        if (m.Msg == 0x0007)
        {
          SaveOldValue();
          if (pSelectAll)
            this.SelectAll();
        }
        else if (m.Msg == 0x031A)
        {
          // Re-reads theme support and repaints the control.
          pSupportsThemes = XPThemes.SupportsThemes;
          Invalidate();
        }
      }
      catch (Exception exc)
      {
      }

    }
    void IMarginControl.WndProc(ref Message m)
    {
      // Routes interface callers to the override above, so they get the same message rewriting and
      // focus handling.
      this.WndProc(ref m);
    }
    IntPtr IMarginControl.Handle()
    {
      return base.Handle;
    }

    #endregion
	
    #region Event Handling
    private void DetachParentPaint()
    {
      // Nothing to detach when no parent was ever attached, or after a previous detach.
      if (pPaintParent == null)
        return;
      if (pPaintParent is GroupBoxXP)
        ((GroupBoxXP)pPaintParent).Paint -= new PaintEventHandler(Parent_Paint);
      else
        pPaintParent.Paint -= new PaintEventHandler(Parent_Paint);
      pPaintParent = null;
    }

    // This method is called should one of our parent components need to be drawn.
    // Let's draw the caption for this entry control.
    private void Parent_Paint(object sender, PaintEventArgs e)
    {
      // An empty caption, a hidden control or ShowCaption off draws nothing.
      if (pCaption != string.Empty && this.Visible && pShowCaption)
      {
        SolidBrush oBrush = null;
        try
        {
          // A disabled control's caption is drawn in light grey, whatever CaptionColor is.
          if (this.Enabled)
            oBrush = new SolidBrush(pCaptionColor);
          else
            oBrush = new SolidBrush(Color.LightGray);

          Font captionFont = null;
          if (this.pCaptionFont == null)
            captionFont = this.Font;
          else
            captionFont = pCaptionFont;



          // Left, Top, Right and Bottom are in the parent's coordinates, which match the surface
          // the parent's Paint event supplies, so positions below need no conversion.
          SizeF size = e.Graphics.MeasureString(pCaption, captionFont);

          // Determine the text location
          Size textSize = new Size(Convert.ToInt32(size.Width), Convert.ToInt32(size.Height));
          int x = 0;
          int y = 0;

          using (StringFormat format = new StringFormat())
          {
            // Determine the allignment of the label
            // Top Left
            if (pCaptionAlignment == ContentAlignment.TopLeft)
            {
              x = this.Left;
              // Top alignments place the text's top edge one text height above the box, so the
              // caption sits directly on top of it.
              y = this.Top - textSize.Height;

              format.Alignment = StringAlignment.Near;
            }
            // Top Right
            else if (pCaptionAlignment == ContentAlignment.TopRight)
            {
              // Far alignment at x = Right makes the caption end flush with the box's right edge.
              x = this.Right;
              y = this.Top - textSize.Height;

              format.Alignment = StringAlignment.Far;
            }
            // Top Center
            else if (pCaptionAlignment == ContentAlignment.TopCenter)
            {
              // Centred by arithmetic with Near alignment; for example, Left = 10, Width = 120 and
              // text width 40 give x = 10 + 80 / 2 = 50.
              x = this.Left + (this.Width - textSize.Width) / 2;
              y = this.Top - textSize.Height;

              format.Alignment = StringAlignment.Near;
            }
            // Middle Left
            else if (pCaptionAlignment == ContentAlignment.MiddleLeft)
            {
              // With Far alignment, DrawString right-aligns the text at x, so the caption ends
              // CaptionOffset pixels left of the box.
              format.Alignment = StringAlignment.Far;

              x = this.Left - pCaptionOffset;
              // Vertically centred on the box; for example, Top = 20, Height = 20 and text height
              // 13 give y = 20 + 7 / 2 = 23 after integer division.
              y = this.Top + (this.Height - textSize.Height) / 2;
            }
            // Middle Right
            else if (pCaptionAlignment == ContentAlignment.MiddleRight)
            {
              // Starts one pixel past the box's right edge.
              x = this.Right + 1;
              y = this.Top + (this.Height - textSize.Height) / 2;

              format.Alignment = StringAlignment.Near;
            }
            // Bottom Left
            else if (pCaptionAlignment == ContentAlignment.BottomLeft)
            {
              x = this.Left;
              // Bottom alignments start the text at the box's bottom edge, directly below it.
              y = this.Bottom;

              format.Alignment = StringAlignment.Near;
            }
            // Bottom Right
            else if (pCaptionAlignment == ContentAlignment.BottomRight)
            {
              x = this.Right;
              y = this.Bottom;

              format.Alignment = StringAlignment.Far;
            }
            // Bottom Center
            else if (pCaptionAlignment == ContentAlignment.BottomCenter)
            {
              x = this.Left + (this.Width - textSize.Width) / 2;
              y = this.Bottom;

              format.Alignment = StringAlignment.Near;
            }
            // The StringFormat is disposed by the using block and the brush in finally, so neither
            // leaks even if drawing throws.
            e.Graphics.DrawString(pCaption, captionFont, oBrush, (float)x, (float)y, format);
          }
        }
        catch (Exception exp)
        {
        }
        finally
        {
          if (oBrush != null)
            oBrush.Dispose();
        }
      }
    }
    #endregion
	
  }
}
