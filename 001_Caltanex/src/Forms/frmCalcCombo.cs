using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace Caltanex.Forms
{
	/// <summary>
	/// Summary description for frmCalcCombo.
	/// </summary>
	public class frmCalcCombo : System.Windows.Forms.Form
	{
		// This is a private data type enum that helps simplify the processing of the keypad
		private enum Operations
		{
			None     = 0x0000,
			Add      = 0x0001,
			Subtract = 0x0002, 
			Multiply = 0x0003,
			Divide   = 0x0004
		}

		private NumberEditor _NumberEditor;

		//local variables
		private HiButton btnBackspace;
		private HiButton btnC;
		private HiButton btn7;
		private HiButton hiButton1;
		private HiButton hiButton2;
		private HiButton btnDecimal;
		private System.Windows.Forms.TextBox txtResult;
		private HiButton btnDivide;
		private HiButton btnSquareRoot;
		private HiButton btnPercent;
		private HiButton btnMultiply;
		private HiButton btn6;
		private HiButton btn5;
		private HiButton btn4;
		private HiButton btn1OverX;
		private HiButton btnSubtract;
		private HiButton btn3;
		private HiButton btn2;
		private HiButton btn1;
		private HiButton btnEquals;
		private HiButton btnAdd;
		private HiButton btnPlusMinus;
		private HiButton btn0;

		// This flag is to indicate whether or not the last operation was completed
		private bool isResult = true;

		private decimal   CurrentValue   = 0;  // Stores the last current value
		private Operations LastOperation = Operations.None;  // Indicates the last operation

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmCalcCombo(NumberEditor NumEdit)
		{
			InitializeComponent();
			_NumberEditor = NumEdit;

			// Digits and separator are appended as button text, so the display is built in the
			// current culture, which is also what Decimal.Parse reads.
			btnDecimal.Text = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator; //get default localized decimal separator

			CreateControl();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Folds the displayed operand into CurrentValue using the pending operation, e.g. 12 with
		/// Divide and 4 gives 3. With None the operand simply replaces the accumulator. Setting
		/// isResult makes the next digit start a new entry instead of appending.
		/// </summary>
		private void DoLastOperation(decimal Result)
		{
			switch (LastOperation)
			{
				case Operations.Add:
					CurrentValue += Result;
					break;
				case Operations.Subtract:
					CurrentValue -= Result;
					break;
				case Operations.Multiply:
					CurrentValue *= Result;
					break;
				case Operations.Divide:
					// Dividing by zero yields 0 here rather than raising DivideByZeroException.
					if (Result == 0) 
						CurrentValue = 0;
					else
						CurrentValue /= Result;
					break;
				default:
					CurrentValue = Result;
					break;
			}
			
			isResult = true;
		}

		/// <summary>
		/// NumberStyles.Any accepts currency symbols and group separators. Text that still fails to
		/// parse, such as an empty amount, shows "0", which the operator keys can read. The shown
		/// value is also the accumulator, so = or +/- pressed first works on the editor's amount.
		/// </summary>
		public void SetValue()
		{
			try
			{
				//make sure to chop off the percent symbol (since we removed it early on)
				txtResult.Text = decimal.Parse(_NumberEditor.Text.Replace("%",""), NumberStyles.Any).ToString();
			}
			catch
			{
				txtResult.Text = "0";
			}
			CurrentValue = decimal.Parse(txtResult.Text);
		}

		private void UpdateDisplay()
		{
			txtResult.Text = CurrentValue.ToString(CultureInfo.CurrentCulture.NumberFormat);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnBackspace = new HiButton();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.btnC = new HiButton();
			this.btn7 = new HiButton();
			this.hiButton1 = new HiButton();
			this.hiButton2 = new HiButton();
			this.btnDivide = new HiButton();
			this.btnSquareRoot = new HiButton();
			this.btnPercent = new HiButton();
			this.btnMultiply = new HiButton();
			this.btn6 = new HiButton();
			this.btn5 = new HiButton();
			this.btn4 = new HiButton();
			this.btn1OverX = new HiButton();
			this.btnSubtract = new HiButton();
			this.btn3 = new HiButton();
			this.btn2 = new HiButton();
			this.btn1 = new HiButton();
			this.btnEquals = new HiButton();
			this.btnAdd = new HiButton();
			this.btnDecimal = new HiButton();
			this.btnPlusMinus = new HiButton();
			this.btn0 = new HiButton();
			this.SuspendLayout();
			// 
			// btnBackspace
			// 
			this.btnBackspace.ForeColor = System.Drawing.Color.Red;
			this.btnBackspace.Location = new System.Drawing.Point(3,30);
			this.btnBackspace.Name = "btnBackspace";
			this.btnBackspace.Size = new System.Drawing.Size(80,25);
			this.btnBackspace.TabIndex = 0;
			this.btnBackspace.Text = "Backspace";
			this.btnBackspace.Click += new System.EventHandler(this.btnBackspace_Click);
			// 
			// txtResult
			// 
			this.txtResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtResult.BackColor = System.Drawing.Color.White;
			this.txtResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtResult.Font = new System.Drawing.Font("Tahoma",10F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.txtResult.Location = new System.Drawing.Point(4,4);
			this.txtResult.Name = "txtResult";
			this.txtResult.ReadOnly = true;
			this.txtResult.Size = new System.Drawing.Size(136,24);
			this.txtResult.TabIndex = 1;
			this.txtResult.Text = "0";
			this.txtResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtResult.WordWrap = false;
			// 
			// btnC
			// 
			this.btnC.ForeColor = System.Drawing.Color.Red;
			this.btnC.Location = new System.Drawing.Point(98,30);
			this.btnC.Name = "btnC";
			this.btnC.Size = new System.Drawing.Size(43,25);
			this.btnC.TabIndex = 3;
			this.btnC.Text = "C";
			this.btnC.Click += new System.EventHandler(this.btnC_Click);
			// 
			// btn7
			// 
			this.btn7.ForeColor = System.Drawing.Color.Blue;
			this.btn7.Location = new System.Drawing.Point(3,60);
			this.btn7.Name = "btn7";
			this.btn7.Size = new System.Drawing.Size(25,25);
			this.btn7.TabIndex = 4;
			this.btn7.Tag = "";
			this.btn7.Text = "7";
			this.btn7.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// hiButton1
			// 
			this.hiButton1.ForeColor = System.Drawing.Color.Blue;
			this.hiButton1.Location = new System.Drawing.Point(32,60);
			this.hiButton1.Name = "hiButton1";
			this.hiButton1.Size = new System.Drawing.Size(25,25);
			this.hiButton1.TabIndex = 5;
			this.hiButton1.Tag = "";
			this.hiButton1.Text = "8";
			this.hiButton1.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// hiButton2
			// 
			this.hiButton2.ForeColor = System.Drawing.Color.Blue;
			this.hiButton2.Location = new System.Drawing.Point(60,60);
			this.hiButton2.Name = "hiButton2";
			this.hiButton2.Size = new System.Drawing.Size(25,25);
			this.hiButton2.TabIndex = 6;
			this.hiButton2.Tag = "";
			this.hiButton2.Text = "9";
			this.hiButton2.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// btnDivide
			// 
			this.btnDivide.ForeColor = System.Drawing.Color.Red;
			this.btnDivide.Location = new System.Drawing.Point(88,60);
			this.btnDivide.Name = "btnDivide";
			this.btnDivide.Size = new System.Drawing.Size(25,25);
			this.btnDivide.TabIndex = 7;
			this.btnDivide.Text = "/";
			this.btnDivide.Click += new System.EventHandler(this.btnFunctions_Click);
			// 
			// btnSquareRoot
			// 
			this.btnSquareRoot.ForeColor = System.Drawing.Color.Blue;
			this.btnSquareRoot.Location = new System.Drawing.Point(116,60);
			this.btnSquareRoot.Name = "btnSquareRoot";
			this.btnSquareRoot.Size = new System.Drawing.Size(25,25);
			this.btnSquareRoot.TabIndex = 8;
			this.btnSquareRoot.Text = "sqrt";
			this.btnSquareRoot.Click += new System.EventHandler(this.btnSquareRoot_Click);
			// 
			// btnPercent
			// 
			this.btnPercent.ForeColor = System.Drawing.Color.Blue;
			this.btnPercent.Location = new System.Drawing.Point(116,88);
			this.btnPercent.Name = "btnPercent";
			this.btnPercent.Size = new System.Drawing.Size(25,25);
			this.btnPercent.TabIndex = 13;
			this.btnPercent.Text = "%";
			this.btnPercent.Click += new System.EventHandler(this.btnPercent_Click);
			// 
			// btnMultiply
			// 
			this.btnMultiply.ForeColor = System.Drawing.Color.Red;
			this.btnMultiply.Location = new System.Drawing.Point(88,88);
			this.btnMultiply.Name = "btnMultiply";
			this.btnMultiply.Size = new System.Drawing.Size(25,25);
			this.btnMultiply.TabIndex = 12;
			this.btnMultiply.Text = "*";
			this.btnMultiply.Click += new System.EventHandler(this.btnFunctions_Click);
			// 
			// btn6
			// 
			this.btn6.ForeColor = System.Drawing.Color.Blue;
			this.btn6.Location = new System.Drawing.Point(60,88);
			this.btn6.Name = "btn6";
			this.btn6.Size = new System.Drawing.Size(25,25);
			this.btn6.TabIndex = 11;
			this.btn6.Text = "6";
			this.btn6.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// btn5
			// 
			this.btn5.ForeColor = System.Drawing.Color.Blue;
			this.btn5.Location = new System.Drawing.Point(32,88);
			this.btn5.Name = "btn5";
			this.btn5.Size = new System.Drawing.Size(25,25);
			this.btn5.TabIndex = 10;
			this.btn5.Text = "5";
			this.btn5.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// btn4
			// 
			this.btn4.ForeColor = System.Drawing.Color.Blue;
			this.btn4.Location = new System.Drawing.Point(3,88);
			this.btn4.Name = "btn4";
			this.btn4.Size = new System.Drawing.Size(25,25);
			this.btn4.TabIndex = 9;
			this.btn4.Text = "4";
			this.btn4.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// btn1OverX
			// 
			this.btn1OverX.ForeColor = System.Drawing.Color.Blue;
			this.btn1OverX.Location = new System.Drawing.Point(116,116);
			this.btn1OverX.Name = "btn1OverX";
			this.btn1OverX.Size = new System.Drawing.Size(25,25);
			this.btn1OverX.TabIndex = 18;
			this.btn1OverX.Text = "1/x";
			this.btn1OverX.Click += new System.EventHandler(this.btn1OverX_Click);
			// 
			// btnSubtract
			// 
			this.btnSubtract.ForeColor = System.Drawing.Color.Red;
			this.btnSubtract.Location = new System.Drawing.Point(88,116);
			this.btnSubtract.Name = "btnSubtract";
			this.btnSubtract.Size = new System.Drawing.Size(25,25);
			this.btnSubtract.TabIndex = 17;
			this.btnSubtract.Text = "-";
			this.btnSubtract.Click += new System.EventHandler(this.btnFunctions_Click);
			// 
			// btn3
			// 
			this.btn3.ForeColor = System.Drawing.Color.Blue;
			this.btn3.Location = new System.Drawing.Point(60,116);
			this.btn3.Name = "btn3";
			this.btn3.Size = new System.Drawing.Size(25,25);
			this.btn3.TabIndex = 16;
			this.btn3.Text = "3";
			this.btn3.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// btn2
			// 
			this.btn2.ForeColor = System.Drawing.Color.Blue;
			this.btn2.Location = new System.Drawing.Point(32,116);
			this.btn2.Name = "btn2";
			this.btn2.Size = new System.Drawing.Size(25,25);
			this.btn2.TabIndex = 15;
			this.btn2.Text = "2";
			this.btn2.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// btn1
			// 
			this.btn1.ForeColor = System.Drawing.Color.Blue;
			this.btn1.Location = new System.Drawing.Point(3,116);
			this.btn1.Name = "btn1";
			this.btn1.Size = new System.Drawing.Size(25,25);
			this.btn1.TabIndex = 14;
			this.btn1.Text = "1";
			this.btn1.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// btnEquals
			// 
			this.btnEquals.ForeColor = System.Drawing.Color.Red;
			this.btnEquals.Location = new System.Drawing.Point(116,144);
			this.btnEquals.Name = "btnEquals";
			this.btnEquals.Size = new System.Drawing.Size(25,25);
			this.btnEquals.TabIndex = 23;
			this.btnEquals.Text = "=";
			this.btnEquals.Click += new System.EventHandler(this.btnEquals_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.ForeColor = System.Drawing.Color.Red;
			this.btnAdd.Location = new System.Drawing.Point(88,144);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(25,25);
			this.btnAdd.TabIndex = 22;
			this.btnAdd.Text = "+";
			this.btnAdd.Click += new System.EventHandler(this.btnFunctions_Click);
			// 
			// btnDecimal
			// 
			this.btnDecimal.ForeColor = System.Drawing.Color.Blue;
			this.btnDecimal.Location = new System.Drawing.Point(60,144);
			this.btnDecimal.Name = "btnDecimal";
			this.btnDecimal.Size = new System.Drawing.Size(25,25);
			this.btnDecimal.TabIndex = 21;
			this.btnDecimal.Text = ".";
			this.btnDecimal.Click += new System.EventHandler(this.btnDecimal_Click);
			// 
			// btnPlusMinus
			// 
			this.btnPlusMinus.ForeColor = System.Drawing.Color.Blue;
			this.btnPlusMinus.Location = new System.Drawing.Point(32,144);
			this.btnPlusMinus.Name = "btnPlusMinus";
			this.btnPlusMinus.Size = new System.Drawing.Size(25,25);
			this.btnPlusMinus.TabIndex = 20;
			this.btnPlusMinus.Text = "+/-";
			this.btnPlusMinus.Click += new System.EventHandler(this.btnPlusMinus_Click);
			// 
			// btn0
			// 
			this.btn0.ForeColor = System.Drawing.Color.Blue;
			this.btn0.Location = new System.Drawing.Point(3,144);
			this.btn0.Name = "btn0";
			this.btn0.Size = new System.Drawing.Size(25,25);
			this.btn0.TabIndex = 19;
			this.btn0.Text = "0";
			this.btn0.Click += new System.EventHandler(this.Numbers_Click);
			// 
			// frmCalcCombo
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5,13);
			this.ClientSize = new System.Drawing.Size(144,172);
			this.ControlBox = false;
			this.Controls.Add(this.btnEquals);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDecimal);
			this.Controls.Add(this.btnPlusMinus);
			this.Controls.Add(this.btn0);
			this.Controls.Add(this.btn1OverX);
			this.Controls.Add(this.btnSubtract);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btn1);
			this.Controls.Add(this.btnPercent);
			this.Controls.Add(this.btnMultiply);
			this.Controls.Add(this.btn6);
			this.Controls.Add(this.btn5);
			this.Controls.Add(this.btn4);
			this.Controls.Add(this.btnSquareRoot);
			this.Controls.Add(this.btnDivide);
			this.Controls.Add(this.hiButton2);
			this.Controls.Add(this.hiButton1);
			this.Controls.Add(this.btn7);
			this.Controls.Add(this.btnC);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.btnBackspace);
			this.Font = new System.Drawing.Font("Tahoma",8F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCalcCombo";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmCalcCombo_KeyPress);
			this.Load += new System.EventHandler(this.frmCalcCombo_Load);
			this.Activated += new System.EventHandler(this.frmCalcCombo_Activated);
			this.Deactivate += new System.EventHandler(this.frmCalcCombo_Deactivate);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A display that is empty or shows "0" is replaced, not appended to, so pressing 7 on "0"
		/// shows "7" rather than "07", while "0." takes the digit after the separator.
		/// </summary>
		private void Numbers_Click(object sender, System.EventArgs e)
		{
			//if we hit a number after performing an operation or equals then start over
			//likewise if the current value is empty we also want to start over
			if (isResult || (txtResult.Text == string.Empty || txtResult.Text == "0"))
			{
				isResult = false;
				txtResult.Text = ((HiButton)sender).Text;
			}
			//otherwise just append the number
			else
				txtResult.Text = txtResult.Text + ((HiButton)sender).Text;
		}

		private void btnDecimal_Click(object sender, System.EventArgs e)
		{
			// After a result the separator starts a new entry, "0.", as a digit starts one there. A
			// display that already holds the separator keeps its one.
			if (isResult)
			{
				isResult = false;
				txtResult.Text = "0";
			}
			if (txtResult.Text.IndexOf(((HiButton)sender).Text) < 0)
				txtResult.Text = txtResult.Text + ((HiButton)sender).Text;
		}

		/// <summary>
		/// The pending operation is evaluated before the new one is recorded, so 2 + 3 * shows 5
		/// and then waits for the multiplier. On a shown result with an operation pending, as after
		/// another operator, the new one only replaces it, so 2 + + 3 = gives 5.
		/// </summary>
		private void btnFunctions_Click(object sender, System.EventArgs e)
		{
			//everytime we click a function button (besides equals) we want to process the previous operation
			if (!isResult || LastOperation == Operations.None)
				DoLastOperation(Decimal.Parse(txtResult.Text));
			UpdateDisplay();

			// Dispatch is by the button's Name, so renaming a designer button silently leaves
			// LastOperation unchanged.
			switch (((HiButton)sender).Name)
			{
				case "btnAdd"     :
					LastOperation = Operations.Add;
					break;
				case "btnSubtract":
					LastOperation = Operations.Subtract;
					break;
				case "btnMultiply":
					LastOperation = Operations.Multiply;
					break;
				case "btnDivide"  :
					LastOperation = Operations.Divide;
					break;
			}
		}

		private void btnSquareRoot_Click(object sender, System.EventArgs e)
		{
			// First do the last Operation.  This simplifies processing square root.
			// Calculate what ever is in the text box.
			// Since we are doing a square root on whatever is left there, its safe to do it this way.
			// No other method works like this.
			DoLastOperation(Decimal.Parse(txtResult.Text));

			// Now take the square root. A negative value has none and gives 0, as 1/x of 0 does.
			CurrentValue = CurrentValue < 0 ? 0 : Convert.ToDecimal(Math.Sqrt(Decimal.ToDouble(CurrentValue)));

			// Reset the last operation
			LastOperation = Operations.None;

			UpdateDisplay();
		}

		private void btnEquals_Click(object sender, System.EventArgs e)
		{
			// When the display already shows a result, the pending operation is not applied to it,
			// so 5 + = shows 5. Equals ends the operation, so 5 + 3 = 4 = shows 4, not 12.
			if (!isResult)
				DoLastOperation(Decimal.Parse(txtResult.Text));

			// Reset the last operation
			LastOperation = Operations.None;

			UpdateDisplay();

			_NumberEditor.Value = CurrentValue;
		}

		/// <summary>
		/// Multiplies the evaluated value by 100, e.g. 0.15 becomes 15, and clears the pending
		/// operation.
		/// </summary>
		private void btnPercent_Click(object sender, System.EventArgs e)
		{
			// First do the last Operation.  This simplifies processing percent.
			// Calculate what ever is in the text box.
			DoLastOperation(Decimal.Parse(txtResult.Text));

			//this simulates the percenting of a number
			CurrentValue *= 100.00M;

			// Reset the last operation
			LastOperation = Operations.None;

			UpdateDisplay();
			isResult = true;
		}

		/// <summary>
		/// A zero value maps to 0 rather than dividing.
		/// </summary>
		private void btn1OverX_Click(object sender, System.EventArgs e)
		{
			// First do the last Operation.  This simplifies processing 1/x.
			// Calculate what ever is in the text box.
			DoLastOperation(Decimal.Parse(txtResult.Text));

			// this is just 1 divided by the current value
			CurrentValue = CurrentValue == 0 ? 0 : 1 / CurrentValue;

			// Reset the last operation
			LastOperation = Operations.None;

			UpdateDisplay();
			isResult = true;
		}

		private void btnPlusMinus_Click(object sender, System.EventArgs e)
		{
			//okay, first check if the user has already hit equals - 
			//if so then we need to get the true value, and we must reset the operation (so let's say they hit = to get 50 and then hit +/- we want -50, not -100)

			decimal _CurrentValue; //from now on don't use this value - I prefer this "hack" so that we can use the same function below on the textbox text value
			// After a result the accumulator itself is negated, so = giving 50 then +/- gives -50,
			// and the next digit starts a new entry. Otherwise only the typed entry changes sign and
			// stays the entry, so 5 + 3 +/- = gives 2.
			if (isResult)
			{
				CurrentValue = decimal.Negate(CurrentValue);
				UpdateDisplay();
			}
			else
			{
				_CurrentValue = decimal.Parse(txtResult.Text);
				_CurrentValue = decimal.Negate(_CurrentValue);
				txtResult.Text = _CurrentValue.ToString(CultureInfo.CurrentCulture.NumberFormat);
			}
		}

		private void btnBackspace_Click(object sender, System.EventArgs e)
		{
			//empty, nothing, return
			if (txtResult.Text.Length == 0)
			{
				txtResult.Text = "0";
				return;
			}
			
			// Nothing is removed while the display parses to zero. A single remaining digit, with
			// or without its minus sign, becomes "0" rather than an empty box or a lone "-".
			if (decimal.Parse(txtResult.Text) != 0)
			{
				if (txtResult.Text.TrimStart('-').Length == 1)
					txtResult.Text = "0";
				else
					txtResult.Text = txtResult.Text.Substring(0,txtResult.Text.Length-1);
			}
		}

		private void btnC_Click(object sender, System.EventArgs e)
		{
			CurrentValue  = 0;
			LastOperation = Operations.None;  // Reset the last operation
			UpdateDisplay();
		}

		private void frmCalcCombo_Load(object sender, System.EventArgs e)
		{
			SetValue();
		}

		private void frmCalcCombo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
			{
				//if we hit a number after performing an operation or equals then start over
				//likewise if the current value is empty we also want to start over
				if (isResult || (txtResult.Text == string.Empty || txtResult.Text == "0"))
				{
					txtResult.Text = e.KeyChar.ToString();
					isResult = false;
				}
				//otherwise just append the number
				else
					txtResult.Text += e.KeyChar.ToString();
			}
				//SPECIAL KEYS
			else if (e.KeyChar == (char)Keys.Back)
				btnBackspace_Click(btnBackspace,EventArgs.Empty);
			else if (e.KeyChar.ToString().ToUpper() == "C")
				btnC_Click(btnC,EventArgs.Empty);
			else if (e.KeyChar.ToString() == "/")
				btnFunctions_Click(btnDivide,EventArgs.Empty);
			else if (e.KeyChar.ToString() == "*")
				btnFunctions_Click(btnMultiply,EventArgs.Empty);
			else if (e.KeyChar.ToString() == "+")
				btnFunctions_Click(btnAdd,EventArgs.Empty);
			else if (e.KeyChar.ToString() == "-")
				btnFunctions_Click(btnSubtract,EventArgs.Empty);
			else if (e.KeyChar.ToString() == "=" || e.KeyChar == 13)
				btnEquals_Click(btnEquals,EventArgs.Empty);
			else if (e.KeyChar.ToString() == "%")
				btnPercent_Click(btnPercent,EventArgs.Empty);
			else if (e.KeyChar.ToString() == ".")
				btnDecimal_Click(btnDecimal,EventArgs.Empty);

			//finally always move the text cursor to the end
			txtResult.SelectionStart = txtResult.Text.Length;
			txtResult.SelectionLength = 0;

			// Every key is consumed here. KeyPreview lets the form see keys before the read-only
			// result box.
			e.Handled = true;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
			
			//make sure we respect the border style
			if (_NumberEditor.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
				ControlPaint.DrawBorder(CreateGraphics(), new Rectangle(0,0,Size.Width,Size.Height), 
					SystemColors.WindowText, ButtonBorderStyle.Solid);
		}

		private void frmCalcCombo_Deactivate(object sender, System.EventArgs e)
		{
		}

		private void frmCalcCombo_Activated(object sender, System.EventArgs e)
		{
			// Each activation drops any pending operation and marks the display as a result, so
			// the first digit replaces what is shown.
			LastOperation = Operations.None;
			isResult = true;
			txtResult.Focus();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			//check if visible
			if (Visible)
			{
				// Mono shows the drop-down without activating it, so each showing also drops the
				// pending operation, as Activated does.
				LastOperation = Operations.None;
				isResult = true;

				//appearance settings
				this.Font = new Font("Tahoma",8);

				// Mirrors the editor's border. FixedSingle is instead drawn by OnPaint on a
				// borderless form.
				if (_NumberEditor.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                    FormBorderStyle = FormBorderStyle.Fixed3D;
				else
					FormBorderStyle = FormBorderStyle.None;
			}
		}	 
	}
}
