/*
 * Implements the options dialog as a long-lived form that hides instead of closing, so one
 * instance and its control values are reused each time it is shown. Most settings live in public
 * controls that other classes can read or set directly. Actions are not carried out here: each
 * button raises one of nine events through a matching raise_ method, and whoever subscribed does
 * the work. The registration and about forms are created once in the constructor. While either is
 * open, this form is disabled, and it is re-enabled only through quit_dialog_button_Click, which
 * is wired up in the Load handler.
 */
namespace Optimizer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    
    
    public partial class advanced_options : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Backing field for the handelsen_ok event; it is null until the first subscriber is added
        /// and returns to null when the last one is removed.
        /// </summary>
        private delegaten handelsen_okEvent;
        
        private delegaten handelsen_cancelEvent;
        
        private delegaten handelsen_realityEvent;
        
        private delegaten handelsen_resetEvent;
        
        private delegaten handelsen_importEvent;
        
        private delegaten handelsen_exportEvent;
        
        private delegaten handelsen_import_portfolioEvent;
        
        private delegaten handelsen_export_portfolioEvent;
        
        private delegaten handelsen_splittEvent;
        
        /// <summary>
        /// Path last chosen in openFileDialog1 by either import handler. It is written before the
        /// import event is raised so subscribers can read it, and either import overwrites the
        /// other's value.
        /// </summary>
        public string filename;
        
        /// <summary>
        /// Child forms created once and reused; they are shown and hidden by toggling Visible
        /// rather than being recreated.
        /// </summary>
        private registration registration_form;
        
        private about about_form;
        
        private System.Windows.Forms.GroupBox reality_groupBox;
        
        private System.Windows.Forms.Label reality_label;
        
        /// <summary>
        /// Public, like the other setting controls, so the owner can read the back-test length and
        /// other values straight from the control text.
        /// </summary>
        public System.Windows.Forms.TextBox reality_textBox;
        
        public System.Windows.Forms.Button reality_button;
        
        public System.Windows.Forms.Button ok_button;
        
        private System.Windows.Forms.Label delay2_label;
        
        public System.Windows.Forms.ComboBox delay_comboBox;
        
        private System.Windows.Forms.GroupBox start_condition_groupbox;
        
        public System.Windows.Forms.RadioButton start_condition_buy_radiobutton;
        
        public System.Windows.Forms.RadioButton start_condition_sell_radiobutton;
        
        private System.Windows.Forms.GroupBox window_groupbox;
        
        public System.Windows.Forms.RadioButton window_hanning_hard_radioButton;
        
        public System.Windows.Forms.RadioButton window_hanning_soft_radioButton;
        
        public System.Windows.Forms.RadioButton window_nowindow_radioButton;
        
        public System.Windows.Forms.Button Reset_button;
        
        private System.Windows.Forms.GroupBox delay_groupBox;
        
        public System.Windows.Forms.ToolTip toolTip1;
        
        private System.Windows.Forms.Button cancel_button;
        
        private System.Windows.Forms.GroupBox courtage_groupBox;
        
        private System.Windows.Forms.Label courtage_label;
        
        public System.Windows.Forms.TextBox courtage_textBox;
        
        public System.Windows.Forms.CheckBox apply_to_all_checkBox;
        
        public System.Windows.Forms.Label stock_label;
        
        private System.Windows.Forms.GroupBox program_groupBox;
        
        public System.Windows.Forms.CheckBox tooltip_checkBox;
        
        private System.Windows.Forms.Button registration_button;
        
        private System.Windows.Forms.Button about_button;
        
        public System.Windows.Forms.CheckBox compress_checkBox;
        
        private System.Windows.Forms.GroupBox compress_groupBox;
        
        public System.Windows.Forms.CheckBox robopt_checkBox;
        
        private System.Windows.Forms.GroupBox edit_groupBox;
        
        private System.Windows.Forms.Button import_button;
        
        private System.Windows.Forms.Button export_button;
        
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.Button split_button;
        
        public System.Windows.Forms.CheckBox robpar_checkBox;
        
        private System.Windows.Forms.GroupBox groupBox1;
        
        public System.Windows.Forms.RadioButton hurst_whole_radioButton;
        
        public System.Windows.Forms.RadioButton hurst_optim_radioButton;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.Button export_portfolio_button;
        
        private System.Windows.Forms.Button import_portfolio_button;
        
        private System.Windows.Forms.GroupBox Portfolio;
        
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// The child forms are built before InitializeComponent, so they already exist when any
        /// click or Load handler touches them.
        /// </summary>
        public advanced_options()
        {
            this.registration_form = new registration();
            this.about_form = new about();
            this.InitializeComponent();
        }
        
        /// <summary>
        /// components holds toolTip1, which was created with this container, so disposing it
        /// releases the tooltip along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Each event uses explicit accessors over a private field. Delegate.Combine appends to the
        /// invocation list and Delegate.Remove drops the last matching entry. For example,
        /// subscribing A then B gives [A, B]; removing A leaves [B]; removing B leaves null.
        /// </summary>
        public event delegaten handelsen_ok {
            add {
                this.handelsen_okEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_okEvent, value)));
            }
            remove {
                this.handelsen_okEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_okEvent, value)));
            }
        }
        
        /// <summary>
        /// Copies the field into a local before the null check, so an unsubscribe between the check
        /// and the call cannot turn the call into a null invocation. With no subscribers, nothing
        /// happens.
        /// </summary>
        protected void raise_handelsen_ok(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_okEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event delegaten handelsen_cancel {
            add {
                this.handelsen_cancelEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_cancelEvent, value)));
            }
            remove {
                this.handelsen_cancelEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_cancelEvent, value)));
            }
        }
        
        protected void raise_handelsen_cancel(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_cancelEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The remaining events follow the same add/remove/raise pattern as handelsen_ok and differ
        /// only in which field they use.
        /// </summary>
        public event delegaten handelsen_reality {
            add {
                this.handelsen_realityEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_realityEvent, value)));
            }
            remove {
                this.handelsen_realityEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_realityEvent, value)));
            }
        }
        
        protected void raise_handelsen_reality(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_realityEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event delegaten handelsen_reset {
            add {
                this.handelsen_resetEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_resetEvent, value)));
            }
            remove {
                this.handelsen_resetEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_resetEvent, value)));
            }
        }
        
        protected void raise_handelsen_reset(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_resetEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event delegaten handelsen_import {
            add {
                this.handelsen_importEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_importEvent, value)));
            }
            remove {
                this.handelsen_importEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_importEvent, value)));
            }
        }
        
        protected void raise_handelsen_import(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_importEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event delegaten handelsen_export {
            add {
                this.handelsen_exportEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_exportEvent, value)));
            }
            remove {
                this.handelsen_exportEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_exportEvent, value)));
            }
        }
        
        protected void raise_handelsen_export(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_exportEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event delegaten handelsen_import_portfolio {
            add {
                this.handelsen_import_portfolioEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_import_portfolioEvent, value)));
            }
            remove {
                this.handelsen_import_portfolioEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_import_portfolioEvent, value)));
            }
        }
        
        protected void raise_handelsen_import_portfolio(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_import_portfolioEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        public event delegaten handelsen_export_portfolio {
            add {
                this.handelsen_export_portfolioEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_export_portfolioEvent, value)));
            }
            remove {
                this.handelsen_export_portfolioEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_export_portfolioEvent, value)));
            }
        }
        
        protected void raise_handelsen_export_portfolio(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_export_portfolioEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Public name handelsen_splitt, backed by the field handelsen_splittEvent; the split
        /// button raises it.
        /// </summary>
        public event delegaten handelsen_splitt {
            add {
                this.handelsen_splittEvent = ((delegaten)(System.Delegate.Combine(this.handelsen_splittEvent, value)));
            }
            remove {
                this.handelsen_splittEvent = ((delegaten)(System.Delegate.Remove(this.handelsen_splittEvent, value)));
            }
        }
        
        protected void raise_handelsen_splitt(object sender, System.EventArgs e)
        {
            delegaten handler = this.handelsen_splittEvent;
            if (handler != null) {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Builds every control and sets the defaults: 100 back-test days, a fee of 0.0, a Buy
        /// start state, hard Hanning windowing and complete-data Hurst estimation. delay_comboBox
        /// is a drop-down list of 0 to 5 with no selection set here. Enter triggers ok_button and
        /// Esc triggers cancel_button through AcceptButton and CancelButton. The import portfolio
        /// button is created disabled and hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(advanced_options));
            this.reality_groupBox = new System.Windows.Forms.GroupBox();
            this.reality_label = new System.Windows.Forms.Label();
            this.reality_textBox = new System.Windows.Forms.TextBox();
            this.reality_button = new System.Windows.Forms.Button();
            this.ok_button = new System.Windows.Forms.Button();
            this.delay2_label = new System.Windows.Forms.Label();
            this.delay_comboBox = new System.Windows.Forms.ComboBox();
            this.start_condition_groupbox = new System.Windows.Forms.GroupBox();
            this.start_condition_buy_radiobutton = new System.Windows.Forms.RadioButton();
            this.start_condition_sell_radiobutton = new System.Windows.Forms.RadioButton();
            this.window_groupbox = new System.Windows.Forms.GroupBox();
            this.window_hanning_hard_radioButton = new System.Windows.Forms.RadioButton();
            this.window_hanning_soft_radioButton = new System.Windows.Forms.RadioButton();
            this.window_nowindow_radioButton = new System.Windows.Forms.RadioButton();
            this.Reset_button = new System.Windows.Forms.Button();
            this.delay_groupBox = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.courtage_label = new System.Windows.Forms.Label();
            this.courtage_textBox = new System.Windows.Forms.TextBox();
            this.courtage_groupBox = new System.Windows.Forms.GroupBox();
            this.tooltip_checkBox = new System.Windows.Forms.CheckBox();
            this.registration_button = new System.Windows.Forms.Button();
            this.compress_checkBox = new System.Windows.Forms.CheckBox();
            this.robopt_checkBox = new System.Windows.Forms.CheckBox();
            this.export_button = new System.Windows.Forms.Button();
            this.import_button = new System.Windows.Forms.Button();
            this.split_button = new System.Windows.Forms.Button();
            this.robpar_checkBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.hurst_whole_radioButton = new System.Windows.Forms.RadioButton();
            this.hurst_optim_radioButton = new System.Windows.Forms.RadioButton();
            this.export_portfolio_button = new System.Windows.Forms.Button();
            this.Portfolio = new System.Windows.Forms.GroupBox();
            this.compress_groupBox = new System.Windows.Forms.GroupBox();
            this.cancel_button = new System.Windows.Forms.Button();
            this.apply_to_all_checkBox = new System.Windows.Forms.CheckBox();
            this.stock_label = new System.Windows.Forms.Label();
            this.program_groupBox = new System.Windows.Forms.GroupBox();
            this.about_button = new System.Windows.Forms.Button();
            this.edit_groupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.import_portfolio_button = new System.Windows.Forms.Button();
            this.reality_groupBox.SuspendLayout();
            this.start_condition_groupbox.SuspendLayout();
            this.window_groupbox.SuspendLayout();
            this.delay_groupBox.SuspendLayout();
            this.courtage_groupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Portfolio.SuspendLayout();
            this.compress_groupBox.SuspendLayout();
            this.program_groupBox.SuspendLayout();
            this.edit_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // reality_groupBox
            // 
            this.reality_groupBox.Controls.Add(this.reality_label);
            this.reality_groupBox.Controls.Add(this.reality_textBox);
            this.reality_groupBox.Controls.Add(this.reality_button);
            this.reality_groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.reality_groupBox.Location = new System.Drawing.Point(20, 39);
            this.reality_groupBox.Name = "reality_groupBox";
            this.reality_groupBox.Size = new System.Drawing.Size(117, 84);
            this.reality_groupBox.TabIndex = 0;
            this.reality_groupBox.TabStop = false;
            this.reality_groupBox.Text = "Back Testing";
            this.toolTip1.SetToolTip(this.reality_groupBox, resources.GetString("reality_groupBox.ToolTip"));
            // 
            // reality_label
            // 
            this.reality_label.AutoSize = true;
            this.reality_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.reality_label.Location = new System.Drawing.Point(42, 24);
            this.reality_label.Name = "reality_label";
            this.reality_label.Size = new System.Drawing.Size(29, 13);
            this.reality_label.TabIndex = 2;
            this.reality_label.Text = "days";
            this.toolTip1.SetToolTip(this.reality_label, resources.GetString("reality_label.ToolTip"));
            // 
            // reality_textBox
            // 
            this.reality_textBox.Location = new System.Drawing.Point(8, 21);
            this.reality_textBox.Name = "reality_textBox";
            this.reality_textBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reality_textBox.Size = new System.Drawing.Size(32, 20);
            this.reality_textBox.TabIndex = 0;
            this.reality_textBox.Text = "100";
            this.reality_textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.reality_textBox, resources.GetString("reality_textBox.ToolTip"));
            // 
            // reality_button
            // 
            this.reality_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.reality_button.Location = new System.Drawing.Point(29, 50);
            this.reality_button.Name = "reality_button";
            this.reality_button.Size = new System.Drawing.Size(53, 23);
            this.reality_button.TabIndex = 1;
            this.reality_button.Text = "Execute";
            this.toolTip1.SetToolTip(this.reality_button, resources.GetString("reality_button.ToolTip"));
            this.reality_button.UseVisualStyleBackColor = true;
            this.reality_button.Click += new System.EventHandler(this.reality_button_Click);
            // 
            // ok_button
            // 
            this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok_button.Location = new System.Drawing.Point(121, 432);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(53, 23);
            this.ok_button.TabIndex = 8;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // delay2_label
            // 
            this.delay2_label.AutoSize = true;
            this.delay2_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.delay2_label.Location = new System.Drawing.Point(43, 23);
            this.delay2_label.Name = "delay2_label";
            this.delay2_label.Size = new System.Drawing.Size(51, 13);
            this.delay2_label.TabIndex = 74;
            this.delay2_label.Text = "day/days";
            this.toolTip1.SetToolTip(this.delay2_label, "The number of days it takes for a buy or sell order\r\nto be carried out.\r\nDefault: " +
                    "Zero days.");
            // 
            // delay_comboBox
            // 
            this.delay_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.delay_comboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.delay_comboBox.FormattingEnabled = true;
            this.delay_comboBox.Items.AddRange(new object[] {
                        "0",
                        "1",
                        "2",
                        "3",
                        "4",
                        "5"});
            this.delay_comboBox.Location = new System.Drawing.Point(6, 20);
            this.delay_comboBox.Name = "delay_comboBox";
            this.delay_comboBox.Size = new System.Drawing.Size(34, 21);
            this.delay_comboBox.TabIndex = 0;
            this.toolTip1.SetToolTip(this.delay_comboBox, "The number of days it takes for a buy or sell order\r\nto be carried out.\r\nDefault: " +
                    "Zero days.");
            // 
            // start_condition_groupbox
            // 
            this.start_condition_groupbox.Controls.Add(this.start_condition_buy_radiobutton);
            this.start_condition_groupbox.Controls.Add(this.start_condition_sell_radiobutton);
            this.start_condition_groupbox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.start_condition_groupbox.Location = new System.Drawing.Point(161, 291);
            this.start_condition_groupbox.Name = "start_condition_groupbox";
            this.start_condition_groupbox.Size = new System.Drawing.Size(117, 60);
            this.start_condition_groupbox.TabIndex = 4;
            this.start_condition_groupbox.TabStop = false;
            this.start_condition_groupbox.Text = "Initial State";
            this.toolTip1.SetToolTip(this.start_condition_groupbox, "Set the initial state of the\r\nmodels.\r\nSome models need to be\r\ninitialized with " +
                    "a buy or sell\r\nstate.");
            // 
            // start_condition_buy_radiobutton
            // 
            this.start_condition_buy_radiobutton.AutoSize = true;
            this.start_condition_buy_radiobutton.Checked = true;
            this.start_condition_buy_radiobutton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.start_condition_buy_radiobutton.Location = new System.Drawing.Point(9, 16);
            this.start_condition_buy_radiobutton.Name = "start_condition_buy_radiobutton";
            this.start_condition_buy_radiobutton.Size = new System.Drawing.Size(85, 18);
            this.start_condition_buy_radiobutton.TabIndex = 0;
            this.start_condition_buy_radiobutton.TabStop = true;
            this.start_condition_buy_radiobutton.Text = "Buy (green)";
            this.toolTip1.SetToolTip(this.start_condition_buy_radiobutton, "Set the initial state of the\r\nmodels.\r\nSome models need to be\r\ninitialized with " +
                    "a buy or sell\r\nstate.");
            this.start_condition_buy_radiobutton.UseVisualStyleBackColor = true;
            // 
            // start_condition_sell_radiobutton
            // 
            this.start_condition_sell_radiobutton.AutoSize = true;
            this.start_condition_sell_radiobutton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.start_condition_sell_radiobutton.Location = new System.Drawing.Point(9, 38);
            this.start_condition_sell_radiobutton.Name = "start_condition_sell_radiobutton";
            this.start_condition_sell_radiobutton.Size = new System.Drawing.Size(72, 18);
            this.start_condition_sell_radiobutton.TabIndex = 1;
            this.start_condition_sell_radiobutton.TabStop = true;
            this.start_condition_sell_radiobutton.Text = "Sell (red)";
            this.toolTip1.SetToolTip(this.start_condition_sell_radiobutton, "Set the initial state of the\r\nmodels.\r\nSome models need to be\r\ninitialized with " +
                    "a buy or sell\r\nstate.");
            this.start_condition_sell_radiobutton.UseVisualStyleBackColor = true;
            // 
            // window_groupbox
            // 
            this.window_groupbox.Controls.Add(this.window_hanning_hard_radioButton);
            this.window_groupbox.Controls.Add(this.window_hanning_soft_radioButton);
            this.window_groupbox.Controls.Add(this.window_nowindow_radioButton);
            this.window_groupbox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.window_groupbox.Location = new System.Drawing.Point(20, 138);
            this.window_groupbox.Name = "window_groupbox";
            this.window_groupbox.Size = new System.Drawing.Size(117, 88);
            this.window_groupbox.TabIndex = 1;
            this.window_groupbox.TabStop = false;
            this.window_groupbox.Text = "Windowing";
            this.toolTip1.SetToolTip(this.window_groupbox, "Adjust how older price values are \r\nvalued compared to newer price\r\nvalues.");
            // 
            // window_hanning_hard_radioButton
            // 
            this.window_hanning_hard_radioButton.AutoSize = true;
            this.window_hanning_hard_radioButton.Checked = true;
            this.window_hanning_hard_radioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.window_hanning_hard_radioButton.Location = new System.Drawing.Point(9, 42);
            this.window_hanning_hard_radioButton.Name = "window_hanning_hard_radioButton";
            this.window_hanning_hard_radioButton.Size = new System.Drawing.Size(98, 18);
            this.window_hanning_hard_radioButton.TabIndex = 1;
            this.window_hanning_hard_radioButton.TabStop = true;
            this.window_hanning_hard_radioButton.Text = "Hanning(hard)";
            this.toolTip1.SetToolTip(this.window_hanning_hard_radioButton, "Older price values are less valued\r\nwhen optimizing compared to\r\nnewer price valu" +
                    "es\r\nOnly the oldest half of the data\r\nrange is affected");
            this.window_hanning_hard_radioButton.UseVisualStyleBackColor = true;
            // 
            // window_hanning_soft_radioButton
            // 
            this.window_hanning_soft_radioButton.AutoSize = true;
            this.window_hanning_soft_radioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.window_hanning_soft_radioButton.Location = new System.Drawing.Point(9, 18);
            this.window_hanning_soft_radioButton.Name = "window_hanning_soft_radioButton";
            this.window_hanning_soft_radioButton.Size = new System.Drawing.Size(94, 18);
            this.window_hanning_soft_radioButton.TabIndex = 0;
            this.window_hanning_soft_radioButton.Text = "Hanning(soft)";
            this.toolTip1.SetToolTip(this.window_hanning_soft_radioButton, "Older price values are less valued\r\nwhen optimizing compared to\r\nnewer price valu" +
                    "es");
            this.window_hanning_soft_radioButton.UseVisualStyleBackColor = true;
            // 
            // window_nowindow_radioButton
            // 
            this.window_nowindow_radioButton.AutoSize = true;
            this.window_nowindow_radioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.window_nowindow_radioButton.Location = new System.Drawing.Point(9, 65);
            this.window_nowindow_radioButton.Name = "window_nowindow_radioButton";
            this.window_nowindow_radioButton.Size = new System.Drawing.Size(89, 18);
            this.window_nowindow_radioButton.TabIndex = 2;
            this.window_nowindow_radioButton.Text = "Rectangular";
            this.toolTip1.SetToolTip(this.window_nowindow_radioButton, "The same weight is applied to all\r\nprice values when optimizing.");
            this.window_nowindow_radioButton.UseVisualStyleBackColor = true;
            // 
            // Reset_button
            // 
            this.Reset_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Reset_button.Location = new System.Drawing.Point(42, 432);
            this.Reset_button.Name = "Reset_button";
            this.Reset_button.Size = new System.Drawing.Size(53, 23);
            this.Reset_button.TabIndex = 7;
            this.Reset_button.Text = "Reset All";
            this.toolTip1.SetToolTip(this.Reset_button, resources.GetString("Reset_button.ToolTip"));
            this.Reset_button.UseVisualStyleBackColor = true;
            this.Reset_button.Click += new System.EventHandler(this.Reset_button_Click);
            // 
            // delay_groupBox
            // 
            this.delay_groupBox.Controls.Add(this.delay_comboBox);
            this.delay_groupBox.Controls.Add(this.delay2_label);
            this.delay_groupBox.Location = new System.Drawing.Point(161, 171);
            this.delay_groupBox.Name = "delay_groupBox";
            this.delay_groupBox.Size = new System.Drawing.Size(117, 49);
            this.delay_groupBox.TabIndex = 2;
            this.delay_groupBox.TabStop = false;
            this.delay_groupBox.Text = "Delay";
            this.toolTip1.SetToolTip(this.delay_groupBox, "The number of days it takes for a buy or sell order\r\nto be carried out.\r\nDefault: " +
                    "Zero days.");
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 900;
            this.toolTip1.AutoPopDelay = 12000;
            this.toolTip1.InitialDelay = 900;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 300;
            // 
            // courtage_label
            // 
            this.courtage_label.AutoSize = true;
            this.courtage_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.courtage_label.Location = new System.Drawing.Point(43, 23);
            this.courtage_label.Name = "courtage_label";
            this.courtage_label.Size = new System.Drawing.Size(15, 13);
            this.courtage_label.TabIndex = 4;
            this.courtage_label.Text = "%";
            this.toolTip1.SetToolTip(this.courtage_label, resources.GetString("courtage_label.ToolTip"));
            // 
            // courtage_textBox
            // 
            this.courtage_textBox.Location = new System.Drawing.Point(8, 19);
            this.courtage_textBox.Name = "courtage_textBox";
            this.courtage_textBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.courtage_textBox.Size = new System.Drawing.Size(32, 20);
            this.courtage_textBox.TabIndex = 0;
            this.courtage_textBox.Text = "0.0";
            this.courtage_textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.courtage_textBox, resources.GetString("courtage_textBox.ToolTip"));
            // 
            // courtage_groupBox
            // 
            this.courtage_groupBox.Controls.Add(this.courtage_label);
            this.courtage_groupBox.Controls.Add(this.courtage_textBox);
            this.courtage_groupBox.Location = new System.Drawing.Point(161, 233);
            this.courtage_groupBox.Name = "courtage_groupBox";
            this.courtage_groupBox.Size = new System.Drawing.Size(117, 49);
            this.courtage_groupBox.TabIndex = 3;
            this.courtage_groupBox.TabStop = false;
            this.courtage_groupBox.Text = "Brokerage Fee";
            this.toolTip1.SetToolTip(this.courtage_groupBox, resources.GetString("courtage_groupBox.ToolTip"));
            // 
            // tooltip_checkBox
            // 
            this.tooltip_checkBox.AutoSize = true;
            this.tooltip_checkBox.Location = new System.Drawing.Point(7, 18);
            this.tooltip_checkBox.Name = "tooltip_checkBox";
            this.tooltip_checkBox.Size = new System.Drawing.Size(93, 17);
            this.tooltip_checkBox.TabIndex = 0;
            this.tooltip_checkBox.Text = "Show Tooltips";
            this.toolTip1.SetToolTip(this.tooltip_checkBox, "Show tooltips on mouse-overs\r\n(like this help bubble)");
            this.tooltip_checkBox.UseVisualStyleBackColor = true;
            // 
            // registration_button
            // 
            this.registration_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.registration_button.Location = new System.Drawing.Point(26, 38);
            this.registration_button.Name = "registration_button";
            this.registration_button.Size = new System.Drawing.Size(76, 37);
            this.registration_button.TabIndex = 1;
            this.registration_button.Text = "User\r\nKey";
            this.toolTip1.SetToolTip(this.registration_button, "Register Optimal Trader\r\nfor continued use and full\r\nfunctionality");
            this.registration_button.UseVisualStyleBackColor = true;
            this.registration_button.Click += new System.EventHandler(this.registration_button_Click);
            // 
            // compress_checkBox
            // 
            this.compress_checkBox.AutoSize = true;
            this.compress_checkBox.Location = new System.Drawing.Point(9, 84);
            this.compress_checkBox.Name = "compress_checkBox";
            this.compress_checkBox.Size = new System.Drawing.Size(85, 30);
            this.compress_checkBox.TabIndex = 12;
            this.compress_checkBox.Text = "Limit\r\nCurve Fitting";
            this.toolTip1.SetToolTip(this.compress_checkBox, "Limits overadaption when optimizing\r\nby reducing the effect of sudden\r\nlarger price" +
                    " movements");
            this.compress_checkBox.UseVisualStyleBackColor = true;
            // 
            // robopt_checkBox
            // 
            this.robopt_checkBox.AutoSize = true;
            this.robopt_checkBox.Location = new System.Drawing.Point(9, 18);
            this.robopt_checkBox.Name = "robopt_checkBox";
            this.robopt_checkBox.Size = new System.Drawing.Size(83, 30);
            this.robopt_checkBox.TabIndex = 13;
            this.robopt_checkBox.Text = "Robust\r\nOptimization";
            this.toolTip1.SetToolTip(this.robopt_checkBox, "Tries to yield constant high returns\r\ninstead of trying to maximize the\r\ntotal retu" +
                    "rn under the period.\r\nThis setting may produce more\r\nstable results.");
            this.robopt_checkBox.UseVisualStyleBackColor = true;
            // 
            // export_button
            // 
            this.export_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.export_button.Location = new System.Drawing.Point(26, 20);
            this.export_button.Name = "export_button";
            this.export_button.Size = new System.Drawing.Size(75, 23);
            this.export_button.TabIndex = 0;
            this.export_button.Text = "Export";
            this.toolTip1.SetToolTip(this.export_button, "Step 1. Export price data to a text file (*.txt)");
            this.export_button.UseVisualStyleBackColor = true;
            this.export_button.Click += new System.EventHandler(this.export_button_Click);
            // 
            // import_button
            // 
            this.import_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.import_button.Location = new System.Drawing.Point(26, 50);
            this.import_button.Name = "import_button";
            this.import_button.Size = new System.Drawing.Size(75, 23);
            this.import_button.TabIndex = 1;
            this.import_button.Text = "Import";
            this.toolTip1.SetToolTip(this.import_button, "Step 2. Import price data from an\r\nedited text file (*.txt)");
            this.import_button.UseVisualStyleBackColor = true;
            this.import_button.Click += new System.EventHandler(this.import_button_Click);
            // 
            // split_button
            // 
            this.split_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.split_button.Location = new System.Drawing.Point(26, 86);
            this.split_button.Name = "split_button";
            this.split_button.Size = new System.Drawing.Size(76, 37);
            this.split_button.TabIndex = 16;
            this.split_button.Text = "Split\r\nAdjustment";
            this.toolTip1.SetToolTip(this.split_button, "Adjust price for splits\r\nand reversed splits");
            this.split_button.UseVisualStyleBackColor = true;
            this.split_button.Click += new System.EventHandler(this.split_button_Click);
            // 
            // robpar_checkBox
            // 
            this.robpar_checkBox.AutoSize = true;
            this.robpar_checkBox.Location = new System.Drawing.Point(9, 51);
            this.robpar_checkBox.Name = "robpar_checkBox";
            this.robpar_checkBox.Size = new System.Drawing.Size(79, 30);
            this.robpar_checkBox.TabIndex = 14;
            this.robpar_checkBox.Text = "Robust\r\nParameters";
            this.toolTip1.SetToolTip(this.robpar_checkBox, "Produces parameters that are more\r\nstable in the parameter space.\r\n\r\nParameter val" +
                    "ues around optimal\r\nsolutions are checked.\r\n\r\nThis setting may produce more\r\nsta" +
                    "ble results.");
            this.robpar_checkBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.hurst_whole_radioButton);
            this.groupBox1.Controls.Add(this.hurst_optim_radioButton);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(20, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(117, 108);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hurst Exponent";
            this.toolTip1.SetToolTip(this.groupBox1, "Select between using the complete price data\r\nseries and using price data from th" +
                    "e optimization\r\nperiod when estimating the Hurst Exponent.");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(9, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 26);
            this.label3.TabIndex = 75;
            this.label3.Text = "When estimating\r\nuse:";
            this.toolTip1.SetToolTip(this.label3, "Select between using the complete price data\r\nseries and using price data from th" +
                    "e optimization\r\nperiod when estimating the Hurst Exponent.");
            // 
            // hurst_whole_radioButton
            // 
            this.hurst_whole_radioButton.AutoSize = true;
            this.hurst_whole_radioButton.Checked = true;
            this.hurst_whole_radioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.hurst_whole_radioButton.Location = new System.Drawing.Point(9, 43);
            this.hurst_whole_radioButton.Name = "hurst_whole_radioButton";
            this.hurst_whole_radioButton.Size = new System.Drawing.Size(100, 31);
            this.hurst_whole_radioButton.TabIndex = 0;
            this.hurst_whole_radioButton.TabStop = true;
            this.hurst_whole_radioButton.Text = "complete price\r\ndata";
            this.toolTip1.SetToolTip(this.hurst_whole_radioButton, "Select between using the complete price data\r\nseries and using price data from th" +
                    "e optimization\r\nperiod when estimating the Hurst Exponent.");
            this.hurst_whole_radioButton.UseVisualStyleBackColor = true;
            // 
            // hurst_optim_radioButton
            // 
            this.hurst_optim_radioButton.AutoSize = true;
            this.hurst_optim_radioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.hurst_optim_radioButton.Location = new System.Drawing.Point(9, 73);
            this.hurst_optim_radioButton.Name = "hurst_optim_radioButton";
            this.hurst_optim_radioButton.Size = new System.Drawing.Size(86, 31);
            this.hurst_optim_radioButton.TabIndex = 1;
            this.hurst_optim_radioButton.TabStop = true;
            this.hurst_optim_radioButton.Text = "optimization\r\nperiod";
            this.toolTip1.SetToolTip(this.hurst_optim_radioButton, "Select between using the complete price data\r\nseries and using price data from th" +
                    "e optimization\r\nperiod when estimating the Hurst Exponent.");
            this.hurst_optim_radioButton.UseVisualStyleBackColor = true;
            // 
            // export_portfolio_button
            // 
            this.export_portfolio_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.export_portfolio_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.export_portfolio_button.Location = new System.Drawing.Point(11, 17);
            this.export_portfolio_button.Name = "export_portfolio_button";
            this.export_portfolio_button.Size = new System.Drawing.Size(96, 23);
            this.export_portfolio_button.TabIndex = 17;
            this.export_portfolio_button.Text = "Export Portfolio";
            this.toolTip1.SetToolTip(this.export_portfolio_button, "Export current portfolio to Excel or text file");
            this.export_portfolio_button.UseVisualStyleBackColor = true;
            this.export_portfolio_button.Click += new System.EventHandler(this.export_portfolio_button_Click);
            // 
            // Portfolio
            // 
            this.Portfolio.Controls.Add(this.export_portfolio_button);
            this.Portfolio.Location = new System.Drawing.Point(299, 178);
            this.Portfolio.Name = "Portfolio";
            this.Portfolio.Size = new System.Drawing.Size(117, 48);
            this.Portfolio.TabIndex = 19;
            this.Portfolio.TabStop = false;
            this.Portfolio.Text = "Portfolio";
            this.toolTip1.SetToolTip(this.Portfolio, "Export current portfolio to Excel or text file");
            // 
            // compress_groupBox
            // 
            this.compress_groupBox.Controls.Add(this.robpar_checkBox);
            this.compress_groupBox.Controls.Add(this.robopt_checkBox);
            this.compress_groupBox.Controls.Add(this.compress_checkBox);
            this.compress_groupBox.Location = new System.Drawing.Point(161, 39);
            this.compress_groupBox.Name = "compress_groupBox";
            this.compress_groupBox.Size = new System.Drawing.Size(117, 120);
            this.compress_groupBox.TabIndex = 13;
            this.compress_groupBox.TabStop = false;
            this.compress_groupBox.Text = "Optimization";
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel_button.Location = new System.Drawing.Point(200, 432);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(53, 23);
            this.cancel_button.TabIndex = 9;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // apply_to_all_checkBox
            // 
            this.apply_to_all_checkBox.AutoSize = true;
            this.apply_to_all_checkBox.Location = new System.Drawing.Point(57, 399);
            this.apply_to_all_checkBox.Name = "apply_to_all_checkBox";
            this.apply_to_all_checkBox.Size = new System.Drawing.Size(117, 17);
            this.apply_to_all_checkBox.TabIndex = 6;
            this.apply_to_all_checkBox.Text = "Apply to All Objects";
            this.apply_to_all_checkBox.UseVisualStyleBackColor = true;
            // 
            // stock_label
            // 
            this.stock_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stock_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.stock_label.Location = new System.Drawing.Point(73, 12);
            this.stock_label.Name = "stock_label";
            this.stock_label.Size = new System.Drawing.Size(290, 16);
            this.stock_label.TabIndex = 10;
            this.stock_label.Text = ".";
            this.stock_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // program_groupBox
            // 
            this.program_groupBox.Controls.Add(this.registration_button);
            this.program_groupBox.Controls.Add(this.tooltip_checkBox);
            this.program_groupBox.Location = new System.Drawing.Point(299, 235);
            this.program_groupBox.Name = "program_groupBox";
            this.program_groupBox.Size = new System.Drawing.Size(117, 83);
            this.program_groupBox.TabIndex = 5;
            this.program_groupBox.TabStop = false;
            this.program_groupBox.Text = "Software Settings";
            // 
            // about_button
            // 
            this.about_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.about_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.about_button.Location = new System.Drawing.Point(299, 328);
            this.about_button.Name = "about_button";
            this.about_button.Size = new System.Drawing.Size(117, 23);
            this.about_button.TabIndex = 11;
            this.about_button.Text = "About Optimal Trader";
            this.about_button.UseVisualStyleBackColor = true;
            this.about_button.Click += new System.EventHandler(this.about_button_Click);
            // 
            // edit_groupBox
            // 
            this.edit_groupBox.Controls.Add(this.split_button);
            this.edit_groupBox.Controls.Add(this.label2);
            this.edit_groupBox.Controls.Add(this.label1);
            this.edit_groupBox.Controls.Add(this.import_button);
            this.edit_groupBox.Controls.Add(this.export_button);
            this.edit_groupBox.Location = new System.Drawing.Point(299, 39);
            this.edit_groupBox.Name = "edit_groupBox";
            this.edit_groupBox.Size = new System.Drawing.Size(117, 133);
            this.edit_groupBox.TabIndex = 14;
            this.edit_groupBox.TabStop = false;
            this.edit_groupBox.Text = "Edit Price Data";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(9, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "2.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "1.";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xls";
            this.openFileDialog1.Filter = "Excel files (*.xls)|*.xls|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Select Excel/text file with price data";
            // 
            // import_portfolio_button
            // 
            this.import_portfolio_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.import_portfolio_button.Enabled = false;
            this.import_portfolio_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.import_portfolio_button.Location = new System.Drawing.Point(287, 415);
            this.import_portfolio_button.Name = "import_portfolio_button";
            this.import_portfolio_button.Size = new System.Drawing.Size(96, 23);
            this.import_portfolio_button.TabIndex = 18;
            this.import_portfolio_button.Text = "Import Portfolio";
            this.import_portfolio_button.UseVisualStyleBackColor = true;
            this.import_portfolio_button.Visible = false;
            this.import_portfolio_button.Click += new System.EventHandler(this.import_portfolio_button_Click);
            // 
            // advanced_options
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(437, 466);
            this.Controls.Add(this.Portfolio);
            this.Controls.Add(this.import_portfolio_button);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.edit_groupBox);
            this.Controls.Add(this.compress_groupBox);
            this.Controls.Add(this.about_button);
            this.Controls.Add(this.program_groupBox);
            this.Controls.Add(this.stock_label);
            this.Controls.Add(this.apply_to_all_checkBox);
            this.Controls.Add(this.courtage_groupBox);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.delay_groupBox);
            this.Controls.Add(this.reality_groupBox);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.start_condition_groupbox);
            this.Controls.Add(this.window_groupbox);
            this.Controls.Add(this.Reset_button);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "advanced_options";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.advanced_options_FormClosing);
            this.Load += new System.EventHandler(this.advanced_options_Load);
            this.reality_groupBox.ResumeLayout(false);
            this.reality_groupBox.PerformLayout();
            this.start_condition_groupbox.ResumeLayout(false);
            this.start_condition_groupbox.PerformLayout();
            this.window_groupbox.ResumeLayout(false);
            this.window_groupbox.PerformLayout();
            this.delay_groupBox.ResumeLayout(false);
            this.delay_groupBox.PerformLayout();
            this.courtage_groupBox.ResumeLayout(false);
            this.courtage_groupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Portfolio.ResumeLayout(false);
            this.compress_groupBox.ResumeLayout(false);
            this.compress_groupBox.PerformLayout();
            this.program_groupBox.ResumeLayout(false);
            this.program_groupBox.PerformLayout();
            this.edit_groupBox.ResumeLayout(false);
            this.edit_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Raises cancel first and then hides the form instead of closing it, so the same instance
        /// and the values in its controls stay available for the next time it is shown.
        /// </summary>
        private void cancel_button_Click(object sender, System.EventArgs e)
        {
            this.raise_handelsen_cancel(this, new System.EventArgs());
            this.Visible = false;
        }
        
        /// <summary>
        /// Cancels the user's close, for example from the title-bar X, so the form is never
        /// disposed by the user; it only raises the cancel event. Unlike cancel_button_Click it
        /// does not hide the form itself. Application exit and shutdown close it.
        /// </summary>
        private void advanced_options_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.raise_handelsen_cancel(this, new System.EventArgs());
        }
        
        /// <summary>
        /// Acts only after the user confirms Yes in a modal question box; on No, or when the box is
        /// dismissed, no event is raised and the button stays enabled.
        /// </summary>
        private void Reset_button_Click(object sender, System.EventArgs e)
        {
            string theText;
            string theCaption;
            theText = "Do you want to reset all your settings for all your equities?";
            theCaption = "Reset settings";
            if (System.Windows.Forms.MessageBox.Show(this, theText, theCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                this.raise_handelsen_reset(this, new System.EventArgs());
                // Disables the button once a reset has been requested; nothing in this class turns
                // it back on.
                this.Reset_button.Enabled = false;
            }
        }
        
        /// <summary>
        /// Gives the registration form this dialog's background colour, shows it, and then disables
        /// this form, so the user can work only in the registration form until its quit event runs
        /// quit_dialog_button_Click.
        /// </summary>
        private void registration_button_Click(object sender, System.EventArgs e)
        {
            this.registration_form.BackColor = this.BackColor;
            this.registration_form.Visible = true;
            // The call_from_form1 flag is set to false on each open from here.
            this.registration_form.call_from_form1 = false;
            this.Enabled = false;
        }
        
        /// <summary>
        /// Shared handler for closing either child form. It re-enables and activates this form,
        /// then hides both child forms whichever one was open, so the two never stay visible
        /// together.
        /// </summary>
        private void quit_dialog_button_Click(object sender, System.EventArgs e)
        {
            this.Enabled = true;
            this.Activate();
            this.registration_form.Visible = false;
            this.about_form.Visible = false;
        }
        
        /// <summary>
        /// Subscribes on Load, so the child forms can restore this dialog only after it has loaded
        /// once. The first Show of the dialog triggers Load, which runs before either child form
        /// can be opened from here.
        /// </summary>
        private void advanced_options_Load(object sender, System.EventArgs e)
        {
            this.registration_form.handelsen_quit += new registration.delegaten(this.quit_dialog_button_Click);
            this.about_form.handelsen_cancel += new about.delegaten(this.quit_dialog_button_Click);
        }
        
        /// <summary>
        /// Same pattern as the registration button: copies the background colour, shows the about
        /// form and locks this form until quit_dialog_button_Click re-enables it.
        /// </summary>
        private void about_button_Click(object sender, System.EventArgs e)
        {
            this.about_form.BackColor = this.BackColor;
            this.about_form.Visible = true;
            this.Enabled = false;
        }
        
        /// <summary>
        /// Raises the back-test event; the subscriber reads the number of days from
        /// reality_textBox.
        /// </summary>
        private void reality_button_Click(object sender, System.EventArgs e)
        {
            this.raise_handelsen_reality(this, new System.EventArgs());
        }
        
        /// <summary>
        /// Raises ok; the subscriber reads the controls back into the settings.
        /// </summary>
        private void ok_button_Click(object sender, System.EventArgs e)
        {
            this.raise_handelsen_ok(this, new System.EventArgs());
        }
        
        /// <summary>
        /// Raises export with no file chosen here and leaves the dialog open; the subscriber picks
        /// the target.
        /// </summary>
        private void export_button_Click(object sender, System.EventArgs e)
        {
            this.raise_handelsen_export(this, new System.EventArgs());
        }
        
        /// <summary>
        /// Opens the shared file dialog, which offers xls, txt and all-file filters. When the
        /// result is anything other than Cancel, it stores the chosen path, raises import and hides
        /// the dialog; a Cancel changes nothing.
        /// </summary>
        private void import_button_Click(object sender, System.EventArgs e)
        {
            string originaldir;
            // Captures the application's startup folder before the dialog opens, to restore the
            // process's current directory afterwards.
            originaldir = Application.StartupPath;
            if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel) {
                this.filename = this.openFileDialog1.FileName;
                // Resets the current directory to the startup folder, so relative paths used later
                // by subscribers resolve against the application folder and not the folder the
                // user browsed to.
                Directory.SetCurrentDirectory(originaldir);
                this.raise_handelsen_import(this, new System.EventArgs());
                // Hides the dialog only after the subscribers have returned, so they can still
                // read this form's controls while handling import.
                this.Visible = false;
            }
        }
        
        /// <summary>
        /// Raises the split event and leaves the dialog visible; the actual price adjustment is
        /// done by whoever subscribed.
        /// </summary>
        private void split_button_Click(object sender, System.EventArgs e)
        {
            this.raise_handelsen_splitt(this, new System.EventArgs());
        }
        
        /// <summary>
        /// Raises the portfolio export event without choosing a file or hiding the dialog.
        /// </summary>
        private void export_portfolio_button_Click(object sender, System.EventArgs e)
        {
            this.raise_handelsen_export_portfolio(this, new System.EventArgs());
        }
        
        /// <summary>
        /// Follows the same sequence as import_button_Click but raises the portfolio import event.
        /// It shares openFileDialog1 and the filename field with the price-data import.
        /// </summary>
        private void import_portfolio_button_Click(object sender, System.EventArgs e)
        {
            string originaldir;
            originaldir = Application.StartupPath;
            if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel) {
                this.filename = this.openFileDialog1.FileName;
                Directory.SetCurrentDirectory(originaldir);
                this.raise_handelsen_import_portfolio(this, new System.EventArgs());
                this.Visible = false;
            }
        }
        
        /// <summary>
        /// Handler signature for all nine events, the same shape as EventHandler; each raise_
        /// method passes this form as sender with empty EventArgs.
        /// </summary>
        public delegate void delegaten(object sender, System.EventArgs e);
    }
}
