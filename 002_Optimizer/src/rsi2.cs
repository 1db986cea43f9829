/*
 * Parameter sets of the relative strength index model with separate buy and sell limits, one set
 * per item, kept in parallel arrays like stoch1: add_item, remove_item and swap keep them aligned,
 * M (from 1) is the active set, and r and amed are the native buffers the getters cut to the shown
 * part of the history.
 */
using System;
using System.Diagnostics.CodeAnalysis;

[Serializable()]
public class rsi2
{

    public double dmax_def_0, dmax_def_1, dmax_def_2, dmax_def_3;
    // limits
    public int[][] d11_int;
    public int[][] d22_int;
    public double[][] d33_int;
    public double[][] d44_int;

    // default limits
    public int[] d11_int_def;
    public int[] d22_int_def;
    public double[] d33_int_def;
    public double[] d44_int_def;

    public string name_long, name_short;

    public string[] parameters;

    public int[] delay;

    private int N_def, t0_def;

    private int M;

    private int[] N;  // total length
    private int[] t0;
    int[] d11;
    int[] d22;
    double[] d33;
    double[] d44;
    double[][] dmax;

    [NonSerialized]
    unsafe double* r;

    [NonSerialized]
    unsafe double* amed;


    [NonSerialized]
    unsafe int* optim_choice;

    public unsafe rsi2(int N, int M, int M2, int t0)
    {
        this.name_long = "Relative Strength Index 2";
        this.name_short = "RSI2";

        this.N_def = N;
        this.t0_def = t0;
        this.M = M;

        // initialize
        this.N = new int[0];
        this.t0 = new int[0];
        this.delay = new int[0];
        this.d11_int = new int[0][];
        this.d22_int = new int[0][];
        this.d33_int = new double[0][];
        this.d44_int = new double[0][];
        this.dmax = new double[0][];
        this.d11_int_def = new int[2];
        this.d22_int_def = new int[2];
        this.d33_int_def = new double[2];
        this.d44_int_def = new double[2];
        this.d11 = new int[1];
        this.d22 = new int[1];
        this.d33 = new double[1];
        this.d44 = new double[1];
        this.parameters = new string[4];

        //other stuff
        this.optim_choice = (int*) Module1.OperatorNewArray((uint)N*4);

        this.r = (double*) Module1.OperatorNewArray((uint)N_def*8);
        this.amed = (double*) Module1.OperatorNewArray((uint)N_def*8);
    }

    public void init(int N_def, int t0_def)
    {
        this.N_def = N_def;
        this.t0_def = t0_def;

        this.dmax_def_0 = 14;
        this.dmax_def_1 = 3;
        this.dmax_def_2 = 30;
        this.dmax_def_3 = 70;

        this.d11_int_def[0] = 5;
        this.d11_int_def[1] = 30;
        this.d22_int_def[0] = 1;
        this.d22_int_def[1] = 10;
        this.d33_int_def[0] = 10;
        this.d33_int_def[1] = 45;
        this.d44_int_def[0] = 55;
        this.d44_int_def[1] = 90;
        this.parameters[0] = "RSI Period Length";
        this.parameters[1] = "Smoothing Period Length";
        this.parameters[2] = "Lower RSI Limit";
        this.parameters[3] = "Upper RSI Limit";

    }

    public void remove_item(int index)
    {
        int[][] d11_int_new = new int[this.d11_int.Length - 1][];
        Array.Copy(this.d11_int, 0, d11_int_new, 0, index);
        Array.Copy(this.d11_int, index + 1, d11_int_new, index, this.d11_int.Length - index - 1);
        this.d11_int = d11_int_new;
        int[][] d22_int_new = new int[this.d22_int.Length - 1][];
        Array.Copy(this.d22_int, 0, d22_int_new, 0, index);
        Array.Copy(this.d22_int, index + 1, d22_int_new, index, this.d22_int.Length - index - 1);
        this.d22_int = d22_int_new;

        double[][] d33_int_new = new double[this.d33_int.Length - 1][];
        Array.Copy(this.d33_int, 0, d33_int_new, 0, index);
        Array.Copy(this.d33_int, index + 1, d33_int_new, index, this.d33_int.Length - index - 1);
        this.d33_int = d33_int_new;

        double[][] d44_int_new = new double[this.d44_int.Length - 1][];
        Array.Copy(this.d44_int, 0, d44_int_new, 0, index);
        Array.Copy(this.d44_int, index + 1, d44_int_new, index, this.d44_int.Length - index - 1);
        this.d44_int = d44_int_new;

        double[][] dmax_new = new double[this.dmax.Length - 1][];
        Array.Copy(this.dmax, 0, dmax_new, 0, index);
        Array.Copy(this.dmax, index + 1, dmax_new, index, this.dmax.Length - index - 1);
        this.dmax = dmax_new;

        int[] N_new = new int[this.N.Length - 1];
        Array.Copy(this.N, 0, N_new, 0, index);
        Array.Copy(this.N, index + 1, N_new, index, this.N.Length - index - 1);
        this.N = N_new;

        int[] t0_new = new int[this.t0.Length - 1];
        Array.Copy(this.t0, 0, t0_new, 0, index);
        Array.Copy(this.t0, index + 1, t0_new, index, this.t0.Length - index - 1);
        this.t0 = t0_new;

        int[] delay_new = new int[this.delay.Length - 1];
        Array.Copy(this.delay, 0, delay_new, 0, index);
        Array.Copy(this.delay, index + 1, delay_new, index, this.delay.Length - index - 1);
        this.delay = delay_new;
    }
    public void add_item()
    {
        Array.Resize(ref this.d11_int, this.d11_int.Length + 1);
        Array.Resize(ref this.d22_int, this.d22_int.Length + 1);
        Array.Resize(ref this.d33_int, this.d33_int.Length + 1);
        Array.Resize(ref this.d44_int, this.d44_int.Length + 1);
        Array.Resize(ref this.dmax, this.dmax.Length + 1);
        Array.Resize(ref this.N, this.N.Length + 1);
        Array.Resize(ref this.t0, this.t0.Length + 1);
        Array.Resize(ref this.delay, this.delay.Length + 1);

        // initialize all elements from the definitions
        this.d11_int[this.d11_int.Length - 1] = new int[2];
        this.d22_int[this.d22_int.Length - 1] = new int[2];
        this.d33_int[this.d33_int.Length - 1] = new double[2];
        this.d44_int[this.d44_int.Length - 1] = new double[2];
        this.dmax[this.dmax.Length - 1] = new double[4];

        this.d11_int[this.d11_int.Length - 1][0] = this.d11_int_def[0];
        this.d11_int[this.d11_int.Length - 1][1] = this.d11_int_def[1];
        this.d22_int[this.d22_int.Length - 1][0] = this.d22_int_def[0];
        this.d22_int[this.d22_int.Length - 1][1] = this.d22_int_def[1];
        this.d33_int[this.d33_int.Length - 1][0] = this.d33_int_def[0];
        this.d33_int[this.d33_int.Length - 1][1] = this.d33_int_def[1];
        this.d44_int[this.d44_int.Length - 1][0] = this.d44_int_def[0];
        this.d44_int[this.d44_int.Length - 1][1] = this.d44_int_def[1];
        this.dmax[this.dmax.Length - 1][0] = this.dmax_def_0;
        this.dmax[this.dmax.Length - 1][1] = this.dmax_def_1;
        this.dmax[this.dmax.Length - 1][2] = this.dmax_def_2;
        this.dmax[this.dmax.Length - 1][3] = this.dmax_def_3;
        this.N[this.N.Length - 1] = this.N_def;
        this.t0[this.t0.Length - 1] = this.t0_def;
    }

    public int get_N() { return this.N[this.M - 1]; }
    public int get_M() { return this.M; }
    public int get_t0() { return this.t0[this.M - 1]; }

    public double get_dmax(int i, int j) { return this.dmax[i][j]; }
    public double[][] get_dmax_whole() { return this.dmax; }

    public unsafe int[] get_optim_choice(int N_show)
    {
        int t0_int = this.t0[this.M - 1] - 2;
        int N_new = N_show - t0_int;
        int[] ret = new int[N_new];

        for (int i = 0; i < N_new; i++)
            ret[i] = this.optim_choice[i + t0_int];

        return ret;
    }

    public unsafe double[] get_r(int N_show)
    {
        // create temporary copy
        double[] ret = new double[N_show];
        Module1.arraycopy(this.r, ret, N_show);
        int t0_int = this.t0[this.M - 1];
        int N_new = N_show - t0_int + 2;
        double[] ret_short = new double[N_new];
        System.Array.Copy(ret, t0_int - 2, ret_short, 0, N_new);
        return ret_short;
    }

    public unsafe double[] get_amed(int N_show)
    {
        // create temporary copy
        double[] ret = new double[N_show];
        Module1.arraycopy(this.amed, ret, N_show);
        int t0_int = this.t0[this.M - 1];
        int N_new = N_show - t0_int + 2;
        double[] ret_short = new double[N_new];
        System.Array.Copy(ret, t0_int - 2, ret_short, 0, N_new);
        return ret_short;
    }

    /// <summary>
    /// Optimizes the current item (M) on the prices a with the native routine: the candidate values
    /// run from each range with optim_param[k] steps (only the current dmax values when optim_param
    /// is null), the winners go to dmax and the series getters return what the routine wrote.
    /// Returns the end value of 1.0 invested on day t0.
    /// </summary>
    public unsafe double optimize(double[] a, string window, bool start_condition, double courtage, bool robopt, bool robpar, int[] optim_param)
    {
        int i = this.M - 1;
        double[] dm = this.dmax[i];
        this.d11 = optim_param == null ? new int[] { (int)Math.Round(dm[0]) } : Module1.candidates(this.d11_int[i], optim_param[0]);
        this.d22 = optim_param == null ? new int[] { (int)Math.Round(dm[1]) } : Module1.candidates(this.d22_int[i], optim_param[1]);
        this.d33 = optim_param == null ? new double[] { dm[2] } : Module1.candidates(this.d33_int[i], optim_param[2]);
        this.d44 = optim_param == null ? new double[] { dm[3] } : Module1.candidates(this.d44_int[i], optim_param[3]);
        double[] a_diff = Module1.diff(a);
        double nom_max;
        std.basic_string window_text;
        Module1.String_to_string(window, &window_text);
        fixed (double* pa = a, pd = a_diff, pm = dm, p33 = this.d33, p44 = this.d44)
        fixed (int* p11 = this.d11, p22 = this.d22)
        {
            Module1.rsi2_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, p44, this.d44.Length, pm, pm + 1, pm + 2, pm + 3, this.r, this.amed);
        }
        return nom_max;
    }

    // used to adjust the length of the evaluation
    public void set_N(int N_val)
    {
        this.N[this.M - 1] = N_val;
    }

    public void set_M(int M_val)
    {
        this.M = M_val;
    }
    public void set_t0(int t0_val, int M_val)
    {
        this.t0[M_val - 1] = t0_val;
    }

    public void set_dmax(double v, int i, int j)
    {
        this.dmax[i][j] = v;
    }

    public void swap(int i, int j)
    {
        Module1.swap_func(this.d11_int, i, j);
        Module1.swap_func(this.d22_int, i, j);
        Module1.swap_func(this.d33_int, i, j);
        Module1.swap_func(this.d44_int, i, j);
        Module1.swap_func(this.dmax, i, j);

        int[] t0_local = this.t0;
        int t0_i = t0_local[i];
        t0_local[i] = t0_local[j];
        t0_local[j] = t0_i;

        int[] N_local = this.N;
        int N_i = N_local[i];
        N_local[i] = N_local[j];
        N_local[j] = N_i;

        int[] delay_local = this.delay;
        int delay_i = delay_local[i];
        delay_local[i] = delay_local[j];
        delay_local[j] = delay_i;
    }
}
