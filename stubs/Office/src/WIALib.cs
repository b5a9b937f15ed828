// Stand-in for the Windows Image Acquisition 1.0 COM interop (WIALib): no scanner is attached here. The device hands back
// one blank page, a small white bitmap written where the code asks.
using System.Drawing;
using System.Drawing.Imaging;

namespace WIALib
{
	public enum WiaFlag
	{
		SingleImage
	}

	public enum WiaIntent
	{
		ImageTypeColor
	}

	public class WiaClass
	{
		/// <summary>
		/// The scanner (there is only one).
		/// </summary>
		public object Create(ref object Device)
		{
			return new ItemClass();
		}
	}

	public class ItemClass
	{
		/// <summary>
		/// The pages scanned: one blank page.
		/// </summary>
		public object GetItemsFromUI(WiaFlag Flags, WiaIntent Intent)
		{
			return new CollectionClass(new ItemClass());
		}

		public void Transfer(string Filename, bool ApplyWaitCursor)
		{
			using (Bitmap page = new Bitmap(85, 110))
			{
				using (Graphics g = Graphics.FromImage(page))
					g.Clear(Color.White);
				page.Save(Filename, ImageFormat.Bmp);
			}
		}
	}

	public class CollectionClass
	{
		private readonly object[] items;

		internal CollectionClass(params object[] items)
		{
			this.items = items;
		}

		public int Count
		{
			get { return items.Length; }
		}

		public object this[int Index]
		{
			get { return items[Index]; }
		}
	}
}
