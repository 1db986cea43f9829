using System;
using System.Linq;
using Optimizer;
using Optimizer_serial_c;
using Xunit;

public class NativeTests
{
    // Prices a[t] = 100 + 10 sin(2 pi t / 20): a fixed 20-day cycle.
    static double[] Cycle(int n)
    {
        return Enumerable.Range(0, n).Select(t => 100 + 10 * Math.Sin(2 * Math.PI * t / 20)).ToArray();
    }

    // A model with one item over the whole series, warm-up t0.
    static T Item<T>(T model, double[] a, int t0) where T : class
    {
        dynamic m = model;
        m.init(a.Length, t0);
        m.add_item();
        m.set_N(a.Length);
        m.set_t0(t0, 1);
        return model;
    }

    static stoch1 Stoch1(double[] a, int t0, int[] period, double[] side)
    {
        stoch1 m = Item(new stoch1(a.Length, 1, 1, t0), a, t0);
        m.d11_int[0] = period;
        m.d22_int[0] = new[] { 10, 10 };
        m.d33_int[0] = new[] { 20.0, 20 };
        m.d44_int[0] = side;
        m.set_dmax(period[1], 0, 0);
        m.set_dmax(10, 0, 1);
        m.set_dmax(20, 0, 2);
        m.set_dmax(side[1], 0, 3);
        return m;
    }

    // Share of the days from t0 on where the position is "invested while the price rises".
    static double Rising(int[] held, double[] a, int t0)
    {
        int hits = 0;
        for (int t = t0; t < a.Length - 1; t++)
            hits += (held[t - t0 + 2] == 1) == (a[t + 1] > a[t]) ? 1 : 0;
        return hits / (double)(a.Length - 1 - t0);
    }

    static double Run(dynamic m, double[] a, int[] optim_param, string window = "rectangular", bool start = false, double courtage = 0, bool robpar = false)
    {
        return m.optimize(a, window, start, courtage, false, robpar, optim_param);
    }

    [Fact]
    public void OscillatorModelsBuyTheLowsAndSellTheHighsOfACycle()
    {
        double[] a = Cycle(400);
        stoch1 st1 = Stoch1(a, 100, new[] { 2, 20 }, new[] { 100.0, 100 });
        double v = Run(st1, a, new[] { 2, 1, 1, 1 });
        Assert.Equal(20, st1.get_dmax(0, 0));
        Assert.True(v > 5, "stoch1 " + v);
        Assert.InRange(Rising(st1.get_optim_choice(400), a, 100), 0.75, 1);
        double[] osc = st1.get_s1(400);
        Assert.Equal(0, osc[115 - 98], 6);
        Assert.Equal(100, osc[125 - 98], 6);

        stoch1_inv inv = Item(new stoch1_inv(400, 1, 1, 100), a, 100);
        inv.d11_int[0] = new[] { 20, 20 };
        inv.d22_int[0] = new[] { 10, 10 };
        inv.d33_int[0] = new[] { 80.0, 80 };
        inv.d44_int[0] = new[] { 100.0, 100 };
        Assert.InRange(Run(inv, a, new[] { 1, 1, 1, 1 }), 0, 0.2);
        Assert.InRange(Rising(inv.get_optim_choice(400), a, 100), 0, 0.25);

        stoch2 st2 = Item(new stoch2(400, 1, 1, 100), a, 100);
        st2.d11_int[0] = new[] { 2, 20 };
        st2.d22_int[0] = new[] { 10, 10 };
        st2.d33_int[0] = new[] { 20.0, 20 };
        st2.d44_int[0] = new[] { 80.0, 80 };
        st2.d55_int[0] = new[] { 100.0, 100 };
        Assert.InRange(Run(st2, a, new[] { 2, 1, 1, 1, 1 }), 5, 1e9);
        Assert.Equal(20, st2.get_dmax(0, 0));

        stochrsi str = Item(new stochrsi(400, 1, 1, 100), a, 100);
        str.d11_int[0] = new[] { 2, 20 };
        str.d22_int[0] = new[] { 10, 10 };
        str.d33_int[0] = new[] { 20.0, 20 };
        str.d44_int[0] = new[] { 80.0, 80 };
        str.d55_int[0] = new[] { 100.0, 100 };
        Assert.InRange(Run(str, a, new[] { 19, 1, 1, 1, 1 }), 2, 1e9);
        Assert.InRange(Rising(str.get_optim_choice(400), a, 100), 0.7, 1);

        rsi1 rs1 = Item(new rsi1(400, 1, 1, 100), a, 100);
        rs1.d11_int[0] = new[] { 2, 10 };
        rs1.d22_int[0] = new[] { 10, 10 };
        rs1.d33_int[0] = new[] { 20.0, 20 };
        rs1.d44_int[0] = new[] { 100.0, 100 };
        Assert.InRange(Run(rs1, a, new[] { 2, 1, 1, 1 }), 5, 1e9);
        Assert.Equal(10, rs1.get_dmax(0, 0));
        Assert.Equal(0, rs1.get_r(400)[115 - 98], 6);

        rsi2 rs2 = Item(new rsi2(400, 1, 1, 100), a, 100);
        rs2.d11_int[0] = new[] { 10, 10 };
        rs2.d22_int[0] = new[] { 1, 1 };
        rs2.d33_int[0] = new[] { 10.0, 30 };
        rs2.d44_int[0] = new[] { 90.0, 90 };
        Assert.InRange(Run(rs2, a, new[] { 1, 1, 2, 1 }), 5, 1e9);
        Assert.InRange(Rising(rs2.get_optim_choice(400), a, 100), 0.75, 1);
    }

    [Fact]
    public void EvaluatorChargesTheFeeAtEachChangeOfPosition()
    {
        double[] a = Cycle(400);
        stoch1 m = Stoch1(a, 100, new[] { 20, 20 }, new[] { 100.0, 100 });
        double free = Run(m, a, null);
        double charged = Run(m, a, null, courtage: 0.5);
        int[] held = m.get_optim_choice(400);
        double expected = 1;
        for (int t = 101; t < 400; t++)
        {
            int h = held[t - 1 - 98];
            bool change = t - 1 > 100 && held[t - 1 - 98] != held[t - 2 - 98];
            expected *= 1 + h * (a[t] - a[t - 1]) / a[t - 1] - (change ? 0.005 : 0);
        }
        Assert.Equal(expected, charged, 9);
        Assert.True(charged < free);
        Assert.Equal(20, m.get_dmax(0, 0));
    }

    [Fact]
    public void EvaluatorDelaysThePositionsAndHoldsTheStartConditionBeforeTheFirstSignal()
    {
        double[] a = Cycle(400);
        stoch1 m = Stoch1(a, 2, new[] { 20, 20 }, new[] { 100.0, 100 });
        Run(m, a, null, start: true);
        int[] now = m.get_optim_choice(400);
        int first = Array.IndexOf(now, 0);
        Assert.InRange(first, 20, 40);
        Run(m, a, null, start: false);
        int[] out_first = m.get_optim_choice(400);
        Assert.All(out_first.Take(first + 1), h => Assert.Equal(0, h));
        Assert.Equal(now.Skip(first), out_first.Skip(first));

        m.delay[0] = 3;
        Run(m, a, null, start: true);
        int[] later = m.get_optim_choice(400);
        Assert.Equal(now.Take(397), later.Skip(3));
        Assert.All(later.Take(first + 3), h => Assert.Equal(1, h));
    }

    [Fact]
    public void HanningWindowWeighsTheLastDaysMore()
    {
        // A cycle, where the oscillator wins, then a steady rise, where following the trend wins.
        double[] a = Cycle(300).Concat(Enumerable.Range(1, 100).Select(t => 100 * Math.Exp(0.002 * t))).ToArray();
        stoch1 m = Stoch1(a, 100, new[] { 20, 20 }, new[] { 0.0, 100 });
        Run(m, a, new[] { 1, 1, 1, 2 }, "rectangular");
        Assert.Equal(100, m.get_dmax(0, 3));
        Run(m, a, new[] { 1, 1, 1, 2 }, "hanning_hard");
        Assert.Equal(0, m.get_dmax(0, 3));
    }

    [Fact]
    public void RobparKeepsTheIncomingValuesUnlessTheBestBeatsThem()
    {
        double[] a = Cycle(400);
        stoch1 m = Stoch1(a, 100, new[] { 2, 10 }, new[] { 100.0, 100 });
        m.set_dmax(20, 0, 0);
        Run(m, a, new[] { 2, 1, 1, 1 }, robpar: true);
        Assert.Equal(20, m.get_dmax(0, 0));
        Run(m, a, new[] { 2, 1, 1, 1 });
        Assert.Equal(10, m.get_dmax(0, 0));
        m.set_dmax(2, 0, 0);
        Run(m, a, new[] { 2, 1, 1, 1 }, robpar: true);
        Assert.Equal(10, m.get_dmax(0, 0));
    }

    // 200 days rising 0.5 % a day, then 100 days falling as fast.
    static double[] RiseAndBreak()
    {
        return Enumerable.Range(0, 300).Select(t => 100 * Math.Exp(0.005 * (t < 200 ? t : 400 - t))).ToArray();
    }

    static void InvestedInTheRiseOutAfterTheBreak(dynamic m, double[] a, string name)
    {
        double v = Run(m, a, null, start: true);
        int[] held = m.get_optim_choice(300);
        Assert.True(held.Skip(100 - 98).Take(99).All(h => h == 1), name + " in the rise");
        Assert.True(held.Skip(215 - 98).All(h => h == 0), name + " after the break");
        Assert.InRange(v, Math.Exp(0.005 * 85), Math.Exp(0.005 * 100));
    }

    static T Fixed<T>(T model, double[] a, params double[] dmax) where T : class
    {
        dynamic m = Item(model, a, 100);
        for (int k = 0; k < dmax.Length; k++)
            m.set_dmax(dmax[k], 0, k);
        return model;
    }

    [Fact]
    public void TrendModelsAreInvestedInTheRiseAndOutAfterTheBreak()
    {
        double[] a = RiseAndBreak();
        medelskar msk = Fixed(new medelskar(300, 1, 1, 100), a, 5, 20);
        InvestedInTheRiseOutAfterTheBreak(msk, a, "medelskar");
        Assert.True(msk.get_amed1(300)[150 - 98] > msk.get_amed2(300)[150 - 98]);
        InvestedInTheRiseOutAfterTheBreak(Fixed(new medelskar_iir(300, 1, 1, 100), a, 2, 10, 20), a, "medelskar_iir");
        momentum mom = Fixed(new momentum(300, 1, 1, 100), a, 10, 5);
        InvestedInTheRiseOutAfterTheBreak(mom, a, "momentum");
        Assert.True(mom.get_mom_osc(300)[250 - 98] < 0);
        InvestedInTheRiseOutAfterTheBreak(Fixed(new momentum_iir(300, 1, 1, 100), a, 10, 2, 5), a, "momentum_iir");
        parabolic par = Fixed(new parabolic(300, 1, 1, 100), a, 1, 0.02, 0.02, 0.2);
        InvestedInTheRiseOutAfterTheBreak(par, a, "parabolic");
        Assert.True(par.get_SAR(300)[150 - 98] < a[150]);
        InvestedInTheRiseOutAfterTheBreak(Fixed(new reg1(300, 1, 1, 100), a, 10, 3, 1, 2), a, "reg1");
        InvestedInTheRiseOutAfterTheBreak(Fixed(new reg2(300, 1, 1, 100), a, 10, 3, 1, 2), a, "reg2");
        stoploss stl = Fixed(new stoploss(300, 1, 1, 100), a, 1, 3, 3);
        InvestedInTheRiseOutAfterTheBreak(stl, a, "stoploss");
        Assert.Equal(a[199] * 0.97, stl.get_min_limit(300)[199 - 98], 6);
    }

    [Fact]
    public void TrendModelSearchFindsTheBetterPeriod()
    {
        // The shorter Hanning MA leaves the falling market sooner.
        double[] a = RiseAndBreak();
        medelskar msk = Fixed(new medelskar(300, 1, 1, 100), a, 2, 50);
        msk.d11_int[0] = new[] { 2, 2 };
        msk.d22_int[0] = new[] { 10, 100 };
        Run(msk, a, new[] { 1, 2 });
        Assert.Equal(2, msk.get_dmax(0, 0));
        Assert.Equal(10, msk.get_dmax(0, 1));
    }

    [Fact]
    public void StoplossLockMakesTheBuyLimitTheSellLimit()
    {
        // Rise, fall 10 %, rise again.
        double[] a = Enumerable.Range(0, 300).Select(t => 100 * Math.Exp(0.005 * (t < 150 ? t : t < 170 ? 300 - t : t < 210 ? t - 40 : 170))).ToArray();
        stoploss stl = Fixed(new stoploss(300, 1, 1, 100), a, 1, 3, 50);
        Run(stl, a, null, start: true);
        Assert.Equal(0, stl.get_optim_choice(300).Last());
        stl.lock_limit = true;
        Run(stl, a, null, start: true);
        Assert.Equal(1, stl.get_optim_choice(300).Last());
        Assert.Equal(50, stl.get_dmax(0, 2));
        Assert.InRange(stl.get_max_limit(300)[175 - 98], a[170] * 1.03 - 1e-9, a[170] * 1.03 + 1e-9);
    }
}
