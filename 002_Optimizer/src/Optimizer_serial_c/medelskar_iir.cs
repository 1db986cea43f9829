/*
 * Holds the tunable parameter sets of an adaptive moving-average-convergence indicator, one set
 * per item, together with native buffers of optimized choices and two averages for display. Item
 * data is kept in parallel arrays indexed alike, and `add_item`, `remove_item` and `swap` must
 * therefore touch all of them together. Unlike the modified variant, each item has three parameter
 * ranges, the first of them fractional (double), and three `dmax` values. `init` must run before
 * `add_item`, since new items copy its defaults, and `M` (1-based) selects the item that the
 * getters and `set_N` act on.
 */
using System;

namespace Optimizer_serial_c
{
    [Serializable]
    public class medelskar_iir
    {
        /// <summary>
        /// Defaults for the three `dmax` entries of a new item. They remain 0 until `init` assigns
        /// 0.5, 101 and 5.
        /// </summary>
        public double dmax_def_0;
        public double dmax_def_1;
        public double dmax_def_2;

        /// <summary>
        /// Per-item [low, high] range. It is double so a fractional fast factor such as 0.5 to 2.0
        /// fits, while the other two ranges are int.
        /// </summary>
        public double[][] d11_int;
        public int[][] d22_int;
        public int[][] d33_int;

        public double[] d11_int_def;
        public int[] d22_int_def;
        public int[] d33_int_def;

        public string name_long;
        public string name_short;
        public string[] parameters;

        /// <summary>
        /// Per-item values that are only reordered or removed here. New items start at 0 because
        /// `Array.Resize` fills in defaults.
        /// </summary>
        public int[] delay;

        private int N_def;
        private int t0_def;

        /// <summary>
        /// Current item number counted from 1. Index `M - 1` must be valid in `N` and `t0` before
        /// any getter that uses it.
        /// </summary>
        private int M;
        private int[] N;
        private int[] t0;
        private double[] d11;
        private int[] d22;
        private int[] d33;
        private double[][] dmax;

        /// <summary>
        /// Native buffers are not serialized, so a deserialized object does not carry them over.
        /// </summary>
        [NonSerialized]
        private unsafe double* amed1;
        [NonSerialized]
        private unsafe double* amed2;
        [NonSerialized]
        private unsafe int* optim_choice;


        /// <summary>
        /// Creates an empty item list. The `N` argument fixes the byte sizes of all three native
        /// buffers for the object's lifetime.
        /// </summary>
        public unsafe medelskar_iir(int N, int M, int M2, int t0)
        {
            this.name_long = "MACD - Adaptive";
            this.name_short = "MACD-Adapt";

            this.N_def = N;
            this.t0_def = t0;

            this.M = M;

            this.N = new int[0];
            this.t0 = new int[0];
            this.delay = new int[0];

            this.d11_int = new double[0][];
            this.d22_int = new int[0][];
            this.d33_int = new int[0][];
            this.dmax = new double[0][];

            this.d11_int_def = new double[2];
            this.d22_int_def = new int[2];
            this.d33_int_def = new int[2];
            this.d11 = new double[1];
            this.d22 = new int[1];
            this.d33 = new int[1];

            this.parameters = new string[3];


            // Each int takes four bytes. Values above 0x3FFFFFFF, including negatives cast to
            // uint, would overflow `N << 2`, so the size is clamped to `uint.MaxValue`. For
            // example, N = 500 gives 2000 bytes.
            uint optim_size = (uint)N <= 0x3FFFFFFFu ? (uint)(N << 2) : uint.MaxValue;
            this.optim_choice = (int*)Module1.OperatorNewArray(optim_size);

            // Each double takes eight bytes, so the clamp limit is 0x1FFFFFFF.
            uint amed1_size = (uint)N_def <= 0x1FFFFFFFu ? (uint)(N_def << 3) : uint.MaxValue;
            this.amed1 = (double*)Module1.OperatorNewArray(amed1_size);

            uint amed2_size = (uint)N_def <= 0x1FFFFFFFu ? (uint)(N_def << 3) : uint.MaxValue;
            this.amed2 = (double*)Module1.OperatorNewArray(amed2_size);
        }



        /// <summary>
        /// Sets defaults and labels only. Existing items and buffer sizes stay as they were.
        /// </summary>
        public void init(int N_def, int t0_def)
        {
            this.N_def = N_def;
            this.t0_def = t0_def;

            dmax_def_0 = 0.5;
            dmax_def_1 = 101.0d;
            dmax_def_2 = 5.0d;

            d11_int_def[0] = 0.5;
            d11_int_def[1] = 2.0d;

            d22_int_def[0] = 1;
            d22_int_def[1] = 110;

            d33_int_def[0] = 2;
            d33_int_def[1] = 130;

            parameters[0] = "Fast factor, OptAMA";
            parameters[1] = "OptAMA Period Length";
            parameters[2] = "Exponential MA Period Length";
        }





        /// <summary>
        /// Removes the index from all seven per-item arrays. `M` is left as is and may afterwards
        /// be out of range.
        /// </summary>
        public void remove_item(int index)
        {
            this.d11_int = Module1.RemoveAt(d11_int, index);
            this.d22_int = Module1.RemoveAt(d22_int, index);
            this.d33_int = Module1.RemoveAt(d33_int, index);
            this.dmax = Module1.RemoveAt(dmax, index);

            this.N = Module1.RemoveAt(N, index);
            this.t0 = Module1.RemoveAt(t0, index);
            this.delay = Module1.RemoveAt(delay, index);

        }



        /// <summary>
        /// The new length is derived from `d11_int` alone, which assumes all per-item arrays share
        /// its length.
        /// </summary>
        public void add_item()
        {
            int len = d11_int.Length + 1;

            Array.Resize(ref d11_int, len);
            Array.Resize(ref d22_int, len);
            Array.Resize(ref d33_int, len);

            Array.Resize(ref dmax, len);

            Array.Resize(ref N, len);
            Array.Resize(ref t0, len);
            Array.Resize(ref delay, len);


            int j = len - 1;
            d11_int[j] = new double[2];
            d22_int[j] = new int[2];
            d33_int[j] = new int[2];

            // Three entries here, against two in the modified variant, one per `dmax_def_*` value.
            dmax[j] = new double[3];

            d11_int[j][0] = d11_int_def[0];
            d11_int[j][1] = d11_int_def[1];

            d22_int[j][0] = d22_int_def[0];
            d22_int[j][1] = d22_int_def[1];

            d33_int[j][0] = d33_int_def[0];
            d33_int[j][1] = d33_int_def[1];

            dmax[j][0] = dmax_def_0;
            dmax[j][1] = dmax_def_1;
            dmax[j][2] = dmax_def_2;

            N[j] = N_def;
            t0[j] = t0_def;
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
        /// The window starts at `t0 - 2` and spans `N_show - t0 + 2` elements, ending at `N_show -
        /// 1`. For t0 = 30 and N_show = 100, it covers indices 28 to 99, which is 72 values. If t0
        /// is below 2, the read starts before the buffer.
        /// </summary>
        public unsafe int[] get_optim_choice(int N_show)
        {
            int _t0 = t0[M - 1];

            int t0_length = N_show - _t0 + 2;

            int* ptr_optim_choice = optim_choice + (_t0 - 2);

            int[] ar = new int[t0_length];

            for (int i = 0; i < t0_length; i++)
            {
                ar[i] = ptr_optim_choice[i];
            }

            return ar;
        }



        /// <summary>
        /// Copies `N_show` averages out of native memory, then slices from `t0 - 2`, giving the
        /// same window as `get_optim_choice`.
        /// </summary>
        public unsafe double[] get_amed1(int N_show)
        {
            double[] _amed1 = new double[N_show];

            Module1.arraycopy(amed1, _amed1, N_show);

            int _t0 = t0[M - 1];

            int t0_length = N_show - _t0 + 2;

            var returnValue = new double[t0_length];

            Array.Copy(_amed1, _t0 - 2, returnValue, 0, t0_length);

            return returnValue;
        }


        public unsafe double[] get_amed2(int N_show)
        {
            double[] _amed2 = new double[N_show];

            Module1.arraycopy(amed2, _amed2, N_show);

            int _t0 = t0[M - 1];

            int t0_length = N_show - _t0 + 2;

            var returnValue = new double[t0_length];

            Array.Copy(_amed2, _t0 - 2, returnValue, 0, t0_length);

            return returnValue;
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
            this.d11 = optim_param == null ? new double[] { dm[0] } : Module1.candidates(this.d11_int[i], optim_param[0]);
            this.d22 = optim_param == null ? new int[] { (int)Math.Round(dm[1]) } : Module1.candidates(this.d22_int[i], optim_param[1]);
            this.d33 = optim_param == null ? new int[] { (int)Math.Round(dm[2]) } : Module1.candidates(this.d33_int[i], optim_param[2]);
            double[] a_diff = Module1.diff(a);
            double nom_max;
            std.basic_string window_text;
            Module1.String_to_string(window, &window_text);
            fixed (double* pa = a, pd = a_diff, pm = dm, p11 = this.d11)
            fixed (int* p22 = this.d22, p33 = this.d33)
            {
                Module1.medelskar_iir_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, pm, pm + 1, pm + 2, this.amed1, this.amed2);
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
        /// Targets the item given by the 1-based `M_val`, not the current `M`.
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
        /// Keeps all per-item arrays aligned by swapping each of them. The current `M` is not
        /// remapped.
        /// </summary>
        public void swap(int i, int j)
        {
            Module1.swap_func(d11_int, i, j);
            Module1.swap_func(d22_int, i, j);
            Module1.swap_func(d33_int, i, j);
            Module1.swap_func(dmax, i, j);

            int[] arDelay = delay;
            int dummy1 = arDelay[i];
            arDelay[i] = arDelay[j];
            arDelay[j] = dummy1;

            int[] arN = N;
            int dummy2 = arN[i];
            arN[i] = arN[j];
            arN[j] = dummy2;

            int[] arT0 = t0;
            int dummy3 = arT0[i];
            arT0[i] = arT0[j];
            arT0[j] = dummy3;
        }
    }
}
