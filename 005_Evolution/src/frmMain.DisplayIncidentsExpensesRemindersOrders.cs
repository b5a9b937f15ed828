/*
 * Fills four tree-style grids on the main form (incidents, expense reports, reminders and orders)
 * from SQL queries built on the current user's ID and company division. Each method turns off
 * redrawing, cuts its grid back to the header row, adds group rows as tree nodes with record rows
 * under them, stores each record's key in a hidden cell or in UserData, then redraws and resizes.
 * DisplayIncidents keeps LastIncidentRefresh between calls: rows changed by someone else since the
 * previous call are drawn bold, and the timestamp then moves to now. DisplayReminders also shows
 * or hides the reminders dock bar, depending on whether anything is due.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using OutlookInterop = Microsoft.Office.Interop.Outlook;
using Caltanex;
using Microsoft.Web.Services2;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Groups open incidents (Complete = 0) that belong to the current user or to nobody under
		/// their category. Within each category it then splits them into "Your Incidents" and
		/// "Unassigned Incidents". Only categories returned by the second query, with a
		/// CategoryType in the listed set, get a node. Incidents in any other category, or with no
		/// category, are loaded but not shown.
		/// </summary>
		private void DisplayIncidents()
		{
			fgIncidents.Redraw = false;
			// Setting Rows.Count to 1 keeps only the fixed header row and drops every row added
			// earlier, so each call rebuilds the whole tree.
			fgIncidents.Rows.Count = 1;

			using (DataTable dt_ = Caltanex.SQL.Utils.DataTable("SELECT MemberContacts.ID, MemberContacts.Modified, MemberContacts.MemberID, Members.Name AS MemberName, MemberContacts.CategoryID, MemberContacts.UserID, Categories.Name AS CategoryName, MemberContacts.Date, MemberContacts.ContactName, MemberContacts.Description, MemberContacts.ModifiedByID FROM MemberContacts INNER JOIN Members ON MemberContacts.MemberID = Members.ID LEFT OUTER JOIN Categories ON MemberContacts.CategoryID = Categories.ID WHERE (MemberContacts.Complete = 0) AND (MemberContacts.UserID = '" + User.UserID + "' OR MemberContacts.UserID IS NULL) ORDER BY MemberContacts.Date DESC", this.con))
			{
				// Categories are read in Name order, so category nodes appear alphabetically.
				using (SqlDataReader Category = SQLUtils.DataReader("SELECT ID, Name FROM Categories WHERE CategoryType = 25 OR CategoryType = 26 OR CategoryType = 27 OR CategoryType = 28 OR CategoryType = 29 OR CategoryType = 11 ORDER BY Name"))
				{
					while (Category.Read())
					{
						// This first filter only tests whether the category has any loaded
						// incidents, so empty categories get no heading.
						DataRow[] Dr = dt_.Select("CategoryID = '" + Category["ID"].ToString() + "'");
						if (Dr.Length > 0)
						{
							// A leading tab leaves the first cell empty and puts the text in the
							// second column, matching the record rows below.
							fgIncidents.AddItem("\tCategory: " + Category["Name"].ToString());
							fgIncidents.Rows[fgIncidents.Rows.Count - 1].IsNode = true;
							fgIncidents.Rows[fgIncidents.Rows.Count - 1].Node.Level = 0;

							// DataTable.Select returns an array, never null, so the null test
							// always passes and only the Length check decides whether the subgroup
							// appears.
							if ((Dr = dt_.Select("CategoryID = '" + Category["ID"].ToString() + "' AND UserID = '" + User.UserID + "'")) != null)
							{
								if (Dr.Length > 0)
								{
									fgIncidents.AddItem("\tYour Incidents");
									fgIncidents.Rows[fgIncidents.Rows.Count - 1].IsNode = true;
									fgIncidents.Rows[fgIncidents.Rows.Count - 1].Node.Level = 1;

									foreach (DataRow Row in Dr)
									{
										fgIncidents.AddItem("\t" + Row["MemberName"].ToString() + "\t" + Row["Description"].ToString());
										// The incident's key goes into the hidden "ID" column so
										// later handlers can find the record behind a selected
										// row.
										fgIncidents[fgIncidents.Rows.Count - 1, "ID"] = Row["ID"];
										fgIncidents.Rows[fgIncidents.Rows.Count - 1].IsNode = true;
										fgIncidents.Rows[fgIncidents.Rows.Count - 1].Node.Level = 2;

										// A row is bold only when it was modified after the
										// previous refresh and not by the current user. For
										// example, if the last refresh was at 10:00 and another
										// user edited the row at 10:05, this call shows it bold.
										// The next call shows it plain unless it is edited again.
										if (Caltanex.ConvertEx.ToDate(Row["Modified"]) > LastIncidentRefresh && User.UserID != ((Guid)Row["ModifiedByID"]))
										{
											// StyleNew gives this row its own style. Font name and
											// size are copied from its current style, so only the
											// weight changes.
											fgIncidents.Rows[fgIncidents.Rows.Count - 1].StyleNew.Font = new Font(fgIncidents.Rows[fgIncidents.Rows.Count - 1].Style.Font.Name, fgIncidents.Rows[fgIncidents.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
										}
									}
								}
							}

							// Same layout as above, for incidents in this category that have no
							// UserID.
							if ((Dr = dt_.Select("CategoryID = '" + Category["ID"].ToString() + "' AND UserID IS NULL")) != null)
							{
								if (Dr.Length > 0)
								{
									fgIncidents.AddItem("\tUnassigned Incidents");
									fgIncidents.Rows[fgIncidents.Rows.Count - 1].IsNode = true;
									fgIncidents.Rows[fgIncidents.Rows.Count - 1].Node.Level = 1;

									foreach (DataRow Row in Dr)
									{
										fgIncidents.AddItem("\t" + Row["MemberName"].ToString() + "\t" + Row["Description"].ToString());
										fgIncidents[fgIncidents.Rows.Count - 1, "ID"] = Row["ID"];
										fgIncidents.Rows[fgIncidents.Rows.Count - 1].IsNode = true;
										fgIncidents.Rows[fgIncidents.Rows.Count - 1].Node.Level = 2;

										if (Caltanex.ConvertEx.ToDate(Row["Modified"]) > LastIncidentRefresh && User.UserID != ((Guid)Row["ModifiedByID"]))
										{
											fgIncidents.Rows[fgIncidents.Rows.Count - 1].StyleNew.Font = new Font(fgIncidents.Rows[fgIncidents.Rows.Count - 1].Style.Font.Name, fgIncidents.Rows[fgIncidents.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
										}
									}
								}
							}
						}
					}
				}
			}

			fgIncidents.Redraw = true;
			fgIncidents.AutoSizeRows();
			// The timestamp is set after the tree is built, so the next call's bold test compares
			// against the end of this one.
			LastIncidentRefresh = System.DateTime.UtcNow;
		}

		/// <summary>
		/// Builds up to two sections. The first lists the user's own reports with Status 2 or 3.
		/// The second appears only with the CanAuthorizeExpenseReports permission and lists reports
		/// with Status below 2 from any user linked to the current user's company division in
		/// CompanyDivisionUsers.
		/// </summary>
		private void DisplayExpenseReports()
		{
			fgExpenseReports.Redraw = false;
			fgExpenseReports.Rows.Count = 1;
			using (DataTable dt_ = Caltanex.SQL.Utils.DataTable("SELECT UserExpenseReports.ID, Users.FullName, UserExpenseReports.Description FROM UserExpenseReports INNER JOIN Users ON UserExpenseReports.UserID = Users.ID WHERE (UserExpenseReports.Status = 2 OR UserExpenseReports.Status = 3) AND UserID = '" + User.UserID + "' ORDER BY UserExpenseReports.Description", this.con))
			{
				if (dt_.Rows.Count > 0)
				{
					fgExpenseReports.AddItem("\tOwn Rejected Expense Reports");
					fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].IsNode = true;
					fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].Node.Level = 0;

					foreach (DataRow Row in dt_.Rows)
					{
						// The full name is reformatted by Parse.Name with ReverseFirstLast before
						// display; the report key goes to the hidden "ID" column.
						fgExpenseReports.AddItem("\t" + Caltanex.Text.Parse.Name(Row["FullName"].ToString(), Caltanex.NameParts.ReverseFirstLast) + "\t" + Row["Description"].ToString());
						fgExpenseReports[fgExpenseReports.Rows.Count - 1, "ID"] = Row["ID"];
						fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].IsNode = true;
						fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].Node.Level = 1;
					}
				}
			}

			if (Common.ReturnSecurityPermission("CanAuthorizeExpenseReports"))
			{
				using (DataTable dt_ = Caltanex.SQL.Utils.DataTable("SELECT UserExpenseReports.ID, Users.FullName, UserExpenseReports.Description FROM UserExpenseReports INNER JOIN Users ON UserExpenseReports.UserID = Users.ID WHERE (UserExpenseReports.Status < 2) AND EXISTS (SELECT ID FROM CompanyDivisionUsers WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND UserID = Users.ID) ORDER BY UserExpenseReports.Description", this.con))
				{
					if (dt_.Rows.Count > 0)
					{
						fgExpenseReports.AddItem("\tExpense Reports Awaiting Authorization");
						fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].IsNode = true;
						fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].Node.Level = 0;

						foreach (DataRow Row in dt_.Rows)
						{
							fgExpenseReports.AddItem("\t" + Caltanex.Text.Parse.Name(Row["FullName"].ToString(), Caltanex.NameParts.ReverseFirstLast) + "\t" + Row["Description"].ToString());
							fgExpenseReports[fgExpenseReports.Rows.Count - 1, "ID"] = Row["ID"];
							fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].IsNode = true;
							fgExpenseReports.Rows[fgExpenseReports.Rows.Count - 1].Node.Level = 1;
						}
					}
				}
			}

			// Columns and rows are resized while redraw is still off, and the grid is repainted
			// once afterwards.
			fgExpenseReports.AutoSizeCols();
			fgExpenseReports.AutoSizeRows();
			fgExpenseReports.Redraw = true;
		}

		/// <summary>
		/// Lists the current user's reminders that are due (Reminder at or before the server's UTC
		/// time), oldest first. Each reminder's ItemID is joined against tasks, appointments and
		/// incidents, and only reminders whose linked item has a non-null subject or description
		/// are kept. Times are shown in local time.
		/// </summary>
		private void DisplayReminders()
		{
			// Any exception ends the method without a message, leaving the grid, buttons and dock
			// bar as they were at the point of failure.
			try
			{
				using (DataTable dt_ = Caltanex.SQL.Utils.DataTable(
					"SELECT Reminders.ID, Reminders.ItemID, Reminders.TableName, Reminders.Reminder, Tasks.Subject AS TaskSubject, MemberContacts.Description AS IncidentSubject, Appointments.Subject AS AppointmentSubject FROM Reminders LEFT OUTER JOIN Appointments ON Reminders.ItemID = Appointments.ID LEFT OUTER JOIN MemberContacts ON Reminders.ItemID = MemberContacts.ID LEFT OUTER JOIN Tasks ON Reminders.ItemID = Tasks.ID WHERE Reminders.UserID = '" + User.UserID + "' AND Reminders.Reminder <= GETUTCDATE() AND (NOT Tasks.Subject IS NULL OR NOT Appointments.Subject IS NULL OR NOT MemberContacts.Description IS NULL) ORDER BY Reminders.Reminder", this.con))
				{
					fgReminders.Redraw = false;
					fgReminders.Rows.Count = 1;
					foreach (DataRow Row in dt_.Rows)
					{
						// The subject is taken from the first non-null source in the order task,
						// appointment, incident.
						if (Row["TaskSubject"] != DBNull.Value)
						{
							fgReminders.AddItem(Caltanex.ConvertEx.ToDate(Row["Reminder"]).ToLocalTime().ToString() + "\t" + Caltanex.ConvertEx.ToString(Row["TaskSubject"]) + "\t" + Caltanex.ConvertEx.ToString(Row["TableName"]));
						}
						else if (Row["AppointmentSubject"] != DBNull.Value)
						{
							fgReminders.AddItem(Caltanex.ConvertEx.ToDate(Row["Reminder"]).ToLocalTime().ToString() + "\t" + Caltanex.ConvertEx.ToString(Row["AppointmentSubject"]) + "\t" + Caltanex.ConvertEx.ToString(Row["TableName"]));
						}
						else if (Row["IncidentSubject"] != DBNull.Value)
						{
							fgReminders.AddItem(Caltanex.ConvertEx.ToDate(Row["Reminder"]).ToLocalTime().ToString() + "\t" + Caltanex.ConvertEx.ToString(Row["IncidentSubject"]) + "\t" + Caltanex.ConvertEx.ToString(Row["TableName"]));
						}

						// The query's WHERE clause ensures one of the three branches above has
						// added a row, so Rows.Count - 1 is that new row. UserData holds the
						// reminder's own ID, and the ItemID column holds the linked item's ID.
						fgReminders.Rows[fgReminders.Rows.Count - 1].UserData = Row["ID"];
						fgReminders[fgReminders.Rows.Count - 1, "ItemID"] = Row["ItemID"];
					}
				}

				// The edit, dismiss and snooze buttons are enabled only while at least one
				// reminder row is selected.
				btnReminderEdit.Enabled = (fgReminders.Rows.Selected.Count > 0);
				btnReminderDismiss.Enabled = (fgReminders.Rows.Selected.Count > 0);
				btnReminderSnooze.Enabled = (fgReminders.Rows.Selected.Count > 0);

				fgReminders.Redraw = true;
				fgReminders.AutoSizeCol(fgReminders.Cols["Date"].Index);
				fgReminders.AutoSizeRows();

				// A count of 1 means only the header row is left, so no reminder is due and the
				// bar is hidden.
				if (fgReminders.Rows.Count == 1)
				{
					this.Toolbar.Bars["dwReminders"].Hide();
					this.Toolbar.Bars["dwReminders"].Hide();
				}
				else
				{
					// The first row is selected and the form takes focus only when the bar goes
					// from hidden to shown. Refreshes while it is already open neither select a
					// row nor take focus.
					if (!this.Toolbar.Bars["dwReminders"].Visible)
					{
						this.Toolbar.Bars["dwReminders"].Show();
						this.Toolbar.Bars["dwReminders"].Show();

						fgReminders.Row = 1;
						btnReminderEdit.Enabled = (fgReminders.Rows.Selected.Count > 0);
						btnReminderDismiss.Enabled = (fgReminders.Rows.Selected.Count > 0);
						btnReminderSnooze.Enabled = (fgReminders.Rows.Selected.Count > 0);
						this.Focus();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the orders grid in two groups. The first group, headed by the user's full name,
		/// lists orders with Status other than 6 that have at least one detail line assigned to the
		/// current user (FulFilledByID) and not yet on a shipment. The second group, "Unassigned
		/// Orders", lists orders that may be taken up.
		/// </summary>
		private void DisplayOrders()
		{
			using (DataTable Orders = Caltanex.SQL.Utils.DataTable("SELECT MemberOrders.ID, Members.Name, MemberOrders.GrandTotal FROM MemberOrders INNER JOIN Members ON MemberOrders.MemberID = Members.ID WHERE EXISTS (SELECT ID FROM MemberOrderDetails WHERE ShipmentID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND FulFilledByID = '" + User.UserID + "') AND MemberOrders.Status <> 6 ORDER BY OrderDate", this.con))
			{
				// Both buttons are disabled at every rebuild, since the rows behind any earlier
				// selection are removed.
				this.btnOrderFulfill.Enabled = false;
				this.btnOrderEdit.Enabled = false;

				// Redraw is switched off here and switched back on only at the end of the second
				// query block, so both groups appear in one repaint.
				fgOrders.Redraw = false;
				fgOrders.Rows.Count = 1;
				if (Orders.Rows.Count > 0)
				{
					fgOrders.AddItem("\t" + User.FullName);
					fgOrders.Rows[fgOrders.Rows.Count - 1].IsNode = true;

					foreach (DataRow Order in Orders.Rows)
					{
						fgOrders.AddItem("\t" + Order["Name"].ToString() + "\t" + Order["GrandTotal"].ToString());
						fgOrders[fgOrders.Rows.Count - 1, "ID"] = Order["ID"];
						// The hidden "Assigned" column records which group a row came from: true
						// here and false in the unassigned group.
						fgOrders[fgOrders.Rows.Count - 1, "Assigned"] = true;
						fgOrders.Rows[fgOrders.Rows.Count - 1].IsNode = true;
						fgOrders.Rows[fgOrders.Rows.Count - 1].Node.Level = 1;
					}
				}
			}

			// Unassigned orders from the user's warehouses and division are offered when stock
			// allows: direction 0 needs any one unassigned line in stock, direction 2 needs every
			// stocked line to be unassigned and covered, and direction 1 needs at least MinPerShipment
			// such lines or the same all-lines condition. For example, with MinPerShipment 3 and
			// two of five lines in stock, a direction 1 order is not listed.
			using (DataTable Orders = Caltanex.SQL.Utils.DataTable("SELECT MemberOrders.ID, Members.Name, MemberOrders.GrandTotal FROM MemberOrders INNER JOIN UserWarehouses ON MemberOrders.WarehouseID = UserWarehouses.WarehouseID INNER JOIN CompanyDivisions ON MemberOrders.CompanyDivisionID = CompanyDivisions.ID INNER JOIN Members ON MemberOrders.MemberID = Members.ID WHERE ((FullFillmentDirections = 0 AND EXISTS (SELECT MemberOrderDetails.ID FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity)) OR (FullFillmentDirections = 2 AND (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity) = (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID)) OR FullFillmentDirections = 1 and ((SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity) >= CompanyDivisions.MinPerShipment OR (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity) = (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID))) AND MemberOrders.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND UserWarehouses.UserID = '" + User.UserID + "' AND MemberOrders.Status <> 6 ORDER BY OrderDate", this.con))
			{
				// The heading is added only when at least one order qualifies. With no rows, the
				// grid keeps just the header and any assigned group.
				if (Orders.Rows.Count > 0)
				{
					fgOrders.AddItem("\tUnassigned Orders");
					fgOrders.Rows[fgOrders.Rows.Count - 1].IsNode = true;

					foreach (DataRow Order in Orders.Rows)
					{
						fgOrders.AddItem("\t" + Order["Name"].ToString() + "\t" + Order["GrandTotal"].ToString());
						fgOrders[fgOrders.Rows.Count - 1, "ID"] = Order["ID"];
						fgOrders[fgOrders.Rows.Count - 1, "Assigned"] = false;
						fgOrders.Rows[fgOrders.Rows.Count - 1].IsNode = true;
						fgOrders.Rows[fgOrders.Rows.Count - 1].Node.Level = 1;
					}
				}
				// Column sizing runs after both groups are in place, so widths fit the longest
				// name or total in either group.
				fgOrders.AutoSizeCols();
				fgOrders.Redraw = true;
			}
		}
	}
}
