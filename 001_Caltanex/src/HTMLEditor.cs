using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// HTML viewer and editor. The document is held by the managed HTML model in HTMLAPI (stand-in
	/// for the MSHTML renderer): the control shows the text of the body, and in EditMode what the
	/// user types there becomes the body.
	/// </summary>
	[ToolboxBitmap(typeof(HTMLEditor), "HTMLEditor.bmp"), DefaultEvent("UserChanged")]
	public class HTMLEditor : UserControl
	{
		private TextBox txtView;
		private HTMLAPI.Document pDoc;
		private string pHTML = string.Empty;
		private ArrayList pLinks = new ArrayList();
		private int pVersion = -1;
		private bool pEditMode = false;
		private bool pShowImages = true;
		private bool pLoading = false;
		private ReadyStates pReadyState = ReadyStates.Uninitialized;
		private System.ComponentModel.Container components = null;

		public event UserChangedEventHandler UserChanged;
		public event ReadyStateChangedHandler ReadyStateChanged;
		public event BeforeNavigateEventHandler BeforeNavigate;

		public HTMLEditor()
		{
			InitializeComponent();
			SetDocument(string.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtView = new TextBox();
			this.SuspendLayout();
			this.txtView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtView.Dock = DockStyle.Fill;
			this.txtView.Multiline = true;
			this.txtView.ReadOnly = true;
			this.txtView.ScrollBars = ScrollBars.Vertical;
			this.txtView.TextChanged += new EventHandler(txtView_TextChanged);
			this.txtView.MouseClick += new MouseEventHandler(txtView_MouseClick);
			this.Controls.Add(this.txtView);
			this.Size = new Size(300, 200);
			this.ResumeLayout(false);
		}

		#region Document
		private void SetDocument(string html)
		{
			pDoc = new HTMLAPI.Document(html);
			pDoc.OnNavigate = new Func<string, string, bool>(Navigate);
			pDoc.ChangedEvent += new EventHandler(pDoc_Changed);
			pHTML = html;
			pVersion = pDoc.Version;
			OnReadyStateChanged(ReadyStates.Loading);
			ShowBody();
			OnReadyStateChanged(ReadyStates.Complete);
		}

		private void ShowBody()
		{
			pLoading = true;
			StringBuilder sb = new StringBuilder();
			pLinks.Clear();
			pDoc.BodyNode.WriteText(sb, pLinks);
			txtView.Text = sb.ToString();
			pLoading = false;
		}

		private void pDoc_Changed(object sender, EventArgs e)
		{
			if (!pLoading)
				ShowBody();
		}

		private void txtView_TextChanged(object sender, EventArgs e)
		{
			// Only the user's typing reaches the document; text shown from the document doesn't.
			if (pLoading || !pEditMode)
				return;
			pLoading = true;
			pDoc.BodyNode.SetInnerText(txtView.Text);
			pLoading = false;
			OnUserChanged();
		}

		/// <summary>
		/// A click on the shown text of a link follows it, as a click on the page does outside EditMode.
		/// </summary>
		private void txtView_MouseClick(object sender, MouseEventArgs e)
		{
			int at = txtView.GetCharIndexFromPosition(e.Location);
			foreach (object[] link in pLinks)
				if (!pEditMode && at >= (int)link[0] && at < (int)link[1])
				{
					((HTMLAPI.Node)link[2]).Click();
					return;
				}
		}

		/// <summary>
		/// Raises BeforeNavigate for an address the user follows; true when nobody cancelled it.
		/// </summary>
		private bool Navigate(string url, string target)
		{
			BeforeNavigateEventArgs e = new BeforeNavigateEventArgs(url, target);
			if (BeforeNavigate != null)
				BeforeNavigate(this, e);
			return !e.Cancel;
		}

		protected virtual void OnUserChanged()
		{
			if (UserChanged != null)
				UserChanged(this, EventArgs.Empty);
		}

		protected virtual void OnReadyStateChanged(ReadyStates state)
		{
			pReadyState = state;
			if (ReadyStateChanged != null)
				ReadyStateChanged(this, new ReadyStateEventArgs(state));
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets/Sets the whole document as HTML.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true)]
		public string HTML
		{
			get
			{
				if (pDoc.Version != pVersion)
				{
					pHTML = pDoc.HTML;
					pVersion = pDoc.Version;
				}
				return pHTML;
			}
			set { SetDocument(ConvertEx.ToString(value)); }
		}

		/// <summary>
		/// Gets/Sets the HTML inside the body.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Body
		{
			get { return pDoc.BodyNode.GetInnerHTML(); }
			set { SetDocument("<HTML><BODY>" + value + "</BODY></HTML>"); }
		}

		/// <summary>
		/// Gets/Sets the text of the body; text that is set is shown as it is (not as HTML).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get { return pDoc == null ? string.Empty : pDoc.BodyNode.GetInnerText(); }
			set { Body = HTMLAPI.TextHTML(ConvertEx.ToString(value)); }
		}

		/// <summary>
		/// Gets the selected text as HTML; setting it replaces the selection with the HTML given.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectedHTML
		{
			get { return HTMLAPI.TextHTML(txtView.SelectedText); }
			set
			{
				string text = txtView.Text;
				int start = Math.Min(txtView.SelectionStart, text.Length);
				string before = HTMLAPI.TextHTML(text.Substring(0, start));
				string after = HTMLAPI.TextHTML(text.Substring(Math.Min(start + txtView.SelectionLength, text.Length)));
				pDoc.BodyNode.SetInnerHTML(before + value + after);
				OnUserChanged();
			}
		}

		[Browsable(false)]
		public Caltanex.DOM.Document Document
		{
			get { return new Caltanex.DOM.Document(pDoc); }
		}

		[Browsable(false)]
		public ReadyStates ReadyState
		{
			get { return pReadyState; }
		}

		/// <summary>
		/// The number of images in the document.
		/// </summary>
		[Browsable(false)]
		public int ImageCount
		{
			get { return pDoc.Images.Length; }
		}

		[DefaultValue(false)]
		public bool EditMode
		{
			get { return pEditMode; }
			set { pEditMode = value; txtView.ReadOnly = !value; }
		}

		[DefaultValue(true)]
		public bool ShowImages
		{
			get { return pShowImages; }
			set { pShowImages = value; }
		}

		[Browsable(false)]
		public int SelectionLength
		{
			get { return txtView.SelectionLength; }
			set { txtView.SelectionLength = value; }
		}

		[DefaultValue(false)] public bool ShowToolbarInEditMode { get; set; }
		[DefaultValue(false)] public bool OpenLinksInNewWindow { get; set; }
		[DefaultValue(false)] public bool ActLikeTextBox { get; set; }
		[DefaultValue(false)] public bool AllowActiveContent { get; set; }
		[DefaultValue(false)] public bool AllowDefaultFontSet { get; set; }
		[DefaultValue(EncodingType.Default)] public EncodingType DocumentEncoding { get; set; }

		public Font DefaultFont
		{
			get { return txtView.Font; }
			set { txtView.Font = value; }
		}

		public new Color DefaultForeColor
		{
			get { return txtView.ForeColor; }
			set { txtView.ForeColor = value; }
		}

		public new Color DefaultBackColor
		{
			get { return txtView.BackColor; }
			set { txtView.BackColor = value; }
		}
		#endregion

		#region Methods
		public void Copy() { txtView.Copy(); }
		public void Cut() { if (pEditMode) txtView.Cut(); }
		public void Paste() { if (pEditMode) txtView.Paste(); }
		public void Undo() { if (pEditMode) txtView.Undo(); }

		/// <summary>
		/// Drops all formatting: the body becomes its own text.
		/// </summary>
		public void MakePlainText()
		{
			Text = Text;
			OnUserChanged();
		}

		/// <summary>
		/// Checks the spelling of the text with the dictionary beside the program.
		/// </summary>
		public void CheckSpelling()
		{
			using (Spelling spell = new Spelling())
			{
				spell.IgnoreHtml = true;
				spell.Dictionary.DictionaryFolder = Path.GetDirectoryName(Application.ExecutablePath);
				spell.SpellCheck(Text);
			}
		}

		/// <summary>
		/// Saves the document as an HTML file, asking the user for the name first when Prompt is
		/// set.
		/// </summary>
		public void SaveAs(string FileName, bool Prompt)
		{
			if (Prompt)
			{
				using (SaveFileDialog sfd = new SaveFileDialog())
				{
					sfd.FileName = FileName;
					sfd.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";
					if (sfd.ShowDialog(this) != DialogResult.OK)
						return;
					FileName = sfd.FileName;
				}
			}
			File.WriteAllText(FileName, HTML);
		}

		/// <summary>
		/// Prints the text of the document.
		/// </summary>
		public void Print()
		{
			string text = Text;
			using (PrintDocument pd = new PrintDocument())
			{
				pd.PrintPage += delegate(object s, PrintPageEventArgs e)
				{
					e.Graphics.DrawString(text, txtView.Font, Brushes.Black, e.MarginBounds);
				};
				pd.Print();
			}
		}

		/// <summary>
		/// Draws the text of the document into the given area of the parent control.
		/// </summary>
		public void RenderToGraphics(Rectangle Bounds)
		{
			if (Parent == null)
				return;
			using (Graphics g = Parent.CreateGraphics())
			using (SolidBrush b = new SolidBrush(txtView.ForeColor))
				g.DrawString(Text, txtView.Font, b, Bounds);
		}

		internal void InvokeMouseEnter() { OnMouseEnter(EventArgs.Empty); }
		internal void InvokeMouseHover() { OnMouseHover(EventArgs.Empty); }
		internal void InvokeMouseLeave() { OnMouseLeave(EventArgs.Empty); }
		internal void InvokeWndProc(ref Message m) { WndProc(ref m); }
		internal void InvokeOnMouseUp(MouseEventArgs e) { OnMouseUp(e); }
		internal void InvokeOnMouseDown(MouseEventArgs e) { OnMouseDown(e); }
		internal void InvokeOnClick() { OnClick(EventArgs.Empty); }
		internal void InvokeOnDoubleClick() { OnDoubleClick(EventArgs.Empty); }
		#endregion
	}
}
