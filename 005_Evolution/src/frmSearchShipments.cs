namespace Evolution
{
	using System;
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// The drop-down search of the shipments received against supplier purchase orders, found by the supplier's name,
	/// the PO number or the shipment's reference number, and shown as "PO#: n, Supplier, Reference#: r". The filter
	/// given is a condition on Shipments.
	/// </summary>
	public class frmSearchShipments : System.Windows.Forms.Form, Caltanex.IDropDownSearch
	{
		private const string Query = "SELECT TOP 10 Shipments.ID, 'PO#: ' + CAST(MemberPurchaseOrders.PONo AS NVARCHAR) + ', ' + Members.Name + CASE WHEN ISNULL(Shipments.ReferenceNo, '') = '' THEN '' ELSE ', Reference#: ' + Shipments.ReferenceNo END AS Name " +
			"FROM Shipments INNER JOIN MemberPurchaseOrders ON Shipments.MemberPurchaseOrderID = MemberPurchaseOrders.ID INNER JOIN Members ON MemberPurchaseOrders.MemberID = Members.ID ";
		private System.Windows.Forms.ListBox lstResults;
		private Caltanex.TextBoxEx txtSearch;
		private Caltanex.HiButton btnSearch;
		private DataTable Shipments = new DataTable("Shipments");
		private string Filter = string.Empty;
		private object pValue;
		private System.ComponentModel.Container components = null;

		public frmSearchShipments(string Filter)
		{
			InitializeComponent();
			this.Filter = Filter;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
				Shipments.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnSearch = new Caltanex.HiButton();
			this.lstResults = new System.Windows.Forms.ListBox();
			this.txtSearch = new Caltanex.TextBoxEx();
			this.SuspendLayout();
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnSearch.Location = new System.Drawing.Point(244, 7);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Tag = "Search16";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lstResults
			// 
			this.lstResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lstResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstResults.IntegralHeight = false;
			this.lstResults.Location = new System.Drawing.Point(2, 37);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(267, 121);
			this.lstResults.TabIndex = 2;
			this.lstResults.Click += new System.EventHandler(this.lstResults_Click);
			this.lstResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstResults_KeyPress);
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearch.Location = new System.Drawing.Point(4, 8);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(235, 20);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
			// 
			// frmSearchShipments
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(273, 160);
			this.ControlBox = false;
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.lstResults);
			this.Controls.Add(this.btnSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmSearchShipments";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs Query with a condition and the value @Value, and fills dt with what it finds.
		/// </summary>
		private void Fill(DataTable dt, string Where, object Value)
		{
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlDataAdapter da = new SqlDataAdapter(Query + "WHERE " + Where, con))
			{
				da.SelectCommand.Parameters.AddWithValue("@Value", Value);
				da.Fill(dt);
			}
		}

		string Caltanex.IDropDownSearch.TranslateValue(object value)
		{
			if(Caltanex.Validation.Null(value))
				return string.Empty;
			using (DataTable dt = new DataTable())
			{
				Fill(dt, "Shipments.ID = @Value", value);
				return dt.Rows.Count == 0 ? string.Empty : Caltanex.ConvertEx.ToString(dt.Rows[0]["Name"]);
			}
		}

		void Caltanex.IDropDownSearch.SendKey(char Key)
		{
			this.txtSearch.Text = Key.ToString();
			this.txtSearch.SelectionStart = 1;
			this.txtSearch.Focus();
		}

		object Caltanex.IDropDownSearch.Value
		{
			get { return pValue; }
			set { pValue = value; }
		}

		public event EventHandler ValueChanged;

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			this.txtSearch.Focus();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			Shipments.Clear();
			string Where = "(Members.Name LIKE @Value + '%' OR Shipments.ReferenceNo LIKE @Value + '%' OR CAST(MemberPurchaseOrders.PONo AS NVARCHAR) LIKE @Value + '%')";
			if (Filter != null && Filter != string.Empty)
				Where += " AND (" + Filter + ")";
			Fill(Shipments, Where + " ORDER BY Shipments.ReceivedOn DESC", txtSearch.Text);
			lstResults.DataSource = Shipments;
			lstResults.DisplayMember = "Name";
			lstResults.ValueMember = "ID";
		}

		private void lstResults_Click(object sender, System.EventArgs e)
		{
			((Caltanex.IDropDownSearch)this).Value = lstResults.SelectedValue;
			if(ValueChanged != null)
				ValueChanged(this, System.EventArgs.Empty);
		}

		private void lstResults_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(this.lstResults.SelectedItem != null)
				lstResults_Click(sender, e);
		}

		private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter searches, and hands on to the list, where a key picks the result.
			if(e.KeyChar == '\r')
			{
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
				this.lstResults.Focus();
			}
		}
	}
}
