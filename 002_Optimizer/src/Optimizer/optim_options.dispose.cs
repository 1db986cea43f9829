namespace Optimizer {
    
    
    /// <summary>
    /// Represents the form filled with all the options for the optimizers
    /// </summary>
    public partial class optim_options : System.Windows.Forms.Form {
        
        /// <summary>
        /// Handler for the events raised by the options form.
        /// </summary>
        public delegate void delegaten(object sender, System.EventArgs e);
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
        }
    }
}
