/*
 * User-key window. The check button asks the quote service (yahoo_server.get_tu) whether the typed
 * key is registered and says so; the key and the answer are kept in user_key and registered, which
 * the main window sends and reads. Quit, Escape and the close box raise handelsen_quit and hide the
 * form, so the owner can reuse it.
 */
using System;
using System.Windows.Forms;

namespace Optimizer
{
	public class registration : System.Windows.Forms.Form
	{
		public event delegaten handelsen_quit;
		/// <summary>
		/// True when the main window opened the form, false when the options dialog did.
		/// </summary>
		public bool call_from_form1;
		public static string user_key = "";
		public static bool registered;
		public TextBox key_textBox;
		public Button check_button;
		private Button quit_button;
		public Label status_label;
		private Label key_label;

		public registration()
		{
			InitializeComponent();
		}

		protected void raise_handelsen_quit(object sender, System.EventArgs e)
		{
			delegaten handler = handelsen_quit;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		private void InitializeComponent()
		{
			this.key_label = new System.Windows.Forms.Label();
			this.key_textBox = new System.Windows.Forms.TextBox();
			this.check_button = new System.Windows.Forms.Button();
			this.quit_button = new System.Windows.Forms.Button();
			this.status_label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// key_label
			// 
			this.key_label.AutoSize = true;
			this.key_label.Location = new System.Drawing.Point(12, 15);
			this.key_label.Name = "key_label";
			this.key_label.Text = "User Key:";
			// 
			// key_textBox
			// 
			this.key_textBox.Location = new System.Drawing.Point(80, 12);
			this.key_textBox.Name = "key_textBox";
			this.key_textBox.Size = new System.Drawing.Size(200, 20);
			this.key_textBox.TabIndex = 0;
			// 
			// check_button
			// 
			this.check_button.Location = new System.Drawing.Point(124, 70);
			this.check_button.Name = "check_button";
			this.check_button.Size = new System.Drawing.Size(75, 23);
			this.check_button.TabIndex = 1;
			this.check_button.Text = "Check";
			this.check_button.Click += new System.EventHandler(this.check_button_Click);
			// 
			// quit_button
			// 
			this.quit_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quit_button.Location = new System.Drawing.Point(205, 70);
			this.quit_button.Name = "quit_button";
			this.quit_button.Size = new System.Drawing.Size(75, 23);
			this.quit_button.TabIndex = 2;
			this.quit_button.Text = "Quit";
			this.quit_button.Click += new System.EventHandler(this.quit_button_Click);
			// 
			// status_label
			// 
			this.status_label.AutoSize = true;
			this.status_label.Location = new System.Drawing.Point(12, 44);
			this.status_label.Name = "status_label";
			this.status_label.Text = "Not registered";
			// 
			// registration
			// 
			this.CancelButton = this.quit_button;
			this.ClientSize = new System.Drawing.Size(292, 105);
			this.Controls.Add(this.key_label);
			this.Controls.Add(this.key_textBox);
			this.Controls.Add(this.status_label);
			this.Controls.Add(this.check_button);
			this.Controls.Add(this.quit_button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "registration";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "User Key";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.registration_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void check_button_Click(object sender, System.EventArgs e)
		{
			user_key = this.key_textBox.Text;
			try
			{
				registered = new yahoo_server().get_tu(user_key);
			}
			catch (System.Net.WebException ex)
			{
				registered = false;
				MessageBox.Show(this, "The quote service could not be reached: " + ex.Message, "User Key");
			}
			this.status_label.Text = registered ? "The key is accepted." : "The key is not accepted.";
		}

		private void quit_button_Click(object sender, System.EventArgs e)
		{
			this.raise_handelsen_quit(this, new System.EventArgs());
			this.Visible = false;
		}

		private void registration_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Hidden, not closed, so the same instance is shown again next time; application exit
			// and shutdown close it.
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;
			this.raise_handelsen_quit(this, new System.EventArgs());
			this.Visible = false;
		}

		public delegate void delegaten(object sender, System.EventArgs e);
	}
}
