/*
 * Shows three progress lines in a small fixed-size dialog and turns both the Cancel button and any
 * attempt to close the window into the handelsen_cancel event. The subscriber decides how to stop
 * the optimisation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer
{
	public class optim_info : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button optim_cancel_button;
		/// <summary>
		/// Public so the caller can write progress text; all three start as a single dot.
		/// </summary>
		public System.Windows.Forms.Label optim_progress_label1;
		public System.Windows.Forms.Label optim_progress_label2;
        public System.Windows.Forms.Label optim_progress_label0;
		private System.ComponentModel.Container components;
        public delegate void delegaten(object sender, EventArgs e);
        public event delegaten handelsen_cancel;

		public optim_info()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(optim_info));
            this.optim_cancel_button = new System.Windows.Forms.Button();
            this.optim_progress_label1 = new System.Windows.Forms.Label();
            this.optim_progress_label2 = new System.Windows.Forms.Label();
            this.optim_progress_label0 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // optim_cancel_button
            // 
            this.optim_cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.optim_cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optim_cancel_button.Location = new System.Drawing.Point(109, 83);
            this.optim_cancel_button.Name = "optim_cancel_button";
            this.optim_cancel_button.Size = new System.Drawing.Size(75, 23);
            this.optim_cancel_button.TabIndex = 0;
            this.optim_cancel_button.Text = "Cancel";
            this.optim_cancel_button.UseVisualStyleBackColor = true;
            this.optim_cancel_button.Click += new System.EventHandler(this.optim_cancel_button_Click);
            // 
            // optim_progress_label1
            // 
            this.optim_progress_label1.AutoSize = true;
            this.optim_progress_label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optim_progress_label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optim_progress_label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.optim_progress_label1.Location = new System.Drawing.Point(12, 45);
            this.optim_progress_label1.Name = "optim_progress_label1";
            this.optim_progress_label1.Size = new System.Drawing.Size(11, 16);
            this.optim_progress_label1.TabIndex = 2;
            this.optim_progress_label1.Text = ".";
            this.optim_progress_label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optim_progress_label2
            // 
            this.optim_progress_label2.AutoSize = true;
            this.optim_progress_label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optim_progress_label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optim_progress_label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.optim_progress_label2.Location = new System.Drawing.Point(12, 64);
            this.optim_progress_label2.Name = "optim_progress_label2";
            this.optim_progress_label2.Size = new System.Drawing.Size(11, 16);
            this.optim_progress_label2.TabIndex = 3;
            this.optim_progress_label2.Text = ".";
            this.optim_progress_label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optim_progress_label0
            // 
            this.optim_progress_label0.AutoSize = true;
            this.optim_progress_label0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optim_progress_label0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optim_progress_label0.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.optim_progress_label0.Location = new System.Drawing.Point(12, 9);
            this.optim_progress_label0.Name = "optim_progress_label0";
            this.optim_progress_label0.Size = new System.Drawing.Size(12, 16);
            this.optim_progress_label0.TabIndex = 4;
            this.optim_progress_label0.Text = ".";
            this.optim_progress_label0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optim_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.optim_cancel_button;
            this.ClientSize = new System.Drawing.Size(292, 118);
            this.Controls.Add(this.optim_progress_label0);
            this.Controls.Add(this.optim_progress_label2);
            this.Controls.Add(this.optim_cancel_button);
            this.Controls.Add(this.optim_progress_label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 145);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 145);
            this.Name = "optim_info";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Optimization";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.optim_info_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// The Escape key also lands here, because the form's CancelButton is this button. With no
        /// subscriber, no event is raised.
        /// </summary>
        private void optim_cancel_button_Click(object sender, EventArgs e)
        {
            if (handelsen_cancel != null)
                handelsen_cancel(this, new EventArgs());
        }

        /// <summary>
        /// Every user's close request is vetoed, including requests from code calling Close;
        /// application exit and shutdown are not. Each one is reported as a cancel, just as the
        /// button reports it.
        /// </summary>
        private void optim_info_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            if (handelsen_cancel != null)
                handelsen_cancel(this, new EventArgs());
        }
    }
}
