/*
 * A Windows Forms user control that shows rows of a DataTable as a grid of clickable thumbnails,
 * with the table and its column names set through properties. Nothing is built until
 * RefreshGallery calls RefreshDisplay, which throws away the previous PictureBoxes and creates one
 * per row, tagging each with its ID value or row index. A click outlines that thumbnail, stores
 * its tag as SelectedItem and raises ImageSelected only when no photo column is set. A double
 * click either raises ImageDoubleClick or writes the row's photo bytes to a temp file and opens
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// Summary description for ucImageGallery.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxBitmap(typeof(ImageGallery), "ImageGallery.bmp")]
	[DefaultEvent("Click")]
	public class ImageGallery : UserControl
	{
		public event OnImageSelected ImageSelected;
		public event OnImageDoubleClick ImageDoubleClick;

		private Directions pDirection=Directions.AcrossDown;
		private ThumbnailSizes pThumbnailSize=ThumbnailSizes.Large;
		private DataTable pDataSource;
		private string pID=null;
		private string pThumbnail=null;
		private string pPhoto=null;
		private string pCaption=null;
		private string pFileName=null;
		private string pSelectedItem=null;
        private bool pSupportsThemes = false;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblNoImages;

		public ImageGallery()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            pSupportsThemes = XPThemes.SupportsThemes;

			// Standard click handling
			this.SetStyle(ControlStyles.StandardClick, true);

			// Standard double click handling
			this.SetStyle(ControlStyles.StandardDoubleClick, true);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lblNoImages = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			this.toolTip.ShowAlways = true;
			// 
			// lblNoImages
			// 
			this.lblNoImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblNoImages.Location = new System.Drawing.Point(53, 92);
			this.lblNoImages.Name = "lblNoImages";
			this.lblNoImages.Size = new System.Drawing.Size(170, 34);
			this.lblNoImages.TabIndex = 0;
			this.lblNoImages.Text = "No Images To Display";
			this.lblNoImages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ucImageGallery
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.lblNoImages);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "ucImageGallery";
			this.Size = new System.Drawing.Size(264, 209);
			this.Load += new System.EventHandler(this.ucImageGallery_Load);
			this.ResumeLayout(false);

		}
		#endregion

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so normal message processing is unchanged; only
            // afterwards is the theme flag re-read and the control repainted.
            base.WndProc(ref m);
            if (m.Msg == 0x031A) //Themed change
            {
                pSupportsThemes = XPThemes.SupportsThemes;
                Invalidate();
            }
        }

		#region Event Handlers

		/// <summary>
		/// Fires on ImageSelected
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnImageSelected(ImageSelection e)
		{ 
			// With no subscribers the event field is null, and invoking it would throw.
			if (ImageSelected!=null)
			{
				ImageSelected(this, e); 
			}
		}

		/// <summary>
		/// Fires on ImageDoubleClick
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnImageDoubleClick(ImageSelection e)
		{ 
			if (ImageDoubleClick!=null)
			{
				ImageDoubleClick(this, e); 
			}
		}

		private void ucImageGallery_Load(object sender, System.EventArgs e)
		{
		}

		#endregion

		#region Private Methods


		/// <summary>
		/// Rebuilds every thumbnail from scratch; old PictureBoxes are removed in reverse order so
		/// that removing one does not shift the indexes still to be visited, and the lblNoImages
		/// label survives because it is not a PictureBox.
		/// </summary>
		private void RefreshDisplay()
		{
			int l_Left=4;
			int l_Top=4;
			int l_CurrentColumn=1;
			int l_CurrentRow=1;

			this.SuspendLayout();
			for (int a=Controls.Count-1; a>=0; a--)
			{
				if (Controls[a] is PictureBox)
				{
					PictureBox pb=(PictureBox) Controls[a];
					this.Controls.Remove(pb);
					pb.Dispose();
				}
			}
			Invalidate();
			// A missing table, ID or thumbnail column, or an empty table, leaves only the label
			// showing; the index fallback for tags therefore applies only when the ID name is
			// empty or the cell is DBNull.
			if (pDataSource==null || pID==null || pThumbnail==null || pDataSource.Rows.Count==0)
			{
				lblNoImages.Visible=true;
				this.ResumeLayout(true);
				return;
			}
			lblNoImages.Visible=false;

			Int32 cpSize=128;
			switch (pThumbnailSize)
			{
				case ThumbnailSizes.Large:
					cpSize=128;
					break;
				case ThumbnailSizes.Medium:
					cpSize=96;
					break;
				case ThumbnailSizes.Small:
					cpSize=64;
					break;
			}

			if (pDirection==Directions.AcrossDown)
			{
				int l_Width=this.Width-SystemInformation.VerticalScrollBarWidth-8;
				// For example, a width of 264 with a 17-pixel scroll bar leaves 239, and 239 /
				// (128 + 8) = 1.76 rounds to 2 per row. If it rounds to 0, the wrap test below
				// fires after every item, so each thumbnail sits on its own row.
				int itemsPerRow=Convert.ToInt32(Math.Round(l_Width/(Convert.ToDouble(cpSize)+8),0));
				
				for(int b=0; b<DataSource.Rows.Count; b++)
				{
					DataRow dr=DataSource.Rows[b]; 
					PictureBox pb=new PictureBox();
					pb.Left=l_Left;
					pb.Top=l_Top;
					pb.Height=cpSize;
					pb.Width=cpSize;
					pb.Name="pb"+b.ToString();
					pb.SizeMode=PictureBoxSizeMode.CenterImage;
					pb.Cursor=Cursors.Hand;
					pb.DoubleClick += new EventHandler(pb_DoubleClick);
					pb.Click += new EventHandler(pb_Click);
					this.Controls.Add(pb);

					if (pID!=null && pID!="" && dr[pID]!=System.DBNull.Value)
					{
						pb.Tag=dr[pID];
					}
					else
					{
						pb.Tag=b;
					}

					if (dr[pThumbnail]!=System.DBNull.Value)
					{
						// Image.FromStream needs its stream kept open for the image's lifetime, so
						// the decoded image is copied into a new Bitmap, which lets both the
						// stream and the temporary image be released.
						byte[] thumb=(byte[]) dr[pThumbnail];
						MemoryStream ms=new MemoryStream(thumb);
						using (Image img=Image.FromStream(ms))
						{
							pb.Image=new Bitmap(img);
						}
						// Attempt to save some memory
						ms.Close();
					}

					if (pCaption!=null && pCaption!="" && dr[pCaption] != DBNull.Value)
					{
						toolTip.SetToolTip(pb, dr[pCaption].ToString());
					}
					else
					{
						// An empty string clears any tooltip left over for this control.
						toolTip.SetToolTip(pb, "");
					}

					l_CurrentColumn+=1;
					
					// Each cell is the thumbnail plus an 8-pixel gap. With 2 per row at 128
					// pixels, items sit at left 4 and 140, then the third wraps to left 4, top
					// 140.
					l_Left=l_Left+8+cpSize;
					if (l_CurrentColumn>itemsPerRow)
					{
						l_CurrentColumn=1;
						l_CurrentRow+=1;
						l_Left=4;
						l_Top=l_Top+cpSize+8;
					}
				}
			}

			this.ResumeLayout(true);
			Invalidate();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Setting this or any column property does not redraw; call RefreshGallery afterwards.
		/// </summary>
		[
		DefaultValue(null),
		DescriptionAttribute("The Dataset used to bind the Image Gallery to a Database"),
		Bindable(true),
		ListBindable(true)
		]
		public DataTable DataSource
		{
			get {return pDataSource;}
			set 
			{
				pDataSource=value;
			}
		}

		[
		DescriptionAttribute("The Identifying Column"),
		DefaultValue(null)]
		public string IDColumn
		{
			get {return pID;}
			set {pID=value;}
		}
		[
		DefaultValue(null),
		DescriptionAttribute("The Column that stores the thumbnails.")
		]
		public string ThumbColumn
		{
			get {return pThumbnail;}
			set {pThumbnail=value;}
		}
		[
		DefaultValue(null),
		DescriptionAttribute("The column that stores the photos themselves")]
		public string PhotoColumn
		{
			get {return pPhoto;}
			set {pPhoto=value;}
		}
		[
		DescriptionAttribute("The column that stores the Caption for the thumbnail"),
		DefaultValue(null)]
		public string CaptionColumn
		{
			get{return pCaption;}
			set{pCaption=value;}
		}
		[
		DescriptionAttribute("The column that stores the Caption for the thumbnail"),
		DefaultValue(null)]
		public string FileNameColumn
		{
			get{return pFileName;}
			set{pFileName=value;}
		}
		[
		DescriptionAttribute("Sets how the control will fill with images. (and Scroll as a result)"),
		DefaultValue(Directions.AcrossDown)
		]
		public Directions Direction
		{
			get{return pDirection;}
			set{pDirection=value;}
		}
		[
		DescriptionAttribute("Sets the size of the thumbnails"),
		DefaultValue(Directions.AcrossDown)
		]
		public ThumbnailSizes ThumbnailSize
		{
			get{return pThumbnailSize;}
			set{pThumbnailSize=value;}
		}

		[
		DescriptionAttribute("Reloads the images from the data source")]
		public void RefreshGallery()
		{
			this.RefreshDisplay();
		}
		#endregion

		#region Image Methods
		private void pb_Click(object sender, EventArgs e)
		{
			// The tag is the row's ID value or its index, so SelectedItem holds its string form,
			// such as a Guid's text or "3".
			pSelectedItem=((PictureBox) sender).Tag.ToString();
			foreach (Control c in Controls)
			{
				if (c is PictureBox)
				{
					((PictureBox) c).BorderStyle=BorderStyle.None;
				}
			}

			((PictureBox) sender).BorderStyle=BorderStyle.Fixed3D;
			// When a photo column is configured, a click only records and outlines the selection;
			// ImageSelected is not raised.
			if(pPhoto==null || pPhoto=="")
			{
				OnImageSelected(new ImageSelection(pSelectedItem));
			}
		}

		private void pb_DoubleClick(object sender, EventArgs e)
		{
			// Without both a photo and a file-name column there is nothing to open, so the double
			// click is reported to subscribers instead.
			if (pPhoto==null || pPhoto=="" || pFileName==null || pFileName=="")
			{
				pSelectedItem=((PictureBox) sender).Tag.ToString();
				OnImageDoubleClick(new ImageSelection(pSelectedItem));
				return;
			}
			if (pID!=null && pID!="")
			{
				DataRow dr=null;
				// Rows.Find searches the table's primary key, so the table needs one whose values
				// match the tags; a Guid key is cast explicitly from the boxed tag.
				if (this.DataSource.Columns[this.pID].DataType == typeof(System.Guid) )
					dr=DataSource.Rows.Find((System.Guid)((PictureBox) sender).Tag);
				else
					dr=DataSource.Rows.Find(((PictureBox) sender).Tag);
				

				if (dr!=null && Validation.Attachment(dr[pFileName].ToString()))
				{
					byte[] buffer=(byte[]) dr[pPhoto];
					// GetFileName keeps only the last path part, so the file lands directly in the
					// temp folder; FileMode.Create overwrites an existing file of that name.
					string tempFile=Path.Combine(Path.GetTempPath(), Path.GetFileName(dr[pFileName].ToString()));
					FileStream sw=new FileStream(tempFile, FileMode.Create, FileAccess.Write);
					sw.Write(buffer, 0, buffer.Length);
					sw.Close();

					// Starting a file path opens it with whatever program the shell associates
					// with its extension.
					Process.Start(tempFile);
				}
			}
		}

		#endregion
		[
		DescriptionAttribute("Returns the currently selected item.")]
		public string SelectedItem
		{
			// Null until the first click or a fallback double click sets it.
			get {return pSelectedItem;}
		}
	}

	/// <summary>
	/// Represents the selected image in the gallery
	/// </summary>
	public class ImageSelection : EventArgs
	{
		/// <summary>
		/// Carries the clicked thumbnail's tag string to ImageSelected and ImageDoubleClick
		/// handlers.
		/// </summary>
		private string pID="";
		public ImageSelection(string ID)
		{
			pID=ID;
		}

		public string ID
		{
			get{return pID;}
			set{pID=value;}
		}
	}
}
