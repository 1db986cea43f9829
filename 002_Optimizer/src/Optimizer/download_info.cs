/*
 * Shows a small fixed-size window with download progress text in a public label that the owner
 * updates. Both the Cancel button and any attempt to close the window only raise handelsen_cancel.
 * The window is never closed or hidden here, so the owner's handler must stop the download and
 * hide or dispose of it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
	public class download_info : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button download_cancel_button;
		public System.Windows.Forms.Label download_progress_label;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

	    public delegate void delegaten(object sender, EventArgs e);

		public download_info()
		{
			InitializeComponent();
		}

		public event download_info.delegaten handelsen_cancel;

		protected void raise_handelsen_cancel(object sender, EventArgs e)
		{
			if (handelsen_cancel != null)
				handelsen_cancel(sender, e);
		}


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(download_info));
			this.download_cancel_button = new System.Windows.Forms.Button();
			this.download_progress_label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// download_cancel_button
			// 
			this.download_cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.download_cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.download_cancel_button.Location = new System.Drawing.Point(109, 83);
			this.download_cancel_button.Name = "download_cancel_button";
			this.download_cancel_button.Size = new System.Drawing.Size(75, 23);
			this.download_cancel_button.TabIndex = 0;
			this.download_cancel_button.Text = "Cancel";
			this.download_cancel_button.UseVisualStyleBackColor = true;
			this.download_cancel_button.Click += new System.EventHandler(this.download_cancel_button_Click);
			// 
			// download_progress_label
			// 
			this.download_progress_label.AutoSize = true;
			this.download_progress_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.download_progress_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.download_progress_label.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.download_progress_label.Location = new System.Drawing.Point(12, 9);
			this.download_progress_label.Name = "download_progress_label";
			this.download_progress_label.Size = new System.Drawing.Size(12, 16);
			this.download_progress_label.TabIndex = 2;
			this.download_progress_label.Text = ".";
			this.download_progress_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// download_info
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.download_cancel_button;
			this.ClientSize = new System.Drawing.Size(292, 118);
			this.Controls.Add(this.download_cancel_button);
			this.Controls.Add(this.download_progress_label);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(300, 145);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 145);
			this.Name = "download_info";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Downloading";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.download_info_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void download_cancel_button_Click(object sender, System.EventArgs e)
		{
			raise_handelsen_cancel (this, new EventArgs());
		}

		private void download_info_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A user's close is refused, so the window stays on screen until the cancel handler
			// acts on it; application exit and shutdown are not.
			e.Cancel = e.CloseReason == CloseReason.UserClosing;
			raise_handelsen_cancel (this, new EventArgs());
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}
	}
}
