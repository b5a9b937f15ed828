namespace Evolution
{
	#region Designer Code
	using System.Windows.Forms;
	using Caltanex;
	using Evolution.Windows;
	using Evolution.User_Controls;
	using C1.Win.C1FlexGrid;
	using DevComponents.DotNetBar;

	partial class frmProjects
	{
		private System.Windows.Forms.Label label10;
		private Caltanex.HiButton btnSearch;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbldtStart;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label2;
		private Caltanex.HiButton btnAddTask;
		private Caltanex.HiButton btnDeleteTask;
		private Caltanex.HiButton btnViewTask;
		private System.Data.SqlClient.SqlDataAdapter daProjectUsers;
		private System.Data.SqlClient.SqlDataAdapter daProjectMembers;
		private System.Windows.Forms.NumericUpDown upLikelihood;
		private Caltanex.HiButton btnMemberDelete;
		private Caltanex.HiButton btnMemberAdd;
		private Caltanex.HiButton btnUserDelete;
		private Caltanex.HiButton btnUserAdd;
		private C1.Win.C1FlexGrid.C1FlexGrid fgTasks;
		private Caltanex.HiButton btnNewAppointment;
		private Caltanex.HiButton btnNewTask;
		private Evolution.dsProjects dsProjects;
		private Caltanex.HiButton btnMemoNew;
		private System.Data.SqlClient.SqlDataAdapter daProjectMemos;
		private System.Windows.Forms.Label label4;
		private Caltanex.HiButton btnCategoryNew;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private Caltanex.HTMLEditor txtDescription;
		private Caltanex.HTMLEditor txtNotes;
		private Caltanex.HiButton btnEmailReply;
		private Caltanex.HiButton btnEmailEdit;
		private Caltanex.HiButton btnEmailDelete;
		private C1.Win.C1FlexGrid.C1FlexGrid fgEmail;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand7;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand4;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand4;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand4;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlTasks;
		private Caltanex.Panel pnlCommunication;
		private Caltanex.Panel pnlProjectTeam;
		private Caltanex.Panel pnlEmail;
		private Caltanex.Panel pnlDocuments;
		private Caltanex.DateCombo dtStart;
		private Caltanex.DateCombo dtDueDate;
		private Caltanex.DateCombo dtCompletedOn;
		private Caltanex.DateCombo dtEstCompletionDate;

		#region "---------- Designer Generated ----------"
		private System.Windows.Forms.ContextMenu mnuAddItems;
		private System.Windows.Forms.MenuItem mnuNewTask;
		private System.Windows.Forms.MenuItem mnuChildTask;
		private System.Windows.Forms.MenuItem mnuNewAppointment;
		private System.Windows.Forms.MenuItem mnuChildAppointment;
		private System.Windows.Forms.MenuItem mnuNewExists;
		private System.Windows.Forms.MenuItem mnuChildExists;
		private System.Data.SqlClient.SqlDataAdapter daProjectResults;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
		private Caltanex.NumberEditor txtProfit;
		private Caltanex.TextBoxEx txtFind;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.HiButton btnTaskDown;
		private Caltanex.HiButton btnTaskUp;
		private Caltanex.HiButton btnTaskIn;
		private Caltanex.HiButton btnTaskOut;
		private Caltanex.TextBoxEx txtCommunicationNew;
		private C1.Win.C1FlexGrid.C1FlexGrid fgCommunications;
		private C1.Win.C1FlexGrid.C1FlexGrid fgMemberPerson;
		private C1.Win.C1FlexGrid.C1FlexGrid fgUsers;
		private Caltanex.SearchCombo cboPotentialCustomer;
		private Caltanex.SearchCombo cboLead;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.Panel pnlBudget;
		private Caltanex.Panel pnlExpenses;
		private C1.Win.C1FlexGrid.C1FlexGrid fgBudget;
		private Caltanex.HiButton btnBudgetEdit;
		private Caltanex.HiButton btnBudgetNew;
		private Caltanex.HiButton btnBudgetDelete;
		private Caltanex.NumberEditor txtBudgetTotal;
		private Caltanex.NumberEditor txtExpensesTotal;
		private Caltanex.HiButton btnExpensesEdit;
		private Caltanex.HiButton btnExpensesNew;
		private Caltanex.HiButton btnExpensesDelete;
		private C1.Win.C1FlexGrid.C1FlexGrid fgExpenses;
		private Caltanex.HiButton btnEmailMove;
		private Documents Documents;
		private Caltanex.Panel pnlNotes;
		#endregion
		#endregion
	}
}
