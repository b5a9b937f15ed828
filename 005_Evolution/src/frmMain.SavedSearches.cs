/*
 * Event handlers for the main window's reminders, saved searches, quick task entry, orders and
 * work orders. A named search is saved as one SearchDetails row per control of tabContacts with a
 * non-empty value, keyed by the control's Name. Opening a search reads those rows back and matches
 * them by name against the controls placed directly on each tab page, parsing each string with the
 * reverse of the format used when saving. Quick tasks depend on the NoNewTask flag, which the
 * grid's key handler sets and its after-edit handler reads and clears. All database writes go
 * through SQL strings built in this file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using System.Net.Mail;

namespace Evolution
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Edit, dismiss and snooze are enabled only while at least one reminder row is selected;
		/// fgReminders_Click repeats the same rule.
		/// </summary>
		private void fgReminders_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			btnReminderEdit.Enabled = fgReminders.Rows.Selected.Count > 0;
			btnReminderDismiss.Enabled = fgReminders.Rows.Selected.Count > 0;
			btnReminderSnooze.Enabled = fgReminders.Rows.Selected.Count > 0;
		}

		private void fgReminders_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click follows the edit button's state, so it does nothing when no row is
			// selected.
			if (btnReminderEdit.Enabled == true)
			{
				btnReminderEdit.RaiseClick();
			}
		}

		private void btnReminderDismiss_Click(object sender, System.EventArgs e)
		{
			// With ConfirmDeletions off, the rows are deleted without a prompt; otherwise only
			// after Yes.
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to dismiss this reminder?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref fgReminders, "Reminders");
				// A count of 1 means only row 0 is left, which the loops in this file treat as the
				// header, so the empty reminders bar is hidden.
				if (fgReminders.Rows.Count <= 1)
				{
					Toolbar.Bars["dwReminders"].Hide();
				}
			}
		}

		private void btnReminderSnooze_Click(object sender, System.EventArgs e)
		{
			// Snoozing needs a chosen item and a positive number of minutes. SnoozeTime is
			// computed once, so every selected reminder gets the same time; for example 15 at
			// 10:00 UTC gives 10:15:00 UTC.
			if (ttReminderSnooze.SelectedItem != null && ConvertEx.ToInt(ttReminderSnooze.Value) > 0)
			{
				DateTime SnoozeTime = DateTime.UtcNow.AddMinutes(Convert.ToDouble(ttReminderSnooze.Value));
				C1.Win.C1FlexGrid.Row Reminder;

				foreach (C1.Win.C1FlexGrid.Row Reminder_loopVariable in fgReminders.Rows.Selected)
				{
					Reminder = Reminder_loopVariable;
					// The reminder's ID comes from the row's UserData, and the time is written in
					// UTC as yyyy-MM-dd HH:mm:ss.
					SQLUtils.ExecuteCmd("UPDATE Reminders SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), Reminder = '" + SnoozeTime.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ID = '" + Reminder.UserData.ToString() + "'");
					// The row is removed only after its database update has run.
					fgReminders.RemoveItem(Reminder.Index);
				}
				if (fgReminders.Rows.Count <= 1)
				{
					Toolbar.Bars["dwReminders"].Hide();
				}
			}
		}

		private void btnOrderEdit_Click(object sender, System.EventArgs e)
		{
			frmAddOrder frm = new frmAddOrder(Common.FGID(ref fgOrders));
			frm.MdiParent = this;
			frm.Show();
		}

		/// <summary>
		/// A name equal to an existing item's display text, compared case-sensitively, prompts for
		/// overwrite. Yes reuses that search's GUID, while No cancels the whole save.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			bool findMatch = false;
			Guid gSearchID = Guid.Empty;

			foreach (Caltanex.ComboItem cboSearchLoopVariable in cboSearch.Items)
			{
				if (cboSearchLoopVariable.Value == cboSearch.Text)
				{
					if (MessageBox.Show(this, "There is already a search with the same name that you entered. Are you sure you wish to overwrite it?", "Overwrite Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						gSearchID = (Guid)cboSearchLoopVariable.Key;
						findMatch = true;
					}
					else
					{
						return;
					}
				}
			}
			if (findMatch)
			{
				// On overwrite the Searches row is kept and only its detail rows are replaced.
				SQLUtils.ExecuteCmd("DELETE FROM SearchDetails WHERE SearchID = '" + gSearchID + "'");
			}
			else
			{
				// A new name gets a fresh GUID and a new Searches row owned by the current user.
				gSearchID = Guid.NewGuid();
				SQLUtils.ExecuteCmd("INSERT INTO Searches (ID, UserID, Name, ModifiedByID) VALUES ('" + gSearchID + "', '" + User.UserID + "', '" + Utils.SQLSafeString(cboSearch.Text) + "', '" + User.UserID + "')");
			}

			// Each top-level control of tabContacts goes to SaveSearchItem, which descends into
			// Caltanex.Panel containers itself.
			foreach (Control ctl in tabContacts.Controls)
			{
				SaveSearchItem(ctl, gSearchID);
			}
			// The list is reloaded with only this user's searches, and the saved one is selected
			// again.
			Common.FillDropDownList(ref cboSearch, "Searches", "ID", "Name", "UserID = '" + User.UserID + "'");
			cboSearch.Value = gSearchID;
		}

		/// <summary>
		/// Turns one control into a string and stores it under the control's Name. Check boxes
		/// store CheckState as 0, 1 or 2, and radio buttons store True or False. Lists, property
		/// browsers and grids store entries passed to StringEx.Append with a pipe separator. Panels
		/// store nothing themselves; their children are processed instead.
		/// </summary>
		private void SaveSearchItem(Control ctl, Guid SearchID)
		{
			string ctrlVal = string.Empty;

			if (!(ctl is Caltanex.Panel))
			{
				if ((ctl is ComboBoxEx || ctl is DateCombo || ctl is ColorCombo || ctl is SearchCombo))
				{
					ctrlVal = ConvertEx.ToString(((ComboBoxBaseEx) ctl).Value);
				}
				else if (ctl is TextBoxEx)
				{
					ctrlVal = ((TextBoxEx) ctl).Text;
				}
				else
				{
					if (ctl is CheckBoxXP)
					{
						ctrlVal = Convert.ToInt32(((CheckBoxXP) ctl).CheckState).ToString();
					}
					else if (ctl is RadioButton)
					{
						ctrlVal = ((RadioButton) ctl).Checked.ToString();
					}
					else if (ctl is CheckedListBox)
					{
						ctrlVal = string.Empty;
						for (int index = 0; index <= ((CheckedListBox) ctl).Items.Count - 1; index++)
						{
							// Indeterminate items, the state set by clearCombo, are skipped and
							// not saved. Each saved entry is the item's key, a tab, then 1 or 0;
							// for example, a checked item without a key at index 2 gives 2, tab,
							// 1.
							if (((CheckedListBox) ctl).GetItemCheckState(index) == CheckState.Checked || ((CheckedListBox) ctl).GetItemCheckState(index) == CheckState.Unchecked)
							{
								// Items without a ComboItem key are identified by index, so
								// restoring them depends on the list keeping the same order.
								if (((CheckedListBox) ctl).Items[index] is Caltanex.ComboItem)
								{
									StringEx.Append(ref ctrlVal, ((Caltanex.ComboItem) ((CheckedListBox) ctl).Items[index]).Key.ToString() + "\t" + Convert.ToInt32(((CheckedListBox) ctl).GetItemChecked(index)).ToString(), "|");
								}
								else
								{
									StringEx.Append(ref ctrlVal, index.ToString() + "\t" + Convert.ToInt32(((CheckedListBox) ctl).GetItemChecked(index)).ToString(), "|");
								}
							}
						}
					}
					else if (ctl is PropertyBrowser)
					{
						//  This is a List Property Browser. Get all values from the DataTable property
						ctrlVal = string.Empty;
						PropertyBrowser lb = ctl as PropertyBrowser;
						DataTable dt = lb.ValuesTable;
						foreach (DataRow r in dt.Rows)
						{
							// One entry per ValuesTable row: the reference field, a tab, then the
							// value field.
							StringEx.Append(ref ctrlVal, r[lb.ValueReferenceField].ToString() + "\t" + r[lb.ValueField].ToString(), "|");
						}
					}
					else if (ctl is C1FlexGrid)
					{
						ctrlVal = string.Empty;
						C1FlexGrid fg = ctl as C1FlexGrid;
						//  This is a grid. Get all row values for the Product column and stick them in one field split by |
						for (int i = 1; i < fg.Rows.Count; i++)
						{
							if (!Validation.Empty(fg.Rows[i]["Product"]))
							{
								StringEx.Append(ref ctrlVal, fg.Rows[i]["Product"].ToString(), "|", false);
							}
						}
					}
					else
					{
						ctrlVal = string.Empty;
					}
				}
				// Empty values are not stored, so when the search is opened those controls keep
				// whatever they currently show.
				if (ctrlVal != string.Empty)
				{
					SQLUtils.ExecuteCmd("INSERT INTO SearchDetails (SearchID, ControlName, [Value], ModifiedByID) VALUES ('" + SearchID + "', '" + Utils.SQLSafeString(ctl.Name) + "', '" + Utils.SQLSafeString(ctrlVal) + "', '" + User.UserID + "')");
				}
			}
			else
			{
				foreach (Control ctln in ctl.Controls)
				{
					SaveSearchItem(ctln, SearchID);
				}
			}
		}

		private void cboSearch_TextChanged(object sender, System.EventArgs e)
		{
			// Saving needs a typed name.
			btnSave.Enabled = cboSearch.Text != string.Empty;
		}

		private void cboSearch_ValueChanged(object sender, System.EventArgs e)
		{
			// Open and delete need a saved search selected.
			btnOpen.Enabled = !cboSearch.IsNull;
			btnSearchDelete.Enabled = !cboSearch.IsNull;
		}

		/// <summary>
		/// Restores a saved search into the tab pages.
		/// </summary>
		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			SuspendLayout();
			// The detail rows are read for the GUID held in cboSearch.Value.
			DataTable SearchDetails = Utils.DataTable("SELECT * FROM SearchDetails WHERE SearchID = '" + cboSearch.Value + "'", con);
			try
			{
				// The foreach casts every tab page to Caltanex.Panel. Only the page's direct
				// controls are visited here and below.
				foreach (Caltanex.Panel p in tabContacts.TabPages)
				{
					for (int i = 0; i <= p.Controls.Count - 1; i++)
					{
						if (p.Controls[i] is CheckedListBox)
						{
							CheckedListBox clb = p.Controls[i] as CheckedListBox;
							for (int j = 0; j <= clb.Items.Count - 1; j++)
							{
								// Every list is reset to indeterminate first, so items absent from
								// the saved string end up indeterminate, as they were when saved.
								clb.SetItemCheckState(j, CheckState.Indeterminate);
							}
						}
					}
				}
				foreach (DataRow dr in SearchDetails.Rows)
				{
					foreach (Caltanex.Panel p in tabContacts.TabPages)
					{
						for (int i = 0; i <= p.Controls.Count - 1; i++)
						{
							if (p.Controls[i].Name == dr["ControlName"].ToString())
							{
								if (p.Controls[i] is TextBoxEx)
								{
									((TextBoxEx) p.Controls[i]).Text = dr["Value"].ToString();
								}
								else if ((p.Controls[i] is ComboBoxEx || p.Controls[i] is DateCombo || p.Controls[i] is ColorCombo || p.Controls[i] is SearchCombo))
								{
									((ComboBoxBaseEx) p.Controls[i]).Value = dr["Value"];
								}
								else if (p.Controls[i] is CheckBoxXP)
								{
									((CheckBoxXP) p.Controls[i]).CheckState = (CheckState) Convert.ToInt32(dr["Value"]);
								}
								else if (p.Controls[i] is RadioButton)
								{
									((RadioButton) p.Controls[i]).Checked = ConvertEx.ToBool(dr["Value"]);
								}
								else if (p.Controls[i] is CheckedListBox)
								{
									// Each pipe-separated entry splits on the tab into the key or
									// index, and then 1 or 0.
									string[] chkValues = dr["Value"].ToString().Split("|".ToCharArray());
									CheckedListBox cl = p.Controls[i] as CheckedListBox;
									foreach (string dv in chkValues)
									{
										string[] dvs = dv.Split("\t".ToCharArray());
										for (int j = 0; j <= cl.Items.Count - 1; j++)
										{
											// Matching uses the same key-or-index rule as saving,
											// and stops at the first matching item.
											if ((cl.Items[j] is Caltanex.ComboItem ? ((Caltanex.ComboItem) cl.Items[j]).Key.ToString() : j.ToString()) == dvs[0])
											{
												if (dvs[1] == "1")
												{
													cl.SetItemChecked(j, true);
													break;
												}
												else
												{
													cl.SetItemChecked(j, false);
													break;
												}
											}
										}
									}
								}
								else if (p.Controls[i] is C1FlexGrid)
								{
									C1FlexGrid fg = p.Controls[i] as C1FlexGrid;
									fg.Redraw = false;
									// Only row 0 is kept, and the Product DataMap is replaced so
									// names come only from this search's products.
									fg.Rows.Count = 1;
									fg.Cols["Product"].DataMap = null;
									fg.Cols["Product"].DataMap = new Caltanex.SQL.DataTableDictionary();
									string[] Values = dr["Value"].ToString().Split("|".ToCharArray());

									foreach (string c in Values)
									{
										if (!Validation.Empty(c))
										{
											C1.Win.C1FlexGrid.Row r = fg.Rows.Add();
											// Each entry must parse as a GUID, and its display
											// name is fetched from Products one query per row.
											r["Product"] = new Guid(c);
											((Caltanex.SQL.DataTableDictionary) fg.Cols["Product"].DataMap).Add(new Guid(c), Utils.Value("SELECT Name FROM Products WHERE ID = '" + c + "'", con));
										}
									}
									fg.Redraw = true;
								}
								else if (p.Controls[i] is PropertyBrowser)
								{
									PropertyBrowser lb = p.Controls[i] as PropertyBrowser;
									// The table is cleared and rebuilt from ref/value pairs, with
									// the reference parsed as a GUID; FillProperties then
									// refreshes the browser.
									lb.ValuesTable.Clear();
									string[] Values = dr["Value"].ToString().Split("|".ToCharArray());

									foreach (string c in Values)
									{
										string[] cValues = c.Split("\t".ToCharArray());
										DataRow r = lb.ValuesTable.NewRow();
										r[lb.ValueReferenceField] = new Guid(cValues[0]);
										r[lb.ValueField] = cValues[1];
										lb.ValuesTable.Rows.Add(r);
									}
									lb.FillProperties();
								}
							}
						}
					}
				}
			}
			finally
			{
                // The detail table is disposed even if parsing throws.
                if ((SearchDetails != null))
                    SearchDetails.Dispose();
			}
			ResumeLayout();
		}

		private void fgReminders_Click(object sender, System.EventArgs e)
		{
			btnReminderEdit.Enabled = fgReminders.Rows.Selected.Count > 0;
			btnReminderDismiss.Enabled = fgReminders.Rows.Selected.Count > 0;
			btnReminderSnooze.Enabled = fgReminders.Rows.Selected.Count > 0;
		}

		private void btnRolesClearAll_Click(object sender, System.EventArgs e)
		{
			// Clear all puts items into the indeterminate state rather than unchecked.
			clearCombo(clbRoles);
		}

		private void btnRolesSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectCombo(clbRoles);
		}



		private void niAlerts_BalloonClick(object sender, System.EventArgs e)
		{
            // Clicking the balloon raises the Show Task Pane menu item and then hides the tray
            // icon.
            Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems["mnuShowTaskPane"].RaiseClick();
			niAlerts.Visible = false;
		}

		private void btnWorkOrderEdit_Click(object sender, System.EventArgs e)
		{
			frmAddWorkOrder frm = new frmAddWorkOrder(Common.FGID(ref fgWorkOrders));
			frm.MdiParent = this;
			frm.Show();
		}

		private void fgWorkOrders_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Edit is enabled only when the first selected row has a non-empty ID cell.
			btnWorkOrderEdit.Enabled = fgWorkOrders.Rows.Selected.Count > 0 && ConvertEx.ToString(fgWorkOrders[fgWorkOrders.Rows.Selected[0].Index, "ID"]) != string.Empty;
		}

		private void fgWorkOrders_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnWorkOrderEdit.Enabled == true)
			{
				btnWorkOrderEdit.RaiseClick();
			}
		}

		private void fgTasks_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Only the Subject cell of row 1, the quick-entry row, can be edited. Both comparisons
			// are evaluated, since the operator is a non-short-circuit OR.
			if (e.Row != 1 | e.Col != fgTasks.Cols["Subject"].Index)
			{
				e.Cancel = true;
			}
			else if (ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT DefaultTaskCategoryID FROM Users WHERE ID = '" + User.UserID + "'", con)) == string.Empty)
			{
				e.Cancel = true;
			}
			else
			{
				// The gray placeholder text turns black while the user types.
				fgTasks.Rows[e.Row].Style.ForeColor = Color.Black;
			}
		}

		private void fgTasks_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// NoNewTask is set when Escape is pressed, so the placeholder is restored and no task
			// is created.
			if (NoNewTask)
			{
				fgTasks[e.Row, "Subject"] = "<Type Here to Enter Quick Task>";
				NoNewTask = false;
			}
			else
			{
				// Otherwise the row becomes a task using its pre-generated ID, with the default
				// category, priority 1, status 1, 0 percent, and today's date from getdate with
				// style 111, without a time.
				fgTasks.AutoSizeRow(e.Row);

				Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TASKS (ID, ModifiedByID, CategoryID, Subject, Priority, Status, PercentComplete, StartDate) VALUES('" + fgTasks[e.Row, "ID"].ToString() + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.Value("SELECT DefaultTaskCategoryID FROM Users WHERE ID = '" + User.UserID + "'", con).ToString() + "', '" + Caltanex.SQL.Utils.SQLSafeString(fgTasks[e.Row, "Subject"].ToString()) + "', 1, 1, 0, (convert(varchar,getdate(),111)))", con);
				// The creator is linked as Type 1 and flagged isNew.
				Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskUsers (TaskID, ModifiedByID, UserID, Type, isNew) VALUES ('" + fgTasks[e.Row, "ID"].ToString() + "', '" + User.UserID + "', '" + User.UserID + "', 1, 1)", con);
				// A fresh placeholder row with a new GUID is inserted at row 1, pushing the saved
				// task down to row 2.
				C1.Win.C1FlexGrid.Row row = fgTasks.Rows.Insert(1);
				row["PercentComplete"] = "0%";
				row["Subject"] = "<Type Here to Enter Quick Task>";
				row["ID"] = Guid.NewGuid();
				row.Style = null;
				row.StyleNew.ForeColor = Color.Gray;
			}
		}

		private void fgTasks_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
		{
			// Escape flags the edit as cancelled and ends it at once; any other key clears the
			// placeholder so typing starts on an empty cell.
			if (e.KeyCode == Keys.Escape)
			{
				NoNewTask = true;
				fgTasks.FinishEditing();
			}
			else if (fgTasks[e.Row, "Subject"].ToString() == "<Type Here to Enter Quick Task>")
			{
				fgTasks[e.Row, "Subject"] = "";
			}
		}

		private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only plain Ctrl+T opens a new task; Shift or Alt cancels the shortcut.
			if (e.Control && e.KeyCode == Keys.T && !e.Shift && !e.Alt)
			{
				btnTasksNew.RaiseClick();
			}
		}

		private void niIncidents_BalloonClick(object sender, System.EventArgs e)
		{
            Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems["mnuShowTaskPane"].RaiseClick();
            niIncidents.Visible = false;
		}


		private void fgOrders_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Edit and fulfil need the first selected row to be a child node; level 0 rows are
			// group rows.
			btnOrderEdit.Enabled = fgOrders.Rows.Selected.Count > 0 && fgOrders.Rows.Selected[0].Node.Level > 0;
			btnOrderFulfill.Enabled = fgOrders.Rows.Selected.Count > 0 && fgOrders.Rows.Selected[0].Node.Level > 0;
		}

		private void fgOrders_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click fulfils the order rather than editing it.
			if (btnOrderFulfill.Enabled == true)
			{
				btnOrderFulfill.RaiseClick();
			}
		}

		private void btnOrderFulfill_Click(object sender, System.EventArgs e)
		{
			// Rows already marked Assigned skip the check. Otherwise the order must still be in
			// one of the user's warehouses and meet its FullFillmentDirections rule. A stocked
			// line is an unfulfilled detail whose Units are at most the warehouse's Quantity. Rule
			// 0 needs any stocked line, rule 2 needs every line with inventory to be stocked, and
			// rule 1 needs at least MinPerShipment stocked lines or all of them. For example,
			// under rule 1 with MinPerShipment 3, 2 stocked lines of 5 fail and 3 of 5 pass.
			if (!ConvertEx.ToBool(fgOrders.Rows.Selected[0]["Assigned"]))
			{
				using (DataTable assignedOrderValidate = Utils.DataTable("SELECT MemberOrders.ID FROM MemberOrders INNER JOIN UserWarehouses ON MemberOrders.WarehouseID = UserWarehouses.WarehouseID INNER JOIN CompanyDivisions ON MemberOrders.CompanyDivisionID = CompanyDivisions.ID WHERE ((FullFillmentDirections = 0 AND EXISTS (SELECT MemberOrderDetails.ID FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity)) OR (FullFillmentDirections = 2 AND (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity) = (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID)) OR FullFillmentDirections = 1 and ((SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity) >= CompanyDivisions.MinPerShipment OR (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity) = (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID))) AND MemberOrders.ID = '" + Common.FGID(ref fgOrders) + "' AND UserWarehouses.UserID = '" + User.UserID + "' ORDER BY OrderDate", con))
				{
					// No matching row means the order cannot be taken by this user now, so the
					// wizard is not opened.
					if (assignedOrderValidate.Rows.Count == 0)
					{
                        MessageBox.Show(this, "The order that you have selected to assign to yourself has been assigned to another user since the last time you refreshed your Outstanding Orders List. Please refresh your list and try another.");
                        return;
					}
				}
			}

			// The order notification icon is hidden before the wizard opens.
			niOrders.Visible = false;
            
            frmWizardOrderFulfillment fulFill = new frmWizardOrderFulfillment(Common.FGID(ref fgOrders));
			fulFill.MdiParent = this;
			fulFill.Show();
		}

		private void Toolbar_EnterCustomize(object sender, System.EventArgs e)
		{
			// The sender is treated as a Form, and the first tab page of the first TabControl
			// among its direct controls is removed.
			Form frm = sender as Form;

			foreach (Control ctl in frm.Controls)
			{
				if (ctl is System.Windows.Forms.TabControl)
				{
					((System.Windows.Forms.TabControl) ctl).TabPages.RemoveAt(0);
					break;
				}
			}
		}
	}
}
