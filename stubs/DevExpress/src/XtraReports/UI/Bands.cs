// Stand-in for DevExpress's library, written from the program's callers: the report's bands.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI {
	public enum BandKind { Detail }

	public enum PageBreak { None, BeforeBand, AfterBand }

	public enum GroupUnion { None, WithFirstDetail }

	public enum XRColumnSortOrder { Ascending }

	public enum ColumnDirection { AcrossThenDown }

	public enum MultiColumnMode { None, UseColumnCount }

	public class Band : XRControl {
		internal BandCollection owner;
		public PageBreak PageBreak { get; set; }
		protected override void Dispose(bool disposing) {
			if(disposing && owner != null) owner.list.Remove(this);
			base.Dispose(disposing);
		}
	}

	public class ReportHeaderBand : Band { }

	public class ReportFooterBand : Band { }

	public class PageHeaderBand : Band { }

	public class PageFooterBand : Band { }

	/// <summary>
	/// Label sheets: with UseColumnCount the detail rows go across ColumnCount columns, then down.
	/// </summary>
	public class MultiColumn {
		public int ColumnCount { get; set; } = 1;
		public float ColumnSpacing { get; set; }
		public float ColumnWidth { get; set; }
		public ColumnDirection Direction { get; set; }
		public MultiColumnMode Mode { get; set; }
	}

	public class DetailBand : Band {
		readonly MultiColumn multiColumn = new MultiColumn();
		public MultiColumn MultiColumn { get { return multiColumn; } }
		public bool PrintOnEmptyDataSource { get; set; } = true;
	}

	public class GroupField {
		internal string FieldName;
		internal XRColumnSortOrder SortOrder;
		public GroupField(string fieldName, XRColumnSortOrder sortOrder) {
			FieldName = fieldName;
			SortOrder = sortOrder;
		}
	}

	public class GroupFieldCollection {
		internal readonly List<GroupField> list = new List<GroupField>();
		public void AddRange(GroupField[] fields) { list.AddRange(fields); }
	}

	/// <summary>
	/// Starts a group when its fields change; a higher Level is an outer group. Its footer is the GroupFooterBand of
	/// the same Level.
	/// </summary>
	public class GroupHeaderBand : Band {
		readonly GroupFieldCollection groupFields = new GroupFieldCollection();
		public GroupFieldCollection GroupFields { get { return groupFields; } }
		public int Level { get; set; }
		public GroupUnion GroupUnion { get; set; }
	}

	public class GroupFooterBand : Band {
		public int Level { get; set; }
	}

	public class BandCollection {
		internal readonly List<Band> list = new List<Band>();
		public int Count { get { return list.Count; } }
		public Band this[int index] { get { return list[index]; } }
		/// <summary>
		/// The first band of the kind, or null.
		/// </summary>
		public Band this[BandKind kind] { get { return list.Find(b => b is DetailBand); } }
		public void Add(Band band) {
			band.owner = this;
			list.Add(band);
		}
		public void AddRange(Band[] bands) {
			foreach(Band b in bands) Add(b);
		}
		public Band GetBandByType(Type bandType) { return list.Find(b => b.GetType() == bandType); }
		internal T Get<T>() where T : Band { return (T)list.Find(b => b is T); }
	}
}
