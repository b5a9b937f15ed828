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

			// Passes over the rows repeat until a pass adds no user, so the result does not depend
			// on row order.
			int count;
			do
			{
				count = al.Count;
				foreach (DataRow dr in dt.Rows)
				{
                    // IndexOf compares strings, so the Guid at index 0 never matches; the direct
                    // UserID comparison covers that case.
                    if (dr["OwnerID"] != DBNull.Value && (dr["OwnerID"].ToString() == UserID.ToString() || al.IndexOf(dr["OwnerID"].ToString()) >= 0) && al.IndexOf(dr["ID"].ToString()) < 0)
					{
						al.Add(dr["ID"].ToString());
					}
				}
			} while (al.Count > count);
			return al;
		}
	}
}
