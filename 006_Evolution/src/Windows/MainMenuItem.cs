using System;

namespace Evolution.Windows
{
	/// <summary>
	/// The MainMenuItem class describes a custom Main menu item, to be added to
	/// either the main form, or another the parent custom menu
	/// </summary>
	public class MainMenuItem
	{
		/// <summary>
		/// Defaults to a custom menu, so an item built with a string parent menu keeps Menus.Custom
		/// and is placed by CustomParentMenu.
		/// </summary>
		private Menus pMenu=Menus.Custom;
		private string pName=String.Empty;
		private string pParentMenu=String.Empty;
		private int pPosition=0;
		/// <summary>
		/// Caption used only when a constructor is given no text; every constructor shown sets it.
		/// </summary>
		private string pText="New Plugin Menu";
		/// <summary>
		/// Stays empty for the constructor without a form name, so such an item opens no form.
		/// </summary>
		private string pFormName=String.Empty;
		#region New MainMenuItem...
		/// <summary>
		/// Initializes a new instance of the MainMenuItem class.
		/// </summary>
		/// <param name="Name">The unique name of the menu.</param>
		/// <param name="MenuParent">The menu to place this item in.</param>
		/// <param name="Text">The displayed text in the menu.</param>
		/// <param name="FormName">The name of the Assembly reference, i.e. ClientTools.Billing.NewInvoiceProcess</param>
		public MainMenuItem(string Name, Menus MenuParent, string Text, string FormName)
		{
			pMenu=MenuParent;
			pName=Name;
			pText=Text;
			pFormName=FormName;
		}

		/// <summary>
		/// Initializes a new instance of the MainMenuItem class.
		/// </summary>
		/// <param name="Name">The unique name of the menu.</param>
		/// <param name="ParentMenu">The parent menu to add this item in.</param>
		/// <param name="Text">The displayed text in the menu.</param>
		/// <param name="FormName">The name of the Assembly reference, i.e. ClientTools.Billing.NewInvoiceProcess</param>
		public MainMenuItem(string Name, string ParentMenu, string Text, string FormName)
		{
			pName=Name;
			pParentMenu=ParentMenu;
			pText=Text;
			pFormName=FormName;
		}

		/// <summary>
		/// Initializes a new instance of the MainMenuItem class.
		/// </summary>
		/// <param name="Position">The zero based location in the menu to place this menu item that defines a custom menu.</param>
		/// <param name="Name">The unique name of the menu.</param>
		/// <param name="Text">The displayed text in the menu.</param>
		/// <param name="FormName">The name of the Assembly reference, i.e. ClientTools.Billing.NewInvoiceProcess</param>
		public MainMenuItem(int Position, string Name, string Text, string FormName)
		{
			pPosition=Position;
			// Menus.None marks an item that defines a custom menu at Position, rather than one
			// placed inside an existing menu.
			pMenu=Menus.None;
			pName=Name;
			pText=Text;
			pFormName=FormName;
		}


		/// <summary>
		/// Initializes a new instance of the MainMenuItem class.
		/// </summary>
		/// <param name="Position">The zero based location in the menu to place this menu item that defines a custom menu.</param>
		/// <param name="Name">The unique name of the menu.</param>
		/// <param name="Text">The displayed text in the menu.</param>
		public MainMenuItem(int Position, string Name, string Text)
		{
			// Defines a custom menu with no form of its own. Other items can name it as their
			// string parent menu.
			pPosition=Position;
			pMenu=Menus.None;
			pName=Name;
			pText=Text;
		}
	
		#endregion
		#region Public Readable Properties

		/// <summary>
		/// The zero based location in the menu to place this menu item that defines a custom menu.
		/// </summary>
		public int Position
		{
			get
			{
				return pPosition;
			}
		}

		/// <summary>
		/// The parent menu to add this item in.
		/// </summary>
		public Menus ParentMenu
		{
			get
			{
				return pMenu;
			}
		}

		/// <summary>
		/// The parent menu to add this item in.
		/// </summary>
		public string CustomParentMenu
		{
			// Empty unless the string parent menu constructor was used. Read it only when
			// ParentMenu is Menus.Custom.
			get
			{
				return pParentMenu;
			}
		}

		/// <summary>
		/// The unique name of the menu.
		/// </summary>
		public string Name
		{
			get
			{
				return pName;
			}
		}

		/// <summary>
		/// The displayed text in the menu.
		/// </summary>
		public string Text
		{
			get
			{
				return pText;
			}
		}

		/// <summary>
		/// The name of the Assembly reference, i.e. ClientTools.Billing.NewInvoiceProcess
		/// </summary>
		public string FormName
		{
			get
			{
				return pFormName;
			}
		}
		#endregion
	}
}
