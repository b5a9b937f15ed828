using System;
using System.ComponentModel;

namespace Caltanex 
{
	/// <summary>
	/// The member names are upper-cased and used as theme class names, so they must match the class
	/// names the theme library knows.
	/// </summary>
	[DescriptionAttribute("The base control classes under Windows XP.")]
	public enum ControlClass	
	{
		/// <summary>
		/// Control class Button.
		/// </summary>
		Button,
		/// <summary>
		/// Control class Clock.
		/// </summary>
		Clock,
		/// <summary>
		/// Control class ComboBox.
		/// </summary>
		ComboBox,
		/// <summary>
		/// Control class Edit.
		/// </summary>
		Edit,
		/// <summary>
		/// Control class ExplorerBar.
		/// </summary>
		ExplorerBar,
		/// <summary>
		/// Control class Global.
		/// </summary>
		Globals,
		/// <summary>
		/// Control class Header.
		/// </summary>
		Header,
		/// <summary>
		/// Control class ListView.
		/// </summary>
		ListView,
		/// <summary>
		/// Control class Menu.
		/// </summary>
		Menu,
		/// <summary>
		/// Control class MenuBand.
		/// </summary>
		MenuBand,
		/// <summary>
		/// Control class Page.
		/// </summary>
		Page,
		/// <summary>
		/// Control class Progress.
		/// </summary>
		Progress,
		/// <summary>
		/// Control class Rebar.
		/// </summary>
		Rebar,
		/// <summary>
		/// Control class Scrollbar.
		/// </summary>
		ScrollBar,
		/// <summary>
		/// Control class Spin.
		/// </summary>
		Spin,
		/// <summary>
		/// Control class Start.
		/// </summary>
		StartPanel,
		/// <summary>
		/// Control class Status.
		/// </summary>
		Status,
		/// <summary>
		/// Control class Tab.
		/// </summary>
		Tab,
		/// <summary>
		/// Control class TaskBand.
		/// </summary>
		TaskBand,
		/// <summary>
		/// Control class TaskBar.
		/// </summary>
		TaskBar,
		/// <summary>
		/// Control class ToolBar.
		/// </summary>
		ToolBar,
		/// <summary>
		/// Control class ToolTip.
		/// </summary>
		ToolTip,
		/// <summary>
		/// Control class TrackBar.
		/// </summary>
		TrackBar,
		/// <summary>
		/// Control class TrayNotify.
		/// </summary>
		TrayNotify,
		/// <summary>
		/// Control class TreeView.
		/// </summary>
		TreeView,
		/// <summary>
		/// Control class Window.
		/// </summary>
		Window
	}	

	/// <summary>
	/// Control parts that are supported by XP Theme Drawings.
	/// </summary>
	[DescriptionAttribute("The BasicUtils control parts in the Windows XP theme.")]
	public enum ControlPart 
	{
		/// <summary>
		/// Control part button push button.
		/// </summary>
		ButtonPushButton = 1,
		/// <summary>
		/// Control part button radio button.
		/// </summary>
		ButtonRadioButton = 2,
		/// <summary>
		/// Control part button checkbox.
		/// </summary>
		ButtonCheckBox = 3,
		/// <summary>
		/// Control part button groupbox.
		/// </summary>
		ButtonGroupBox = 4,
		/// <summary>
		/// Control part button user button.
		/// </summary>
		ButtonUserButton = 5,

		/// <summary>
		/// Control part clock border.
		/// </summary>
		ClockBorder = 0,
		/// <summary>
		/// Control part clock time.
		/// </summary>
		ClockTime = 1,

		/// <summary>
		/// Control part combobox border.
		/// </summary>
		ComboBoxBorder = 0,
		/// <summary>
		/// Control part combobox dropdown button.
		/// </summary>
		ComboBoxDropDownButton = 1,

		/// <summary>
		/// Control part edit border.
		/// </summary>
		EditBorder = 0,
		/// <summary>
		/// Control part edit text.
		/// </summary>
		EditText = 1,
		/// <summary>
		/// Control part edit caret.
		/// </summary>
		EditCaret = 2,

		/// <summary>
		/// Control part explorerbar border.
		/// </summary>
		ExplorerBarBorder			= 0,
		/// <summary>
		/// Control part explorerbar header background.
		/// </summary>
		ExplorerBarHeaderBackground = 1,
		/// <summary>
		/// Control part header close button.
		/// </summary>
		ExplorerBarHeaderClose		= 2,
		/// <summary>
		/// Control part header pin button.
		/// </summary>
		ExplorerBarHeaderPin		= 3,
		/// <summary>
		/// Control part header ie bar menu.
		/// </summary>
		ExplorerBarIEBarMenu		= 4,
		/// <summary>
		/// Control normal group backgound.
		/// </summary>
		ExplorerBarNormalGroupBackground = 5,
		/// <summary>
		/// Control normal group collapse button.
		/// </summary>
		ExplorerBarNormalGroupCollapse	= 6,
		/// <summary>
		/// Control normal group expand button.
		/// </summary>
		ExplorerBarNormalGroupExpand	= 7,
		/// <summary>
		/// Control normal group header.
		/// </summary>
		ExplorerBarNormalGroupHeader	= 8,
		/// <summary>
		/// Control special group background.
		/// </summary>
		ExplorerBarSpecialGroupBackground	= 9,
		/// <summary>
		/// Control special group collapse button.
		/// </summary>
		ExplorerBarSpecialGroupCollapse		= 10,
		/// <summary>
		/// Control special group expand button.
		/// </summary>
		ExplorerBarSpecialGroupExpand		= 11,
		/// <summary>
		/// Control special group header.
		/// </summary>
		ExplorerBarSpecialGroupHeader		= 12,

		/// <summary>
		/// Control global border.
		/// </summary>
		GlobalBorder = 0,
		/// <summary>
		/// Control global horizontal line.
		/// </summary>
		GlobalLineHorizontal = 2,
		/// <summary>
		/// Control global vertical line.
		/// </summary>
		GlobalLineVetical = 3,
		
		/// <summary>
		/// Control header border.
		/// </summary>
		HeaderBorder = 0,
		/// <summary>
		/// Control header item.
		/// </summary>
		HeaderItem = 1,
		/// <summary>
		/// Control header item left.
		/// </summary>
		HeaderItemLeft = 2,
		/// <summary>
		/// Control header item right.
		/// </summary>
		HeaderItemRight = 3,
		/// <summary>
		/// Control header sort arrow.
		/// </summary>
		HeaderSortArrow = 4,

		/// <summary>
		/// Control listview border.
		/// </summary>
		ListViewBorder = 0,
		/// <summary>
		/// Control listview item.
		/// </summary>
		ListViewItem = 1,
		/// <summary>
		/// Control listview group.
		/// </summary>
		ListViewGroup = 2,
		/// <summary>
		/// Control listview detail.
		/// </summary>
		ListViewDetail = 3,
		/// <summary>
		/// Control listview sorted detail.
		/// </summary>
		ListViewSortedDetail = 4,
		/// <summary>
		/// Control listview empty text.
		/// </summary>
		ListViewEmptyText	= 5,

		/// <summary>
		/// Control menu border.
		/// </summary>
		MenuBorder = 0,
		/// <summary>
		/// Control menu item.
		/// </summary>
		MenuItem = 1,
		/// <summary>
		/// Control dropdown menu.
		/// </summary>
		MenuDropDown = 2,
		/// <summary>
		/// Control menubar item.
		/// </summary>	
		MenuBarItem = 3,
		/// <summary>
		/// Control menubar dropdown.
		/// </summary>
		MenuBarDropDown = 4,
		/// <summary>
		/// Control menu chevron.
		/// </summary>
		MenuChevron = 5,
		/// <summary>
		/// Control menu separator.
		/// </summary>
		MenuSeparator = 6,
		
		/// <summary>
		/// Control menuband border.
		/// </summary>
		MenuBandBorder		= 0,
		/// <summary>
		/// Control menuband new app button.
		/// </summary>
		MenuBandNewAppButton	= 1,
		/// <summary>
		/// Control menuband separator.
		/// </summary>
		MenuBandSeparator	= 2,

		/// <summary>
		/// Control pager border.
		/// </summary>
		PagerBorder = 0,
		/// <summary>
		/// Control pager up.
		/// </summary>
		PagerUp = 1,
		/// <summary>
		/// Control pager down.
		/// </summary>
		PagerDown = 2,
		/// <summary>
		/// Control pager up horizontal.
		/// </summary>
		PagerUpHorizontal = 3,
		/// <summary>
		/// Control pager down horizontal.
		/// </summary>
		PagerDownHorizontal = 4,
		/// <summary>
		/// Control progressbar border.
		/// </summary>
		ProgressBarBorder			= 0,
		/// <summary>
		/// Control progressbar.
		/// </summary>
		ProgressBar				= 1,
		/// <summary>
		/// Control progressbar vertical.
		/// </summary>
		ProgressBarVertical		= 2,
		/// <summary>
		/// Control progressbar chunk.
		/// </summary>
		ProgressBarChunk			= 3,
		/// <summary>
		/// Control progressbar chunk vertical.
		/// </summary>
		ProgressBarChunkVertical	= 4,
		
		/// <summary>
		/// Control rebar border.
		/// </summary>
		RebarBorder = 0,
		/// <summary>
		/// Control rebar gripper.
		/// </summary>
		RebarGripper			= 1,
		/// <summary>
		/// Control rebar gripper vertical.
		/// </summary>
		RebarGripperVertical	= 2,
		/// <summary>
		/// Control rebar band.
		/// </summary>
		RebarBand				= 3,
		/// <summary>
		/// Control rebar chevron.
		/// </summary>
		RebarChevron			= 4,
		/// <summary>
		/// Control rebar chevron vertical.
		/// </summary>
		RebarChevronVertical	= 5,

		/// <summary>
		/// Control scrollbar border.
		/// </summary>
		ScrollBarBorder			= 0,
		/// <summary>
		/// Control scrollbar arrow button.
		/// </summary>
		ScrollBarArrowButton	= 1,
		/// <summary>
		/// Control scrollbar thumb button horizontal.
		/// </summary>
		ScrollBarThumbButtonHorizontal			= 2,
		/// <summary>
		/// Control scrollbar thumb button vertical.
		/// </summary>
		ScrollBarThumbButtonVertical			= 3,
		/// <summary>
		/// Control scrollbar lower track horizontal.
		/// </summary>
		ScrollBarLowerTrackHorizontal			= 4,
		/// <summary>
		/// Control scrollbar upper track horizontal.
		/// </summary>
		ScrollBarUpperTrackHorizontal			= 5,
		/// <summary>
		/// Control scrollbar lower track vertical.
		/// </summary>
		ScrollBarLowerTrackVertical			= 6,
		/// <summary>
		/// Control scrollbar upper track vertical.
		/// </summary>
		ScrollBarUpperTrackVertical			= 7,
		/// <summary>
		/// Control scrollbar gripper horizontal.
		/// </summary>
		ScrollBarGripperHorizontal			= 8,
		/// <summary>
		/// Control scrollbar gripper vertical.
		/// </summary>
		ScrollBarGripperVertical			= 9,
		/// <summary>
		/// Control scrollbar size box.
		/// </summary>
		ScrollBarSizeBox						= 10,

		/// <summary>
		/// Control spin border.
		/// </summary>
		SpinBorder			= 0,
		/// <summary>
		/// Control spin up arrow.
		/// </summary>
		SpinUp				= 1,
		/// <summary>
		/// Control spin down arrow.
		/// </summary>
		SpinDown			= 2,
		/// <summary>
		/// Control spin up horizontal arrow.
		/// </summary>
		SpinUpHorizontal		= 3,
		/// <summary>
		/// Control spin down horizontal arrow.
		/// </summary>
		SpinDownHorizontal	= 4,

		/// <summary>
		/// Control startpanel border.
		/// </summary>
		StartPanelBorder			= 0,
		/// <summary>
		/// Control startpanel user pane.
		/// </summary>
		StartPanelUserPane			= 1,
		/// <summary>
		/// Control startpanel more programs.
		/// </summary>
		StartPanelMorePrograms		= 2,
		/// <summary>
		/// Control startpanel more programs arrow.
		/// </summary>
		StartPanelMoreProgramsArrow	= 3,
		/// <summary>
		/// Control startpanel program list.
		/// </summary>
		StartPanelProgramList			= 4,
		/// <summary>
		/// Control startpanel program list separator.
		/// </summary>
		StartPanelProgramListSeparator= 5,
		/// <summary>
		/// Control startpanel place list.
		/// </summary>
		StartPanelPlacesList			= 6,
		/// <summary>
		/// Control startpanel place list separator.
		/// </summary>
		StartPanelPlacesListSeparator	= 7,
		/// <summary>
		/// Control startpanel log off.
		/// </summary>
		StartPanelLogoff				= 8,
		/// <summary>
		/// Control startpanel log off buttons.
		/// </summary>
		StartPanelLogoffButtons		= 9,
		/// <summary>
		/// Control startpanel user picture.
		/// </summary>
		StartPanelUserPicture			= 10,
		/// <summary>
		/// Control startpanel preview.
		/// </summary>	
		StartPanelPreview = 11,

		/// <summary>
		/// Control statusbar border.
		/// </summary>
		StatusBarBorder = 0,
		/// <summary>
		/// Control statusbar pane.
		/// </summary>
		StatusBarPane = 1,
		/// <summary>
		/// Control statusbar gripper pane.
		/// </summary>
		StatusBarGripperPane = 2,
		/// <summary>
		/// Control statusbar grpper.
		/// </summary>
		StatusBarGripper = 3,

		/// <summary>
		/// Control tab border.
		/// </summary>
		TabBorder = 0,
		/// <summary>
		/// Control tab item.
		/// </summary>
		TabItem				= 1,
		/// <summary>
		/// Control tab item left edge.
		/// </summary>
		TabItemLeftEdge			= 2,
		/// <summary>
		/// Control tabitem right edge.
		/// </summary>
		TabItemRightEdge		= 3,
		/// <summary>
		/// Control tabitem both edge.
		/// </summary>
		TabItemBothEdge			= 4,
		/// <summary>
		/// Control tab top item.
		/// </summary>
		TabTopItem             		= 5,
		/// <summary>
		/// Control tab top item left edge.
		/// </summary>
		TabTopItemLeftEdge			= 6,
		/// <summary>
		/// Control tab top item right edge.
		/// </summary>
		TabTopItemRightEdge		= 7,
		/// <summary>
		/// Control tab top item both edge.
		/// </summary>
		TabTopItemBothEdge		= 8,
		/// <summary>
		/// Control tab pane.
		/// </summary>
		TabPane            		= 9,
		/// <summary>
		/// Control tab body.
		/// </summary>
		TabBody            		= 10,

		/// <summary>
		/// Control taskband border.
		/// </summary>
		TaskBandBorder		= 0,
		/// <summary>
		/// Control taskband groupcount.
		/// </summary>
		TaskBandGroupCount		= 1,
		/// <summary>
		/// Control taskband flash button.
		/// </summary>
		TaskBandFlashButton	= 2,
		/// <summary>
		/// Control taskband flash button groupmenu.
		/// </summary>
		TaskBandFlashButtonGroupMenu	= 3,

		/// <summary>
		/// Control taskbar border.
		/// </summary>
		TaskBarBorder			= 0,
		/// <summary>
		/// Control taskbar bck bottom.
		/// </summary>
		TaskBarBackgroundBottom			= 1,
		/// <summary>
		/// Control taskbar bck right.
		/// </summary>
		TaskBarBackgroundRight			= 2,
		/// <summary>
		/// Control taskbar bck top.
		/// </summary>
		TaskBarBackgroundTop			= 3,
		/// <summary>
		/// Control taskbar bck left.
		/// </summary>
		TaskBarBackgroundLeft			= 4,
		
		/// <summary>
		/// Control taskbar sizingbar bottom.
		/// </summary>
		TaskBarSizingBarBottom			= 5,
		/// <summary>
		/// Control taskbar sizingbar right.
		/// </summary>
		TaskBarSizingBarRight			= 6,
		/// <summary>
		/// Control taskbar sizingbar top.
		/// </summary>
		TaskBarSizingBarTop				= 7,
		/// <summary>
		/// Control taskbar sizingbar left.
		/// </summary>
		TaskBarSizingBarLeft			= 8,

		/// <summary>
		/// Control toolbar border.
		/// </summary>
		ToolBarBorder			= 0,
		/// <summary>
		/// Control toolbar button.
		/// </summary>
		ToolBarButton			= 1,
		/// <summary>
		/// Control toolbar dropdown button.
		/// </summary>
		ToolBarDropDownButton	= 2,
		/// <summary>
		/// Control toolbar splitbutton.
		/// </summary>
		ToolBarSplitButton		= 3,
		/// <summary>
		/// Control toolbar splitbutton dropdown.
		/// </summary>
		ToolBarSplitButtonDropDown	= 4,
		/// <summary>
		/// Control toolbar separator.
		/// </summary>
		ToolBarSeparator		= 5,
		/// <summary>
		/// Control toolbar separator vertical.
		/// </summary>
		ToolBarSeparatorVertical	= 6,

		/// <summary>
		/// Control tooltip border.
		/// </summary>
		ToolTipBorder			= 0,
		/// <summary>
		/// Control tooltip.
		/// </summary>
		ToolTipBasicUtils				= 1,
		/// <summary>
		/// Control tooltip title.
		/// </summary>
		ToolTipBasicUtilsTitle		= 2,
		/// <summary>
		/// Control tooltip balloon.
		/// </summary>
		ToolTipBalloon		= 3,
		/// <summary>
		/// Control tooltip balloon title.
		/// </summary>
		ToolTipBalloonTitle	= 4,
		/// <summary>
		/// Control tooltip close button.
		/// </summary>
		ToolTipClose			= 5,

		/// <summary>
		/// Control trackbar border.
		/// </summary>
		TrackBarBorder			= 0,
		/// <summary>
		/// Control trackbar.
		/// </summary>
		TrackBar 				= 1,
		/// <summary>
		/// Control trackbar vertical.
		/// </summary>
		TrackBarVertical		= 2,
		/// <summary>
		/// Control trackbar thumb.
		/// </summary>
		TrackBarThumb			= 3,
		/// <summary>
		/// Control track thumb bottom.
		/// </summary>
		TrackBarThumbBottom = 4,
		/// <summary>
		/// Control track thumb top.
		/// </summary>
		TrackBarThumbTop = 	5,
		/// <summary>
		/// Control track thumb vertical.
		/// </summary>
		TrackBarThumbVertical = 6,
		/// <summary>
		/// ControlPart values restart at zero for each control class, so many names share the same
		/// number and must only be used with their own ControlClass.
		/// </summary>
		TrackBarThumbLeft = 7,
		TrackBarThumbRight = 8,
		TrackBarTicks = 9,
		TrackBarTicksVertical = 10,

		/// <summary>
		/// Because values repeat across classes, Enum.ToString on a ControlPart can return a name
		/// from another class.
		/// </summary>
		TrayNotifyBorder = 0,
		TrayNotifyBackground = 1,
		TrayNotifyAnimateBackground = 2,

		/// <summary>
		/// The meaning of each number depends entirely on which theme class was opened.
		/// </summary>
		TreeViewBorder = 0,
		TreeViewItem = 1,
		TreeViewGlyph = 2,
		TreeViewBranch = 3,

		/// <summary>
		/// Window parts run as a single sequence from 0 to 37 and are passed unchanged as the
		/// native part id.
		/// </summary>
		WindowBorder = 0,
		WindowCaption = 1,
		WindowSmallCaption = 2,
		WindowMinimizeCaption = 3,
		WindowSmallMinimizeCaption = 4,
		WindowMaximizeCaption = 5,
		WindowSmallMaximizeCaption = 6,
		WindowFrameLeft = 7,
		WindowFrameRight = 8,
		WindowFrameBottom = 9,
		WindowSmallFrameLeft = 10,
		WindowSmallFrameRight = 11,
		WindowSmallFrameBottom = 12,
		WindowSystemButton = 13,
		WindowMDISystemButton = 14,
		WindowMinimizeButton = 15,
		WindowMDIMinimizeButton = 16,
		WindowMaximizeButton = 17,
		WindowCloseButton = 18,
		WindowSmallCloseButton = 19,
		WindowMDICloseButton = 20,
		WindowRestoreButton = 21,
		WindowMDIRestoreButton = 22,
		WindowHelpButton = 23,
		WindowMDIHelpButton = 24,
		WindowHorizontalScrollbar = 25,
		WindowHorizontalThumb = 26,
		WindowVerticalScrollbar = 27,
		WindowVerticalThumb = 28,
		WindowDialog = 29,
		WindowCaptionSizingTemplate = 30,
		WindowSmallCaptionSizingTemplate = 31,
		WindowFrameLeftSizingTemplate = 32,
		WindowSmallFrameLeftSizingTemplate = 33,
		WindowFrameRightSizingTemplate = 34,
		WindowSmallFrameRightSizingTemplate = 35,
		WindowFrameBottomSizingTemplate = 36,
		WindowSmallFrameBottomSizingTemplate = 37
	}
}
