/*
 * Progress window for a scan: the caller writes status text into the public progress_label and
 * listens to handelsen_cancel. The Cancel button, Escape and the close box all raise that event
 * but never hide or close the form, which leaves that to the subscriber.
 */
using System;
using System.Windows.Forms;

namespace Optimizer
{
	public class calc_info : System.Windows.Forms.Form
	{
		public event delegaten handelsen_cancel;
		private System.Windows.Forms.Button cancel_button;
		public Label progress_label;
		private System.ComponentModel.Container components = null;

		public calc_info()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
			this.cancel_button = new System.Windows.Forms.Button();
			this.progress_label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cancel_button
			// 
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel_button.Location = new System.Drawing.Point(109, 83);
			this.cancel_button.Name = "cancel_button";
			this.cancel_button.Size = new System.Drawing.Size(75, 23);
			this.cancel_button.TabIndex = 1;
			this.cancel_button.Text = "Cancel";
			this.cancel_button.UseVisualStyleBackColor = true;
			this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
			// 
			// progress_label
			// 
			this.progress_label.AutoSize = true;
			this.progress_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.progress_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.progress_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.progress_label.Location = new System.Drawing.Point(12, 9);
			this.progress_label.Name = "progress_label";
			this.progress_label.Size = new System.Drawing.Size(12, 16);
			this.progress_label.TabIndex = 3;
			this.progress_label.Text = ".";
			this.progress_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// calc_info
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel_button;
			this.ClientSize = new System.Drawing.Size(292, 118);
			this.Controls.Add(this.progress_label);
			this.Controls.Add(this.cancel_button);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(300, 145);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 145);
			this.Name = "calc_info";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Scanning...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.calc_info_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void cancel_button_Click(System.Object sender, System.EventArgs e)
		{
			this.raise_handelsen_cancel(this, new EventArgs());
		}

		private void calc_info_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Refusing a user's close keeps the window alive, so the subscriber has to hide it once
			// the scan stops; application exit and shutdown are not refused.
			e.Cancel = e.CloseReason == CloseReason.UserClosing;
			this.raise_handelsen_cancel(this, new EventArgs());
		}

		public delegate void delegaten(object sender, System.EventArgs e);
	}
}
