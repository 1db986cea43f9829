/*
 * Stores five-parameter settings per item in parallel arrays that add_item, remove_item and swap
 * keep the same length and order. The constructor starts with no items and obtains three unmanaged
 * buffers for the choice series and the s1 and s2 series. init fills the defaults and the five
 * parameter names, and add_item copies those defaults into each new item. The current item is M,
 * counted from 1. get_s1, get_s2 and get_optim_choice return values from index t0 - 2 of that item
 * up to N_show.
 */
using System;

[Serializable]
public class stoch2
{
    public double dmax_def_0;
    public double dmax_def_1;
    public double dmax_def_2;
    public double dmax_def_3;
    public double dmax_def_4;

    public int[][] d11_int;
    public int[][] d22_int;
    public double[][] d33_int;
    public double[][] d44_int;
    public double[][] d55_int;

    public int[] d11_int_def;
    public int[] d22_int_def;
    public double[] d33_int_def;
    public double[] d44_int_def;
    public double[] d55_int_def;

    public string name_long = "Stochastic Oscillator 2";
    public string name_short = "Stoch2";
    public string[] parameters;
    public int[] delay;

    private int N_def;
    private int t0_def;
    private int M;
    private int[] N;
    private int[] t0;
    private int[] d11;
    private int[] d22;
    private double[] d33;
    private double[] d44;
    private double[] d55;
    /// <summary>
    /// One row per item, each holding five values that line up with the five names in parameters.
    /// </summary>
    private double[][] dmax;
    /// <summary>
    /// Not serialized: only the constructor assigns these pointers, so they are null after
    /// deserialization.
    /// </summary>
    [NonSerialized] private unsafe double* s1;
    [NonSerialized] private unsafe double* s2;
    [NonSerialized] private unsafe int* optim_choice;
    /// <summary>
    /// M2 is not used here. Buffer sizes are element counts times the element size, for example N =
    /// 300 gives 1200 bytes for ints and 2400 for each double series.
    /// </summary>
    public unsafe stoch2(int N, int M, int M2, int t0)
    {
        N_def = N;
        t0_def = t0;
        this.M = M;
        this.N = new int[0];
        this.t0 = new int[0];
        delay = new int[0];
        d11_int = new int[0][];
        d22_int = new int[0][];
        d33_int = new double[0][];
        d44_int = new double[0][];
        d55_int = new double[0][];
        dmax = new double[0][];
        d11_int_def = new int[2];
        d22_int_def = new int[2];
        d33_int_def = new double[2];
        d44_int_def = new double[2];
        d55_int_def = new double[2];
        d11 = new int[1];
        d22 = new int[1];
        d33 = new double[1];
        d44 = new double[1];
        d55 = new double[1];
        parameters = new string[5];
        optim_choice = (int*)Module1.OperatorNewArray((uint)(N*4));
        s1 = (double*)Module1.OperatorNewArray((uint)(N_def*8));
        s2 = (double*)Module1.OperatorNewArray((uint)(N_def*8));
    }

    /// <summary>
    /// Replaces the defaults and names. Existing items are untouched, because add_item copies
    /// values instead of sharing arrays.
    /// </summary>
    public void init(int N_def, int t0_def)
    {
        this.N_def = N_def;
        this.t0_def = t0_def;
        dmax_def_0 = 20;
        dmax_def_1 = 55;
        dmax_def_2 = 24.61538;
        dmax_def_3 = 66.66667;
        dmax_def_4 = 10;
        d11_int_def[0] = 1;
        d11_int_def[1] = 30;
        d22_int_def[0] = 1;
        d22_int_def[1] = 65;
        d33_int_def[0] = 0;
        d33_int_def[1] = 40;
        d44_int_def[0] = 25;
        d44_int_def[1] = 100;
        d55_int_def[0] = 10;
        d55_int_def[1] = 95;
        parameters[0] = "Stochastic Period Length";
        parameters[1] = "OptAMA Period Length";
        parameters[2] = "Stochastic Oscillator Lower Limit";
        parameters[3] = "Stochastic Oscillator Upper Limit";
        parameters[4] = "Limit for Sideway Trend";
    }

    /// <summary>
    /// Builds a copy one element shorter. Elements after index shift down by one, e.g. removing 1
    /// from {a,b,c} gives {a,c}.
    /// </summary>
    private static T[] remove_at<T>(T[] source, int index)
    {
        T[] result = new T[source.Length - 1];
        Array.Copy(source, 0, result, 0, index);
        Array.Copy(source, index + 1, result, index, source.Length - 1 - index);
        return result;
    }

    /// <summary>
    /// Every parallel array drops the same index. M is not moved, so a current item past the new
    /// end makes get_N and get_t0 throw.
    /// </summary>
    public void remove_item(int index)
    {
        d11_int = remove_at(d11_int, index);
        d22_int = remove_at(d22_int, index);
        d33_int = remove_at(d33_int, index);
        d44_int = remove_at(d44_int, index);
        d55_int = remove_at(d55_int, index);
        dmax = remove_at(dmax, index);
        N = remove_at(N, index);
        t0 = remove_at(t0, index);
        delay = remove_at(delay, index);
    }

    public void add_item()
    {
        // The new length is taken from d11_int alone, which relies on every parallel array having
        // that same length.
        int size = d11_int.Length + 1;
        Array.Resize(ref d11_int, size);
        Array.Resize(ref d22_int, size);
        Array.Resize(ref d33_int, size);
        Array.Resize(ref d44_int, size);
        Array.Resize(ref d55_int, size);
        Array.Resize(ref dmax, size);
        Array.Resize(ref N, size);
        Array.Resize(ref t0, size);
        Array.Resize(ref delay, size);
        int last = size - 1;
        // New arrays per item mean later edits to one item's pairs cannot leak into another item.
        d11_int[last] = new int[] { d11_int_def[0], d11_int_def[1] };
        d22_int[last] = new int[] { d22_int_def[0], d22_int_def[1] };
        d33_int[last] = new double[] { d33_int_def[0], d33_int_def[1] };
        d44_int[last] = new double[] { d44_int_def[0], d44_int_def[1] };
        d55_int[last] = new double[] { d55_int_def[0], d55_int_def[1] };
        dmax[last] = new double[] { dmax_def_0, dmax_def_1, dmax_def_2, dmax_def_3, dmax_def_4 };
        N[last] = N_def;
        t0[last] = t0_def;
    }

    public int get_N()
    {
        return N[M - 1];
    }

    public int get_M()
    {
        return M;
    }

    public int get_t0()
    {
        return t0[M - 1];
    }

    public double get_dmax(int i, int j)
    {
        return dmax[i][j];
    }

    /// <summary>
    /// Hands out the live array, so changes made by the caller change this object.
    /// </summary>
    public double[][] get_dmax_whole()
    {
        return dmax;
    }

    /// <summary>
    /// Reads N_show - t0 + 2 ints starting two slots before t0. For t0 = 20 and N_show = 50 that is
    /// 32 values, indices 18 through 49.
    /// </summary>
    public unsafe int[] get_optim_choice(int N_show)
    {
        int start = t0[M - 1];
        int count = N_show - start + 2;
        int[] array = new int[count];
        int* source = optim_choice + (start - 2);
        for (int i = 0; i < count; i++)
        {
            array[i] = source[i];
        }
        return array;
    }

    /// <summary>
    /// Copies N_show doubles out of the buffer first, then slices out the same t0 - 2 window. A t0
    /// below 2 or above N_show + 2 throws.
    /// </summary>
    private unsafe double[] get_series(double* source, int N_show)
    {
        double[] all = new double[N_show];
        Module1.arraycopy(source, all, N_show);
        int start = t0[M - 1];
        int count = N_show - start + 2;
        double[] result = new double[count];
        Array.Copy(all, start - 2, result, 0, count);
        return result;
    }

    public unsafe double[] get_s1(int N_show)
    {
        return get_series(s1, N_show);
    }

    public unsafe double[] get_s2(int N_show)
    {
        return get_series(s2, N_show);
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
        this.d55 = optim_param == null ? new double[] { dm[4] } : Module1.candidates(this.d55_int[i], optim_param[4]);
        double[] a_diff = Module1.diff(a);
        double nom_max;
        std.basic_string window_text;
        Module1.String_to_string(window, &window_text);
        fixed (double* pa = a, pd = a_diff, pm = dm, p33 = this.d33, p44 = this.d44, p55 = this.d55)
        fixed (int* p11 = this.d11, p22 = this.d22)
        {
            Module1.stoch2_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, p44, this.d44.Length, p55, this.d55.Length, pm, pm + 1, pm + 2, pm + 3, pm + 4, this.s1, this.s2);
        }
        return nom_max;
    }

    public void set_N(int N_val)
    {
        N[M - 1] = N_val;
    }

    public void set_M(int M_val)
    {
        M = M_val;
    }

    /// <summary>
    /// Chooses the item by M_val instead of the current M, so it can set any item's t0.
    /// </summary>
    public void set_t0(int t0_val, int M_val)
    {
        t0[M_val - 1] = t0_val;
    }

    public void set_dmax(double v, int i, int j)
    {
        dmax[i][j] = v;
    }

    /// <summary>
    /// Keeps all parallel arrays aligned when two items change places. The three int arrays are
    /// exchanged inline through temp.
    /// </summary>
    public void swap(int i, int j)
    {
        Module1.swap_func(d11_int, i, j);
        Module1.swap_func(d22_int, i, j);
        Module1.swap_func(d33_int, i, j);
        Module1.swap_func(d44_int, i, j);
        Module1.swap_func(d55_int, i, j);
        Module1.swap_func(dmax, i, j);
        int temp = delay[i];
        delay[i] = delay[j];
        delay[j] = temp;
        temp = N[i];
        N[i] = N[j];
        N[j] = temp;
        temp = t0[i];
        t0[i] = t0[j];
        t0[j] = temp;
    }
}
