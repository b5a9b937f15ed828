/*
 * Fills the member form's sales, incident and search-result grids, the first two from SQL queries
 * run on the form's connection con. DisplaySales adds one year column to both sales grids per
 * call, so repeated calls build years side by side, and it returns false without touching the
 * grids when the range has no sales. DisplayIncidents rebuilds the support tree from scratch,
 * grouping incidents under their category. btnSearch_Click rewrites the member results query from
 * the find box and the qWhere and sWhere filters, refills the results table, then loads the
 * selected record through GetData.
 */
using C1.Win.C1FlexGrid;
using Caltanex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	public partial class frmMembers : frmDefaultForm
	{
		/// <summary>
		/// Adds one column to both sales grids for the range from startDate to endDate. The history
		/// grid gets monthly amounts and a total, and the analysis grid gets the total, the
		/// forecast and the averages. notEvolutionData reads the MemberSalesFigures table instead
		/// of Contact.TotalInvoiced, and LabelFormat picks the column caption.
		/// </summary>
		private bool DisplaySales(DateTime startDate, DateTime endDate, bool notEvolutionData, int LabelFormat)
		{
			object objSales;
			double Total = 0;
			double Average = 0;
			double ForecastTotal = 0;
			double ForecastAverage = 0;

			if (notEvolutionData)
				objSales = Caltanex.SQL.Utils.Value("SELECT SUM(Amount) FROM MemberSalesFigures WHERE MemberID = '" + ID + "' AND SalesMonth >= '" + startDate.ToString("yyyy/MM/dd") + "' AND SalesMonth <= '" + endDate.ToString("yyyy/MM/dd") + "'", con);
			else
				objSales = Contact.TotalInvoiced(User.CompanyDivisionID, this.ID, startDate, endDate);

			// A null or DBNull sum means no sales in the whole range, so nothing is added and the
			// caller gets false. The sum is not displayed; Total is rebuilt from the monthly
			// values below.
			if (objSales == null || objSales == System.DBNull.Value)
			{
				return false;
			}

			// Row 0 is the header, so months fill rows 1 to 12 and row 13 holds the total.
			int r = 1;
			// Sizing happens only while the grids are empty. Column 0 holds the labels, and 14
			// rows give the header, twelve months and the total. Later calls keep the existing
			// rows and columns.
			if (fgSalesHistory.Cols.Count == 0)
				fgSalesHistory.Cols.Count = 1;

			if (fgSalesHistory.Rows.Count == 1)
				fgSalesHistory.Rows.Count = 14;

			if (fgSalesAnalysis.Cols.Count == 0)
				fgSalesAnalysis.Cols.Count = 1;

			// Each call appends one column to both grids, and everything below writes into that
			// last column.
			fgSalesHistory.Cols.Add();
			fgSalesAnalysis.Cols.Add();

			// Format 0 labels the column by the end year and 1 by the start year. Format 2 uses
			// the start year, a slash and the two-digit end year when the range crosses a year
			// boundary. Any other value leaves the caption unset.
			switch (LabelFormat)
			{
				case 0:
					fgSalesAnalysis.Cols[fgSalesAnalysis.Cols.Count - 1].Caption = fgSalesHistory.Cols[fgSalesHistory.Cols.Count - 1].Caption = endDate.Year.ToString() + " Fiscal Year";
					break;
				case 1:
					fgSalesAnalysis.Cols[fgSalesAnalysis.Cols.Count - 1].Caption = fgSalesHistory.Cols[fgSalesHistory.Cols.Count - 1].Caption = startDate.Year.ToString() + " Fiscal Year";
					break;
				case 2:
					if (startDate.Year != endDate.Year)
						fgSalesAnalysis.Cols[fgSalesAnalysis.Cols.Count - 1].Caption = fgSalesHistory.Cols[fgSalesHistory.Cols.Count - 1].Caption = startDate.Year.ToString() + "/" + endDate.ToString("yy");
					else
						fgSalesAnalysis.Cols[fgSalesAnalysis.Cols.Count - 1].Caption = fgSalesHistory.Cols[fgSalesHistory.Cols.Count - 1].Caption = startDate.Year.ToString() + " Fiscal Year";
					break;
			}

			fgSalesAnalysis.Cols[fgSalesAnalysis.Cols.Count - 1].TextAlignFixed = fgSalesHistory.Cols[fgSalesHistory.Cols.Count - 1].TextAlignFixed = TextAlignEnum.RightCenter;
			fgSalesAnalysis.Cols[fgSalesAnalysis.Cols.Count - 1].TextAlign = fgSalesHistory.Cols[fgSalesHistory.Cols.Count - 1].TextAlign = TextAlignEnum.RightCenter;

			// Steps one month at a time from startDate while before endDate, querying the whole
			// calendar month that holds d. A range from the first of a month to the last day
			// eleven months later gives twelve rows.
			for (DateTime d = startDate; d < endDate; d = d.AddMonths(1))
			{
				DateTime mStart = new DateTime(d.Year, d.Month, 1);
				DateTime mEnd = new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));

				if (notEvolutionData)
					objSales = Caltanex.SQL.Utils.Value("SELECT Amount FROM MemberSalesFigures WHERE MemberID = '" + ID + "' AND SalesMonth >= '" + mStart.ToString("yyyy/MM/dd") + "' AND SalesMonth <= '" + mEnd.ToString("yyyy/MM/dd") + "'", con);
				else
					objSales = Contact.TotalInvoiced(User.CompanyDivisionID, this.ID, mStart, mEnd);

				// Month names in column 0 are rewritten on every call, so the latest call's range
				// sets the row labels.
				fgSalesHistory[r, 0] = d.ToString("MMMM");
				if (objSales != null && objSales != (object)System.DBNull.Value)
				{
					fgSalesHistory[r, fgSalesHistory.Cols.Count - 1] = Convert.ToDouble(objSales).ToString("c");
					Total = Total + Convert.ToDouble(objSales);
				}
				else if (!notEvolutionData && d < DateTime.Today)
				{
					// Only invoiced data shows $0.00, and only for months that began before today.
					// Future months, and months with no figure in MemberSalesFigures, stay blank.
					fgSalesHistory[r, fgSalesHistory.Cols.Count - 1] = "$0.00";
				}

				r++;
			}


			// Row 13 is the total row, tinted beige, and holds the sum of the monthly amounts
			// above it.
			fgSalesHistory[13, 0] = "TOTAL";
			fgSalesHistory[13, fgSalesHistory.Cols.Count - 1] = Total.ToString("c");
			fgSalesHistory.Rows[13].StyleNew.BackColor = Color.Beige;

			fgSalesAnalysis[1, 0] = "Total Sales";
			fgSalesAnalysis[2, 0] = "Forecast";
			fgSalesAnalysis[3, 0] = "Monthly Avg.";
			fgSalesAnalysis[4, 0] = "Forecast Avg.";

			// A zero total leaves the monthly average at zero and skips the divisions below.
			if (Total != 0)
			{
				if (endDate > DateTime.Today)
				{
					// For a range still running, the divisor counts months from the month after
					// endDate up to, but not including, the current month, wrapping past December.
					// Example: endDate on the last day of month 6 gives ePeriod 7, and today in
					// month 3 gives 12 - (7 - 3) = 8. With endDate on the last day of month 12,
					// ePeriod is 1, and today in month 5 gives 5 - 1 = 4. Equal months divide by
					// 12.
					int ePeriod = endDate.AddDays(1).Month;
					int cPeriod = DateTime.Today.Month;

					if (ePeriod == cPeriod)
						Average = (Total / 12.0);
					else if (ePeriod < cPeriod)
					{
						double M = Convert.ToDouble(cPeriod - ePeriod);
						Average = (Total / M);
					}
					else if (ePeriod > cPeriod)
					{
						double M = Convert.ToDouble(12 - (ePeriod - cPeriod));
						Average = (Total / M);
					}
				}
				else
				{
					// A range that has already ended is averaged over twelve months.
					Average = (Total / 12.0);
				}
			}

			// The ORDER BY puts the most recently modified forecast first among those revised
			// within the range. The forecast average is always the forecast divided by twelve, and
			// both stay zero when no forecast is found.
			object objForecast = Caltanex.SQL.Utils.Value("SELECT Forcast FROM MemberSalesForecasts WHERE MemberID = '" + ID + "' AND RevisionDate >= '" + startDate.ToString("yyyy/MM/dd") + "' AND RevisionDate <= '" + endDate.ToString("yyyy/MM/dd") + "' ORDER BY Modified DESC", con);
			if (objForecast != null && objForecast != System.DBNull.Value)
			{
				ForecastTotal = Convert.ToDouble(objForecast);
				ForecastAverage = (ForecastTotal / 12.0);
			}

			// Values go into rows 1 to 4 of the new analysis column, matching the labels just
			// written in column 0.
			fgSalesAnalysis[1, fgSalesAnalysis.Cols.Count - 1] = Total.ToString("c");
			fgSalesAnalysis[2, fgSalesAnalysis.Cols.Count - 1] = ForecastTotal.ToString("c");
			fgSalesAnalysis[3, fgSalesAnalysis.Cols.Count - 1] = Average.ToString("c");
			fgSalesAnalysis[4, fgSalesAnalysis.Cols.Count - 1] = ForecastAverage.ToString("c");


			return true;
		}

		/// <summary>
		/// Rebuilds fgSupport as a two-level tree. Each incident category with incidents in the
		/// chosen period gets one header row, with its incidents listed under it.
		/// </summary>
		private void DisplayIncidents()
		{
			this.fgSupport.Redraw = false;
			this.fgSupport.Rows.Count = 1;
			this.Cursor = Cursors.WaitCursor;

			string TimeWhere = string.Empty;

			// Filter values 0 to 4 look back 3 months, 6 months, 1 year, 2 years and 5 years from
			// today. Value 5, and any other value, adds no date condition, so every incident is
			// listed.
			switch (Caltanex.ConvertEx.ToByte(this.cboSupportFilter.Value))
			{
				case 0:
					TimeWhere = "AND (MemberContacts.[Date] >= '" + DateTime.Today.AddMonths(-3).ToString("yyyy-MM-dd") + "')";
					break;
				case 1:
					TimeWhere = "AND (MemberContacts.[Date] >= '" + DateTime.Today.AddMonths(-6).ToString("yyyy-MM-dd") + "')";
					break;
				case 2:
					TimeWhere = "AND (MemberContacts.[Date] >= '" + DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd") + "')";
					break;
				case 3:
					TimeWhere = "AND (MemberContacts.[Date] >= '" + DateTime.Today.AddYears(-2).ToString("yyyy-MM-dd") + "')";
					break;
				case 4:
					TimeWhere = "AND (MemberContacts.[Date] >= '" + DateTime.Today.AddYears(-5).ToString("yyyy-MM-dd") + "')";
					break;
				case 5:
					break;
			}

			// Priority numbers 0 to 3 become Low, Medium, High and Urgent, and any other number
			// becomes NULL. The ORDER BY puts incomplete incidents before completed ones, newest
			// first.
			using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT MemberContacts.ID, MemberContacts.CategoryID, MemberContacts.Complete, MemberContacts.Date, CASE MemberContacts.Priority WHEN 0 THEN 'Low' WHEN 1 THEN 'Medium' WHEN 2 THEN 'High' WHEN 3 THEN 'Urgent' END AS Priority, IncidentStatuses.Name AS Status, MemberContacts.Description, MemberContacts.ContactName, Users.FullName FROM MemberContacts LEFT OUTER JOIN Users ON MemberContacts.UserID = Users.ID LEFT OUTER JOIN Categories ON MemberContacts.CategoryID = Categories.ID LEFT OUTER JOIN IncidentStatuses ON MemberContacts.IncidentStatus = IncidentStatuses.ID WHERE (MemberContacts.MemberID = '" + this.ID + "') " + TimeWhere + " ORDER BY MemberContacts.Complete, MemberContacts.Date DESC", con))
			using (DataTable dtCategories = Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM Categories WHERE CategoryType = 11 OR CategoryType = 25 OR CategoryType = 26 OR CategoryType = 27 OR CategoryType = 28 OR CategoryType = 29 ORDER BY Name", con))
				foreach (DataRow dr in dtCategories.Rows)
				{
					// Picks this category's incidents from the loaded table; a category with none
					// gets no header row.
					DataRow[] rs = dt.Select("CategoryID = '" + Caltanex.ConvertEx.ToString(dr["ID"])  + "'");
					if (rs.Length > 0)
					{
						fgSupport.AddItem(ConvertEx.ToString(dr["Name"]));
						fgSupport.Rows[fgSupport.Rows.Count - 1].IsNode = true;
						fgSupport.Rows[fgSupport.Rows.Count - 1].Node.Level = 0;
						fgSupport.Rows[fgSupport.Rows.Count - 1].AllowMerging = true;
						fgSupport.Rows[fgSupport.Rows.Count - 1].StyleNew.ForeColor = Color.Navy;

						for (int i = 0; i < rs.Length; i++)
						{
							// The user column shows the last name, a comma and the first initial
							// with a period. It shows just the last name when no first name is
							// parsed, and stays blank when the user name is empty, including
							// incidents with no matching user.
							string Full = string.Empty;

							if (rs[i]["FullName"].ToString() != string.Empty)
							{
								string last = Caltanex.Text.Parse.Name(rs[i]["FullName"].ToString(), NameParts.Last);
								string first = Caltanex.Text.Parse.Name(rs[i]["FullName"].ToString(), NameParts.First);

								if (first.Length > 0)
								{
									first = first.Substring(0, 1);
									Full = last + ", " + first + ".";
								}
								else
								{
									Full = last;
								}
							}

							// Tab-separated fields fill the columns in order: date, priority,
							// status, user and description. UserData keeps the incident ID so the
							// selected row leads back to its record.
							fgSupport.AddItem(ConvertEx.ToDate(rs[i]["Date"]).ToString("MMM/dd/yy") + "\t" + Caltanex.ConvertEx.ToString(rs[i]["Priority"]) + "\t" + ConvertEx.ToString(rs[i]["Status"]) + "\t" + Full + "\t" + rs[i]["Description"].ToString());
							fgSupport.Rows[fgSupport.Rows.Count - 1].IsNode = true;
							fgSupport.Rows[fgSupport.Rows.Count - 1].Node.Level = 1;
							fgSupport.Rows[fgSupport.Rows.Count - 1].UserData = rs[i]["ID"];

							// Completed incidents are drawn dark green and open ones dark red.
							if (ConvertEx.ToBool(rs[i]["Complete"]))
							{
								fgSupport.Rows[fgSupport.Rows.Count - 1].StyleNew.ForeColor = Color.DarkGreen;
							}
							else
							{
								fgSupport.Rows[fgSupport.Rows.Count - 1].StyleNew.ForeColor = Color.DarkRed;
							}
						}
					}
				}

			this.Cursor = Cursors.Default;
			this.fgSupport.Redraw = true;

			// Sizes every column except the last, so the last column keeps its width, then sizes
			// the rows to fit their content.
			this.fgSupport.AutoSizeCols(0, this.fgSupport.Cols.Count - 2, 0);
			this.fgSupport.AutoSizeRows();
		}

		/// <summary>
		/// Rebuilds the member results query from the find box text and refills the list. The
		/// current tab is validated first, and an invalid record stops the search before any state
		/// changes.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab)) return;

			try
			{
				// The button stays disabled and the list unpainted until the finally block runs,
				// even if a later step throws. Searching stays true only while the results are
				// rebuilt.
				btnSearch.Enabled = false;
				fgList.Redraw = false;
				Searching = true;

				// The find text matches IdentifierNo with no added wildcard, matches Name,
				// CorrespondsAs and Alias by prefix, and matches any person's DriverLicence
				// exactly. It is combined with qWhere and sWhere when they are set, and the
				// MemberType condition is added only when qWhere is empty. Each branch rebuilds
				// the command from the select part of its current text plus strOrder.
				if (qWhere != string.Empty && sWhere != string.Empty)
				{
					daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText), "(" + qWhere + ") AND (" + sWhere + ") AND (Members.IdentifierNo LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' OR Members.Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.CorrespondsAs LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.Alias LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR EXISTS(SELECT ID FROM MemberPersons WHERE DriverLicence = '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' AND MemberPersons.MemberID = Members.ID))", strOrder);
				}
				else if (qWhere != string.Empty)
				{
					daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText), "(" + qWhere + ") AND (Members.IdentifierNo LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' OR Members.Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.CorrespondsAs LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.Alias LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR EXISTS(SELECT ID FROM MemberPersons WHERE DriverLicence = '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' AND MemberPersons.MemberID = Members.ID))", strOrder);
				}
				else
				{
					if (sWhere != string.Empty)
						daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText), "(" + sWhere + ") AND (Members.MemberType = " + this.MemberType + " AND (Members.IdentifierNo LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' OR Members.Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.CorrespondsAs LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.Alias LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR EXISTS(SELECT ID FROM MemberPersons WHERE DriverLicence = '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' AND MemberPersons.MemberID = Members.ID)))", strOrder);
					else
						daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText), "(Members.MemberType = " + this.MemberType + " AND (Members.IdentifierNo LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' OR Members.Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.CorrespondsAs LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR Members.Alias LIKE '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "%' OR EXISTS(SELECT ID FROM MemberPersons WHERE DriverLicence = '" + Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text) + "' AND MemberPersons.MemberID = Members.ID)))", strOrder);
				}

				// The old results are cleared first, so a failed fill leaves an empty list. The
				// error is shown, and the method still updates the caption and loads data.
				this.dsMembers.MemberResults.Clear();
				try
				{
					daMemberResults.Fill(this.dsMembers.MemberResults);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}

				Searching = false;
				UpdateCaption();

				// With no current row but at least one result, the first result is selected so
				// GetData has a record to load.
				if (fgList.Row < 0 && fgList.Rows.Count > 1)
					fgList.Row = 1;

				GetData();
				// Changed is cleared after GetData so loading the record does not count as an
				// edit.
				Changed = false;
			}
			finally
			{
                btnSearch.Enabled = true;
                fgList.Redraw = true;
            }
        }
    }
}
