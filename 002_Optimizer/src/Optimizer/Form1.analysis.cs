/*
 * Form1's analyses of the selected equity or portfolio: optimize (optim_info), best models
 * (best_models), back test (simulation_models_choose, simulation_window) and scan (calc_info).
 * The native routines run on a worker thread while the dialogs stay responsive; Cancel stops the
 * work between two models.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class Form1
    {
        internal optim_info optim_info_form;
        internal best_models best_form;
        internal simulation_models_choose simulation_choose_form;
        internal simulation_window simulation_form;
        internal calc_info calc_form;
        private bool cancelled;
        /// <summary>
        /// Scan score of each equity (parallel to data_array), null before a scan.
        /// </summary>
        internal double[] scores;

        private void create_analysis_dialogs()
        {
            optim_info_form = new optim_info();
            optim_info_form.handelsen_cancel += new optim_info.delegaten(analysis_cancel);
            best_form = new best_models();
            best_form.handelsen_ok += new best_models.delegaten(best_models_ok);
            simulation_choose_form = new simulation_models_choose();
            simulation_choose_form.handelsen_ok += new simulation_models_choose.delegaten(simulation_ok);
            calc_form = new calc_info();
            calc_form.handelsen_cancel += new calc_info.delegaten(analysis_cancel);
            options_form.handelsen_reality += new advanced_options.delegaten(back_test_menu_Click);
        }

        private void analysis_cancel(object sender, EventArgs e)
        {
            cancelled = true;
        }

        /// <summary>
        /// The prices equity i is optimized on (damped by Module1.compress when set).
        /// </summary>
        internal double[] prices(int i)
        {
            return settings.compress[i] ? Module1.compress(data_array.item[i].kursdata) : data_array.item[i].kursdata;
        }

        /// <summary>
        /// Runs one model (index in all_models) of the current equity on a with its options:
        /// optimized over its candidate grid, or with its current values only. The ANN is trained
        /// on the days before N_oldopt when optimized. Returns the end value.
        /// </summary>
        internal double run_model(int model, double[] a, int N_oldopt, bool optimize)
        {
            int i = Module1.M - 1;
            string window = settings.window[i];
            bool start = settings.start_condition[i], robopt = settings.robopt[i], robpar = settings.robpar[i];
            double courtage = settings.courtage[i];
            if (model == 14)
                return Module1.ann_model.optimize(a, N_oldopt, window, start, courtage, robopt, optimize);
            if (model == 15)
                return Module1.comb_model.optimize(a, window, start, courtage, robopt, settings.models[i], optimize ? Module1.combination_optim_param : 0);
            return ((dynamic)all_models()[model]).optimize(a, window, start, courtage, robopt, robpar, optimize ? optim_param(model + 1) : null);
        }

        private static string model_name(int model)
        {
            return ((dynamic)all_models()[model]).name_short;
        }

        private void optimize_menu_Click(object sender, EventArgs e)
        {
            if (need_equity())
                optimize_equity(Module1.M - 1);
        }

        /// <summary>
        /// Optimizes every active model of equity i, then its top model (ANN or combined); shows
        /// each end value and returns them by model index (fewer when cancelled).
        /// </summary>
        internal Dictionary<int, double> optimize_equity(int i)
        {
            select_equity(i);
            double[] a = prices(i);
            List<int> models = settings.models[i].Select(code => code - 1).ToList();
            models.Add(settings.model_0[i] == 0 ? 14 : 15);
            Dictionary<int, double> results = new Dictionary<int, double>();
            cancelled = false;
            this.Enabled = false;
            optim_info_form.Show();
            foreach (int model in models)
            {
                if (cancelled)
                    break;
                optim_info_form.optim_progress_label0.Text = data_array.item[i].name;
                optim_info_form.optim_progress_label1.Text = ((dynamic)all_models()[model]).name_long;
                optim_info_form.optim_progress_label2.Text = "Model " + (results.Count + 1) + " of " + models.Count;
                results[model] = background(() => run_model(model, a, a.Length, true));
            }
            optim_info_form.Hide();
            this.Enabled = true;
            status_label.Text = data_array.item[i].name + ": " + string.Join(", ", results.Select(r => model_name(r.Key) + " " + r.Value.ToString("F3", CultureInfo.InvariantCulture)));
            return results;
        }

        private void best_models_menu_Click(object sender, EventArgs e)
        {
            if (!need_equity())
                return;
            best_form.Show();
            best_form.Activate();
        }

        /// <summary>
        /// Optimizes every single model of the current equity (or of all) and makes the five with
        /// the best end values the active models.
        /// </summary>
        private void best_models_ok(object sender, EventArgs e)
        {
            best_form.Visible = false;
            int current = Module1.M - 1;
            cancelled = false;
            this.Enabled = false;
            optim_info_form.Show();
            foreach (int n in targets(best_form.apply_to_all_checkBox.Checked))
            {
                select_equity(n);
                double[] a = prices(n);
                double[] results = new double[14];
                for (int model = 0; model < 14 && !cancelled; model++)
                {
                    optim_info_form.optim_progress_label0.Text = data_array.item[n].name;
                    optim_info_form.optim_progress_label1.Text = ((dynamic)all_models()[model]).name_long;
                    optim_info_form.optim_progress_label2.Text = "Model " + (model + 1) + " of 14";
                    results[model] = background(() => run_model(model, a, a.Length, true));
                }
                if (cancelled)
                    break;
                settings.models[n] = Enumerable.Range(1, 14).OrderByDescending(code => results[code - 1]).Take(5).ToArray();
                status_label.Text = data_array.item[n].name + ": " + string.Join(", ", settings.models[n].Select(code => model_name(code - 1) + " " + results[code - 1].ToString("F3", CultureInfo.InvariantCulture)));
            }
            optim_info_form.Hide();
            this.Enabled = true;
            select_equity(current);
        }

        private void back_test_menu_Click(object sender, EventArgs e)
        {
            if (!need_equity())
                return;
            simulation_choose_form.models = settings.models[Module1.M - 1];
            simulation_choose_form.Show();
            simulation_choose_form.Activate();
        }

        /// <summary>
        /// The chosen models (index in all_models): the single models first, then ANN and combined.
        /// </summary>
        private List<int> chosen_models()
        {
            List<int> models = new List<int>();
            for (int k = 0; k < 14; k++)
            {
                if (control<CheckBox>(simulation_choose_form, prefixes[k] + "_checkBox").Checked)
                    models.Add(k);
            }
            if (simulation_choose_form.ann_checkBox.Checked)
                models.Add(14);
            if (simulation_choose_form.comb_checkBox.Checked)
                models.Add(15);
            return models;
        }

        private void simulation_ok(object sender, EventArgs e)
        {
            int days;
            if (!int.TryParse(options_form.reality_textBox.Text, out days) || days < 2)
            {
                MessageBox.Show(simulation_choose_form, "The number of back-testing days must be a whole number above 1!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            simulation_choose_form.Visible = false;
            back_test(Module1.M - 1, days, chosen_models());
        }

        /// <summary>
        /// Back test of the last days of equity i: each model is optimized on the days before them,
        /// then run with its winning parameters over all prices from the first back-test day; its
        /// value development (1.0 at the start) is drawn beside the price. Returns the end values
        /// by model index.
        /// </summary>
        internal Dictionary<int, double> back_test(int i, int days, List<int> models)
        {
            select_equity(i);
            double[] a = prices(i);
            DateTime[] dates = data_array.item[i].dates;
            int N = a.Length, split = N - days, t0 = Module1.st1_model.get_t0();
            Dictionary<int, double> results = new Dictionary<int, double>();
            if (split < t0 + 2)
            {
                MessageBox.Show(this, "Too few prices before the back-testing days!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return results;
            }
            double[] x = Enumerable.Range(split, days).Select(t => dates[t].ToOADate()).ToArray();
            double[] price = Enumerable.Range(split, days).Select(t => a[t] / a[split]).ToArray();
            simulation_form = new simulation_window();
            simulation_form.handelsen_cancel += new simulation_window.delegaten(analysis_cancel);
            simulation_form.init(data_array.item[i].name);
            simulation_form.optim_label.Text = (split - t0) + " days";
            simulation_form.close_button.Enabled = false;
            simulation_form.Show();
            double low = price.Min(), high = price.Max();
            simulation_form.simdraw(x, price, "Price", Color.Black, DashStyle.Solid, 1, low, high);
            Color[] colours = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta };
            cancelled = false;
            foreach (int model in models)
            {
                if (cancelled)
                    break;
                foreach (dynamic m in all_models())
                    m.set_N(split);
                background(() => run_model(model, a, split, true));
                foreach (dynamic m in all_models())
                {
                    m.set_N(N);
                    m.set_t0(split, i + 1);
                }
                double[] value = background(() => { run_model(model, a, split, false); return value_development(model, a, split); });
                foreach (dynamic m in all_models())
                    m.set_t0(t0, i + 1);
                results[model] = value[value.Length - 1];
                low = Math.Min(low, value.Min());
                high = Math.Max(high, value.Max());
                simulation_form.simdraw(x, value, model_name(model), colours[results.Count % colours.Length], DashStyle.Solid, 2, low, high);
                simulation_form.resultat_textbox.Text = string.Join("\r\n", results.Select(r => model_name(r.Key) + ": " + r.Value.ToString("F3", CultureInfo.InvariantCulture)));
            }
            simulation_form.close_button.Enabled = true;
            return results;
        }

        /// <summary>
        /// 1.0 invested on day split, compounded with the positions the model wrote and the fee at
        /// each change of position.
        /// </summary>
        private double[] value_development(int model, double[] a, int split)
        {
            dynamic m = all_models()[model];
            int[] held = m.get_optim_choice(a.Length);
            double fee = settings.courtage[Module1.M - 1] / 100;
            double[] value = new double[a.Length - split];
            value[0] = 1;
            for (int t = split + 1; t < a.Length; t++)
            {
                int h = held[t - 1 - (split - 2)];
                bool change = t - 1 > split && h != held[t - 2 - (split - 2)];
                value[t - split] = value[t - split - 1] * (1 + h * (a[t] - a[t - 1]) / a[t - 1] - (change ? fee : 0));
            }
            return value;
        }

        private void scan_menu_Click(object sender, EventArgs e)
        {
            scan();
        }

        /// <summary>
        /// Scores every equity of the current portfolio by the criteria of settings.weight_scan:
        /// each criterion ranks the equities, and the score is the sum of weight times rank share
        /// (1 for the best, 0 for the worst). The list then shows the equities best first.
        /// </summary>
        internal void scan()
        {
            int[] members = Enumerable.Range(0, data_array.item.Length).Where(n => portfolio_of[n] == portfolio).ToArray();
            double[][] criteria = new double[8][];
            cancelled = false;
            this.Enabled = false;
            calc_form.Show();
            for (int c = 0; c < 8; c++)
                criteria[c] = new double[members.Length];
            for (int k = 0; k < members.Length && !cancelled; k++)
            {
                int n = members[k];
                double[] a = data_array.item[n].kursdata;
                calc_form.progress_label.Text = data_array.item[n].name;
                criteria[0][k] = period_return(a, settings.short_term_time);
                criteria[1][k] = period_return(a, settings.medium_term_time);
                criteria[2][k] = period_return(a, settings.long_term_time);
                if (settings.weight_scan[3] != 0)
                {
                    select_equity(n);
                    int t0 = Module1.ann_model.get_t0();
                    Module1.ann_model.set_t0(Math.Max(t0, a.Length - settings.ann_time), n + 1);
                    criteria[3][k] = background(() => run_model(14, a, a.Length, true));
                    Module1.ann_model.set_t0(t0, n + 1);
                }
                double volatility = volatility_of(a, settings.vol_time);
                criteria[4][k] = settings.maximize_vol ? volatility : -volatility;
                criteria[5][k] = (settings.maximize_vol ? 1 : -1) * volatility_of(a, settings.volfac_time) / volatility;
                criteria[6][k] = Module1.hurst(settings.hurst_optim ? a.Skip(Module1.st1_model.get_t0()).ToArray() : a);
                Application.DoEvents();
            }
            if (members.Length > 1)
            {
                int cov = Math.Min(settings.cov_time, members.Min(n => data_array.item[n].kursdata.Length));
                double[] betas = Module1.beta_new(members.Select(n => data_array.item[n].kursdata).ToArray(), cov);
                criteria[7] = betas.Select(b => settings.maximize_cov ? b : -b).ToArray();
            }
            calc_form.Hide();
            this.Enabled = true;
            if (cancelled)
                return;
            scores = new double[data_array.item.Length];
            for (int k = 0; k < members.Length; k++)
            {
                for (int c = 0; c < 8; c++)
                    scores[members[k]] += settings.weight_scan[c] * rank_share(criteria[c], k);
            }
            show_portfolio();
        }

        private static double period_return(double[] a, int days)
        {
            int from = Math.Max(a.Length - 1 - days, 0);
            return a[a.Length - 1] / a[from] - 1;
        }

        private static double volatility_of(double[] a, int days)
        {
            return Module1.annual_volatility(a, Math.Min(days, a.Length - 1));
        }

        /// <summary>
        /// 1 for the highest value, 0 for the lowest, evenly between; NaN counts as lowest.
        /// </summary>
        internal static double rank_share(double[] values, int k)
        {
            if (values.Length < 2)
                return 1;
            Func<double, double> key = v => double.IsNaN(v) ? double.NegativeInfinity : v;
            int below = values.Count(v => key(v) < key(values[k]));
            int equal = values.Count(v => key(v) == key(values[k])) - 1;
            return (below + equal / 2.0) / (values.Length - 1);
        }
    }
}
