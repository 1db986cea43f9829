/*
 * A dialog that lets the user pick, by ticking boxes, which models a backtest uses. The caller
 * fills models with the codes of the active models and reads the checkbox states directly. Each
 * model checkbox with a handler undoes an untick while comb_checkBox is ticked and its code is in
 * models, then shows a warning. Ticking comb_checkBox ticks every box whose code is in models. OK
 * raises handelsen_ok and leaves the form showing; Cancel and closing raise handelsen_cancel and
 * hide the form instead of disposing it, so one instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
	/// <summary>
	/// The form used for choosing which models to include in the backtesting of portfolios.
	/// </summary>
	public class simulation_models_choose : System.Windows.Forms.Form
	{
        /// <summary>
        /// Codes of the active models, checked with Module1.array_contains by every handler. The
        /// codes map to boxes as st1=1, st1b=2, st2=3, msk=4, mom=5, rs1=6, rs2=7, rg1=8, rg2=9,
        /// par=10, ms2=11, mo2=12, str=13, stl=14. This class never assigns it, so the caller must
        /// set it before the user ticks any box.
        /// </summary>
        public int[] models;

        public CheckBox st1_checkBox;
        public CheckBox rs1_checkBox;
        public CheckBox msk_checkBox;
        public CheckBox mom_checkBox;
        public CheckBox ms2_checkBox;
        public CheckBox par_checkBox;
        public CheckBox rg2_checkBox;
        public CheckBox rg1_checkBox;
        public CheckBox rs2_checkBox;
        public CheckBox st2_checkBox;
        public CheckBox st1b_checkBox;
        /// <summary>
        /// While this box is ticked, the boxes of active models are locked on; unticking it frees
        /// them but leaves them ticked.
        /// </summary>
        public CheckBox comb_checkBox;
        public CheckBox mo2_checkBox;
        private Label label1;
        public Button ok_button;
        public Button cancel_button;
        public CheckBox str_checkBox;
        /// <summary>
        /// Has no CheckedChanged handler and no code in models, so ticking comb_checkBox never sets
        /// it and it can always be unticked.
        /// </summary>
        public CheckBox ann_checkBox;
        public CheckBox stl_checkBox;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public simulation_models_choose()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		// Only a managed dispose releases the designer container; the base call must run in both
		// cases.
		if( disposing )
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
		}		

		#region Windows Form Designer generated code

        // event interfaces
        public delegate void delegaten(object sender, EventArgs e);
        /// <summary>
        /// Raised only by the OK button, which does not hide the form, so subscribers decide when
        /// to hide it.
        /// </summary>
        public event delegaten handelsen_ok;
        public event delegaten handelsen_cancel;

        /// <summary>
        /// The null check makes raising an event with no subscribers a no-op rather than a
        /// NullReferenceException.
        /// </summary>
        protected void raise_handelsen_ok(object sender, EventArgs e)
        {
            if (this.handelsen_ok != null) this.handelsen_ok(sender, e);
        }
        protected void raise_handelsen_cancel(object sender, EventArgs e)
        {
            if (this.handelsen_cancel != null) this.handelsen_cancel(sender, e);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(simulation_models_choose));
            this.st1_checkBox = new System.Windows.Forms.CheckBox();
            this.rs1_checkBox = new System.Windows.Forms.CheckBox();
            this.msk_checkBox = new System.Windows.Forms.CheckBox();
            this.mom_checkBox = new System.Windows.Forms.CheckBox();
            this.ms2_checkBox = new System.Windows.Forms.CheckBox();
            this.par_checkBox = new System.Windows.Forms.CheckBox();
            this.rg2_checkBox = new System.Windows.Forms.CheckBox();
            this.rg1_checkBox = new System.Windows.Forms.CheckBox();
            this.rs2_checkBox = new System.Windows.Forms.CheckBox();
            this.st2_checkBox = new System.Windows.Forms.CheckBox();
            this.st1b_checkBox = new System.Windows.Forms.CheckBox();
            this.comb_checkBox = new System.Windows.Forms.CheckBox();
            this.mo2_checkBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.str_checkBox = new System.Windows.Forms.CheckBox();
            this.ann_checkBox = new System.Windows.Forms.CheckBox();
            this.stl_checkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // st1_checkBox
            // 
            this.st1_checkBox.AutoSize = true;
            this.st1_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.st1_checkBox.Location = new System.Drawing.Point(30, 76);
            this.st1_checkBox.Name = "st1_checkBox";
            this.st1_checkBox.Size = new System.Drawing.Size(46, 18);
            this.st1_checkBox.TabIndex = 0;
            this.st1_checkBox.Text = "st1";
            this.st1_checkBox.UseVisualStyleBackColor = true;
            this.st1_checkBox.CheckedChanged += new System.EventHandler(this.st1_checkBox_CheckedChanged);
            // 
            // rs1_checkBox
            // 
            this.rs1_checkBox.AutoSize = true;
            this.rs1_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rs1_checkBox.Location = new System.Drawing.Point(30, 202);
            this.rs1_checkBox.Name = "rs1_checkBox";
            this.rs1_checkBox.Size = new System.Drawing.Size(46, 18);
            this.rs1_checkBox.TabIndex = 5;
            this.rs1_checkBox.Text = "rs1";
            this.rs1_checkBox.UseVisualStyleBackColor = true;
            this.rs1_checkBox.CheckedChanged += new System.EventHandler(this.rs1_checkBox_CheckedChanged);
            // 
            // msk_checkBox
            // 
            this.msk_checkBox.AutoSize = true;
            this.msk_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.msk_checkBox.Location = new System.Drawing.Point(30, 139);
            this.msk_checkBox.Name = "msk_checkBox";
            this.msk_checkBox.Size = new System.Drawing.Size(51, 18);
            this.msk_checkBox.TabIndex = 3;
            this.msk_checkBox.Text = "msk";
            this.msk_checkBox.UseVisualStyleBackColor = true;
            this.msk_checkBox.CheckedChanged += new System.EventHandler(this.msk_checkBox_CheckedChanged);
            // 
            // mom_checkBox
            // 
            this.mom_checkBox.AutoSize = true;
            this.mom_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mom_checkBox.Location = new System.Drawing.Point(30, 307);
            this.mom_checkBox.Name = "mom_checkBox";
            this.mom_checkBox.Size = new System.Drawing.Size(54, 18);
            this.mom_checkBox.TabIndex = 4;
            this.mom_checkBox.Text = "mom";
            this.mom_checkBox.UseVisualStyleBackColor = true;
            this.mom_checkBox.CheckedChanged += new System.EventHandler(this.mom_checkBox_CheckedChanged);
            // 
            // ms2_checkBox
            // 
            this.ms2_checkBox.AutoSize = true;
            this.ms2_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ms2_checkBox.Location = new System.Drawing.Point(30, 181);
            this.ms2_checkBox.Name = "ms2_checkBox";
            this.ms2_checkBox.Size = new System.Drawing.Size(51, 18);
            this.ms2_checkBox.TabIndex = 10;
            this.ms2_checkBox.Text = "ms2";
            this.ms2_checkBox.UseVisualStyleBackColor = true;
            this.ms2_checkBox.CheckedChanged += new System.EventHandler(this.ms2_checkBox_CheckedChanged);
            // 
            // par_checkBox
            // 
            this.par_checkBox.AutoSize = true;
            this.par_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.par_checkBox.Location = new System.Drawing.Point(30, 286);
            this.par_checkBox.Name = "par_checkBox";
            this.par_checkBox.Size = new System.Drawing.Size(47, 18);
            this.par_checkBox.TabIndex = 9;
            this.par_checkBox.Text = "par";
            this.par_checkBox.UseVisualStyleBackColor = true;
            this.par_checkBox.CheckedChanged += new System.EventHandler(this.par_checkBox_CheckedChanged);
            // 
            // rg2_checkBox
            // 
            this.rg2_checkBox.AutoSize = true;
            this.rg2_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rg2_checkBox.Location = new System.Drawing.Point(30, 265);
            this.rg2_checkBox.Name = "rg2_checkBox";
            this.rg2_checkBox.Size = new System.Drawing.Size(47, 18);
            this.rg2_checkBox.TabIndex = 8;
            this.rg2_checkBox.Text = "rg2";
            this.rg2_checkBox.UseVisualStyleBackColor = true;
            this.rg2_checkBox.CheckedChanged += new System.EventHandler(this.rg2_checkBox_CheckedChanged);
            // 
            // rg1_checkBox
            // 
            this.rg1_checkBox.AutoSize = true;
            this.rg1_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rg1_checkBox.Location = new System.Drawing.Point(30, 244);
            this.rg1_checkBox.Name = "rg1_checkBox";
            this.rg1_checkBox.Size = new System.Drawing.Size(47, 18);
            this.rg1_checkBox.TabIndex = 7;
            this.rg1_checkBox.Text = "rg1";
            this.rg1_checkBox.UseVisualStyleBackColor = true;
            this.rg1_checkBox.CheckedChanged += new System.EventHandler(this.rg1_checkBox_CheckedChanged);
            // 
            // rs2_checkBox
            // 
            this.rs2_checkBox.AutoSize = true;
            this.rs2_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rs2_checkBox.Location = new System.Drawing.Point(30, 223);
            this.rs2_checkBox.Name = "rs2_checkBox";
            this.rs2_checkBox.Size = new System.Drawing.Size(46, 18);
            this.rs2_checkBox.TabIndex = 6;
            this.rs2_checkBox.Text = "rs2";
            this.rs2_checkBox.UseVisualStyleBackColor = true;
            this.rs2_checkBox.CheckedChanged += new System.EventHandler(this.rs2_checkBox_CheckedChanged);
            // 
            // st2_checkBox
            // 
            this.st2_checkBox.AutoSize = true;
            this.st2_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.st2_checkBox.Location = new System.Drawing.Point(30, 97);
            this.st2_checkBox.Name = "st2_checkBox";
            this.st2_checkBox.Size = new System.Drawing.Size(46, 18);
            this.st2_checkBox.TabIndex = 2;
            this.st2_checkBox.Text = "st2";
            this.st2_checkBox.UseVisualStyleBackColor = true;
            this.st2_checkBox.CheckedChanged += new System.EventHandler(this.st2_checkBox_CheckedChanged);
            // 
            // st1b_checkBox
            // 
            this.st1b_checkBox.AutoSize = true;
            this.st1b_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.st1b_checkBox.Location = new System.Drawing.Point(30, 118);
            this.st1b_checkBox.Name = "st1b_checkBox";
            this.st1b_checkBox.Size = new System.Drawing.Size(52, 18);
            this.st1b_checkBox.TabIndex = 1;
            this.st1b_checkBox.Text = "st1b";
            this.st1b_checkBox.UseVisualStyleBackColor = true;
            this.st1b_checkBox.CheckedChanged += new System.EventHandler(this.st1b_checkBox_CheckedChanged);
            // 
            // comb_checkBox
            // 
            this.comb_checkBox.AutoSize = true;
            this.comb_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comb_checkBox.Location = new System.Drawing.Point(30, 349);
            this.comb_checkBox.Name = "comb_checkBox";
            this.comb_checkBox.Size = new System.Drawing.Size(58, 18);
            this.comb_checkBox.TabIndex = 12;
            this.comb_checkBox.Text = "comb";
            this.comb_checkBox.UseVisualStyleBackColor = true;
            this.comb_checkBox.CheckedChanged += new System.EventHandler(this.comb_checkBox_CheckedChanged);
            // 
            // mo2_checkBox
            // 
            this.mo2_checkBox.AutoSize = true;
            this.mo2_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mo2_checkBox.Location = new System.Drawing.Point(30, 328);
            this.mo2_checkBox.Name = "mo2_checkBox";
            this.mo2_checkBox.Size = new System.Drawing.Size(52, 18);
            this.mo2_checkBox.TabIndex = 11;
            this.mo2_checkBox.Text = "mo2";
            this.mo2_checkBox.UseVisualStyleBackColor = true;
            this.mo2_checkBox.CheckedChanged += new System.EventHandler(this.mo2_checkBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(27, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 26);
            this.label1.TabIndex = 99;
            this.label1.Text = "Choose which models to\r\ninclude in Back Testing";
            // 
            // ok_button
            // 
            this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok_button.Location = new System.Drawing.Point(52, 417);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 13;
            this.ok_button.Text = "Ok";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel_button.Location = new System.Drawing.Point(155, 417);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 14;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // str_checkBox
            // 
            this.str_checkBox.AutoSize = true;
            this.str_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.str_checkBox.Location = new System.Drawing.Point(30, 55);
            this.str_checkBox.Name = "str_checkBox";
            this.str_checkBox.Size = new System.Drawing.Size(43, 18);
            this.str_checkBox.TabIndex = 100;
            this.str_checkBox.Text = "str";
            this.str_checkBox.UseVisualStyleBackColor = true;
            this.str_checkBox.CheckedChanged += new System.EventHandler(this.str_checkBox_CheckedChanged);
            // 
            // ann_checkBox
            // 
            this.ann_checkBox.AutoSize = true;
            this.ann_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ann_checkBox.Location = new System.Drawing.Point(30, 370);
            this.ann_checkBox.Name = "ann_checkBox";
            this.ann_checkBox.Size = new System.Drawing.Size(50, 18);
            this.ann_checkBox.TabIndex = 101;
            this.ann_checkBox.Text = "ann";
            this.ann_checkBox.UseVisualStyleBackColor = true;
            // 
            // stl_checkBox
            // 
            this.stl_checkBox.AutoSize = true;
            this.stl_checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.stl_checkBox.Location = new System.Drawing.Point(30, 160);
            this.stl_checkBox.Name = "stl_checkBox";
            this.stl_checkBox.Size = new System.Drawing.Size(42, 18);
            this.stl_checkBox.TabIndex = 102;
            this.stl_checkBox.Text = "stl";
            this.stl_checkBox.UseVisualStyleBackColor = true;
            this.stl_checkBox.CheckedChanged += new System.EventHandler(this.stl_checkBox_CheckedChanged);
            // 
            // simulation_models_choose
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(256, 451);
            this.Controls.Add(this.stl_checkBox);
            this.Controls.Add(this.ann_checkBox);
            this.Controls.Add(this.str_checkBox);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mo2_checkBox);
            this.Controls.Add(this.comb_checkBox);
            this.Controls.Add(this.st1b_checkBox);
            this.Controls.Add(this.st2_checkBox);
            this.Controls.Add(this.rs2_checkBox);
            this.Controls.Add(this.rg1_checkBox);
            this.Controls.Add(this.rg2_checkBox);
            this.Controls.Add(this.par_checkBox);
            this.Controls.Add(this.ms2_checkBox);
            this.Controls.Add(this.mom_checkBox);
            this.Controls.Add(this.msk_checkBox);
            this.Controls.Add(this.rs1_checkBox);
            this.Controls.Add(this.st1_checkBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(264, 485);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(264, 485);
            this.Name = "simulation_models_choose";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Model Inclusion";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.simulation_models_choose_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Cancelling a user's close keeps the form and its controls alive, so the caller can keep
        /// reading checkbox states and show the same instance again. The close is reported as a
        /// cancel, the same as the Cancel button. Application exit and shutdown close it.
        /// </summary>
        private void simulation_models_choose_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.raise_handelsen_cancel(this, new EventArgs());
            this.Visible = false;
        }

        /// <summary>
        /// Also runs on Enter because ok_button is the AcceptButton.
        /// </summary>
        private void ok_button_Click(object sender, EventArgs e)
        {
            this.raise_handelsen_ok(this, new EventArgs());
        }

        /// <summary>
        /// Also runs on Escape because cancel_button is the CancelButton. It hides the form rather
        /// than closing it, so FormClosing does not run here.
        /// </summary>
        private void cancel_button_Click(object sender, EventArgs e)
        {
            this.raise_handelsen_cancel(this, new EventArgs());
            this.Visible = false;
        }

        /// <summary>
        /// Shared by all model handlers after they re-tick a box.
        /// </summary>
        private void show_message() // error-message when combined model is checked and a user tries to uncheck active strategy model 
        {
            MessageBox.Show("When you have included the Combined Analysis Model you can not remove an active model!", "Illegal setting", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Setting Checked back to true raises this handler again, but then the first test fails,
        /// so it does not recurse. Example: with models {1, 5} and comb ticked, unticking st1
        /// re-ticks it and warns; with models {5}, st1 stays unticked.
        /// </summary>
        private void st1_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!st1_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models,1))
            {
                st1_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule as st1, for code 2.
        /// </summary>
        private void st1b_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!st1b_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 2))
            {
                st1b_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 3.
        /// </summary>
        private void st2_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!st2_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 3))
            {
                st2_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 4.
        /// </summary>
        private void msk_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!msk_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 4))
            {
                msk_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 5.
        /// </summary>
        private void mom_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!mom_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 5))
            {
                mom_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 6.
        /// </summary>
        private void rs1_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!rs1_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 6))
            {
                rs1_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 7.
        /// </summary>
        private void rs2_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!rs2_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 7))
            {
                rs2_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 8.
        /// </summary>
        private void rg1_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!rg1_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 8))
            {
                rg1_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 9.
        /// </summary>
        private void rg2_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!rg2_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 9))
            {
                rg2_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 10.
        /// </summary>
        private void par_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!par_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 10))
            {
                par_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 11.
        /// </summary>
        private void ms2_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!ms2_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 11))
            {
                ms2_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 12.
        /// </summary>
        private void mo2_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!mo2_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 12))
            {
                mo2_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 13.
        /// </summary>
        private void str_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!str_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 13))
            {
                str_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Same rule for code 14, the highest code that comb_checkBox ticks.
        /// </summary>
        private void stl_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!stl_checkBox.Checked && comb_checkBox.Checked && Module1.array_contains(this.models, 14))
            {
                stl_checkBox.Checked = true;
                show_message();
            }
        }

        /// <summary>
        /// Only acts when comb becomes ticked; unticking it changes no other box. Ticking a box
        /// that was off raises that box's handler, which does nothing because the box is now
        /// checked. Example: models {2, 13} ticks st1b and str and leaves the other boxes as they
        /// were.
        /// </summary>
        private void comb_checkBox_CheckedChanged(object sender, EventArgs e) // if the combined analysis checkBox is checked >> check all active components
        {
            if (comb_checkBox.Checked)
            {
                if (Module1.array_contains(this.models, 1))
                {
                    st1_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 2))
                {
                    st1b_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 3))
                {
                    st2_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 4))
                {
                    msk_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 5))
                {
                    mom_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 6))
                {
                    rs1_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 7))
                {
                    rs2_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 8))
                {
                    rg1_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 9))
                {
                    rg2_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 10))
                {
                    par_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 11))
                {
                    ms2_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 12))
                {
                    mo2_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 13))
                {
                    str_checkBox.Checked = true;
                }
                if (Module1.array_contains(this.models, 14))
                {
                    stl_checkBox.Checked = true;
                }
                // Note: the ANN model is not included when checking the combined analysis checkbox
            }
        }
    }
}
