/*
 * Stores the tunable parameter sets of a modified moving-average-convergence indicator, one set
 * per item, and exposes native result buffers for display. Per-item data lives in parallel arrays
 * (`d11_int`, `d22_int`, `dmax`, `N`, `t0`, `delay`) that must always be resized, trimmed and
 * swapped together so one index means the same item in each. `M` is a 1-based pointer to the
 * current item and is used by the getters and `set_N`. Call `init` before `add_item`, because new
 * items copy the defaults that `init` fills in.
 */
using System;

namespace Optimizer_serial_c
{
    [Serializable]
    public class medelskar
    {
        /// <summary>
        /// Defaults copied into `dmax[j][0]` and `dmax[j][1]` by `add_item`; they stay 0 until
        /// `init` sets them to 58 and 150.
        /// </summary>
        public double dmax_def_0;
        public double dmax_def_1;

        /// <summary>
        /// One two-element row per item holding a low and a high bound, copied from `d11_int_def`
        /// and `d22_int_def` when the item is added.
        /// </summary>
        public int[][]      d11_int;
        public int[][]      d22_int;

        public int[]        d11_int_def;
        public int[]        d22_int_def;

        public string       name_long;
        public string       name_short;
        public string[]     parameters;

        /// <summary>
        /// One entry per item. No method here writes it, so a newly added item keeps the 0 that
        /// `Array.Resize` fills in.
        /// </summary>
        public int[]        delay;

        private int         N_def;
        private int         t0_def;

        /// <summary>
        /// 1-based number of the current item. It must lie between 1 and the item count before
        /// `get_N`, `get_t0`, `set_N` or the buffer getters run.
        /// </summary>
        private int         M;
        private int[]       N;
        private int[]       t0;
        private int[]       d11;
        private int[]       d22;
        private double[][]  dmax;

        /// <summary>
        /// Native buffers are excluded from serialization, so a deserialized instance does not
        /// carry them over.
        /// </summary>
        [NonSerialized]
        private unsafe double*  amed1;
        [NonSerialized]
        private unsafe double*  amed2;
        [NonSerialized]
        private unsafe int*     optim_choice;


        /// <summary>
        /// Starts with no items. `N` sizes `optim_choice` and `N_def` sizes the two average
        /// buffers; later `init` calls do not resize them.
        /// </summary>
        public unsafe medelskar(int N, int M, int M2, int t0)
        {
            this.name_long      = "MACD - Modified";
            this.name_short     = "MACD-Modified";

            this.N_def          = N;
            this.t0_def         = t0;

            this.M              = M;

            this.N              = new int[0];
            this.t0             = new int[0];
            this.delay          = new int[0];

            this.d11_int        = new int[0][];
            this.d22_int        = new int[0][];
            this.dmax           = new double[0][];

            this.d11_int_def    = new int[2];
            this.d22_int_def    = new int[2];
            this.d11            = new int[1];
            this.d22            = new int[1];

            this.parameters     = new string[2];

            // Four bytes per int. Any count above 0x3FFFFFFF, including a negative `N` cast to
            // uint, would overflow the shift, so the size is clamped to `uint.MaxValue`. For
            // example, N = 1000 requests 4000 bytes.
            uint optim_size     = (uint)N <= 0x3FFFFFFFu ? (uint)(N << 2) : uint.MaxValue;
            this.optim_choice   = (int*)Module1.OperatorNewArray(optim_size);

            uint amed1_size     = (uint)N_def <= 0x1FFFFFFFu ? (uint)(N_def << 3) : uint.MaxValue;
            this.amed1          = (double*)Module1.OperatorNewArray(amed1_size);

            uint amed2_size     = (uint)N_def <= 0x1FFFFFFFu ? (uint)(N_def << 3) : uint.MaxValue;
            this.amed2          = (double*)Module1.OperatorNewArray(amed2_size);
        }



        /// <summary>
        /// Resets only the defaults and the parameter labels. Items that already exist keep their
        /// values.
        /// </summary>
        public void init(int N_def, int t0_def)
        {
            this.N_def         = N_def;
            this.t0_def        = t0_def;

            dmax_def_0         = 58.0d;
            dmax_def_1         = 150.0d;

            d11_int_def[0] = 1;
            d11_int_def[1] = 70;

            d22_int_def[0] = 5;
            d22_int_def[1] = 150;

            parameters[0]   = "Exponential Moving Average";
            parameters[1]   = "Hanning-filtered Moving Average";
        }





        /// <summary>
        /// Drops the same index from every per-item array. `M` is not adjusted, so it may then
        /// point past the end or at a different item.
        /// </summary>
        public void remove_item(int index)
        {
            this.d11_int = Module1.RemoveAt(d11_int, index);
            this.d22_int = Module1.RemoveAt(d22_int, index);
            this.dmax = Module1.RemoveAt(dmax, index);

            this.N      = Module1.RemoveAt(N, index);
            this.t0     = Module1.RemoveAt(t0, index);
            this.delay   = Module1.RemoveAt(delay, index);

        }



        /// <summary>
        /// The new length comes from `d11_int`, which relies on every per-item array having the
        /// same length.
        /// </summary>
        public void add_item()
        {
            int len = d11_int.Length + 1;

            Array.Resize(ref d11_int, len);
            Array.Resize(ref d22_int, len);

            Array.Resize(ref dmax, len);

            Array.Resize(ref N, len);
            Array.Resize(ref t0, len);
            Array.Resize(ref delay, len);


            int j = len - 1;
            d11_int[j] = new int[2];
            d22_int[j] = new int[2];

            dmax[j] = new double[2];

            d11_int[j][0] = d11_int_def[0];
            d11_int[j][1] = d11_int_def[1];

            d22_int[j][0] = d22_int_def[0];
            d22_int[j][1] = d22_int_def[1];

            dmax[j][0] = dmax_def_0;
            dmax[j][1] = dmax_def_1;

            N[j] = N_def;
            t0[j] = t0_def;
        }




        /// <summary>
        /// Reads the current item, so item 1 is at index 0.
        /// </summary>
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
            return t0[M-1];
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
        /// Returns the slice starting at `t0 - 2` with length `N_show - t0 + 2`, which ends at
        /// index `N_show - 1`. For example, t0 = 50 and N_show = 200 give indices 48 to 199, which
        /// is 152 values. This requires t0 ≥ 2 and `N_show` within the buffer.
        /// </summary>
        public unsafe int[] get_optim_choice(int N_show)
        {
            int _t0       = t0[M - 1];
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
        /// Copies the first `N_show` averages into a managed array, then trims it to the same
        /// window as `get_optim_choice`.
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
            this.d11 = optim_param == null ? new int[] { (int)Math.Round(dm[0]) } : Module1.candidates(this.d11_int[i], optim_param[0]);
            this.d22 = optim_param == null ? new int[] { (int)Math.Round(dm[1]) } : Module1.candidates(this.d22_int[i], optim_param[1]);
            double[] a_diff = Module1.diff(a);
            double nom_max;
            std.basic_string window_text;
            Module1.String_to_string(window, &window_text);
            fixed (double* pa = a, pd = a_diff, pm = dm)
            fixed (int* p11 = this.d11, p22 = this.d22)
            {
                Module1.medelskar_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, pm, pm + 1, this.amed1, this.amed2);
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
        /// Unlike `set_N`, this takes the 1-based item number explicitly instead of using `M`.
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
        /// Swaps every per-item array so they stay aligned. `M` is unchanged, so it now refers to
        /// whatever item sits at that position.
        /// </summary>
        public void swap(int i, int j)
        {
            Module1.swap_func(d11_int, i, j);
            Module1.swap_func(d22_int, i, j);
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
