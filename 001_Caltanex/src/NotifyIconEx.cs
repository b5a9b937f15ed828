using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// A tray icon that can show a balloon message; BalloonClick is raised when the user clicks it.
	/// </summary>
	[DefaultEvent("BalloonClick")]
	public class NotifyIconEx : Component
	{
		private NotifyIcon pIcon = new NotifyIcon();

		public event EventHandler BalloonClick;

		public NotifyIconEx()
		{
			pIcon.BalloonTipClicked += new EventHandler(pIcon_BalloonTipClicked);
		}

		public NotifyIconEx(IContainer container) : this()
		{
			container.Add(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				pIcon.Dispose();
			base.Dispose(disposing);
		}

		[DefaultValue(false)]
		public bool Visible
		{
			get { return pIcon.Visible; }
			set { pIcon.Visible = value; }
		}

		[DefaultValue(null)]
		public Icon Icon
		{
			get { return pIcon.Icon; }
			set { pIcon.Icon = value; }
		}

		[DefaultValue("")]
		public string Text
		{
			get { return pIcon.Text; }
			set { pIcon.Text = value; }
		}

		[DefaultValue(null)]
		public ContextMenu ContextMenu
		{
			get { return pIcon.ContextMenu; }
			set { pIcon.ContextMenu = value; }
		}

		/// <summary>
		/// Shows a balloon with this title, text and icon for Timeout milliseconds.
		/// </summary>
		public void ShowBalloon(string Title, string Text, NotifyInfoFlags Type, int Timeout)
		{
			pIcon.ShowBalloonTip(Timeout, Title, Text, (ToolTipIcon)(int)Type);
		}

		private void pIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			if (BalloonClick != null)
				BalloonClick(this, e);
		}
	}
}
