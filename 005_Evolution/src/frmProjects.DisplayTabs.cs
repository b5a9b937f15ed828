/*
 * Fills the project form's budget, expenses, email and task grids from the database, each by
 * clearing its grid and adding tree rows. Budget and expenses list the project's own rows under a
 * "Project" node, then walk ProjectDetails from parentless rows down through recursive helpers.
 * Both share the Total field, which each resets and which its helper keeps adding to before the
 * total box is set. Email rows sit under one node named after the screen, filtered by admin status
 * and a security setting. Tasks are rebuilt depth-first by rank, then the earlier selection and
 * scroll position are restored.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Represents the form used to edit and view information about projects.
	/// </summary>
	public partial class frmProjects : frmDefaultForm
	{
		/// <summary>
		/// Displays the budget for the current project.
		/// </summary>
		private void DisplayBudget()
		{
			// Painting is suspended while rows are added and turned back on at the end, so the
			// grid is drawn once.
			fgBudget.Redraw = false;
			// Keeps only the fixed header row (row 0) and drops rows from the previous display.
			fgBudget.Rows.Count = 1;

			// Total is a field shared with BudgetDisplayItems, which keeps adding to it during the
			// recursive pass.
			Total = 0;

			// First pass: budget items attached directly to the project, whose ItemID is the
			// project's own ID.
			using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT BudgetItems.ID, Users.FullName AS EnteredBy, Priority = CASE BudgetItems.Priority WHEN 0 THEN 'Optional' WHEN 1 THEN 'Suggested' WHEN 2 THEN 'Strongly Suggested' WHEN 3 THEN 'Required' END, " +
				"BudgetItems.EnteredOn, BudgetItems.Cost, BudgetItems.Authorized, BudgetItems.Description " +
				"FROM BudgetItems INNER JOIN " +
				"Users ON BudgetItems.EnteredByID = Users.ID " +
				"WHERE ItemID = '" + ID + "' " +
				"ORDER BY BudgetItems.Description", con))
			{
				// The "Project" group node is added only when the project has its own items, so an
				// empty project shows no bare heading.
				if (dt.Rows.Count > 0)
				{
					fgBudget.AddItem("Project");
					fgBudget.Rows[fgBudget.Rows.Count - 1].IsNode = true;
					fgBudget.Rows[fgBudget.Rows.Count - 1].Node.Level = 0;
				}

				foreach ( DataRow dr in dt.Rows )
				{
					// Columns are tab-separated in grid order: entered by, date, priority text,
					// cost, authorized, description.
					fgBudget.AddItem(dr["EnteredBy"].ToString() + "\t" + ConvertEx.ToDate(dr["EnteredOn"]).ToString("MMM/d/yy") + "\t" + dr["Priority"].ToString() + "\t" + dr["Cost"].ToString() + "\t" + dr["Authorized"].ToString() + "\t" + dr["Description"].ToString());
					Total = Total + Convert.ToDouble(dr["Cost"]);
					// The BudgetItems ID is kept on the row so the item can be found again from
					// the grid.
					fgBudget.Rows[fgBudget.Rows.Count - 1].UserData = dr["ID"];
					fgBudget.Rows[fgBudget.Rows.Count - 1].IsNode = true;
					fgBudget.Rows[fgBudget.Rows.Count - 1].Node.Level = 1;
				}
			}			

			// Second pass: budget items on the project's tasks and appointments, reached through
			// ProjectDetails; the outer joins leave either TaskID or AppointmentID null.
			using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT BudgetItems.ID, ProjectDetails.ParentID, ProjectDetails.ItemID, Tasks.ID AS TaskID, Tasks.Subject AS TaskSubject, Users.FullName AS EnteredBy, BudgetItems.EnteredOn, BudgetItems.Cost, BudgetItems.Authorized, BudgetItems.Description, " +
																																		"Appointments.Subject AS AppointmentSubject, Appointments.ID AS AppointmentID, Priority = CASE BudgetItems.Priority WHEN 0 THEN 'Optional' WHEN 1 THEN 'Suggested' WHEN 2 THEN 'Strongly Suggested' WHEN 3 THEN 'Required' END " +
																																		"FROM ProjectDetails INNER JOIN " +
																																		"BudgetItems INNER JOIN " +
																																		"Users ON BudgetItems.EnteredByID = Users.ID ON ProjectDetails.ItemID = BudgetItems.ItemID LEFT OUTER JOIN " +
																																		"Tasks ON ProjectDetails.ItemID = Tasks.ID LEFT OUTER JOIN " +
																																		"Appointments ON ProjectDetails.ItemID = Appointments.ID " +
																																		"WHERE ProjectDetails.ProjectID = '" + ID + "' " +
																																		"ORDER BY BudgetItems.Description", con))			
			{
				// Guid.Empty tells the helper to begin at the ProjectDetails rows with no parent.
				if (dt.Rows.Count > 0)
					BudgetDisplayItems(dt, Guid.Empty, 0);
			}

			// The total covers both passes; project items costing 100 and 50 plus one task item of
			// 25 show 175.
			txtBudgetTotal.Value = Total;
			fgBudget.AutoSizeCols();
			fgBudget.Redraw = true;
		}

		/// <summary>
		/// Displays the budget for the current project in a hierarchical structure.
		/// </summary>
		/// <param name="dt">The <see cref="DataTable"/> containing the budget details.</param>
		/// <param name="ParentID">The unique identifer for the parent item.</param>
		/// <param name="Level">The indentation level (starting at 0).</param>
		private void BudgetDisplayItems(DataTable dt, Guid ParentID, int Level)
		{
			// Rows matching ParentID are listed, but only the first row names the group heading.
			DataRow[] Rows;
			// Visited is local to this call, so repeats are skipped only among the rows under this
			// one parent.
			ArrayList Visited = new ArrayList();

			// Guid.Empty marks the top of the tree, matched by a null ParentID rather than by
			// value.
			if (ParentID.Equals(Guid.Empty))
				Rows = dt.Select("ParentID IS NULL");
			else
				Rows = dt.Select("ParentID = '" + ParentID.ToString() + "'");

			if (Rows.Length > 0)
			{
				// A non-null TaskID labels the heading as a task; otherwise the appointment
				// subject is used, with ConvertEx handling a null subject.
				if (Rows[0]["TaskID"] != DBNull.Value)
					fgBudget.AddItem("Task: " + Rows[0]["TaskSubject"].ToString());
				else
					fgBudget.AddItem("Appointment: " + ConvertEx.ToString(Rows[0]["AppointmentSubject"]));

				fgBudget.Rows[ fgBudget.Rows.Count - 1].IsNode			= true;
				// The heading goes at Level and its cost rows at Level + 1. From a top call at 0,
				// a child heading lands at 1 and its costs at 2.
				fgBudget.Rows[ fgBudget.Rows.Count - 1].Node.Level		= Level ;

				foreach ( DataRow dr in Rows)
				{
					fgBudget.AddItem(dr["EnteredBy"].ToString() + "\t" + ConvertEx.ToDate(dr["EnteredOn"]).ToString("MMM/d/yy") + "\t" + dr["Priority"].ToString() + "\t" + dr["Cost"].ToString() + "\t" + dr["Authorized"].ToString() + "\t" + dr["Description"].ToString());
					// Adds to the shared Total, so costs from every depth end up in
					// DisplayBudget's total.
					Total = Total + Convert.ToDouble(dr["Cost"]);
					fgBudget.Rows[ fgBudget.Rows.Count - 1].UserData		= dr["ID"];
					fgBudget.Rows[ fgBudget.Rows.Count - 1].IsNode			= true;
					fgBudget.Rows[ fgBudget.Rows.Count - 1].Node.Level		= Level + 1;

					// Each distinct ItemID is descended into only once, so an item with several
					// cost rows lists its sub-items only once.
					if (! Visited.Contains(dr["ItemID"]))
					{
						Visited.Add(dr["ItemID"]);
						// The cast expects ItemID to hold a Guid; ProjectDetails rows whose
						// ParentID equals this ItemID become the next group.
						BudgetDisplayItems(dt, (Guid) dr["ItemID"],  Level+1);
					}
				}
			}
		}

		/// <summary>
		/// Displays the expenses incurred for the current project.
		/// </summary>
		private void DisplayExpenses()
		{
			// Same sequence as DisplayBudget: suspend painting, keep only the header row, reset
			// the shared Total.
			fgExpenses.Redraw = false;
			fgExpenses.Rows.Count = 1;

			Total = 0;
			
			// Project-level expenses; the Expenses.* select must include the PersonallyPaid and
			// PreviouslyAuthorized columns read below.
			using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT Expenses.*, Users.FullName AS EnteredBy FROM Expenses INNER JOIN Users ON Expenses.EnteredByID = Users.ID WHERE ItemID = '" + ID + "' ORDER BY Expenses.Description", con))
			{
				if (dt.Rows.Count > 0)
				{
					fgExpenses.AddItem("Project");
					fgExpenses.Rows[fgExpenses.Rows.Count - 1].IsNode = true;
					fgExpenses.Rows[fgExpenses.Rows.Count - 1].Node.Level = 0;
				}

				foreach ( DataRow dr in dt.Rows )
				{
					// Expense columns differ from budget ones: personally paid and previously
					// authorized take the priority and authorized slots.
					fgExpenses.AddItem(dr["EnteredBy"].ToString() + "\t" + ConvertEx.ToDate(dr["EnteredOn"]).ToString("MMM/d/yy") + "\t" + dr["PersonallyPaid"].ToString() + "\t" + dr["Cost"].ToString() + "\t" + dr["PreviouslyAuthorized"].ToString() + "\t" + dr["Description"].ToString());
					Total = Total + Convert.ToDouble(dr["Cost"]);
					fgExpenses.Rows[fgExpenses.Rows.Count - 1].UserData = dr["ID"];
					fgExpenses.Rows[fgExpenses.Rows.Count - 1].IsNode = true;
					fgExpenses.Rows[fgExpenses.Rows.Count - 1].Node.Level = 1;
				}
			}
			
			// Expenses on the project's tasks and appointments; Appointments is joined on the
			// right so rows without an appointment are kept.
			using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ProjectDetails.ParentID AS ParentID, ProjectDetails.ItemID, Tasks.ID AS TaskID, Tasks.Subject AS TaskSubject, Users.FullName AS EnteredBy, Appointments.Subject AS AppointmentSubject, Appointments.ID AS AppointmentID, Expenses.ID, Expenses.EnteredOn, Expenses.Description, Expenses.PersonallyPaid, Expenses.Cost, Expenses.PreviouslyAuthorized FROM Appointments RIGHT OUTER JOIN ProjectDetails INNER JOIN Users INNER JOIN Expenses ON Users.ID = Expenses.EnteredByID ON ProjectDetails.ItemID = Expenses.ItemID LEFT OUTER JOIN Tasks ON ProjectDetails.ItemID = Tasks.ID ON Appointments.ID = ProjectDetails.ItemID WHERE ProjectDetails.ProjectID = '" + ID + "' ORDER BY Expenses.Description", con))			
			{
				// A non-empty result starts the recursion at parentless rows, depth 0.
				if (dt.Rows.Count > 0)
					ExpensesDisplayItems(dt, Guid.Empty, 0);
			}

			// Shows project-level plus item-level expense costs summed into Total.
			txtExpensesTotal.Value = Total;
			fgExpenses.AutoSizeCols();
			fgExpenses.Redraw = true;
		}

		/// <summary>
		/// Displays the expenses for the current project in a hierarchical structure.
		/// </summary>
		/// <param name="dt">The <see cref="DataTable"/> containing the expense details.</param>
		/// <param name="ParentID">The unique identifer for the parent item.</param>
		/// <param name="Level">The indentation level (starting at 0).</param>
		private void ExpensesDisplayItems(DataTable dt, Guid ParentID, int Level)
		{
			// Same tree walk as BudgetDisplayItems, applied to the expenses grid.
			DataRow[] Rows;
			ArrayList Visited = new ArrayList();

			// Guid.Empty stands for the root, whose rows have a null ParentID.
			if (ParentID.Equals(Guid.Empty))
				Rows = dt.Select("ParentID IS NULL");
			else
				Rows = dt.Select("ParentID = '" + ParentID.ToString() + "'");

			if (Rows.Length > 0)
			{
				// The heading comes from the first matching row: a task if TaskID is set,
				// otherwise an appointment.
				if (Rows[0]["TaskID"] != DBNull.Value)
					fgExpenses.AddItem("Task: " + Rows[0]["TaskSubject"].ToString());
				else
					fgExpenses.AddItem("Appointment: " + ConvertEx.ToString(Rows[0]["AppointmentSubject"]));

				fgExpenses.Rows[ fgExpenses.Rows.Count - 1].IsNode			= true;
				// The heading sits at Level; its expense rows follow at Level + 1.
				fgExpenses.Rows[ fgExpenses.Rows.Count - 1].Node.Level		= Level ;

				foreach ( DataRow dr in Rows)
				{
					fgExpenses.AddItem(dr["EnteredBy"].ToString() + "\t" + ConvertEx.ToDate(dr["EnteredOn"]).ToString("MMM/d/yy") + "\t" + dr["PersonallyPaid"].ToString() + "\t" + dr["Cost"].ToString() + "\t" + dr["PreviouslyAuthorized"].ToString() + "\t" + dr["Description"].ToString());
					// Keeps adding to the shared Total set up by DisplayExpenses.
					Total = Total + Convert.ToDouble(dr["Cost"]);
					fgExpenses.Rows[ fgExpenses.Rows.Count - 1].UserData		= dr["ID"];
					fgExpenses.Rows[ fgExpenses.Rows.Count - 1].IsNode			= true;
					fgExpenses.Rows[ fgExpenses.Rows.Count - 1].Node.Level		= Level + 1;

					// Recursion runs on ItemID, once per distinct item, so an item with several
					// expenses has its sub-items listed only once.
					if (! Visited.Contains(dr["ItemID"]))
					{
						// Marked before recursing so a later row with the same ItemID does not
						// list the sub-items again.
						Visited.Add(dr["ItemID"]);
						ExpensesDisplayItems(dt, (Guid) dr["ItemID"],  Level+1);
					}
				}
			}
		}
		
		/// <summary>
		/// Displays all the email messages relevent to the current project (filtered by security policies).
		/// </summary>
		private void DisplayEmail() 
		{						
			// Set by one of the query branches below and read in the loop that fills the grid.
			SqlDataReader dr		= null;
			CellRange cr;
			bool HasEmail			= false;

			// Setup buttons.
			btnEmailDelete.Enabled	= false;
			btnEmailReply.Enabled	= false;
			btnEmailEdit.Enabled	= false;

			// Make the cursor an hourglass.
			Cursor					= Cursors.WaitCursor;

			// Query the data.
			cr						= fgEmail.GetCellRange(0,3);
			// Clears earlier messages, keeping only the fixed header row.
			fgEmail.Rows.Count			= 1;
			btnEmailEdit.Enabled			= false;
			btnEmailDelete.Enabled		= false;
			btnEmailReply.Enabled		= false;
			fgEmail.Redraw			= false;
		
			// The heading row named after the screen becomes row 1, directly under the fixed
			// header, and is expanded.
			fgEmail.AddItem(ScreenName);
			fgEmail.Rows[1].IsNode		= true;
			fgEmail.Rows[1].Node.Level	= 0;
			fgEmail.Rows[1].Node.Expanded = true;

			// Merging is allowed on the heading so its text can spread across columns; message
			// rows turn it off below.
			fgEmail.Rows[fgEmail.Rows.Count - 1].AllowMerging  = true;

			// Admins see every message in this project's folder. Every branch still keeps personal
			// messages only for their owner.
			if (User.Admin)//Return all messages
			{				
				dr			= SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC");
			}
				
			else//Use Permissions
			{
				switch (Common.ReturnSecuritySetting("ProjectEmailView"))
				{
						//User: return only messsages relevent to the current user
					case 0:
						// Setting 0 limits results to messages with no user or belonging to the
						// current user.
						dr			= SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.UserID IS NULL OR Email.UserID = '" + User.UserID + "') AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC");
						break;
						//Manager: return all messages relevent to this user and all their subordinates
					case 1:	
						// Setting 1 builds one UserID clause per subordinate, joined with " OR ";
						// two subordinates give "UserID = 'a' OR UserID = 'b'".
						ArrayList ActualSubordianates	= Employee.Subordinates(User.UserID);
						string Criteria					= "";
						for (int i = 0; i < ActualSubordianates.Count; i++)
						{
							Criteria = Caltanex.Text.StringEx.Append(Criteria, "UserID = '" + ActualSubordianates[i].ToString() + "'", " OR ");
						}
						dr			= SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.UserID IS NULL OR (" + Criteria + "))  AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC");
						break;
						//Company: return all the messages from all users
					case 2 :
						// Setting 2 returns all users' messages in the folder, subject only to the
						// personal-message rule.
						dr			= SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC");
						break;

				}

			}
			
			while (dr.Read())
			{
				// When the sender has no display name, the address goes in the first column.
				if (dr.IsDBNull(dr.GetOrdinal("FromName")))
				{
					fgEmail.AddItem(dr["FromAddress"].ToString() + "\t" + dr["Subject"].ToString() + "\t" + dr["Date"].ToString());	
				}
				else
				{
					fgEmail.AddItem(dr["FromName"].ToString() + "\t" + dr["Subject"].ToString() + "\t" + dr["Date"].ToString());	
				}
				// Column 3 holds the attachment flag as a boolean cell value.
				cr							= fgEmail.GetCellRange(fgEmail.Rows.Count - 1,3);
				if (ConvertEx.ToBool(dr["Attachments"]))
				{
					cr.Data = true;
				}
				else
				{
					cr.Data = false;
				}

				fgEmail.Rows[fgEmail.Rows.Count - 1].IsNode	= true;
				fgEmail.Rows[fgEmail.Rows.Count - 1].Node.Level	= 1;
				// The Email ID is stored on the row so the selected message can be found again.
				fgEmail.Rows[fgEmail.Rows.Count - 1].UserData = dr["ID"];
				fgEmail.Rows[fgEmail.Rows.Count - 1].AllowMerging  = false;
				HasEmail					= true;
			}
			dr.Close();

			if (!HasEmail)
			{
				// With no messages, the heading row (the last row) is removed so the grid is left
				// empty.
				fgEmail.Rows.Remove(fgEmail.Rows.Count - 1);
			}

			// Clears the selection after filling the grid.
			fgEmail.Row					= -1;
			fgEmail.Redraw				= true;
			Cursor							= Cursors.Default;
		}

		/// <summary>
		/// Display all the tasks relevent to the current project.
		/// </summary>
		/// <param name="SelectItem">Indicates if  a task must be selected as well.</param>
		private void DisplayTasks(bool SelectItem)
		{
			// The selected row's ID and the scroll position are saved so they can be restored
			// after the rebuild.
			object SelectedID = null;	
			int Top = 0;
			// If an item is selected, store the item ID so that the same item
			// can be selected again after redraw.
			if (fgTasks.Rows.Selected.Count > 0)
			{
				SelectedID = fgTasks.Rows.Selected[0]["ID"];
			}			

			try
			{
				Cursor = Cursors.WaitCursor;
				fgTasks.Redraw = false;
			
				// The first visible row is saved before the rows are cleared.
				Top = fgTasks.TopRow;
				fgTasks.Rows.Count = 1;
				
				// We need to tell the grid which column to use for 
				// setting up the node tree branches.
				fgTasks.Tree.Column = fgTasks.Cols["DueDate"].Index;

				// Setup a datatable that contains the project details.
				using (DataTable dtProjectDetails = Caltanex.SQL.Utils.DataTable("SELECT ProjectDetails.ID, ProjectDetails.ItemID, ProjectDetails.ParentID, CASE WHEN Tasks.ID IS NULL THEN 'Appointment' ELSE 'Task' END AS Type, ProjectDetails.Rank, " +
					"ISNULL(Tasks.DueDate, Appointments.[Date]) AS DueDate, ISNULL(Tasks.PercentComplete, CASE Appointments.Status WHEN 0 THEN 0 WHEN 1 THEN 20 WHEN 2 THEN 30 ELSE 100 END) AS PercentComplete, ISNULL(CASE Tasks.Status WHEN NULL THEN NULL WHEN 0 THEN 'Not Started' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Waiting' WHEN 3 THEN 'Complete' WHEN 4 THEN 'Deferred' END, CASE Appointments.Status WHEN 0 THEN 'Planned' WHEN 1 THEN 'Booked' WHEN 2 THEN 'Confirmed' WHEN 3 THEN 'Attended' WHEN 4 THEN 'No-Show' ELSE 'Cancelled' END) AS Status, ISNULL(Tasks.Subject, Appointments.Subject) AS Subject " +
					"FROM ProjectDetails LEFT OUTER JOIN Appointments ON ProjectDetails.ItemID = Appointments.ID LEFT OUTER JOIN Tasks ON ProjectDetails.ItemID = Tasks.ID " +
					"WHERE ProjectDetails.ProjectID = '" + ID + "' " +
					"ORDER BY Rank, DueDate", con))
				{
					// Starts from parentless rows; the helper adds every level in depth-first
					// order.
					DisplayTaskHelper(dtProjectDetails, Guid.Empty, 0);
				}

			}
			finally
			{
				// Restoring runs in finally, so painting and the cursor are reset even when the
				// query or fill throws.
				if (SelectItem && (! Validation.Null(SelectedID)))
				{
					int RowIndex = fgTasks.FindRow(SelectedID, 1, fgTasks.Cols["ID"].Index, false);
					// Above 0 excludes the header row and the not-found result.
					if (RowIndex > 0)
					{
						fgTasks.TopRow = RowIndex;
						fgTasks.Rows[RowIndex].Selected = true;
					}
				}

				// Applied after the selection, so a saved scroll position takes priority over the
				// one the selection set; a saved 12 with only 8 rows becomes 7.
				if (Top > 0)
				{
					if (Top < fgTasks.Rows.Count)
					{
						fgTasks.TopRow		= Top;
					}
					else
					{
						fgTasks.TopRow	= fgTasks.Rows.Count - 1;
					}
				}

				fgTasks.Redraw = true;
				fgTasks.AutoSizeCols();
				Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// Helper function to display tasks in a hierarchical structure.
		/// </summary>
		/// <param name="dtProjectDetails">The <see cref="DataTable"/> containing the project detail.</param>
		/// <param name="ParentID">The unique identifier for the task.</param>
		/// <param name="Level">The indentation level (starting at 0)</param>
		private void DisplayTaskHelper(DataTable dtProjectDetails, Guid ParentID, int Level)
		{
			DataRow[] Rows = null;
			
			if (ParentID == Guid.Empty)
			{
				// Children come back sorted by Rank, which gives sibling order in the tree.
				Rows = dtProjectDetails.Select("ParentID IS NULL","Rank");
			}
			else
			{
				Rows = dtProjectDetails.Select("ParentID = '" + ParentID + "'","Rank");
			}

			Row rRow;
			
			foreach (DataRow drRow in Rows)
			{
				// Each grid cell is filled by column name, so the grid needs columns named to
				// match the query fields.
				rRow = fgTasks.Rows.Add();
				rRow["ID"] = drRow["ID"];
				rRow["ItemID"] = drRow["ItemID"];
				rRow["ParentID"] = drRow["ParentID"];
				rRow["DueDate"] = drRow["DueDate"];
				rRow["Subject"] = drRow["Subject"];
				rRow["Type"] = drRow["Type"];
				rRow["PercentComplete"] = drRow["PercentComplete"];
				rRow["Status"] = drRow["Status"];
				rRow["Rank"] = drRow["Rank"];

				rRow.IsNode = true;
				rRow.Node.Level = Level;
				// Recursion follows this row's ProjectDetails ID, so its children appear right
				// below it, one level deeper.
				DisplayTaskHelper(dtProjectDetails, (Guid) drRow["ID"], Level+1);
			}
		}
	}
}
