/*
 * A window for making per-language copies of one knowledge base article for the current user's
 * company division. On load it lists the division's languages, and every other control stays
 * disabled until a language is chosen. Choosing a language either binds the existing localized row
 * for this article, division and language, or starts a new row prefilled from the source article.
 * Save and Delete then act through the data binding, which shares the form's open connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using Evolution.Windows;
using Caltanex;
using Caltanex.SQL;

namespace Evolution
{
	public class frmKnowledgeBaseInternationalization : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source article key set by the constructor; every localized-row lookup and the prefill
		/// query filter on it.
		/// </summary>
		private System.Guid KBID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private Caltanex.ComboBoxEx cboLanguage;
		private Caltanex.TextBoxEx txtSubject;
		private Caltanex.HiButton btnArticleSave;
		private Caltanex.DataBinding dataBinding;
		/// <summary>
		/// Shared with dataBinding, which is assigned this connection in InitializeComponent, so it
		/// must stay open for the form's lifetime.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		private Evolution.User_Controls.HTMLSourceEditor htmlRelease;
		private System.Windows.Forms.Label label2;
		private Evolution.User_Controls.HTMLSourceEditor txtDescription;
		private Caltanex.HiButton btnDelete;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public frmKnowledgeBaseInternationalization(System.Guid KBID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This overrides the designer's connection string, and it has to run after
			// InitializeComponent because that is where con is created.
			con.ConnectionString=Program.ConnectionString;
			con.Open();

			this.KBID=KBID;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(con != null)
				{
					con.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( frmKnowledgeBaseInternationalization ) );
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cboLanguage = new Caltanex.ComboBoxEx();
			this.txtSubject = new Caltanex.TextBoxEx();
			this.btnArticleSave = new Caltanex.HiButton();
			this.dataBinding = new Caltanex.DataBinding(this.components);
			this.con = new System.Data.SqlClient.SqlConnection();
			this.htmlRelease = new Evolution.User_Controls.HTMLSourceEditor();
			this.txtDescription = new Evolution.User_Controls.HTMLSourceEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.btnDelete = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right )
				| System.Windows.Forms.AnchorStyles.Top );
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point( 0, 36 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 661, 1 );
			this.label1.TabIndex = 394;
			this.label1.Text = "label1";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point( 4, 216 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 45, 18 );
			this.label4.TabIndex = 312;
			this.label4.Text = "Article";
			// 
			// cboLanguage
			// 
			this.cboLanguage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cboLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboLanguage.Caption = "Language to Localize";
			this.cboLanguage.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboLanguage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( System.Byte )( 0 ) ) );
			this.cboLanguage.Location = new System.Drawing.Point( 205, 7 );
			this.cboLanguage.Name = "cboLanguage";
			this.cboLanguage.NullValue = ( ( object )( resources.GetObject( "cboLanguage.NullValue" ) ) );
			this.cboLanguage.SelectedItem = null;
			this.cboLanguage.Size = new System.Drawing.Size( 307, 23 );
			this.cboLanguage.TabIndex = 393;
			this.cboLanguage.ValueChanged += new System.EventHandler( this.cboLanguage_ValueChanged );
			// 
			// txtSubject
			// 
			this.txtSubject.Anchor = ( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right )
				| System.Windows.Forms.AnchorStyles.Top );
			this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubject.Caption = "Subject";
			this.txtSubject.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty( this.txtSubject, "Text" );
			this.dataBinding.SetDataField( this.txtSubject, "Subject" );
			this.txtSubject.Font = new System.Drawing.Font( "Tahoma", 10F );
			this.txtSubject.Location = new System.Drawing.Point( 50, 41 );
			this.txtSubject.MaxLength = 255;
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size( 582, 24 );
			this.txtSubject.TabIndex = 1;
			this.txtSubject.Text = "";
			// 
			// btnArticleSave
			// 
			this.btnArticleSave.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
			this.btnArticleSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnArticleSave.Location = new System.Drawing.Point( 494, 464 );
			this.btnArticleSave.Name = "btnArticleSave";
			this.btnArticleSave.Size = new System.Drawing.Size( 66, 38 );
			this.btnArticleSave.TabIndex = 395;
			this.btnArticleSave.Tag = "Save32";
			this.btnArticleSave.Text = "Save";
			this.btnArticleSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnArticleSave.Click += new System.EventHandler( this.btnArticleSave_Click );
			// 
			// dataBinding
			// 
			this.dataBinding.Connection = this.con;
			this.dataBinding.ID = null;
			this.dataBinding.Table = "KnowledgeBaseLocalized";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=DEVHOST;packet size=4096;user id=sa;integrated security=SSPI;data sou" +
				"rce=devhost.example;persist security info=False;initial catalog=Evolution";
			// 
			// htmlRelease
			// 
			this.htmlRelease.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.htmlRelease.Body = "";
			this.dataBinding.SetControlProperty( this.htmlRelease, "Body" );
			this.dataBinding.SetDataField( this.htmlRelease, "Article" );
			this.htmlRelease.HTML = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<HTML><HEAD>
<META http-equiv=Content-Type content=""text/html; charset=unicode"">
<META content=""MSHTML 6.00.2800.1400"" name=GENERATOR></HEAD>
<BODY></BODY></HTML>
";
			this.htmlRelease.Location = new System.Drawing.Point( 5, 228 );
			this.htmlRelease.Name = "htmlRelease";
			this.htmlRelease.Size = new System.Drawing.Size( 629, 235 );
			this.htmlRelease.TabIndex = 2;
			this.htmlRelease.UserChanged += new System.EventHandler( this.ChangeEvent );
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.txtDescription.Body = "";
			this.dataBinding.SetControlProperty( this.txtDescription, "Body" );
			this.dataBinding.SetDataField( this.txtDescription, "ShortDescription" );
			this.txtDescription.HTML = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<HTML><HEAD>
<META http-equiv=Content-Type content=""text/html; charset=unicode"">
<META content=""MSHTML 6.00.2800.1400"" name=GENERATOR></HEAD>
<BODY></BODY></HTML>
";
			this.txtDescription.Location = new System.Drawing.Point( 5, 86 );
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size( 629, 125 );
			this.txtDescription.TabIndex = 396;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point( 4, 70 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 113, 18 );
			this.label2.TabIndex = 397;
			this.label2.Text = "Short Description";
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point( 562, 464 );
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size( 72, 38 );
			this.btnDelete.TabIndex = 398;
			this.btnDelete.Tag = "Delete32";
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
			// 
			// frmKnowledgeBaseInternationalization
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 638, 505 );
			this.Controls.Add( this.btnDelete );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.txtDescription );
			this.Controls.Add( this.htmlRelease );
			this.Controls.Add( this.btnArticleSave );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.cboLanguage );
			this.Controls.Add( this.txtSubject );
			this.Controls.Add( this.label1 );
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "frmKnowledgeBaseInternationalization";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Knowledge Base Internationalization";
			this.Load += new System.EventHandler( this.frmKnowledgeBaseInternationalization_Load );
			this.Closed += new System.EventHandler( this.frmKnowledgeBaseInternationalization_Closed );
			this.ResumeLayout( false );
		}
		#endregion

		private void frmKnowledgeBaseInternationalization_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetWindowLocation( this );
			WindowLayout.SetIcons( this );
			
			// Keeps Subject, both editors and the buttons unusable until a language is picked;
			// cboLanguage_ValueChanged later re-enables them.
			foreach( Control c in this.Controls )
			{
				if( c.Name!="cboLanguage" )
				{
					c.Enabled=false;
				}
			}

			using( SqlCommand cmd=new SqlCommand( "SELECT CompanyDivisionLanguages.ID, CompanyDivisionLanguages.RegionID, CompanyDivisions.Name FROM CompanyDivisionLanguages INNER JOIN CompanyDivisions ON CompanyDivisionLanguages.CompanyDivisionID = CompanyDivisions.ID WHERE CompanyDivisionID = @CompanyDivisionID ORDER BY CompanyDivisions.Name", con ) )
			using( DataTable languages=new DataTable() )
			{
				cmd.Parameters.AddWithValue( "@CompanyDivisionID", User.CompanyDivisionID );
				using( SqlDataAdapter adapter=new SqlDataAdapter( cmd ) )
				{
					adapter.Fill( languages );
				}
				foreach( DataRow Row in languages.Rows )
				{
					// RegionID is read as a culture identifier, and a value that .NET does not
					// recognize makes this constructor throw, which aborts the load.
					CultureInfo Loc=new CultureInfo( ConvertEx.ToInt( Row[ "RegionID" ] ) );
					// The stored value is the RegionID, and the shown text is the division name, "
					// - ", then the culture's English name.
					cboLanguage.Items.Add( Row[ "RegionID" ], Row[ "Name" ].ToString()+" - "+Loc.EnglishName );
				}
			}
		}

		private void frmKnowledgeBaseInternationalization_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation( this );
		}

		#region Button Events

		private void btnArticleSave_Click(object sender, System.EventArgs e)
		{
			dataBinding.SetField( "ModifiedByID", User.UserID );
			// The success message appears only when Update reports true.
			if( dataBinding.Update() )
				MessageBox.Show( this, "Save Successfull!" );
		}

		#endregion

		#region Binding Events

		#endregion

		private void cboLanguage_ValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the selection disables the editing controls again and leaves the current
			// binding as it is.
			if( cboLanguage.Value == DBNull.Value )
			{
				foreach( Control c in this.Controls )
				{
					if( c.Name!="cboLanguage" )
					{
						c.Enabled=false;
					}
				}
				return;
			}
			else
			{
				foreach( Control c in this.Controls )
				{
					if( c.Name!="cboLanguage" )
					{
						c.Enabled=true;
					}
				}
			}

			using( SqlCommand cmd=new SqlCommand( "SELECT COUNT(*) FROM KnowledgeBaseLocalized WHERE KnowledgeBaseID = @KnowledgeBaseID AND CompanyDivisionID = @CompanyDivisionID AND RegionID = @RegionID", con ) )
			{
				cmd.Parameters.AddWithValue( "@KnowledgeBaseID", KBID );
				cmd.Parameters.AddWithValue( "@CompanyDivisionID", User.CompanyDivisionID );
				cmd.Parameters.AddWithValue( "@RegionID", cboLanguage.Value );

				// The same command is reused for the ID lookup, so the three parameters added
				// above still apply; if several rows match, ExecuteScalar returns the first row's
				// ID.
				if( ConvertEx.ToInt( cmd.ExecuteScalar() ) > 0 )
				{
					cmd.CommandText="SELECT ID FROM KnowledgeBaseLocalized WHERE KnowledgeBaseID = @KnowledgeBaseID AND CompanyDivisionID = @CompanyDivisionID AND RegionID = @RegionID";
					dataBinding.ID=cmd.ExecuteScalar();
					return;
				}
			}

			// No localized row exists yet, so the new one is seeded from the source article's text
			// for translation.
			DataTable knowledgeBase=new DataTable();
			using( SqlCommand cmd=new SqlCommand( "SELECT * FROM KnowledgeBase WHERE ID = @ID", con ) )
			{
				cmd.Parameters.AddWithValue( "@ID", KBID );
				using( SqlDataAdapter adapter=new SqlDataAdapter( cmd ) )
				{
					adapter.Fill( knowledgeBase );
				}
			}
			// Rows[0] throws if KBID matches no KnowledgeBase row.
			DataRow Row=knowledgeBase.Rows[0];
		
			// Division, language and article keys are set here so that a later Update writes the
			// row under the same key this method searches on.
			dataBinding.AddNew( new FieldValuePair( "Subject", Row[ "Subject" ] ) ,
				new FieldValuePair( "KnowledgeBaseID", Row[ "ID" ] ) ,
				new FieldValuePair( "ModifiedByID", User.UserID ) ,
				new FieldValuePair( "Article", Row[ "Article" ] ) ,
				new FieldValuePair( "ShortDescription", Row[ "ShortDescription" ] ) ,
				new FieldValuePair( "CompanyDivisionID", User.CompanyDivisionID ) ,
				new FieldValuePair( "RegionID", cboLanguage.Value )
				);
			// This disposes the knowledgeBase table, which is no longer needed once AddNew has
			// copied the values.
			Row.Table.Dispose();
		}

		#region User Defined Functions

		private void ChangeEvent(object sender, System.EventArgs e)
		{
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Asks only when the user has deletion confirmation turned on; otherwise it deletes
			// straight away.
			if( ( User.ConfirmDeletions && MessageBox.Show( this, "Are you sure you wish to delete the localized version of this Article?", "Delete Confirmation", MessageBoxButtons.YesNo ) == DialogResult.Yes ) || !User.ConfirmDeletions )
			{
				dataBinding.Delete();

				MessageBox.Show( this, "Localized Article Deleted." );
				// Closes the window after deleting, so it has to be reopened to localize again.
				this.Close();
			}
		}

		#endregion
	}


	
}
