/*
 * Form1's settings dialogs for the selected equity: advanced_options (with its export, import,
 * split, reset, user key and about parts), models_choose, manual_parameters and optim_options.
 * Each dialog is created once; "Apply to All Objects" applies a choice to every equity.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class Form1
    {
        internal advanced_options options_form;
        internal split split_form;
        internal models_choose models_form;
        internal manual_parameters manual_form;
        internal optim_options optim_form;
        /// <summary>
        /// Index of the model (in all_models order) that manual_parameters shows.
        /// </summary>
        internal int manual_model;

        /// <summary>
        /// Prefix of each model's controls and optim-param array, in model-code order (1 to 14).
        /// </summary>
        internal static readonly string[] prefixes = { "st1", "st1b", "st2", "msk", "mom", "rs1", "rs2", "rg1", "rg2", "par", "ms2", "mo2", "str", "stl" };

        private void create_options_dialogs()
        {
            options_form = new advanced_options();
            options_form.handelsen_ok += new advanced_options.delegaten(options_ok);
            options_form.handelsen_reset += new advanced_options.delegaten(options_reset);
            options_form.handelsen_export += new advanced_options.delegaten(options_export);
            options_form.handelsen_import += new advanced_options.delegaten(options_import);
            options_form.handelsen_export_portfolio += new advanced_options.delegaten(options_export_portfolio);
            options_form.handelsen_splitt += new advanced_options.delegaten(options_split);
            split_form = new split();
            split_form.handelsen_ok += new split.delegaten(split_manual);
            split_form.handelsen_ok2 += new split.delegaten(split_auto);
            split_form.handelsen_cancel += new split.delegaten(split_cancel);
            models_form = new models_choose();
            models_form.handelsen_ok += new models_choose.delegaten(models_ok);
            manual_form = new manual_parameters();
            manual_form.handelsen_ok += new manual_parameters.delegaten(manual_ok);
            manual_form.handelsen_cancel += new manual_parameters.delegaten(manual_cancel);
            optim_form = new optim_options();
            optim_form.handelsen_ok += new optim_options.delegaten(optim_options_ok);
        }

        /// <summary>
        /// Makes the selected equity current; false, with a message, when none is selected.
        /// </summary>
        internal bool need_equity()
        {
            int i = selected_equity();
            if (i == -1)
            {
                MessageBox.Show(this, "You must select an equity first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            select_equity(i);
            return true;
        }

        /// <summary>
        /// The equities a choice applies to: all with the check box, else the current one.
        /// </summary>
        private int[] targets(bool all)
        {
            if (!all)
                return new int[] { Module1.M - 1 };
            int[] items = new int[data_array.item.Length];
            for (int n = 0; n < items.Length; n++)
                items[n] = n;
            return items;
        }

        private void options_menu_Click(object sender, EventArgs e)
        {
            if (!need_equity())
                return;
            fill_options();
            options_form.Show();
            options_form.Activate();
        }

        private void fill_options()
        {
            int i = Module1.M - 1;
            options_form.stock_label.Text = data_array.item[i].name;
            options_form.courtage_textBox.Text = settings.courtage[i].ToString(CultureInfo.InvariantCulture);
            options_form.start_condition_buy_radiobutton.Checked = settings.start_condition[i];
            options_form.start_condition_sell_radiobutton.Checked = !settings.start_condition[i];
            options_form.window_hanning_hard_radioButton.Checked = settings.window[i] == "hanning_hard";
            options_form.window_hanning_soft_radioButton.Checked = settings.window[i] == "hanning_soft";
            options_form.window_nowindow_radioButton.Checked = settings.window[i] == "rectangular";
            options_form.delay_comboBox.SelectedIndex = Math.Min(Module1.st1_model.delay[i], 5);
            options_form.compress_checkBox.Checked = settings.compress[i];
            options_form.robopt_checkBox.Checked = settings.robopt[i];
            options_form.robpar_checkBox.Checked = settings.robpar[i];
            options_form.tooltip_checkBox.Checked = settings.show_tooltip;
            options_form.hurst_optim_radioButton.Checked = settings.hurst_optim;
            options_form.hurst_whole_radioButton.Checked = !settings.hurst_optim;
            options_form.Reset_button.Enabled = true;
        }

        private void options_ok(object sender, EventArgs e)
        {
            double fee;
            try
            {
                fee = Module1.parse(options_form.courtage_textBox.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show(options_form, "The brokerage fee must be a number!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string window = options_form.window_hanning_soft_radioButton.Checked ? "hanning_soft" : options_form.window_nowindow_radioButton.Checked ? "rectangular" : "hanning_hard";
            foreach (int n in targets(options_form.apply_to_all_checkBox.Checked))
            {
                settings.courtage[n] = fee;
                settings.start_condition[n] = options_form.start_condition_buy_radiobutton.Checked;
                settings.window[n] = window;
                settings.compress[n] = options_form.compress_checkBox.Checked;
                settings.robopt[n] = options_form.robopt_checkBox.Checked;
                settings.robpar[n] = options_form.robpar_checkBox.Checked;
                foreach (dynamic model in all_models())
                    model.delay[n] = Math.Max(options_form.delay_comboBox.SelectedIndex, 0);
            }
            settings.show_tooltip = options_form.tooltip_checkBox.Checked;
            options_form.toolTip1.Active = add_item_form.toolTip1.Active = optim_form.toolTip1.Active = settings.show_tooltip;
            settings.hurst_optim = options_form.hurst_optim_radioButton.Checked;
            options_form.Visible = false;
        }

        /// <summary>
        /// Every equity's options back to the defaults of settings.add_item.
        /// </summary>
        private void options_reset(object sender, EventArgs e)
        {
            for (int n = 0; n < data_array.item.Length; n++)
            {
                settings.courtage[n] = 0.0;
                settings.start_condition[n] = true;
                settings.compress[n] = false;
                settings.robopt[n] = false;
                settings.robpar[n] = false;
                settings.window[n] = "hanning_hard";
                foreach (dynamic model in all_models())
                    model.delay[n] = 0;
            }
            fill_options();
        }

        private string ask_save_file(string name)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = name + ".txt";
                dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                return dialog.ShowDialog(options_form) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private static string price_lines(database db)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int t = 0; t < db.kursdata.Length; t++)
                text.Append(db.dates[t].ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "\t" + db.kursdata[t].ToString("R", CultureInfo.InvariantCulture) + "\n");
            return text.ToString();
        }

        /// <summary>
        /// Writes equity i's prices, one line per day "yyyy-MM-dd<TAB>price".
        /// </summary>
        internal void export_prices(int i, string filename)
        {
            File.WriteAllText(filename, price_lines(data_array.item[i]));
        }

        /// <summary>
        /// Writes every equity of the current portfolio: a line "#<TAB>ticker<TAB>name", then its
        /// prices.
        /// </summary>
        internal void export_portfolio(string filename)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int n = 0; n < data_array.item.Length; n++)
            {
                if (portfolio_of[n] == portfolio)
                    text.Append("#\t" + data_array.item[n].name_short + "\t" + data_array.item[n].name + "\n" + price_lines(data_array.item[n]));
            }
            File.WriteAllText(filename, text.ToString());
        }

        private void options_export(object sender, EventArgs e)
        {
            string filename = ask_save_file(data_array.item[Module1.M - 1].name_short);
            if (filename != null)
                export_prices(Module1.M - 1, filename);
        }

        private void options_export_portfolio(object sender, EventArgs e)
        {
            string filename = ask_save_file(settings.portfolio_name[portfolio]);
            if (filename != null)
                export_portfolio(filename);
        }

        /// <summary>
        /// Replaces the current equity's prices with those of the chosen file.
        /// </summary>
        private void options_import(object sender, EventArgs e)
        {
            database db = read_price_file(options_form.filename);
            if (db != null)
                set_prices(Module1.M - 1, db.kursdata, db.dates);
        }

        private void options_split(object sender, EventArgs e)
        {
            split_form.item_name_label.Text = data_array.item[Module1.M - 1].name;
            split_form.Show();
            split_form.Activate();
        }

        /// <summary>
        /// Multiplies (or divides) the prices dated up to the chosen date by the factor.
        /// </summary>
        private void split_manual(object sender, EventArgs e)
        {
            database db = data_array.item[Module1.M - 1];
            double factor = split_form.mult_old ? split_form.manual_mult_fac : 1 / split_form.manual_mult_fac;
            for (int t = 0; t < db.kursdata.Length; t++)
            {
                if (db.dates[t].Date <= split_form.dateTimePicker.Value.Date)
                    db.kursdata[t] *= factor;
            }
            split_form.Visible = false;
        }

        /// <summary>
        /// Removes every day-to-day change larger than the percentage by rescaling the prices before
        /// it to the price after it.
        /// </summary>
        private void split_auto(object sender, EventArgs e)
        {
            double[] a = data_array.item[Module1.M - 1].kursdata;
            for (int t = 1; t < a.Length; t++)
            {
                if (Math.Abs(a[t] / a[t - 1] - 1) * 100 > split_form.auto_perc)
                {
                    double factor = a[t] / a[t - 1];
                    for (int k = 0; k < t; k++)
                        a[k] *= factor;
                }
            }
            split_form.Visible = false;
        }

        private void split_cancel(object sender, EventArgs e)
        {
            split_form.Visible = false;
        }

        private void models_menu_Click(object sender, EventArgs e)
        {
            if (!need_equity())
                return;
            int i = Module1.M - 1;
            object[] models = all_models();
            ComboBox[] boxes = { models_form.model1_comboBox, models_form.model2_comboBox, models_form.model3_comboBox, models_form.model4_comboBox, models_form.model5_comboBox };
            for (int k = 0; k < 5; k++)
            {
                boxes[k].Items.Clear();
                for (int code = 1; code <= 14; code++)
                    boxes[k].Items.Add(((dynamic)models[code - 1]).name_short);
                boxes[k].SelectedIndex = settings.models[i][k] - 1;
            }
            models_form.model0_comboBox.Items.Clear();
            models_form.model0_comboBox.Items.Add(Module1.ann_model.name_short);
            models_form.model0_comboBox.Items.Add(Module1.comb_model.name_short);
            models_form.model0_comboBox.SelectedIndex = settings.model_0[i];
            models_form.Show();
            models_form.Activate();
        }

        private void models_ok(object sender, EventArgs e)
        {
            ComboBox[] boxes = { models_form.model1_comboBox, models_form.model2_comboBox, models_form.model3_comboBox, models_form.model4_comboBox, models_form.model5_comboBox };
            foreach (int n in targets(models_form.models_panel_all_checkBox.Checked))
            {
                for (int k = 0; k < 5; k++)
                    settings.models[n][k] = boxes[k].SelectedIndex + 1;
                settings.model_0[n] = models_form.model0_comboBox.SelectedIndex;
            }
            models_form.Visible = false;
        }

        /// <summary>
        /// Shows the current parameter values of one model (index in all_models) of the current
        /// equity.
        /// </summary>
        internal void show_manual(int model)
        {
            if (!need_equity())
                return;
            int i = Module1.M - 1;
            dynamic m = all_models()[model];
            manual_model = model;
            Label[] labels = { manual_form.d11_label, manual_form.d22_label, manual_form.d33_label, manual_form.d44_label, manual_form.d55_label };
            TextBox[] boxes = { manual_form.d11_box, manual_form.d22_box, manual_form.d33_box, manual_form.d44_box, manual_form.d55_box };
            string[] names = m.parameters;
            for (int k = 0; k < 5; k++)
            {
                labels[k].Visible = boxes[k].Visible = k < names.Length;
                if (k < names.Length)
                {
                    labels[k].Text = names[k];
                    boxes[k].Text = ((double)m.get_dmax(i, k)).ToString(CultureInfo.InvariantCulture);
                }
            }
            manual_form.model_name_label.Text = m.name_long;
            manual_form.item_name_label.Text = data_array.item[i].name;
            manual_form.extra_checkBox.Visible = m is stoploss;
            if (m is stoploss)
                manual_form.extra_checkBox.Checked = Module1.stl_model.lock_limit;
            manual_form.Show();
            manual_form.Activate();
        }

        private void manual_ok(object sender, EventArgs e)
        {
            dynamic m = all_models()[manual_model];
            TextBox[] boxes = { manual_form.d11_box, manual_form.d22_box, manual_form.d33_box, manual_form.d44_box, manual_form.d55_box };
            int count = ((string[])m.parameters).Length;
            double[] values = new double[count];
            for (int k = 0; k < count; k++)
            {
                try
                {
                    values[k] = Module1.parse(boxes[k].Text);
                }
                catch (FormatException)
                {
                    MessageBox.Show(manual_form, "\"" + boxes[k].Text + "\" is not a number!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            foreach (int n in targets(manual_form.apply_to_all_checkBox.Checked))
            {
                for (int k = 0; k < count; k++)
                    m.set_dmax(values[k], n, k);
            }
            if (m is stoploss)
                Module1.stl_model.lock_limit = manual_form.extra_checkBox.Checked;
            manual_form.Visible = false;
        }

        private void manual_cancel(object sender, EventArgs e)
        {
            manual_form.Visible = false;
        }

        private static T control<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name).GetValue(form);
        }

        internal static int[] optim_param(int code)
        {
            return (int[])typeof(Module1).GetField(prefixes[code - 1] + "_optim_param", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        private void optim_options_menu_Click(object sender, EventArgs e)
        {
            if (!need_equity())
                return;
            int i = Module1.M - 1;
            optim_form.Display(settings.models[i], settings.model_0[i]);
            optim_form.Show();
            optim_form.Activate();
        }

        /// <summary>
        /// Reads the ranges of the shown models (for every equity where a model's "all" box is
        /// checked), the accuracy grid, and the ANN's values or the combined model's ranges back;
        /// nothing changes while a box holds no number.
        /// </summary>
        private void optim_options_ok(object sender, EventArgs e)
        {
            int i = Module1.M - 1;
            System.Collections.Generic.List<Action> writes = new System.Collections.Generic.List<Action>();
            try
            {
                object[] models = all_models();
                foreach (int code in settings.models[i])
                    read_ranges(writes, models[code - 1], prefixes[code - 1], control<CheckBox>(optim_form, prefixes[code - 1] + "_all_models_checkbox").Checked);
                for (int r = 0; r < 5; r++)
                {
                    int[] param = optim_param(settings.models[i][r]);
                    for (int c = 0; c < param.Length; c++)
                    {
                        int value = int.Parse(control<TextBox>(optim_form, "model" + (r + 1) + "_optim" + (c + 1) + "_box").Text);
                        int k = c;
                        writes.Add(() => param[k] = value);
                    }
                }
                if (settings.model_0[i] == 0)
                {
                    foreach (int n in targets(optim_form.ann_all_models_checkbox.Checked))
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            double value = Module1.parse(control<TextBox>(optim_form, "ann_d" + (k + 1) + (k + 1) + "1").Text);
                            int item = n, column = k;
                            writes.Add(() => Module1.ann_model.set_dmax(value, item, column));
                        }
                    }
                    writes.Add(() => Module1.ann_model.standard_param = optim_form.standard_checkBox.Checked);
                }
                else
                {
                    read_ranges(writes, Module1.comb_model, "combination", optim_form.comb_all_models_checkbox.Checked);
                    int value = int.Parse(optim_form.combination_optim1_box.Text);
                    writes.Add(() => Module1.combination_optim_param = settings.combination_optim_param = value);
                }
                if (Module1.array_contains(settings.models[i], 14))
                    writes.Add(() => Module1.stl_model.lock_limit = optim_form.lock_checkBox.Checked);
            }
            catch (FormatException)
            {
                MessageBox.Show(optim_form, "Every box must hold a number!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (Action write in writes)
                write();
            optim_form.Visible = false;
        }

        /// <summary>
        /// Queues writing the boxes prefix_dKK1 and prefix_dKK2 into the model's dKK_int ranges.
        /// </summary>
        private void read_ranges(System.Collections.Generic.List<Action> writes, object model, string prefix, bool all)
        {
            for (int k = 1; k <= 5; k++)
            {
                FieldInfo field = model.GetType().GetField("d" + k + k + "_int");
                if (field == null)
                    break;
                Array ranges = (Array)field.GetValue(model);
                for (int j = 0; j < 2; j++)
                {
                    double value = Module1.parse(control<TextBox>(optim_form, prefix + "_d" + k + k + (j + 1)).Text);
                    int end = j;
                    foreach (int n in targets(all))
                    {
                        Array range = (Array)ranges.GetValue(n);
                        writes.Add(() => range.SetValue(range is int[] ? (object)(int)Math.Round(value) : value, end));
                    }
                }
            }
        }
    }
}
