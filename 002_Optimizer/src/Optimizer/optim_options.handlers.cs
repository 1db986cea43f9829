using System;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class optim_options : System.Windows.Forms.Form
    {
        private void optim_options_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = true;
            raise_handelsen_cancel(this, new EventArgs());
            this.Visible = false; //hide the options
        }

        private void optim_options_panel_cancel_Click(Object sender, EventArgs e)
        {
            raise_handelsen_cancel(this, new EventArgs());
            this.Visible = false; //hide the options
        }

        private void optim_options_panel_ok_Click(System.Object sender, EventArgs e)
        {
            raise_handelsen_ok(this, new EventArgs());
        }
    }
}
