using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.Text;

namespace Evolution
{
	/// <summary>
	/// The helpers that every window of the program shares: SQL text, lists and grids filled from the database, security,
	/// settings encryption, images and files.
	/// </summary>
	public partial class Common
	{
		private Common()
		{
		}

		public enum EventTypes { Task = 0, Appointment = 1, Email = 2, ContactActivity = 3 }

		public enum MemberType { Supplier = 1, Manufacturer = 2, Dealer = 3, Customer = 4, Lead = 5, GlobalContact = 6, Coordinator = 7, Enquiry = 8 }

		public enum AppointmentType { SingleAppointment = 0 }

		public enum HelpCommands { Topics, Index, Find }

		/// <summary>
		/// The types of a specification value, as the property browsers store them.
		/// </summary>
		public enum DataType : byte { Text, Date, DateTime, YesNo, Percentage, List, Currency }

		// The key of the program's own encryption of settings and licence values; both ends of a web service call use it.
		private const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

		#region Files and text
		/// <summary>
		/// The folder of a file, ending with a separator so that a file name can be added to it.
		/// </summary>
		public static string Path(string FileName)
		{
			return System.IO.Path.GetDirectoryName(FileName) + System.IO.Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// The extension of a file name with its dot, as written.
		/// </summary>
		public static string FileExt(string FileName)
		{
			return System.IO.Path.GetExtension(FileName);
		}

		public static string AppendToString(string Text, string Append, string Separator)
		{
			return StringEx.Append(Text, Append, Separator);
		}

		public static bool isVersionNewer(string Version, string ThanVersion)
		{
			return new Version(Version) > new Version(ThanVersion);
		}

		public static bool CheckForInternet()
		{
			return NetworkInterface.GetIsNetworkAvailable();
		}

		public static void ShowHelp(HelpCommands Command)
		{
			Help.ShowHelp(Program.frmMain, Program.HelpFile, Command == HelpCommands.Index ? HelpNavigator.Index : Command == HelpCommands.Find ? HelpNavigator.Find : HelpNavigator.TableOfContents);
		}
		#endregion

		#region Encryption
		private static SymmetricAlgorithm Cipher()
		{
			// A fixed key and IV: the same text always encrypts the same, so a server can compare what a client sends.
			SymmetricAlgorithm Aes = System.Security.Cryptography.Aes.Create();
			Aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(EncryptionKey));
			Aes.IV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(EncryptionKey));
			return Aes;
		}

		public static string EncryptString(string Text)
		{
			byte[] Plain = Encoding.UTF8.GetBytes(ConvertEx.ToString(Text));
			using (SymmetricAlgorithm Aes = Cipher())
				return Convert.ToBase64String(Aes.CreateEncryptor().TransformFinalBlock(Plain, 0, Plain.Length));
		}

		/// <summary>
		/// The text that EncryptString gave; text that it did not give throws.
		/// </summary>
		public static string DecryptString(string Text)
		{
			byte[] Crypt = Convert.FromBase64String(ConvertEx.ToString(Text));
			using (SymmetricAlgorithm Aes = Cipher())
				return Encoding.UTF8.GetString(Aes.CreateDecryptor().TransformFinalBlock(Crypt, 0, Crypt.Length));
		}

		/// <summary>
		/// The hash that a UsernameToken password is sent as, as the services compute it.
		/// </summary>
		public static string HashString(string Text)
		{
			return StringEx.Hash(Text);
		}

		/// <summary>
		/// The checksum of a file's content that the update service lists as its CRC.
		/// </summary>
		public static string ComputeHash(string FileName)
		{
			using (FileStream fs = File.OpenRead(FileName))
				return BitConverter.ToString(MD5.Create().ComputeHash(fs));
		}
		#endregion

		#region SQL
		public static string SQLSafeString(object Value)
		{
			return Caltanex.SQL.Utils.SQLSafeString(Value);
		}

		public static string StringValue(string QueryString)
		{
			return SQLUtils.StringValue(QueryString);
		}

		public static int ExecuteCmd(string SqlCmd)
		{
			return SQLUtils.ExecuteCmd(SqlCmd);
		}

		/// <summary>
		/// A command on con whose values travel as parameters @p0, @p1... in the order given.
		/// </summary>
		public static SqlCommand Command(string Sql, SqlConnection con, object[] Values)
		{
			SqlCommand cmd = new SqlCommand(Sql, con);
			for (int i = 0; i < Values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, Values[i] ?? DBNull.Value);
			return cmd;
		}

		public static DataTable Table(string Sql, params object[] Values)
		{
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlDataAdapter da = new SqlDataAdapter(Command(Sql, con, Values)))
			{
				DataTable dt = new DataTable();
				da.Fill(dt);
				return dt;
			}
		}

		internal static object Scalar(string Sql, params object[] Values)
		{
			using (SqlConnection con = SQLUtils.Connection)
				return Command(Sql, con, Values).ExecuteScalar();
		}

		public static int Execute(string Sql, params object[] Values)
		{
			using (SqlConnection con = SQLUtils.Connection)
				return Command(Sql, con, Values).ExecuteNonQuery();
		}

		/// <summary>
		/// One clause of a SELECT statement without its keyword: QUERY (Select, Columns...) is the statement up to its
		/// WHERE, GROUP BY or ORDER BY; WHERE, GROUPBY and ORDERBY are what follows those keywords; FROM the tables. A
		/// clause that the statement lacks is empty. Keywords inside brackets or quotes belong to subqueries and text.
		/// </summary>
		public static string SQLPart(SQLParts Part, string Query)
		{
			int Where = Clause(Query, "WHERE"), Group = Clause(Query, "GROUP BY"), Order = Clause(Query, "ORDER BY");
			int End = Math.Min(Where, Math.Min(Group, Order));
			switch (Part)
			{
				case SQLParts.WHERE: return Between(Query, Where + 5, Math.Min(Group, Order));
				case SQLParts.GROUPBY: return Between(Query, Group + 8, Order);
				case SQLParts.ORDERBY: return Between(Query, Order + 8, Query.Length);
				case SQLParts.FROM: return Between(Query, Clause(Query, "FROM") + 4, End);
				default: return Between(Query, 0, End);
			}
		}

		// Where a clause keyword starts, outside brackets and quotes; the length of the query when it has none.
		private static int Clause(string Query, string Keyword)
		{
			int Depth = 0;
			bool Quoted = false;
			for (int i = 0; i < Query.Length; i++)
			{
				if (Query[i] == '\'')
					Quoted = !Quoted;
				else if (!Quoted && Query[i] == '(')
					Depth++;
				else if (!Quoted && Query[i] == ')')
					Depth--;
				else if (!Quoted && Depth == 0 && (i == 0 || char.IsWhiteSpace(Query[i - 1]) || Query[i - 1] == ')') &&
					string.Compare(Query, i, Keyword, 0, Keyword.Length, true) == 0 &&
					(i + Keyword.Length == Query.Length || !char.IsLetterOrDigit(Query[i + Keyword.Length])))
					return i;
			}
			return Query.Length;
		}

		private static string Between(string Query, int Start, int End)
		{
			return Start >= End ? string.Empty : Query.Substring(Start, End - Start).Trim();
		}

		public static string ConstructSQLQuery(string Select, string Where, string OrderBy)
		{
			return ConstructSQLQuery(Select, Where, string.Empty, OrderBy);
		}

		/// <summary>
		/// A statement from its parts; an empty part and its keyword are left out.
		/// </summary>
		public static string ConstructSQLQuery(string Select, string Where, string GroupBy, string OrderBy)
		{
			return Select + (Validation.Empty(Where) ? "" : " WHERE " + Where) + (Validation.Empty(GroupBy) ? "" : " GROUP BY " + GroupBy) +
				(Validation.Empty(OrderBy) ? "" : " ORDER BY " + OrderBy);
		}

		/// <summary>
		/// Both conditions, each in brackets, joined with AND (or OR); either alone when the other is empty.
		/// </summary>
		public static string AppendToWhere(string Where, string Append, bool Or)
		{
			if (Validation.Empty(Where))
				return Append;
			if (Validation.Empty(Append))
				return Where;
			return "(" + Where + ")" + (Or ? " OR " : " AND ") + "(" + Append + ")";
		}
		#endregion

		#region Security
		// The signed-in user's value of a security policy setting, read with the user's policy when login left it unread.
		private static object SecurityValue(string Name)
		{
			if (User.SecurityDetails == null)
				User.SecurityDetails = Table("SELECT Name, [Value] FROM UserTypeDetails WHERE UserTypeID = @p0", User.EmployeeType);
			DataRow[] drs = User.SecurityDetails.Select("Name = '" + SQLSafeString(Name) + "'");
			return drs.Length == 0 ? null : drs[0]["Value"];
		}

		/// <summary>
		/// Whether the signed-in user may do what Name names: always for an administrator, else as the user's security
		/// policy sets it (not at all when it doesn't).
		/// </summary>
		public static bool ReturnSecurityPermission(string Name)
		{
			return User.Admin || ConvertEx.ToBool(SecurityValue(Name));
		}

		/// <summary>
		/// The choice that the signed-in user's security policy makes for Name (0 when it makes none).
		/// </summary>
		public static byte ReturnSecuritySetting(string Name)
		{
			return ConvertEx.ToByte(SecurityValue(Name));
		}
		#endregion

		#region Lists
		public static void FillDropDownList(ref ComboBoxEx cbo, string Table, string IDField, string NameField)
		{
			FillDropDownList(ref cbo, Table, IDField, NameField, string.Empty);
		}

		/// <summary>
		/// The rows of a table, optionally filtered by Where, as the combo's items, sorted by name.
		/// </summary>
		public static void FillDropDownList(ref ComboBoxEx cbo, string Table, string IDField, string NameField, string Where)
		{
			FillDropDownList("SELECT " + IDField + ", " + NameField + " FROM " + Table + (Validation.Empty(Where) ? "" : " WHERE " + Where) +
				" ORDER BY " + NameField, ref cbo, IDField, NameField);
		}

		public static void FillDropDownList(string Query, ref ComboBoxEx cbo, string IDField, string NameField)
		{
			using (DataTable dt = SQLUtils.DataTable(Query))
				FillDropDownList(ref cbo, dt, IDField, NameField);
		}

		/// <summary>
		/// The rows of a table as the combo's items, in place of those it had.
		/// </summary>
		public static void FillDropDownList(ref ComboBoxEx cbo, DataTable dt, string IDField, string NameField)
		{
			cbo.Items.Clear();
			foreach (DataRow dr in dt.Rows)
				cbo.Items.Add(dr[IDField], ConvertEx.ToString(dr[NameField]));
		}

		/// <summary>
		/// The rows of a query as the list's items, each checked as State says.
		/// </summary>
		public static void FillCheckedListBox(ref CheckedListBox clb, string Query, string IDField, string NameField, CheckState State = CheckState.Unchecked)
		{
			clb.Items.Clear();
			using (DataTable dt = SQLUtils.DataTable(Query))
				foreach (DataRow dr in dt.Rows)
					clb.Items.Add(new ComboItem(dr[IDField], ConvertEx.ToString(dr[NameField])), State);
		}

		/// <summary>
		/// Checks the items that the link table joins to Owner, and unchecks the others.
		/// </summary>
		public static void SetCheckedListBox(ref CheckedListBox clb, string LinkTable, string ItemField, string OwnerField, object Owner)
		{
			using (DataTable dt = Table("SELECT " + ItemField + " FROM " + LinkTable + " WHERE " + OwnerField + " = @p0", Owner))
				for (int i = 0; i < clb.Items.Count; i++)
				{
					bool Linked = false;
					foreach (DataRow dr in dt.Rows)
						Linked |= Caltanex.Validation.Compare(dr[0], ((ComboItem)clb.Items[i]).Key);
					clb.SetItemChecked(i, Linked);
				}
		}

		/// <summary>
		/// Makes the link table join Owner to the checked items only.
		/// </summary>
		public static void SaveCheckedListBox(ref CheckedListBox clb, string LinkTable, string ItemField, string OwnerField, object Owner)
		{
			for (int i = 0; i < clb.Items.Count; i++)
			{
				object Key = ((ComboItem)clb.Items[i]).Key;
				string Match = " WHERE " + OwnerField + " = @p0 AND " + ItemField + " = @p1";
				if (clb.GetItemChecked(i))
					Execute("INSERT INTO " + LinkTable + " (" + OwnerField + ", " + ItemField + ", ModifiedByID) SELECT @p0, @p1, @p2 WHERE NOT EXISTS (SELECT * FROM " +
						LinkTable + Match + ")", Owner, Key, User.UserID);
				else
					Execute("DELETE FROM " + LinkTable + Match, Owner, Key);
			}
		}

		/// <summary>
		/// Adds to a search's conditions that Field is none of the list's unchecked keys; with every item checked the
		/// list asks for nothing.
		/// </summary>
		public static void ReturnCheckedListResults(ref CheckedListBox clb, ref StringBuilder sbQuery, string Field)
		{
			string Keys = string.Empty;
			for (int i = 0; i < clb.Items.Count; i++)
				if (!clb.GetItemChecked(i))
					StringEx.Append(ref Keys, "'" + SQLSafeString(((ComboItem)clb.Items[i]).Key) + "'", ", ");
			if (Keys != string.Empty)
				sbQuery.Append((sbQuery.Length == 0 || sbQuery.ToString() == "(" ? "" : " AND ") + "(" + Field + " IS NULL OR " + Field + " NOT IN (" + Keys + "))");
		}

		public static void SelectCombo(ref CheckedListBox clb)
		{
			for (int i = 0; i < clb.Items.Count; i++)
				clb.SetItemChecked(i, true);
		}

		public static void ClearCombo(ref CheckedListBox clb)
		{
			for (int i = 0; i < clb.Items.Count; i++)
				clb.SetItemChecked(i, false);
		}

		/// <summary>
		/// The rows of a query as the tree's nodes, each under the node of its parent; the node's tag is the row's ID.
		/// </summary>
		public static void FillTreeCombo(TreeCombo tc, string Query, string IDField, string NameField, string ParentField)
		{
			tc.BeginUpdate();
			tc.Nodes.Clear();
			using (DataTable dt = SQLUtils.DataTable(Query))
				AddTreeNodes(tc.Nodes, dt, null, IDField, NameField, ParentField);
			tc.EndUpdate();
		}

		private static void AddTreeNodes(TreeNodeCollection Nodes, DataTable dt, object Parent, string IDField, string NameField, string ParentField)
		{
			foreach (DataRow dr in dt.Rows)
				if (Caltanex.Validation.Compare(dr[ParentField], Parent))
					AddTreeNodes(AddNode(Nodes, ConvertEx.ToString(dr[NameField]), dr[IDField]).Nodes, dt, dr[IDField], IDField, NameField, ParentField);
		}

		/// <summary>
		/// A new node with its text and tag, at the top of the tree or under Parent.
		/// </summary>
		public static TreeNode AddNode(ref TreeView tv, string Text, object Tag, TreeNode Parent)
		{
			return AddNode(Parent == null ? tv.Nodes : Parent.Nodes, Text, Tag);
		}

		private static TreeNode AddNode(TreeNodeCollection Nodes, string Text, object Tag)
		{
			TreeNode tn = new TreeNode(Text);
			tn.Tag = Tag;
			Nodes.Add(tn);
			return tn;
		}
		#endregion

		#region Grids
		/// <summary>
		/// The ID of the grid's selected row (its UserData, or its ID column), or the empty Guid.
		/// </summary>
		public static Guid FGID(ref C1FlexGrid fg)
		{
			Row r = fg.Rows.Selected.Count > 0 ? fg.Rows.Selected[0] : fg.Row >= fg.Rows.Fixed ? fg.Rows[fg.Row] : null;
			object ID = r == null ? null : r.UserData is Guid ? r.UserData : fg.Cols.Contains("ID") ? fg[r.Index, "ID"] : null;
			return ID is Guid ? (Guid)ID : Validation.Empty(ID) ? Guid.Empty : new Guid(ID.ToString());
		}

		/// <summary>
		/// Removes the selected rows from the grid; a bound grid's records are deleted in its table. False when none was selected.
		/// </summary>
		public static bool DeleteRows(ref C1FlexGrid fg)
		{
			ArrayList Rows = new ArrayList();
			foreach (Row r in fg.Rows.Selected)
				Rows.Insert(0, r.Index);
			foreach (int i in Rows)
				fg.Rows.Remove(i);
			return Rows.Count > 0;
		}

		/// <summary>
		/// Deletes the records of the selected rows from a database table, and removes the rows from the grid. False when none was selected.
		/// </summary>
		public static bool DeleteRows(ref C1FlexGrid fg, string Table)
		{
			bool Deleted = false;
			foreach (Row r in fg.Rows.Selected)
			{
				Guid ID = r.UserData is Guid ? (Guid)r.UserData : ConvertEx.ToString(fg[r.Index, "ID"]) == "" ? Guid.Empty : new Guid(fg[r.Index, "ID"].ToString());
				if (ID != Guid.Empty)
					Deleted |= Execute("DELETE FROM " + Table + " WHERE ID = @p0", ID) > 0;
			}
			DeleteRows(ref fg);
			return Deleted;
		}

		/// <summary>
		/// Adds a record to the table that the grid shows, with a new ID and the values given (field and value pairs, or
		/// FieldValuePairs), and puts the cursor on it in the column named last.
		/// </summary>
		public static void AddDataTableRow(ref C1FlexGrid fg, DataTable dt, params object[] Fields)
		{
			DataRow dr = dt.NewRow();
			if (dt.Columns.Contains("ID") && dt.Columns["ID"].DataType == typeof(Guid))
				dr["ID"] = Guid.NewGuid();
			// As frmDefaultForm.AddItem stamps a new record.
			if (dt.Columns.Contains("Modified"))
				dr["Modified"] = DateTime.UtcNow;
			if (dt.Columns.Contains("ModifiedByID"))
				dr["ModifiedByID"] = User.UserID;
			ArrayList Values = new ArrayList();
			for (int i = 0; i < Fields.Length - 1; i++)
				if (Fields[i] is FieldValuePair[])
					Values.AddRange((FieldValuePair[])Fields[i]);
				else if (Fields[i] is FieldValuePair)
					Values.Add(Fields[i]);
				else
					Values.Add(new FieldValuePair((string)Fields[i], Fields[++i]));
			foreach (FieldValuePair fv in Values)
				dr[fv.Field] = fv.Value ?? DBNull.Value;
			dt.Rows.Add(dr);
			for (int r = fg.Rows.Count - 1; r >= fg.Rows.Fixed; r--)
				if (!dt.Columns.Contains("ID") || Caltanex.Validation.Compare(fg[r, "ID"], dr["ID"]))
				{
					fg.Select(r, fg.Cols[(string)Fields[Fields.Length - 1]].Index);
					break;
				}
			fg.Focus();
		}

		/// <summary>
		/// Empties the grids of a window that are not bound to data, with those inside its containers when Recursive.
		/// </summary>
		public static void ClearFGs(Control Parent, bool Recursive)
		{
			foreach (Control c in Parent.Controls)
			{
				if (c is C1FlexGrid)
					((C1FlexGrid)c).Rows.Count = ((C1FlexGrid)c).Rows.Fixed;
				if (Recursive)
					ClearFGs(c, true);
			}
		}

		public static void ClearFGSelection(ref C1FlexGrid fg)
		{
			foreach (Row r in fg.Rows.Selected)
				r.Selected = false;
		}

		/// <summary>
		/// Shows a table's rows as a tree in the grid, each value going to the column of its name. Levels nest them: a
		/// pair (Field, CaptionField) groups rows under a node per value of Field, captioned from CaptionField; a pair
		/// (Field, null) puts each row under the row whose ID Field holds. TreeField is the column that shows the captions.
		/// </summary>
		public static void FillHierarchialGrid(ref C1FlexGrid fg, DataTable dt, FieldValuePair[] Levels, string TreeField)
		{
			fg.Rows.Count = fg.Rows.Fixed;
			AddGridRows(fg, new ArrayList(dt.Select()), Levels, 0, TreeField, 0);
		}

		private static void AddGridRows(C1FlexGrid fg, ArrayList Rows, FieldValuePair[] Levels, int Level, string TreeField, int Depth)
		{
			if (Level == Levels.Length || Levels[Level].Value == null)
			{
				string ParentField = Level == Levels.Length ? null : Levels[Level].Field;
				foreach (DataRow dr in Rows)
					if (ParentField == null || ParentRow(Rows, dr[ParentField]) == null)
						AddGridRow(fg, dr, Rows, ParentField, Depth);
				return;
			}
			ArrayList Keys = new ArrayList();
			foreach (DataRow dr in Rows)
				if (!Keys.Contains(ConvertEx.ToString(dr[Levels[Level].Field])))
				{
					Keys.Add(ConvertEx.ToString(dr[Levels[Level].Field]));
					Row Node = fg.Rows.Add();
					Node[TreeField] = dr[(string)Levels[Level].Value];
					Node.IsNode = true;
					Node.Node.Level = Depth;
					ArrayList Group = new ArrayList();
					foreach (DataRow dr2 in Rows)
						if (ConvertEx.ToString(dr2[Levels[Level].Field]) == Keys[Keys.Count - 1].ToString())
							Group.Add(dr2);
					AddGridRows(fg, Group, Levels, Level + 1, TreeField, Depth + 1);
				}
		}

		private static DataRow ParentRow(ArrayList Rows, object ID)
		{
			foreach (DataRow dr in Rows)
				if (Caltanex.Validation.Compare(dr["ID"], ID))
					return dr;
			return null;
		}

		// Adds a row with its values, then the rows whose ParentField holds its ID beneath it.
		private static void AddGridRow(C1FlexGrid fg, DataRow dr, ArrayList Rows, string ParentField, int Depth)
		{
			Row r = fg.Rows.Add();
			foreach (DataColumn dc in dr.Table.Columns)
				if (fg.Cols.Contains(dc.ColumnName))
					r[dc.ColumnName] = dr[dc];
			r.IsNode = true;
			r.Node.Level = Depth;
			if (ParentField != null)
				foreach (DataRow Child in Rows)
					if (Caltanex.Validation.Compare(Child[ParentField], dr["ID"]))
						AddGridRow(fg, Child, Rows, ParentField, Depth + 1);
		}

		/// <summary>
		/// The text of a block of cells: a line per row, the cells of a row separated by tabs.
		/// </summary>
		public static string ReturnGridMatrix(ref C1FlexGrid fg, int Row1, int Col1, int Row2, int Col2)
		{
			StringBuilder sb = new StringBuilder();
			for (int r = Row1; r <= Row2; r++)
			{
				for (int c = Col1; c <= Col2; c++)
					sb.Append(ConvertEx.ToString(fg[r, c]).Replace('\t', ' ').Replace('\n', ' ') + (c < Col2 ? "\t" : ""));
				sb.Append(r < Row2 ? "\n" : "");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Puts text that ReturnGridMatrix gave back in the grid from a cell on, with as many rows as it has lines; a blank
		/// cell stays empty (null).
		/// </summary>
		public static void SetGridMatrix(ref C1FlexGrid fg, string Matrix, int Row, int Col)
		{
			string[] Lines = Matrix.Split('\n');
			fg.Rows.Count = Row + Lines.Length;
			for (int r = 0; r < Lines.Length; r++)
			{
				string[] Cells = Lines[r].Split('\t');
				for (int c = 0; c < Cells.Length && Col + c < fg.Cols.Count; c++)
					fg[Row + r, Col + c] = Cells[c] == string.Empty ? null : Cells[c];
			}
		}
		#endregion

		#region Products
		public static decimal ProductPrice(Guid DivisionID, Guid ProductID, Guid MemberID)
		{
			return ProductPrice(DivisionID, ProductID, MemberID, false);
		}

		/// <summary>
		/// The price of a product to a contact: from the current revision of the contact's price list (its discount list
		/// for Discount), else of the product's default list, looking up to the parent list when a list has no price for
		/// it. With none of those, the division's list price, else the product's, or nothing for a discount.
		/// </summary>
		public static decimal ProductPrice(Guid DivisionID, Guid ProductID, Guid MemberID, bool Discount)
		{
			if (Discount)
				return WebPrice(MemberID, ProductID, true, null, null);
			// The product's default list and list price in the division, else its own, read in one query.
			using (DataTable dt = Table("SELECT ISNULL(ProductDivisionInfo.DefaultPriceList, Products.DefaultPriceList), ISNULL(ProductDivisionInfo.ListPrice, Products.ListPrice) " +
				"FROM Products LEFT OUTER JOIN ProductDivisionInfo ON ProductDivisionInfo.ProductID = Products.ID AND ProductDivisionInfo.CompanyDivisionID = @p1 WHERE Products.ID = @p0", ProductID, DivisionID))
			{
				object[] Row = dt.Rows.Count == 0 ? new object[2] : dt.Rows[0].ItemArray;
				return WebPrice(MemberID, ProductID, false, Row[0], Row[1]);
			}
		}
		#endregion

		#region Images
		public static Image ReturnImageFromByte(byte[] Data)
		{
			return Data == null || Data.Length == 0 ? null : new Bitmap(new MemoryStream(Data));
		}

		public static Image ReturnImage(string Table, string Field, object ID)
		{
			return ReturnImageFromByte(Scalar("SELECT " + Field + " FROM " + Table + " WHERE ID = @p0", ID) as byte[]);
		}

		public static void DisplayImage(PictureBox pic, string Table, string Field, object ID)
		{
			pic.Image = ReturnImage(Table, Field, ID);
		}

		public static void DisplayImage(byte[] Data, ref PictureBox pic)
		{
			pic.Image = ReturnImageFromByte(Data);
		}

		/// <summary>
		/// The bytes of an image file, made smaller to fit MaxWidth by MaxHeight when both are set and it is larger; the
		/// file is deleted afterwards when DeleteFile.
		/// </summary>
		public static byte[] ConvertImageToByte(string FileName, bool DeleteFile, int MaxWidth, int MaxHeight)
		{
			byte[] Data = File.ReadAllBytes(FileName);
			if (MaxWidth > 0 && MaxHeight > 0)
				using (Image img = Image.FromStream(new MemoryStream(Data)))
				{
					double Scale = Math.Min((double)MaxWidth / img.Width, (double)MaxHeight / img.Height);
					if (Scale < 1)
						using (Bitmap bmp = new Bitmap(img, Math.Max(1, (int)(img.Width * Scale)), Math.Max(1, (int)(img.Height * Scale))))
						using (MemoryStream ms = new MemoryStream())
						{
							bmp.Save(ms, ImageFormat.Jpeg);
							Data = ms.ToArray();
						}
				}
			if (DeleteFile)
				File.Delete(FileName);
			return Data;
		}

		public static bool LoadFileToDatabase(string FileName, string Table, string Field, object ID, bool DeleteFile)
		{
			return LoadFileToDatabase(FileName, Table, Field, ID, DeleteFile, 0, 0);
		}

		/// <summary>
		/// Stores a file (an image made to fit MaxWidth by MaxHeight) in a field of the row with that ID.
		/// </summary>
		public static bool LoadFileToDatabase(string FileName, string Table, string Field, object ID, bool DeleteFile, int MaxWidth, int MaxHeight)
		{
			return Execute("UPDATE " + Table + " SET " + Field + " = @p0 WHERE ID = @p1", ConvertImageToByte(FileName, DeleteFile, MaxWidth, MaxHeight), ID) > 0;
		}
		#endregion

		#region Events
		/// <summary>
		/// The date that an event template's day offset gives from today.
		/// </summary>
		public static DateTime ReturnEventDate(int Days)
		{
			return DateTime.Today.AddDays(Days);
		}

		/// <summary>
		/// The signed-in user's reminder on a new item, from an event template's day offset and local time of day in minutes.
		/// </summary>
		public static void AddEventReminder(string Table, Guid ItemID, int ReminderDate, int ReminderTime)
		{
			User.SaveReminder(Table, ItemID, ReturnEventDate(ReminderDate).AddMinutes(ReminderTime));
		}

		/// <summary>
		/// Gives a task that an event template made the users that the template names (EventUsers), in their roles. True
		/// when it names none, so that the task is still to be handed out.
		/// </summary>
		public static bool AddEventAttendees(Guid EventID, Guid ItemID, EventTypes Type)
		{
			return Execute("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) SELECT @p0, @p1, UserID, Type FROM EventUsers WHERE EventID = @p2",
				User.UserID, ItemID, EventID) == 0;
		}
		#endregion
	}
}
