/*
 * A dialog that lists error messages in a one-column grid, with its caption and heading chosen by
 * the kind of errors passed to the constructor. Callers push text through UpdateErrors, which
 * replaces the grid contents. ClearErrors and the Clear button empty the grid, and ClearErrors and
 * Close also hide the form, so the same instance can be shown again later. Row 0 of the grid is
 * its fixed header, so every reset sets the row count back to 1. Window position is restored on
 * load and saved on close through WindowLayout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evolution;
using Evolution.Windows;


namespace Evolution
{
	/// <summary>
	/// Summary description for frmErrors.
	/// </summary>
	public class frmErrors : System.Windows.Forms.Form
	{
		private C1.Win.C1FlexGrid.C1FlexGrid fgErrors;
		private Caltanex.HiButton btnClose;
		private System.Windows.Forms.Label lblDescription;
		private Caltanex.HiButton btnCopy;
    private Caltanex.HiButton btnClear;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    /// <summary>
    /// Only changes the title and heading text; a value outside the three cases leaves the designer
    /// defaults.
    /// </summary>
    public enum WindowTypes
    {
      Email,
      Update,
      Synchronize
    }

		public frmErrors(WindowTypes WindowType)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      switch (WindowType)
      {
        case WindowTypes.Email:
          this.Text = "Email Errors";
          this.lblDescription.Text = "The following Email Errors were reported by the Email client:";
          break;
        case WindowTypes.Update:
          this.Text = "Update Errors";
          this.lblDescription.Text = "The following Update Errors were reported by Evolution:";
          break;
        case WindowTypes.Synchronize:
          this.Text = "Update Errors";
          this.lblDescription.Text = "The following Syncrhonization Errors were reported by Evolution:";
          break;
      }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

    public void UpdateErrors(String Errors)
    {
      // remove any existing errors
      fgErrors.Rows.Count = 1;

      // For "a\0\0 b \0" the split gives "a", "", " b ", ""; blank pieces are skipped and the rest
      // are trimmed of nulls and spaces, adding rows "a" and "b".
      string[] Err = Errors.Split('\0');
      foreach (string ThisError in Err)
      {
        if (ThisError.Trim().Length > 0)
          fgErrors.AddItem(ThisError.Trim('\0', ' '));
      }

      fgErrors.AutoSizeRows();
    }

    public void ClearErrors()
    {
      // remove any existing errors
      fgErrors.Rows.Count = 1;
      // Hiding does not raise Closed, so the position is not saved here.
      this.Visible = false;
    }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblDescription = new System.Windows.Forms.Label();
            this.fgErrors = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClose = new Caltanex.HiButton();
            this.btnCopy = new Caltanex.HiButton();
            this.btnClear = new Caltanex.HiButton();

            ((System.ComponentModel.ISupportInitialize)(this.fgErrors)).BeginInit();
            base.SuspendLayout();

            // lblDescription
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(4, 5);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(179, 16);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "The Following Errors were reported:";

            // fgErrors
            this.fgErrors.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgErrors.AllowEditing = false;
            this.fgErrors.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgErrors.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgErrors.BackColor = System.Drawing.SystemColors.Window;
            this.fgErrors.ColumnInfo = "1,0,0,0,0,105,Columns:0{Width:364;Name:\"Error\";Caption:\"Errors Reported\";DataType:Sy"+
                "stem.String;TextAlign:LeftCenter;}\t";
            this.fgErrors.ExtendLastCol = true;
            this.fgErrors.Font = new System.Drawing.Font("Tahoma", 10F);
            this.fgErrors.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgErrors.Location = new System.Drawing.Point(5, 26);
            this.fgErrors.Name = "fgErrors";
            this.fgErrors.Rows.Count = 1;
            this.fgErrors.Size = new System.Drawing.Size(555, 250);
            this.fgErrors.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 10pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed"+
                "{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHigh"+
                "light{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;"+
                "ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorks"+
                "pace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:"+
                "White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackCol"+
                "or:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeCol"+
                "or:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{Back"+
                "Color:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;Fore"+
                "Color:White;}\t");
            this.fgErrors.TabIndex = 1;

            // btnClose
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(486, 280);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 39);
            this.btnClose.TabIndex = 2;
            this.btnClose.Tag = "Close32";
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            // btnCopy
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(5, 280);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(91, 39);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Tag = "Copy24";
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);

            // btnClear
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.Location = new System.Drawing.Point(245, 281);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 30);
            this.btnClear.TabIndex = 3;
            this.btnClear.Tag = "";
            this.btnClear.Text = "Clear Errors";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);

            // frmErrors
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(564, 322);
            this.ControlBox = false;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fgErrors);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnClear);
            this.Name = "frmErrors";
            this.ShowInTaskbar = false;
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Text = "Errors";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            this.Load += new System.EventHandler(this.frmErrors_Load);
            this.Closed += new System.EventHandler(this.frmErrors_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.fgErrors)).EndInit();
            base.ResumeLayout(false);
        }
		#endregion

    private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}

    private void frmErrors_Load(object sender, System.EventArgs e)
    {
      // set position to default or stored position
      WindowLayout.SetWindowLocation(this);

			WindowLayout.SetIcons(this);
    }

    private void frmErrors_Closed(object sender, System.EventArgs e)
    {
      // store form position for next time
      WindowLayout.SaveWindowLocation(this);
    }

	  private void btnCopy_Click(object sender, System.EventArgs e)
	  {
      string txt = string.Empty;
      // Starts at 1 to skip the header row.
      for (int r = 1; r < fgErrors.Rows.Count; r++)
	    {
        Caltanex.Text.StringEx.Append(ref txt, fgErrors[r, "Error"].ToString(), "\r\n");
	    }
      // Passing true keeps the text on the clipboard after the application exits.
      Clipboard.SetDataObject((object)txt, true);
	  }

    private void btnClear_Click(object sender, System.EventArgs e)
    {
      // remove any existing errors
      fgErrors.Rows.Count = 1;
    }
	}
}
