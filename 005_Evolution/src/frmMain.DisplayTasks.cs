/*
 * Rebuilds the task grid for the current user as a three-level outline: category, then task role,
 * then individual tasks. DisplayTasks first pulls the user's tasks into an in-memory table, using
 * a query chosen by the filter combo. It then reads the category list from the database and sorts
 * the task rows under it. The grid always begins with a gray quick-task entry row. The
 * LastTaskRefresh field is compared against each task's Modified time to bold recent changes by
 * others, and is then advanced to the current UTC time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Web.Services;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using Caltanex;
using Caltanex.SQL;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using RalbeZo.Net.Mail;
using C1.C1Zip;

namespace Evolution
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Functions
		/// <summary>
		/// Rows are appended in order, so each new row is always at index Rows.Count - 1. All
		/// per-row styling below depends on this being the row just added.
		/// </summary>
		private void DisplayTasks()
		{
			SqlDataReader dr = null;
			// Painting is suspended during the rebuild. The finally block turns it back on even if
			// a query or cast throws.
			fgTasks.Redraw = false;
			// Keeps only the first row and drops every data row from the previous display.
			fgTasks.Rows.Count = 1;
			// An empty lookup result means the user has no default task category. In that case the
			// quick-task row shows a prompt to set one instead of the entry hint.
			if (Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT DefaultTaskCategoryID FROM Users WHERE ID = '" + User.UserID + "'", con)) == string.Empty)
			{
				// The tab-separated text fills columns in order: the first field is empty, then
				// the percent cell, then the subject.
				fgTasks.AddItem("\t0%\t<Set your Default Task Category under Employee Preferences to use Quick Tasks>");
			}
			else
			{
				fgTasks.AddItem("\t0%\t<Type Here to Enter Quick Task>");
			}
			// The quick-task row gets a fresh Guid, so its ID never matches a stored task. It is
			// not made a node, so it sits outside the outline.
			fgTasks[fgTasks.Rows.Count - 1,"ID"] = System.Guid.NewGuid();
			fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.ForeColor = Color.Gray;
			DataTable dtTasks = null;
			// Every branch treats a task as open when CompletedOn is NULL or equals the 1900/01/01
			// placeholder. Filter value 7 has no case and falls to the default, which shows all
			// open tasks.
			switch (Caltanex.ConvertEx.ToInt(cboTaskFilter.Value))
			{
				case 0:
					// Open tasks due today or earlier. There is no lower bound, so overdue tasks
					// are included.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND DueDate <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "' ORDER BY Tasks.DueDate", con);
					break;
				case 1:
					// Same as case 0, but the cutoff is tomorrow.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND DueDate <= '" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + "' ORDER BY Tasks.DueDate", con);
					break;
				case 2:
					// Open tasks due within the next seven days, overdue ones included.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND DueDate <= '" + DateTime.Today.AddDays(7).ToString("yyyy-MM-dd") + "' ORDER BY Tasks.DueDate", con);
					break;
				case 3:
					// Open tasks due within the next fourteen days, overdue ones included.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND DueDate <= '" + DateTime.Today.AddDays(14).ToString("yyyy-MM-dd") + "' ORDER BY Tasks.DueDate", con);
					break;
				case 4:
					// Cases 4, 5 and 6 filter by the user's role on the task instead of the due
					// date. Type 2 is listed below under Supervisor, 1 under Administrator and 0
					// under Worker.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND TaskUsers.Type = 2 ORDER BY Tasks.DueDate", con);
					break;
				case 5:
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND TaskUsers.Type = 1 ORDER BY Tasks.DueDate", con);
					break;
				case 6:
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND TaskUsers.Type = 0 ORDER BY Tasks.DueDate", con);
					break;
				case 8:
					// Tasks completed within the last month, counted from today's date. The
					// open-task condition is not used here.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (TaskUsers.UserID = '" + User.UserID + "') AND Tasks.CompletedOn >= '" + DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") + "' ORDER BY Tasks.DueDate", con);
					break;
				case 9:
					// Every completed task: CompletedOn is set and is not the placeholder date.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (TaskUsers.UserID = '" + User.UserID + "') AND NOT Tasks.CompletedOn IS NULL AND Tasks.CompletedOn <> '1900/01/01' ORDER BY Tasks.DueDate", con);
					break;
				case 10:
					// Open tasks due yesterday or earlier, which excludes those due today.
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND DueDate <= '" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "' ORDER BY Tasks.DueDate", con);
					break;
				default:
					dtTasks = Caltanex.SQL.Utils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') ORDER BY Tasks.DueDate", con);
					break;
			}
			// The task table is disposed when the method ends, after all grouping has read from
			// it.
			using (dtTasks)
			{
				try
				{
					// Categories of type 15, in name order, set the order of the top-level groups.
					// A fetched task whose category is not of this type gets no row.
					dr = SQLUtils.DataReader("SELECT ID, Name FROM Categories WHERE CategoryType = 15 ORDER BY Name");
					while(dr.Read())
					{
						// Categories with no fetched tasks are skipped entirely, so empty headings
						// never appear.
						DataRow[] rows = dtTasks.Select("CategoryID = '" + dr["ID"].ToString() + "'");
						if(rows.Length > 0)
						{
							rows = dtTasks.Select("CategoryID = '" + dr["ID"].ToString() + "'");
							// The count covers every task in the category, including any whose
							// Type is not 0, 1 or 2. Such tasks are counted here but get no row of
							// their own.
							fgTasks.AddItem("\tCategory: " + dr["Name"].ToString() + " (" + rows.Length + ")");
							fgTasks.Rows[fgTasks.Rows.Count - 1].IsNode = true;
							fgTasks.Rows[fgTasks.Rows.Count - 1].Node.Level = 0;
							// Each role block runs the same steps with its own Type value: 0
							// Worker, 1 Administrator, 2 Supervisor. A role with no tasks in this
							// category gets no heading.
							rows = dtTasks.Select("CategoryID = '" + dr["ID"].ToString() + "' AND Type = 0");
							if(rows.Length > 0)
							{
								fgTasks.AddItem("\tTask Role: Worker (" + rows.Length + ")");
								fgTasks.Rows[fgTasks.Rows.Count - 1].IsNode = true;
								fgTasks.Rows[fgTasks.Rows.Count - 1].Node.Level = 1;
								foreach(DataRow r in rows)
								{
									// Task rows carry the stored ID in the ID column, which lets
									// the grid row be traced back to its task.
									fgTasks.AddItem("\t" + r["PercentComplete"].ToString() + "%" + "\t" + r["Subject"].ToString());
									fgTasks[fgTasks.Rows.Count - 1,"ID"] = r["ID"];
									fgTasks.Rows[fgTasks.Rows.Count - 1].IsNode = true;
									fgTasks.Rows[fgTasks.Rows.Count - 1].Node.Level = 2;
									// Highlighting only applies to tasks last changed by someone
									// other than the current user. The user's own edits are never
									// emphasized.
									if ((System.Guid)r["ModifiedByID"] != User.UserID)
									{
										// A task flagged new for this user is shown bold and red.
										// Otherwise, a modification after the previous refresh is
										// shown bold only. Example: if LastTaskRefresh was set at
										// 09:00 and another user modified the task at 09:05, the
										// row turns bold on the next rebuild.
										if (Caltanex.ConvertEx.ToBool(r["isNew"]))
										{
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.Font = new Font(fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.FontFamily, fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.ForeColor = Color.Red;
										}
										else if (Caltanex.ConvertEx.ToDate(r["Modified"]) > this.LastTaskRefresh)
										{
											// The font here is built from the family name rather
											// than the FontFamily object used in the new-task
											// branch. Both yield a bold font of the same size.
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.Font = new Font(fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Name, fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
										}
									}
								}
							}
							// Administrator block, identical to the Worker block apart from the
							// Type value and the heading.
							rows = dtTasks.Select("CategoryID = '" + dr["ID"].ToString() + "' AND Type = 1");
							if(rows.Length > 0)
							{
								fgTasks.AddItem("\tTask Role: Administrator (" + rows.Length + ")");
								fgTasks.Rows[fgTasks.Rows.Count - 1].IsNode = true;
								fgTasks.Rows[fgTasks.Rows.Count - 1].Node.Level = 1;
								foreach(DataRow r in rows)
								{
									fgTasks.AddItem("\t" + r["PercentComplete"].ToString() + "%" + "\t" + r["Subject"].ToString());
									fgTasks[fgTasks.Rows.Count - 1,"ID"] = r["ID"];
									fgTasks.Rows[fgTasks.Rows.Count - 1].IsNode = true;
									fgTasks.Rows[fgTasks.Rows.Count - 1].Node.Level = 2;
									if ((System.Guid)r["ModifiedByID"] != User.UserID)
									{
										if (Caltanex.ConvertEx.ToBool(r["isNew"]))
										{
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.Font = new Font(fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.FontFamily, fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.ForeColor = Color.Red;
										}
										else if (Caltanex.ConvertEx.ToDate(r["Modified"]) > this.LastTaskRefresh)
										{
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.Font = new Font(fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Name, fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
										}
									}
								}
							}
							// Supervisor block, identical to the Worker block apart from the Type
							// value and the heading.
							rows = dtTasks.Select("CategoryID = '" + dr["ID"].ToString() + "' AND Type = 2");
							if(rows.Length > 0)
							{
								fgTasks.AddItem("\tTask Role: Supervisor (" + rows.Length + ")");
								fgTasks.Rows[fgTasks.Rows.Count - 1].IsNode = true;
								fgTasks.Rows[fgTasks.Rows.Count - 1].Node.Level = 1;
								foreach(DataRow r in rows)
								{
									fgTasks.AddItem("\t" + r["PercentComplete"].ToString() + "%" + "\t" + r["Subject"].ToString());
									fgTasks[fgTasks.Rows.Count - 1,"ID"] = r["ID"];
									fgTasks.Rows[fgTasks.Rows.Count - 1].IsNode = true;
									fgTasks.Rows[fgTasks.Rows.Count - 1].Node.Level = 2;
									if ((System.Guid)r["ModifiedByID"] != User.UserID)
									{
										if (Caltanex.ConvertEx.ToBool(r["isNew"]))
										{
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.Font = new Font(fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.FontFamily, fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.ForeColor = Color.Red;
										}
										else if (Caltanex.ConvertEx.ToDate(r["Modified"]) > this.LastTaskRefresh)
										{
											fgTasks.Rows[fgTasks.Rows.Count - 1].StyleNew.Font = new Font(fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Name, fgTasks.Rows[fgTasks.Rows.Count - 1].Style.Font.Size, FontStyle.Bold);
										}
									}
								}
							}
						}
					}
					// The stamp is advanced only when the whole loop completes. If anything throws
					// first, the old stamp stays, so the same changes are highlighted again on the
					// next rebuild.
					LastTaskRefresh = DateTime.UtcNow;
				}
				finally
				{
					// The reader is closed on both the success and failure paths.
					if (dr != null) dr.Close();
					// Edit and Delete are disabled after every rebuild, whether or not it
					// succeeded.
					btnTasksEdit.Enabled = false;
					btnTasksDelete.Enabled = false;
					// Rows are sized to their content before painting resumes, so the grid is
					// drawn once at its final layout.
					fgTasks.AutoSizeRows();
					fgTasks.Redraw = true;
				}
			}
		}
		#endregion
	}
}
