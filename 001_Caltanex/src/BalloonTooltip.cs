using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;

namespace Caltanex
{
	/// <summary>
	/// Displays balloon style tooltips.
	/// </summary>
	[ProvideProperty("ToolTipTitle", typeof(Control))]
	[ProvideProperty("ToolTipText", typeof(Control))]
	[ProvideProperty("ToolTipIcon", typeof(Control))]
	[ToolboxBitmap(typeof(BalloonTooltip), "BalloonTooltip.bmp")]
	public class BalloonTooltip : Component, IExtenderProvider
	{
		private const uint TTM_ACTIVATE = 0x401;
		private const uint TTM_ADJUSTRECT = 0x41F;

		/// <summary>
		/// Per-control settings are keyed by the Control itself, so entries keep those controls
		/// alive until this component is disposed.
		/// </summary>
		private Hashtable htTitles = new Hashtable();
		private Hashtable htText = new Hashtable();
		private Hashtable htIcons = new Hashtable();
		private Hashtable htTitleButtons = new Hashtable();
		private Hashtable htLinks = new Hashtable();

		/// <summary>
		/// Holds the live native balloon window for each control, at most one per control.
		/// </summary>
		private Hashtable htBalloons = new Hashtable();

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Displays balloon style tooltips.
		/// </summary>
		public BalloonTooltip()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Native windows are destroyed even on finalizer calls, and each failure is ignored so
			// the rest still get destroyed.
			IDictionaryEnumerator en = htBalloons.GetEnumerator();
			while(en.MoveNext())
			{
				try
				{
                    WinAPI.DestroyWindow(((BalloonToolTipNW)en.Value).Handle);
				}
				catch{}
			}
			htBalloons.Clear();

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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

		// ToolTip Title
		#region ToolTipTitle extender property

		/// <summary>
		/// Returns the title of the ToolTip of the given control.
		/// </summary>
		/// <param name="control">The extendee control.</param>
		/// <returns>Returns the title of the ToolTip or string.Empty.</returns>
		[
		Category("ToolTip"),
		DefaultValue(""),
		Description("The Title that will be displayed on the tooltip"),
		ExtenderProvidedProperty
		]
		public string GetToolTipTitle(Control control)
		{
			// Controls with no title stored read back as an empty string, matching the
			// DefaultValue of "".
			string title = (string)htTitles[control];
			if(title == null)
			{
				title = string.Empty;
			}
			return title;
		}

		/// <summary>
		/// Sets the title of the ToolTip of the given control.
		/// </summary>
		/// <param name="control">The extendee control.</param>
		/// <param name="value">The title.</param>
		public void SetToolTipTitle(Control control, string value)
		{
			// Null is stored as empty so the getter and designer see one default.
			if(value == null)
			{
				value = string.Empty;
			}
			htTitles[control] = value;
		}
		#endregion

		// ToolTip Text
		#region ToolTipText extender property
		/// <summary>
		/// Returns the Text of the ToolTip of the given control.
		/// </summary>
		/// <param name="control">The extendee control.</param>
		/// <returns>Returns the Text of the ToolTip or string.Empty.</returns>
		[
		Category("ToolTip"),
		DefaultValue(""),
		Description("The Text that will be displayed in the tooltip"),
		ExtenderProvidedProperty
		]
		public string GetToolTipText(Control control)
		{
			string text = (string)htText[control];
			if(text == null)
			{
				text = string.Empty;
			}
			return text;
		}

		/// <summary>
		/// Sets the Text of the ToolTip of the given control.
		/// </summary>
		/// <param name="control">The extendee control.</param>
		/// <param name="value">The Text.</param>
		public void SetToolTipText (Control control, string value)
		{
			if(value == null)
			{
				value = string.Empty;
			}
			htText[control] = value;
			// Each call adds another handler, so setting the text repeatedly makes one MouseEnter
			// rebuild the balloon several times.
			control.MouseEnter += new EventHandler(control_MouseEnter);
		}
		#endregion

		// ToolTip Icon
		#region ToolTipIcon extender property
		/// <summary>
		/// Returns the displayed icon of the ToolTin of the given control.
		/// </summary>
		/// <param name="control">The extendee control.</param>
		/// <returns>The used icon or Icons.Information when there is no icon given.</returns>
		[
		Category("ToolTip"),
		DefaultValue(Icons.Information),
		Description("The Text that will be displayed in the tooltip"),
		ExtenderProvidedProperty
		]
		public Icons GetToolTipIcon(Control control)
		{
			// Contains is checked because unboxing a null for a missing key would throw.
			if(htIcons.Contains(control))
			{
				Icons icon = (Icons)htIcons[control];
				return icon;
			}
			else
			{
				return Icons.Information;
			}
		}

		/// <summary>
		/// Sets the displayed icon of the ToolTip of the given control.
		/// </summary>
		/// <param name="control">The extendee control.</param>
		/// <param name="value">The new icon.</param>
		public void SetToolTipIcon (Control control, Icons value)
		{
			htIcons[control] = value;
		}
		#endregion

		#region Other extender properties
		/// <summary>
		/// Sets the caption of the balloon of the given control: its title.
		/// </summary>
		public void SetBalloonCaptionLabelText(Control control, string value)
		{
			SetToolTipTitle(control, value);
		}

		/// <summary>
		/// Returns the title-button text kept for the given control.
		/// </summary>
		public string GetBalloonTitleButtonText(Control control)
		{
			return ConvertEx.ToString(htTitleButtons[control]);
		}

		public void SetBalloonTitleButtonText(Control control, string value)
		{
			htTitleButtons[control] = value;
		}

		/// <summary>
		/// Returns whether links are shown in the balloon of the given control.
		/// </summary>
		public bool GetLinks(Control control)
		{
			return ConvertEx.ToBool(htLinks[control]);
		}

		public void SetLinks(Control control, bool value)
		{
			htLinks[control] = value;
		}
		#endregion

		#region IsExtending
		/// <summary>
		/// Determines whether this component (control) can be extended.
		/// </summary>
		/// <param name="target">The control in question.</param>
		/// <returns>True when the target is a control that can be extended.</returns>
		public bool CanExtend(object target)
		{
			// Any control can be extended except DataBinding instances.
			if(target is Control && !(target is DataBinding))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion

		#region private void CreateTip(Control control)
		/// <summary>
		/// Any earlier balloon for the control is destroyed first so only one native window exists
		/// per control.
		/// </summary>
		private void CreateTip(Control control)
		{
			if(htBalloons.Contains(control))
			{
				((BalloonToolTipNW)htBalloons[control]).Dispose();
			}
            // Title, text and icon are read now, so later changes show only at the next rebuild.
            BalloonToolTipNW btnw = new BalloonToolTipNW(control, this.GetToolTipTitle(control), this.GetToolTipText(control), this.GetToolTipIcon(control));
			htBalloons[control] = btnw;
		}

		#endregion

		// public members
		#region ShowTooltip
		[Description("Force the tooltip to be displayed for a given control. Doesn't work yet....")]
		public void ShowTooltip(Control control, bool EnableTimeout)
		{
			CreateTip(control);

            RECT r;
            WinAPI.GetClientRect(control.Handle, out r);

            // The client rectangle is passed to TTM_ADJUSTRECT before activation.
            WinAPI.SendMessage(((BalloonToolTipNW)htBalloons[control]).Handle, TTM_ADJUSTRECT, true, r);
            WinAPI.SendMessage(((BalloonToolTipNW)htBalloons[control]).Handle, TTM_ACTIVATE, true, IntPtr.Zero);
		}
		#endregion

		#region HideTooltip
		[Description("Hides a given tooltip that is displayed. Wil ignore if no tooltip is displayed.")]
		public void HideTooltip(Control control)
		{
			// The inner Contains check tests the same key again and is always true here.
			if(htBalloons.ContainsKey(control))
			{
				if(htBalloons.Contains(control))
				{
					((BalloonToolTipNW)htBalloons[control]).Dispose();
					htBalloons.Remove(control);
				}
			}
		}
		#endregion

		#region events and calbacks
		/// <summary>
		/// Rebuilds the balloon on every mouse entry so it picks up the current settings.
		/// </summary>
		private void control_MouseEnter(object sender, System.EventArgs e)
		{
			CreateTip((Control)sender);
		}
		#endregion
	}
}
