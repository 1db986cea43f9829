/*
 * The main window. It owns the program's data: the settings, one database per equity in
 * data_array, the portfolio each equity belongs to, the quote-service client and, through
 * Module1's statics, one model object per indicator. Equity i is item i of the settings' per-item
 * arrays, of data_array and of every model. The list shows the equities of the current portfolio.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Optimizer_serial_c;

namespace Optimizer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Buffer capacity of every model in days, and the defaults init gives new items.
        /// </summary>
        internal const int N_def = 10000;
        internal const int t0_def = 150;

        internal settings settings;
        internal database_array data_array;
        /// <summary>
        /// Portfolio index of each equity, parallel to data_array.item.
        /// </summary>
        internal int[] portfolio_of;
        internal int portfolio;
        internal yahoo_server server;
        /// <summary>
        /// The five active models a new equity gets (model codes of simulation_models_choose).
        /// </summary>
        internal int[] models_standard = new int[5] { 1, 4, 5, 10, 11 };

        public ListBox equity_listBox;
        public Label status_label;
        internal int[] shown = new int[0];
        public Label portfolio_label;
        public MenuStrip menuStrip;
        private ToolStripMenuItem manual_menu;

        public Form1()
        {
            InitializeComponent();
            this.settings = new settings();
            this.data_array = new database_array();
            this.portfolio_of = new int[0];
            this.server = new yahoo_server();
            create_models();
            create_equity_dialogs();
            create_options_dialogs();
            create_analysis_dialogs();
            object[] models = all_models();
            for (int k = 0; k < models.Length; k++)
            {
                int model = k;
                this.manual_menu.DropDownItems.Add(((dynamic)models[k]).name_long, null, (EventHandler)delegate { show_manual(model); });
            }
            load_lists("lists.txt");
            show_portfolio();
        }

        /// <summary>
        /// Creates the sixteen models once, with buffers for N_def days, and the optimization
        /// parameter counts (12 per parameter, 5 for the combined model).
        /// </summary>
        private void create_models()
        {
            Module1.M = 1;
            Module1.st1_model = new stoch1(N_def, 1, 1, t0_def);
            Module1.st1b_model = new stoch1_inv(N_def, 1, 1, t0_def);
            Module1.st2_model = new stoch2(N_def, 1, 1, t0_def);
            Module1.msk_model = new medelskar(N_def, 1, 1, t0_def);
            Module1.mom_model = new momentum(N_def, 1, 1, t0_def);
            Module1.rs1_model = new rsi1(N_def, 1, 1, t0_def);
            Module1.rs2_model = new rsi2(N_def, 1, 1, t0_def);
            Module1.rg1_model = new reg1(N_def, 1, 1, t0_def);
            Module1.rg2_model = new reg2(N_def, 1, 1, t0_def);
            Module1.par_model = new parabolic(N_def, 1, 1, t0_def);
            Module1.ms2_model = new medelskar_iir(N_def, 1, 1, t0_def);
            Module1.mo2_model = new momentum_iir(N_def, 1, 1, t0_def);
            Module1.str_model = new stochrsi(N_def, 1, 1, t0_def);
            Module1.stl_model = new stoploss(N_def, 1, 1, t0_def);
            Module1.ann_model = new neural(N_def, 1, 1, t0_def);
            Module1.comb_model = new combination(N_def, 1, 1, t0_def);
            Module1.st1_model.init(N_def, t0_def);
            Module1.st1b_model.init(N_def, t0_def);
            Module1.st2_model.init(N_def, t0_def);
            Module1.msk_model.init(N_def, t0_def);
            Module1.mom_model.init(N_def, t0_def);
            Module1.rs1_model.init(N_def, t0_def);
            Module1.rs2_model.init(N_def, t0_def);
            Module1.rg1_model.init(N_def, t0_def);
            Module1.rg2_model.init(N_def, t0_def);
            Module1.par_model.init(N_def, t0_def);
            Module1.ms2_model.init(N_def, t0_def);
            Module1.mo2_model.init(N_def, t0_def);
            Module1.str_model.init(N_def, t0_def);
            Module1.stl_model.init(N_def, t0_def);
            Module1.ann_model.init(N_def, t0_def);
            Module1.comb_model.init(N_def, t0_def);

            Module1.st1_optim_param = settings.st1_optim_param = new int[] { 12, 12, 12, 12 };
            Module1.st1b_optim_param = settings.st1b_optim_param = new int[] { 12, 12, 12, 12 };
            Module1.st2_optim_param = settings.st2_optim_param = new int[] { 12, 12, 12, 12, 12 };
            Module1.msk_optim_param = settings.msk_optim_param = new int[] { 12, 12 };
            Module1.mom_optim_param = settings.mom_optim_param = new int[] { 12, 12 };
            Module1.rs1_optim_param = settings.rs1_optim_param = new int[] { 12, 12, 12, 12 };
            Module1.rs2_optim_param = settings.rs2_optim_param = new int[] { 12, 12, 12, 12 };
            Module1.rg1_optim_param = settings.rg1_optim_param = new int[] { 12, 12, 12, 12 };
            Module1.rg2_optim_param = settings.rg2_optim_param = new int[] { 12, 12, 12, 12 };
            Module1.par_optim_param = settings.par_optim_param = new int[] { 12, 12, 12, 12 };
            Module1.ms2_optim_param = settings.ms2_optim_param = new int[] { 12, 12, 12 };
            Module1.mo2_optim_param = settings.mo2_optim_param = new int[] { 12, 12, 12 };
            Module1.str_optim_param = settings.str_optim_param = new int[] { 12, 12, 12, 12, 12 };
            Module1.stl_optim_param = settings.stl_optim_param = new int[] { 12, 12, 12 };
            settings.ann_optim_param = new int[] { 12, 12, 12, 12, 12 };
            Module1.combination_optim_param = settings.combination_optim_param = 5;
        }

        /// <summary>
        /// Reads the market lists, one equity a line: Market, Sub category, Long name, Ticker, tab
        /// separated, into settings.master_list. A missing file leaves the lists empty.
        /// </summary>
        internal void load_lists(string filename)
        {
            System.Collections.Generic.List<string[]> rows = new System.Collections.Generic.List<string[]>();
            if (File.Exists(filename))
            {
                foreach (string line in File.ReadAllLines(filename))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length == 4)
                        rows.Add(fields);
                }
            }
            string[] countries = distinct(rows, null, null, 0);
            settings.set_countrylist(countries);
            foreach (string country in countries)
            {
                string[] subs = distinct(rows, country, null, 1);
                settings.set_sublist(country, subs);
                for (int j = 0; j < subs.Length; j++)
                    settings.set_items(country, j, distinct(rows, country, subs[j], 2), distinct(rows, country, subs[j], 3));
            }
        }

        /// <summary>
        /// Column column of the rows with the given market and sub category (null: any), first
        /// occurrences in file order; the ticker column keeps one entry per long name.
        /// </summary>
        private static string[] distinct(System.Collections.Generic.List<string[]> rows, string country, string sub, int column)
        {
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            foreach (string[] row in rows)
            {
                if ((country == null || row[0] == country) && (sub == null || row[1] == sub) && (column == 3 || !result.Contains(row[column])))
                    result.Add(row[column]);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Fills the list with the current portfolio's equities; after a scan, with their scores,
        /// best first. shown holds the equity of each row.
        /// </summary>
        internal void show_portfolio()
        {
            this.portfolio_label.Text = settings.portfolio_name[portfolio];
            this.shown = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(System.Linq.Enumerable.Range(0, data_array.item.Length), n => portfolio_of[n] == portfolio));
            if (scores != null)
                this.shown = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderByDescending(this.shown, n => scores[n]));
            this.equity_listBox.Items.Clear();
            foreach (int n in this.shown)
                this.equity_listBox.Items.Add(scores == null ? data_array.item[n].name : data_array.item[n].name + "   " + scores[n].ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Runs work on a worker thread and keeps the windows responsive until it is done, or until
        /// stop (when given) says so; then the worker is left to finish alone.
        /// </summary>
        private T background<T>(Func<T> work, Func<bool> stop = null)
        {
            T result = default(T);
            Exception error = null;
            bool done = false;
            System.Threading.Thread worker = new System.Threading.Thread(delegate ()
            {
                try { result = work(); }
                catch (Exception ex) { error = ex; }
                done = true;
            });
            worker.IsBackground = true;
            worker.Start();
            while (!done && (stop == null || !stop()))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            if (error != null)
                throw new InvalidOperationException(error.Message, error);
            return result;
        }

        /// <summary>
        /// The dialogs go with the main window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Form dialog in new Form[] { add_item_form, download_form, portfolio_form, registration_form, options_form, split_form,
                    models_form, manual_form, optim_form, optim_info_form, best_form, simulation_choose_form, simulation_form, calc_form })
                {
                    if (dialog != null)
                        dialog.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private static ToolStripMenuItem menu(string text, EventHandler click)
        {
            return new ToolStripMenuItem(text, null, click);
        }

        private static ToolStripMenuItem menu(string text, params ToolStripItem[] items)
        {
            return new ToolStripMenuItem(text, null, items);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.portfolio_label = new System.Windows.Forms.Label();
            this.equity_listBox = new System.Windows.Forms.ListBox();
            this.status_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.Add(menu("&Equity",
                menu("&Add Equity...", add_item_menu_Click),
                menu("&Remove Equity", remove_menu_Click),
                menu("&Portfolios...", portfolio_menu_Click)));
            this.manual_menu = menu("Manual &Parameters");
            this.menuStrip.Items.Add(menu("&Settings",
                menu("&Options...", options_menu_Click),
                menu("&Models...", models_menu_Click),
                menu("Optimization &Settings...", optim_options_menu_Click),
                this.manual_menu));
            this.menuStrip.Items.Add(menu("&Analysis",
                menu("&Optimize", optimize_menu_Click),
                menu("&Best Models...", best_models_menu_Click),
                menu("Back &Testing...", back_test_menu_Click),
                menu("&Scan Portfolio", scan_menu_Click)));
            this.menuStrip.Items.Add(menu("&Program",
                menu("&User Key...", registration_menu_Click)));
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(500, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // portfolio_label
            // 
            this.portfolio_label.AutoSize = true;
            this.portfolio_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.portfolio_label.Location = new System.Drawing.Point(12, 32);
            this.portfolio_label.Name = "portfolio_label";
            // 
            // equity_listBox
            // 
            this.equity_listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.equity_listBox.Location = new System.Drawing.Point(12, 56);
            this.equity_listBox.Name = "equity_listBox";
            this.equity_listBox.Size = new System.Drawing.Size(476, 256);
            this.equity_listBox.TabIndex = 1;
            this.equity_listBox.SelectedIndexChanged += new System.EventHandler(this.equity_listBox_SelectedIndexChanged);
            // 
            // status_label
            // 
            this.status_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.status_label.Location = new System.Drawing.Point(12, 318);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(476, 40);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.equity_listBox);
            this.Controls.Add(this.status_label);
            this.Controls.Add(this.portfolio_label);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Optimizer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
