/*
 * Keeps settings for a list of items in parallel arrays (d11_int, d22_int, d33_int, dmax, N, t0,
 * delay), which add_item, remove_item and swap grow, shrink and reorder together. init must run
 * before add_item, or new items copy zeros. M is a one-based index: get_N, get_t0, set_N and the
 * series getters all act on item M-1. The series getters read four unmanaged buffers obtained in
 * the constructor. Each returns the window from two slots before the current item's t0 up to
 * N_show.
 */
using System;

[Serializable]
public class stoploss
{
    public double dmax_def_0;
    public double dmax_def_1;

    public double dmax_def_2;

    public int[][] d11_int;
    public double[][] d22_int;
    public double[][] d33_int;

    public int[] d11_int_def;

    public double[] d22_int_def;

    public double[] d33_int_def;

    public string name_long = "Trailing Stop-Loss";
    public string name_short = "Stop-Loss";
    public string[] parameters;
    public int[] delay;
    public bool lock_limit = false;

    private int N_def;
    private int t0_def;
    private int M;
    private int[] N;
    private int[] t0;
    private int[] d11;
    private double[] d22;
    private double[] d33;
    private double[][] dmax;
    /// <summary>
    /// These pointers are excluded from serialization, so only the constructor sets them, and a
    /// deserialized instance holds null here.
    /// </summary>
    [NonSerialized] private unsafe double* min_limit;
    [NonSerialized] private unsafe double* max_limit;
    [NonSerialized] private unsafe int* optim_choice;
    [NonSerialized] private unsafe double* amed;
    /// <summary>
    /// Starts with zero items. The byte counts passed to Module1.OperatorNewArray are element
    /// counts times 4 for int or 8 for double: N = 500 gives 2000 and 4000 bytes.
    /// </summary>
    public unsafe stoploss(int N, int M, int M2, int t0)
    {
        N_def = N;
        t0_def = t0;
        this.M = M;
        this.N = new int[0];
        this.t0 = new int[0];
        delay = new int[0];
        d11_int = new int[0][];
        d22_int = new double[0][];
        d33_int = new double[0][];
        dmax = new double[0][];
        d11_int_def = new int[2];
        d22_int_def = new double[2];
        d33_int_def = new double[2];
        d11 = new int[1];
        d22 = new double[1];
        d33 = new double[1];
        parameters = new string[3];
        optim_choice = (int*)Module1.OperatorNewArray((uint)(N*4));
        min_limit = (double*)Module1.OperatorNewArray((uint)(N_def*8));
        max_limit = (double*)Module1.OperatorNewArray((uint)(N_def*8));
        amed = (double*)Module1.OperatorNewArray((uint)(N_def*8));
    }

    /// <summary>
    /// Sets only the defaults that add_item copies, so items added earlier keep their values.
    /// </summary>
    public void init(int N_def, int t0_def)
    {
        this.N_def = N_def;
        this.t0_def = t0_def;
        dmax_def_0 = 1;
        dmax_def_1 = 5;
        dmax_def_2 = 5;
        d11_int_def[0] = 1;
        d11_int_def[1] = 1;
        d22_int_def[0] = 1;
        d22_int_def[1] = 15;
        d33_int_def[0] = 1;
        d33_int_def[1] = 15;
        parameters[0] = "OptAMA (Adapt. Mov. Avg)";
        parameters[1] = "Sell Limit(%)";
        parameters[2] = "Buy Limit(%)";
    }

    /// <summary>
    /// index must lie in 0..Length-1. An empty source throws, because a length of -1 cannot be
    /// allocated.
    /// </summary>
    private static T[] remove_at<T>(T[] source, int index)
    {
        T[] result = new T[source.Length - 1];
        Array.Copy(source, 0, result, 0, index);
        Array.Copy(source, index + 1, result, index, source.Length - 1 - index);
        return result;
    }

    /// <summary>
    /// Removes the same index from every parallel array so rows stay aligned. M is left as it is,
    /// so the caller must keep it within 1..item count.
    /// </summary>
    public void remove_item(int index)
    {
        d11_int = remove_at(d11_int, index);
        d22_int = remove_at(d22_int, index);
        d33_int = remove_at(d33_int, index);
        dmax = remove_at(dmax, index);
        N = remove_at(N, index);
        t0 = remove_at(t0, index);
        delay = remove_at(delay, index);
    }

    public void add_item()
    {
        int size = d11_int.Length + 1;
        Array.Resize(ref d11_int, size);
        Array.Resize(ref d22_int, size);
        Array.Resize(ref d33_int, size);
        Array.Resize(ref dmax, size);
        Array.Resize(ref N, size);
        Array.Resize(ref t0, size);
        Array.Resize(ref delay, size);
        int last = size - 1;
        // Each new item gets fresh arrays, so editing one item never changes another item or the
        // defaults.
        d11_int[last] = new int[] { d11_int_def[0], d11_int_def[1] };
        d22_int[last] = new double[] { d22_int_def[0], d22_int_def[1] };
        d33_int[last] = new double[] { d33_int_def[0], d33_int_def[1] };
        dmax[last] = new double[] { dmax_def_0, dmax_def_1, dmax_def_2 };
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

    public double[][] get_dmax_whole()
    {
        return dmax;
    }

    /// <summary>
    /// Copies N_show - t0 + 2 values from index t0 - 2 onward. With t0 = 10 and N_show = 100, that
    /// is 92 values from indices 8 to 99. This needs t0 of at least 2 and N_show no larger than the
    /// buffer.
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
    /// Copies the first N_show values, then keeps the same window as get_optim_choice. It throws
    /// when t0 is below 2 or the count goes negative.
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

    public unsafe double[] get_min_limit(int N_show)
    {
        return get_series(min_limit, N_show);
    }

    public unsafe double[] get_max_limit(int N_show)
    {
        return get_series(max_limit, N_show);
    }

    public unsafe double[] get_amed(int N_show)
    {
        return get_series(amed, N_show);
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
        this.d22 = optim_param == null ? new double[] { dm[1] } : Module1.candidates(this.d22_int[i], optim_param[1]);
        this.d33 = optim_param == null ? new double[] { dm[2] } : Module1.candidates(this.d33_int[i], optim_param[2]);
        double[] a_diff = Module1.diff(a);
        double nom_max;
        std.basic_string window_text;
        Module1.String_to_string(window, &window_text);
        fixed (double* pa = a, pd = a_diff, pm = dm, p22 = this.d22, p33 = this.d33)
        fixed (int* p11 = this.d11)
        {
            Module1.stoploss_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, pm, pm + 1, pm + 2, this.min_limit, this.max_limit, this.amed, this.lock_limit);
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

    public void set_t0(int t0_val, int M_val)
    {
        t0[M_val - 1] = t0_val;
    }

    public void set_dmax(double v, int i, int j)
    {
        dmax[i][j] = v;
    }

    /// <summary>
    /// Exchanges rows i and j in every parallel array. delay, N and t0 are swapped here through
    /// temp.
    /// </summary>
    public void swap(int i, int j)
    {
        Module1.swap_func(d11_int, i, j);
        Module1.swap_func(d22_int, i, j);
        Module1.swap_func(d33_int, i, j);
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
