/*
 * Shows a fixed-size dialog with one drop-down for the top model, five drop-downs for active
 * models and an "Apply to All Objects" check box. It reports the user's choice through the
 * handelsen_ok and handelsen_cancel events instead of closing. OK only raises handelsen_ok.
 * Cancel, Esc and the close box all raise handelsen_cancel and hide the form, so the same instance
 * can be shown again. Subscribers read the public combo boxes and the check box themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Optimizer
{
	/// <summary>
	/// Summary for models_choose.
	/// </summary>
	public class models_choose : Form
	{

		//------------------------------------------------------------------
		public delegate void delegaten(object sender, EventArgs e);
		public event delegaten handelsen_ok;
		public event delegaten handelsen_cancel;
		// -----------------------------------------------------------------
		protected void raise_handelsen_ok(object sender, EventArgs e)
		{
			// The event is copied to a local first so that a handler unsubscribing between the
			// null check and the call cannot lead to invoking null.
			delegaten tempdelegate_ok = handelsen_ok;
			if ((tempdelegate_ok != null)) tempdelegate_ok(sender, e); // ein Delegate kann auch null sein
		}

		// beendet den Fensteraufruf
		protected void raise_handelsen_cancel(object sender, EventArgs e)
		{
			delegaten tempdelegate_abbrechen = handelsen_cancel;
			if ((tempdelegate_abbrechen != null)) tempdelegate_abbrechen(sender, e); // ein Delegate kann auch null sein
		}

		public CheckBox models_panel_all_checkBox;
		public Button models_ok_button;
		public Button models_cancel_button;
		public System.Windows.Forms.Label models_label;
		public System.Windows.Forms.Label model2_label;
		public System.Windows.Forms.Label model3_label;
		public System.Windows.Forms.Label model4_label;
		public System.Windows.Forms.Label model5_label;
		public System.Windows.Forms.Label model1_label;
		public System.Windows.Forms.ComboBox model5_comboBox;
		public System.Windows.Forms.ComboBox model4_comboBox;
		public System.Windows.Forms.ComboBox model3_comboBox;
		public System.Windows.Forms.ComboBox model2_comboBox;
		public System.Windows.Forms.ComboBox model1_comboBox;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox model0_comboBox;
		private System.ComponentModel.Container components;

		public models_choose()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
			}
			finally
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing, the designer container is released first. base.Dispose(true) sits in
			// finally so the form is still torn down if that step throws.
			if (disposing)
			{
				try
				{
					components_Dispose();
				}
				finally
				{
					base.Dispose(true);
				}

			}
			else
			{
				base.Dispose(false);
			}
		} // of protected override void Dispose(bool disposing)

		//------------------------------------------------------------------
		private void components_Dispose()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		//-----------------------------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(models_choose));
			this.models_panel_all_checkBox = new System.Windows.Forms.CheckBox();
			this.models_ok_button = new System.Windows.Forms.Button();
			this.models_cancel_button = new System.Windows.Forms.Button();
			this.models_label = new System.Windows.Forms.Label();
			this.model2_label = new System.Windows.Forms.Label();
			this.model3_label = new System.Windows.Forms.Label();
			this.model4_label = new System.Windows.Forms.Label();
			this.model5_label = new System.Windows.Forms.Label();
			this.model1_label = new System.Windows.Forms.Label();
			this.model5_comboBox = new System.Windows.Forms.ComboBox();
			this.model4_comboBox = new System.Windows.Forms.ComboBox();
			this.model3_comboBox = new System.Windows.Forms.ComboBox();
			this.model2_comboBox = new System.Windows.Forms.ComboBox();
			this.model1_comboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.model0_comboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			//
			// models_panel_all_checkBox
			//
			this.models_panel_all_checkBox.AutoSize = true;
			this.models_panel_all_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.models_panel_all_checkBox.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.models_panel_all_checkBox.Location = new System.Drawing.Point(65, 244);
			this.models_panel_all_checkBox.Name = "models_panel_all_checkBox";
			this.models_panel_all_checkBox.Size = new System.Drawing.Size(123, 18);
			this.models_panel_all_checkBox.TabIndex = 5;
			this.models_panel_all_checkBox.Text = "Apply to All Objects";
			this.models_panel_all_checkBox.UseVisualStyleBackColor = true;
			//
			// models_ok_button
			//
			this.models_ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.models_ok_button.Location = new System.Drawing.Point(165, 286);
			this.models_ok_button.Name = "models_ok_button";
			this.models_ok_button.Size = new System.Drawing.Size(45, 21);
			this.models_ok_button.TabIndex = 6;
			this.models_ok_button.Text = "OK";
			this.models_ok_button.UseVisualStyleBackColor = true;
			this.models_ok_button.Click += new System.EventHandler(this.models_ok_button_Click);
			//
			// models_cancel_button
			//
			this.models_cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.models_cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.models_cancel_button.Location = new System.Drawing.Point(216, 286);
			this.models_cancel_button.Name = "models_cancel_button";
			this.models_cancel_button.Size = new System.Drawing.Size(45, 21);
			this.models_cancel_button.TabIndex = 7;
			this.models_cancel_button.Text = "Cancel";
			this.models_cancel_button.UseVisualStyleBackColor = true;
			this.models_cancel_button.Click += new System.EventHandler(this.models_cancel_button_Click);
			//
			// models_label
			//
			this.models_label.AutoSize = true;
			this.models_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.models_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.models_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.models_label.Location = new System.Drawing.Point(76, 84);
			this.models_label.Name = "models_label";
			this.models_label.Size = new System.Drawing.Size(131, 13);
			this.models_label.TabIndex = 51;
			this.models_label.Text = "Select Active Models:";
			//
			// model2_label
			//
			this.model2_label.AutoSize = true;
			this.model2_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model2_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model2_label.Location = new System.Drawing.Point(12, 135);
			this.model2_label.Name = "model2_label";
			this.model2_label.Size = new System.Drawing.Size(48, 13);
			this.model2_label.TabIndex = 50;
			this.model2_label.Text = "Model 2:";
			//
			// model3_label
			//
			this.model3_label.AutoSize = true;
			this.model3_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model3_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model3_label.Location = new System.Drawing.Point(12, 162);
			this.model3_label.Name = "model3_label";
			this.model3_label.Size = new System.Drawing.Size(48, 13);
			this.model3_label.TabIndex = 49;
			this.model3_label.Text = "Model 3:";
			//
			// model4_label
			//
			this.model4_label.AutoSize = true;
			this.model4_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model4_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model4_label.Location = new System.Drawing.Point(12, 189);
			this.model4_label.Name = "model4_label";
			this.model4_label.Size = new System.Drawing.Size(48, 13);
			this.model4_label.TabIndex = 48;
			this.model4_label.Text = "Model 4:";
			//
			// model5_label
			//
			this.model5_label.AutoSize = true;
			this.model5_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model5_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model5_label.Location = new System.Drawing.Point(12, 216);
			this.model5_label.Name = "model5_label";
			this.model5_label.Size = new System.Drawing.Size(48, 13);
			this.model5_label.TabIndex = 47;
			this.model5_label.Text = "Model 5:";
			//
			// model1_label
			//
			this.model1_label.AutoSize = true;
			this.model1_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model1_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.model1_label.Location = new System.Drawing.Point(12, 108);
			this.model1_label.Name = "model1_label";
			this.model1_label.Size = new System.Drawing.Size(48, 13);
			this.model1_label.TabIndex = 46;
			this.model1_label.Text = "Model 1:";
			//
			// model5_comboBox
			//
			this.model5_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.model5_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model5_comboBox.FormattingEnabled = true;
			this.model5_comboBox.Location = new System.Drawing.Point(65, 213);
			this.model5_comboBox.MaxDropDownItems = 15;
			this.model5_comboBox.Name = "model5_comboBox";
			this.model5_comboBox.Size = new System.Drawing.Size(196, 21);
			this.model5_comboBox.TabIndex = 4;
			//
			// model4_comboBox
			//
			this.model4_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.model4_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model4_comboBox.FormattingEnabled = true;
			this.model4_comboBox.Location = new System.Drawing.Point(65, 186);
			this.model4_comboBox.MaxDropDownItems = 15;
			this.model4_comboBox.Name = "model4_comboBox";
			this.model4_comboBox.Size = new System.Drawing.Size(196, 21);
			this.model4_comboBox.TabIndex = 3;
			//
			// model3_comboBox
			//
			this.model3_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.model3_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model3_comboBox.FormattingEnabled = true;
			this.model3_comboBox.Location = new System.Drawing.Point(65, 159);
			this.model3_comboBox.MaxDropDownItems = 15;
			this.model3_comboBox.Name = "model3_comboBox";
			this.model3_comboBox.Size = new System.Drawing.Size(196, 21);
			this.model3_comboBox.TabIndex = 2;
			//
			// model2_comboBox
			//
			this.model2_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.model2_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model2_comboBox.FormattingEnabled = true;
			this.model2_comboBox.Location = new System.Drawing.Point(65, 132);
			this.model2_comboBox.MaxDropDownItems = 15;
			this.model2_comboBox.Name = "model2_comboBox";
			this.model2_comboBox.Size = new System.Drawing.Size(196, 21);
			this.model2_comboBox.TabIndex = 1;
			//
			// model1_comboBox
			//
			this.model1_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.model1_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model1_comboBox.FormattingEnabled = true;
			this.model1_comboBox.Location = new System.Drawing.Point(65, 105);
			this.model1_comboBox.MaxDropDownItems = 15;
			this.model1_comboBox.Name = "model1_comboBox";
			this.model1_comboBox.Size = new System.Drawing.Size(196, 21);
			this.model1_comboBox.TabIndex = 0;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(76, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(111, 13);
			this.label1.TabIndex = 54;
			this.label1.Text = "Select Top Model:";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label2.Location = new System.Drawing.Point(12, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 53;
			this.label2.Text = "Model:";
			//
			// model0_comboBox
			//
			this.model0_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.model0_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.model0_comboBox.FormattingEnabled = true;
			this.model0_comboBox.Location = new System.Drawing.Point(65, 36);
			this.model0_comboBox.MaxDropDownItems = 15;
			this.model0_comboBox.Name = "model0_comboBox";
			this.model0_comboBox.Size = new System.Drawing.Size(196, 21);
			this.model0_comboBox.TabIndex = 52;
			//
			// models_choose
			//
			this.AcceptButton = this.models_ok_button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.models_cancel_button;
			this.ClientSize = new System.Drawing.Size(275, 322);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.model0_comboBox);
			this.Controls.Add(this.models_panel_all_checkBox);
			this.Controls.Add(this.models_ok_button);
			this.Controls.Add(this.models_cancel_button);
			this.Controls.Add(this.models_label);
			this.Controls.Add(this.model2_label);
			this.Controls.Add(this.model3_label);
			this.Controls.Add(this.model4_label);
			this.Controls.Add(this.model5_label);
			this.Controls.Add(this.model1_label);
			this.Controls.Add(this.model5_comboBox);
			this.Controls.Add(this.model4_comboBox);
			this.Controls.Add(this.model3_comboBox);
			this.Controls.Add(this.model2_comboBox);
			this.Controls.Add(this.model1_comboBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(283, 356);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(283, 356);
			this.Name = "models_choose";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Models";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.models_choose_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}//----------------------------------------------------------------------
		private void models_ok_button_Click(object sender, EventArgs e)
		{
			// OK leaves the dialog visible and does not close it.
			raise_handelsen_ok(this, new EventArgs());
		}
		//----------------------------------------------------------------------
		private void models_cancel_button_Click(object sender, EventArgs e)
		{
			raise_handelsen_cancel(this, new EventArgs());
			// Because CancelButton points at this button, pressing Esc also ends up here.
			Visible = false;
		}
		//----------------------------------------------------------------------
		private void models_choose_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user's close is cancelled, so the form object survives. It is hidden instead and
			// reported as a cancel, the same as pressing the Cancel button. Application exit and
			// shutdown close it.
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			raise_handelsen_cancel(this, new EventArgs());
			Visible = false;
		}
	}
} // of namespace Optimizer
