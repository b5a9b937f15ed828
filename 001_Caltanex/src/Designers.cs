using System;
using System.Windows.Forms.Design;

namespace Caltanex
{
	/// <summary>
	/// Design-time support: panels and tab controls take child controls in the designer.
	/// </summary>
	internal class PanelDesigner : ParentControlDesigner
	{
	}

	internal class ScrollDesigner : ScrollableControlDesigner
	{
	}

	internal class TabDesigner : ParentControlDesigner
	{
	}
}
