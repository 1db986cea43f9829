/*
 * About window: the program's name and version. OK, Escape and the close box raise
 * handelsen_cancel and hide the form, so the owner can reuse it.
 */
using System;
using System.Windows.Forms;

namespace Optimizer
{
	public class about : System.Windows.Forms.Form
	{
		public event delegaten handelsen_cancel;
		public Label name_label;
		private Button ok_button;

		public about()
		{
			InitializeComponent();
			this.name_label.Text = Application.ProductName + "\r\nVersion " + Application.ProductVersion;
		}

		protected void raise_handelsen_cancel(object sender, System.EventArgs e)
		{
			delegaten handler = handelsen_cancel;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		private void InitializeComponent()
		{
			this.name_label = new System.Windows.Forms.Label();
			this.ok_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// name_label
			// 
			this.name_label.AutoSize = true;
			this.name_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.name_label.Location = new System.Drawing.Point(12, 12);
			this.name_label.Name = "name_label";
			// 
			// ok_button
			// 
			this.ok_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ok_button.Location = new System.Drawing.Point(109, 70);
			this.ok_button.Name = "ok_button";
			this.ok_button.Size = new System.Drawing.Size(75, 23);
			this.ok_button.TabIndex = 0;
			this.ok_button.Text = "OK";
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// about
			// 
			this.CancelButton = this.ok_button;
			this.ClientSize = new System.Drawing.Size(292, 105);
			this.Controls.Add(this.name_label);
			this.Controls.Add(this.ok_button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "about";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.about_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void ok_button_Click(object sender, System.EventArgs e)
		{
			this.raise_handelsen_cancel(this, new System.EventArgs());
			this.Visible = false;
		}

		private void about_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			this.raise_handelsen_cancel(this, new System.EventArgs());
			this.Visible = false;
		}

		public delegate void delegaten(object sender, System.EventArgs e);
	}
}
