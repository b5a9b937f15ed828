namespace Caltanex {
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;

	// we need a special window to receive messages
	// so that we can hide the dropdown
	// if needed
	#region nativewindow subclass
	internal class nwDD : NativeWindow {
		private bool AllowHide = false;
		/// <summary>
		/// The combobox this subclassed window is for
		/// </summary>
		public ComboBoxBaseEx cbo;
		/// <summary>
		/// Override the default window procedure to implement
		/// hiding the dropdown when it is deactivated
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			//call the default handler
			base.WndProc(ref m);

			// implement manual processing of dropdown deactivation
			try
			{
				// Messages can still arrive while the combobox is being torn down. Its Handle must
				// not be touched then.
				if(cbo!=null && !cbo.Disposing && !cbo.IsDisposed)
				{
					// 6 is WM_ACTIVATE. WParam 0 means this window is being deactivated, and
					// LParam holds the window gaining activation. Focus moving to the combobox or
					// back to this window does not count as leaving.
					if(m.Msg==6 && m.WParam.ToInt32() == 0)
						if(m.LParam!=cbo.Handle && m.LParam!=this.Handle)
						{
							// AllowHide is set only after an activation has been seen, so a
							// deactivation that arrives first does not hide the dropdown. It is
							// cleared before HideOnLost so each activation hides at most once.
							if(AllowHide)
							{
								AllowHide = false;
								cbo.HideOnLost();
							}
						}
					// WParam 1 is WA_ACTIVE. A click activation (2) does not arm hiding here.
					if(m.Msg==6)
						if(m.WParam.ToInt32() == 1)
						{
							AllowHide = true;
						}
				}
			}
			catch {}
		}
	}
	#endregion

	/// <summary>
	/// The ColorPicker is a drop&#45;down which allows the end&#45;user to select
	/// from various predefined color choices, or select a custom color
	/// dialog to specify a particular color from the set of RGB values.
	/// </summary>
	public class ColorPicker : System.Windows.Forms.UserControl {

		public event System.EventHandler ColorSelected {
			// The Synchronized accessors lock the instance, so subscribing from several threads
			// cannot lose a handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { ap += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { ap -= value; }
		}

		private System.Windows.Forms.Button btnCustom;
		private System.Windows.Forms.ListBox listWeb;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Drawing.Color pColor = System.Drawing.Color.Black;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ColorPicker() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// fill list of most commonly&#45;used colors
			InitOtherColors();
		}

		private void InitOtherColors()
		{
			// BeginUpdate stops the list from repainting after each of the roughly 140 additions.
			listWeb.BeginUpdate();
			listWeb.Items.Clear();

			listWeb.Items.Add(System.Drawing.Color.Black);
			listWeb.Items.Add(System.Drawing.Color.White);
			listWeb.Items.Add(System.Drawing.Color.Red);
			listWeb.Items.Add(System.Drawing.Color.LightBlue);
			listWeb.Items.Add(System.Drawing.Color.Blue);
			listWeb.Items.Add(System.Drawing.Color.Navy);
			listWeb.Items.Add(System.Drawing.Color.Purple);
			listWeb.Items.Add(System.Drawing.Color.Orange);
			listWeb.Items.Add(System.Drawing.Color.Yellow);
			listWeb.Items.Add(System.Drawing.Color.Green);

			// Every public static property of Color is a named color, so the cast below holds.
			// GetValue ignores the instance argument for static properties.
			Type t = typeof(System.Drawing.Color);
			const BindingFlags s = BindingFlags.Static | BindingFlags.Public;
			PropertyInfo[] pi = t.GetProperties(s);
			System.Drawing.Color c = new System.Drawing.Color();
			foreach(PropertyInfo prop in pi) 
			{
				c = (System.Drawing.Color)prop.GetValue(c , null);
				// The ten colors added above are skipped to avoid duplicates, and Transparent is
				// left out because its swatch would show nothing.
				if(c != System.Drawing.Color.Black &&
					c != System.Drawing.Color.White &&
					c != System.Drawing.Color.Red &&
					c != System.Drawing.Color.LightBlue &&
					c != System.Drawing.Color.Blue &&
					c != System.Drawing.Color.Purple &&
					c != System.Drawing.Color.Orange &&
					c != System.Drawing.Color.Yellow &&
					c != System.Drawing.Color.Green &&
					c != System.Drawing.Color.Navy &&
					c != System.Drawing.Color.Transparent)
					listWeb.Items.Add(c);
			}

			listWeb.EndUpdate();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support&#45;do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnCustom = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.listWeb = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// btnCustom
			// 
			this.btnCustom.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCustom.Location = new System.Drawing.Point(64, 190);
			this.btnCustom.Name = "btnCustom";
			this.btnCustom.Size = new System.Drawing.Size(80, 20);
			this.btnCustom.TabIndex = 1;
			this.btnCustom.Text = "Custom Color";
			this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
			// 
			// listWeb
			// 
			this.listWeb.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
			this.listWeb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listWeb.IntegralHeight = false;
			this.listWeb.Location = new System.Drawing.Point(4, 4);
			this.listWeb.Name = "listWeb";
			this.listWeb.Size = new System.Drawing.Size(200, 183);
			this.listWeb.TabIndex = 2;
			this.listWeb.SelectedValueChanged += new System.EventHandler(this.WebSelectionChange);
			this.listWeb.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawWebItem);
			// 
			// ColorPicker
			// 
			this.Controls.Add(this.listWeb);
			this.Controls.Add(this.btnCustom);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "ColorPicker";
			this.Size = new System.Drawing.Size(207, 215);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ColorPicker_Paint);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Handle bindable values
		/// </summary>
		EventHandler ap;
		object pValue;
		#region Designer&#45;Visible Properties
		/// <summary>
		/// Bindable data value, can be null
		/// </summary>
		[Browsable(false), Bindable(true)]
			[Description("Bindable color value that also accepts nulls.")]
			public object Value {
			get {return pValue;}
			set {
				// Any value other than null, DBNull or Color is ignored and causes no repaint.
				if(value != null && !(value is DBNull) && !(value is System.Drawing.Color))
					return;

				// Null and DBNull show as black, and going through Color stores Black as the new
				// Value.
				if(value == null || value == System.DBNull.Value)
					Color = System.Drawing.Color.Black;
				else if(value is System.Drawing.Color)
					Color = (System.Drawing.Color)value;
				else if(value is int)
					this.ColorOle = (int)value;
				else if(value is string)
					this.ColorHTML = (string)value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the currently selected Color.
		/// </summary>
		[Bindable(true),Description("Gets/Sets the currently selected Color. Black if Value = null."),DefaultValue(typeof(System.Drawing.Color), "0, 0, 0, 0")]
			public System.Drawing.Color Color {
			get { return pColor; }
			set {
				// pColor and pValue are kept in step so Value reads back what Color was given.
				pColor = value;
				pValue = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Gets/Sets the currently selected Color in Html format. Read&#45;write.
		/// </summary>
		[Bindable(true),Description("Gets/Sets the currently selected color using HTML values."),DefaultValue("Black")] public string ColorHTML {
																																																													// A named color comes back as its name, for example
																																																													// "Black", which matches DefaultValue. Others come
																																																													// back as "#RRGGBB".
																																																													get { return System.Drawing.ColorTranslator.ToHtml(pColor); }
																																																													set {
																																																														// Null shows black but leaves Value as DBNull, so a
																																																														// bound source sees no color.
																																																														if(value==null)
																																																														{
																																																															pColor = System.Drawing.Color.Black;
																																																															pValue = System.DBNull.Value;
																																																														}
																																																														else
																																																														{
																																																															// Text FromHtml cannot parse leaves the color
																																																															// unchanged, and the control still repaints.
																																																															try {
																																																																pColor = System.Drawing.ColorTranslator.FromHtml(value);
																																																																pValue = pColor;
																																																															}
																																																															catch {}
																																																														}
																																																														this.Invalidate();
																																																													}
																																																												}
		/// <summary>
		/// Gets/Sets the currently selected Color in OLE format. Read&#45;write.
		/// </summary>
		[Bindable(true),Description("Gets/Sets the currently selected color using Ole Values."),DefaultValue(0)] public int ColorOle {
																																																												// The OLE form is 0x00BBGGRR with alpha dropped. For
																																																												// example 255 is red 255, green 0, blue 0, and black
																																																												// is 0, which matches DefaultValue(0).
																																																												get { return System.Drawing.ColorTranslator.ToOle(pColor); }
																																																												set
																																																												{
																																																													try {
																																																														pColor = System.Drawing.ColorTranslator.FromOle(value);
																																																														pValue = pColor;
																																																													}
																																																													catch {}
																																																													this.Invalidate();
																																																												}
																																																											}
		/// <summary>
		/// Gets/Sets the currently selected Color in Win32 format. Read&#45;write.
		/// </summary>
		[Bindable(true),Description("Gets/Sets the currently selected color using Win32 Values."),DefaultValue(0)] public int ColorWin32 {
																																																														get { return System.Drawing.ColorTranslator.ToWin32(pColor); }
																																																														set {
																																																															try {
																																																																pColor = System.Drawing.ColorTranslator.FromWin32(value);
																																																																pValue = pColor;
																																																															}
																																																															catch {}
																																																															this.Invalidate();
																																																														}
																																																													}
		#endregion
		#region Websafe&#45;stuff
		/// <summary>
		/// dispatch for drawing each item in the 'Web' listbox,
		/// allows us to color the colors with a swatch to give
		/// LotusNotes&#45;style coloring
		/// </summary>
		private void DrawWebItem(object sender, DrawItemEventArgs e) {
			// include room for a thumbnail
			Rectangle bounds = e.Bounds;
			// The swatch is 24 pixels wide and inset by 1 on the left and 2 top and bottom. For a
			// 13-pixel item it is 9 pixels high.
			Rectangle thumb = new Rectangle(bounds.X+1, bounds.Y+2, 24, bounds.Height-4);

			// draw appropriate colors
			Brush foreBrush = SystemBrushes.ControlText;
			if(0!=(e.State & DrawItemState.Selected))
			{
				foreBrush = SystemBrushes.HighlightText;
				e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
			}
			else
				e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);

			// color in thumbnail
			System.Drawing.Color clr = (System.Drawing.Color)listWeb.Items[e.Index];
			using(SolidBrush clrBrush = new SolidBrush(clr))
			{
				e.Graphics.FillRectangle(clrBrush, thumb);
			}

			// draw a border around thumb
			e.Graphics.DrawRectangle(SystemPens.ControlText, thumb);

			// now the text
			bounds.Offset(30, 0);
			bounds.Width -= 30;
			e.Graphics.DrawString(clr.Name, listWeb.Font, foreBrush, bounds, StringFormat.GenericTypographic);
		}
		#endregion

		/// <summary>
		/// The kind of border to use around this control
		/// </summary>
		BorderStyle pBorderStyle = BorderStyle.Fixed3D;


		#region Color&#45;Handling Code
		private void WebSelectionChange(object sender, System.EventArgs e) {
			// if a selection was done, notify.
			if(listWeb.SelectedItem!=null) 
				OnColorSelected((System.Drawing.Color)listWeb.SelectedItem);
		}

		private void btnCustom_Click(object sender, System.EventArgs e) {
			if(DialogResult.OK == colorDialog.ShowDialog(this)) 
				OnColorSelected(colorDialog.Color);
		}


		private void OnColorSelected(System.Drawing.Color clr) {
			// pColor is set before the event is raised, so handlers read the new Color. Exceptions
			// thrown by handlers are swallowed, so a failing subscriber does not break the list
			// selection or the dialog click.
			pColor = clr;
			pValue = clr;
			try {
				if(ap != null)
					ap(this, EventArgs.Empty);
			}
			catch {}
		}
		#endregion

		/// <summary>
		/// Choose the kind of border to draw around this control
		/// </summary>
		[DefaultValue(BorderStyle.Fixed3D)] public BorderStyle BorderStyle {
																																												get { return pBorderStyle; }
																																												set { pBorderStyle = value; this.Invalidate(); }
																																											}

		private void ColorPicker_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			switch(this.pBorderStyle)
			{
				case BorderStyle.Fixed3D:
					ControlPaint.DrawBorder3D(e.Graphics, 0, 0, this.Width, this.Height,
						Border3DStyle.Raised, Border3DSide.All);
					break;
				case BorderStyle.FixedSingle:
					// DrawRectangle covers width+1 by height+1 pixels, so 1 is subtracted to keep
					// the right and bottom edges visible. BorderStyle.None draws nothing.
					e.Graphics.DrawRectangle(Pens.Black, 0,0,this.Width-1, this.Height-1);
					break;
			}
		}
	}
}
