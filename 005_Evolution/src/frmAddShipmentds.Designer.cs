using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddShipment: ShipmentManifest.
	/// </summary>
	public class frmAddShipmentds : DataSet
	{
		public frmAddShipmentds()
		{
			this.DataSetName = "frmAddShipmentds";
			this.Tables.Add(new ShipmentManifestDataTable());
		}

		public ShipmentManifestDataTable ShipmentManifest
		{
			get { return (ShipmentManifestDataTable)this.Tables["ShipmentManifest"]; }
		}

		public class ShipmentManifestDataTable : DataTable
		{
			internal ShipmentManifestDataTable()
				: base("ShipmentManifest")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ShipmentID", typeof(Guid));
				this.Columns.Add("Units", typeof(int));
				this.Columns.Add("UnitPrice", typeof(decimal));
				this.Columns.Add("Product", typeof(string));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("MemberOrderDetailID", typeof(Guid));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}
	}
}
