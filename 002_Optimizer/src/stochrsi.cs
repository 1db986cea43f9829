/*
 * Holds five-parameter settings for each item in parallel arrays. add_item, remove_item and swap
 * always change all of them together, so one index picks one item everywhere. init sets the
 * defaults and labels, and it must precede add_item, because the default arrays start as zeros.
 * The constructor obtains unmanaged buffers for the choice series and two signal series. The
 * getters copy these buffers into managed arrays for the item at M - 1, trimmed to start two slots
 * before that item's t0.
 */
using System;

[Serializable]
public class stochrsi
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

    public string name_long = "Stochastic RSI";
    public string name_short = "StochRSI";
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
    /// dmax gets five entries per item, one for each label in parameters.
    /// </summary>
    private double[][] dmax;
    /// <summary>
    /// Marked NonSerialized, so serializing this object skips the buffers and a restored instance
    /// has null pointers.
    /// </summary>
    [NonSerialized] private unsafe double* s1;
    [NonSerialized] private unsafe double* s2;
    [NonSerialized] private unsafe int* optim_choice;
    /// <summary>
    /// Item arrays begin empty. N and t0 are kept as the defaults that add_item uses. Sizes passed
    /// to Module1.OperatorNewArray are counts times 4 or 8 bytes, e.g. N = 1000 gives 4000 and
    /// 8000.
    /// </summary>
    public unsafe stochrsi(int N, int M, int M2, int t0)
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
    /// Resets only the default values and labels that add_item copies. Items already present keep
    /// their own arrays.
    /// </summary>
    public void init(int N_def, int t0_def)
    {
        this.N_def = N_def;
        this.t0_def = t0_def;
        dmax_def_0 = 5;
        dmax_def_1 = 59;
        dmax_def_2 = 23.4167;
        dmax_def_3 = 78.3333;
        dmax_def_4 = 1.9375;
        d11_int_def[0] = 2;
        d11_int_def[1] = 66;
        d22_int_def[0] = 1;
        d22_int_def[1] = 62;
        d33_int_def[0] = 1;
        d33_int_def[1] = 50;
        d44_int_def[0] = 16;
        d44_int_def[1] = 97;
        d55_int_def[0] = 1;
        d55_int_def[1] = 10;
        parameters[0] = "Period Length";
        parameters[1] = "OptAMA Period Length";
        parameters[2] = "Stochastic Oscillator Lower Limit";
        parameters[3] = "Stochastic Oscillator Upper Limit";
        parameters[4] = "Limit for Sideway Trend";
    }

    /// <summary>
    /// Copies around index into a new array of Length - 1. An index outside 0..Length-1 or an empty
    /// source throws.
    /// </summary>
    private static T[] remove_at<T>(T[] source, int index)
    {
        T[] result = new T[source.Length - 1];
        Array.Copy(source, 0, result, 0, index);
        Array.Copy(source, index + 1, result, index, source.Length - 1 - index);
        return result;
    }

    /// <summary>
    /// Drops index from every parallel array together. M is not changed, so the caller must keep it
    /// within the remaining item count.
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
        // The item count comes from d11_int, so all parallel arrays must share its length for the
        // resize to stay aligned.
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
        // Builds fresh pairs from the defaults, so items never share arrays with each other or
        // with the defaults.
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
    /// Returns the array itself rather than a copy, so caller writes reach this object.
    /// </summary>
    public double[][] get_dmax_whole()
    {
        return dmax;
    }

    /// <summary>
    /// Returns N_show - t0 + 2 ints beginning at buffer index t0 - 2. With t0 = 5 and N_show = 40,
    /// that gives 37 values from indices 3 to 39. t0 must be at least 2.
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
    /// Pulls the first N_show values into a managed copy, then keeps the slice from t0 - 2 to
    /// N_show - 1. It throws if t0 is under 2 or over N_show + 2.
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
            Module1.stochrsi_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, p44, this.d44.Length, p55, this.d55.Length, pm, pm + 1, pm + 2, pm + 3, pm + 4, this.s1, this.s2);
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
    /// Uses the one-based M_val to pick the item, independent of the current M.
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
    /// Moves items i and j together across every parallel array. delay, N and t0 are exchanged
    /// inline via temp.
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
