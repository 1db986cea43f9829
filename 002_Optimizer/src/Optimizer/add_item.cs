/*
 * Dialog that lets a user pick a stock from cascading market, sub category and equity lists, type
 * a ticker to download, or choose a text file, and reports each action to its owner through events
 * instead of closing. The owner subscribes to the events, fills the public combo boxes when market
 * or sub category selections are committed or an update is requested, and reads filename or
 * yahoo_str when the ok event fires. Closing is turned into hiding, so the same instance is shown
 * again on later use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Optimizer
{
    public class add_item : Form
    {
        /// <summary>
        /// Path chosen in the file dialog, or empty when that dialog was cancelled; it is set only
        /// by the file button.
        /// </summary>
        public string filename;

        /// <summary>
        /// Ticker typed by the user; it is set only when the text is neither empty nor the
        /// placeholder.
        /// </summary>
        public string yahoo_str;

        /// <summary>
        /// Shared signature for every event the dialog raises; sender is always this form and the
        /// arguments carry no data.
        /// </summary>
        public delegate void delegaten(object sender, EventArgs e);

        private Button add_favourites_from_file_button;
        private Button add_favourites_cancel_button;
        private Button add_favourites_ok_button;
        private Label add_favourites_choose_item_label;
        private Label add_favourites_choose_company_label;
        public ComboBox add_favourites_choose_item_combobox;
        public ComboBox add_favourites_choose_company_combobox;
        public ToolTip toolTip1;
        private Button update_items_button;
        private OpenFileDialog openFileDialog1;
        private Button yahoo_button;
        public TextBox yahoo_textBox;
        private LinkLabel linkLabel1;
        private Label label1;
        public ComboBox add_favourites_subcategory_combobox;
        private Button update_country_button;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        public Label demo_label;
        private IContainer components;

        /// <summary>
        /// Raised for the list choice, a valid ticker and a chosen file alike, so handlers must
        /// inspect the fields and combo boxes to tell which path was taken.
        /// </summary>
        public event delegaten handelsen_ok;
        /// <summary>
        /// Each raise method checks for subscribers first, because invoking an event with no
        /// handlers would throw a NullReferenceException.
        /// </summary>
        protected void raise_handelsen_ok(object sender, EventArgs e)
        {
            if ((handelsen_ok != null))
            {
                handelsen_ok(sender, e);
            }
        }

        public event delegaten handelsen_cancel;
        protected void raise_handelsen_cancel(object sender, EventArgs e)
        {
            if ((handelsen_cancel != null))
            {
                handelsen_cancel(sender, e);
            }
        }

        public event delegaten handelsen_choose_company_selection_change_comitted;
        protected void raise_handelsen_choose_company_selection_change_comitted(object sender, EventArgs e)
        {
            if ((handelsen_choose_company_selection_change_comitted != null))
            {
                handelsen_choose_company_selection_change_comitted(sender, e);
            }
        }

        public event delegaten handelsen_subcategory_selection_change_comitted;
        protected void raise_handelsen_subcategory_selection_change_comitted(object sender, EventArgs e)
        {
            if ((handelsen_subcategory_selection_change_comitted != null))
            {
                handelsen_subcategory_selection_change_comitted(sender, e);
            }
        }

        public event delegaten handelsen_update_items;
        protected void raise_handelsen_update_items(object sender, EventArgs e)
        {
            if ((handelsen_update_items != null))
            {
                handelsen_update_items(sender, e);
            }
        }

        public event delegaten handelsen_update_countries;
        protected void raise_handelsen_update_countries(object sender, EventArgs e)
        {
            if ((handelsen_update_countries != null))
            {
                handelsen_update_countries(sender, e);
            }
        }

        public add_item()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(add_item));
            this.add_favourites_from_file_button = new System.Windows.Forms.Button();
            this.add_favourites_cancel_button = new System.Windows.Forms.Button();
            this.add_favourites_ok_button = new System.Windows.Forms.Button();
            this.add_favourites_choose_item_label = new System.Windows.Forms.Label();
            this.add_favourites_choose_company_label = new System.Windows.Forms.Label();
            this.add_favourites_choose_item_combobox = new System.Windows.Forms.ComboBox();
            this.add_favourites_choose_company_combobox = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.update_items_button = new System.Windows.Forms.Button();
            this.yahoo_button = new System.Windows.Forms.Button();
            this.yahoo_textBox = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.add_favourites_subcategory_combobox = new System.Windows.Forms.ComboBox();
            this.update_country_button = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.demo_label = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // add_favourites_from_file_button
            // 
            this.add_favourites_from_file_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_from_file_button.Location = new System.Drawing.Point(220, 45);
            this.add_favourites_from_file_button.Name = "add_favourites_from_file_button";
            this.add_favourites_from_file_button.Size = new System.Drawing.Size(83, 34);
            this.add_favourites_from_file_button.TabIndex = 6;
            this.add_favourites_from_file_button.Text = "Get from file";
            this.toolTip1.SetToolTip(this.add_favourites_from_file_button, "Import data from Excel\r\nfor analysis in Optimal Trader");
            this.add_favourites_from_file_button.UseVisualStyleBackColor = true;
            this.add_favourites_from_file_button.Click += new System.EventHandler(this.add_favourites_from_file_button_Click);
            // 
            // add_favourites_cancel_button
            // 
            this.add_favourites_cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.add_favourites_cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_cancel_button.Location = new System.Drawing.Point(259, 139);
            this.add_favourites_cancel_button.Name = "add_favourites_cancel_button";
            this.add_favourites_cancel_button.Size = new System.Drawing.Size(45, 23);
            this.add_favourites_cancel_button.TabIndex = 3;
            this.add_favourites_cancel_button.Text = "Cancel";
            this.add_favourites_cancel_button.UseVisualStyleBackColor = true;
            this.add_favourites_cancel_button.Click += new System.EventHandler(this.add_favourites_cancel_button_Click);
            // 
            // add_favourites_ok_button
            // 
            this.add_favourites_ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_ok_button.Location = new System.Drawing.Point(207, 139);
            this.add_favourites_ok_button.Name = "add_favourites_ok_button";
            this.add_favourites_ok_button.Size = new System.Drawing.Size(45, 23);
            this.add_favourites_ok_button.TabIndex = 2;
            this.add_favourites_ok_button.Text = "Ok";
            this.add_favourites_ok_button.UseVisualStyleBackColor = true;
            this.add_favourites_ok_button.Click += new System.EventHandler(this.add_favourites_ok_button_Click);
            // 
            // add_favourites_choose_item_label
            // 
            this.add_favourites_choose_item_label.AutoSize = true;
            this.add_favourites_choose_item_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_choose_item_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.add_favourites_choose_item_label.Location = new System.Drawing.Point(144, 85);
            this.add_favourites_choose_item_label.Name = "add_favourites_choose_item_label";
            this.add_favourites_choose_item_label.Size = new System.Drawing.Size(36, 13);
            this.add_favourites_choose_item_label.TabIndex = 9;
            this.add_favourites_choose_item_label.Text = "Equity";
            this.toolTip1.SetToolTip(this.add_favourites_choose_item_label, "1. Select market first\r\n2. Then select a sub category\r\n3. Finally select the desired equity");
            // 
            // add_favourites_choose_company_label
            // 
            this.add_favourites_choose_company_label.AutoSize = true;
            this.add_favourites_choose_company_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_choose_company_label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.add_favourites_choose_company_label.Location = new System.Drawing.Point(71, 19);
            this.add_favourites_choose_company_label.Name = "add_favourites_choose_company_label";
            this.add_favourites_choose_company_label.Size = new System.Drawing.Size(40, 13);
            this.add_favourites_choose_company_label.TabIndex = 8;
            this.add_favourites_choose_company_label.Text = "Market";
            this.toolTip1.SetToolTip(this.add_favourites_choose_company_label, "1. Select market first\r\n2. Then select a sub category\r\n3. Finally select the desired equity");
            // 
            // add_favourites_choose_item_combobox
            // 
            this.add_favourites_choose_item_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.add_favourites_choose_item_combobox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_choose_item_combobox.FormattingEnabled = true;
            this.add_favourites_choose_item_combobox.Location = new System.Drawing.Point(21, 100);
            this.add_favourites_choose_item_combobox.MaxDropDownItems = 18;
            this.add_favourites_choose_item_combobox.Name = "add_favourites_choose_item_combobox";
            this.add_favourites_choose_item_combobox.Size = new System.Drawing.Size(283, 21);
            this.add_favourites_choose_item_combobox.TabIndex = 1;
            this.toolTip1.SetToolTip(this.add_favourites_choose_item_combobox, "1. Select market first\r\n2. Then select a sub category\r\n3. Finally select the desired equity");
            // 
            // add_favourites_choose_company_combobox
            // 
            this.add_favourites_choose_company_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.add_favourites_choose_company_combobox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_choose_company_combobox.FormattingEnabled = true;
            this.add_favourites_choose_company_combobox.Location = new System.Drawing.Point(21, 34);
            this.add_favourites_choose_company_combobox.MaxDropDownItems = 18;
            this.add_favourites_choose_company_combobox.Name = "add_favourites_choose_company_combobox";
            this.add_favourites_choose_company_combobox.Size = new System.Drawing.Size(135, 21);
            this.add_favourites_choose_company_combobox.TabIndex = 0;
            this.toolTip1.SetToolTip(this.add_favourites_choose_company_combobox, "1. Select market first\r\n2. Then select a sub category\r\n3. Finally select the desired equity");
            this.add_favourites_choose_company_combobox.SelectionChangeCommitted += new System.EventHandler(this.add_favourites_choose_company_combobox_SelectionChangeCommitted);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 900;
            this.toolTip1.AutoPopDelay = 12000;
            this.toolTip1.InitialDelay = 900;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 300;
            // 
            // update_items_button
            // 
            this.update_items_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.update_items_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.update_items_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.update_items_button.Location = new System.Drawing.Point(169, 57);
            this.update_items_button.Name = "update_items_button";
            this.update_items_button.Size = new System.Drawing.Size(49, 19);
            this.update_items_button.TabIndex = 7;
            this.update_items_button.Text = "Update";
            this.toolTip1.SetToolTip(this.update_items_button, "Update sub category list\r\nand equity list for the\r\nselected market");
            this.update_items_button.UseVisualStyleBackColor = true;
            this.update_items_button.Click += new System.EventHandler(this.update_items_button_Click);
            // 
            // yahoo_button
            // 
            this.yahoo_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.yahoo_button.Location = new System.Drawing.Point(19, 45);
            this.yahoo_button.Name = "yahoo_button";
            this.yahoo_button.Size = new System.Drawing.Size(83, 34);
            this.yahoo_button.TabIndex = 5;
            this.yahoo_button.Text = "Get from\r\nYahoo! Finance";
            this.toolTip1.SetToolTip(this.yahoo_button, "Fill out the text box with a correct Yahoo ticker\r\nand press \"Get from Yahoo! Finance\" to\r\ndownload price data from Yahoo! Finance");
            this.yahoo_button.UseVisualStyleBackColor = true;
            this.yahoo_button.Click += new System.EventHandler(this.yahoo_button_Click);
            // 
            // yahoo_textBox
            // 
            this.yahoo_textBox.Location = new System.Drawing.Point(20, 21);
            this.yahoo_textBox.Name = "yahoo_textBox";
            this.yahoo_textBox.Size = new System.Drawing.Size(81, 20);
            this.yahoo_textBox.TabIndex = 4;
            this.yahoo_textBox.Text = "Yahoo symbol";
            this.yahoo_textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.yahoo_textBox, "Fill out the text box with a correct Yahoo ticker\r\nand press \"Get from Yahoo! Finance\" to\r\ndownload price data from Yahoo! Finance");
            this.yahoo_textBox.Enter += new System.EventHandler(this.yahoo_textBox_Enter);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.linkLabel1.Location = new System.Drawing.Point(32, 78);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 12);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Find symbol";
            this.toolTip1.SetToolTip(this.linkLabel1, "Click to find Yahoo! Finance tickers");
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(204, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Sub Category";
            this.toolTip1.SetToolTip(this.label1, "1. Select Market first\r\n2. Then select a Sub Category\r\n3. Finally select the desired Equity");
            // 
            // add_favourites_subcategory_combobox
            // 
            this.add_favourites_subcategory_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.add_favourites_subcategory_combobox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_favourites_subcategory_combobox.FormattingEnabled = true;
            this.add_favourites_subcategory_combobox.Location = new System.Drawing.Point(169, 34);
            this.add_favourites_subcategory_combobox.MaxDropDownItems = 18;
            this.add_favourites_subcategory_combobox.Name = "add_favourites_subcategory_combobox";
            this.add_favourites_subcategory_combobox.Size = new System.Drawing.Size(135, 21);
            this.add_favourites_subcategory_combobox.TabIndex = 11;
            this.toolTip1.SetToolTip(this.add_favourites_subcategory_combobox, "1. Select market first\r\n2. Then select a sub category\r\n3. Finally select the desired equity");
            this.add_favourites_subcategory_combobox.SelectionChangeCommitted += new System.EventHandler(this.add_favourites_subcategory_combobox_SelectionChangeCommitted);
            // 
            // update_country_button
            // 
            this.update_country_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.update_country_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.update_country_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.update_country_button.Location = new System.Drawing.Point(21, 57);
            this.update_country_button.Name = "update_country_button";
            this.update_country_button.Size = new System.Drawing.Size(49, 19);
            this.update_country_button.TabIndex = 13;
            this.update_country_button.Text = "Update";
            this.toolTip1.SetToolTip(this.update_country_button, "Update market list");
            this.update_country_button.UseVisualStyleBackColor = true;
            this.update_country_button.Click += new System.EventHandler(this.update_country_button_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Text file (*.txt)|*.txt|All files (*.*)|*.*";
            this.openFileDialog1.InitialDirectory = "C:\\";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Select text file with stock data";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.add_favourites_choose_company_combobox);
            this.groupBox1.Controls.Add(this.add_favourites_choose_item_combobox);
            this.groupBox1.Controls.Add(this.update_country_button);
            this.groupBox1.Controls.Add(this.add_favourites_choose_company_label);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.add_favourites_choose_item_label);
            this.groupBox1.Controls.Add(this.add_favourites_subcategory_combobox);
            this.groupBox1.Controls.Add(this.add_favourites_ok_button);
            this.groupBox1.Controls.Add(this.add_favourites_cancel_button);
            this.groupBox1.Controls.Add(this.update_items_button);
            this.groupBox1.Controls.Add(this.demo_label);
            this.groupBox1.Location = new System.Drawing.Point(11, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 174);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Download From List";
            // 
            // demo_label
            // 
            this.demo_label.AutoSize = true;
            this.demo_label.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.demo_label.Location = new System.Drawing.Point(21, 126);
            this.demo_label.Name = "demo_label";
            this.demo_label.Size = new System.Drawing.Size(105, 26);
            this.demo_label.TabIndex = 14;
            this.demo_label.Text = "Note! Limited lists for\r\nnon-registered users.";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.yahoo_textBox);
            this.groupBox2.Controls.Add(this.yahoo_button);
            this.groupBox2.Controls.Add(this.add_favourites_from_file_button);
            this.groupBox2.Controls.Add(this.linkLabel1);
            this.groupBox2.Location = new System.Drawing.Point(12, 189);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(324, 104);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Download Directly / Get From File";
            // 
            // add_item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 307);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "add_item";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Equity";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.add_item_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The file and ticker buttons also call this handler directly, after storing their value,
        /// so all three paths end in the same ok event.
        /// </summary>
        private void add_favourites_ok_button_Click(object sender, EventArgs e)
        {
            raise_handelsen_ok(this, new EventArgs());
        }

        /// <summary>
        /// The owner hears of the cancel before the form hides, so it can still read the controls.
        /// </summary>
        private void add_favourites_cancel_button_Click(object sender, EventArgs e)
        {
            raise_handelsen_cancel(this, new EventArgs());
            this.Visible = false;
        }

        private void add_favourites_choose_company_combobox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            raise_handelsen_choose_company_selection_change_comitted(this, new EventArgs());
        }

        private void add_favourites_subcategory_combobox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            raise_handelsen_subcategory_selection_change_comitted(this, new EventArgs());
        }

        /// <summary>
        /// Every user's close request, including the title bar button, is cancelled and becomes a
        /// hide plus a cancel event, which keeps the form and its filled lists alive for reuse.
        /// Application exit and shutdown close it.
        /// </summary>
        private void add_item_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            raise_handelsen_cancel(this, new EventArgs());

            this.Visible = false;
        }

        /// <summary>
        /// The startup path is read before the dialog opens, so it can be restored as the current
        /// directory afterwards.
        /// </summary>
        private void add_favourites_from_file_button_Click(object sender, EventArgs e)
        {
            string thispath = Application.StartupPath;
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                filename = openFileDialog1.FileName;
                // Keeps later relative file access working from the application folder, whatever
                // directory the file dialog left as current.
                Directory.SetCurrentDirectory(thispath);

                add_favourites_ok_button_Click(sender, e);
            }
            else
            {
                filename = "";
            }
        }

        /// <summary>
        /// Rejects empty text and the untouched placeholder; any other text is passed on as the
        /// ticker without further checks.
        /// </summary>
        private void yahoo_button_Click(object sender, EventArgs e)
        {
            if (yahoo_textBox.Text != "" && yahoo_textBox.Text != "Yahoo symbol")
            {
                yahoo_str = yahoo_textBox.Text;

                add_favourites_ok_button_Click(sender, e);
            }
            else
            {
                // Invalid input only shows a warning; no event is raised and yahoo_str keeps its
                // previous value.
                MessageBox.Show("Fyll i giltig symbol i textrutan!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Clears the box each time it gains focus, which removes the placeholder but also wipes a
        /// ticker typed earlier.
        /// </summary>
        private void yahoo_textBox_Enter(object sender, EventArgs e)
        {
            yahoo_textBox.Text = "";
        }

        /// <summary>
        /// Opens the lookup page in the default browser through the shell; any failure is caught
        /// and the address is shown so the user can open it by hand.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://finance.yahoo.com/lookup?");
                linkLabel1.LinkVisited = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Starting web browser failed!\nPlease try starting browser manually."
                    + "\nhttp://finance.yahoo.com/lookup?", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// No check is needed here, since refreshing the market list does not depend on a current
        /// selection.
        /// </summary>
        private void update_country_button_Click(object sender, EventArgs e)
        {
            raise_handelsen_update_countries(this, new EventArgs());
        }

        private void update_items_button_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no market is selected, and the owner needs a market to know
            // which sub categories and equities to reload.
            if (add_favourites_choose_company_combobox.SelectedIndex != -1)
            {
                raise_handelsen_update_items(this, new EventArgs());
            }
            else
            {
                MessageBox.Show("You have to select a market first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
