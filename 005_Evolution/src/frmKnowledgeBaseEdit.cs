using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Caltanex;
using Caltanex.Text;
using Caltanex.SQL;
using Evolution.User_Controls;
using System.IO;
using System.Text.RegularExpressions;

namespace Evolution
{
	public class frmKnowledgeBaseEdit : Evolution.Windows.frmDefaultDialog
	{
		/// <summary>
		/// True while code itself populates or checks list items, so the ItemCheck handlers do not
		/// mark the record as changed.
		/// </summary>
		private bool Filling = false;
		private XPTabControl tabs;
		private Caltanex.Panel pnlArticle;
		private Caltanex.Panel pnlDetails;
		private DateCombo dtArticleDate;
		private ComboBoxEx cboTemplate;
		private HiButton btnLoadTemplate;
		private TextBoxEx txtDocumentSubject;
		private CheckedListBox clbDocumentWebAccess;
		private CheckedListBox clbDocumentRelatedArticles;
		private CheckBoxXP chkPrivate;
		private HiButton btnDocumentWAClearAll;
		private System.Windows.Forms.Label label12;
		private HiButton btnDocumentWASelectAll;
		private HiButton btnDocumentRAClearAll;
		private HiButton btnDocumentProductsClearAll;
		private CheckedListBox clbDocumentProducts;
		private HiButton btnDocumentProductsSelectAll;
		private System.Windows.Forms.Label label7;
		private HiButton btnDocumentCategoriesClearAll;
		private CheckedListBox clbDocumentCategories;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private HiButton btnDocumentRASelectAll;
		private HiButton btnCategoriesSelectAll;
		private HiButton btnLocalize;
		private CheckedListBox clbLocalSecurity;
		private HiButton btnLocalSecurityClearAll;
		private System.Windows.Forms.Label label1;
		private HiButton btnLocalSecuritySelectAll;
		private HTMLSourceEditor txtDocument;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private HTMLSourceEditor txtDescription;
		private Caltanex.Panel pnlCaltanex;
		private CheckBoxXP chkHelpTopic;
		private TextBoxEx txtHelpID;
		private CheckBoxXP chkShowInIndex;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Creates a new article row with subject "New", the current user as creator, and today as
		/// both dates. The binding's new ID becomes the form ID, which ValidateRecord later uses as
		/// the KnowledgeBaseID for linkages and images.
		/// </summary>
		public frmKnowledgeBaseEdit() : base(InitialStates.CanInsert, false, false)
		{
			InitializeComponent();

			FillLists();
		
			dataBinding.AddNew(new FieldValuePair("Subject", "New"), new FieldValuePair("CreatedBy", User.UserID), new FieldValuePair("Date", DateTime.Today), new FieldValuePair("ArticleDate", DateTime.Today));
			this.ID = (Guid)dataBinding.ID;
			this.Text = "New Article";

			// The Caltanex tab is kept only for the two listed company IDs; for every other company
			// it is removed.
			if (User.CompanyID != new Guid("{66BCC64E-3DBE-43A6-A2BC-C556E189D52B}") && User.CompanyID != new Guid("{D3776DF8-6550-452C-8086-DEDABD2993ED}"))
				tabs.TabPages.Remove(pnlCaltanex);
		}

		/// <summary>
		/// FillLists runs before the linkages are read, because SetCheckedListBox can only check
		/// items that are already in the lists.
		/// </summary>
		public frmKnowledgeBaseEdit(System.Guid ID) : base(InitialStates.CanEdit, false, false)
		{
			InitializeComponent();

			FillLists();

			// Set the defaults
			dtArticleDate.Value = System.DateTime.Today;

			// Same two-company test as the new-record constructor.
			if (User.CompanyID != new Guid("{66BCC64E-3DBE-43A6-A2BC-C556E189D52B}") && User.CompanyID != new Guid("{D3776DF8-6550-452C-8086-DEDABD2993ED}"))
				tabs.TabPages.Remove(pnlCaltanex);

			// Get the record
			this.ID = ID;
			// Assigning the binding ID loads the record; the "Article" field read next comes from
			// that loaded row.
			dataBinding.ID = ID;
			
			// Format the Article HTML
			string sHTML = dataBinding["Article"].ToString();

			// Write the images to files
			htImageFiles.Clear();
			// Matches IMG tags case-insensitively, including tags whose attributes hold quoted
			// values; images are read from the database only when at least one IMG tag exists.
			MatchCollection mc = Regex.Matches(sHTML, @"<[\s!]*IMG(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);
			if (mc.Count > 0)
			{
				using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, FileName, ContentID, Image FROM KnowledgeBaseImages WHERE KnowledgeBaseID = '" + ID + "'", con))
				{
					foreach(DataRow dr in dt.Rows)
					{
						// Each stored image gets its own temp file, keyed by upper-cased ContentID
						// with an upper-cased path, so the CID lookup and the file-path matching
						// in ValidateRecord both work without regard to case. A repeated ContentID keeps
						// only the first image with that ContentID.
						if (htImageFiles.ContainsKey(ConvertEx.ToString(dr["ContentID"]).ToUpper()))
						{
							continue;
						}
						// GetTempFileName creates an empty temp file and returns its path; the
						// stored image bytes are then written over it.
						string strFileName = System.IO.Path.GetTempFileName();
						htImageFiles.Add(ConvertEx.ToString(dr["ContentID"]).ToUpper(), strFileName.ToUpper());
						System.Console.WriteLine(ConvertEx.ToString(dr["ContentID"]).ToUpper());

						byte[] Image = (byte[])dr["Image"];
						using (FileStream fs = new FileStream(strFileName, FileMode.Create))
						{
							fs.Write(Image, 0, Image.Length);
							fs.Flush();
						}
					}
				}

				// Parse the series of matches chronologically in reverse order and replace the content
				// of the respective text ranges one by one so we don't ruin the indexes - look for the
				// source using the cid to replace with the file path.
				for (int z = mc.Count - 1; z >= 0; z--)
				{
					Match m = mc[z];
					// The SRC value is upper-cased so that a source such as "cid:1a2b" becomes
					// "CID:1A2B" and matches the upper-cased ContentID keys.
					string strContentID = HTML.TagAttribute(m.Value, "SRC").ToUpper();

					if (Validation.Empty(strContentID) == false)
					{
						if (strContentID.StartsWith("CID:"))
						{
							// Remove(0, 4) strips the "CID:" prefix, so "CID:1A2B" looks up the
							// key "1A2B".
							string strFilePath = ConvertEx.ToString(htImageFiles[strContentID.Remove(0, 4)]);
							string strReplaceHTML = m.Value;
							HTML.SetTagAttribute(ref strReplaceHTML, "SRC", @"SRC=""FILE://" + strFilePath);
							// The splice replaces exactly the matched span. Walking the matches
							// from last to first keeps every earlier Index valid, even though each
							// replacement changes the string's length.
							sHTML = sHTML.Substring(0, m.Index) + strReplaceHTML + sHTML.Substring(m.Index + m.Length);
						}
					}
				}
			}
			
			txtDocument.Body = sHTML;

			// Get the linkages
			Filling = true;
			Common.SetCheckedListBox(ref clbDocumentProducts, "KnowledgeBaseProducts", "ProductID", "KnowledgeBaseID", ID);
			Common.SetCheckedListBox(ref clbDocumentCategories, "KnowledgeBaseCategories", "CategoryID", "KnowledgeBaseID", ID);
			Common.SetCheckedListBox(ref clbDocumentRelatedArticles, "KnowledgeBaseRelatedArticles", "RelatedKnowledgeBaseID", "KnowledgeBaseID", ID);
			Common.SetCheckedListBox(ref clbDocumentWebAccess, "KnowledgeBaseWebAccess", "WebAccessTypeID", "KnowledgeBaseID", ID);
			// dataBinding.ID holds the same value as ID here, since it was assigned from it above.
			Common.SetCheckedListBox(ref clbLocalSecurity, "KnowledgeBaseUserTypes", "UserTypeID", "KnowledgeBaseID", dataBinding.ID);
			Filling = false;

			// Set the form text
			this.Text = "Edit Article: " + ConvertEx.ToString(dataBinding["Subject"]);
		}

        /// <summary>
        /// Populates the template dropdown and the five checked lists. Categories are restricted to
        /// CategoryType 16. The Internationalize button is shown only when the user's company
        /// division has at least one language row.
        /// </summary>
        private void FillLists()
        {
            Filling = true;
            Common.FillDropDownList(ref cboTemplate, "KnowledgeBaseTemplates", "ID", "Name");
            Common.FillCheckedListBox(ref clbDocumentRelatedArticles, "SELECT ID, Subject FROM KnowledgeBase ORDER BY Subject", "ID", "Subject");
            Common.FillCheckedListBox(ref clbDocumentWebAccess, "SELECT ID, Name FROM WebAccessTypes ORDER BY Name", "ID", "Name");
            Common.FillCheckedListBox(ref clbDocumentCategories, "SELECT ID, Name FROM Categories WHERE CategoryType = 16 ORDER BY Name", "ID", "Name");
            Common.FillCheckedListBox(ref clbDocumentProducts, "SELECT ID, Name FROM Products ORDER BY Name", "ID", "Name");
            Common.FillCheckedListBox(ref clbLocalSecurity, "SELECT ID, Name FROM UserTypes ORDER BY Name", "ID", "Name", CheckState.Unchecked);

            btnLocalize.Visible = ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "'", con)) > 0;

            Filling = false;
        }
		/// <summary>
		/// Each Clear All / Select All handler changes every item in its list and then marks the
		/// record changed itself.
		/// </summary>
		private void btnDocumentCategoriesClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbDocumentCategories);
			Change();
		}

		private void btnDocumentProductsClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbDocumentProducts);
			Change();		
		}

		private void btnDocumentRAClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbDocumentRelatedArticles);
			Change();		
		}

		private void btnDocumentRASelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbDocumentRelatedArticles);
			Change();		
		}

		private void btnDocumentProductsSelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbDocumentProducts);
			Change();		
		}

		private void btnCategoriesSelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbDocumentCategories);
			Change();		
		}

		private void btnDocumentWAClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbDocumentWebAccess);
			Change();		
		}

		private void btnDocumentWASelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbDocumentWebAccess);
			Change();		
		}

		/// <summary>
		/// Shared change handler for the lists, the article editor, the date and the check boxes;
		/// it does nothing while Filling is set.
		/// </summary>
		private void ChangeEvent(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (!Filling)
				Change();
		}

		/// <summary>
		/// Returns false without saving if the subject or the article body is empty, or if no
		/// category is checked. Otherwise it converts local image paths to CID references, saves
		/// the record, then saves the linkages and the new images.
		/// </summary>
		protected override bool ValidateRecord()
		{
			if (txtDocumentSubject.Text == "")
			{
				MessageBox.Show(this, "You must enter a valid subject name before continuing.");
				return false;
			}

			if (txtDocument.Body == "")
			{
				MessageBox.Show(this, "You must enter a valid article before continuing.");
				return false;
			}

			if (clbDocumentCategories.CheckedIndices.Count == 0)
			{
				MessageBox.Show(this, "You must select at least one category before continuing.");
				return false;
			}

			if (dtArticleDate.IsNull)
				dtArticleDate.Value = System.DateTime.Today;

			string sBody = txtDocument.Body;
			// BODY tags are matched as well as IMG tags, but only a tag whose SRC holds a local
			// file path is rewritten.
			MatchCollection mc = Regex.Matches(sBody, @"<[\s!]*(IMG|BODY)(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);

			// Parse the series of matches chronologically in reverse order and replace the content
			// of the respective text ranges one by one so we don't ruin the indexes 
			for (int z = mc.Count - 1; z >= 0; z--)
			{
				Match m = mc[z];
				string strTagType = "SRC";

				string strImageSource = HTML.TagAttribute(m.Value, "SRC");

				if (Validation.Empty(strImageSource) == false)
				{
					if ((System.Text.RegularExpressions.Regex.IsMatch(strImageSource, @"FILE://.+", RegexOptions.IgnoreCase)) || 
						(System.Text.RegularExpressions.Regex.IsMatch(strImageSource, @"[a-z]{1}:\\.+", RegexOptions.IgnoreCase)))
					{
						string strFileName = System.Text.RegularExpressions.Regex.Replace(strImageSource, "FILE://", string.Empty, RegexOptions.IgnoreCase).ToUpper().Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
						string strValue = string.Empty;

						// check if it exists, if not add it
						if (htImageFiles.ContainsValue(strFileName.ToUpper()) == false)
						{
							strValue = "New" + System.Guid.NewGuid().ToString().Replace("{", "").Replace("}", "").Replace("-","");
							htImageFiles.Add(strValue, strFileName);
						}
						else
						{
							IDictionaryEnumerator ie = htImageFiles.GetEnumerator();
							while (ie.MoveNext())
							{
								if (Validation.Compare(ie.Value, strFileName))
								{
									strValue = ie.Key.ToString();
									break;
								}
							}
						}

						if (strValue != string.Empty)
						{
							string strReplaceHTML = m.Value;
							// The CID written is the key without "New". Because GUID digits are
							// hex, only the prefix is removed, so the CID equals the ContentID
							// stored below and is found again on the next load.
							HTML.SetTagAttribute(ref strReplaceHTML, "SRC", strTagType + "=\"CID:" + strValue.Replace("New", ""));
							sBody = sBody.Substring(0, m.Index) + strReplaceHTML + sBody.Substring(m.Index + m.Length);
						}
					}
				}
			}

			// The rewritten body must be in the binding before UpdateRecord writes the row.
			dataBinding["Article"] = sBody;

			// Linkages and images are saved only after the article row itself is saved, because
			// they reference it by ID.
			if (UpdateRecord())
			{
				// Save the linkages to Related CheckedListBox Items
				Common.SaveCheckedListBox(ref clbDocumentCategories, "KnowledgeBaseCategories", "CategoryID", "KnowledgeBaseID", ID);
				Common.SaveCheckedListBox(ref clbDocumentProducts, "KnowledgeBaseProducts", "ProductID", "KnowledgeBaseID", ID);
				Common.SaveCheckedListBox(ref clbDocumentRelatedArticles, "KnowledgeBaseRelatedArticles", "RelatedKnowledgeBaseID", "KnowledgeBaseID", ID);
				Common.SaveCheckedListBox(ref clbDocumentWebAccess, "KnowledgeBaseWebAccess", "WebAccessTypeID", "KnowledgeBaseID", ID);
				Common.SaveCheckedListBox(ref clbLocalSecurity, "KnowledgeBaseUserTypes", "UserTypeID", "KnowledgeBaseID", dataBinding.ID);

				// Save the image files
				if (htImageFiles.Count > 0)
				{
					// All image inserts go into one transaction. Keys are added to
					// alSavedImageKeys only after Commit, so a later save in the same form does
					// not insert the same image again.
					using (SQLTransactionEx trans = new SQLTransactionEx(con))
					{
						ArrayList alAddedKeys = new ArrayList();
						IDictionaryEnumerator ie = htImageFiles.GetEnumerator();
						while (ie.MoveNext())
						{
							// Only images added during this session and not yet saved are inserted;
							// images loaded from the database already have rows.
							if (ConvertEx.ToString(ie.Key).StartsWith("New") == true && !alSavedImageKeys.Contains(ie.Key))
							{
								try
								{
									// If a file cannot be read, the error is written to the
									// console and that image is skipped; its key stays unsaved, so
									// the next save tries it again.
									byte[] Image = null;
									using (FileStream fs = new FileStream(ie.Value.ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read))
									{
										Image = new byte[ConvertEx.ToInt(fs.Length)];
										fs.Read(Image, 0, Image.Length);
										fs.Flush();
									}

									// FileName stores only the file's name. ContentID is the key
									// with "New" removed, matching the CID written into the
									// article HTML.
									SqlCommand NewImageCommand = new SqlCommand("INSERT INTO KnowledgeBaseImages (KnowledgeBaseID, ModifiedByID, Image, FileName, ContentID) VALUES ('" + ID + "', '" + User.UserID + "', @Image, '" + Caltanex.SQL.Utils.SQLSafeString(Path.GetFileName(ie.Value.ToString())) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ie.Key.ToString().Replace("New", "").ToString().Replace("{", "").Replace("}", "").Replace("-","")) + "')");
									NewImageCommand.Parameters.Add("@Image", Image);
									trans.AddCommand(NewImageCommand);
									alAddedKeys.Add(ie.Key);
								}
								catch (Exception e)
								{
									System.Console.Write(e.Message);
								}
							}
						}
						trans.Commit();
						alSavedImageKeys.AddRange(alAddedKeys);
					}
				}

				return true;
			}
			return false;
		}

		/// <summary>
		/// Used to track the local virtual filepaths for the images contained within the HTML
		/// from their cid within the document
		/// </summary>
		private Hashtable htImageFiles = new Hashtable();

		/// <summary>
		/// Keys of new images whose rows have already been committed in this form
		/// </summary>
		private ArrayList alSavedImageKeys = new ArrayList();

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
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmKnowledgeBaseEdit));
			this.tabs = new Caltanex.XPTabControl();
			this.pnlArticle = new Caltanex.Panel();
			this.txtDescription = new Evolution.User_Controls.HTMLSourceEditor();
			this.txtDocument = new Evolution.User_Controls.HTMLSourceEditor();
			this.dtArticleDate = new Caltanex.DateCombo();
			this.cboTemplate = new Caltanex.ComboBoxEx();
			this.btnLoadTemplate = new Caltanex.HiButton();
			this.txtDocumentSubject = new Caltanex.TextBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlDetails = new Caltanex.Panel();
			this.clbLocalSecurity = new System.Windows.Forms.CheckedListBox();
			this.btnLocalSecurityClearAll = new Caltanex.HiButton();
			this.label1 = new System.Windows.Forms.Label();
			this.btnLocalSecuritySelectAll = new Caltanex.HiButton();
			this.clbDocumentWebAccess = new System.Windows.Forms.CheckedListBox();
			this.clbDocumentRelatedArticles = new System.Windows.Forms.CheckedListBox();
			this.chkPrivate = new Caltanex.CheckBoxXP();
			this.btnDocumentWAClearAll = new Caltanex.HiButton();
			this.label12 = new System.Windows.Forms.Label();
			this.btnDocumentWASelectAll = new Caltanex.HiButton();
			this.btnDocumentRAClearAll = new Caltanex.HiButton();
			this.btnDocumentProductsClearAll = new Caltanex.HiButton();
			this.clbDocumentProducts = new System.Windows.Forms.CheckedListBox();
			this.btnDocumentProductsSelectAll = new Caltanex.HiButton();
			this.label7 = new System.Windows.Forms.Label();
			this.btnDocumentCategoriesClearAll = new Caltanex.HiButton();
			this.clbDocumentCategories = new System.Windows.Forms.CheckedListBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.btnDocumentRASelectAll = new Caltanex.HiButton();
			this.btnCategoriesSelectAll = new Caltanex.HiButton();
			this.pnlCaltanex = new Caltanex.Panel();
			this.txtHelpID = new Caltanex.TextBoxEx();
			this.chkHelpTopic = new Caltanex.CheckBoxXP();
			this.btnLocalize = new Caltanex.HiButton();
			this.chkShowInIndex = new Caltanex.CheckBoxXP();
			this.tabs.SuspendLayout();
			this.pnlArticle.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			this.pnlCaltanex.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 486);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			this.btnHistory.Visible = false;
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 481);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(651, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(477, 487);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(477, 487);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(553, 487);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(553, 487);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(423, 496);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "KnowledgeBase";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// tabs
			// 
			this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tabs.Controls.Add(this.pnlArticle);
			this.tabs.Controls.Add(this.pnlDetails);
			this.tabs.Controls.Add(this.pnlCaltanex);
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.Location = new System.Drawing.Point(0, 0);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 2;
			this.tabs.SelectedTab = this.pnlCaltanex;
			this.tabs.Size = new System.Drawing.Size(629, 483);
			this.tabs.TabIndex = 106;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																   this.pnlArticle,
																   this.pnlDetails,
																   this.pnlCaltanex});
			// 
			// pnlArticle
			// 
			this.pnlArticle.Controls.Add(this.txtDescription);
			this.pnlArticle.Controls.Add(this.txtDocument);
			this.pnlArticle.Controls.Add(this.dtArticleDate);
			this.pnlArticle.Controls.Add(this.cboTemplate);
			this.pnlArticle.Controls.Add(this.btnLoadTemplate);
			this.pnlArticle.Controls.Add(this.txtDocumentSubject);
			this.pnlArticle.Controls.Add(this.label3);
			this.pnlArticle.Controls.Add(this.label2);
			this.pnlArticle.Location = new System.Drawing.Point(2, 20);
			this.pnlArticle.Name = "pnlArticle";
			this.pnlArticle.Size = new System.Drawing.Size(625, 461);
			this.pnlArticle.TabIndex = 0;
			this.pnlArticle.Text = "Article";
			this.pnlArticle.ThemeAware = true;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Body = "";
			dataBinding.SetControlProperty(this.txtDescription, "Body");
			dataBinding.SetDataField(this.txtDescription, "ShortDescription");
			this.txtDescription.HTML = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<HTML><HEAD>
<META http-equiv=Content-Type content=""text/html; charset=unicode"">
<META content=""MSHTML 6.00.2900.2627"" name=GENERATOR></HEAD>
<BODY></BODY></HTML>
";
			this.txtDescription.Location = new System.Drawing.Point(0, 76);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(625, 118);
			this.txtDescription.TabIndex = 5;
			// 
			// txtDocument
			// 
			this.txtDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDocument.Body = "";
			this.txtDocument.HTML = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<HTML><HEAD>
<META http-equiv=Content-Type content=""text/html; charset=unicode"">
<META content=""MSHTML 6.00.2900.2627"" name=GENERATOR></HEAD>
<BODY></BODY></HTML>
";
			this.txtDocument.Location = new System.Drawing.Point(1, 220);
			this.txtDocument.Name = "txtDocument";
			this.txtDocument.Size = new System.Drawing.Size(624, 240);
			this.txtDocument.TabIndex = 4;
			this.txtDocument.UserChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// dtArticleDate
			// 
			this.dtArticleDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.dtArticleDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtArticleDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtArticleDate.Caption = "Article Date";
			this.dtArticleDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			dataBinding.SetControlProperty(this.dtArticleDate, "Value");
			dataBinding.SetDataField(this.dtArticleDate, "ArticleDate");
			this.dtArticleDate.Date = new System.DateTime(0);
			this.dtArticleDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtArticleDate.FormatString = "MMM/d/yyyy";
			this.dtArticleDate.Location = new System.Drawing.Point(503, 32);
			this.dtArticleDate.Name = "dtArticleDate";
			this.dtArticleDate.Size = new System.Drawing.Size(116, 24);
			this.dtArticleDate.TabIndex = 3;
			this.dtArticleDate.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboTemplate
			// 
			this.cboTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTemplate.Caption = "Template";
			this.cboTemplate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboTemplate.DisplayMember = "Name";
			this.cboTemplate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTemplate.Location = new System.Drawing.Point(56, 32);
			this.cboTemplate.Name = "cboTemplate";
			this.cboTemplate.NullValue = ((object)(resources.GetObject("cboTemplate.NullValue")));
			this.cboTemplate.SelectedItem = null;
			this.cboTemplate.Size = new System.Drawing.Size(228, 24);
			this.cboTemplate.TabIndex = 1;
			this.cboTemplate.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboTemplate.ValueMember = "ID";
			// 
			// btnLoadTemplate
			// 
			this.btnLoadTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnLoadTemplate.Icon = ((System.Drawing.Icon)(resources.GetObject("btnLoadTemplate.Icon")));
			this.btnLoadTemplate.Location = new System.Drawing.Point(287, 33);
			this.btnLoadTemplate.Name = "btnLoadTemplate";
			this.btnLoadTemplate.Size = new System.Drawing.Size(23, 23);
			this.btnLoadTemplate.TabIndex = 2;
			this.btnLoadTemplate.Click += new System.EventHandler(this.btnLoadTemplate_Click);
			// 
			// txtDocumentSubject
			// 
			this.txtDocumentSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDocumentSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDocumentSubject.Caption = "Subject";
			this.txtDocumentSubject.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			dataBinding.SetControlProperty(this.txtDocumentSubject, "Text");
			dataBinding.SetDataField(this.txtDocumentSubject, "Subject");
			this.txtDocumentSubject.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtDocumentSubject.Location = new System.Drawing.Point(56, 6);
			this.txtDocumentSubject.MaxLength = 255;
			this.txtDocumentSubject.Name = "txtDocumentSubject";
			this.txtDocumentSubject.Size = new System.Drawing.Size(563, 24);
			this.txtDocumentSubject.TabIndex = 0;
			this.txtDocumentSubject.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(113, 18);
			this.label3.TabIndex = 301;
			this.label3.Text = "Short Description";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 204);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 18);
			this.label2.TabIndex = 300;
			this.label2.Text = "Article";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlDetails
			// 
			this.pnlDetails.AutoScroll = true;
			this.pnlDetails.Controls.Add(this.clbLocalSecurity);
			this.pnlDetails.Controls.Add(this.btnLocalSecurityClearAll);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.btnLocalSecuritySelectAll);
			this.pnlDetails.Controls.Add(this.clbDocumentWebAccess);
			this.pnlDetails.Controls.Add(this.clbDocumentRelatedArticles);
			this.pnlDetails.Controls.Add(this.chkPrivate);
			this.pnlDetails.Controls.Add(this.btnDocumentWAClearAll);
			this.pnlDetails.Controls.Add(this.label12);
			this.pnlDetails.Controls.Add(this.btnDocumentWASelectAll);
			this.pnlDetails.Controls.Add(this.btnDocumentRAClearAll);
			this.pnlDetails.Controls.Add(this.btnDocumentProductsClearAll);
			this.pnlDetails.Controls.Add(this.clbDocumentProducts);
			this.pnlDetails.Controls.Add(this.btnDocumentProductsSelectAll);
			this.pnlDetails.Controls.Add(this.label7);
			this.pnlDetails.Controls.Add(this.btnDocumentCategoriesClearAll);
			this.pnlDetails.Controls.Add(this.clbDocumentCategories);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.label11);
			this.pnlDetails.Controls.Add(this.btnDocumentRASelectAll);
			this.pnlDetails.Controls.Add(this.btnCategoriesSelectAll);
			this.pnlDetails.Location = new System.Drawing.Point(2, 20);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(625, 461);
			this.pnlDetails.TabIndex = 1;
			this.pnlDetails.Text = "Details/Security";
			this.pnlDetails.ThemeAware = true;
			// 
			// clbLocalSecurity
			// 
			this.clbLocalSecurity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbLocalSecurity.CheckOnClick = true;
			this.clbLocalSecurity.IntegralHeight = false;
			this.clbLocalSecurity.Location = new System.Drawing.Point(8, 336);
			this.clbLocalSecurity.Name = "clbLocalSecurity";
			this.clbLocalSecurity.Size = new System.Drawing.Size(231, 95);
			this.clbLocalSecurity.TabIndex = 410;
			this.clbLocalSecurity.Tag = "true";
			this.clbLocalSecurity.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbLocalSecurity_ItemCheck);
			// 
			// btnLocalSecurityClearAll
			// 
			this.btnLocalSecurityClearAll.Location = new System.Drawing.Point(8, 434);
			this.btnLocalSecurityClearAll.Name = "btnLocalSecurityClearAll";
			this.btnLocalSecurityClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnLocalSecurityClearAll.TabIndex = 411;
			this.btnLocalSecurityClearAll.Text = "Clear All";
			this.btnLocalSecurityClearAll.Click += new System.EventHandler(this.btnLocalSecurityClearAll_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 320);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 18);
			this.label1.TabIndex = 413;
			this.label1.Text = "Local Security";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnLocalSecuritySelectAll
			// 
			this.btnLocalSecuritySelectAll.Location = new System.Drawing.Point(157, 434);
			this.btnLocalSecuritySelectAll.Name = "btnLocalSecuritySelectAll";
			this.btnLocalSecuritySelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnLocalSecuritySelectAll.TabIndex = 412;
			this.btnLocalSecuritySelectAll.Text = "Select All";
			this.btnLocalSecuritySelectAll.Click += new System.EventHandler(this.btnLocalSecuritySelectAll_Click);
			// 
			// clbDocumentWebAccess
			// 
			this.clbDocumentWebAccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbDocumentWebAccess.CheckOnClick = true;
			this.clbDocumentWebAccess.IntegralHeight = false;
			this.clbDocumentWebAccess.Location = new System.Drawing.Point(277, 336);
			this.clbDocumentWebAccess.Name = "clbDocumentWebAccess";
			this.clbDocumentWebAccess.Size = new System.Drawing.Size(231, 95);
			this.clbDocumentWebAccess.TabIndex = 302;
			this.clbDocumentWebAccess.Tag = "true";
			this.clbDocumentWebAccess.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChangeEvent);
			// 
			// clbDocumentRelatedArticles
			// 
			this.clbDocumentRelatedArticles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbDocumentRelatedArticles.CheckOnClick = true;
			this.clbDocumentRelatedArticles.IntegralHeight = false;
			this.clbDocumentRelatedArticles.Location = new System.Drawing.Point(8, 188);
			this.clbDocumentRelatedArticles.Name = "clbDocumentRelatedArticles";
			this.clbDocumentRelatedArticles.Size = new System.Drawing.Size(501, 97);
			this.clbDocumentRelatedArticles.TabIndex = 296;
			this.clbDocumentRelatedArticles.Tag = "true";
			this.clbDocumentRelatedArticles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChangeEvent);
			// 
			// chkPrivate
			// 
			this.chkPrivate.BackColor = System.Drawing.Color.Transparent;
			this.chkPrivate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			dataBinding.SetControlProperty(this.chkPrivate, "Checked");
			dataBinding.SetDataField(this.chkPrivate, "Private");
			this.chkPrivate.Location = new System.Drawing.Point(450, 318);
			this.chkPrivate.Name = "chkPrivate";
			this.chkPrivate.Size = new System.Drawing.Size(58, 16);
			this.chkPrivate.TabIndex = 306;
			this.chkPrivate.Text = "Private";
			this.chkPrivate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPrivate.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// btnDocumentWAClearAll
			// 
			this.btnDocumentWAClearAll.Location = new System.Drawing.Point(277, 434);
			this.btnDocumentWAClearAll.Name = "btnDocumentWAClearAll";
			this.btnDocumentWAClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnDocumentWAClearAll.TabIndex = 303;
			this.btnDocumentWAClearAll.Text = "Clear All";
			this.btnDocumentWAClearAll.Click += new System.EventHandler(this.btnDocumentWAClearAll_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(277, 318);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(78, 18);
			this.label12.TabIndex = 305;
			this.label12.Text = "Web Access";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDocumentWASelectAll
			// 
			this.btnDocumentWASelectAll.Location = new System.Drawing.Point(426, 434);
			this.btnDocumentWASelectAll.Name = "btnDocumentWASelectAll";
			this.btnDocumentWASelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnDocumentWASelectAll.TabIndex = 304;
			this.btnDocumentWASelectAll.Text = "Select All";
			this.btnDocumentWASelectAll.Click += new System.EventHandler(this.btnDocumentWASelectAll_Click);
			// 
			// btnDocumentRAClearAll
			// 
			this.btnDocumentRAClearAll.Location = new System.Drawing.Point(8, 288);
			this.btnDocumentRAClearAll.Name = "btnDocumentRAClearAll";
			this.btnDocumentRAClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnDocumentRAClearAll.TabIndex = 297;
			this.btnDocumentRAClearAll.Text = "Clear All";
			this.btnDocumentRAClearAll.Click += new System.EventHandler(this.btnDocumentRAClearAll_Click);
			// 
			// btnDocumentProductsClearAll
			// 
			this.btnDocumentProductsClearAll.Location = new System.Drawing.Point(277, 124);
			this.btnDocumentProductsClearAll.Name = "btnDocumentProductsClearAll";
			this.btnDocumentProductsClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnDocumentProductsClearAll.TabIndex = 294;
			this.btnDocumentProductsClearAll.Text = "Clear All";
			this.btnDocumentProductsClearAll.Click += new System.EventHandler(this.btnDocumentProductsClearAll_Click);
			// 
			// clbDocumentProducts
			// 
			this.clbDocumentProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbDocumentProducts.CheckOnClick = true;
			this.clbDocumentProducts.IntegralHeight = false;
			this.clbDocumentProducts.Location = new System.Drawing.Point(277, 24);
			this.clbDocumentProducts.Name = "clbDocumentProducts";
			this.clbDocumentProducts.Size = new System.Drawing.Size(231, 97);
			this.clbDocumentProducts.TabIndex = 293;
			this.clbDocumentProducts.Tag = "true";
			this.clbDocumentProducts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChangeEvent);
			// 
			// btnDocumentProductsSelectAll
			// 
			this.btnDocumentProductsSelectAll.Location = new System.Drawing.Point(426, 124);
			this.btnDocumentProductsSelectAll.Name = "btnDocumentProductsSelectAll";
			this.btnDocumentProductsSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnDocumentProductsSelectAll.TabIndex = 295;
			this.btnDocumentProductsSelectAll.Text = "Select All";
			this.btnDocumentProductsSelectAll.Click += new System.EventHandler(this.btnDocumentProductsSelectAll_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(277, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 18);
			this.label7.TabIndex = 300;
			this.label7.Text = "Products";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDocumentCategoriesClearAll
			// 
			this.btnDocumentCategoriesClearAll.Location = new System.Drawing.Point(8, 124);
			this.btnDocumentCategoriesClearAll.Name = "btnDocumentCategoriesClearAll";
			this.btnDocumentCategoriesClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnDocumentCategoriesClearAll.TabIndex = 291;
			this.btnDocumentCategoriesClearAll.Text = "Clear All";
			this.btnDocumentCategoriesClearAll.Click += new System.EventHandler(this.btnDocumentCategoriesClearAll_Click);
			// 
			// clbDocumentCategories
			// 
			this.clbDocumentCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbDocumentCategories.CheckOnClick = true;
			this.clbDocumentCategories.IntegralHeight = false;
			this.clbDocumentCategories.Location = new System.Drawing.Point(8, 24);
			this.clbDocumentCategories.Name = "clbDocumentCategories";
			this.clbDocumentCategories.Size = new System.Drawing.Size(231, 97);
			this.clbDocumentCategories.TabIndex = 290;
			this.clbDocumentCategories.Tag = "true";
			this.clbDocumentCategories.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChangeEvent);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(6, 6);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(71, 18);
			this.label8.TabIndex = 299;
			this.label8.Text = "Categories";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(6, 170);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(102, 18);
			this.label11.TabIndex = 301;
			this.label11.Text = "Related Articles";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDocumentRASelectAll
			// 
			this.btnDocumentRASelectAll.Location = new System.Drawing.Point(427, 288);
			this.btnDocumentRASelectAll.Name = "btnDocumentRASelectAll";
			this.btnDocumentRASelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnDocumentRASelectAll.TabIndex = 298;
			this.btnDocumentRASelectAll.Text = "Select All";
			this.btnDocumentRASelectAll.Click += new System.EventHandler(this.btnDocumentRASelectAll_Click);
			// 
			// btnCategoriesSelectAll
			// 
			this.btnCategoriesSelectAll.Location = new System.Drawing.Point(157, 124);
			this.btnCategoriesSelectAll.Name = "btnCategoriesSelectAll";
			this.btnCategoriesSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnCategoriesSelectAll.TabIndex = 292;
			this.btnCategoriesSelectAll.Text = "Select All";
			this.btnCategoriesSelectAll.Click += new System.EventHandler(this.btnCategoriesSelectAll_Click);
			// 
			// pnlCaltanex
			// 
			this.pnlCaltanex.Controls.Add(this.txtHelpID);
			this.pnlCaltanex.Controls.Add(this.chkHelpTopic);
			this.pnlCaltanex.Controls.Add(this.chkShowInIndex);
			this.pnlCaltanex.Location = new System.Drawing.Point(2, 20);
			this.pnlCaltanex.Name = "pnlCaltanex";
			this.pnlCaltanex.Size = new System.Drawing.Size(625, 461);
			this.pnlCaltanex.TabIndex = 2;
			this.pnlCaltanex.Text = "Caltanex";
			this.pnlCaltanex.ThemeAware = true;
			// 
			// txtHelpID
			// 
			this.txtHelpID.BackColor = System.Drawing.Color.Gray;
			this.txtHelpID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHelpID.Caption = "Help ID";
			this.txtHelpID.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtHelpID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			dataBinding.SetControlProperty(this.txtHelpID, "Text");
			dataBinding.SetDataField(this.txtHelpID, "ID");
			this.txtHelpID.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHelpID.ForeColor = System.Drawing.Color.White;
			this.txtHelpID.Location = new System.Drawing.Point(127, 52);
			this.txtHelpID.Name = "txtHelpID";
			this.txtHelpID.ReadOnly = true;
			this.txtHelpID.Size = new System.Drawing.Size(414, 24);
			this.txtHelpID.TabIndex = 1;
			this.txtHelpID.Text = "";
			this.txtHelpID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkHelpTopic
			// 
			this.chkHelpTopic.BackColor = System.Drawing.Color.Transparent;
			dataBinding.SetControlProperty(this.chkHelpTopic, "Checked");
			dataBinding.SetDataField(this.chkHelpTopic, "ShowInHelp");
			this.chkHelpTopic.Location = new System.Drawing.Point(127, 26);
			this.chkHelpTopic.Name = "chkHelpTopic";
			this.chkHelpTopic.TabIndex = 0;
			this.chkHelpTopic.Text = "Help Topic";
			this.chkHelpTopic.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// btnLocalize
			// 
			this.btnLocalize.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnLocalize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLocalize.Location = new System.Drawing.Point(3, 486);
			this.btnLocalize.Name = "btnLocalize";
			this.btnLocalize.Size = new System.Drawing.Size(128, 39);
			this.btnLocalize.TabIndex = 314;
			this.btnLocalize.Tag = "Internationalize32";
			this.btnLocalize.Text = "Internationalize";
			this.btnLocalize.Visible = false;
			this.btnLocalize.Click += new System.EventHandler(this.btnLocalize_Click);
			// 
			// chkShowInIndex
			// 
			this.chkShowInIndex.BackColor = System.Drawing.Color.Transparent;
			dataBinding.SetControlProperty(this.chkShowInIndex, "Checked");
			dataBinding.SetDataField(this.chkShowInIndex, "ShowInHelpIndex");
			this.chkShowInIndex.Location = new System.Drawing.Point(294, 26);
			this.chkShowInIndex.Name = "chkShowInIndex";
			this.chkShowInIndex.Size = new System.Drawing.Size(147, 24);
			this.chkShowInIndex.TabIndex = 0;
			this.chkShowInIndex.Text = "Show In Index";
			this.chkShowInIndex.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// frmKnowledgeBaseEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(629, 528);
			this.Controls.Add(this.btnLocalize);
			this.Controls.Add(this.tabs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmKnowledgeBaseEdit";
			this.Text = "Article Edit";
			this.Closed += new System.EventHandler(this.frmKnowledgeBaseEdit_Closed);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.btnLocalize, 0);
			this.tabs.ResumeLayout(false);
			this.pnlArticle.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.pnlCaltanex.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Saves the article first, so the internationalization form opens on a stored record. It
		/// is shown as a sibling in the same MDI parent.
		/// </summary>
		private void btnLocalize_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord())
				return;

			frmKnowledgeBaseInternationalization f = new frmKnowledgeBaseInternationalization(ID); 
			f.MdiParent = this.MdiParent;
			f.Show();
		}

		/// <summary>
		/// Loading a template replaces the whole HTML of the article editor, and does so only when
		/// a template is selected.
		/// </summary>
		private void btnLoadTemplate_Click(object sender, System.EventArgs e)
		{
			if (!cboTemplate.IsNull)
			{
				// Format the Template HTML
				txtDocument.HTML = SQLUtils.StringValue("KnowledgeBaseTemplates", "Template", cboTemplate.Value.ToString());
				this.Change(); 
			}
		}

		/// <summary>
		/// Same rule as ChangeEvent, applied to the local security list.
		/// </summary>
		private void clbLocalSecurity_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (!Filling)
				Change();		
		}

		private void btnLocalSecurityClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbLocalSecurity);
			Change();		
		}

		private void btnLocalSecuritySelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbLocalSecurity);
			Change();		
		}

		/// <summary>
		/// Deletes only the temp files created for images loaded from the database. Keys starting
		/// with "New" point at files the user inserted from their own locations, so those files are
		/// left alone. Failed deletions are ignored.
		/// </summary>
		private void frmKnowledgeBaseEdit_Closed(object sender, System.EventArgs e)
		{
			// Clean up the temp files
			IDictionaryEnumerator ie = htImageFiles.GetEnumerator();
			while (ie.MoveNext())
			{
				try
				{
					if (ConvertEx.ToString(ie.Key).StartsWith("New") == false)
						File.Delete(ConvertEx.ToString(ie.Value));
				}
				catch
				{ }
			}
		}

	}
}
