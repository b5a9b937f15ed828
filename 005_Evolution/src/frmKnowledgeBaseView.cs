/*
 * Shows one knowledge base article, chosen by the Guid given to the constructor, as HTML in an
 * editor control with Print and Edit buttons. On Load it reads the article row, fills in the
 * encoded placeholders for subject, date, linked products, categories and related articles, and
 * wraps the result in an html page. Inline cid: image references are pointed at temporary files
 * written from the article's stored images. htImageFiles holds those paths from Load until the
 * Closed handler deletes them.
 */
namespace Evolution
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using Caltanex;
	using Evolution.Windows;

	public class frmKnowledgeBaseView:Windows.frmBaseForm
	{
    private Caltanex.HTMLEditor txtDisplay;
    private DevComponents.DotNetBar.Bar Toolbar;
    private DevComponents.DotNetBar.ButtonItem mnuPrint;
    private DevComponents.DotNetBar.ButtonItem mnuEdit;
    /// <summary>
    /// Maps an upper-cased image ContentID to the upper-cased path of the temporary file holding
    /// that image; filled in Load and emptied of files on Closed.
    /// </summary>
    private Hashtable htImageFiles = new Hashtable();

    private System.ComponentModel.Container components = null;

		public frmKnowledgeBaseView(Guid ID)
		{
			this.InitializeComponent();
			// ID must be set here, before the form is shown, because the Load handler builds every
			// query from it.
			this.ID = ID;
			WindowLayout.SetWindowLocation(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmKnowledgeBaseView));
      this.txtDisplay = new Caltanex.HTMLEditor();
      this.Toolbar = new DevComponents.DotNetBar.Bar();
      this.mnuPrint = new DevComponents.DotNetBar.ButtonItem();
      this.mnuEdit = new DevComponents.DotNetBar.ButtonItem();
      this.SuspendLayout();
      // 
      // txtDisplay
      // 
      this.txtDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDisplay.Location = new System.Drawing.Point(0, 32);
      this.txtDisplay.Name = "txtDisplay";
      this.txtDisplay.OpenLinksInNewWindow = true;
      this.txtDisplay.Size = new System.Drawing.Size(629, 430);
      this.txtDisplay.TabIndex = 287;
      // 
      // Toolbar
      // 
      this.Toolbar.Stretch = true;
      this.Toolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
      this.Toolbar.BackgroundImageAlpha = ((byte)(255));
      this.Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
      this.Toolbar.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.Toolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuPrint,
            this.mnuEdit});
      this.Toolbar.Location = new System.Drawing.Point(0, 0);
      this.Toolbar.Name = "Toolbar";
      this.Toolbar.Size = new System.Drawing.Size(629, 32);
      this.Toolbar.TabIndex = 288;
      this.Toolbar.TabStop = false;
      this.Toolbar.Text = "bar1";
      this.Toolbar.RecalcSize();
      // 
      // mnuPrint
      // 
      this.mnuPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
      this.mnuPrint.Name = "mnuPrint";
      this.mnuPrint.Text = "Print";
      this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
      // 
      // mnuEdit
      // 
      this.mnuEdit.BeginGroup = true;
      this.mnuEdit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.mnuEdit.Image = ((System.Drawing.Image)(resources.GetObject("mnuEdit.Image")));
      this.mnuEdit.Name = "mnuEdit";
      this.mnuEdit.Text = "Edit";
      this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
      // 
      // frmKnowledgeBaseView
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(629, 462);
      this.Controls.Add(this.txtDisplay);
      this.Controls.Add(this.Toolbar);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmKnowledgeBaseView";
      this.Text = "View Knowledge Base Article";
      this.Load += new System.EventHandler(this.frmKnowledgeBaseView_Load);
      this.Closed += new System.EventHandler(this.frmKnowledgeBaseView_Closed);
      this.ResumeLayout(false);
    }
    #endregion

    private void frmKnowledgeBaseView_Load(object sender, System.EventArgs e)
    {
      using (DataTable dtArticle = SQLUtils.DataTable("SELECT * FROM KnowledgeBase WHERE ID = '" + ID.ToString() + "'"))
      {
        if (dtArticle.Rows.Count > 0)
        {
          DataRow drArticle = dtArticle.Rows[0];

          // Edit is allowed for users with the change permission or for the user who created the
          // article.
          this.mnuEdit.Enabled = Common.ReturnSecurityPermission("KnowledgeBaseAllowChange") || ((Guid)drArticle["CreatedBy"]) == User.UserID;
          // Display it
          string sContent = ConvertEx.ToString(drArticle["Article"]);

          // Substitutions
          sContent = sContent.Replace("&lt;SUBJECT&gt;", drArticle["Subject"].ToString());
          // Placeholders are stored HTML-encoded and only these three casings are replaced; any
          // other mix, such as "&lt;sUBJECT&gt;", is left as it is.
          sContent = sContent.Replace("&lt;Subject&gt;", drArticle["Subject"].ToString());
          sContent = sContent.Replace("&lt;subject&gt;", drArticle["Subject"].ToString());
          // The date is shown as "MMM/d/yy": abbreviated month, day without a leading zero and a
          // two-digit year.
          sContent = sContent.Replace("&lt;DATE&gt;", ConvertEx.ToDate(drArticle["Date"]).ToString("MMM/d/yy"));
          sContent = sContent.Replace("&lt;Date&gt;", ConvertEx.ToDate(drArticle["Date"]).ToString("MMM/d/yy"));
          sContent = sContent.Replace("&lt;date&gt;", ConvertEx.ToDate(drArticle["Date"]).ToString("MMM/d/yy"));
          // Products
          string sProducts = "";
          using (DataTable dtP = SQLUtils.DataTable("SELECT Products.Name FROM KnowledgeBaseProducts INNER JOIN Products ON KnowledgeBaseProducts.ProductID = Products.ID WHERE KnowledgeBaseID = '" + ID.ToString() + "'"))
          {
            foreach (DataRow r in dtP.Rows)
            {
              // Each name is passed to StringEx.Append with "<BR>" as the separator argument, so
              // the names come out as an HTML list of lines.
              Caltanex.Text.StringEx.Append(ref sProducts, r["Name"].ToString(), "<BR>");
            }
          }
          // With no linked rows the placeholder becomes "N/A" rather than vanishing; categories
          // and related articles do the same.
          if (sProducts == "")
          {
            sProducts = "N/A";
          }
          sContent = sContent.Replace("&lt;PRODUCTS&gt;", sProducts);
          sContent = sContent.Replace("&lt;Products&gt;", sProducts);
          sContent = sContent.Replace("&lt;products&gt;", sProducts);
          //Categories
          string sCategories = "";
          using (DataTable dtC = SQLUtils.DataTable("SELECT Categories.Name FROM KnowledgeBaseCategories INNER JOIN Categories ON KnowledgeBaseCategories.CategoryID = Categories.ID WHERE KnowledgeBaseID = '" + ID.ToString() + "'"))
          {
            foreach (DataRow r in dtC.Rows)
            {
              Caltanex.Text.StringEx.Append(ref sCategories, r["Name"].ToString(), "<BR>");
            }
          }
          if (sCategories == "")
          {
            sCategories = "N/A";
          }
          sContent = sContent.Replace("&lt;CATEGORIES&gt;", sCategories);
          sContent = sContent.Replace("&lt;Categories&gt;", sCategories);
          sContent = sContent.Replace("&lt;categories&gt;", sCategories);
          //Related
          string sRelated = "";
          using (DataTable dtR = SQLUtils.DataTable("SELECT KnowledgeBase.ID, KnowledgeBase.Subject, KnowledgeBase.[Date] FROM KnowledgeBaseRelatedArticles INNER JOIN KnowledgeBase ON KnowledgeBaseRelatedArticles.RelatedKnowledgeBaseID = KnowledgeBase.ID WHERE KnowledgeBaseID = '" + ID.ToString() + "'"))
          {
            foreach (DataRow r in dtR.Rows)
            {
              string sLink = ConvertEx.ToDate(r["Date"]).ToString("MMM/d/yy") + ": <A HREF = \"ARTICLE://" + r["ID"].ToString() + "\">" + r["Subject"].ToString() + "</A>";
              Caltanex.Text.StringEx.Append(ref sRelated, sLink, "<BR>");
            }
          }
          if (sRelated == "")
          {
            sRelated = "N/A";
          }
          sContent = sContent.Replace("&lt;RELATED&gt;", sRelated);
          sContent = sContent.Replace("&lt;Related&gt;", sRelated);
          sContent = sContent.Replace("&lt;related&gt;", sRelated);
          // The ARTICLES placeholders get the same related-article list as the RELATED ones.
          sContent = sContent.Replace("&lt;ARTICLES&gt;", sRelated);
          sContent = sContent.Replace("&lt;Articles&gt;", sRelated);
          sContent = sContent.Replace("&lt;articles&gt;", sRelated);
          // Put it all together
          string sContent2 = "<html><head><title>" + ConvertEx.ToString(drArticle["Subject"]).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</title></head><body>" + sContent + "</body></html>";

          // Cleared before any new files are recorded, so each key is added at most once per load.
          htImageFiles.Clear();

          MatchCollection mc = Regex.Matches(sContent2, @"<[\s!]*IMG(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);
          // Stored images are only read from the database and written to disk when the page has at
          // least one IMG tag.
          if (mc.Count > 0)
          {
            // Get the images and place them in a temporary directory
            using (DataTable dtImages = Caltanex.SQL.Utils.DataTable("SELECT ID, FileName, ContentID, Image FROM KnowledgeBaseImages WHERE KnowledgeBaseID = '" + ID.ToString() + "'", con))
            {
              foreach (DataRow dr in dtImages.Rows)
              {
                if (htImageFiles.ContainsKey(ConvertEx.ToString(dr["ContentID"]).ToUpper()))
                {
                  continue;
                }
                // GetTempFileName creates an empty file with a unique name; the FileStream below
                // overwrites it with the image bytes.
                string sFile = Path.GetTempFileName();
                // Keys are upper-cased ContentIDs and the SRC value is upper-cased too, so a
                // "cid:" reference finds its file whatever case either side uses. A repeated
                // ContentID keeps only the first image with that ContentID.
                htImageFiles.Add(ConvertEx.ToString(dr["ContentID"]).ToUpper(), sFile.ToUpper());

                Console.WriteLine(ConvertEx.ToString(dr["ContentID"]).ToUpper());

                // The Image column is cast directly to byte[] and written in full.
                byte[] bImage = (byte[])dr["Image"];
                using (FileStream fs = new FileStream(sFile, FileMode.Create))
                {
                  fs.Write(bImage, 0, bImage.Length);
                  fs.Flush();
                }
              }
            }
            //Image!

            for (int iIdx = mc.Count - 1; iIdx >= 0; iIdx--)
            {
              Match m = mc[iIdx];

              // The SRC value is upper-cased to match the upper-cased keys; for example
              // "cid:logo1" becomes "CID:LOGO1".
              string sElement = Caltanex.Text.HTML.TagAttribute(m.Value, "SRC").ToUpper();
              if (!Caltanex.Validation.Empty(sElement))
              {
                if (sElement.StartsWith("CID:"))
                {
                  // Inline
                  string sNewValue = ConvertEx.ToString(htImageFiles[sElement.Remove(0, 4)]);
                  string sToReplaceItWith = m.Value;

                  Caltanex.Text.HTML.SetTagAttribute(ref sToReplaceItWith, "SRC", "SRC=\"FILE://" + sNewValue);

                  // The matched tag is replaced in place by keeping the text before m.Index and
                  // after m.Index + m.Length.
                  sContent2 = sContent2.Substring(0, m.Index) + sToReplaceItWith + sContent2.Substring(m.Index + m.Length);
                }
              }
            }
          }
          txtDisplay.HTML = sContent2;

          this.Text = ConvertEx.ToString(drArticle["Subject"]);
        }
        else
        {
          // When no article row is found, the form stays open with an empty display and this
          // message is shown.
          MessageBox.Show("The Knowledge Base article that you requested could not be found. It may have been deleted by the owner while you were trying to open it.");
        }
      }
    }

    private void mnuPrint_Click(object sender, System.EventArgs e)
    {
      // Printing uses the body of the display control, so it reflects the substitutions and image
      // paths made in Load.
      clsEvolution.PrintKBArticle(this.ID, this.MdiParent, this.txtDisplay.Body);
    }

    private void mnuEdit_Click(object sender, System.EventArgs e)
    {
      // The edit form is opened for the same article in the same MDI parent, then this view
      // closes, which triggers the Closed handler and its temp-file cleanup.
      Windows.frmBaseForm frm = Windows.frmBaseForm.CreateInstance(typeof(frmKnowledgeBaseEdit), this.ID);
      frm.MdiParent = this.MdiParent;
      frm.Show();
      this.Close();
    }

    /// <summary>
    /// Deletes every temporary image file recorded in Load.
    /// </summary>
    private void frmKnowledgeBaseView_Closed(object sender, System.EventArgs e)
    {
      // Clean up
      foreach (System.Collections.DictionaryEntry de in htImageFiles)
      {
        // Each deletion is tried on its own, so a file that cannot be deleted does not stop the
        // rest from being removed.
        try
        {
          System.IO.File.Delete(ConvertEx.ToString(de.Value));
        }
        catch
        {
          // Ignore
        }
      }
    }
  }
}
