/*
 * Keeps a growing list of parameter sets for a parabolic SAR indicator. Each set owns a bound pair
 * for each of four parameters, four dmax values, a length N, a start index t0 and a delay, all
 * stored in parallel arrays that share one index. Calls must run in order: constructor, then init
 * to set the defaults, then add_item once per set. remove_item and swap keep every array aligned.
 * M is a one-based pointer to the active set; get_N, get_t0 and the window getters read it to cut
 * the SAR, amed and optim_choice buffers down to the shown part of the history.
 */
using System;
using System.Diagnostics.CodeAnalysis;

[Serializable()]
public class parabolic
{
    /// <summary>
    /// Defaults that add_item copies into the four dmax columns of a new set; they stay zero until
    /// init runs.
    /// </summary>
    public double dmax_def_0, dmax_def_1, dmax_def_2, dmax_def_3;
    // limits
    public int[][] d11_int;
    /// <summary>
    /// Per-set bound pairs indexed [set][0 or 1]; init gives index 0 the smaller default and index
    /// 1 the larger. Only d11_int holds whole numbers; the other three hold doubles.
    /// </summary>
    public double[][] d22_int;
    public double[][] d33_int;
    public double[][] d44_int;

    // default limits
    public int[] d11_int_def;
    /// <summary>
    /// Default bound pairs copied into each new set; a set added before init gets zeros here.
    /// </summary>
    public double[] d22_int_def;
    public double[] d33_int_def;
    public double[] d44_int_def;

    public string name_long, name_short;

    /// <summary>
    /// Four labels filled by init; they stay null until then.
    /// </summary>
    public string[] parameters;

    /// <summary>
    /// Per-set delay, moved along by remove_item and swap; add_item grows it but leaves the new
    /// entry at zero.
    /// </summary>
    public int[] delay;


    private int N_def, t0_def;

    /// <summary>
    /// One-based index of the active set. The getters and set_N use entry M - 1, so M must be
    /// between 1 and the number of sets; for example, M = 1 reads N[0].
    /// </summary>
    private int M;

    private int[] N;  // total length
    private int[] t0;
    int[] d11;
    double[] d22;
    double[] d33;
    double[] d44;
    double[][] dmax;

    /// <summary>
    /// The native buffers are not serialized, so after deserialization SAR, amed and optim_choice
    /// are null pointers.
    /// </summary>
    [NonSerialized]
    unsafe double* SAR;

    [NonSerialized]
    unsafe double* amed;

    [NonSerialized]
    unsafe int* optim_choice;


    /// <summary>
    /// The per-set arrays start empty, so no set exists before add_item runs. N becomes N_def.
    /// optim_choice gets a request of N * 4 bytes, one int per step, and SAR and amed get N * 8
    /// bytes each, one double per step.
    /// </summary>
    public unsafe parabolic(int N, int M, int M2, int t0)
    {
        this.name_long = "Parabolic SAR";
        this.name_short = "Parabolic";

        this.N_def = N;
        this.t0_def = t0;
        this.M = M;

        // initialize
        this.N = new int[0];
        this.t0 = new int[0];
        this.delay = new int[0];
        this.d11_int = new int[0][];
        this.d22_int = new double[0][];
        this.d33_int = new double[0][];
        this.d44_int = new double[0][];
        this.dmax = new double[0][];
        this.d11_int_def = new int[2];
        this.d22_int_def = new double[2];
        this.d33_int_def = new double[2];
        this.d44_int_def = new double[2];
        this.d11 = new int[1];
        this.d22 = new double[1];
        this.d33 = new double[1];
        this.d44 = new double[1];
        this.parameters = new string[4];

        //other stuff
        this.optim_choice = (int*)Module1.OperatorNewArray((uint)N * 4);

        // N_def equals the N argument at this point, so both double buffers match optim_choice in
        // element count.
        this.SAR = (double*)Module1.OperatorNewArray((uint)N_def * 8);
        this.amed = (double*)Module1.OperatorNewArray((uint)N_def * 8);
    }

    /// <summary>
    /// Resets N_def and t0_def, which only sets added later pick up, and fills the default bounds,
    /// dmax values and labels.
    /// </summary>
    public void init(int N_def, int t0_def)
    {
        this.N_def = N_def;
        this.t0_def = t0_def;

        this.dmax_def_0 = 6.0;
        this.dmax_def_1 = 0.001;
        this.dmax_def_2 = 0.01;
        this.dmax_def_3 = 0.01;

        this.d11_int_def[0] = 1;
        this.d11_int_def[1] = 30;
        this.d22_int_def[0] = 0.001;
        this.d22_int_def[1] = 0.04;
        this.d33_int_def[0] = 0.005;
        this.d33_int_def[1] = 0.04;
        this.d44_int_def[0] = 0.01;
        this.d44_int_def[1] = 0.3;
        this.parameters[0] = "OptAMA (adaptive MA)";
        this.parameters[1] = "Initial acceleration";
        this.parameters[2] = "Acceleration Step";
        this.parameters[3] = "Max Acceleration";


    }

    /// <summary>
    /// Removes the set at a zero-based index from every per-set array by copying the entries before
    /// it and after it into arrays one shorter. Example: with four sets and index 0, entries 1 to 3
    /// move to 0 to 2. A bad index makes Array.Copy throw, and with no sets the negative length
    /// makes the allocation throw. M is not adjusted here.
    /// </summary>
    public void remove_item(int index)
    {
        // Only the outer array is rebuilt; the inner bound arrays are carried over by reference.
        int[][] d11_int_new = new int[this.d11_int.Length - 1][];
        // copy partly
        Array.Copy(this.d11_int, 0, d11_int_new, 0, index);
        // copy partly
        Array.Copy(this.d11_int, index + 1, d11_int_new, index, this.d11_int.Length - index - 1);
        // finished with resizing
        this.d11_int = d11_int_new;
        double[][] d22_int_new = new double[this.d22_int.Length - 1][];
        // copy partly
        Array.Copy(this.d22_int, 0, d22_int_new, 0, index);
        // copy partly
        Array.Copy(this.d22_int, index + 1, d22_int_new, index, this.d22_int.Length - index - 1);
        // finished with resizing
        this.d22_int = d22_int_new;

        double[][] d33_int_new = new double[this.d33_int.Length - 1][];
        // copy partly
        Array.Copy(this.d33_int, 0, d33_int_new, 0, index);
        // copy partly
        Array.Copy(this.d33_int, index + 1, d33_int_new, index, this.d33_int.Length - index - 1);
        // finished with resizing
        this.d33_int = d33_int_new;

        double[][] d44_int_new = new double[this.d44_int.Length - 1][];
        // copy partly
        Array.Copy(this.d44_int, 0, d44_int_new, 0, index);
        // copy partly
        Array.Copy(this.d44_int, index + 1, d44_int_new, index, this.d44_int.Length - index - 1);
        // finished with resizing
        this.d44_int = d44_int_new;

        double[][] dmax_new = new double[this.dmax.Length - 1][];
        // copy partly
        Array.Copy(this.dmax, 0, dmax_new, 0, index);
        // copy partly
        Array.Copy(this.dmax, index + 1, dmax_new, index, this.dmax.Length - index - 1);
        // finished with resizing
        this.dmax = dmax_new;

        int[] N_new = new int[this.N.Length - 1];
        // copy partly
        Array.Copy(this.N, 0, N_new, 0, index);
        // copy partly
        Array.Copy(this.N, index + 1, N_new, index, this.N.Length - index - 1);
        // finished with resizing
        this.N = N_new;

        int[] t0_new = new int[this.t0.Length - 1];
        // copy partly
        Array.Copy(this.t0, 0, t0_new, 0, index);
        // copy partly
        Array.Copy(this.t0, index + 1, t0_new, index, this.t0.Length - index - 1);
        // finished with resizing
        this.t0 = t0_new;

        int[] delay_new = new int[this.delay.Length - 1];
        // copy partly
        Array.Copy(this.delay, 0, delay_new, 0, index);
        // copy partly
        Array.Copy(this.delay, index + 1, delay_new, index, this.delay.Length - index - 1);
        // finished with resizing
        this.delay = delay_new;
    }
    /// <summary>
    /// Appends one set, whose zero-based index is the old count. Array.Resize keeps the existing
    /// entries; the new slot is null or zero until the lines below give it its own arrays and
    /// defaults.
    /// </summary>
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
        this.d22_int[this.d22_int.Length - 1] = new double[2];
        this.d33_int[this.d33_int.Length - 1] = new double[2];
        this.d44_int[this.d44_int.Length - 1] = new double[2];
        // Four dmax columns per set, reached as [set][column] through get_dmax and set_dmax.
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
        // delay has no default and stays zero for the new set.
        this.N[this.N.Length - 1] = this.N_def;
        this.t0[this.t0.Length - 1] = this.t0_def;
    }

    /// <summary>
    /// Returns N or t0 of the active set, entry M - 1.
    /// </summary>
    public int get_N() { return this.N[this.M - 1]; }
    public int get_M() { return this.M; }
    public int get_t0() { return this.t0[this.M - 1]; }

    /// <summary>
    /// i selects the zero-based set and j the column, 0 to 3. get_dmax_whole returns the live
    /// array, not a copy, so writes through it change this object.
    /// </summary>
    public double get_dmax(int i, int j) { return this.dmax[i][j]; }
    public double[][] get_dmax_whole() { return this.dmax; }


    /// <summary>
    /// Returns optim_choice from index t0 - 2 to N_show - 1, using the active set's t0. Example: t0
    /// = 5 and N_show = 50 give t0_int = 3 and 47 entries, buffer indices 3 to 49, matching get_SAR
    /// and get_amed.
    /// </summary>
    public unsafe int[] get_optim_choice(int N_show)
    {
        int t0_int = this.t0[this.M - 1] - 2;
        int N_new = N_show - t0_int;
        int[] ret = new int[N_new];

        for (int i = 0; i < N_new; i++)
            ret[i] = this.optim_choice[i + t0_int];

        return ret;
    }

    /// <summary>
    /// Copies the first N_show values of SAR into a managed array, then keeps indices t0 - 2
    /// through N_show - 1. Example: t0 = 5 and N_show = 50 give N_new = 47, starting at index 3. A
    /// t0 below 2 makes Array.Copy throw.
    /// </summary>
    public unsafe double[] get_SAR(int N_show)
    {
        // create temporary copy
        double[] ret = new double[N_show];
        Module1.arraycopy(this.SAR, ret, N_show);
        int t0_int = this.t0[this.M - 1];
        int N_new = N_show - t0_int + 2;
        double[] ret_short = new double[N_new];
        System.Array.Copy(ret, t0_int - 2, ret_short, 0, N_new);
        return ret_short;
    }
    /// <summary>
    /// Same window as get_SAR, taken from the amed buffer.
    /// </summary>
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
        this.d22 = optim_param == null ? new double[] { dm[1] } : Module1.candidates(this.d22_int[i], optim_param[1]);
        this.d33 = optim_param == null ? new double[] { dm[2] } : Module1.candidates(this.d33_int[i], optim_param[2]);
        this.d44 = optim_param == null ? new double[] { dm[3] } : Module1.candidates(this.d44_int[i], optim_param[3]);
        double[] a_diff = Module1.diff(a);
        double nom_max;
        std.basic_string window_text;
        Module1.String_to_string(window, &window_text);
        fixed (double* pa = a, pd = a_diff, pm = dm, p22 = this.d22, p33 = this.d33, p44 = this.d44)
        fixed (int* p11 = this.d11)
        {
            Module1.parabolic_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, p44, this.d44.Length, pm, pm + 1, pm + 2, pm + 3, this.SAR, this.amed);
        }
        return nom_max;
    }

    // used to adjust the length of the evaluation
    public void set_N(int N_val)
    {
        // Changes only the active set's length, entry M - 1.
        this.N[this.M - 1] = N_val;
    }

    /// <summary>
    /// No range check is done; later getters need 1 &lt;= M &lt;= number of sets.
    /// </summary>
    public void set_M(int M_val)
    {
        this.M = M_val;
    }
    /// <summary>
    /// Takes the target set as the one-based M_val instead of using M.
    /// </summary>
    public void set_t0(int t0_val, int M_val)
    {
        this.t0[M_val - 1] = t0_val;
    }

    public void set_dmax(double v, int i, int j)
    {
        this.dmax[i][j] = v;
    }

    /// <summary>
    /// Exchanges the sets at zero-based i and j in every per-set array, keeping each set's bounds,
    /// dmax, N, t0 and delay together. M stays the same, so it now points at whichever set moved
    /// into M - 1.
    /// </summary>
    public void swap(int i, int j)
    {
        // The jagged arrays go through Module1.swap_func; the flat int arrays are swapped inline
        // below.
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
