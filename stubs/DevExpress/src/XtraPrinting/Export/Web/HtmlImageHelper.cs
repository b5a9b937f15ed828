// Stand-in for DevExpress's library, written from the program's callers (XRImage in 002).
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.XtraPrinting.Export.Web {
	public static class HtmlImageHelper {
		/// <summary>
		/// A 64-bit FNV-1a hash of the image's PNG bytes, so equal pictures get equal hashes; a null image gives 0.
		/// </summary>
		public static long GetImageHashCode(Image image) {
			if(image == null) return 0;
			using(MemoryStream ms = new MemoryStream()) {
				image.Save(ms, ImageFormat.Png);
				ulong hash = 14695981039346656037;
				foreach(byte b in ms.ToArray())
					hash = (hash ^ b) * 1099511628211;
				return (long)hash;
			}
		}
	}
}
