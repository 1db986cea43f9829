using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Optimizer;
using Xunit;

public class AnalysisTests
{
    public AnalysisTests()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
    }

    static double[] Cycle(int n, double trend)
    {
        return Enumerable.Range(0, n).Select(t => (100 + 10 * Math.Sin(2 * Math.PI * t / 20)) * Math.Exp(trend * t)).ToArray();
    }

    // The main window with equities of the given prices, small optimization grids and few ANN
    // epochs, the first equity selected.
    static Form1 WithEquities(params double[][] prices)
    {
        Form1 form = Ui.WithEquities(new DateTime(2020, 1, 1), prices);
        for (int n = 0; n < prices.Length; n++)
        {
            Module1.ann_model.set_dmax(20, n, 0);
            Module1.ann_model.set_dmax(1, n, 1);
        }
        for (int code = 1; code <= 14; code++)
        {
            int[] param = Form1.optim_param(code);
            for (int k = 0; k < param.Length; k++)
                param[k] = 3;
        }
        Module1.combination_optim_param = 2;
        return form;
    }

    [Fact]
    public void OptimizeRunsTheActiveModelsThenTheTopModelAndCancelStops()
    {
        double[] a = Cycle(400, 0.001);
        using (Form1 form = WithEquities(a))
        {
            form.settings.model_0[0] = 1;
            Dictionary<int, double> results = form.optimize_equity(0);
            Assert.Equal(new[] { 0, 3, 4, 9, 10, 15 }, results.Keys);
            Assert.All(results.Values, v => Assert.True(v > 0));
            Assert.Contains(Module1.comb_model.name_short + " ", form.status_label.Text);
            Assert.False(form.optim_info_form.Visible);
            // The winners are in dmax: running them alone gives the same end value.
            Assert.Equal(results[3], form.run_model(3, a, a.Length, false), 9);
            Assert.Equal(results[0], form.run_model(0, a, a.Length, false), 9);

            // A larger grid for the first model, so Cancel comes while it runs.
            for (int k = 0; k < 4; k++)
                Module1.st1_optim_param[k] = 12;
            Timer timer = new Timer { Interval = 1 };
            timer.Tick += delegate { timer.Stop(); Ui.Handler(form.optim_info_form, "optim_cancel_button_Click"); };
            timer.Start();
            Assert.InRange(form.optimize_equity(0).Count, 1, 5);
        }
    }

    [Fact]
    public void OptimizeUsesTheCompressedPricesWhenSet()
    {
        double[] a = { 100, 104, 104, 100 };
        double[] c = Module1.compress(a);
        Assert.Equal(100 + 100 * 0.03125 * Math.Pow(1.28, 0.4), c[1], 9);
        Assert.Equal(c[1], c[2], 9);
        Assert.True(c[3] < c[2] && c[3] > 96);
        using (Form1 form = WithEquities(Cycle(100, 0)))
        {
            Assert.Same(form.data_array.item[0].kursdata, form.prices(0));
            form.settings.compress[0] = true;
            Assert.Equal(Module1.compress(form.data_array.item[0].kursdata), form.prices(0));
        }
    }

    [Fact]
    public void BestModelsMakesTheFiveBestTheActiveModels()
    {
        double[] a = Cycle(300, 0.002);
        using (Form1 form = WithEquities(a, Cycle(300, -0.002)))
        {
            Ui.Handler(form, "best_models_menu_Click");
            Ui.Handler(form.best_form, "ok_button_Click");
            int[] best = form.settings.models[0];
            Assert.Equal(5, best.Distinct().Count());
            Assert.Equal(new[] { 1, 4, 5, 10, 11 }, form.settings.models[1]);
            double[] values = Enumerable.Range(0, 14).Select(k => form.run_model(k, a, a.Length, false)).ToArray();
            double fifth = best.Min(code => values[code - 1]);
            Assert.All(Enumerable.Range(1, 14).Except(best), code => Assert.True(values[code - 1] <= fifth));
            Assert.Equal(best, best.OrderByDescending(code => values[code - 1]));

            form.best_form.apply_to_all_checkBox.Checked = true;
            Ui.Handler(form.best_form, "ok_button_Click");
            Assert.NotEqual(new[] { 1, 4, 5, 10, 11 }, form.settings.models[1]);
        }
    }

    [Fact]
    public void BackTestOptimizesOnTheDaysBeforeAndShowsTheValueDevelopment()
    {
        double[] a = Cycle(400, 0.001);
        using (Form1 form = WithEquities(a))
        {
            form.options_form.reality_textBox.Text = "100";
            Ui.Handler(form, "back_test_menu_Click");
            simulation_models_choose choose = form.simulation_choose_form;
            Assert.Equal(form.settings.models[0], choose.models);
            choose.st1_checkBox.Checked = true;
            choose.msk_checkBox.Checked = true;
            choose.ann_checkBox.Checked = true;
            Ui.Handler(choose, "ok_button_Click");
            simulation_window window = form.simulation_form;
            Assert.True(window.Visible);
            Assert.True(window.close_button.Enabled);
            Assert.Equal("150 days", window.optim_label.Text);
            ZedGraph.ZedGraphControl chart = Ui.Field<ZedGraph.ZedGraphControl>(window, "zedGraphControl");
            Assert.Equal(4, chart.GraphPane.CurveList.Count);
            Assert.Equal(100, chart.GraphPane.CurveList[1].Points.Count);
            Assert.Equal(new DateTime(2021, 2, 3).ToOADate(), chart.GraphPane.CurveList[1].Points[99].X);
            Assert.Equal(1, chart.GraphPane.CurveList[1].Points[0].Y);
            Assert.Equal(3, window.resultat_textbox.Lines.Length);
            Assert.Equal(150, Module1.st1_model.get_t0());
            Assert.Equal(400, Module1.msk_model.get_N());

            // The winners depend on the days before the back test only.
            double[] winners = Enumerable.Range(0, 4).Select(k => Module1.st1_model.get_dmax(0, k)).ToArray();
            double end = chart.GraphPane.CurveList[1].Points[99].Y;
            for (int t = 300; t < 400; t++)
                form.data_array.item[0].kursdata[t] = 120 - 0.1 * t;
            Dictionary<int, double> results = form.back_test(0, 100, new List<int> { 0 });
            Assert.Equal(winners, Enumerable.Range(0, 4).Select(k => Module1.st1_model.get_dmax(0, k)));
            Assert.NotEqual(end, results[0]);
            window.Dispose();
        }
    }

    [Fact]
    public void ScanRanksThePortfolioByTheWeightedCriteria()
    {
        double[] up = Enumerable.Range(0, 600).Select(t => 100 * Math.Exp(0.001 * t + 0.02 * Math.Sin(t))).ToArray();
        double[] flat = Enumerable.Range(0, 600).Select(t => 100 * Math.Exp(0.005 * Math.Sin(t))).ToArray();
        double[] down = Enumerable.Range(0, 600).Select(t => 100 * Math.Exp(-0.001 * t + 0.01 * Math.Sin(t))).ToArray();
        using (Form1 form = WithEquities(up, flat, down))
        {
            form.settings.weight_scan = new[] { 0, 0, 100, 0, 0, 0, 0, 0 };
            Ui.Handler(form, "scan_menu_Click");
            Assert.Equal(new[] { "E0   100.0", "E1   50.0", "E2   0.0" }, form.equity_listBox.Items.Cast<string>());
            form.equity_listBox.SelectedIndex = 2;
            Assert.Equal(2, form.selected_equity());

            // Volatility: lower is better unless maximize_vol.
            form.settings.weight_scan = new[] { 0, 0, 0, 0, 100, 0, 0, 0 };
            form.scan();
            Assert.Equal("E1", form.data_array.item[form.shown[0]].name);
            form.settings.maximize_vol = true;
            form.scan();
            Assert.Equal("E0", form.data_array.item[form.shown[0]].name);
            // Returns 0 and ln 1.1: mean ln 1.1 / 2, squared sum (ln 1.1)² / 2.
            Assert.Equal(Math.Log(1.1) * Math.Sqrt(126), Module1.annual_volatility(new[] { 100.0, 100, 110 }, 2), 9);

            // Beta against the portfolio: higher is better only if maximize_cov.
            form.settings.weight_scan = new[] { 0, 0, 0, 0, 0, 0, 0, 100 };
            form.scan();
            double[] betas = Module1.beta_new(new[] { up, flat, down }, 512);
            Assert.Equal(Array.IndexOf(betas, betas.Max()), form.shown[0]);
            form.settings.maximize_cov = false;
            form.scan();
            Assert.Equal(Array.IndexOf(betas, betas.Min()), form.shown[0]);
        }
    }
}
