/*
 * A user control with two bottom tabs: Design holds an HTML editor and Source holds a multiline
 * text box. Switching tabs copies the body text from one view into the other. The HTML and Text
 * properties always go through the editor. On the Source tab they first load the text box into the
 * editor, or copy the editor's body back into it, and wait until the editor's ReadyState is
 * Complete. Key presses in either view and the editor's UserChanged event all raise this control's
 * single UserChanged event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Caltanex;
namespace Evolution.User_Controls
{
	public class HTMLSourceEditor : System.Windows.Forms.UserControl
	{
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlDesign;
		private Caltanex.Panel pnlSource;
		private Caltanex.HTMLEditor html;
		private Caltanex.TextBoxEx txtSource;
		private System.ComponentModel.Container components = null;

		public HTMLSourceEditor()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.tabs = new Caltanex.XPTabControl();
			this.pnlDesign = new Caltanex.Panel();
			this.html = new Caltanex.HTMLEditor();
			this.pnlSource = new Caltanex.Panel();
			this.txtSource = new Caltanex.TextBoxEx();
			this.tabs.SuspendLayout();
			this.pnlDesign.SuspendLayout();
			this.pnlSource.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabs
			// 
			this.tabs.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabs.Controls.Add(this.pnlDesign);
			this.tabs.Controls.Add(this.pnlSource);
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.Font = new System.Drawing.Font("Tahoma", 8F);
			this.tabs.HotTrack = true;
			this.tabs.Location = new System.Drawing.Point(0, 0);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlDesign;
			this.tabs.Size = new System.Drawing.Size(360, 269);
			this.tabs.TabIndex = 0;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																											 this.pnlDesign,
																											 this.pnlSource});
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			// 
			// pnlDesign
			// 
			this.pnlDesign.Controls.Add(this.html);
			this.pnlDesign.Location = new System.Drawing.Point(2, 0);
			this.pnlDesign.Name = "pnlDesign";
			this.pnlDesign.Size = new System.Drawing.Size(356, 251);
			this.pnlDesign.TabIndex = 0;
			this.pnlDesign.Text = "Design";
			this.pnlDesign.ThemeAware = true;
			// 
			// html
			// 
			this.html.ActLikeTextBox = true;
			this.html.AllowActiveContent = false;
			this.html.AllowDefaultFontSet = false;
			this.html.DefaultBackColor = System.Drawing.Color.Empty;
			this.html.DefaultFont = null;
			this.html.DefaultForeColor = System.Drawing.Color.Empty;
			this.html.Dock = System.Windows.Forms.DockStyle.Fill;
			this.html.EditMode = true;
			this.html.Location = new System.Drawing.Point(0, 0);
			this.html.Name = "html";
			this.html.OpenLinksInNewWindow = true;
			this.html.ShowToolbarInEditMode = true;
			this.html.Size = new System.Drawing.Size(356, 251);
			this.html.TabIndex = 0;
			this.html.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.html_KeyPress);
			this.html.UserChanged += new Caltanex.UserChangedEventHandler(this.html_UserChanged);
			// 
			// pnlSource
			// 
			this.pnlSource.Controls.Add(this.txtSource);
			this.pnlSource.Location = new System.Drawing.Point(2, 0);
			this.pnlSource.Name = "pnlSource";
			this.pnlSource.Size = new System.Drawing.Size(356, 251);
			this.pnlSource.TabIndex = 1;
			this.pnlSource.Text = "Source";
			this.pnlSource.ThemeAware = true;
			// 
			// txtSource
			// 
			this.txtSource.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSource.Location = new System.Drawing.Point(0, 0);
			this.txtSource.Multiline = true;
			this.txtSource.Name = "txtSource";
			this.txtSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtSource.Size = new System.Drawing.Size(356, 251);
			this.txtSource.TabIndex = 0;
			this.txtSource.Text = "";
			this.txtSource.WordWrap = false;
			this.txtSource.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSource_KeyPress);
			// 
			// HTMLSourceEditor
			// 
			this.Controls.Add(this.tabs);
			this.Name = "HTMLSourceEditor";
			this.Size = new System.Drawing.Size(360, 269);
			this.tabs.ResumeLayout(false);
			this.pnlDesign.ResumeLayout(false);
			this.pnlSource.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Going to Design loads the edited source into the editor's body; any other tab
			// refreshes the text box from the editor's body.
			switch ( tabs.SelectedTab.Name )
			{
				case("pnlDesign"):
					html.Body = txtSource.Text;
					break;
				default:
					txtSource.Text = html.Body;
					break;
 			}
		}

		public string HTML
		{
			get
			{
					if (tabs.SelectedTab == pnlDesign)
					{
						return html.HTML;
					}
					else
					{
						// On the Source tab the text box is loaded into the editor first, so
						// source edits appear in the returned HTML.
						html.Body = txtSource.Text;
						// DoEvents lets messages run while polling every 200 ms until the loaded
						// content reaches Complete.
						while ( html.ReadyState != ReadyStates.Complete )
						{
							Application.DoEvents();
							System.Threading.Thread.Sleep(200);
						}
						return html.HTML;
					}
			}
			set
			{
				if (tabs.SelectedTab == pnlDesign)
				{
					html.HTML = value;
				}
				else
				{
					// The whole document is set on the editor even on the Source tab; after
					// loading, only its body is copied to the text box.
					html.HTML = value;
					while ( html.ReadyState != ReadyStates.Complete )
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(200);
					}
					txtSource.Text = html.Body;
				}
			}
		}

		public override string Text
		{
			get
			{
					if (tabs.SelectedTab == pnlDesign)
					{
						return html.Text;
					}
					else
					{
						// Here the source text is loaded as Body, as the HTML getter
						// loads it.
						html.Body = txtSource.Text;
						while ( html.ReadyState != ReadyStates.Complete )
						{
							Application.DoEvents();
							System.Threading.Thread.Sleep(200);
						}
						return html.Text;
					}
			}
			set
			{
				if (tabs.SelectedTab == pnlDesign)
				{
					html.Text = value;
				}
				else
				{
					html.Text = value;
					while ( html.ReadyState != ReadyStates.Complete )
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(200);
					}
					txtSource.Text = html.Body;
				}
			}
		}

		public string Body
		{
			get
			{
				// No wait is needed here: Body only touches the visible view, and the other view
				// is synced on the next tab switch.
				if (tabs.SelectedTab == pnlDesign)
				{
					return html.Body;
				}
				else
				{
					return txtSource.Text;
				}
			}
			set
			{
				if (tabs.SelectedTab == pnlDesign)
				{
					html.Body = value;
				}
				else
				{
					txtSource.Text = value;
				}
			}
		}
		public event EventHandler UserChanged;
		public void OnUserChanged()
		{
			// The event is raised only when it has subscribers.
			if ( UserChanged != null ) UserChanged(this, EventArgs.Empty);
		}

		private void html_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			OnUserChanged();
		}

		private void txtSource_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			OnUserChanged();
		}

		private void html_UserChanged(object s, EventArgs e)
		{
			OnUserChanged();
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				// On mouse activation, focus goes to this control and then to its tabs before
				// normal handling.
				case 0x0021:	// WM_MOUSEACTIVATE
					this.Focus();
					this.tabs.Focus();
					break;
				default:
					break;
			}
			base.WndProc (ref m);
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// The tab control is resized to fill the whole control after every resize.
			this.tabs.Width = this.Width;
			this.tabs.Height = this.Height;
		}
	}
}
