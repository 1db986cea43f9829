/*
 * Keeps, for each analysed item, the training settings of a group of neural networks and their
 * weights, alongside two native result buffers. The constructor, then init, then add_item per item
 * must run in that order, because add_item needs layerSize and the defaults set by init. All
 * per-item arrays (weight, dmax, N, t0, delay) must keep the same length, and remove_item and swap
 * change them together. Weights are first allocated as jagged arrays and then filled through
 * Module1.import_weights from sw.txt, either for the newest item, for one item, or for all items.
 */
using System;

namespace Optimizer
{
    [Serializable()]
    public class neural
    {
        // ANN
        // Parameter 1 = Anzahl der Schleifendurchläufe (Epochen)
        // Parameter 2 = Anzahl der zu trainierenden Netzwerke (Netzwerke)
        // Parameter 3 = Beta-Startwert
        // Parameter 4 = Beta-Endwert
        // Parameter 5 = Momentum

        public int dmax_def_0;
        public int dmax_def_1;
        public double dmax_def_2;
        public double dmax_def_3;
        public double dmax_def_4;
        public string name_long;
        public string name_short;
        public string[] parameters;

        public int[] delay;

        public bool standard_param;

        int N_def, t0_def;
        int M; //Gewähltes charakteristisches
        int[] N, t0;

        /// <summary>
        /// Five values per item in the order listed above. Column 1, the network count, also sets
        /// how many weight sets reset_weights and reset_weights2 handle for that item.
        /// </summary>
        double[][] dmax; //Array für alle Parameter je Item

        /// <summary>
        /// Layer 0 of each network is never allocated. For each layer j &gt;= 1, every neuron holds
        /// layerSize[j - 1] + 1 values. With layers 12, 19 and 1, each network has 19 neurons of 13
        /// values and one neuron of 20 values.
        /// </summary>
        double[][][][][] weight; //[Item][Netzwerk][Layer][Neuron][NW_Neuron]

        int numLayers; //Anzahl Ebenen
        int[] layerSize; //Anzahl Neuronen je Ebene

        /// <summary>
        /// These native buffers are excluded from serialization, so only the constructor sets these
        /// pointers.
        /// </summary>
        [NonSerialized()]
        unsafe double* p;
        [NonSerialized()]
        unsafe int* optim_choice;
        [NonSerialized()]
        unsafe double**** weight_native;
        [NonSerialized()]
        int av_old;

        public unsafe neural(int N, int M, int M2, int t0)
        {
            name_long = "Artificial Neural Network";
            name_short = "ANN";

            this.N_def = N;
            this.t0_def = t0;
            this.M = M;
            this.N = new int[0]; //Länge des x-Vector
            this.t0 = new int[0];
            this.delay = new int[0];

            this.weight = new double[0][][][][];

            this.dmax = new double[0][]; //Dynamischer Array für 1. Zeile: Methodenname und 2. Zeile: Parameter-Array

            this.parameters = new string[5];
            
            // Uses the same byte-count capping as the momentum class; N = 1000 requests 4000 bytes
            // for the choices and 8000 for p.
            optim_choice = (int*)Module1.OperatorNewArray((uint)N <= 1073741823u ? (uint)(N * sizeof(int)) : uint.MaxValue);
            p = (double*)Module1.OperatorNewArray((uint)N_def <= 536870911u ? (uint)(N_def * sizeof(double)) : uint.MaxValue);

            this.standard_param = false;
        }
        public void init(int N_def, int t0_def)
        {
            this.N_def = N_def;
            this.t0_def = t0_def; 

            this.dmax_def_0 = 450; //Epochs
            this.dmax_def_1 = 5; //num Net
            this.dmax_def_2 = .533333; //beta start
            this.dmax_def_3 = .2; //bet end
            this.dmax_def_4 = .633333; //momentum

            this.parameters[0] = "Number of Epochs";
            this.parameters[1] = "Number of Networks";
            this.parameters[2] = "Beta Start";
            this.parameters[3] = "Beta End";
            this.parameters[4] = "Momentum";

            // Every weight allocation below depends on these sizes. Weights allocated earlier keep
            // their old shape until new_weight_matrix or reset_weights2 rebuilds them.
            this.numLayers = 3;
            this.layerSize = null;
            this.layerSize = new int[3];
            this.layerSize[0] = 12;
            this.layerSize[1] = 19;
            this.layerSize[2] = 1;
        }
        /// <summary>
        /// Drops position index from every per-item array; index must be a valid position, and all
        /// arrays must share one length. The removed item's whole weight group is left out of the
        /// new array.
        /// </summary>
        public void remove_item(int index)
        {
            double[][][][][] tmp1 = new double[weight.Length - 1][][][][];
            Array.Copy(weight, 0, tmp1, 0, index);
            Array.Copy(weight, index + 1, tmp1, index, weight.Length - 1 - index);
            weight = tmp1;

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
        /// Appends an item whose weight group holds dmax_def_1 networks, shaped by the layer sizes
        /// from init and filled from sw.txt.
        /// </summary>
        public void add_item()
        {
            int i, j, k;

            // weight grows to N.Length + 1 rather than to its own length plus one. These agree
            // while weight and N each hold one entry per item.
            Array.Resize(ref weight, N.Length + 1);
            Array.Resize(ref dmax, dmax.Length + 1);
            Array.Resize(ref N, N.Length + 1);
            Array.Resize(ref t0, t0.Length + 1);
            Array.Resize(ref delay, delay.Length + 1);

            weight[weight.Length-1] = new double[dmax_def_1][][][];
            for (i = 0; i < dmax_def_1; i++)
            {
                weight[weight.Length - 1][i] = new double[numLayers][][];
                for (j = 1; j < numLayers; j++)
                {
                    weight[weight.Length - 1][i][j] = new double[layerSize[j]][];
                    for (k = 0; k < layerSize[j]; k++)
                    {
                        weight[weight.Length - 1][i][j][k] = new double[layerSize[j - 1] + 1];
                    }
                }
            }

            // Filling starts only after the whole shape exists and runs one network at a time, for
            // the new last item.
            for (i = 0; i < dmax_def_1; i++)
                Module1.import_weights(weight, weight.Length - 1, i, numLayers, layerSize, "sw.txt");

            dmax[dmax.Length - 1] = new double[5];

            double[] tempar = dmax[dmax.Length - 1];
            tempar[0] = dmax_def_0;
            tempar[1] = dmax_def_1;
            tempar[2] = dmax_def_2;
            tempar[3] = dmax_def_3;
            tempar[4] = dmax_def_4;

            // N and t0 were resized above, so N.Length - 1 is the new position, the same one that
            // weight and dmax use.
            N[N.Length - 1] = N_def;
            t0[t0.Length - 1] = t0_def;
        }

        /// <summary>
        /// M is 1-based, so M = 1 reads the first item.
        /// </summary>
        public int get_N() { return N[M - 1]; }
        public int get_M() { return M; }
        public int get_t0() { return (t0[M - 1]); }

        public double get_dmax(int i, int j) { return dmax[i][j]; }

        public double[][] get_dmax_whole() { return dmax; }

        /// <summary>
        /// Uses the same window as the momentum class: t0 = 50 and N_show = 300 return elements
        /// 48..299 of the native choices.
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
        /// Copies N_show values of p, then returns indices t0 - 2 through N_show - 1; t0 = 50 and
        /// N_show = 300 give 252 values.
        /// </summary>
        public unsafe double[] get_p(int N_show)
        {
            double[] tmp1 = new double[N_show], tmp2;
            Module1.arraycopy(p, tmp1, N_show);
            int start = t0[M - 1], siz = N_show - start + 2;
            tmp2 = new double[siz];
            Array.Copy(tmp1, start - 2, tmp2, 0, siz);
            return tmp2;
        }

        /// <summary>
        /// Runs the current item's networks (M) on the prices a with the native routine: trained
        /// first on the days from t0 to N_oldopt when optim is true, with the item's epochs, beta
        /// start and end and momentum (the defaults when standard_param is set). The weights go to
        /// native memory and back, and get_p returns the networks' mean output. Returns the end
        /// value of 1.0 invested on day t0.
        /// </summary>
        public unsafe double optimize(double[] a, int N_oldopt, string window, bool start_condition, double courtage, bool robopt, bool optim)
        {
            int i = M - 1, k, j, l;
            double[] dm = dmax[i];
            double[][][][] w = weight[i];
            int nets = Math.Min((int)dm[1], w.Length);
            weight_native = (double****)Module1.OperatorNewArray((uint)(w.Length * sizeof(IntPtr)));
            for (k = 0; k < w.Length; k++)
            {
                weight_native[k] = (double***)Module1.OperatorNewArray((uint)(numLayers * sizeof(IntPtr)));
                for (j = 1; j < numLayers; j++)
                {
                    weight_native[k][j] = (double**)Module1.OperatorNewArray((uint)(layerSize[j] * sizeof(IntPtr)));
                    for (l = 0; l < layerSize[j]; l++)
                    {
                        weight_native[k][j][l] = (double*)Module1.OperatorNewArray((uint)(w[k][j][l].Length * sizeof(double)));
                        Module1.arraycopy(w[k][j][l], weight_native[k][j][l], w[k][j][l].Length);
                    }
                }
            }
            double[] a_diff = Module1.diff(a);
            double nom_max;
            std.basic_string window_text;
            Module1.String_to_string(window, &window_text);
            fixed (double* pa = a, pd = a_diff)
            {
                Module1.neural_func(&nom_max, pa, pd, N[i], N_oldopt, t0[i], M, &window_text, start_condition, courtage, robopt, delay[i], optim_choice,
                    (int)dm[0], nets, dm[2], dm[3], dm[4], p, weight_native, optim, standard_param);
            }
            for (k = 0; k < w.Length; k++)
            {
                for (j = 1; j < numLayers; j++)
                {
                    for (l = 0; l < layerSize[j]; l++)
                    {
                        Module1.arraycopy(weight_native[k][j][l], w[k][j][l], w[k][j][l].Length);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)weight_native[k][j][l]);
                    }
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)weight_native[k][j]);
                }
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)weight_native[k]);
            }
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)weight_native);
            weight_native = null;
            return nom_max;
        }

        public void set_N(int N_val) { N[M - 1] = N_val; }
        public void set_M(int M_val) { M = M_val; }
        public void set_t0(int t0_val, int M_val) { t0[M_val - 1] = t0_val; }

        public void set_dmax(double v, int i, int j) { dmax[i][j] = v; }

        /// <summary>
        /// Exchanges items i and j (0-based) across the weights, settings and per-item ints so that
        /// each item keeps its own networks; M is left as it was.
        /// </summary>
        public void swap(int i, int j)
        {
            Module1.swap_func(weight, i, j);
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

        /// <summary>
        /// Refills the existing weight arrays of every item from sw.txt without reallocating them.
        /// It uses each item's own network count from dmax[i][1], and the int cast truncates, so
        /// 5.0 gives 5. Item i must already hold at least that many networks, which after a count
        /// change only reset_weights2 arranges.
        /// </summary>
        public void reset_weights()
        {
            int i, j;

            for (i = 0; i < weight.Length; i++)
                for (j = 0; j < (int)dmax[i][1]; j++)
                {
                    Module1.import_weights(weight, i, j, numLayers, layerSize, "sw.txt");
                }
        }

        /// <summary>
        /// Rebuilds item i's weights from scratch with the network count stored in dmax[i][1], so
        /// this is how a changed count takes effect for one item. It then fills each network from
        /// sw.txt. Example: changing the count from 5 to 3 leaves three networks, each shaped as in
        /// add_item.
        /// </summary>
        public void reset_weights2(int i)
        {
            int k, j, l;

            weight[i] = new double[(int)dmax[i][1]][][][];
            for (k = 0; k < (int)dmax[i][1]; k++)
            {
                weight[i][k] = new double[numLayers][][];
                for (j = 1; j < numLayers; j++)
                {
                    weight[i][k][j] = new double[layerSize[j]][];
                    for (l = 0; l < layerSize[j]; l++)
                    {
                        weight[i][k][j][l] = new double[layerSize[j - 1] + 1];
                    }
                }
            }

            for (k = 0; k < (int)dmax[i][1]; k++)
                Module1.import_weights(weight, i, k, numLayers, layerSize, "sw.txt");
        }

        /// <summary>
        /// Discards all weights and builds one weight group per entry in N. Each group gets
        /// dmax_def_1 networks, whatever the item's own dmax[i][1] says, and each item's networks
        /// are then filled from sw.txt.
        /// </summary>
        public void new_weight_matrix()
        {
            int i, j, k, l, m;
            weight = new double[N.Length][][][][];
            for (l = 0; l < N.Length; l++)
            {
                weight[l] = new double[dmax_def_1][][][];
                for (i = 0; i < dmax_def_1; i++)
                {
                    weight[l][i] = new double[numLayers][][];
                    for (j = 1; j < numLayers; j++)
                    {
                        weight[l][i][j] = new double[layerSize[j]][];
                        for (k = 0; k < layerSize[j]; k++)
                        {
                            weight[l][i][j][k] = new double[layerSize[j - 1] + 1];
                        }
                    }
                }
                for (m = 0; m < dmax_def_1; m++)
                    Module1.import_weights(weight, l, m, numLayers, layerSize, "sw.txt");
            }
        }
    }
}
