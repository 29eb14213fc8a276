using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cal9
{
	/// <summary>
	/// Fixed-size help dialog; its key list mirrors the keys handled in FormMainSmall.onKeyDown, so
	/// keep the two in step.
	/// </summary>
	public class FormHelp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_help;
		private System.Windows.Forms.Button but_close;

		public FormHelp()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl_help = new System.Windows.Forms.Label();
			this.but_close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_help
			// 
			this.lbl_help.Location = new System.Drawing.Point(12, 12);
			this.lbl_help.Name = "lbl_help";
			this.lbl_help.Size = new System.Drawing.Size(376, 372);
			this.lbl_help.TabIndex = 0;
			this.lbl_help.Text = "Click a key on the calculator, or press its key on the keyboard:\n\n" +
				"0 - 9\tdigits (0 - 9, or the number pad)\n" +
				"00\ttwo zeros (Space)\n" +
				".\tdecimal point (. ; a second point is ignored)\n" +
				"+  -\tadd, subtract (+, -)\n" +
				"X  /\tmultiply, divide (X or *, /)\n" +
				"=\tresult (Enter)\n" +
				"%\tpercent of the first number\n" +
				"sqrt\tsquare root (Down arrow)\n" +
				"x2\tx squared (Up arrow)\n" +
				"1/x\tinverse (Left arrow)\n" +
				"+/-\tchange sign (Right arrow)\n" +
				"<-\tbackspace (Backspace)\n" +
				"C\tclear all (Delete)\n" +
				"CE\tclear entry (Insert)\n" +
				"MC\tmemory clear (Clear)\n" +
				"MR\tmemory recall (Home)\n" +
				"M+  M-\tadd to, subtract from memory (Page Up, Page Down)\n\n" +
				"Rounding: up, 5/4, down.\n" +
				"Decimal places: F (full), 4, 2, 1, 0, A (add 2 decimal places).\n" +
				"The paper tape keeps each operation; File > Paper Tape prints, saves or clears it.";
			// 
			// but_close
			// 
			this.but_close.Location = new System.Drawing.Point(164, 392);
			this.but_close.Name = "but_close";
			this.but_close.Size = new System.Drawing.Size(72, 28);
			this.but_close.TabIndex = 1;
			this.but_close.Text = "Close";
			this.but_close.Click += new System.EventHandler(this.but_close_Click);
			// 
			// FormHelp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 432);
			this.Controls.Add(this.lbl_help);
			this.Controls.Add(this.but_close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormHelp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "9Cal Help";
			this.ResumeLayout(false);
		}
		#endregion

		private void but_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
