/*
 * Covers the projects window: a project saved by leaving its general tab, a two-level task tree
 * built through the tasks menu handlers, and one budget line added through its dialog. NewTask
 * calls a menu click handler by name and answers the task dialog it opens. Because of that, the
 * grid's selected row decides the parent of a child task.
 */
using System;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Support
{
	[Collection("Library")]
	public class ProjectTests : OfficeTest
	{
		public ProjectTests(Office office) : base(office)
		{
		}

		void NewTask(frmProjects frm, string menu, string subject, Guid category)
		{
			Answer<frmAddTask>(() => Call(frm, menu, frm, EventArgs.Empty), task =>
			{
				Type(task, "txtSubject", subject);
				Pick(task, "cboCategory", category);
				Click(task, "btnSave");
			});
		}

		[Fact]
		public void ProjectGetsATaskTreeAndABudgetLine()
		{
			Guid taskCategory = Add("Categories", "CategoryType", 15, "Name", "Project work");
			Guid budgetCategory = Add("Categories", "CategoryType", 18, "Name", "Hardware");

			// The main menu's Projects item, New.
			frmProjects frm = Open(new frmProjects());
			Click(frm, "btnNew");
			Type(frm, "txtName", "Office move");
			// Leaving the general tab saves the project.
			Tab(frm, "pnlTasks");
			Guid id = Get<Guid>(frm, "ID");
			Assert.Equal("Office move", Value("SELECT Name FROM Projects WHERE ID = @p0", id));

			NewTask(frm, "mnuNewTask_Click", "Pack the files", taskCategory);
			C1FlexGrid fg = Get<C1FlexGrid>(frm, "fgTasks");
			// Row 1 is the first data row below the header, and selecting it makes that task the
			// parent of the next child task.
			fg.Select(1, fg.Cols["Subject"].Index);
			NewTask(frm, "mnuChildTask_Click", "Label the boxes", taskCategory);
			// Three rows: the header, the parent task, and its child at node level 1.
			Assert.Equal(3, fg.Rows.Count);
			Assert.Equal("Pack the files", fg[1, "Subject"]);
			Assert.Equal("Label the boxes", fg[2, "Subject"]);
			Assert.Equal(1, fg.Rows[2].Node.Level);
			Assert.Equal(fg[1, "ID"], fg[2, "ParentID"]);

			Tab(frm, "pnlBudget");
			Answer<frmAddBudgetItem>(() => Click(frm, "btnBudgetNew"), item =>
			{
				Type(item, "txtDescription", "Crates");
				Pick(item, "cboCategory", budgetCategory);
				Get<Caltanex.NumberEditor>(item, "txtCost").Value = 150m;
				Click(item, "btnSave");
			});
			Assert.Empty(messages);
			Assert.Equal(150m, Convert.ToDecimal(Value("SELECT Cost FROM BudgetItems WHERE ItemID = @p0", id)));
			fg = Get<C1FlexGrid>(frm, "fgBudget");
			// Row 1 of the budget grid is a heading that reads Project, so the new line's ID is in
			// row 2's UserData.
			Assert.Equal("Project", fg[1, 0]);
			Assert.Equal(fg.Rows[2].UserData, Value("SELECT ID FROM BudgetItems WHERE ItemID = @p0", id));
		}
	}
}
