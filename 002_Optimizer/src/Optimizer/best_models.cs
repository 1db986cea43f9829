/*
 * Dialog asking whether to select models automatically, with a public checkbox the caller reads to
 * see whether the choice applies to all objects. OK raises handelsen_ok and leaves the form
 * visible. Cancel, Escape and the close box all raise handelsen_cancel and only hide the form, so
 * one instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
	public class best_models : System.Windows.Forms.Form
	{
		public CheckBox apply_to_all_checkBox;
		public event delegaten handelsen_ok;
		public event delegaten handelsen_cancel;
		private Label label1;
		private 			System.Windows.Forms.Button ok_button;
		private 			System.Windows.Forms.Button cancel_button;
		private 			System.ComponentModel.Container components = null;

		public best_models()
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

		/// <summary>
		/// The handler is copied to a local before the null test, so a subscriber removed between
		/// the test and the call cannot cause a null invocation.
		/// </summary>
		protected void raise_handelsen_ok(object sender, System.EventArgs e)
		{
			delegaten handler = handelsen_ok;
			if (handler != null)
			{
				handler(sender, e);
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(best_models));
			this.ok_button = new System.Windows.Forms.Button();
			this.cancel_button = new System.Windows.Forms.Button();
			this.apply_to_all_checkBox = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ok_button
			// 
			this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok_button.Location = new System.Drawing.Point(31, 105);
			this.ok_button.Name = "ok_button";
			this.ok_button.Size = new System.Drawing.Size(55, 23);
			this.ok_button.TabIndex = 1;
			this.ok_button.Text = "OK";
			this.ok_button.UseVisualStyleBackColor = true;
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// cancel_button
			// 
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel_button.Location = new System.Drawing.Point(112, 105);
			this.cancel_button.Name = "cancel_button";
			this.cancel_button.Size = new System.Drawing.Size(55, 23);
			this.cancel_button.TabIndex = 2;
			this.cancel_button.Text = "Cancel";
			this.cancel_button.UseVisualStyleBackColor = true;
			this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
			// 
			// apply_to_all_checkBox
			// 
			this.apply_to_all_checkBox.AutoSize = true;
			this.apply_to_all_checkBox.Location = new System.Drawing.Point(31, 64);
			this.apply_to_all_checkBox.Name = "apply_to_all_checkBox";
			this.apply_to_all_checkBox.Size = new System.Drawing.Size(117, 17);
			this.apply_to_all_checkBox.TabIndex = 0;
			this.apply_to_all_checkBox.Text = "Apply to All Objects";
			this.apply_to_all_checkBox.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(28, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(180, 26);
			this.label1.TabIndex = 3;
			this.label1.Text = "Do you want Optimal Trader to\r\nautomatically select models?";
			// 
			// best_models
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel_button;
			this.ClientSize = new System.Drawing.Size(296, 153);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.apply_to_all_checkBox);
			this.Controls.Add(this.cancel_button);
			this.Controls.Add(this.ok_button);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(304, 180);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(304, 180);
			this.Name = "best_models";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Auto Models";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.best_models_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void ok_button_Click(System.Object sender, System.EventArgs e)
		{
			this.raise_handelsen_ok(this, new EventArgs());
		}

		private void cancel_button_Click(System.Object sender, System.EventArgs e)
		{
			this.raise_handelsen_cancel(this, new EventArgs());
			this.Visible = false;
		}

		private void best_models_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user's close is refused, so the close box never disposes the form; the form is
			// hidden instead. Application exit and shutdown close it.
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			this.raise_handelsen_cancel(this, new EventArgs());
			this.Visible = false;
		}

		public delegate void delegaten(object sender, System.EventArgs e);
	}
}
