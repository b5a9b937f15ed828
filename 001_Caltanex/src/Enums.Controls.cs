using System;

namespace Caltanex
{
	/// <summary>
	/// The icon shown in a balloon tooltip; the values are the TTI_ icon ids.
	/// </summary>
	public enum Icons
	{
		None = 0,
		Information = 1,
		Warning = 2,
		Error = 3
	}

	/// <summary>
	/// UxTheme state ids (the push-button and check-box states share the numbering).
	/// </summary>
	public enum ControlState
	{
		Normal = 1,
		ButtonCheckBoxUncheckedNormal = 1,
		ButtonCheckBoxUncheckedHot = 2,
		ButtonCheckBoxUncheckedPressed = 3,
		ButtonCheckBoxUncheckedDisabled = 4,
		ButtonCheckBoxCheckedNormal = 5,
		ButtonCheckBoxCheckedHot = 6,
		ButtonCheckBoxCheckedPressed = 7,
		ButtonCheckBoxCheckedDisabled = 8,
		ButtonCheckBoxMixedNormal = 9,
		ButtonCheckBoxMixedHot = 10,
		ButtonCheckBoxMixedPressed = 11,
		ButtonCheckBoxMixedDisabled = 12
	}

	public enum VisualStyle
	{
		CurrentTheme,
		WindowsClassic
	}

	/// <summary>
	/// The validation a TextBoxEx performs. The names after Currency are the other names that
	/// forms use for the same checks.
	/// </summary>
	public enum ValidationTypes
	{
		None, Mask, PhoneNumber, IP, RegularExpression, Email, URL, InvalidCharacters, ValidCharacters, Letters, Numbers, Currency,
		Text = None, General = None, Phone = PhoneNumber, EmailAddress = Email, Url = URL, WebAddress = URL, WebSite = URL, WebsiteAddress = URL,
		ValidIntegersOnly = Numbers, ValidNumbersOnly = Numbers, Money = Currency, Custom = ValidCharacters, ValidIntegersAndString = ValidCharacters, AZ_09 = Mask
	}

	/// <summary>
	/// The type that ComboBoxEx turns a text value into. String keeps the value as text; the names
	/// after it are the other names that forms use.
	/// </summary>
	public enum ValueDataTypes
	{
		Integer, Guid, Double, DateTime, Byte, String,
		Int = Integer, Int16 = Integer, Int32 = Integer, SmallInt = Integer, UnsignedInt = Integer,
		GUID = Guid, GuidType = Guid, GUIDType = Guid, SqlGuid = Guid, System_Guid = Guid, UniqueIdentifier = Guid,
		Decimal = Double, Numeric = Double,
		Text = String, VarChar = String, CharType = String, Object = String, AsTyped = String, SelectedItem = String, SelectedIndex = String
	}

	public enum ValueColorTypes
	{
		Color, HTML, Ole, Win
	}

	public enum YesNo
	{
		No = 0,
		Yes = 1
	}

	public enum Directions
	{
		AcrossDown, DownAcross
	}

	public enum ThumbnailSizes
	{
		Small, Medium, Large, Photo = Large
	}

	/// <summary>
	/// The data types of PropertyBrowser properties, as stored in the property table.
	/// </summary>
	public enum SupportedDataTypesEnum
	{
		Text, Date, DateTime, YesNo, Percent, List, Currency, NumberNoDecimals, NumberWithDecimals, LinearMeasurement, Volume, WeightMass, Temperature
	}

	public enum TreeNodeCollectionChangeType
	{
		Add, Change, Delete, DeleteAll
	}

	/// <summary>
	/// The parts of a "Last, First, Initial, Salutation, Suffix" name; the values match
	/// Caltanex.Text.NameParts, the other names are the ones forms use.
	/// </summary>
	public enum NameParts
	{
		FirstName = 0, MiddleInitial = 1, LastName = 2, Salutation = 3, Suffix = 4, Comma = 5, Initial = 6, ReverseFirstLast = 7,
		First = FirstName, Last = LastName, Title = Salutation, Firstname = FirstName, Lastname = LastName
	}

	public enum TextType
	{
		AllCharacters
	}

	public enum SizeMode
	{
		AutoFit, Normal, Stretch
	}

	public enum EncodingType
	{
		Default, UTF8, Unicode, Latin1, Latin2
	}

	public enum ReadyStates
	{
		Uninitialized, Loading, Loaded, Interactive, Complete
	}

	public enum NotifyInfoFlags
	{
		None = 0, Info = 1, Warning = 2, Error = 3
	}
}

namespace Caltanex.DOM
{
	public enum EditableState
	{
		Inherited, True, False
	}

	public enum ScrollDirection
	{
		ScrollUp, ScrollDown, ScrollLeft, ScrollRight, ScrollPageUp, ScrollPageDown, ScrollPageLeft, ScrollPageRight
	}

	public enum InsertPositions
	{
		BeforeBeginning, AfterBeginning, BeforeEnd, AfterEnd
	}

	public enum ImageAlignment
	{
		Left, Right, Top, TextTop, Middle, AbsMiddle, Bottom, AbsBottom, BaseLine
	}

	public enum HTMLAlignment
	{
		Left, Center, Right, Justified
	}
}

namespace Caltanex.Web
{
	public enum DirectoryTypes
	{
		Web, Virtual
	}

	[Flags]
	public enum ExecutePermissionTypes
	{
		AccessRead = 1, AccessWrite = 2, AccessExecute = 4, AccessScript = 512
	}

	/// <summary>
	/// The IIS ServerState values.
	/// </summary>
	public enum WebSiteStatuses
	{
		Starting = 1, Started = 2, Stopping = 3, Stopped = 4, Pausing = 5, Paused = 6, Continuing = 7
	}
}
