using System;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class optim_options : System.Windows.Forms.Form
    {
        private void optim_options_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = true;
            EventArgs myEventArgs = new EventArgs();
            raise_handelsen_cancel(this, myEventArgs);
            this.Visible = false; //hide the options
        }

        private void optim_options_panel_cancel_Click(Object sender, EventArgs e)
        {
            EventArgs myEventArgs = new EventArgs();
            raise_handelsen_cancel(this, myEventArgs);
            this.Visible = false; //hide the options
        }

        private void optim_options_panel_ok_Click(System.Object sender, EventArgs e)
        {
            EventArgs myEventArgs = new EventArgs();
            raise_handelsen_ok(this, myEventArgs);
        }
    }
}
