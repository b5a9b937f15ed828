/*
 * Reconciles a user's edited DataTable with what its DataAdapter now reads from the database. The
 * constructor fills a second table through the adapter, matches rows by ID and sorts each
 * differing column three ways: taken silently from the database, kept silently from the user, or
 * shown as a true conflict to decide. Each record becomes a level-0 grid node holding its ID, and
 * each column a level-1 node holding its name and two Accept flags. Save sends the Accept Yours
 * columns back in one UPDATE per record, then passes what remains to the adapter. When nothing
 * needs a choice, Load saves at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.Text;

namespace Evolution
{
	/// <summary>
	/// Form to display row-level data conflicts.  By design, you don't lose all your edits,
	/// you just have to tell the system which fields you want to save.
	/// </summary>
	internal class frmRowConflict : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private Caltanex.HiButton btnCancel;
		private Caltanex.HiButton btnSave;
		private System.ComponentModel.Container components = null;
		private C1.Win.C1FlexGrid.C1FlexGrid fgConflicts;
		private System.Data.DataTable dt;
		private System.Data.DataRow rowNew;	
		private System.Data.SqlClient.SqlDataAdapter da;
		/// <summary>
		/// Stays true only while no record needs the user; the constructor clears it for a true
		/// conflict or for a record deleted by someone else, and Load reads it to decide whether to
		/// save without showing the grid.
		/// </summary>
		private bool isReady = true;
		
		#region constructors

		/// <summary>
		/// dt holds the user's pending edits and must have an ID column; da must fill the same
		/// table's current database state; RowFieldID names the column whose value labels each
		/// record, and when it is null every record node is hidden.
		/// </summary>
		public frmRowConflict(DataTable dt, ref System.Data.SqlClient.SqlDataAdapter da, string RowFieldID)
		{
			bool bFirst = false;
			int rowLast = 0;
			
			InitializeComponent();
			this.SuspendLayout();

			// Rows.Find on both tables needs a primary key, so a table without one is keyed on its
			// ID column.
			if(dt.PrimaryKey == null || dt.PrimaryKey.Length == 0)
				dt.PrimaryKey = new DataColumn[]{dt.Columns["ID"]};

			this.dt = dt;

			// Save the current DataAdapter so that we can use it to populate the record with
			// those values.
			this.da = da;

			// Save a copy of dt fetch by the DataAdapter
			System.Data.DataTable dtNew = new DataTable();
			// dtNew is what the database holds now, set against each row's Original version (what
			// the user started from) and its current version (what the user made it).
			da.Fill(dtNew);
			DataColumn[] keys = new DataColumn[]{dtNew.Columns["ID"]};
			dtNew.PrimaryKey = keys;

			// Populate control with conflicts
			fgConflicts.Redraw = false;
			// Keeps only the header row, dropping the rows the designer creates.
			fgConflicts.Rows.Count = 1;
			// turn off grid outline bar
			fgConflicts.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
			// row level
			
			foreach(DataRow r in dt.Rows)
			{  
				// Deleted rows are skipped here, since their current values cannot be read.
				if(r.RowState != DataRowState.Deleted)
				{
					try 
					{
						r.BeginEdit();
						// A null rowNew means the record is no longer in the database.
						rowNew = dtNew.Rows.Find(r["ID"]);
						// A record that the user changed and another user deleted is listed as deleted: Save
						// adds it again with all of the user's fields, as a new row.
						bFirst = rowNew == null && r.RowState == DataRowState.Modified;
						if(bFirst)
						{
							r.AcceptChanges();
							r.SetAdded();
							isReady = false;
						}
						// With a label column, the text before the tab goes into Your Change, and
						// for a record deleted elsewhere "(Deleted)" lands in Their Change.
						if(RowFieldID == null)
							fgConflicts.AddItem(" ");
						else
							fgConflicts.AddItem(ConvertEx.ToString(r[RowFieldID]) + (bFirst ? "\t(Deleted)" : ""));

						// The record's ID as UserData lets Save find the DataRow again; level 0
						// marks it as the parent of the column nodes that follow it.
						fgConflicts.Rows[fgConflicts.Rows.Count - 1].UserData = r["ID"];
						fgConflicts.Rows[fgConflicts.Rows.Count - 1].IsNode = true;
						fgConflicts.Rows[fgConflicts.Rows.Count - 1].Node.Level = 0;
						rowLast = fgConflicts.Rows.Count - 1;
					
						foreach(DataColumn c in dt.Columns)
						{	// col level
							// A new row, including one just re-added above, has nothing to compare
							// against, so every column, ID and the stamp columns included, gets a
							// hidden node already marked Accept Yours.
							if(r.RowState == DataRowState.Added)  
							{
								fgConflicts.Rows.Add();
								fgConflicts[fgConflicts.Rows.Count - 1, "AcceptYours"] = true;   
								fgConflicts.Rows[fgConflicts.Rows.Count - 1].Visible = false;
								fgConflicts.Rows[fgConflicts.Rows.Count - 1].UserData = c.ColumnName; // need ColumnName
								fgConflicts.Rows[fgConflicts.Rows.Count - 1].IsNode = true;
								fgConflicts.Rows[fgConflicts.Rows.Count - 1].Node.Level = 1;
							}
							else // compare
							{
								// Only columns whose current value differs from the database are
								// considered, and ID and the modified stamps are never offered;
								// equal columns get no node, so Save does not write them.
								if( c.ColumnName.ToUpper() != "MODIFIED" && 
									c.ColumnName.ToUpper() != "ID" &&
									c.ColumnName.ToUpper() != "MODIFIEDBY" &&
									!Validation.Compare(r[c.ColumnName], rowNew[c.ColumnName]))
								
								{
									// Case one: the user left the column as it was, but the
									// database moved on. Example: Original 5, current 5, database
									// 7, so r takes 7 and a hidden node records Accept Theirs.
									if(Validation.Compare(r[c.ColumnName, System.Data.DataRowVersion.Original], r[c.ColumnName]) &&
										(!Validation.Compare(r[c.ColumnName, System.Data.DataRowVersion.Original], rowNew[c.ColumnName]) ||
										Validation.Compare(r[c.ColumnName], rowNew[c.ColumnName])))  // user didn't modify it
									{
										r[c.ColumnName] = rowNew[c.ColumnName];  // fast forward
										fgConflicts.Rows.Add();
										fgConflicts[fgConflicts.Rows.Count - 1, "AcceptTheirs"] = true;
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].Visible = false;
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].UserData = c.ColumnName; // need ColumnName
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].IsNode = true;
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].Node.Level = 1;
									}
									else if (!Validation.Compare(r[c.ColumnName, System.Data.DataRowVersion.Original], r[c.ColumnName]) &&                         // True conflict
										     !Validation.Compare(r[c.ColumnName, System.Data.DataRowVersion.Original],  rowNew[c.ColumnName]))					
									{
										// Case two, a true conflict: user and database both
										// changed the column from Original, to different values
										// (Original 5, yours 6, theirs 7). A visible row shows
										// both values, with (None) for null, and neither box is
										// checked, so Save refuses until the user picks one.
										if(Validation.Null(r[c.ColumnName]))
										{
											if(Validation.Null(rowNew[c.ColumnName]))
												fgConflicts.AddItem("(None)" + "\t" + "(None)");
											else
												fgConflicts.AddItem("(None)" + "\t" + rowNew[c.ColumnName].ToString());

										}
										else 
										{
											if(Validation.Null(rowNew[c.ColumnName]))
												fgConflicts.AddItem(ConvertEx.ToString(r[c.ColumnName]) + "\t" + "(None)");
											else
												fgConflicts.AddItem(ConvertEx.ToString(r[c.ColumnName]) + 
													"\t" + ConvertEx.ToString(rowNew[c.ColumnName]));
												
										}
								
										fgConflicts[fgConflicts.Rows.Count - 1, "AcceptTheirs"] = false;
										fgConflicts[fgConflicts.Rows.Count - 1, "AcceptYours"] = false;
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].UserData = c.ColumnName; // need ColumnName
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].IsNode = true;
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].Node.Level = 1;
										// Marks the record as having a conflict so its parent node
										// stays visible; isReady false keeps the dialog open.
										bFirst = true;
										isReady = false;
									}
									else if(!Validation.Compare(r[c.ColumnName, System.Data.DataRowVersion.Original], r[c.ColumnName]) &&
											 Validation.Compare(r[c.ColumnName, System.Data.DataRowVersion.Original], rowNew[c.ColumnName]))
									{
										
										// Case three: only the user changed the column (Original
										// 5, yours 6, database still 5), so a hidden node keeps
										// the user's value.
										fgConflicts.Rows.Add();
										fgConflicts[fgConflicts.Rows.Count - 1, "AcceptYours"] = true;   // accept yours if the other user left it unchanged
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].Visible = false;
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].UserData = c.ColumnName; // need ColumnName
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].IsNode = true;
										fgConflicts.Rows[fgConflicts.Rows.Count - 1].Node.Level = 1;
									}
								
								}
							}

						}// end datatable.columns
								
						// The parent node is shown only when there is a label and the record was
						// deleted elsewhere or has a true conflict; hidden child nodes still take
						// part in Save.
						if(RowFieldID == null || !bFirst)
							fgConflicts.Rows[rowLast].Visible = false;

					}
					catch {}
				} // end rowstate checking
			}// end datatable.rows
			
			fgConflicts.Redraw = true;
		}
		#endregion 

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRowConflict));
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new Caltanex.HiButton();
			this.btnSave = new Caltanex.HiButton();
			this.fgConflicts = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.fgConflicts)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(4, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(586, 102);
			this.label1.TabIndex = 0;
			this.label1.Text = "While you were working on the current item, someone else changed the item that yo" +
				"u were viewing.  If you are working in offline mode, this could have occured bec" +
				"ause of synchronization happening.  Below is a list of changes with what you hav" +
				"e changed a given item to and what the other user changed the item to.  You may" +
				" select via the check boxes beside each entry to either accept your changes or a" +
				"ccept their changes.  When complete click Save and the items will be updated. If" +
				" you choose cancel all of your changes will be discarded.";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(515, 388);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(77, 38);
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(443, 388);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(68, 38);
			this.btnSave.TabIndex = 15;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// fgConflicts
			// 
			this.fgConflicts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgConflicts.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgConflicts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgConflicts.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgConflicts.BackColor = System.Drawing.SystemColors.Window;
			this.fgConflicts.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgConflicts.ColumnInfo = @"4,0,0,0,0,90,Columns:0{Width:212;Name:""Current"";Caption:""Your Change"";}	1{Width:208;Name:""Changed"";Caption:""Their Change"";}	2{Width:74;Name:""AcceptYours"";Caption:""Accept Yours"";DataType:System.Boolean;ImageAlign:CenterCenter;}	3{Width:77;Name:""AcceptTheirs"";Caption:""Accept Theirs"";DataType:System.Boolean;ImageAlign:CenterCenter;}	";
			this.fgConflicts.ExtendLastCol = true;
			this.fgConflicts.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgConflicts.Location = new System.Drawing.Point(2, 116);
			this.fgConflicts.Name = "fgConflicts";
			this.fgConflicts.Rows.Count = 3;
			this.fgConflicts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgConflicts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.fgConflicts.ShowErrors = true;
			this.fgConflicts.Size = new System.Drawing.Size(590, 270);
			this.fgConflicts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgConflicts.TabIndex = 17;
			this.fgConflicts.Tree.Column = 0;
			this.fgConflicts.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
			// 
			// frmRowConflict
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(594, 429);
			this.ControlBox = false;
			this.Controls.Add(this.fgConflicts);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmRowConflict";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data Entry Conflict";
			this.Load += new System.EventHandler(this.frmRowConflict_Load);
			((System.ComponentModel.ISupportInitialize)(this.fgConflicts)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Load Event Handler
		private void frmRowConflict_Load(object sender, System.EventArgs e)
		{
			// When no column waits on the user, Save runs straight away; otherwise the layout
			// suspended in the constructor is resumed and the dialog is shown.
			if (this.isReady)  // if all fields are set to accept either yours or their changes
				this.btnSave_Click(btnSave, e);
			else
				this.ResumeLayout();
		}
		#endregion

		#region Cancel Button Click Event
		/// <summary>
		/// Writes nothing to the database; the caller receives DialogResult.Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Don't save changes
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		#endregion

		#region Save Button Click Event
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Row 0 is the header, so checking starts at 1; every column node, visible or not,
			// must have at least one box checked, and an empty cell converts to false.
			for(int index = 1; index < fgConflicts.Rows.Count; index ++)  
			{
				if(fgConflicts.Rows[index].Node.Level > 0) 
				{
					if(Convert.ToBoolean(fgConflicts[index,"AcceptTheirs"]) == false &&
						Convert.ToBoolean(fgConflicts[index,"AcceptYours"]) == false)
					{
						MessageBox.Show(this,"You must correctly choose between Accepting your own changes or the the other user's changes before continuing.");
						this.DialogResult = System.Windows.Forms.DialogResult.None;
						return;		
					}
				}
			}

			String strColumns = String.Empty;
			foreach(C1.Win.C1FlexGrid.Row TopLevelRow in fgConflicts.Rows)
			{
				if(TopLevelRow.IsNode && TopLevelRow.Node.Level == 0)
				{
					// The level-0 node's UserData is the record's ID, the key set on dt in the
					// constructor.
					DataRow r = dt.Rows.Find(fgConflicts.Rows[TopLevelRow.Index].UserData);
					strColumns = String.Empty;
					bool bSaved = true;

					if(r != null)
					{
						strColumns = String.Empty;
						SqlCommand cmd = new SqlCommand();
							
						// Walks the column nodes under this record until the next record node.
						for(int index = TopLevelRow.Index + 1; 
							index < fgConflicts.Rows.Count; index++)
						{
							if(fgConflicts.Rows[index].Node.Level == 0)  // done with current parent
								break;
							else		// data columns for parent row
							{
								// Only Accept Yours columns go into the UPDATE; Accept Theirs ones
								// are left out so the database keeps its value. ID and the stamp
								// columns are skipped because the statement sets them itself.
								if(ConvertEx.ToString(fgConflicts.Rows[index].UserData).ToLower() != "modified" &&
									ConvertEx.ToString(fgConflicts.Rows[index].UserData).ToLower() != "modifiedbyid" &&
									ConvertEx.ToString(fgConflicts.Rows[index].UserData).ToLower() != "lastcrc" &&
									ConvertEx.ToString(fgConflicts.Rows[index].UserData).ToLower() != "id" &&
									Convert.ToBoolean(fgConflicts[index,"AcceptYours"]) == true)
								{
									// Each accepted column adds a "name = @name" clause and a
									// parameter holding r's current value; for example, Name and
									// Phone give SET Name = @Name, Phone = @Phone.
									StringEx.Append(ref strColumns, fgConflicts.Rows[index].UserData + " = @" + fgConflicts.Rows[index].UserData, ", ");
									cmd.Parameters.Add("@" + fgConflicts.Rows[index].UserData, r[fgConflicts.Rows[index].UserData.ToString()]);
								}
							}
						} // End Row Collection
							
						if (strColumns != String.Empty)
						{
							// Modified and ModifiedByID are stamped on every record written, and
							// the WHERE clause limits the change to this one record.
							cmd.CommandText = "UPDATE " + dt.TableName + " SET " + strColumns + ", Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID"
								+ " WHERE ID = @ID";
							// Opened only for an update, which closes it, so a record with nothing to write holds no connection.
							cmd.Connection = SQLUtils.Connection;
							cmd.Parameters.AddWithValue("@ModifiedByID", User.UserID);
							cmd.Parameters.AddWithValue("@ID", r["ID"]);
							// A new row that the update finds nowhere is left added, for da.Update
							// below to insert.
							bSaved = cmd.ExecuteNonQuery() > 0 || r.RowState != DataRowState.Added;
							cmd.Connection.Close();
							cmd.Dispose();
						}
					}	// End IF
					// Accepting the row keeps da.Update below from sending it again; a row whose
					// update found no record stays Added.
					if(bSaved)
						r.AcceptChanges();
				}
			} // End Grid Collection

			try
			{
				// Sends whatever is still pending in dt, such as deleted rows, which got no grid
				// node. A row that another user changed or deleted meanwhile fails the concurrency
				// check, and the refill that follows shows it as it now is; any other error is
				// shown and keeps the dialog open, to save again or cancel.
				da.Update(dt);
			}
			catch (DBConcurrencyException) {}
			catch (Exception err)
			{
				MessageBox.Show(this, "The changes could not all be saved. Save again, or Cancel to discard them.\r\nError: " + err.Message);
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}
			
			// OK tells the caller the choices were written.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		#endregion
	}
}
