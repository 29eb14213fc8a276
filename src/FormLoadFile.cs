using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Cal9
{
	/// <summary>
	/// Asks for a .zip file and copies it into the kind subfolder under main.CURRENT_DIRECTORY,
	/// creating the folder if needed. Callers rebuild their menu only when this returns OK.
	/// </summary>
	public class FormLoadFile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl_file;
		private System.Windows.Forms.TextBox txt_file;
		private System.Windows.Forms.Button but_browse;
		private System.Windows.Forms.Button but_ok;
		private System.Windows.Forms.Button but_cancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		private string kind;	// skin or sound: the folder the zip file is copied into

		public FormLoadFile(string kind)
		{
			this.kind = kind;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl_file = new System.Windows.Forms.Label();
			this.txt_file = new System.Windows.Forms.TextBox();
			this.but_browse = new System.Windows.Forms.Button();
			this.but_ok = new System.Windows.Forms.Button();
			this.but_cancel = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lbl_file
			// 
			this.lbl_file.Location = new System.Drawing.Point(12, 12);
			this.lbl_file.Name = "lbl_file";
			this.lbl_file.Size = new System.Drawing.Size(296, 20);
			this.lbl_file.TabIndex = 0;
			this.lbl_file.Text = "New " + kind + " (.zip file):";
			// 
			// txt_file
			// 
			this.txt_file.Location = new System.Drawing.Point(12, 36);
			this.txt_file.Name = "txt_file";
			this.txt_file.Size = new System.Drawing.Size(216, 20);
			this.txt_file.TabIndex = 1;
			this.txt_file.Text = "";
			// 
			// but_browse
			// 
			this.but_browse.Location = new System.Drawing.Point(236, 34);
			this.but_browse.Name = "but_browse";
			this.but_browse.Size = new System.Drawing.Size(72, 24);
			this.but_browse.TabIndex = 2;
			this.but_browse.Text = "Browse...";
			this.but_browse.Click += new System.EventHandler(this.but_browse_Click);
			// 
			// but_ok
			// 
			this.but_ok.Location = new System.Drawing.Point(156, 72);
			this.but_ok.Name = "but_ok";
			this.but_ok.Size = new System.Drawing.Size(72, 28);
			this.but_ok.TabIndex = 3;
			this.but_ok.Text = "OK";
			this.but_ok.Click += new System.EventHandler(this.but_ok_Click);
			// 
			// but_cancel
			// 
			this.but_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.but_cancel.Location = new System.Drawing.Point(236, 72);
			this.but_cancel.Name = "but_cancel";
			this.but_cancel.Size = new System.Drawing.Size(72, 28);
			this.but_cancel.TabIndex = 4;
			this.but_cancel.Text = "Cancel";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Zip files (*.zip)|*.zip";
			// 
			// FormLoadFile
			// 
			this.AcceptButton = this.but_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.but_cancel;
			this.ClientSize = new System.Drawing.Size(320, 112);
			this.Controls.Add(this.lbl_file);
			this.Controls.Add(this.txt_file);
			this.Controls.Add(this.but_browse);
			this.Controls.Add(this.but_ok);
			this.Controls.Add(this.but_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormLoadFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Load New " + kind;
			this.ResumeLayout(false);
		}
		#endregion

		private void but_browse_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				txt_file.Text = openFileDialog1.FileName;
		}

		private void but_ok_Click(object sender, System.EventArgs e)
		{
			// A blank or missing path keeps the dialog open.
			if (!File.Exists(txt_file.Text))
			{
				MessageBox.Show("Please choose a .zip file to load.");
				return;
			}
			string folder = main.CURRENT_DIRECTORY + "/" + kind;
			string target = folder + "/" + Path.GetFileName(txt_file.Text);
			Directory.CreateDirectory(folder);
			if (Path.GetFullPath(txt_file.Text) != Path.GetFullPath(target))	// a file already in the folder stays as it is
				File.Copy(txt_file.Text, target, true);
			// Setting DialogResult closes the modal dialog with OK.
			this.DialogResult = DialogResult.OK;
		}
	}
}
