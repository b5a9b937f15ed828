/*
 * Serves image bytes and photo lists from a SQL Server database: product photos, gallery images,
 * company and division logos, press release photos and category images. Each public method opens
 * the one shared connection field, runs a query built by concatenating inputs passed through
 * SqlText or SqlNumber, and closes the connection in its finally block. Any failure is rethrown as
 * a plain Exception whose message starts with the method name. Region-aware methods switch to
 * localized tables when a region is given, and returnReleasePhotoSmall also shrinks the photo to
 * fit a 96 by 96 pixel box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Evolution.Web
{
	public class Images : System.ComponentModel.Component
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Chooses the column returnGalleryImage reads; only Fullsize reads the full photo, so any
		/// other value, including an undefined cast, reads the thumbnail.
		/// </summary>
		public enum ImageType 
		{
			Thumbnail = 1,
			Fullsize = 2
		}

		/// <summary>
		/// One connection reused by every query method; it is created in InitializeComponent, so
		/// nothing may touch it before that call.
		/// </summary>
		private SqlConnection con ;

		public Images(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			// Replaces the designer connection string with Program.ConnectionString; this has to
			// follow InitializeComponent because con is null until then.
			con.ConnectionString = Program.ConnectionString ;
		}

		public Images()
		{
			InitializeComponent();

			con.ConnectionString = Program.ConnectionString ;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On explicit disposal the connection is closed through Config before the designer
			// container is disposed.
			if(disposing)
			{
				Config.CloseConnection(ref con);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The finalizer also calls Config.CloseConnection, so an instance that is never disposed
		/// still has that call made when it is collected.
		/// </summary>
		~Images()
		{
			Config.CloseConnection(ref con);
		}



		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.con = new System.Data.SqlClient.SqlConnection();

			this.con.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;"
				+ "integrated security=SSPI;data source=dbserver.example;persist security info=False;"
				+ "initial catalog=Evolution";
		}
		#endregion


		public byte[] returnProductImage( string ProductID )
		{
			try {
				Config.OpenConnection(ref con);
				// ProductID may be either a Products ID or a ProductDivisionInfo ID; the left join
				// with the OR condition lets either kind find the product's Photo.
				byte[] bImage =  (byte[])Caltanex.SQL.Utils.Value("SELECT Products.Photo FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID WHERE (Products.ID = '" + SqlText(ProductID) + "' OR ProductDivisionInfo.ID = '" + SqlText(ProductID) + "')", con);
				con.Close();
				return bImage;
			}
			catch (Exception err) {
				throw new Exception("returnProductImage Error: " + err.Message);
			}
			finally {
				Config.CloseConnection(ref con);
			}
		}

		public System.Data.DataTable returnProductImageGallery( string ProductID )
		{
			// Empty division and region make the other overload take its region-free branch.
			return returnProductImageGallery(ProductID, string.Empty, string.Empty);
		}

		public System.Data.DataTable returnProductImageGallery( string ProductID, string DivisionID, string RegionID )
		{
			DataTable dt = null;
			try {
				Config.OpenConnection(ref con);
				string sProductID;
				// Resolves the real product ID: if ProductID exists in Products it is used as is,
				// otherwise it is taken as a ProductDivisionInfo ID and replaced by that row's
				// ProductID.
				if(Convert.ToInt32(Caltanex.SQL.Utils.Value("SELECT Count(*) FROM Products WHERE (ID = '" + SqlText(ProductID) + "')", con)) > 0)
					sProductID = ProductID;
				else
					sProductID = Caltanex.SQL.Utils.Value("SELECT ProductID FROM ProductDivisionInfo WHERE (ID = '" + SqlText(ProductID) + "')", con).ToString();

				// Without a region, every photo of the product is listed. With one, only photos
				// linked to the ProductDivisionInfo row for this division and region whose Show
				// flag is 1 or null are listed, with the localized caption when it is not null and
				// LastUpdated from the link row.
				if(RegionID == null || RegionID == string.Empty)
					dt = Caltanex.SQL.Utils.DataTable("SELECT ID, Modified AS LastUpdated, Caption, ProductID, FileName FROM ProductPhotos WHERE (ProductID = '" + SqlText(sProductID) + "') ORDER BY Caption", con);
				else
					dt = Caltanex.SQL.Utils.DataTable("SELECT ProductPhotos.ProductID, ProductPhotos.FileName, ProductPhotos.ID, ProductDivisionInfoPhotos.Modified AS LastUpdated, ISNULL(ProductDivisionInfoPhotos.Caption, ProductPhotos.Caption) AS Caption FROM ProductPhotos INNER JOIN ProductDivisionInfoPhotos ON ProductPhotos.ID = ProductDivisionInfoPhotos.ProductImageID INNER JOIN ProductDivisionInfo ON ProductDivisionInfoPhotos.ProductDivisionInfoID = ProductDivisionInfo.ID WHERE (ProductPhotos.ProductID = '" + SqlText(sProductID) + "' AND ProductDivisionInfo.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND ProductDivisionInfo.RegionID = " + SqlNumber(RegionID) + " AND (ProductDivisionInfoPhotos.Show = 1 OR ProductDivisionInfoPhotos.Show IS NULL)) ORDER BY Caption", con);
				return dt;
			}
			catch (Exception err) {
				throw new Exception("returnProductImage Error: " + err.Message);
			}
			finally {
				if(dt != null)
					dt.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		public byte[] returnGalleryImage( string ImageID, ImageType ImageSize )
		{
			try {
				Config.OpenConnection(ref con);
				// Fullsize reads the Photo column; every other ImageType value reads Thumbnail.
				if(ImageSize == ImageType.Fullsize)
					return (byte[])Caltanex.SQL.Utils.Value("SELECT Photo FROM ProductPhotos WHERE (ID = '" + SqlText(ImageID) + "')", con);
				else
					return (byte[])Caltanex.SQL.Utils.Value("SELECT Thumbnail FROM ProductPhotos WHERE (ID = '" + SqlText(ImageID) + "')", con);
			}
			catch (Exception err) {
				throw new Exception("returnGalleryImage Error: " + err.Message);
			}
			finally {
				Config.CloseConnection(ref con);
			}
		}

		public byte[] returnCompanyDivisionLogo( string CompanyDivisionID )
		{
			try {
				Config.OpenConnection(ref con);
				return (byte[])Caltanex.SQL.Utils.Value("SELECT Logo FROM CompanyDivisions WHERE ID = '" + SqlText(CompanyDivisionID) + "'", con);
			}
			catch (Exception err) {
				throw new Exception("returnCompanyDivisionLogo Error: " + err.Message);
			}
			finally {
				Config.CloseConnection(ref con);
			}
		}

		public byte[] returnCompanyLogo( string CompanyID )
		{
			try {
				Config.OpenConnection(ref con);
				return (byte[])Caltanex.SQL.Utils.Value("SELECT Logo FROM Companies WHERE ID = '" + SqlText(CompanyID) + "'", con);
			}
			catch (Exception err) {
				throw new Exception("returnCompanyLogo Error: " + err.Message);
			}
			finally {
				Config.CloseConnection(ref con);
			}
		}

		public byte[] returnReleasePhoto( string ReleaseID, string DivisionID, string RegionID )
		{
			try {
				Config.OpenConnection(ref con);
				// A region that converts to an empty string returns the base press release photo.
				// Otherwise the localized photo is preferred, the CASE falls back to the base
				// Photo when it is null, and rows whose division and region are both null also
				// match.
				if(Caltanex.ConvertEx.ToString(RegionID) == string.Empty)
					return (byte[])Caltanex.SQL.Utils.Value("SELECT Photo FROM PressReleases WHERE PressReleases.ID = '" + SqlText(ReleaseID) + "'", con);
				else
					return (byte[])Caltanex.SQL.Utils.Value("SELECT CASE WHEN PressReleaseLocalized.Photo IS NULL THEN PressReleases.Photo ELSE PressReleaseLocalized.Photo END AS Photo FROM PressReleases LEFT OUTER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE PressReleases.ID = '" + SqlText(ReleaseID) + "' AND ((CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + SqlNumber(RegionID) + ") OR (CompanyDivisionID IS NULL AND RegionID IS NULL))", con);
			}
			catch (Exception err) {
				throw new Exception("returnReleasePhoto Error: " + err.Message);
			}
			finally {
				Config.CloseConnection(ref con);
			}
		}

		public byte[] returnReleasePhotoSmall( string ReleaseID, string DivisionID, string RegionID )
		{
			byte[] b;
			System.IO.MemoryStream stream = null;
			System.Drawing.Image img = null;
			// Bounding box, in pixels, for the small press release photo.
			int intMaxWidth = 96;
			int intMaxHeight = 96;

			try {
				Config.OpenConnection(ref con);
				if(Caltanex.ConvertEx.ToString(RegionID) == string.Empty)
					b = (byte[])Caltanex.SQL.Utils.Value("SELECT Photo FROM PressReleases WHERE PressReleases.ID = '" + SqlText(ReleaseID) + "'", con);
				else
					b = (byte[])Caltanex.SQL.Utils.Value("SELECT CASE WHEN PressReleaseLocalized.Photo IS NULL THEN PressReleases.Photo ELSE PressReleaseLocalized.Photo END AS Photo FROM PressReleases LEFT OUTER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE PressReleases.ID = '" + SqlText(ReleaseID) + "' AND ((CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + SqlNumber(RegionID) + ") OR (CompanyDivisionID IS NULL AND RegionID IS NULL))", con);

				stream = new System.IO.MemoryStream(b);
				img = System.Drawing.Image.FromStream(stream);
				// A photo already inside the box is returned as the original bytes, in its
				// original format.
				if(img.Width > intMaxWidth || img.Height > intMaxHeight)
				{
					// The smaller of the two ratios makes both sides fit while keeping the aspect
					// ratio. Example: 400 by 200 gives min(0.24, 0.48) = 0.24, so the result is 96
					// by 48.
					double dRatio = Convert.ToDouble(Math.Min((double)intMaxWidth/(double)img.Width, (double)intMaxHeight/(double)img.Height));

					// GetThumbnailImage takes an abort delegate; ThumbnailCallback returns false.
					System.Drawing.Image.GetThumbnailImageAbort dCallBack = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);
					System.Drawing.Image imgResize = img.GetThumbnailImage(Convert.ToInt32(img.Width * dRatio), Convert.ToInt32(img.Height * dRatio), dCallBack, System.IntPtr.Zero);

					// The resized image is written as JPEG to a temporary file, read back into a
					// byte array and the file deleted, so a resized result is always JPEG.
					string sTempPath = System.IO.Path.GetTempFileName();

					imgResize.Save(sTempPath, System.Drawing.Imaging.ImageFormat.Jpeg);

					System.IO.FileStream fsTemp = new System.IO.FileStream(sTempPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

					byte[] bResult = new byte[Convert.ToInt32(fsTemp.Length)];

					fsTemp.Read(bResult, 0, Convert.ToInt32(fsTemp.Length));
					fsTemp.Close();
					System.IO.File.Delete(sTempPath);

					return bResult;
				}
				else
					return b;

			}
			catch (Exception err) {
				throw new Exception("returnReleasePhotoSmall Error: " + err.Message);
			}
			finally {
				if(stream != null)
					stream.Close();
				if(img != null)
					img.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		public byte[] returnCategoryImage( string CategoryID, string RegionID )
		{
			try {
				Config.OpenConnection(ref con);
				// The inner join needs a CategoriesLocalized row for the region or one with a null
				// RegionID; from it the localized photo is preferred, with a fallback to the base
				// photo when it is null.
				if(Caltanex.ConvertEx.ToString(RegionID) == string.Empty)
					return (byte[])Caltanex.SQL.Utils.Value("SELECT Photo FROM Categories WHERE ID = '" + SqlText(CategoryID) + "'", con);
				else
					return (byte[])Caltanex.SQL.Utils.Value("SELECT CASE WHEN CategoriesLocalized.Photo IS NULL THEN Categories.Photo ELSE CategoriesLocalized.Photo END AS Photo FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE Categories.ID = '" + SqlText(CategoryID) + "' AND (CategoriesLocalized.RegionID = " + SqlNumber(RegionID) + " OR CategoriesLocalized.RegionID IS NULL)", con);
			}
			catch (Exception err) {
				throw new Exception("returnCategoryImage Error: " + err.Message);
			}
			finally {
				Config.CloseConnection(ref con);
			}
		}

		private static bool ThumbnailCallback() {
			return false;
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal. Example: O'Neil
		/// becomes O''Neil. Null stays null and is joined into the query as an empty string.
		/// </summary>
		private static string SqlText( string value )
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Parses the trimmed text as a 64-bit integer in the invariant culture and writes it back,
		/// so only digits with an optional sign reach the query. Example: " 42 " becomes "42". Null
		/// throws NullReferenceException, non-numeric text throws FormatException and too large a
		/// value throws OverflowException, and the calling methods wrap each of these.
		/// </summary>
		private static string SqlNumber( string value )
		{
			return long.Parse(value.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}



	}
}
