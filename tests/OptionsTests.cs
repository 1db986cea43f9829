using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Optimizer;
using Xunit;

public class OptionsTests
{
    public OptionsTests()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
    }

    static Form1 WithEquities(params double[][] prices)
    {
        return Ui.WithEquities(new DateTime(2024, 1, 1), prices);
    }

    static string Temp(string name)
    {
        return Path.Combine(Path.GetTempPath(), name);
    }

    [Fact]
    public void OptionsOfTheSelectedEquityOrOfAll()
    {
        using (Form1 form = WithEquities(new[] { 1.0, 2, 3 }, new[] { 4.0, 5, 6 }))
        {
            advanced_options dialog = form.options_form;
            Ui.Handler(form, "options_menu_Click");
            Assert.Equal("E0", dialog.stock_label.Text);
            Assert.True(dialog.window_hanning_hard_radioButton.Checked);
            dialog.courtage_textBox.Text = "0.25";
            dialog.start_condition_sell_radiobutton.Checked = true;
            dialog.window_hanning_soft_radioButton.Checked = true;
            dialog.delay_comboBox.SelectedIndex = 2;
            dialog.robopt_checkBox.Checked = true;
            dialog.tooltip_checkBox.Checked = false;
            Ui.Handler(dialog, "ok_button_Click");
            Assert.False(dialog.Visible);
            Assert.Equal(new[] { 0.25, 0 }, form.settings.courtage);
            Assert.Equal(new[] { false, true }, form.settings.start_condition);
            Assert.Equal(new[] { "hanning_soft", "hanning_hard" }, form.settings.window);
            Assert.Equal(new[] { true, false }, form.settings.robopt);
            Assert.Equal(new[] { 2, 0 }, Module1.stl_model.delay);
            Assert.Equal(new[] { 2, 0 }, Module1.ann_model.delay);
            Assert.False(form.settings.show_tooltip);

            Ui.Handler(form, "options_menu_Click");
            dialog.courtage_textBox.Text = "abc";
            Assert.Single(Ui.Messages(() => Ui.Handler(dialog, "ok_button_Click")));
            Assert.Equal(0.25, form.settings.courtage[0]);

            dialog.courtage_textBox.Text = "0.5";
            dialog.apply_to_all_checkBox.Checked = true;
            Ui.Handler(dialog, "ok_button_Click");
            Assert.Equal(new[] { 0.5, 0.5 }, form.settings.courtage);
            Assert.Equal(new[] { 2, 2 }, Module1.msk_model.delay);
        }
    }

    [Fact]
    public void ResetAllRestoresTheDefaultsOfEveryEquity()
    {
        using (Form1 form = WithEquities(new[] { 1.0, 2, 3 }, new[] { 4.0, 5, 6 }))
        {
            form.settings.courtage = new[] { 1.0, 2 };
            form.settings.window = new[] { "rectangular", "hanning_soft" };
            form.settings.robpar = new[] { true, true };
            Module1.par_model.delay[1] = 4;
            Ui.Handler(form, "options_menu_Click");
            Assert.Single(Ui.Messages(() => Ui.Handler(form.options_form, "Reset_button_Click")));
            Assert.Equal(new[] { 0.0, 0 }, form.settings.courtage);
            Assert.Equal(new[] { "hanning_hard", "hanning_hard" }, form.settings.window);
            Assert.Equal(new[] { false, false }, form.settings.robpar);
            Assert.Equal(new[] { 0, 0 }, Module1.par_model.delay);
            Assert.Equal("0", form.options_form.courtage_textBox.Text);
            Assert.False(form.options_form.Reset_button.Enabled);
            Ui.Handler(form, "options_menu_Click");
            Assert.True(form.options_form.Reset_button.Enabled);
        }
    }

    [Fact]
    public void ExportAndImportPricesAndExportThePortfolio()
    {
        using (Form1 form = WithEquities(new[] { 1.5, 2, 3 }, new[] { 4.0, 5.25 }))
        {
            string file = Temp("export.txt");
            form.export_prices(0, file);
            Assert.Equal(new[] { "2024-01-01\t1.5", "2024-01-02\t2", "2024-01-03\t3" }, File.ReadAllLines(file));

            File.WriteAllText(file, "2024-01-01\t1.5\n2024-01-02\t2.5\n2024-01-03\t3\n2024-01-04\t3.5\n");
            form.options_form.filename = file;
            Ui.Handler(form, "options_menu_Click");
            Ui.Handler(form, "options_import");
            Assert.Equal(new[] { 1.5, 2.5, 3, 3.5 }, form.data_array.item[0].kursdata);
            Assert.Equal(4, Module1.st1_model.get_N());

            string portfolio = Temp("portfolio.txt");
            form.export_portfolio(portfolio);
            Assert.Equal(new[] { "#\tT0\tE0", "2024-01-01\t1.5", "2024-01-02\t2.5", "2024-01-03\t3", "2024-01-04\t3.5", "#\tT1\tE1", "2024-01-01\t4", "2024-01-02\t5.25" },
                File.ReadAllLines(portfolio));
        }
    }

    [Fact]
    public void SplitAdjustsByFactorUpToADateOrRemovesGaps()
    {
        using (Form1 form = WithEquities(new[] { 10.0, 10, 5, 5 }))
        {
            split dialog = form.split_form;
            Ui.Handler(form, "options_menu_Click");
            Ui.Handler(form.options_form, "split_button_Click");
            Assert.True(dialog.Visible);
            Assert.Equal("E0", dialog.item_name_label.Text);

            TextBox manual = Ui.Field<TextBox>(dialog, "manual_textBox");
            manual.Text = "two";
            Assert.True(Ui.Refused(dialog, "manual_textBox_Validating"));
            manual.Text = "2";
            Assert.False(Ui.Refused(dialog, "manual_textBox_Validating"));
            Ui.Field<RadioButton>(dialog, "div_radioButton").Checked = true;
            dialog.dateTimePicker.Value = new DateTime(2024, 1, 2);
            Ui.Handler(dialog, "ok_button_Click");
            Assert.Equal(new[] { 5.0, 5, 5, 5 }, form.data_array.item[0].kursdata);
            Assert.False(dialog.Visible);

            form.data_array.item[0].kursdata = new[] { 10.0, 10.5, 5.5, 5.5 };
            TextBox auto = Ui.Field<TextBox>(dialog, "auto_textBox");
            auto.Text = "30";
            Ui.Handler(dialog, "ok2_button_Click");
            double[] a = form.data_array.item[0].kursdata;
            Assert.Equal(5.5, a[1], 9);
            Assert.Equal(10 * 5.5 / 10.5, a[0], 9);
            Assert.Equal(5.5, a[3]);
        }
    }

    [Fact]
    public void UserKeyAndAboutOpenFromTheOptions()
    {
        using (Form1 form = WithEquities(new[] { 1.0, 2 }))
        {
            advanced_options dialog = form.options_form;
            Ui.Handler(form, "options_menu_Click");
            Application.DoEvents();
            Ui.Handler(dialog, "about_button_Click");
            about about_form = Ui.Field<about>(dialog, "about_form");
            Assert.True(about_form.Visible);
            Assert.False(dialog.Enabled);
            Assert.Contains("Optimizer", about_form.name_label.Text);
            Ui.Handler(about_form, "ok_button_Click");
            Assert.False(about_form.Visible);
            Assert.True(dialog.Enabled);

            Ui.Handler(dialog, "registration_button_Click");
            registration key = Ui.Field<registration>(dialog, "registration_form");
            Assert.True(key.Visible);
            Ui.Handler(key, "quit_button_Click");
            Assert.True(dialog.Enabled);
        }
    }

    [Fact]
    public void ModelsChooseSetsTheActiveAndTopModels()
    {
        using (Form1 form = WithEquities(new[] { 1.0, 2 }, new[] { 3.0, 4 }))
        {
            models_choose dialog = form.models_form;
            Ui.Handler(form, "models_menu_Click");
            Assert.Equal(Module1.st1_model.name_short, dialog.model1_comboBox.SelectedItem);
            Assert.Equal(14, dialog.model3_comboBox.Items.Count);
            Assert.Equal(Module1.stl_model.name_short, dialog.model3_comboBox.Items[13]);
            dialog.model3_comboBox.SelectedIndex = 13;
            dialog.model0_comboBox.SelectedIndex = 1;
            Ui.Handler(dialog, "models_ok_button_Click");
            Assert.Equal(new[] { 1, 4, 14, 10, 11 }, form.settings.models[0]);
            Assert.Equal(new[] { 1, 0 }, form.settings.model_0);
            Assert.Equal(5, form.settings.models[1][2]);

            Ui.Handler(form, "models_menu_Click");
            dialog.models_panel_all_checkBox.Checked = true;
            Ui.Handler(dialog, "models_ok_button_Click");
            Assert.Equal(14, form.settings.models[1][2]);
            Assert.Equal(1, form.settings.model_0[1]);
        }
    }

    [Fact]
    public void ManualParametersShowAndSetTheModelsValues()
    {
        using (Form1 form = WithEquities(new[] { 1.0, 2 }, new[] { 3.0, 4 }))
        {
            manual_parameters dialog = form.manual_form;
            form.show_manual(0);
            Assert.Equal(Module1.st1_model.parameters[0], dialog.d11_label.Text);
            Assert.Equal("15", dialog.d22_box.Text);
            Assert.False(dialog.d55_box.Visible);
            Assert.False(dialog.extra_checkBox.Visible);
            dialog.d22_box.Text = "21";
            Ui.Handler(dialog, "ok_button_Click");
            Assert.Equal(21, Module1.st1_model.get_dmax(0, 1));
            Assert.Equal(15, Module1.st1_model.get_dmax(1, 1));

            form.show_manual(13);
            Assert.True(dialog.extra_checkBox.Visible);
            dialog.extra_checkBox.Checked = true;
            dialog.d33_box.Text = "x";
            Assert.Single(Ui.Messages(() => Ui.Handler(dialog, "ok_button_Click")));
            Assert.False(Module1.stl_model.lock_limit);
            dialog.d33_box.Text = "7.5";
            dialog.apply_to_all_checkBox.Checked = true;
            Ui.Handler(dialog, "ok_button_Click");
            Assert.True(Module1.stl_model.lock_limit);
            Assert.Equal(7.5, Module1.stl_model.get_dmax(1, 2));
        }
    }

    [Fact]
    public void OptimizationSettingsShowAndSetRangesAndAccuracy()
    {
        using (Form1 form = WithEquities(new[] { 1.0, 2 }))
        {
            optim_options dialog = form.optim_form;
            Ui.Handler(form, "optim_options_menu_Click");
            Assert.Equal("14", dialog.st1_d112.Text);
            Assert.Equal("12", dialog.model1_optim1_box.Text);
            Assert.Equal("450", dialog.ann_d111.Text);
            dialog.st1_d112.Text = "30";
            dialog.msk_d221.Text = "8";
            dialog.model1_optim1_box.Text = "6";
            dialog.ann_d111.Text = "100";
            dialog.lock_checkBox.Checked = true;
            Ui.Handler(dialog, "optim_options_panel_ok_Click");
            Assert.False(dialog.Visible);
            Assert.Equal(new[] { 1, 30 }, Module1.st1_model.d11_int[0]);
            Assert.Equal(new[] { 8, 150 }, Module1.msk_model.d22_int[0]);
            Assert.Equal(6, Module1.st1_optim_param[0]);
            Assert.Equal(6, form.settings.st1_optim_param[0]);
            Assert.Equal(100, Module1.ann_model.get_dmax(0, 0));
            Assert.False(Module1.stl_model.lock_limit);

            Ui.Handler(form, "optim_options_menu_Click");
            dialog.st1_d111.Text = "5";
            dialog.model2_optim2_box.Text = "many";
            Assert.Single(Ui.Messages(() => Ui.Handler(dialog, "optim_options_panel_ok_Click")));
            Assert.Equal(new[] { 1, 30 }, Module1.st1_model.d11_int[0]);
        }
    }
}
