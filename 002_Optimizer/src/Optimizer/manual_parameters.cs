/*
 * Shows a fixed-size dialog that collects five parameter values in text boxes plus two check
 * boxes. It reports the user's choice through the handelsen_ok and handelsen_cancel events instead
 * of closing. Its controls are public, so the owner fills the name labels and boxes before showing
 * it and reads them back in its handler. Any attempt to close the window becomes a cancel
 * notification followed by hiding, which lets one instance be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
	public class manual_parameters : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label model2_min_label;
		public System.Windows.Forms.Label d55_label;
		public System.Windows.Forms.Label d11_label;
		public System.Windows.Forms.TextBox d55_box;
		public System.Windows.Forms.TextBox d11_box;
		public System.Windows.Forms.Label d22_label;
		public System.Windows.Forms.TextBox d44_box;
		public System.Windows.Forms.TextBox d22_box;
		public System.Windows.Forms.Label d33_label;
		public System.Windows.Forms.Label d44_label;
		public System.Windows.Forms.TextBox d33_box;
		public System.Windows.Forms.Button ok_button;
		public System.Windows.Forms.Button cancel_button;
		public System.Windows.Forms.CheckBox apply_to_all_checkBox;
		public System.Windows.Forms.Label item_name_label;
		public System.Windows.Forms.Label model_name_label;
		public System.Windows.Forms.CheckBox extra_checkBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

	    public delegate void delegaten(object sender, EventArgs e);

		public manual_parameters()
		{
			InitializeComponent();
		}

		public event manual_parameters.delegaten handelsen_ok;

		/// <summary>
		/// Raises handelsen_ok only when something is subscribed; with no handler, pressing OK has
		/// no effect.
		/// </summary>
		protected void raise_handelsen_ok(object sender, EventArgs e)
		{
			if (handelsen_ok != null)
				handelsen_ok(sender, e);
		}

		public event manual_parameters.delegaten handelsen_cancel;

		protected void raise_handelsen_cancel(object sender, EventArgs e)
		{
			if (handelsen_cancel != null)
				handelsen_cancel(sender, e);
		}


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manual_parameters));
			this.model2_min_label = new System.Windows.Forms.Label();
			this.d55_label = new System.Windows.Forms.Label();
			this.d11_label = new System.Windows.Forms.Label();
			this.d55_box = new System.Windows.Forms.TextBox();
			this.d11_box = new System.Windows.Forms.TextBox();
			this.d22_label = new System.Windows.Forms.Label();
			this.d44_box = new System.Windows.Forms.TextBox();
			this.d22_box = new System.Windows.Forms.TextBox();
			this.d33_label = new System.Windows.Forms.Label();
			this.d44_label = new System.Windows.Forms.Label();
			this.d33_box = new System.Windows.Forms.TextBox();
			this.ok_button = new System.Windows.Forms.Button();
			this.cancel_button = new System.Windows.Forms.Button();
			this.apply_to_all_checkBox = new System.Windows.Forms.CheckBox();
			this.item_name_label = new System.Windows.Forms.Label();
			this.model_name_label = new System.Windows.Forms.Label();
			this.extra_checkBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// model2_min_label
			// 
			this.model2_min_label.AutoSize = true;
			this.model2_min_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model2_min_label.Location = new System.Drawing.Point(176, 79);
			this.model2_min_label.Name = "model2_min_label";
			this.model2_min_label.Size = new System.Drawing.Size(34, 13);
			this.model2_min_label.TabIndex = 34;
			this.model2_min_label.Text = "Value";
			// 
			// d55_label
			// 
			this.d55_label.BackColor = System.Drawing.Color.Transparent;
			this.d55_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.d55_label.Location = new System.Drawing.Point(23, 230);
			this.d55_label.Name = "d55_label";
			this.d55_label.Size = new System.Drawing.Size(138, 26);
			this.d55_label.TabIndex = 33;
			this.d55_label.Text = "Parameter 5";
			this.d55_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// d11_label
			// 
			this.d11_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.d11_label.Location = new System.Drawing.Point(23, 90);
			this.d11_label.Name = "d11_label";
			this.d11_label.Size = new System.Drawing.Size(138, 26);
			this.d11_label.TabIndex = 27;
			this.d11_label.Text = "Parameter 1";
			this.d11_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// d55_box
			// 
			this.d55_box.Location = new System.Drawing.Point(167, 230);
			this.d55_box.Name = "d55_box";
			this.d55_box.Size = new System.Drawing.Size(60, 20);
			this.d55_box.TabIndex = 4;
			// 
			// d11_box
			// 
			this.d11_box.Location = new System.Drawing.Point(167, 94);
			this.d11_box.Name = "d11_box";
			this.d11_box.Size = new System.Drawing.Size(60, 20);
			this.d11_box.TabIndex = 0;
		    // 
			// d22_label
			// 
			this.d22_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.d22_label.Location = new System.Drawing.Point(23, 125);
			this.d22_label.Name = "d22_label";
			this.d22_label.Size = new System.Drawing.Size(138, 26);
			this.d22_label.TabIndex = 29;
			this.d22_label.Text = "Parameter 2";
			this.d22_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// d44_box
			// 
			this.d44_box.Location = new System.Drawing.Point(167, 196);
			this.d44_box.Name = "d44_box";
			this.d44_box.Size = new System.Drawing.Size(60, 20);
			this.d44_box.TabIndex = 3;
			// 
			// d22_box
			// 
			this.d22_box.Location = new System.Drawing.Point(167, 128);
			this.d22_box.Name = "d22_box";
			this.d22_box.Size = new System.Drawing.Size(60, 20);
			this.d22_box.TabIndex = 1;
			// 
			// d33_label
			// 
			this.d33_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.d33_label.Location = new System.Drawing.Point(23, 160);
			this.d33_label.Name = "d33_label";
			this.d33_label.Size = new System.Drawing.Size(138, 26);
			this.d33_label.TabIndex = 31;
			this.d33_label.Text = "Parameter 3";
			this.d33_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// d44_label
			// 
			this.d44_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.d44_label.Location = new System.Drawing.Point(23, 195);
			this.d44_label.Name = "d44_label";
			this.d44_label.Size = new System.Drawing.Size(138, 26);
			this.d44_label.TabIndex = 32;
			this.d44_label.Text = "Parameter 4";
			this.d44_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// d33_box
			// 
			this.d33_box.Location = new System.Drawing.Point(167, 162);
			this.d33_box.Name = "d33_box";
			this.d33_box.Size = new System.Drawing.Size(60, 20);
			this.d33_box.TabIndex = 2;
			// 
			// ok_button
			// 
			this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok_button.Location = new System.Drawing.Point(131, 323);
			this.ok_button.Name = "ok_button";
			this.ok_button.Size = new System.Drawing.Size(45, 21);
			this.ok_button.TabIndex = 6;
			this.ok_button.Text = "OK";
			this.ok_button.UseVisualStyleBackColor = true;
			this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// cancel_button
			// 
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel_button.Location = new System.Drawing.Point(182, 323);
			this.cancel_button.Name = "cancel_button";
			this.cancel_button.Size = new System.Drawing.Size(45, 21);
			this.cancel_button.TabIndex = 7;
			this.cancel_button.Text = "Cancel";
			this.cancel_button.UseVisualStyleBackColor = true;
			this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
			// 
			// apply_to_all_checkBox
			// 
			this.apply_to_all_checkBox.AutoSize = true;
			this.apply_to_all_checkBox.Location = new System.Drawing.Point(27, 291);
			this.apply_to_all_checkBox.Name = "apply_to_all_checkBox";
			this.apply_to_all_checkBox.Size = new System.Drawing.Size(117, 17);
			this.apply_to_all_checkBox.TabIndex = 5;
			this.apply_to_all_checkBox.Text = "Apply to All Objects";
			this.apply_to_all_checkBox.UseVisualStyleBackColor = true;
			// 
			// item_name_label
			// 
			this.item_name_label.AutoSize = true;
			this.item_name_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.item_name_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.item_name_label.Location = new System.Drawing.Point(23, 16);
			this.item_name_label.Name = "item_name_label";
			this.item_name_label.Size = new System.Drawing.Size(11, 13);
			this.item_name_label.TabIndex = 39;
			this.item_name_label.Text = ".";
			// 
			// model_name_label
			// 
			this.model_name_label.AutoSize = true;
			this.model_name_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.model_name_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model_name_label.Location = new System.Drawing.Point(24, 47);
			this.model_name_label.Name = "model_name_label";
			this.model_name_label.Size = new System.Drawing.Size(11, 13);
			this.model_name_label.TabIndex = 40;
			this.model_name_label.Text = ".";
			// 
			// extra_checkBox
			// 
			this.extra_checkBox.AutoSize = true;
			this.extra_checkBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.extra_checkBox.Location = new System.Drawing.Point(27, 261);
			this.extra_checkBox.Name = "extra_checkBox";
			this.extra_checkBox.Size = new System.Drawing.Size(144, 17);
			this.extra_checkBox.TabIndex = 70;
			this.extra_checkBox.Text = "Lock limits to same value";
			this.extra_checkBox.UseVisualStyleBackColor = true;
			// 
			// manual_parameters
			// 
			this.AcceptButton = this.ok_button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel_button;
			this.ClientSize = new System.Drawing.Size(251, 357);
			this.Controls.Add(this.extra_checkBox);
			this.Controls.Add(this.model_name_label);
			this.Controls.Add(this.item_name_label);
			this.Controls.Add(this.apply_to_all_checkBox);
			this.Controls.Add(this.ok_button);
			this.Controls.Add(this.cancel_button);
			this.Controls.Add(this.model2_min_label);
			this.Controls.Add(this.d55_label);
			this.Controls.Add(this.d11_label);
			this.Controls.Add(this.d55_box);
			this.Controls.Add(this.d11_box);
			this.Controls.Add(this.d22_label);
			this.Controls.Add(this.d44_box);
			this.Controls.Add(this.d22_box);
			this.Controls.Add(this.d33_label);
			this.Controls.Add(this.d44_label);
			this.Controls.Add(this.d33_box);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(259, 384);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(259, 384);
			this.Name = "manual_parameters";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Manual Parameters Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.manual_parameters_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void manual_parameters_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Refusing a user's close keeps the instance alive for reuse; subscribers hear of the
			// cancel first, and then the form is hidden. Application exit and shutdown close it.
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			raise_handelsen_cancel (this, new EventArgs());
			this.Visible = false;
		}

		/// <summary>
		/// Sends the form, not the button, as sender and leaves the form visible, so an OK handler
		/// must read the boxes and hide the form itself.
		/// </summary>
		private void ok_button_Click(object sender, System.EventArgs e)
		{
			raise_handelsen_ok (this, new EventArgs());
		}

		private void cancel_button_Click(object sender, System.EventArgs e)
		{
			raise_handelsen_cancel (this, new EventArgs());
			this.Visible = false;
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
