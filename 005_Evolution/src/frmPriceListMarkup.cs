/*
 * Lets the user change the prices of the selected products in a caller's DataTable, then closes
 * with OK so the caller can use the edited rows. The constructor takes the table and the row IDs
 * to change. The table's shape picks the field that changes: with a "Discount" column, Discount is
 * set to list cost minus the new price, and a third mode reads prices from a chosen price list;
 * without that column, Price is overwritten. Apply checks the active mode's input and keeps the
 * dialog open when it is missing.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Evolution.Windows;
using Evolution;

namespace Evolution
{
	public class frmPriceListMarkup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton optPercent;
		private Caltanex.GroupBoxXP gbPercent;
		private System.Windows.Forms.RadioButton optDollar;
		private System.Windows.Forms.Label label1;
		private Caltanex.GroupBoxXP gbDollar;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnClose;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.RadioButton optDiscount;
		private System.Windows.Forms.RadioButton optMarkUp;
		protected System.Windows.Forms.Label lblSeparator;
		/// <summary>
		/// IDs matched against the table's ID column; each is expected to match a row, since only
		/// the first match is read.
		/// </summary>
		private Guid[] Items;
		private Caltanex.GroupBoxXP gbByPriceList;
		private System.Windows.Forms.RadioButton optPriceList;
		private Caltanex.ComboBoxEx cboPriceList;
		private System.Windows.Forms.Label lblPriceList;
		private Caltanex.GroupBoxXP gbDirection;
		private Caltanex.NumberEditor txtDollar;
		private Caltanex.NumberEditor txtPercent;
		/// <summary>
		/// Edited in place; no copy is made, so the caller sees every change.
		/// </summary>
		private System.Data.DataTable dt;
		private System.ComponentModel.Container components = null;

		public frmPriceListMarkup(System.Data.DataTable dt, Guid[] Items)
		{
			InitializeComponent();
			this.Items = Items;
			this.dt = dt;
			Evolution.Windows.WindowLayout.SetIcons(this);
			// With no Discount column the price-list mode cannot apply, so its controls are hidden
			// and the form shrinks by their heights.
			if (!dt.Columns.Contains("Discount"))
			{
				lblPriceList.Visible = false;
				gbByPriceList.Visible = false;
				optPriceList.Visible = false;
				this.Height -= lblPriceList.Height;
				this.Height -= gbByPriceList.Height;
			}
			else
				Common.FillDropDownList(ref cboPriceList, "PriceLists", "ID", "Name");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPriceListMarkup));
			this.optPercent = new System.Windows.Forms.RadioButton();
			this.gbPercent = new Caltanex.GroupBoxXP();
			this.txtPercent = new Caltanex.NumberEditor();
			this.optDollar = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.gbDollar = new Caltanex.GroupBoxXP();
			this.txtDollar = new Caltanex.NumberEditor();
			this.btnSave = new Caltanex.HiButton();
			this.btnClose = new Caltanex.HiButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.gbDirection = new Caltanex.GroupBoxXP();
			this.optDiscount = new System.Windows.Forms.RadioButton();
			this.optMarkUp = new System.Windows.Forms.RadioButton();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.gbByPriceList = new Caltanex.GroupBoxXP();
			this.cboPriceList = new Caltanex.ComboBoxEx();
			this.optPriceList = new System.Windows.Forms.RadioButton();
			this.lblPriceList = new System.Windows.Forms.Label();
			this.gbPercent.SuspendLayout();
			this.gbDollar.SuspendLayout();
			this.gbDirection.SuspendLayout();
			this.gbByPriceList.SuspendLayout();
			this.SuspendLayout();
			// 
			// optPercent
			// 
			this.optPercent.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optPercent.Location = new System.Drawing.Point(16, 196);
			this.optPercent.Name = "optPercent";
			this.optPercent.Size = new System.Drawing.Size(102, 16);
			this.optPercent.TabIndex = 115;
			this.optPercent.Text = "By Percentage";
			this.optPercent.CheckedChanged += new System.EventHandler(this.optPercent_CheckedChanged);
			// 
			// gbPercent
			// 
			this.gbPercent.Controls.Add(this.txtPercent);
			this.gbPercent.Enabled = false;
			this.gbPercent.Location = new System.Drawing.Point(6, 196);
			this.gbPercent.Name = "gbPercent";
			this.gbPercent.Size = new System.Drawing.Size(253, 52);
			this.gbPercent.TabIndex = 114;
			this.gbPercent.TabStop = false;
			// 
			// txtPercent
			// 
			this.txtPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPercent.Caption = "%";
			this.txtPercent.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtPercent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPercent.FormatString = "p";
			this.txtPercent.Location = new System.Drawing.Point(68, 19);
			this.txtPercent.Maximum = new System.Decimal(new int[] {
																	   -1,
																	   -1,
																	   -1,
																	   0});
			this.txtPercent.Minimum = new System.Decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			this.txtPercent.Name = "txtPercent";
			this.txtPercent.Size = new System.Drawing.Size(101, 24);
			this.txtPercent.TabIndex = 2;
			// 
			// optDollar
			// 
			this.optDollar.Checked = true;
			this.optDollar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optDollar.Location = new System.Drawing.Point(16, 134);
			this.optDollar.Name = "optDollar";
			this.optDollar.Size = new System.Drawing.Size(118, 16);
			this.optDollar.TabIndex = 113;
			this.optDollar.TabStop = true;
			this.optDollar.Text = "By Dollar Amount";
			this.optDollar.CheckedChanged += new System.EventHandler(this.optDollar_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(252, 47);
			this.label1.TabIndex = 112;
			this.label1.Text = "Select the adjustment type and enter a dollar amount or percentage to remark the" +
				" selected products.";
			// 
			// gbDollar
			// 
			this.gbDollar.Controls.Add(this.txtDollar);
			this.gbDollar.Location = new System.Drawing.Point(6, 134);
			this.gbDollar.Name = "gbDollar";
			this.gbDollar.Size = new System.Drawing.Size(253, 52);
			this.gbDollar.TabIndex = 111;
			this.gbDollar.TabStop = false;
			// 
			// txtDollar
			// 
			this.txtDollar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDollar.Caption = "$";
			this.txtDollar.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtDollar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDollar.FormatString = "c";
			this.txtDollar.Location = new System.Drawing.Point(68, 19);
			this.txtDollar.Maximum = new System.Decimal(new int[] {
																	  -1,
																	  -1,
																	  -1,
																	  0});
			this.txtDollar.Minimum = new System.Decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
			this.txtDollar.Name = "txtDollar";
			this.txtDollar.Size = new System.Drawing.Size(143, 24);
			this.txtDollar.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(107, 354);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 296;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Apply";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(184, 354);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(74, 39);
			this.btnClose.TabIndex = 295;
			this.btnClose.Tag = "Cancel32";
			this.btnClose.Text = "Cancel";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// gbDirection
			// 
			this.gbDirection.Controls.Add(this.optDiscount);
			this.gbDirection.Controls.Add(this.optMarkUp);
			this.gbDirection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbDirection.Location = new System.Drawing.Point(6, 60);
			this.gbDirection.Name = "gbDirection";
			this.gbDirection.Size = new System.Drawing.Size(253, 52);
			this.gbDirection.TabIndex = 299;
			this.gbDirection.TabStop = false;
			this.gbDirection.Text = "Price Adjustment Type";
			// 
			// optDiscount
			// 
			this.optDiscount.Checked = true;
			this.optDiscount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optDiscount.Location = new System.Drawing.Point(26, 24);
			this.optDiscount.Name = "optDiscount";
			this.optDiscount.Size = new System.Drawing.Size(88, 16);
			this.optDiscount.TabIndex = 300;
			this.optDiscount.TabStop = true;
			this.optDiscount.Text = "Discount";
			// 
			// optMarkUp
			// 
			this.optMarkUp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optMarkUp.Location = new System.Drawing.Point(143, 24);
			this.optMarkUp.Name = "optMarkUp";
			this.optMarkUp.Size = new System.Drawing.Size(75, 16);
			this.optMarkUp.TabIndex = 299;
			this.optMarkUp.Text = "Mark Up";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSeparator.BackColor = System.Drawing.Color.Black;
			this.lblSeparator.Location = new System.Drawing.Point(-146, 350);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(550, 1);
			this.lblSeparator.TabIndex = 300;
			this.lblSeparator.Text = "label1";
			// 
			// gbByPriceList
			// 
			this.gbByPriceList.Controls.Add(this.cboPriceList);
			this.gbByPriceList.Enabled = false;
			this.gbByPriceList.Location = new System.Drawing.Point(6, 290);
			this.gbByPriceList.Name = "gbByPriceList";
			this.gbByPriceList.Size = new System.Drawing.Size(253, 55);
			this.gbByPriceList.TabIndex = 301;
			this.gbByPriceList.TabStop = false;
			// 
			// cboPriceList
			// 
			this.cboPriceList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboPriceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPriceList.Caption = "Price List";
			this.cboPriceList.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboPriceList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboPriceList.Location = new System.Drawing.Point(68, 22);
			this.cboPriceList.Name = "cboPriceList";
			this.cboPriceList.NullValue = ((object)(resources.GetObject("cboPriceList.NullValue")));
			this.cboPriceList.SelectedItem = null;
			this.cboPriceList.Size = new System.Drawing.Size(143, 24);
			this.cboPriceList.TabIndex = 3;
			this.cboPriceList.ValueDataType = Caltanex.ValueDataTypes.String;
			// 
			// optPriceList
			// 
			this.optPriceList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optPriceList.Location = new System.Drawing.Point(16, 290);
			this.optPriceList.Name = "optPriceList";
			this.optPriceList.Size = new System.Drawing.Size(108, 16);
			this.optPriceList.TabIndex = 302;
			this.optPriceList.Text = "From Price List";
			this.optPriceList.CheckedChanged += new System.EventHandler(this.optPriceList_CheckedChanged);
			// 
			// lblPriceList
			// 
			this.lblPriceList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPriceList.Location = new System.Drawing.Point(4, 254);
			this.lblPriceList.Name = "lblPriceList";
			this.lblPriceList.Size = new System.Drawing.Size(252, 30);
			this.lblPriceList.TabIndex = 303;
			this.lblPriceList.Text = "Or choose a Price List to use for the selected Products.";
			// 
			// frmPriceListMarkup
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(262, 398);
			this.ControlBox = false;
			this.Controls.Add(this.lblPriceList);
			this.Controls.Add(this.optPriceList);
			this.Controls.Add(this.gbByPriceList);
			this.Controls.Add(this.lblSeparator);
			this.Controls.Add(this.gbDirection);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.optDollar);
			this.Controls.Add(this.optPercent);
			this.Controls.Add(this.gbPercent);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gbDollar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmPriceListMarkup";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Product Price Adjustment";
			this.Load += new System.EventHandler(this.frmPriceListMarkup_Load);
			this.Closed += new System.EventHandler(this.frmPriceListMarkup_Closed);
			this.gbPercent.ResumeLayout(false);
			this.gbDollar.ResumeLayout(false);
			this.gbDirection.ResumeLayout(false);
			this.gbByPriceList.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void optDollar_CheckedChanged(object sender, System.EventArgs e)
		{
			// The direction box is enabled here, together with the amount box, when this mode is
			// checked.
			gbDollar.Enabled = optDollar.Checked;
			gbDirection.Enabled = optDollar.Checked;
		}

		private void optPercent_CheckedChanged(object sender, System.EventArgs e)
		{
			gbPercent.Enabled = optPercent.Checked;
			gbDirection.Enabled = optPercent.Checked;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The dollar value is read once before the loop, while percent mode reads it inside
			// each branch.
			decimal value = 0;
			decimal price = 0, cost = 0;
			if (optDollar.Checked)
			{
				if (txtDollar.Text == string.Empty)
				{
					errorProvider.SetError(txtDollar, "You must enter a valid dollar amount.");
					// DialogResult None cancels the close that the Apply button, as AcceptButton,
					// would trigger.
					this.DialogResult = DialogResult.None;
					return;
				}
				errorProvider.SetError(txtDollar, "");
				value = Convert.ToDecimal(txtDollar.Value);
				for (int i = 0; i < Items.Length; i++)
				{
					// Guid text is quoted inside the filter; duplicate IDs in the table are
					// ignored beyond the first row.
					DataRow[] rows = dt.Select("ID = '" + Items[i] + "'");
					if(dt.Columns.Contains("Discount")) 
					{
						// Tables with a Discount column keep the list price in Cost and the
						// change in Discount. Marking up 10 by 2 gives Cost 10 and Discount -2.
						if (optMarkUp.Checked)
						{
							rows[0]["Discount"] = -value;
						}
						else if (optDiscount.Checked)
						{
							rows[0]["Discount"] = value;
						}
					}
					else
					{
						// The current Price is the base: a price of 10 marked up by 2 becomes 12,
						// discounted becomes 8.
						cost = Convert.ToDecimal(rows[0]["Price"]);
						if (optMarkUp.Checked)
						{
							price = cost + value;
							rows[0]["Price"] = price;
						}
						else if (optDiscount.Checked)
						{
							price = cost - value;
							rows[0]["Price"] = price;
						}
					}
				}
			}
			else if (optPercent.Checked)
			{
				if (txtPercent.Text == string.Empty)
				{
					errorProvider.SetError(txtPercent, "You must enter a valid percentage.");
					this.DialogResult = DialogResult.None;
					return;
				}
				errorProvider.SetError(txtPercent, "");
				for (int i = 0; i < Items.Length; i++)
				{
					DataRow[] rows = dt.Select("ID = '" + Items[i] + "'");
					if(dt.Columns.Contains("Discount"))
					{
						// In tables with Discount the base is Cost, not Price, and only Discount
						// is written.
						cost = Convert.ToDecimal(rows[0]["Cost"]);
						if (optMarkUp.Checked)
						{
							value = Convert.ToDecimal(txtPercent.Value);
							// The percentage is used as a fraction. 0.1 on a cost of 20 gives a price
							// of 22 and Discount -2; discounting gives 18 and Discount 2.
							price = cost + (cost * value);
							rows[0]["Discount"] = cost - price;
						}
						else if (optDiscount.Checked)
						{
							value = Convert.ToDecimal(txtPercent.Value);
							price =  cost - (cost * value);
							rows[0]["Discount"] = cost - price;
						}
					}
					else
					{
						// A fraction of 0.1 on a price of 50 gives 55 when marking up, 45 when
						// discounting.
						cost = Convert.ToDecimal(rows[0]["Price"]);
						if (optMarkUp.Checked)
						{
							value = Convert.ToDecimal(txtPercent.Value);
							price = cost + (cost * value);
							rows[0]["Price"] = price;
						}
						else if (optDiscount.Checked)
						{
							value = Convert.ToDecimal(txtPercent.Value);
							price =  cost - (cost * value);
							rows[0]["Price"] = price;
						}
					}
				}
			}
			else if (optPriceList.Checked)
			{
				// No list chosen means nothing to look up.
				if (cboPriceList.IsNull)
				{
					errorProvider.SetError(cboPriceList, "You must select a Price List.");
					this.DialogResult = DialogResult.None;
					return;
				}
				errorProvider.SetError(cboPriceList, "");
				for (int i = 0; i < Items.Length; i++)
				{
					object price2 = null;
					DataRow[] rows = dt.Select("ID = '" + Items[i] + "'");
					// Discount is measured against Cost, like the other modes for such tables.
					cost = Convert.ToDecimal(rows[0]["Cost"]);

					// Finds the product's price in the chosen list's revision in force today:
					// started on or before today and ending today, later or never. Quotes in both
					// IDs are doubled for the SQL text.
					string sql = @"SELECT PriceListRevisionDetails.Price FROM PriceLists INNER JOIN PriceListRevisions ON 
				PriceLists.ID = PriceListRevisions.PriceListID INNER JOIN PriceListRevisionDetails ON 
				PriceListRevisions.ID = PriceListRevisionDetails.PriceListRevisionID INNER JOIN Products ON 
				PriceListRevisionDetails.ProductID = Products.ID
				WHERE (PriceListRevisions.StartDate <= CONVERT(varchar, GETDATE(), 111)) AND 
				(PriceListRevisions.EndDate >= CONVERT(varchar, GETDATE(), 111) OR
                PriceListRevisions.EndDate IS NULL) AND Products.ID = '" + rows[0]["ProductID"].ToString().Replace("'", "''") + 
				"' AND PriceLists.ID = '" + cboPriceList.Value.ToString().Replace("'", "''") + "'";

					price2 = SQLUtils.Value(sql);

					// When no current price is found the row keeps its old Discount.
					if (price2 != null)
					{
						price = Convert.ToDecimal(price2);
						// A cost of 20 and a list price of 15 give Discount 5.
						rows[0]["Discount"] = cost - price;
					}
					
				}
			}
			// Reached only when the checked mode's input was present.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmPriceListMarkup_Load(object sender, System.EventArgs e)
		{
			// Restores the saved position; SaveWindowLocation on close stores it again.
			WindowLayout.SetWindowLocation(this);		
		}

		private void frmPriceListMarkup_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);		
		}

		private void optPriceList_CheckedChanged(object sender, System.EventArgs e)
		{
			gbByPriceList.Enabled = optPriceList.Checked;
			// Price-list mode sets the price directly, so discount or markup does not apply.
			gbDirection.Enabled = !optPriceList.Checked;
		}

	}
}
