using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cal9
{
	/// <summary>
	/// Fixed-size about box; the label shows only the first three parts of the assembly version,
	/// e.g. 1.2.3.
	/// </summary>
	public class FormAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_about;
		private System.Windows.Forms.Button but_ok;

		public FormAbout()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl_about = new System.Windows.Forms.Label();
			this.but_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_about
			// 
			this.lbl_about.Location = new System.Drawing.Point(12, 12);
			this.lbl_about.Name = "lbl_about";
			this.lbl_about.Size = new System.Drawing.Size(296, 72);
			this.lbl_about.TabIndex = 0;
			this.lbl_about.Text = "9Cal\nVersion " + typeof(FormAbout).Assembly.GetName().Version.ToString(3) +
				"\n\nCopyright (C) 2006 Sample Soft Co.,Ltd. All rights reserved.";
			this.lbl_about.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// but_ok
			// 
			this.but_ok.Location = new System.Drawing.Point(124, 92);
			this.but_ok.Name = "but_ok";
			this.but_ok.Size = new System.Drawing.Size(72, 28);
			this.but_ok.TabIndex = 1;
			this.but_ok.Text = "OK";
			this.but_ok.Click += new System.EventHandler(this.but_ok_Click);
			// 
			// FormAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 132);
			this.Controls.Add(this.lbl_about);
			this.Controls.Add(this.but_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About 9Cal";
			this.ResumeLayout(false);
		}
		#endregion

		private void but_ok_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
