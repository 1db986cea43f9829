/*
 * Keeps, for each analysed item, the settings of the adaptive momentum method in parallel arrays
 * that grow, shrink and swap together, plus three native result buffers. A caller runs the
 * constructor, then init to load the defaults, then add_item once per item. remove_item and swap
 * keep every per-item array at the same length and order. M picks the current item as a 1-based
 * position. The getters copy the native buffers from index t0 - 2 of that item onward into managed
 * arrays.
 */
using System;

namespace Optimizer
{
    [Serializable()]
    public class momentum_iir
    {
        /// <summary>
        /// Defaults that add_item copies into the three dmax slots of each new item; they are zero
        /// until init sets them.
        /// </summary>
        public double dmax_def_0;
        public double dmax_def_1;
        public double dmax_def_2;

        /// <summary>
        /// Per-item pairs: add_item gives each item a two-element array copied from the matching
        /// _def array, so index 0 and index 1 mirror d11_int_def[0] and d11_int_def[1] at the time
        /// the item was added.
        /// </summary>
        public int[][] d11_int;
        public double[][] d22_int;
        public int[][] d33_int;
        public int[] d11_int_def;
        public double[] d22_int_def;
        public int[] d33_int_def;

        public string name_long;
        public string name_short;
        public string[] parameters;

        /// <summary>
        /// One entry per item, kept in step with N and t0 by add_item, remove_item and swap;
        /// add_item leaves new entries at zero.
        /// </summary>
        public int[] delay;

        /// <summary>
        /// add_item copies N_def and t0_def into a new item's N and t0.
        /// </summary>
        int N_def, t0_def;
        int M; //Gewähltes charakteristisches
        int[] N, t0;

        int[] d11, d33;
        double[] d22;

        /// <summary>
        /// Each row holds three values, filled by add_item from dmax_def_0..2 and reached through
        /// get_dmax and set_dmax with row = item (0-based) and column = 0..2.
        /// </summary>
        double[][] dmax; //Array für alle Parameter je Item

        /// <summary>
        /// These native buffers are excluded from serialization, so only the constructor ever sets
        /// these pointers.
        /// </summary>
        [NonSerialized()]
        unsafe double* mom_osc;
        [NonSerialized()]
        unsafe int* optim_choice;
        [NonSerialized()]
        unsafe double* amed;

        public unsafe momentum_iir(int N, int M, int M2, int t0)
        {
            name_long = "Momentum - Adaptiv";
            name_short = "Momentum-Adapt";

            this.N_def = N;
            this.t0_def = t0;
            this.M = M;
            this.N = new int[0]; //Länge des x-Vector
            this.t0 = new int[0];
            this.delay = new int[0];
            
            this.d11_int = new int[0][];
            this.d22_int = new double[0][];
            this.d33_int = new int[0][];

            this.dmax = new double[0][]; //Dynamischer Array für 1. Zeile: Methodenname und 2. Zeile: Parameter-Array

            this.d11_int_def = new int[2];
            this.d22_int_def = new double[2];
            this.d33_int_def = new int[2];

            this.d11 = new int[1];
            this.d22 = new double[1];
            this.d33 = new int[1];

            this.parameters = new string[3];

            // Byte counts use uint arithmetic. An N whose byte count would not fit in a uint, or a
            // negative N (which turns into a huge uint), requests uint.MaxValue instead. The
            // limits are uint.MaxValue / 4 and uint.MaxValue / 8, so for N = 1000 this requests
            // 4000 bytes here and 8000 for each double buffer.
            optim_choice = (int*)Module1.OperatorNewArray((uint)N <= 1073741823u ? (uint)(N * sizeof(int)) : uint.MaxValue);
            mom_osc = (double*)Module1.OperatorNewArray((uint)N_def <= 536870911u ? (uint)(N_def * sizeof(double)) : uint.MaxValue);
            amed = (double*)Module1.OperatorNewArray((uint)N_def <= 536870911u ? (uint)(N_def * sizeof(double)) : uint.MaxValue);
        }
        /// <summary>
        /// Must run before add_item, because add_item copies the defaults set here. Replacing N_def
        /// and t0_def only affects items added afterwards.
        /// </summary>
        public void init(int N_def, int t0_def)
        {
            this.N_def = N_def;
            this.t0_def = t0_def; //preroll and delay for OptAMA and Momentum

            this.dmax_def_0 = 62;
            this.dmax_def_1 = 2.03937785797864;
            this.dmax_def_2 = 6;

            this.d11_int_def[0] = 20;
            this.d11_int_def[1] = 120; //Upper Limit OptAMA

            this.d22_int_def[0] = 1;
            this.d22_int_def[1] = 15; //Upper Limit Beta Factor

            this.d33_int_def[0] = 1;
            this.d33_int_def[1] = 70; //Upper Limit MomentumDelay

            this.parameters[0] = "Upper Limit of OptAMA";
            this.parameters[1] = "Lower Limit of OptAMA";
            this.parameters[2] = "Momentum Time Delay";
        }
        /// <summary>
        /// Removes position index from every per-item array by copying the parts before and after
        /// it into arrays one shorter. index must be in 0..Length-1, and all arrays must share one
        /// length. Example: with 4 items and index 1, old entries 0, 2 and 3 end up at 0, 1 and 2.
        /// M is not changed.
        /// </summary>
        public void remove_item(int index)
        {
            int[][] tmp1 = new int[d11_int.Length - 1][];
            Array.Copy(d11_int, 0, tmp1, 0, index);
            Array.Copy(d11_int, index + 1, tmp1, index, d11_int.Length - 1 - index);
            d11_int = tmp1;

            double[][] tmp2 = new double[d22_int.Length - 1][];
            Array.Copy(d22_int, 0, tmp2, 0, index);
            Array.Copy(d22_int, index + 1, tmp2, index, d22_int.Length - 1 - index);
            d22_int = tmp2;

            int[][] tmp3 = new int[d33_int.Length - 1][];
            Array.Copy(d33_int, 0, tmp3, 0, index);
            Array.Copy(d33_int, index + 1, tmp3, index, d33_int.Length - 1 - index);
            d33_int = tmp3;

            double[][] tmp4 = new double[dmax.Length - 1][];
            Array.Copy(dmax, 0, tmp4, 0, index);
            Array.Copy(dmax, index + 1, tmp4, index, dmax.Length - 1 - index);
            dmax = tmp4;

            int[] tmp5 = new int[N.Length - 1];
            Array.Copy(N, 0, tmp5, 0, index);
            Array.Copy(N, index + 1, tmp5, index, N.Length - 1 - index);
            N = tmp5;

            int[] tmp6 = new int[t0.Length - 1];
            Array.Copy(t0, 0, tmp6, 0, index);
            Array.Copy(t0, index + 1, tmp6, index, t0.Length - 1 - index);
            t0 = tmp6;

            int[] tmp7 = new int[delay.Length - 1];
            Array.Copy(delay, 0, tmp7, 0, index);
            Array.Copy(delay, index + 1, tmp7, index, delay.Length - 1 - index);
            delay = tmp7;
        } 
        /// <summary>
        /// Appends one item with default settings to every per-item array. The new position is
        /// taken from d11_int, which is valid because all arrays grow together.
        /// </summary>
        public void add_item()
        {
            int i;
            Array.Resize(ref d11_int, d11_int.Length + 1);
            Array.Resize(ref d22_int, d22_int.Length + 1);
            Array.Resize(ref d33_int, d33_int.Length + 1);
            Array.Resize(ref dmax, dmax.Length + 1);
            Array.Resize(ref N, N.Length + 1);
            Array.Resize(ref t0, t0.Length + 1);
            Array.Resize(ref delay, delay.Length + 1);

            i = d11_int.Length - 1;

            d11_int[i] = new int[2];
            d22_int[i] = new double[2];
            d33_int[i] = new int[2];
            dmax[i] = new double[3];

            d11_int[i][0] = d11_int_def[0];
            d11_int[i][1] = d11_int_def[1];
            d22_int[i][0] = d22_int_def[0];
            d22_int[i][1] = d22_int_def[1];
            d33_int[i][0] = d33_int_def[0];
            d33_int[i][1] = d33_int_def[1];
            dmax[i][0] = dmax_def_0;
            dmax[i][1] = dmax_def_1;
            dmax[i][2] = dmax_def_2;

            N[i] = N_def;
            t0[i] = t0_def;
        }

        /// <summary>
        /// M is 1-based, so M = 1 reads the first item; M must be between 1 and the item count.
        /// </summary>
        public int get_N() { return N[M - 1]; }
        public int get_M() { return M; }
        public int get_t0() { return (t0[M - 1]); }

        public double get_dmax(int i, int j) { return dmax[i][j]; }

        public double[][] get_dmax_whole() { return dmax; }

        /// <summary>
        /// Returns the native choices from offset t0 - 2 of the current item up to index N_show -
        /// 1. Example: t0 = 50 and N_show = 300 give siz = 252 and copy elements 48..299. N_show
        /// must not exceed the buffer length, and t0 must be at least 2.
        /// </summary>
        public unsafe int[] get_optim_choice(int N_show)
        {
            int i, start = t0[M - 1], siz = N_show - start + 2;
            int* ptr;
            int[] tmp;

            ptr = optim_choice + (start - 2);
            tmp = new int[siz];
            for (i = 0; i < siz; i++)
            {
                tmp[i] = *ptr;
                ptr++;
            }
            return tmp;
        }
        /// <summary>
        /// Copies the first N_show values out of the native buffer, then keeps the same window as
        /// get_optim_choice: siz = N_show - t0 + 2 values starting at index t0 - 2.
        /// </summary>
        public unsafe double[] get_mom_osc(int N_show)
        {
            double[] tmp1 = new double[N_show], tmp2;
            Module1.arraycopy(mom_osc, tmp1, N_show);
            int start = t0[M - 1], siz = N_show - start + 2;
            tmp2 = new double[siz];
            Array.Copy(tmp1, start - 2, tmp2, 0, siz);
            return tmp2;
        }
        /// <summary>
        /// Same window as get_mom_osc, applied to amed.
        /// </summary>
        public unsafe double[] get_amed(int N_show)
        {
            double[] tmp1 = new double[N_show], tmp2;
            Module1.arraycopy(amed, tmp1, N_show);
            int start = t0[M - 1], siz = N_show - start + 2;
            tmp2 = new double[siz];
            Array.Copy(tmp1, start - 2, tmp2, 0, siz);
            return tmp2;
        }

        /// <summary>
        /// Optimizes the current item (M) on the prices a with the native routine: the candidate
        /// values run from each range with optim_param[k] steps (only the current dmax values when
        /// optim_param is null), the winners go to dmax and the series getters return what the
        /// routine wrote. Returns the end value of 1.0 invested on day t0.
        /// </summary>
        public unsafe double optimize(double[] a, string window, bool start_condition, double courtage, bool robopt, bool robpar, int[] optim_param)
        {
            int i = this.M - 1;
            double[] dm = this.dmax[i];
            this.d11 = optim_param == null ? new int[] { (int)Math.Round(dm[0]) } : Module1.candidates(this.d11_int[i], optim_param[0]);
            this.d22 = optim_param == null ? new double[] { dm[1] } : Module1.candidates(this.d22_int[i], optim_param[1]);
            this.d33 = optim_param == null ? new int[] { (int)Math.Round(dm[2]) } : Module1.candidates(this.d33_int[i], optim_param[2]);
            double[] a_diff = Module1.diff(a);
            double nom_max;
            std.basic_string window_text;
            Module1.String_to_string(window, &window_text);
            fixed (double* pa = a, pd = a_diff, pm = dm, p22 = this.d22)
            fixed (int* p11 = this.d11, p33 = this.d33)
            {
                Module1.momentum_iir_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, pm, pm + 1, pm + 2, this.mom_osc, this.amed);
            }
            return nom_max;
        }

        public void set_N(int N_val) { N[M - 1] = N_val; }
        public void set_M(int M_val) { M = M_val; }
        /// <summary>
        /// Unlike set_N, this takes the 1-based item explicitly instead of using M.
        /// </summary>
        public void set_t0(int t0_val, int M_val) { t0[M_val - 1] = t0_val; }

        public void set_dmax(double v, int i, int j) { dmax[i][j] = v; }

        /// <summary>
        /// Exchanges items i and j (0-based) in every per-item array so that their settings stay
        /// aligned. M is not adjusted, so the selected position now holds the other item.
        /// </summary>
        public void swap(int i, int j)
        {
            Module1.swap_func(d11_int, i, j);
            Module1.swap_func(d22_int, i, j);
            Module1.swap_func(d33_int, i, j);
            Module1.swap_func(dmax, i, j);
            int[] tmp1 = delay;
            int tmp;

            tmp = tmp1[i];
            tmp1[i] = tmp1[j];
            tmp1[j] = tmp;

            int[] tmp2 = N;
            tmp = tmp2[i];
            tmp2[i] = tmp2[j];
            tmp2[j] = tmp;

            int[] tmp3 = t0;
            tmp = tmp3[i];
            tmp3[i] = tmp3[j];
            tmp3[j] = tmp;
        }
    }
}
