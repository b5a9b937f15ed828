/*
 * Pairs an image with a hash of it, and owns the image so disposing releases it.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraReports.Native {
	public class XRImage : IDisposable {						
		Image image;
		long hashCode;		
	
		public Image Image { get { return image; } }
		public long HashCode { get { return hashCode; } }		
 
		public XRImage(Image image) {
			this.image = image;
			// The hash is computed once here, so later changes to the image don't update it.
			hashCode = DevExpress.XtraPrinting.Export.Web.HtmlImageHelper.GetImageHashCode(image);
		}		

		public void Dispose() {
			if(image != null)
				image.Dispose();
			image = null;
		}
	}
}
