// Stand-in for Microsoft Outlook's interop assembly (Microsoft.Office.Interop.Outlook): no Outlook runs here. Its default
// folders (contacts, tasks, calendar) and their items live in memory for the life of the program: an item saved is in its
// folder to be found, restricted and read back until it is deleted. Filters take the form "[Property] = 'value'" or
// "[Property] > 'value'" (the value may be in double quotes), as the code writes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders
	{
		olFolderCalendar,
		olFolderContacts,
		olFolderTasks
	}

	public enum OlItemType
	{
		olAppointmentItem,
		olContactItem,
		olTaskItem
	}

	public enum OlBusyStatus
	{
		olBusy
	}

	public enum OlImportance
	{
		olImportanceLow,
		olImportanceNormal,
		olImportanceHigh
	}

	public enum OlTaskStatus
	{
		olTaskNotStarted,
		olTaskInProgress,
		olTaskComplete,
		olTaskWaiting,
		olTaskDeferred
	}

	public class Application
	{
		public NameSpace GetNamespace(string Type)
		{
			return new NameSpace();
		}
	}

	public class ApplicationClass : Application
	{
		public Application Application
		{
			get { return this; }
		}

		/// <summary>
		/// A new item; it goes into the default folder of its kind when it is saved.
		/// </summary>
		public object CreateItem(OlItemType ItemType)
		{
			if (ItemType == OlItemType.olContactItem)
				return new ContactItem();
			if (ItemType == OlItemType.olTaskItem)
				return new TaskItem();
			return new AppointmentItem();
		}

		public void Quit()
		{
		}
	}

	public class NameSpace
	{
		private static readonly Dictionary<OlDefaultFolders, MAPIFolder> folders = new Dictionary<OlDefaultFolders, MAPIFolder>();

		public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
		{
			if (!folders.ContainsKey(FolderType))
				folders.Add(FolderType, new MAPIFolder());
			return folders[FolderType];
		}

		/// <summary>
		/// Puts an item into the default folder of its kind (once) and gives the time it was modified.
		/// </summary>
		internal static DateTime Save(object item)
		{
			OlDefaultFolders kind = item is ContactItem ? OlDefaultFolders.olFolderContacts : item is TaskItem ? OlDefaultFolders.olFolderTasks : OlDefaultFolders.olFolderCalendar;
			List<object> items = new NameSpace().GetDefaultFolder(kind).items;
			if (!items.Contains(item))
				items.Add(item);
			return DateTime.Now;
		}

		internal static void Delete(object item)
		{
			foreach (MAPIFolder folder in folders.Values)
				folder.items.Remove(item);
		}
	}

	public class MAPIFolder
	{
		internal readonly List<object> items = new List<object>();

		public Items Items
		{
			get { return new Items(items); }
		}
	}

	public class Items
	{
		private static readonly Regex filterPattern = new Regex(@"^\s*\[(\w+)\]\s*(=|>)\s*(?:""([^""]*)""|'([^']*)')\s*$");
		private readonly List<object> items;

		internal Items(List<object> items)
		{
			this.items = items;
		}

		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// The item at a 1-based position.
		/// </summary>
		public object this[object Index]
		{
			get { return items[Convert.ToInt32(Index) - 1]; }
		}

		/// <summary>
		/// The first item that matches the filter, or null.
		/// </summary>
		public object Find(string Filter)
		{
			List<object> found = Restrict(Filter).items;
			return found.Count == 0 ? null : found[0];
		}

		/// <summary>
		/// The items that match the filter.
		/// </summary>
		public Items Restrict(string Filter)
		{
			Match filter = filterPattern.Match(Filter);
			if (!filter.Success)
				throw new ArgumentException("The filter \"" + Filter + "\" is not valid.");
			string op = filter.Groups[2].Value, text = filter.Groups[3].Success ? filter.Groups[3].Value : filter.Groups[4].Value;
			List<object> found = new List<object>();
			foreach (object item in items)
			{
				object value = item.GetType().GetProperty(filter.Groups[1].Value).GetValue(item, null);
				int order = value is DateTime ? ((DateTime)value).CompareTo(DateTime.Parse(text, CultureInfo.CurrentCulture)) : string.Compare(Convert.ToString(value), text, StringComparison.CurrentCultureIgnoreCase);
				if (op == "=" ? order == 0 : order > 0)
					found.Add(item);
			}
			return new Items(found);
		}
	}

	public class ContactItem
	{
		public string FullName { get; set; } = "";
		public string FileAs { get; set; } = "";
		public string CompanyName { get; set; } = "";
		public string CustomerID { get; set; } = "";
		public string MailingAddress { get; set; } = "";
		public string HomeAddress { get; set; } = "";
		public string Email1Address { get; set; } = "";
		public string Email2Address { get; set; } = "";
		public string WebPage { get; set; } = "";
		public string PrimaryTelephoneNumber { get; set; } = "";
		public string BusinessTelephoneNumber { get; set; } = "";
		public string BusinessFaxNumber { get; set; } = "";
		public string OtherFaxNumber { get; set; } = "";
		public string HomeTelephoneNumber { get; set; } = "";
		public string Home2TelephoneNumber { get; set; } = "";
		public string HomeFaxNumber { get; set; } = "";
		public string MobileTelephoneNumber { get; set; } = "";
		public string PagerNumber { get; set; } = "";
		// A contact's dates that are not set hold 1 January 4501, Outlook's "no date".
		public DateTime Birthday { get; set; } = new DateTime(4501, 1, 1);
		public DateTime Anniversary { get; set; } = new DateTime(4501, 1, 1);
		public DateTime LastModificationTime { get; private set; }

		public void Save()
		{
			LastModificationTime = NameSpace.Save(this);
		}

		public void Delete()
		{
			NameSpace.Delete(this);
		}
	}

	public class TaskItem
	{
		public string Subject { get; set; } = "";
		public string Body { get; set; } = "";
		public string Categories { get; set; } = "";
		public string CardData { get; set; } = "";
		public DateTime StartDate { get; set; }
		public DateTime DueDate { get; set; }
		public DateTime DateCompleted { get; set; }
		public bool Complete { get; set; }
		public int PercentComplete { get; set; }
		public OlTaskStatus Status { get; set; }
		public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
		public DateTime LastModificationTime { get; private set; }

		public void Save()
		{
			LastModificationTime = NameSpace.Save(this);
		}

		public void Delete()
		{
			NameSpace.Delete(this);
		}
	}

	public class AppointmentItem
	{
		public string Subject { get; set; } = "";
		public string Body { get; set; } = "";
		public string Categories { get; set; } = "";
		public string Location { get; set; } = "";
		public string Resources { get; set; } = "";
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public OlBusyStatus BusyStatus { get; set; }
		public DateTime LastModificationTime { get; private set; }

		public void Save()
		{
			LastModificationTime = NameSpace.Save(this);
		}

		public void Delete()
		{
			NameSpace.Delete(this);
		}
	}
}
