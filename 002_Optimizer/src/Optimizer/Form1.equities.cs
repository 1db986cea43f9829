/*
 * Form1's equities, portfolios and user key: the add_item, download_info, portfolio_manager and
 * registration dialogs, created once and driven through their events. Prices come from the quote
 * service (yahoo_server) or from a text file with one line per day, "yyyy-MM-dd<TAB>price".
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class Form1
    {
        internal add_item add_item_form;
        internal download_info download_form;
        internal portfolio_manager portfolio_form;
        internal registration registration_form;
        private bool download_cancelled;

        /// <summary>
        /// True once the quote service has accepted the user key (registration) or reported a
        /// registered user with a download.
        /// </summary>
        internal bool registered { get { return registration.registered; } }

        private void create_equity_dialogs()
        {
            add_item_form = new add_item();
            add_item_form.handelsen_ok += new add_item.delegaten(add_item_ok);
            add_item_form.handelsen_choose_company_selection_change_comitted += new add_item.delegaten(add_item_market_chosen);
            add_item_form.handelsen_subcategory_selection_change_comitted += new add_item.delegaten(add_item_subcategory_chosen);
            add_item_form.handelsen_update_countries += new add_item.delegaten(add_item_update_countries);
            add_item_form.handelsen_update_items += new add_item.delegaten(add_item_update_items);
            download_form = new download_info();
            download_form.handelsen_cancel += new download_info.delegaten(download_cancel);
            portfolio_form = new portfolio_manager();
            portfolio_form.handelsen_add += new portfolio_manager.delegaten(portfolio_add);
            portfolio_form.handelsen_remove += new portfolio_manager.delegaten(portfolio_remove);
            portfolio_form.handelsen_rename += new portfolio_manager.delegaten(portfolio_rename);
            portfolio_form.handelsen_ok += new portfolio_manager.delegaten(portfolio_ok);
            registration_form = new registration();
        }

        /// <summary>
        /// Every model object, in the order of the model codes 1 to 14, then the ANN and the
        /// combined model.
        /// </summary>
        internal static object[] all_models()
        {
            return new object[] { Module1.st1_model, Module1.st1b_model, Module1.st2_model, Module1.msk_model,
                Module1.mom_model, Module1.rs1_model, Module1.rs2_model, Module1.rg1_model, Module1.rg2_model,
                Module1.par_model, Module1.ms2_model, Module1.mo2_model, Module1.str_model, Module1.stl_model,
                Module1.ann_model, Module1.comb_model };
        }

        /// <summary>
        /// Index in data_array of the equity selected in the list, or -1.
        /// </summary>
        internal int selected_equity()
        {
            int row = equity_listBox.SelectedIndex;
            return row >= 0 && row < shown.Length ? shown[row] : -1;
        }

        /// <summary>
        /// Makes equity i (from 0) the current item of Module1 and of every model.
        /// </summary>
        internal void select_equity(int i)
        {
            Module1.M = i + 1;
            foreach (dynamic model in all_models())
                model.set_M(Module1.M);
        }

        private void equity_listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selected_equity() != -1)
                select_equity(selected_equity());
        }

        /// <summary>
        /// Appends an equity to the current portfolio: its prices, the default settings and one
        /// item in every model, whose N is the number of prices and t0 the warm-up.
        /// </summary>
        internal void add_equity(database db)
        {
            int n = data_array.item.Length;
            Array.Resize(ref data_array.item, n + 1);
            data_array.item[n] = db;
            Array.Resize(ref portfolio_of, n + 1);
            portfolio_of[n] = portfolio;
            settings.add_item(models_standard);
            foreach (dynamic model in all_models())
                model.add_item();
            set_prices(n, db.kursdata, db.dates);
            scores = null;
            show_portfolio();
        }

        /// <summary>
        /// Gives equity i new prices; N and t0 of every model follow.
        /// </summary>
        internal void set_prices(int i, double[] kursdata, DateTime[] dates)
        {
            data_array.item[i].kursdata = kursdata;
            data_array.item[i].dates = dates;
            select_equity(i);
            foreach (dynamic model in all_models())
            {
                model.set_N(kursdata.Length);
                model.set_t0(Math.Min(t0_def, kursdata.Length / 2), i + 1);
            }
        }

        /// <summary>
        /// Drops equity i from the settings, every model, the price data and the portfolio list.
        /// </summary>
        internal void remove_equity(int i)
        {
            settings.remove_item(i);
            foreach (dynamic model in all_models())
                model.remove_item(i);
            data_array.remove(i);
            portfolio_of = Module1.RemoveAt(portfolio_of, i);
            if (data_array.item.Length > 0)
                select_equity(Math.Min(Module1.M - 1, data_array.item.Length - 1));
            scores = null;
            show_portfolio();
        }

        private void remove_menu_Click(object sender, EventArgs e)
        {
            int i = selected_equity();
            if (i == -1)
                MessageBox.Show(this, "You must select an equity first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                remove_equity(i);
        }

        private void add_item_menu_Click(object sender, EventArgs e)
        {
            add_item_update_countries(add_item_form, EventArgs.Empty);
            add_item_form.demo_label.Visible = !registered;
            add_item_form.Show();
            add_item_form.Activate();
        }

        private void add_item_update_countries(object sender, EventArgs e)
        {
            load_lists("lists.txt");
            add_item_form.add_favourites_choose_company_combobox.Items.Clear();
            add_item_form.add_favourites_choose_company_combobox.Items.AddRange(settings.get_country_list());
            add_item_form.add_favourites_subcategory_combobox.Items.Clear();
            add_item_form.add_favourites_choose_item_combobox.Items.Clear();
        }

        private void add_item_update_items(object sender, EventArgs e)
        {
            load_lists("lists.txt");
            add_item_market_chosen(sender, e);
        }

        private void add_item_market_chosen(object sender, EventArgs e)
        {
            string market = (string)add_item_form.add_favourites_choose_company_combobox.SelectedItem;
            add_item_form.add_favourites_subcategory_combobox.Items.Clear();
            add_item_form.add_favourites_choose_item_combobox.Items.Clear();
            if (market != null)
                add_item_form.add_favourites_subcategory_combobox.Items.AddRange(settings.get_sub_list(market));
        }

        private void add_item_subcategory_chosen(object sender, EventArgs e)
        {
            string market = (string)add_item_form.add_favourites_choose_company_combobox.SelectedItem;
            int sub = add_item_form.add_favourites_subcategory_combobox.SelectedIndex;
            add_item_form.add_favourites_choose_item_combobox.Items.Clear();
            if (market != null && sub != -1)
                add_item_form.add_favourites_choose_item_combobox.Items.AddRange(settings.get_name_long(market, sub));
        }

        /// <summary>
        /// Takes the chosen file, else the typed ticker, else the chosen equity of the lists; an
        /// equity whose prices could be had is added and the dialog hides.
        /// </summary>
        private void add_item_ok(object sender, EventArgs e)
        {
            database db = null;
            if (!string.IsNullOrEmpty(add_item_form.filename))
                db = read_price_file(add_item_form.filename);
            else if (!string.IsNullOrEmpty(add_item_form.yahoo_str))
                db = download_equity(add_item_form.yahoo_str);
            else if (add_item_form.add_favourites_choose_item_combobox.SelectedItem != null)
                db = download_equity(settings.get_name_short((string)add_item_form.add_favourites_choose_item_combobox.SelectedItem));
            else
                MessageBox.Show(add_item_form, "You have to select an equity first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            add_item_form.filename = "";
            add_item_form.yahoo_str = "";
            if (db != null)
            {
                add_equity(db);
                add_item_form.Visible = false;
            }
        }

        private void download_cancel(object sender, EventArgs e)
        {
            download_cancelled = true;
        }

        /// <summary>
        /// Downloads ten years of prices, the long name and the country of ticker on a worker
        /// thread while download_info shows progress; null when it failed or was cancelled.
        /// </summary>
        internal database download_equity(string ticker)
        {
            yahoo_server client = new yahoo_server();
            DateTime from = DateTime.Today.AddYears(-10);
            Exception error = null;
            download_cancelled = false;
            download_form.download_progress_label.Text = "Downloading " + ticker + " ...";
            download_form.Show();
            try
            {
                background(delegate ()
                {
                    client.download(ticker, from.Year.ToString(), from.Month.ToString(), from.Day.ToString(), registration.user_key);
                    client.get_name_country(ticker);
                    return true;
                }, () => download_cancelled);
            }
            catch (InvalidOperationException ex)
            {
                error = ex;
            }
            download_form.Hide();
            if (download_cancelled)
                return null;
            if (error != null || client.kurs.Length == 0)
            {
                MessageBox.Show(this, "Downloading " + ticker + " failed" + (error != null ? ": " + error.Message : "."), "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            server = client;
            registration.registered = client.tu;
            database db = new database();
            db.name = client.name_long;
            db.name_short = ticker;
            db.company = client.country;
            db.kursdata = client.kurs;
            db.dates = client.date;
            return db;
        }

        /// <summary>
        /// Reads a price file, one line per day "yyyy-MM-dd<TAB>price", oldest first; null with a
        /// message when a line is not of that form or the file holds no price.
        /// </summary>
        internal database read_price_file(string filename)
        {
            database db = new database();
            db.name = db.name_short = Path.GetFileNameWithoutExtension(filename);
            System.Collections.Generic.List<double> prices = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<DateTime> dates = new System.Collections.Generic.List<DateTime>();
            try
            {
                foreach (string line in File.ReadAllLines(filename))
                {
                    if (line.Trim() == "")
                        continue;
                    string[] fields = line.Split('\t');
                    dates.Add(DateTime.ParseExact(fields[0], "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    prices.Add(double.Parse(fields[1], CultureInfo.InvariantCulture));
                }
                db.kursdata = prices.ToArray();
                db.dates = dates.ToArray();
                if (db.kursdata.Length == 0)
                    throw new FormatException("The file holds no prices.");
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is IOException)
            {
                MessageBox.Show(this, "Reading " + filename + " failed: " + ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return db;
        }

        private void portfolio_menu_Click(object sender, EventArgs e)
        {
            portfolio_form.portfolio_listBox.Items.Clear();
            portfolio_form.portfolio_listBox.Items.AddRange(settings.portfolio_name);
            portfolio_form.portfolio_listBox.SelectedIndex = portfolio;
            portfolio_form.Show();
            portfolio_form.Activate();
        }

        private void portfolio_add(object sender, EventArgs e)
        {
            int n = settings.portfolio_name.Length;
            Array.Resize(ref settings.portfolio_name, n + 1);
            settings.portfolio_name[n] = "Portfolio " + (n + 1);
            portfolio_form.portfolio_listBox.Items.Add(settings.portfolio_name[n]);
        }

        /// <summary>
        /// Removes the selected portfolio together with its equities.
        /// </summary>
        private void portfolio_remove(object sender, EventArgs e)
        {
            int p = portfolio_form.portfolio_listBox.SelectedIndex;
            for (int i = data_array.item.Length - 1; i >= 0; i--)
            {
                if (portfolio_of[i] == p)
                    remove_equity(i);
                else if (portfolio_of[i] > p)
                    portfolio_of[i]--;
            }
            settings.portfolio_name = Module1.RemoveAt(settings.portfolio_name, p);
            portfolio_form.portfolio_listBox.Items.RemoveAt(p);
            if (portfolio > p || portfolio == settings.portfolio_name.Length)
                portfolio--;
            show_portfolio();
        }

        private void portfolio_rename(object sender, EventArgs e)
        {
            int p = portfolio_form.portfolio_listBox.SelectedIndex;
            settings.portfolio_name[p] = portfolio_form.rename_textBox.Text;
            show_portfolio();
        }

        private void portfolio_ok(object sender, EventArgs e)
        {
            if (portfolio_form.portfolio_listBox.SelectedIndex != -1)
                portfolio = portfolio_form.portfolio_listBox.SelectedIndex;
            portfolio_form.Visible = false;
            scores = null;
            show_portfolio();
        }

        private void registration_menu_Click(object sender, EventArgs e)
        {
            registration_form.call_from_form1 = true;
            registration_form.Show();
            registration_form.Activate();
        }
    }
}
