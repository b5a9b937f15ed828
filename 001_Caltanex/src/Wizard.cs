using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Caltanex
{

	/// <summary>
	/// A container control that shows one page at a time with navigation buttons.
	/// </summary>
	[DefaultProperty("Pages")]
	[DefaultEvent("SelectedIndexChanged")]
	[ToolboxBitmap(typeof(Wizard),"Wizard.bmp")]
	[Designer(typeof(Wizard.WizardDesigner))]
	public class Wizard : System.Windows.Forms.ContainerControl
	{
		private System.ComponentModel.Container components = null;

		#region Custom Event Stuff

		/// <summary>
		/// Occurs when the back button is clicked.
		/// </summary>
		public event ButtonClick BackClick;

		/// <summary>
		/// Occurs when the next button is clicked.
		/// </summary>
		public event ButtonClick NextClick;

		/// <summary>
		/// Occurs when the finish button is clicked.
		/// </summary>
		public event ButtonClick FinishClick;

		/// <summary>
		/// Occurs when the cancel button is clicked.
		/// </summary>
		public event ButtonClick CancelClick;

		/// <summary>
		/// Occurs when the visible page changes.
		/// </summary>
		public event PageChange SelectedIndexChanged;

		#endregion

		#region Class Fields

		private PageCollection	pPages;
		private bool				pShowButtons;
		private HiButton			pBackButton;
		private HiButton			pNextButton;
		private HiButton			pFinishButton;
		private HiButton			pCancelButton;
		private Size		pPageSize;
		private int				pSelectedIndex;
		private Panel				pSelectedPage;
		private bool				pShowPageBorder;
		private bool				pSupportsThemes;

		#endregion


		#region Base Class Overloads
		public Wizard()
		{
			this.pPages = new PageCollection();
			this.pShowButtons = true;
			this.pShowPageBorder = true;
			this.pSupportsThemes = XPThemes.SupportsThemes;
			InitializeComponent();
			this.pPages.Inserted += new CollectionChange(pPages_Inserted);
			this.pPages.Removed += new CollectionChange(pPages_Removed);
			this.pBackButton.Click += new EventHandler(pBackButton_Click);
			this.pNextButton.Click += new EventHandler(pNextButton_Click);
			this.pFinishButton.Click += new EventHandler(pFinishButton_Click);
			this.pCancelButton.Click += new EventHandler(pCancelButton_Click);
			this.OnSizeChanged(EventArgs.Empty);
		}

		/// <summary>
		/// The pages fill the control above the row of buttons, which sit in its bottom right
		/// corner: Back, Next, Finish, Cancel.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (this.pPages == null)
				return;
			int rowHeight = this.pShowButtons ? this.pNextButton.Height + 6 : 0;
			this.pPageSize = new Size(this.ClientSize.Width, Math.Max(0, this.ClientSize.Height - rowHeight));
			foreach (Panel p in this.pPages)
				p.Bounds = new Rectangle(Point.Empty, this.pPageSize);
			int x = this.ClientSize.Width;
			foreach (HiButton b in new HiButton[] {this.pCancelButton, this.pFinishButton, this.pNextButton, this.pBackButton})
			{
				x -= b.Width + 3;
				b.Location = new Point(x, this.ClientSize.Height - b.Height - 3);
			}
		}

		/// <summary>
		/// Auto-scaling scales the buttons and pages after the control's own size, so they are laid out again.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			base.ScaleCore(dx, dy);
			this.OnSizeChanged(EventArgs.Empty);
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


		/* Helper for drawing arrows */
		internal Rectangle ReturnBackArrowRect(Panel pnl)
		{
			// The arrow box is 16 by 16 and sits 1 pixel above the panel's bottom edge: for a
			// panel 100 high, Y is 83.
			return new Rectangle(1, pnl.ClientRectangle.Height - 17 , 16 , 16);
		}

		/* Helper for drawing arrows */
		internal Rectangle ReturnForwardArrowRect(Panel pnl)
		{
			// Same row as the back arrow, shifted right by 17 so the two 16-pixel boxes leave a
			// 1-pixel gap.
			return new Rectangle(18, pnl.ClientRectangle.Height - 17 , 16 , 16);
		}

		

		//// ########################
		//// Designer Generated Stuff
		//// ########################

		#region InitializeComponent
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Wizard));
			this.pBackButton = new HiButton();
			this.pNextButton = new HiButton();
			this.pFinishButton = new HiButton();
			this.pCancelButton = new HiButton();
			this.SuspendLayout();
			// 
			// pBackButton
			// 
			this.pBackButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pBackButton.Image = ((System.Drawing.Image)(resources.GetObject("pBackButton.Image")));
			this.pBackButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pBackButton.Location = new System.Drawing.Point(136, 128);
			this.pBackButton.Name = "pBackButton";
			this.pBackButton.Size = new System.Drawing.Size(75, 36);
			this.pBackButton.TabIndex = 0;
			this.pBackButton.Text = "Back";
			this.pBackButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pNextButton
			// 
			this.pNextButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pNextButton.Image = ((System.Drawing.Image)(resources.GetObject("pNextButton.Image")));
			this.pNextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pNextButton.Location = new System.Drawing.Point(17, 54);
			this.pNextButton.Name = "pNextButton";
			this.pNextButton.Size = new System.Drawing.Size(75, 36);
			this.pNextButton.TabIndex = 1;
			this.pNextButton.Text = "Next";
			this.pNextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pFinishButton
			// 
			this.pFinishButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pFinishButton.Image = ((System.Drawing.Image)(resources.GetObject("pFinishButton.Image")));
			this.pFinishButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pFinishButton.Location = new System.Drawing.Point(17, 128);
			this.pFinishButton.Name = "pFinishButton";
			this.pFinishButton.Size = new System.Drawing.Size(75, 36);
			this.pFinishButton.TabIndex = 2;
			this.pFinishButton.Text = "Finish";
			this.pFinishButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pCancelButton
			// 
			this.pCancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pCancelButton.Image = ((System.Drawing.Image)(resources.GetObject("pCancelButton.Image")));
			this.pCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pCancelButton.Location = new System.Drawing.Point(17, 91);
			this.pCancelButton.Name = "pCancelButton";
			this.pCancelButton.Size = new System.Drawing.Size(75, 36);
			this.pCancelButton.TabIndex = 3;
			this.pCancelButton.Text = "Cancel";
			this.pCancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Wizard
			// 
			this.Controls.Add(this.pCancelButton);
			this.Controls.Add(this.pFinishButton);
			this.Controls.Add(this.pNextButton);
			this.Controls.Add(this.pBackButton);
			this.Size = new System.Drawing.Size(363, 312);
			this.ResumeLayout(false);
		}
		#endregion InitializeComponent

		#endregion


		#region Properties

		/// <summary>
		/// Gets the collection of wizard pages.
		/// </summary>
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PageCollection Pages
		{
			get { return this.pPages; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the navigation buttons
		/// should be show when the control is visible.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowButtons
		{
			get
			{
				return this.pShowButtons;
			}
			set
			{
				this.pShowButtons = value;
				if(value == true)
				{
					this.pBackButton.Visible = true;
					this.pNextButton.Visible = true;
					this.pFinishButton.Visible = true;
					this.pCancelButton.Visible = true;
				}
				else
				{
					this.pBackButton.Visible = false;
					this.pNextButton.Visible = false;
					this.pFinishButton.Visible = false;
					this.pCancelButton.Visible = false;
				}
				// Showing or hiding the buttons changes the space left for pages, so layout is
				// rerun as if the size changed.
				this.OnSizeChanged(System.EventArgs.Empty);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to the border around
		/// the pages.
		/// </summary>
		[Description("Gets/Sets if the pages will have a thin border around them.")]
		[DefaultValue(true)]
		public bool ShowPageBorder
		{
			get
			{
				return pShowPageBorder;
			}
			set
			{
				pShowPageBorder = value;
				if(value == true)
				{
					// Only pages already in the collection are updated; pages added later take the
					// border from pPages_Inserted.
					foreach(Panel t in this.pPages)
						t.BorderStyle = BorderStyle.FixedSingle;
				}
				else
				{
					foreach(Panel t in this.pPages)
						t.BorderStyle = BorderStyle.None;
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the currently visible page.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedPageIndex
		{
			get
			{
				return this.pSelectedIndex;
			}
			set
			{
				// Negative values and values past the last page are ignored. Setting the current
				// index again raises no event.
				if((value >= 0) && (value < this.Pages.Count) && (value != this.pSelectedIndex))
				{
					this.pSelectedIndex = value;
					for(int i = 0; i < this.Pages.Count; i++)
					{
						if(i == this.pSelectedIndex)
						{
							this.Pages[i].Visible = true;
							this.pSelectedPage = this.Pages[i];
						}
						else
						{
							this.Pages[i].Visible = false;
						}
					}

					this.OnSelectedIndexChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the currently visible page.
		/// </summary>
		[Description("The currently visible page in the wizard.")]
		[TypeConverter(typeof(SelectedPageLister))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Windows.Forms.Panel SelectedPage
		{
			get
			{
				return this.pSelectedPage;
			}
			set
			{
				// Values that are not in the collection, including null, are ignored, so
				// SelectedPage can only ever name a page in Pages.
				if((this.pPages.IndexOf(value) > -1) && (this.pSelectedPage != value))
				{
					this.pSelectedPage = (Panel)value;
					for(int i = 0; i < this.Pages.Count; i++)
					{
						if(this.Pages[i] == this.pSelectedPage)
						{
							this.pSelectedIndex = i;
							this.Pages[i].Visible = true;
						}
						else
						{
							this.Pages[i].Visible = false;
						}
					}

					this.OnSelectedIndexChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the icon used for the back button.
		/// </summary>
		public System.Drawing.Icon BackIcon
		{
			get
			{
				return this.pBackButton.Icon;
			}
			set
			{
				this.pBackButton.Icon = value;
			}
		}

		/// <summary>
		/// Gets or sets the icon used for the next button.
		/// </summary>
		public System.Drawing.Icon NextIcon
		{
			get
			{
				return this.pNextButton.Icon;
			}
			set
			{
				this.pNextButton.Icon = value;
			}
		}

		/// <summary>
		/// Gets or sets the icon used for the finish button.
		/// </summary>
		public System.Drawing.Icon FinishIcon
		{
			get
			{
				return this.pFinishButton.Icon;
			}
			set
			{
				this.pFinishButton.Icon = value;
			}
		}

		/// <summary>
		/// Gets or sets the icon used for the cancel button.
		/// </summary>
		public System.Drawing.Icon CancelIcon
		{
			get
			{
				return this.pCancelButton.Icon;
			}
			set
			{
				this.pCancelButton.Icon = value;
			}
		}

		[DefaultValue(true)]
		public bool BackEnabled
		{
			get {return this.pBackButton.Enabled;}
			set {this.pBackButton.Enabled = value;}
		}

		[DefaultValue(true)]
		public bool NextEnabled
		{
			get {return this.pNextButton.Enabled;}
			set {this.pNextButton.Enabled = value;}
		}

		[DefaultValue(true)]
		public bool FinishEnabled
		{
			get {return this.pFinishButton.Enabled;}
			set {this.pFinishButton.Enabled = value;}
		}

		[DefaultValue(true)]
		public bool CancelEnabled
		{
			get {return this.pCancelButton.Enabled;}
			set {this.pCancelButton.Enabled = value;}
		}

		#endregion


		#region Events
		/// <summary>
		/// On Back button Click, raise the BackClick event.
		/// </summary>
		void OnBackClick()
		{
			if(this.BackClick != null)
				this.BackClick(this, System.EventArgs.Empty);
		}//OnBackClick


		/// <summary>
		/// On Next button Click, raise NextClick event.
		/// </summary>
		void OnNextClick()
		{
			if(this.NextClick != null)
				this.NextClick(this, System.EventArgs.Empty);
		}//OnNextClick


		/// <summary>
		/// On Finish button click, raise FinishClick event.
		/// </summary>
		void OnFinishClick()
		{
			if(this.FinishClick != null)
				this.FinishClick(this, System.EventArgs.Empty);
		}//OnFinishclick


		/// <summary>
		/// On Cancel button click, raise CancelClick event.
		/// </summary>
		void OnCancelClick()
		{
			if(this.CancelClick != null)
				this.CancelClick(this, System.EventArgs.Empty);
		}//OnCancelClick


		/// <summary>
		/// Focuses the visible page and raises the SelectedIndexChanged event.
		/// </summary>
		void OnSelectedIndexChanged()
		{
			// Focus goes to the page first, so if the page holds no controls it still has focus.
			if(this.SelectedPage != null)
			{
				this.SelectedPage.Focus();
				Control ctrlLowestTabIndex = null;
				// The first control always seeds the candidate, even without a tab stop; after
				// that only tab-stop controls with a lower TabIndex replace it.
				foreach(Control ctrl in this.pPages[this.pSelectedIndex].Controls)
					if((ctrlLowestTabIndex == null) || (ctrl.TabStop && ctrl.TabIndex < ctrlLowestTabIndex.TabIndex))
						ctrlLowestTabIndex = ctrl;
				if(ctrlLowestTabIndex != null)
					ctrlLowestTabIndex.Focus();
			}
			if(SelectedIndexChanged != null)
				this.SelectedIndexChanged(pSelectedPage, System.EventArgs.Empty);
		}//OnSelectedIndexChanged


		/// <summary>
		/// WndProc:  On focus, moves the focus to the first control of the visible
		/// page; on a theme change, refreshes theme support and repaints.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first so the default focus handling is done before focus is
			// moved into the page.
			base.WndProc(ref m);
			const int WM_SETFOCUS = 0x07;
			const int WM_THEMECHANGED = 0x031A;
			switch(m.Msg)
			{
				case WM_SETFOCUS:
					Control ctrlLowestTabIndex = null;
					// This indexes pages by pSelectedIndex, so it throws if the wizard has focus
					// while Pages is empty.
					foreach(Control ctrl in this.pPages[this.pSelectedIndex].Controls)
						if((ctrlLowestTabIndex == null) || (ctrl.TabStop && ctrl.TabIndex < ctrlLowestTabIndex.TabIndex))
							ctrlLowestTabIndex = ctrl;
					if(ctrlLowestTabIndex != null)
					{
						ctrlLowestTabIndex.Focus();
						// Returning here skips the switch's break; nothing else follows in this
						// method, so the effect is the same.
						return;
					}
					break;
				case WM_THEMECHANGED:
					// The theme flag is re-read on every theme change so painting follows the
					// current system setting.
					this.pSupportsThemes = XPThemes.SupportsThemes;
					this.Invalidate();
					break;
			}
		}//WndProc

		#endregion



		#region Designer
		/// <summary>
		/// This class extends the normal default designer by filtering out 
		/// Visual Studio designer properties that just don't make sense for 
		/// this control.
		/// </summary>
		protected internal class WizardDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			/// <summary>
			/// Removes inappropriate properties.
			/// </summary>
			/// <param name="properties"></param>
			protected override void PostFilterProperties(System.Collections.IDictionary properties)
			{
				// These inherited properties are removed from the designer's property grid only;
				// they remain on the control in code.
				properties.Remove("Text");
				properties.Remove("AutoScrollMargin");
				properties.Remove("AutoScrollMinSize");
				properties.Remove("AutoScroll");
				properties.Remove("BackgroundImage");
				base.PostFilterProperties(properties);
			}
		} // end WizardDesigner
		#endregion

		#region Specialized Logic
		
		
		
		private void pPages_Inserted(int index, object value)
		{
			// Layout is suspended while the new page is sized, placed and shown, and resumed even
			// if the try block fails because the catch swallows the exception.
			this.SuspendLayout();
			try
			{
				((Panel)value).Size = this.pPageSize;
				((Panel)value).Location = new Point(0,0);
				((Panel)value).Anchor = AnchorStyles.None;

				if(this.pShowPageBorder)
					((Panel)value).BorderStyle = BorderStyle.FixedSingle;
				else
					((Panel)value).BorderStyle = BorderStyle.None;
						
				// A page is a child of the wizard as well as an item in Pages, so it is drawn and
				// disposed with the control.
				this.Controls.Add((Panel)value);
				// Only the page at the current index stays visible; inserting at or before that
				// index makes the newly shifted page the visible one.
				for(int i = 0; i < this.Pages.Count; i++)
				{
					if(i == this.pSelectedIndex)
					{
						this.Pages[i].Visible = true;
						this.pSelectedPage = this.Pages[i];
					}
					else
					{
						this.Pages[i].Visible = false;
					}
				}
			}
			catch
			{

			}
			this.ResumeLayout();
		}//pPages_Inserted

		
		
		
		private void pPages_Removed(int index, object value)
		{
			this.SuspendLayout();
			this.Controls.Remove((Panel)value);
			// Removing an earlier page shifts the selected index down by one; removing the
			// selected page moves the selection to the page now at its index, or the last page.
			if(index < this.pSelectedIndex)
				this.pSelectedIndex--;
			else if(index == this.pSelectedIndex)
			{
				if(this.pPages.Count > 0)
				{
					// With 3 pages left after removing index 3, the selection becomes index 2.
					this.pSelectedIndex = Math.Min(this.pSelectedIndex, this.pPages.Count - 1);
					this.pSelectedPage = this.pPages[this.pSelectedIndex];
				}
				else
				{
					// With no pages left, the index falls back to 0 and no page is selected.
					this.pSelectedIndex = 0;
					this.pSelectedPage = null;
				}
				for(int i = 0; i < this.Pages.Count; i++)
				{
					if(i == this.pSelectedIndex)
					{
						this.Pages[i].Visible = true;
					}
					else
					{
						this.Pages[i].Visible = false;
					}
				}
				// Raised even when no page remains, so listeners may get a null sender.
				this.OnSelectedIndexChanged();
			}
			this.ResumeLayout();
		}//pPages_Removed



		private void pBackButton_Click(object sender, EventArgs e)
		{
			this.OnBackClick();
		}//pBackButton_Click

		private void pNextButton_Click(object sender, EventArgs e)
		{
			this.OnNextClick();
		}//pNextButton_Click

		private void pFinishButton_Click(object sender, EventArgs e)
		{
			this.OnFinishClick();
		}//pFinishButton_Click

		private void pCancelButton_Click(object sender, EventArgs e)
		{
			this.OnCancelClick();
		}//pCancelButton_Click
		#endregion
	}
}
