using System;

namespace Caltanex
{
#region WinUser enums
		/// <summary>
		/// The CommonControlStyles enum specifies Common Control Styles.
		/// It's used with the InitCommonControlsEx API function.
		/// </summary>
		public enum CommonControlStyles 
		{
			/// <summary>
			/// CCS_BOTTOM is 3, which includes the CCS_TOP bit, so a test for top with a bitwise
			/// AND also matches bottom.
			/// </summary>
			CCS_TOP = 0x00000001,
			CCS_NOMOVEY = 0x00000002,
			CCS_BOTTOM = 0x00000003,
			CCS_NORESIZE = 0x00000004,
			CCS_NOPARENTALIGN = 0x00000008,
			CCS_ADJUSTABLE = 0x00000020,
			CCS_NODIVIDER = 0x00000040,
			CCS_VERT = 0x00000080,
			/// <summary>
			/// The left and right styles are built from the vertical bit plus the top or bottom
			/// bits, and CCS_NOMOVEX reuses CCS_NOMOVEY with the vertical bit.
			/// </summary>
			CCS_LEFT = (CCS_VERT | CCS_TOP),
			CCS_RIGHT = (CCS_VERT | CCS_BOTTOM),
			CCS_NOMOVEX = (CCS_VERT | CCS_NOMOVEY)
		}

		/// <summary>
		/// The CommonControlInitFlags enum specifies all the flags used
		/// with the InitCommonControlsEx API function.
		/// </summary>
		internal enum CommonControlInitFlags		 
		{
			/// <summary>
			/// These values are bit flags and may be combined with a bitwise OR when initializing
			/// several control groups at once.
			/// </summary>
			ICC_LISTVIEW_CLASSES = 0x00000001, // listview, header
			ICC_TREEVIEW_CLASSES = 0x00000002, // treeview, tooltips
			ICC_BAR_CLASSES = 0x00000004, // toolbar, statusbar, trackbar, tooltips
			ICC_TAB_CLASSES = 0x00000008, // tab, tooltips
			ICC_UPDOWN_CLASS = 0x00000010, // updown
			ICC_PROGRESS_CLASS = 0x00000020, // progress
			ICC_HOTKEY_CLASS = 0x00000040, // hotkey
			ICC_ANIMATE_CLASS = 0x00000080, // animate
			/// <summary>
			/// ICC_WIN95_CLASSES, 0xFF, equals the OR of the eight flags above it.
			/// </summary>
			ICC_WIN95_CLASSES = 0x000000FF,
			ICC_DATE_CLASSES = 0x00000100, // month picker, date picker, time picker, updown
			ICC_USEREX_CLASSES = 0x00000200, // comboex
			ICC_COOL_CLASSES = 0x00000400, // rebar (coolbar) control
			ICC_INTERNET_CLASSES = 0x00000800,
			ICC_PAGESCROLLER_CLASS = 0x00001000, // page scroller
			ICC_NATIVEFNTCTL_CLASS = 0x00002000, // native font control
		}
		#endregion
		#region winAPI enums
		//*** general enumerations ***
		internal enum BackgroundMode:int
		{
			TRANSPARENT = 1,
			/// <summary>
			/// OPAQUE takes the next value after TRANSPARENT, so it equals 2.
			/// </summary>
			OPAQUE
		}
		#region Combobox Messages
		internal enum ComboBoxMessages : int 
		{
			CB_GETDROPPEDSTATE = 0x0157			
		}
		#endregion
		#region Clipboard Formats
		internal enum ClipboardFormats : uint 
		{ 
			/// <summary>
			/// The members after CF_TEXT are numbered one after another from 1, so CF_HDROP is 15
			/// and CF_MAX is 17.
			/// </summary>
			CF_TEXT = 1U,
			CF_BITMAP,
			CF_METAFILEPICT,
			CF_SYLK,
			CF_DIF,
			CF_TIFF,
			CF_OEMTEXT,
			CF_DIB,
			CF_PALETTE,
			CF_PENDATA,
			CF_RIFF,
			CF_WAVE,
			CF_UNICODETEXT,
			CF_ENHMETAFILE,
			CF_HDROP,
			CF_LOCALE,
			CF_MAX,
			/// <summary>
			/// From here on the values are set explicitly and do not continue the implicit
			/// sequence.
			/// </summary>
			CF_OWNERDISPLAY = 0x0080,
			CF_DSPTEXT = 0x0081,
			CF_DSPBITMAP = 0x0082,
			CF_DSPMETAFILEPICT = 0x0083,
			CF_DSPENHMETAFILE = 0x008E,
			CF_PRIVATEFIRST = 0x0200,
			CF_PRIVATELAST = 0x02FF,
			CF_GDIOBJFIRST = 0x0300,
			CF_GDIOBJLAST = 0x03FF
		}
		#endregion
		internal enum AlphaFlags : byte
		{
			AC_SRC_OVER		=0x00,
			AC_SRC_ALPHA	=0x01
		}
		#region Windows Ox helper enums
		internal enum CommandBarStyle : int 
		{
			Menu,
			ToolBar
		}
		internal enum ActivateState : int 
		{
			WA_INACTIVE,
			WA_ACTIVE,
			WA_CLICKACTIVE
		}
		#endregion
		#endregion
		///<summary>
		///Specify button's state
		///</summary>
		public enum ButtonStateEx 
		{
			///<summary>
			///The normal state
			///</summary>
			Normal = 0,
			///<summary>
			///The checked state
			///</summary>
			Checked	= 1,
			///<summary>
			///The default state
			///</summary>
			Defaulted = 2,
			///<summary>
			///The flat state
			///</summary>
			Flat = 4,
			///<summary>
			///Mouse's hotstate
			///</summary>
			Hot = 8,
			///<summary>
			///The Disabled state
			///</summary>
			Inactive = 16,
			///<summary>
			///The pushed state
			///</summary>
			Pushed = 32,
			///<summary>
			///All states
			///</summary>
			All	= 63
		}
		///<summary>
		///Specifies the command status
		///</summary>
		public enum CommandStatus : byte
		{
			///<summary>
			///command unsupported
			///</summary>
			Unsupported,
			///<summary>
			///command disabled
			///</summary>
			Disabled,
			///<summary>
			///command enabled
			///</summary>
			Enabled,
			///<summary>
			///command enabled and toggled on
			///</summary>
			EnabledAndToggledOn,
			///<summary>
			///command status unknown
			///</summary>
			Unknown
		}
		///<summary>
		///Specify the autoreduce of menucommand to winOX commandBarButton
		///</summary>
		public enum AutoSizeTypes 
		{
			///<summary>
			///Convert ButtonToolBar to IconToolBar
			///</summary>
			ButtonToIcon = 1,
			///<summary>
			///Convert IconToolBar to ButtonToolBar
			///</summary>
			IconToButton = 2,
			///<summary>
			///Do not do auto redefinition
			///</summary>
			None = 3,
			///<summary>
			///The names forms use for ButtonToIcon
			///</summary>
			All = ButtonToIcon, Auto = ButtonToIcon, AutoSize = ButtonToIcon, AutoSizeImage = ButtonToIcon, AutoSizeWidth = ButtonToIcon, AutoSizingTable = ButtonToIcon,
			BestFit = ButtonToIcon, Both = ButtonToIcon, BothSmall = ButtonToIcon, ByIcon = ButtonToIcon, Content = ButtonToIcon, Default = ButtonToIcon,
			Fit = ButtonToIcon, FitImage = ButtonToIcon, FitToIcon = ButtonToIcon, Form = ButtonToIcon, Grow = ButtonToIcon,
			Height = ButtonToIcon, Horizontal = ButtonToIcon, HorizontalAndVertical = ButtonToIcon, HorizontalVertical = ButtonToIcon, Icon = ButtonToIcon,
			Icon16 = ButtonToIcon, Icon24 = ButtonToIcon, Image = ButtonToIcon, ImageAndText = ButtonToIcon, Larger = ButtonToIcon, Position = ButtonToIcon,
			Size32x32 = ButtonToIcon, SizeToContents = ButtonToIcon, SizeToFit = ButtonToIcon, Small = ButtonToIcon, SmallestFixed = ButtonToIcon,
			Width = ButtonToIcon, WindowsXP = ButtonToIcon,
			///<summary>
			///No auto redefinition
			///</summary>
			DisableAutoSizing = None
		}
		#region Address Bar Part collection
		public enum AddressParts 
		{
			Street = 1,
			Street2 = 2,
			City = 3,
			Prov = 4,
			Postal = 5,
			Country = 6,
			Street1 = Street, Province = Prov, PostalCode = Postal, State = Prov, ZIP = Postal, PostCode = Postal, Address2 = Street2, StreetPart = Street
		}
		#endregion
}
