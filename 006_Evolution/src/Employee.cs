using System;
using System.Collections;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Summary description for Employee.
	/// </summary>
	public class Employee : RootObject
	{
		public Employee()
		{
		}

		
		/// <summary>
		/// Returns UserID followed by the IDs of users whose owner is UserID or an already found
		/// subordinate. The first entry is a Guid, the rest are strings.
		/// </summary>
		public static ArrayList Subordinates(System.Guid UserID)
		{
			ArrayList al = new ArrayList();
			al.Add(UserID);

			DataTable dt = SQLUtils.DataTable("SELECT ID, OwnerID FROM Users");

			// Each user found, the first one included, is looked up once as an owner, so the result
			// does not depend on row order.
			for (int i = 0; i < al.Count; i++)
			{
				foreach (DataRow dr in dt.Rows)
				{
					if (dr["OwnerID"].ToString() == al[i].ToString() && al.IndexOf(dr["ID"].ToString()) < 0)
					{
						al.Add(dr["ID"].ToString());
					}
				}
			}
			return al;
		}
	}
}
