/*
 * Collects a stock-split adjustment for one instrument and reports the user's choice to its owner
 * only through three events. The window never closes itself. The Manual Adjustment group holds a
 * factor box, a multiply-or-divide choice kept in mult_old, and a date; the Auto Adjustments group
 * holds a gap threshold percentage. Each Ok button first runs its box's Validating handler, then
 * raises its own event so the subscriber can read the public fields. Cancel and any attempt to
 * close the window both raise handelsen_cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class split : System.Windows.Forms.Form
    {


        /// <summary>
        /// Signature shared by all three events; the form itself is passed as sender.
        /// </summary>
        public delegate void delegaten(object sender, EventArgs e);
        public event delegaten handelsen_ok;
        protected void raise_handelsen_ok(object sender, System.EventArgs e)
        {
            // Copying the delegate first means a subscriber removed between the null check and the
            // call cannot leave a null to invoke.
            delegaten handler = handelsen_ok;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Raised by the Auto Adjustments Ok button, separate from handelsen_ok so the subscriber
        /// can tell which mode was confirmed.
        /// </summary>
        public event delegaten handelsen_ok2;
        protected void raise_handelsen_ok2(object sender, System.EventArgs e)
        {
            delegaten handler = handelsen_ok2;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Raised both by the Cancel button and by every attempt to close the window.
        /// </summary>
        public event delegaten handelsen_cancel;
        protected void raise_handelsen_cancel(object sender, System.EventArgs e)
        {
            delegaten handler = handelsen_cancel;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.Button ok_button;
        public System.Windows.Forms.DateTimePicker dateTimePicker;
        public double auto_perc;
        public double manual_mult_fac;
        /// <summary>
        /// True while Multiply is selected and false while Divide is; reset to true on load to
        /// match the radio button that starts checked.
        /// </summary>
        public bool mult_old;
        public System.Windows.Forms.Label item_name_label;
        private System.Windows.Forms.RadioButton mult_radioButton;
        private System.Windows.Forms.RadioButton div_radioButton;
        private System.Windows.Forms.TextBox manual_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox auto_textBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button ok2_button;
        private System.Windows.Forms.Label courtage_label;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        public split()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(split));
            this.cancel_button = new System.Windows.Forms.Button();
            this.ok_button = new System.Windows.Forms.Button();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.item_name_label = new System.Windows.Forms.Label();
            this.mult_radioButton = new System.Windows.Forms.RadioButton();
            this.div_radioButton = new System.Windows.Forms.RadioButton();
            this.manual_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ok2_button = new System.Windows.Forms.Button();
            this.courtage_label = new System.Windows.Forms.Label();
            this.auto_textBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();

            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel_button.Location = new System.Drawing.Point(321, 209);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(49, 23);
            this.cancel_button.TabIndex = 0;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            
            this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok_button.Location = new System.Drawing.Point(309, 58);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(49, 23);
            this.ok_button.TabIndex = 1;
            this.ok_button.Text = "Ok";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker.Location = new System.Drawing.Point(193, 27);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(79, 20);
            this.dateTimePicker.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dateTimePicker, resources.GetString("dateTimePicker.ToolTip"));
            
            this.item_name_label.AutoSize = true;
            this.item_name_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.item_name_label.Location = new System.Drawing.Point(12, 9);
            this.item_name_label.Name = "item_name_label";
            this.item_name_label.Size = new System.Drawing.Size(11, 13);
            this.item_name_label.TabIndex = 3;
            this.item_name_label.Text = ".";
            
            this.mult_radioButton.AutoSize = true;
            this.mult_radioButton.Checked = true;
            this.mult_radioButton.Location = new System.Drawing.Point(12, 19);
            this.mult_radioButton.Name = "mult_radioButton";
            this.mult_radioButton.Size = new System.Drawing.Size(94, 17);
            this.mult_radioButton.TabIndex = 4;
            this.mult_radioButton.TabStop = true;
            this.mult_radioButton.Text = "Multipliate with";
            this.toolTip1.SetToolTip(this.mult_radioButton, "If a company splits its stock 4-for-1 select \"Divide by\"\r\nand set the factor to " +
                    "\"4\".\r\n\r\nFor a reverse stock split of 1-for-4 select \"Multiply with\"\r\nand set " +
                    "the factor to \"4\".");
            this.mult_radioButton.UseVisualStyleBackColor = true;
            this.mult_radioButton.CheckedChanged += new System.EventHandler(this.mult_radioButton_CheckedChanged);
            
            this.div_radioButton.AutoSize = true;
            this.div_radioButton.Location = new System.Drawing.Point(12, 36);
            this.div_radioButton.Name = "div_radioButton";
            this.div_radioButton.Size = new System.Drawing.Size(69, 17);
            this.div_radioButton.TabIndex = 5;
            this.div_radioButton.Text = "Divide by";
            this.toolTip1.SetToolTip(this.div_radioButton, "If a company splits its stock 4-for-1 select \"Divide by\"\r\nand set the factor to \"" +
                    "4\".\r\n\r\nFor a reverse stock split of 1-for-4 select \"Multiply with\"\r\nand set th" +
                    "e factor to \"4\".");
            this.div_radioButton.UseVisualStyleBackColor = true;
            this.div_radioButton.CheckedChanged += new System.EventHandler(this.div_radioButton_CheckedChanged);
            
            this.manual_textBox.Location = new System.Drawing.Point(111, 27);
            this.manual_textBox.Name = "manual_textBox";
            this.manual_textBox.Size = new System.Drawing.Size(45, 20);
            this.manual_textBox.TabIndex = 6;
            this.manual_textBox.Text = "1.0";
            this.toolTip1.SetToolTip(this.manual_textBox, "If a company splits its stock 4-for-1 select \"Divide by\"\r\nand set the factor to " +
                    "\"4\".\r\n\r\nFor a reverse stock split of 1-for-4 select \"Multiply with\"\r\nand set " +
                    "the factor to \"4\".");
            this.manual_textBox.Validating += new System.ComponentModel.CancelEventHandler(this.manual_textBox_Validating);
            
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(164, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "from";
            this.toolTip1.SetToolTip(this.label1, "If a company splits its stock 4-for-1 select \"Divide by\"\r\nand set the factor to " +
                    "\"4\".\r\n\r\nFor a reverse stock split of 1-for-4 select \"Multiply with\"\r\nand set " +
                    "the factor to \"4\".");
            
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(278, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "and backwards";
            this.toolTip1.SetToolTip(this.label2, "If a company splits its stock 4-for-1 select \"Divide by\"\r\nand set the factor to " +
                    "\"4\".\r\n\r\nFor a reverse stock split of 1-for-4 select \"Multiply with\"\r\nand set " +
                    "the factor to \"4\".");
            
            this.groupBox1.Controls.Add(this.ok2_button);
            this.groupBox1.Controls.Add(this.courtage_label);
            this.groupBox1.Controls.Add(this.auto_textBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(374, 57);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto Adjustments";
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            
            this.ok2_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok2_button.Location = new System.Drawing.Point(309, 22);
            this.ok2_button.Name = "ok2_button";
            this.ok2_button.Size = new System.Drawing.Size(49, 23);
            this.ok2_button.TabIndex = 6;
            this.ok2_button.Text = "Ok";
            this.ok2_button.UseVisualStyleBackColor = true;
            this.ok2_button.Click += new System.EventHandler(this.ok2_button_Click);
            
            this.courtage_label.AutoSize = true;
            this.courtage_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.courtage_label.Location = new System.Drawing.Point(175, 28);
            this.courtage_label.Name = "courtage_label";
            this.courtage_label.Size = new System.Drawing.Size(15, 13);
            this.courtage_label.TabIndex = 5;
            this.courtage_label.Text = "%";
            this.toolTip1.SetToolTip(this.courtage_label, resources.GetString("courtage_label.ToolTip"));
            
            this.auto_textBox.Location = new System.Drawing.Point(138, 25);
            this.auto_textBox.Name = "auto_textBox";
            this.auto_textBox.Size = new System.Drawing.Size(33, 20);
            this.auto_textBox.TabIndex = 1;
            this.auto_textBox.Text = "25.0";
            this.toolTip1.SetToolTip(this.auto_textBox, resources.GetString("auto_textBox.ToolTip"));
            this.auto_textBox.Validating += new System.ComponentModel.CancelEventHandler(this.auto_textBox_Validating);
            
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Remove gaps larger than";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            
            this.groupBox2.Controls.Add(this.mult_radioButton);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.ok_button);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dateTimePicker);
            this.groupBox2.Controls.Add(this.manual_textBox);
            this.groupBox2.Controls.Add(this.div_radioButton);
            this.groupBox2.Location = new System.Drawing.Point(12, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(374, 91);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Manual Adjustment";
            this.toolTip1.SetToolTip(this.groupBox2, "If a company splits its stock 4-for-1 select \"Divide by\"\r\nand set the factor to " +
                    "\"4\".\r\n\r\nFor a reverse stock split of 1-for-4 select \"Multiply with\"\r\nand set " +
                    "the factor to \"4\".");
            
            this.toolTip1.AutomaticDelay = 900;
            this.toolTip1.AutoPopDelay = 12000;
            this.toolTip1.InitialDelay = 900;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 300;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 241);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.item_name_label);
            this.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "split";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adjustment for Stock Split";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.split_FormClosing);
            this.Load += new System.EventHandler(this.split_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void ok_button_Click(object sender, EventArgs e)
        {

            System.ComponentModel.CancelEventArgs xx = new System.ComponentModel.CancelEventArgs();
            // Calling the Validating handler directly makes it run even when focus never left the
            // factor box.
            manual_textBox_Validating(sender, xx);
            raise_handelsen_ok(this, new EventArgs());
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            raise_handelsen_cancel(this, new EventArgs());
        }

        private void ok2_button_Click(object sender, EventArgs e)
        {

            System.ComponentModel.CancelEventArgs xx = new System.ComponentModel.CancelEventArgs();
            // Same direct call for the threshold box, so it runs even if the user clicks Ok
            // without leaving it.
            auto_textBox_Validating(sender, xx);
            raise_handelsen_ok2(this, new EventArgs());
        }

        private void split_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is refused here; the request becomes handelsen_cancel, so the owner
            // decides what happens to the dialog. Application exit and shutdown close it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            raise_handelsen_cancel(this, new EventArgs());
        }

        /// <summary>
        /// Both radio handlers fire when the selection moves, so each acts only when its own button
        /// became checked.
        /// </summary>
        private void mult_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (mult_radioButton.Checked)
            {
                mult_old = true;
            }
        }

        private void div_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (div_radioButton.Checked)
            {
                mult_old = false;
            }
        }

        private void split_Load(object sender, EventArgs e)
        {
            mult_old = true;
        }

        /// <summary>
        /// Reads the factor box into manual_mult_fac; text that is no number cancels the change.
        /// </summary>
        private void manual_textBox_Validating(object sender, CancelEventArgs e)
        {
            double value;
            if (double.TryParse(manual_textBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                manual_mult_fac = value;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Reads the threshold box into auto_perc; text that is no number cancels the change.
        /// </summary>
        private void auto_textBox_Validating(object sender, CancelEventArgs e)
        {
            double value;
            if (double.TryParse(auto_textBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                auto_perc = value;
            else
                e.Cancel = true;
        }
    }
}
