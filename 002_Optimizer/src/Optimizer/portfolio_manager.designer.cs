using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Optimizer {
    /// <summary>
    /// Represents a form to Add/Edit portfolios
    /// </summary>
    public partial class portfolio_manager : Form {
        /// <summary>
        /// This part declares the form
        /// </summary>
        public ListBox portfolio_listBox;
        public event delegaten handelsen_add;
        public event delegaten handelsen_remove;
        public event delegaten handelsen_rename;
        public event delegaten handelsen_ok;
        public event delegaten handelsen_cancel;
        private Button add_button;
        private Button remove_button;
        private Button rename_button;
        private Button ok_button;
        public ToolTip toolTip1;
        public TextBox rename_textBox;
        private Button rename_ok_button;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Handler for the events raised by the portfolio manager.
        /// </summary>
        public delegate void delegaten(object sender, EventArgs e);

        /// <summary>
        /// Standard form constructor
        /// </summary>
        public portfolio_manager() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.portfolio_listBox = new System.Windows.Forms.ListBox();
            this.add_button = new System.Windows.Forms.Button();
            this.remove_button = new System.Windows.Forms.Button();
            this.rename_button = new System.Windows.Forms.Button();
            this.ok_button = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rename_textBox = new System.Windows.Forms.TextBox();
            this.rename_ok_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // portfolio_listBox
            // 
            this.portfolio_listBox.FormattingEnabled = true;
            this.portfolio_listBox.Location = new System.Drawing.Point(12, 12);
            this.portfolio_listBox.Name = "portfolio_listBox";
            this.portfolio_listBox.Size = new System.Drawing.Size(151, 160);
            this.portfolio_listBox.TabIndex = 0;
            this.portfolio_listBox.SelectedIndexChanged += new System.EventHandler(this.portfolio_listBox_SelectedIndexChanged);
            // 
            // add_button
            // 
            this.add_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.add_button.Location = new System.Drawing.Point(169, 12);
            this.add_button.Name = "add_button";
            this.add_button.Size = new System.Drawing.Size(75, 23);
            this.add_button.TabIndex = 1;
            this.add_button.Text = "Add";
            this.toolTip1.SetToolTip(this.add_button, "Adds a new portfolio");
            this.add_button.UseVisualStyleBackColor = true;
            this.add_button.Click += new System.EventHandler(this.add_button_Click);
            // 
            // remove_button
            // 
            this.remove_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.remove_button.Location = new System.Drawing.Point(169, 41);
            this.remove_button.Name = "remove_button";
            this.remove_button.Size = new System.Drawing.Size(75, 23);
            this.remove_button.TabIndex = 2;
            this.remove_button.Text = "Remove";
            this.toolTip1.SetToolTip(this.remove_button, "Removes the selected portfolio");
            this.remove_button.UseVisualStyleBackColor = true;
            this.remove_button.Click += new System.EventHandler(this.remove_button_Click);
            // 
            // rename_button
            // 
            this.rename_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rename_button.Location = new System.Drawing.Point(169, 70);
            this.rename_button.Name = "rename_button";
            this.rename_button.Size = new System.Drawing.Size(75, 23);
            this.rename_button.TabIndex = 3;
            this.rename_button.Text = "Rename";
            this.toolTip1.SetToolTip(this.rename_button, "Rename selected portfolio");
            this.rename_button.UseVisualStyleBackColor = true;
            this.rename_button.Click += new System.EventHandler(this.rename_button_Click);
            // 
            // ok_button
            // 
            this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok_button.Location = new System.Drawing.Point(169, 149);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 4;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 900;
            this.toolTip1.AutoPopDelay = 12000;
            this.toolTip1.InitialDelay = 900;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 300;
            // 
            // rename_textBox
            // 
            this.rename_textBox.Location = new System.Drawing.Point(168, 97);
            this.rename_textBox.Name = "rename_textBox";
            this.rename_textBox.Size = new System.Drawing.Size(76, 20);
            this.rename_textBox.TabIndex = 5;
            // 
            // rename_ok_button
            // 
            this.rename_ok_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rename_ok_button.Location = new System.Drawing.Point(212, 119);
            this.rename_ok_button.Name = "rename_ok_button";
            this.rename_ok_button.Size = new System.Drawing.Size(32, 19);
            this.rename_ok_button.TabIndex = 6;
            this.rename_ok_button.Text = "OK";
            this.rename_ok_button.UseVisualStyleBackColor = true;
            this.rename_ok_button.Click += new System.EventHandler(this.rename_ok_button_Click);
            // 
            // portfolio_manager
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 180);
            this.Controls.Add(this.rename_ok_button);
            this.Controls.Add(this.rename_textBox);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.rename_button);
            this.Controls.Add(this.remove_button);
            this.Controls.Add(this.add_button);
            this.Controls.Add(this.portfolio_listBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "portfolio_manager";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Portfolio Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.portfolio_manager_FormClosing);
            this.Load += new System.EventHandler(this.portfolio_manager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void rename_ok_button_Click(object sender, EventArgs e) {
            portfolio_listBox.Items[portfolio_listBox.SelectedIndex] = rename_textBox.Text;
            rename_ok_button.Visible = false;
            rename_textBox.Visible = false;

            if (handelsen_rename != null)
                handelsen_rename(this, new EventArgs());

        }

        private void rename_button_Click(object sender, EventArgs e) {

            if (rename_ok_button.Visible == false) {
                if (portfolio_listBox.SelectedIndex != -1) {
                    rename_ok_button.Visible = true;
                    rename_textBox.Text = portfolio_listBox.SelectedItem.ToString();
                    rename_textBox.Visible = true;
                    this.ActiveControl = rename_textBox;

                    if (handelsen_rename != null)
                        handelsen_rename(this, new EventArgs());

                }
                else {
                    MessageBox.Show("You must select an equity first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else {
                rename_ok_button.Visible = false;
                rename_textBox.Visible = false;
            }

        }

        private void portfolio_listBox_SelectedIndexChanged(object sender, EventArgs e) {
            rename_ok_button.Visible = false;
            rename_textBox.Visible = false;
        }

        private void add_button_Click(object sender, EventArgs e) {
            rename_ok_button.Visible = false;
            rename_textBox.Visible = false;

            if (handelsen_add != null)
                handelsen_add(this, new EventArgs());
        }

        private void remove_button_Click(object sender, EventArgs e) {
            rename_ok_button.Visible = false;
            rename_textBox.Visible = false;

            if (portfolio_listBox.SelectedIndex != -1) {
                if (portfolio_listBox.Items.Count == 1) {
                    MessageBox.Show("You must keep at least one portfolio!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else {
                    if (handelsen_remove != null)
                        handelsen_remove(this, new EventArgs());
                }
            }
            else {
                MessageBox.Show("You must select an equity first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void portfolio_manager_Load(object sender, EventArgs e) {
            rename_ok_button.Visible = false;
            rename_textBox.Visible = false;
        }

        private void ok_button_Click(object sender, EventArgs e) {

            if (handelsen_ok != null)
                handelsen_ok(this, new EventArgs());
        }

        private void portfolio_manager_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;

            if (handelsen_cancel != null)
                handelsen_cancel(this, new EventArgs());

            this.Visible = false;
        }


    }
}
