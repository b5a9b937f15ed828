/*
 * Caches a grid's painting resources: a Hashtable of view styles, three hatch brushes, sizes and a
 * screen Graphics, plus a tooltip key type. CheckUpdate rebuilds all of them from a VGridControl
 * in a fixed order, loading styles first because a later step reads them through the indexer, and
 * then clears NeedsUpdate. Until NeedsUpdate is set to true again, later calls to CheckUpdate
 * return at once. ScrollBarColor depends on state that only CheckUpdate fills in. Dispose frees
 * the Graphics and brushes the cache owns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public partial class ResourceCache : IDisposable {
		public bool NeedsUpdate;
		public Brush HorzLineBrush, VertLineBrush, BandBorderBrush;
		public Graphics Graphics;
		public int hlw, vlw, separatorWidth;
		public Size imageSize, treeButSize;
		public static Size explButCollapse, explButExpand;
		Hashtable styles;
		VGridScrollStylesController scrollStyles;
		public ResourceCache() {
			NeedsUpdate = true;
			styles = new Hashtable();
			HorzLineBrush = VertLineBrush = BandBorderBrush = null;
			// A screen device context, used here to measure text in CalcMinHeight; the cache owns
			// it and disposes it.
			Graphics = Graphics.FromHwnd(IntPtr.Zero);
			hlw = vlw = 0;
			separatorWidth = 0;
			imageSize = treeButSize = Size.Empty;
		}
		public virtual void Dispose() {
			if(Graphics != null) {
				Graphics.Dispose();
				Graphics = null;
			}
			DestroyBrushes();
		}
		void DestroyBrushes() {
			// The three brushes are created and nulled together, so testing one of them stands for
			// all three.
			if(HorzLineBrush == null) return;
			HorzLineBrush.Dispose();
			VertLineBrush.Dispose();
			BandBorderBrush.Dispose();
			HorzLineBrush = VertLineBrush = BandBorderBrush = null;
		}
		public DevExpress.Utils.ViewStyleEx this[int style] {
			// A missing key yields null from the Hashtable, so the result is null rather than an
			// exception.
			get { return (DevExpress.Utils.ViewStyleEx)styles[style]; }
		}
		/// <summary>
		/// scrollStyles is assigned only in CheckUpdate, so CheckUpdate must run before this is
		/// read.
		/// </summary>
		public Color ScrollBarColor { get { return scrollStyles.BackColor; } }
		public void CreateResources() {
			foreach(DevExpress.Utils.ViewStyle vs in styles.Values) {
				vs.CreateResources();
			}
		}
		public void ReleaseResources() {
			foreach(DevExpress.Utils.ViewStyle vs in styles.Values) {
				vs.ReleaseResources();
			}
		}
		public void CheckUpdate(VGridControl grid) {
			if(!NeedsUpdate) return;
			LoadViewStyles(grid);
			CreateBrushes(grid);
			CalcLayoutSizes(grid);
			CalcParamValues(grid);
			scrollStyles = grid.ScrollsStyle;
			NeedsUpdate = false;
		}
		void LoadViewStyles(VGridControl grid) {
			// Clearing first keeps Hashtable.Add from throwing on keys left from an earlier load.
			styles.Clear();
			// Keys and style names are paired by index, so the two arrays must line up entry for
			// entry.
			for(int i = 0; i < GridStyles.Styles.Length; i ++)
				styles.Add(GridStyles.Styles[i], grid.GetStyleByViewName(VGridStore.defaultNames[i]));
		}
		void CreateBrushes(VGridControl grid) {
			// The old brushes are disposed before they are replaced, so repeated updates leave
			// none undisposed.
			DestroyBrushes();
			DevExpress.Utils.ViewStyleEx vs = grid.GetStyleByViewName("HorzLine");
			// Each brush alternates the style's BackColor and BackColor2 in a 50 percent hatch.
			HorzLineBrush = new HatchBrush(HatchStyle.Percent50, vs.BackColor, vs.BackColor2);
			vs = grid.GetStyleByViewName("VertLine");
			VertLineBrush = new HatchBrush(HatchStyle.Percent50, vs.BackColor, vs.BackColor2);
			vs = grid.GetStyleByViewName("BandBorder");
			BandBorderBrush = new HatchBrush(HatchStyle.Percent50, vs.BackColor, vs.BackColor2);
		}
		void CalcParamValues(VGridControl grid) {
			PaintStyleParams pp = grid.PaintStyleParams;
			// The button size is the painter's minimum bounds around the client size taken from
			// PaintStyleParams. It reads a style through the indexer, so LoadViewStyles must run
			// first.
			treeButSize = grid.LookAndFeel.Painter.OpenCloseButton.CalcObjectMinBounds(new OpenCloseButtonInfoArgs(null, new Rectangle(Point.Empty, pp.treeButClientSize), true, this[11], ObjectState.Normal)).Size;
			separatorWidth = pp.separatorWidth;
		}
		internal int CalcMinHeight(DevExpress.Utils.ViewStyleEx style) {
			if(style == null) return 0;
			// This is the height of the sample text "Wg", measured with the cached Graphics.
			int height = BaseViewInfo.CalcTextSize(style, Graphics, "Wg", 0).Height;
			return height;
		}
		public virtual int GetExpandCollapseButtonHeight(Rows.BaseRow row) {
			// explButCollapse and explButExpand are static, so every cache shares them, and the
			// taller of the two wins.
			if(row.TreeButtonType == TreeButtonType.ExplorerBarButton)
				return Math.Max(explButCollapse.Height, explButExpand.Height);
			return treeButSize.Height;
		}
		protected virtual int DefaultExplorerButtonSize { get { return 19; } }
	}
	public class VGridCellToolTipInfo {
		BaseRow row;
		int record;
		object cellObject;
		public VGridCellToolTipInfo(int record, BaseRow row, object cellObject) {
			this.row = row;
			this.record = record;
			this.cellObject = cellObject;
		}
		public BaseRow Row { get { return row; } }
		public int Record { get { return record; } }
		public object CellObject { get { return cellObject; } }
		/// <summary>
		/// Row is compared with ==, Record by value and CellObject with object.Equals, which treats
		/// two nulls as equal.
		/// </summary>
		public override bool Equals(object obj) {
			VGridCellToolTipInfo info = obj as VGridCellToolTipInfo;
			if(info == null) return false;
			return info.Row == Row && info.Record == Record && object.Equals(info.CellObject, CellObject);
		}
		public override int GetHashCode() {
			// Hashes a formatted string; for record 3 with a null row and a null cell, the string
			// is "3,0,0".
			return String.Format("{0},{1},{2}", Record, (Row == null) ? 0 : Row.GetHashCode(), (CellObject == null) ? 0 : CellObject.GetHashCode()).GetHashCode();
		}
	}
}
