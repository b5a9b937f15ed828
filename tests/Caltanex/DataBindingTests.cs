/*
 * Tests the parts of data binding and conflict resolution that run without a database: the field
 * and property registration of DataBinding, and the per-field choices collected by
 * frmConflictResolver.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Caltanex;
using Xunit;

namespace Evolution.Tests.Controls
{
	/// <summary>
	/// DataBinding's parts that need no database. Loading and saving against the schema are
	/// tested in tests/Schema/SchemaTests.cs (DataBindingSavesAnEditAndANewRowAgainstTheSchema).
	/// </summary>
	public class DataBindingTests
	{
		[Fact]
		public void DataBinding_BindsControlsAndRefusesAnIdWithoutConnection()
		{
			DataBinding db = new DataBinding();
			TextBoxEx txt = new TextBoxEx();
			db.SetDataField(txt, "Name");
			db.SetControlProperty(txt, "Text");
			Assert.True(db.CanExtend(txt));
			Assert.Equal("Name", db.GetDataField(txt));
			db.Table = "Members";
			// Assigning an ID needs a connection; without one it throws exactly Exception.
			Assert.Throws<Exception>(() => db.ID = Guid.NewGuid());
		}

		[Fact]
		public void ConflictResolver_ReturnsTheChoicesMadeForEachField()
		{
			using (Evolution.frmConflictResolver cfl = new Evolution.frmConflictResolver())
			{
				cfl.AddConflict("Name", "Old", "Mine", "Theirs");
				cfl.AddConflict("Phone", "1", "2", "3");
				cfl.Show();
				DataTable dt = cfl.GetResults();
				// Row 0 keeps yours; saving while row 1 has no choice puts an error on that row.
				dt.Rows[0]["AcceptYours"] = true;
				Button save = cfl.Controls.OfType<HiButton>().Single(b => b.Text == "Save");
				save.PerformClick();
				Assert.NotEqual(string.Empty, dt.Rows[1].RowError);
				dt.Rows[1]["AcceptTheirs"] = true;
				save.PerformClick();
				// Once every row has a choice, Save sets OK, and Name is the only field where
				// yours was kept.
				Assert.Equal(DialogResult.OK, cfl.DialogResult);
				Assert.Equal("Name", dt.Rows.Cast<DataRow>().Single(r => (bool)r["AcceptYours"])["FieldName"]);
			}
		}
	}
}
