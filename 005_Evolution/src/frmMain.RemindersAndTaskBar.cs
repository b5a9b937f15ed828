/*
 * Polls the database on a timer for tasks, support incidents and orders that other users have
 * changed, raises a tray balloon when an ID appears that has not been seen before, and redraws the
 * matching dock panel. Each category has its own ID list (alNewTasks, alNewIncidents, alNewOrders)
 * and its own timestamp (LastChecked, LastCheckedIncidents, LastCheckedOrders); a timestamp moves
 * forward only in a tick that found a new ID. The same partial class manages the "dwTasks" dock
 * bar. Toolbar_ContainerLoadControl attaches a panel to each dock container, DisplayTaskBar shows,
 * hides or selects the bar, and RefreshTaskBar reloads whichever panel is passed to it. A set of
 * small handlers clears or selects every entry in a filter list through clearCombo and
 * SelectCombo.
 */
#region Namespace
namespace Evolution {
	#region Uses
	using System;
	using System.Data;
	using Microsoft.Win32;
	using System.Runtime.InteropServices;
	using System.Data.SqlClient;
	using Caltanex;
	using Caltanex.SQL;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Resources;
	using System.Web;
	using System.Windows.Forms;
	#endregion
    public partial class frmMain : System.Windows.Forms.Form {
		#region Implementation
		#region opbProjects -> OpenProject
		/// <summary>
		/// Each click creates a new frmProjects instance as an MDI child of this form, so repeated
		/// clicks open several windows.
		/// </summary>
		private void btnProjectsNew_Click(object sender, System.EventArgs e) {
			frmProjects f = new frmProjects();
			f.MdiParent = this;
			f.Show();
		} 
		#endregion
		#region tReminders_Tick
		/// <summary>
		/// The three polls are independent. Each has its own try with an empty catch, so a failing
		/// query or a bad cast skips that category without a message, and the later polls and the
		/// alert block still run. DisplayReminders runs first on every tick, whatever the polls
		/// return.
		/// </summary>
		private void tReminders_Tick(object sender, System.EventArgs e) {
			DisplayReminders();
			bool flagSend = false;
			Guid taskID;
			DataTable dt;
			try {
				// Returns tasks linked to this user through TaskUsers that someone else changed
				// after LastChecked. The ModifiedByID test leaves out the user's own edits.
				// DISTINCT folds repeated TaskUsers rows for the same task into one row.
				using (SqlCommand cmd = new SqlCommand("SELECT DISTINCT Tasks.ID AS TaskID FROM Tasks INNER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE TaskUsers.UserID = @UserID AND Tasks.Modified > @LastChecked AND Tasks.ModifiedByID <> @UserID", con)) {
					cmd.Parameters.AddWithValue("@UserID", User.UserID);
					cmd.Parameters.AddWithValue("@LastChecked", LastChecked);
					using (dt = new DataTable()) {
						using (SqlDataAdapter da = new SqlDataAdapter(cmd)) {
							da.Fill(dt);
						}
						foreach (DataRow dr in dt.Rows) {
							// A row whose TaskID is not a Guid throws here, which ends the loop
							// and the rest of this poll inside the empty catch.
							taskID = (Guid)dr["TaskID"];
							// alNewTasks keeps every task ID already alerted, and only a
							// first-seen ID raises the alert. For example, if task A was alerted
							// in an earlier tick and this query returns A and B, only B sets
							// flagSend.
							if (alNewTasks.Contains(taskID) == false) {
								flagSend = true;
								alNewTasks.Add(taskID);
							}
						}
						// The redraw depends on the row count, not on flagSend. Because
						// LastChecked does not move when nothing new is found, rows that are
						// already known keep matching, and the tasks panel is redrawn on every
						// tick while it is the selected tab.
						if (dt.Rows.Count > 0) {
							// The is-test guards the cast on the next line. The panel is redrawn
							// only when the selected dock tab is a container that hosts pnlTasks.
							if (Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab] is DevComponents.DotNetBar.DockContainerItem) {
								if (((DevComponents.DotNetBar.DockContainerItem)Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab]).Control == pnlTasks) {
									DisplayTasks();
								}
							}
						}
					}
				}
			} catch { }
			bool flagIncidents = false;
			Guid incidentID;
			DataTable dtIncidents;
			try {
				// Skipped unless the user has NotifyIncident set and holds the "DockIncidents"
				// permission. In that case flagIncidents stays false and no incident alert is
				// shown.
				if (User.NotifyIncident && Common.ReturnSecurityPermission("DockIncidents")) {
					// A NULL UserID counts as an incident for everyone, so unassigned contacts
					// changed by another user alert every user who has incident notifications
					// enabled.
					using (SqlCommand cmd = new SqlCommand("SELECT DISTINCT ID AS IncidentID FROM MemberContacts WHERE ((UserID = @UserID) OR (UserID IS NULL)) AND " +
						"(MemberContacts.Modified > @LastCheckedIncidents) AND (MemberContacts.ModifiedByID <> @UserID)", con)) {
						cmd.Parameters.AddWithValue("@UserID", User.UserID);
						cmd.Parameters.AddWithValue("@LastCheckedIncidents", LastCheckedIncidents);
						using (dtIncidents = new DataTable()) {
							using (SqlDataAdapter da = new SqlDataAdapter(cmd)) {
								da.Fill(dtIncidents);
							}
							foreach (DataRow dr in dtIncidents.Rows) {
								incidentID = (Guid)dr["IncidentID"];
								if (alNewIncidents.Contains(incidentID) == false) {
									flagIncidents = true;
									alNewIncidents.Add(incidentID);
								}
							}
							if (dtIncidents.Rows.Count > 0) {
								if (Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab] is DevComponents.DotNetBar.DockContainerItem) {
									if (((DevComponents.DotNetBar.DockContainerItem)Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab]).Control == pnlContactHistory) {
										DisplayIncidents();
									}
								}
							}
						}
					}
				}
			} catch { }
			bool flagOrders = false;
			Guid orderID;
			DataTable dtOrders;
			try {
				if (User.NotifyOrder && Common.ReturnSecurityPermission("DockOutstandingOrders")) {
					// The FullFillmentDirections branches decide when an order is ready. With 0, a
					// single line the warehouse stock can cover is enough. With 2, every stocked
					// line must be unfulfilled and covered. With 1, the count of coverable lines must
					// reach CompanyDivisions.MinPerShipment or satisfy the same all-lines test.
					// For example, with MinPerShipment 3, an order with 2 coverable lines out of 5
					// stocked lines does not qualify under 1. The join on UserWarehouses limits
					// results to warehouses linked to the current user.
					using (SqlCommand cmd = new SqlCommand("SELECT MemberOrders.ID FROM MemberOrders INNER JOIN UserWarehouses ON MemberOrders.WarehouseID = UserWarehouses.WarehouseID INNER JOIN CompanyDivisions " +
														"ON MemberOrders.CompanyDivisionID = CompanyDivisions.ID WHERE ((FullFillmentDirections = 0 AND EXISTS (SELECT MemberOrderDetails.ID FROM Inventory "+
														"INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID " +
														"AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity)) OR " +
														"(FullFillmentDirections = 2 AND (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID " +
														"WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= "+
														"Inventory.Quantity) = (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE "+ 
														"MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID" +
														")) OR FullFillmentDirections = 1 and ((SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON " +
														"Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND MemberOrderDetails.MemberOrderID = MemberOrders.ID AND "+
														"Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= Inventory.Quantity) >= CompanyDivisions.MinPerShipment OR " +
														"(SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE FulFilledByID IS NULL AND " +
														"MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID AND MemberOrderDetails.Units <= " +
														"Inventory.Quantity) = (SELECT COUNT(*) FROM Inventory INNER JOIN MemberOrderDetails ON Inventory.ProductID = MemberOrderDetails.ProductID WHERE " +
														"MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Inventory.WarehouseID = MemberOrders.WareHouseID" +
														"))) AND MemberOrders.CompanyDivisionID = @CompanyDivisionID AND (MemberOrders.Modified > @LastCheckedOrders" + 
														" OR EXISTS (SELECT MemberOrderDetails.ID FROM MemberOrderDetails WHERE MemberOrderDetails.MemberOrderID = MemberOrders.ID AND Modified > @LastCheckedOrders)) AND " +
														"UserWarehouses.UserID = @UserID ORDER BY OrderDate", con)) {
						// Results are limited to the user's company division. The
						// @LastCheckedOrders test accepts a change to the order row or to any of
						// its detail lines. The query has no DISTINCT, and any repeated order IDs
						// are filtered out by the Contains check below.
						cmd.Parameters.AddWithValue("@CompanyDivisionID", User.CompanyDivisionID);
						cmd.Parameters.AddWithValue("@LastCheckedOrders", LastCheckedOrders);
						cmd.Parameters.AddWithValue("@UserID", User.UserID);
						using (dtOrders = new DataTable()) {
							using (SqlDataAdapter da = new SqlDataAdapter(cmd)) {
								da.Fill(dtOrders);
							}
							foreach (DataRow dr in dtOrders.Rows) {
								// The order query returns its key as "ID", not under an alias like
								// the other two queries, so the column name here must match it.
								orderID = (Guid)dr["ID"];
								if (alNewOrders.Contains(orderID) == false) {
									flagOrders = true;
									alNewOrders.Add(orderID);
								}
							}
							// Same selected-tab test as the other two polls, this time against
							// pnlOutstandingOrders.
							if (dtOrders.Rows.Count > 0) {
								if (Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab] is DevComponents.DotNetBar.DockContainerItem) {
									if (((DevComponents.DotNetBar.DockContainerItem)Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab]).Control == pnlOutstandingOrders) {
										DisplayOrders();
									}
								}
							}
						}
					}
				}
			} catch { }
			// Alerts are raised only after all three polls have finished. The balloon timeout is
			// 30000 ms. When the bar is visible, DisplayTasks runs again even if it already ran
			// above during this tick.
			if (flagSend == true) {
				this.niAlerts.Visible = true;
				this.niAlerts.ShowBalloon("New/Modifed Task Alert", "There are New/Modified Tasks for you to Review.", NotifyInfoFlags.Info, 30000);
				if (Toolbar.Bars["dwTasks"].Visible == true) {
					DisplayTasks();
				}
				// The window advances only in a tick that found a new task, so changes keep being
				// picked up across quiet ticks until something new appears.
				LastChecked = DateTime.UtcNow;
			}
			if (flagIncidents == true) {
				this.niIncidents.Visible = true;
				this.niIncidents.ShowBalloon("New/Modifed Support Incident Alert", "There are New/Modified Support Incidents for you to Review.", NotifyInfoFlags.Info, 30000);
				if (Toolbar.Bars["dwTasks"].Visible == true) {
					DisplayIncidents();
				}
				LastCheckedIncidents = DateTime.UtcNow;
			}
			// Unlike tasks and incidents, new orders only show a balloon and move the timestamp
			// forward; the orders panel is not refreshed from this block.
			if (flagOrders == true) {
				this.niOrders.Visible = true;
				this.niOrders.ShowBalloon("New Unassigned Order Ready", "There is one or more New Unassigned Orders ready for fulfillment.", NotifyInfoFlags.Info, 30000);
				LastCheckedOrders = DateTime.UtcNow;
			}
		} 
		#endregion
		#region opbContacts -> CategoryClearAll
		/// <summary>
		/// Each ClearAll and SelectAll handler from here down passes its own checked list to
		/// clearCombo or SelectCombo. When adding a filter list, add one pair of handlers that
		/// follows this pattern.
		/// </summary>
		private void btnContactCategoryClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbContactCategories);
		} 
		#endregion
		#region opbContacts -> CategorySelectAll
		private void btnContactCategorySelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbContactCategories);
		} 
		#endregion
		#region opbContacts -> ManagerClearAll
		private void btnContactManagerClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbContactManagers);
		} 
		#endregion
		#region opbContacts -> ManagerSelectAll
		private void btnContactManagerSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbContactManagers);
		} 
		#endregion
		#region opbContacts -> OwnerClearAll
		private void btnContactOwnerClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbContactOwners);
		} 
		#endregion
		#region opbContacts -> OwnerSelectAll
		private void btnContactOwnerSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbContactOwners);
		} 
		#endregion
		#region opbContacts -> TerritoryClearAll
		private void btnContactTerritoryClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbContactTerritory);
		} 
		#endregion
		#region opbContacts -> TerritorySelectAll
		private void btnContactTerritorySelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbContactTerritory);
		} 
		#endregion
		#region opbContacts -> OfficeTypeClearAll
		private void btnOfficeTypeClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbOfficeType);
		} 
		#endregion
		#region opbContacts -> OfficeTypeSelectAll
		private void btnOfficeTypeSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbOfficeType);
		} 
		#endregion
		#region opbContacts -> EnquiryMethodClearAll
		private void btnEnquiryMethodClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbEnquiryMethods);
		} 
		#endregion
		#region opbContacts -> EnquiryMethodSelectAll
		private void btnEnquiryMethodSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbEnquiryMethods);
		} 
		#endregion
		#region opbContacts -> SourcesClearAll
		private void btnSourcesClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbSources);
		} 
		#endregion
		#region opbContacts -> SourcesSelectAll
		private void btnSourcesSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbSources);
		} 
		#endregion
		#region DisplayTaskCategoryList
		/// <summary>
		/// The task, appointment, web access and assigned-to filters follow the same pair pattern
		/// as the contact filters above.
		/// </summary>
		private void btnTaskCategoriesClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbTaskCategories);
		} 
		#endregion
		#region DisplayTaskCategoryList
		private void btnTaskCategoriesSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbTaskCategories);
		} 
		#endregion
		#region DisplayAppointmentCategoryList
		private void btnAppointmentCategoriesClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbAppointmentCategories);
		} 
		#endregion
		#region DisplayAppointmentCategoryList
		private void btnAppointmentCategoriesSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbAppointmentCategories);
		} 
		#endregion
		#region DisplayWebAccessTypeList
		private void btnWebAccessTypesClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbWebAccessTypes);
		} 
		#endregion
		#region DisplayWebAccessTypeList
		private void btnWebAccessTypesSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbWebAccessTypes);
		} 
		#endregion
		#region DisplayTaskAssignedToList
		private void btnTaskAssignedToClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(clbTaskAssignedTo);
		} 
		#endregion
		#region DisplayTaskAssignedToList
		private void btnTaskAssignedToSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(clbTaskAssignedTo);
		} 
		#endregion
		#region tAutoLogout_Tick
		/// <summary>
		/// Logs out by raising a click on the "mnuLogout" toolbar item, so the normal logout
		/// handler runs. Every tick of this timer triggers the logout again.
		/// </summary>
		private void tAutoLogout_Tick(object sender, System.EventArgs e) {
			this.Toolbar.GetItem("mnuLogout").RaiseClick();
		} 
		#endregion
		#region Toolbar_ContainerLoadControl
		/// <summary>
		/// Attaches the matching panel to a dock container when the toolbar asks it to load its
		/// control, and makes that panel visible. A sender that is not a BaseItem is ignored, and
		/// container names that are not listed fall through without any effect.
		/// </summary>
		private void Toolbar_ContainerLoadControl(object sender, System.EventArgs e) {
			DevComponents.DotNetBar.BaseItem ci = (sender as DevComponents.DotNetBar.BaseItem);
			if (ci == null) {
				return;
			}
			// dci is null when the item is not a DockContainerItem. Every listed case assigns
			// dci.Control, so the names listed below must belong to DockContainerItems.
			DevComponents.DotNetBar.DockContainerItem dci = (ci as DevComponents.DotNetBar.DockContainerItem);
			string name = ci.Name;

			switch (name) {
				case "dcHelp":
					dci.Control = pnlHelp;
					dci.AutoExpand = false;
					pnlHelp.Visible = true;
					break;
				case "dcTasks":
					dci.Control = pnlTasks;
					dci.AutoExpand = false;
					pnlTasks.Visible = true;
					break;
				case "dcProjects":
					dci.Control = pnlProjects;
					dci.AutoExpand = false;
					pnlProjects.Visible = true;
					break;
				case "dcAppointments":
					dci.Control = pnlAppointments;
					dci.AutoExpand = false;
					pnlAppointments.Visible = true;
					break;
				case "dcSupport":
					dci.Control = pnlContactHistory;
					dci.AutoExpand = false;
					pnlContactHistory.Visible = true;
					break;
				case "dcFlaggedEmail":
					dci.Control = pnlEmail;
					dci.AutoExpand = false;
					pnlEmail.Visible = true;
					break;
				case "dcAdvancedSearch":
					dci.Control = pnlAdvancedSearch;
					dci.AutoExpand = false;
					pnlAdvancedSearch.Visible = true;
					// Loading the advanced search container also sets tabContacts to a fixed
					// height of 300.
					this.tabContacts.Height = 300;
					break;
				case "dcExpenseReports":
					dci.Control = pnlExpenses;
					dci.AutoExpand = false;
					pnlExpenses.Visible = true;
					break;
				// This case does not set AutoExpand, so the reminders container keeps whatever
				// value it already has.
				case "dcReminders":
					dci.Control = pnlReminders;
					pnlReminders.Visible = true;
					break;
				case "dcOutstandingOrders":
					dci.Control = pnlOutstandingOrders;
					pnlOutstandingOrders.Visible = true;
					dci.AutoExpand = false;
					break;
				case "dcWorkOrders":
					dci.Control = pnlOpenWorkOrders;
					dci.AutoExpand = false;
					pnlOpenWorkOrders.Visible = true;
					break;
			}

		} 
		#endregion
		/// <summary>
		/// Reloads the content of a dock panel, chosen by the panel's Name. A null panel returns at
		/// once, and names that are not listed do nothing, so a new panel needs both a case here
		/// and one in Toolbar_ContainerLoadControl.
		/// </summary>
		private void RefreshTaskBar(Control pnl) {
			if (pnl == null) {
				return;
			}
			string name = pnl.Name;
			Guid guidTopic;

			switch (name) {
				// HelpID is used only once. It is copied and reset to Guid.Empty before ShowHelp
				// runs, so a later refresh of pnlHelp passes an empty topic and does not reopen
				// the previous one.
				case "pnlHelp":
					guidTopic = HelpID;
					HelpID = Guid.Empty;
					ShowHelp(guidTopic);
					break;
				case "pnlTasks":
					DisplayTasks();
					break;
				case "pnlProjects":
					DisplayProjects();
					break;
				case "pnlAppointments":
					DisplayAppointments();
					break;
				case "pnlContactHistory":
					DisplayIncidents();
					break;
				case "pnlEmail":
					DisplayEmails();
					break;
				case "pnlAdvancedSearch":
					// Resets the advanced search form before it is filled again. The search
					// collections are cleared, the property grids are refilled, the grid is cut
					// back to one row, the panel's controls are cleared, and every scope option is
					// set to company. FillAdvancedSearch runs last so that it fills the cleared
					// controls.
					CustomDataSearch.Clear();
					AttributeSearch.Clear();
					pbContactCustom.FillProperties();
					pbAttributes.FillProperties();
					this.fgProductsOwned.Rows.Count = 1;
					Windows.WindowLayout.ClearControls(pnlAdvancedSearch);
					optCompanyAppointments.Checked = true;
					optTasksCompany.Checked = true;
					optPersonnelCompany.Checked = true;
					optIncidentsCompany.Checked = true;
					FillAdvancedSearch();
					break;
				case "pnlExpenses":
					DisplayExpenseReports();
					break;
				case "pnlOutstandingOrders":
					DisplayOrders();
					break;
				case "pnlOpenWorkOrders":
					DisplayWorkOrders();
					break;
			}
		}
		/// <summary>
		/// The mnuTasks item toggles the dock bar: if it is visible it is hidden and nothing is
		/// reloaded. Any other item selects the tab that shows its panel and copies its caption and
		/// image onto the bar and mnuTasks. The image copy casts Item to ButtonItem, so only ButtonItems
		/// may be passed.
		/// </summary>
		private void DisplayTaskBar(DevComponents.DotNetBar.BaseItem Item, Caltanex.Panel pnl) {
			// The item is compared by reference with the toolbar's mnuTasks item, so only that
			// exact item takes the toggle path.
			if (Item == this.Toolbar.GetItem("mnuTasks")) {
				if (Toolbar.Bars["dwTasks"].Visible == true) {
					Toolbar.Bars["dwTasks"].Visible = false;
					Toolbar.Bars["dwTasks"].RecalcLayout();
					return;
				} else {
					((DevComponents.DotNetBar.DockContainerItem)Toolbar.GetItem("ccTasks")).Tag = "mnuTaskTasksDue";
					Toolbar.Bars["dwTasks"].Visible = true;
					Toolbar.Bars["dwTasks"].RecalcLayout();
				}
			} else {
				// Each entry in Items is cast to DockContainerItem, so any other item type on this
				// bar throws. If several containers host pnl, the last one wins. If none does, the
				// selected tab does not change.
				foreach (DevComponents.DotNetBar.DockContainerItem dci in Toolbar.Bars["dwTasks"].Items) {
					if (dci.Control == pnl) {
						Toolbar.Bars["dwTasks"].SelectedDockTab = Toolbar.Bars["dwTasks"].Items.IndexOf(dci.Name);
					}
				}
				// pnlCurrent records the panel the bar now shows.
				pnlCurrent = pnl;
				Toolbar.Bars["dwTasks"].Text = Item.Text;
				Toolbar.GetItem("mnuTasks").Text = Item.Text;
				((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuTasks")).Image = ((DevComponents.DotNetBar.ButtonItem)Item).Image;
				Toolbar.Bars["dwTasks"].Visible = true;
				Toolbar.Bars["dwTasks"].RecalcLayout();
			}
			// When UserID is empty, the bar is still shown or switched but the panel is not
			// reloaded. After the toggle path shows the bar, this reload uses whatever panel the
			// caller passed in.
			if (User.UserID == Guid.Empty) {
				return;
			}
			RefreshTaskBar(pnl);
		}
		#endregion
	}
}
#endregion
