/*
 * Keeps per-object settings for a combined analysis model in parallel arrays, one entry per
 * object, with entry M-1 as the current object. init sets defaults, add_item appends an entry
 * filled from them, and remove_item and swap keep every parallel array aligned. get_optim_choice
 * and get_wcs read native buffers set up in the constructor and trim them to start near t0.
 * dmax_to_native copies the current object's dmax_* rows into native buffers it allocates on first
 * use.
 */
using System;

[Serializable()]
public class combination
{
	private int N_def;
	private int t0_def;
	/// <summary>
	/// M is a 1-based object index: get_N, get_t0, get_optim_choice, get_wcs and dmax_to_native all
	/// read entry M-1, so M must lie between 1 and the entry count.
	/// </summary>
	private int M;
	/// <summary>
	/// N, t0, delay, d11_int..d55_int and dmax are parallel: entry k in each describes the same
	/// object, so they must always have equal length.
	/// </summary>
	private int[] N;
	private int[] t0;
	public double[] d11_int_def;
	public double[] d22_int_def;
	public double[] d33_int_def;
	public double[] d44_int_def;
	public double[] d55_int_def;
	private double[] d11;
	private double[] d22;
	private double[] d33;
	private double[] d44;
	private double[] d55;
	public double dmax_def_0;
	public double dmax_def_1;
	public double dmax_def_2;
	public double dmax_def_3;
	public double dmax_def_4;
	public double[][] d11_int;
	public double[][] d22_int;
	public double[][] d33_int;
	public double[][] d44_int;
	public double[][] d55_int;
	/// <summary>
	/// Each row holds five limits, one per weight, seeded from dmax_def_0..4 by add_item.
	/// </summary>
	private double[][] dmax;
	/// <summary>
	/// The pointer fields are NonSerialized, so they are null after deserialization. The dmax_*_n
	/// buffers are reallocated by dmax_to_native; wcs and optim_choice are set in the constructor
	/// and again by reallocate after deserialization.
	/// </summary>
	[NonSerialized()]
	private unsafe double* wcs;
	[NonSerialized()]
	private unsafe int* optim_choice;
	public string name_long;
	public string name_short;
	public string[] parameters;
	public double[][] dmax_st1;
	public double[][] dmax_st1b;
	public double[][] dmax_st2;
	public double[][] dmax_msk;
	public double[][] dmax_mom;
	public double[][] dmax_rs1;
	public double[][] dmax_rs2;
	public double[][] dmax_rg1;
	public double[][] dmax_rg2;
	public double[][] dmax_par;
	public double[][] dmax_ms2;
	public double[][] dmax_mo2;
	public double[][] dmax_str;
	public double[][] dmax_stl;
	public int[] delay;
	[NonSerialized()]
	unsafe private double* dmax_st1_n;
	[NonSerialized()]
	unsafe private double* dmax_st1b_n;
	[NonSerialized()]
	unsafe private double* dmax_st2_n;
	[NonSerialized()]
	unsafe private double* dmax_msk_n;
	[NonSerialized()]
	unsafe private double* dmax_mom_n;
	[NonSerialized()]
	unsafe private double* dmax_rs1_n;
	[NonSerialized()]
	unsafe private double* dmax_rs2_n;
	[NonSerialized()]
	unsafe private double* dmax_rg1_n;
	[NonSerialized()]
	unsafe private double* dmax_rg2_n;
	[NonSerialized()]
	unsafe private double* dmax_par_n;
	[NonSerialized()]
	unsafe private double* dmax_ms2_n;
	[NonSerialized()]
	unsafe private double* dmax_mo2_n;
	[NonSerialized()]
	unsafe private double* dmax_str_n;
	[NonSerialized()]
	unsafe private double* dmax_stl_n;

	/// <summary>
	/// The per-object arrays start empty, so accessors using M throw until add_item has run at
	/// least M times. parameters and dmax_def_* are left for init to fill.
	/// </summary>
	public unsafe combination(int N, int M, int M2, int t0)
	{
		  this.name_long = "Combined Analysis Model";
		  this.name_short = "Comb. Analysis";
		  this.N_def = N;
		  this.t0_def = t0;
		  this.M = M;
		  this.N = new int[] {};
		  this.t0 = new int[] {};
		  this.delay = new int[] {};
		  this.d11_int = new double[][] {};
		  this.d22_int = new double[][] {};
		  this.d33_int = new double[][] {};
		  this.d44_int = new double[][] {};
		  this.d55_int = new double[][] {};
		  this.dmax = new double[][] {};

		  this.d11_int_def = new double[] {0, 0};
		  this.d22_int_def = new double[] {0, 0};
		  this.d33_int_def = new double[] {0, 0};
		  this.d44_int_def = new double[] {0, 0};
		  this.d55_int_def = new double[] {0, 0};

		  this.d11 = new double[]{ 0 };
		  this.d22 = new double[]{ 0 };
		  this.d33 = new double[]{ 0 };
		  this.d44 = new double[]{ 0 };
		  this.d55 = new double[]{ 0 };

		  parameters = new string[5];

		  this.optim_choice = (int*)Module1.OperatorNewArray((uint)(4 * N));
		  this.wcs = (double*)Module1.OperatorNewArray((uint)(8 * N_def));
	}

	[System.Runtime.Serialization.OnDeserialized()]
	private unsafe void reallocate(System.Runtime.Serialization.StreamingContext context)
	{
		  this.optim_choice = (int*)Module1.OperatorNewArray((uint)(4 * N_def));
		  this.wcs = (double*)Module1.OperatorNewArray((uint)(8 * N_def));
	}

	/// <summary>
	/// Call before add_item; otherwise new entries copy the constructor's zero ranges and zero dmax
	/// limits. Here every weight range becomes [0, 1] and every limit 0.251.
	/// </summary>
	public void init(int N_def, int t0_def)
	{
		this.N_def = N_def;
		this.t0_def = t0_def;
		this.dmax_def_0 = 0.251;
		this.dmax_def_1 = 0.251;
		this.dmax_def_2 = 0.251;
		this.dmax_def_3 = 0.251;
		this.dmax_def_4 = 0.251;
		this.d11_int_def[0] = 0;
		this.d11_int_def[1] = 1;
		this.d22_int_def[0] = 0;
		this.d22_int_def[1] = 1;
		this.d33_int_def[0] = 0;
		this.d33_int_def[1] = 1;
		this.d44_int_def[0] = 0;
		this.d44_int_def[1] = 1;
		this.d55_int_def[0] = 0;
		this.d55_int_def[1] = 1;
		parameters[0] = "Weight model 1";
		parameters[1] = "Weight model 2";
		parameters[2] = "Weight model 3";
		parameters[3] = "Weight model 4";
		parameters[4] = "Weight model 5";
	}

	/// <summary>
	/// Drops entry index from each parallel array by copying the parts before and after it into an
	/// array one shorter. Example: with 4 entries and index 1, entry 0 is copied, then entries 2
	/// and 3 move to positions 1 and 2. On empty arrays the new length is -1 and array creation
	/// throws. The dmax_st1..dmax_stl tables are not changed.
	/// </summary>
	public void remove_item(int index)
	{
		double[][] shorter = new double[this.d11_int.Length - 1][];
		Array.Copy(this.d11_int, 0, shorter, 0, index);
		Array.Copy(this.d11_int, index + 1, shorter, index, this.d11_int.Length - index - 1);
		this.d11_int = shorter;
		int[] shorterInts = new int[this.N.Length - 1];
		Array.Copy(this.N, 0, shorterInts, 0, index);
		Array.Copy(this.N, index + 1, shorterInts, index, this.N.Length - index - 1);
		this.N = shorterInts;
		shorterInts = new int[this.t0.Length - 1];
		Array.Copy(this.t0, 0, shorterInts, 0, index);
		Array.Copy(this.t0, index + 1, shorterInts, index, this.t0.Length - index - 1);
		this.t0 = shorterInts;
		shorter = new double[this.d22_int.Length - 1][];
		Array.Copy(this.d22_int, 0, shorter, 0, index);
		Array.Copy(this.d22_int, index + 1, shorter, index, this.d22_int.Length - index - 1);
		this.d22_int = shorter;
		shorter = new double[this.d33_int.Length - 1][];
		Array.Copy(this.d33_int, 0, shorter, 0, index);
		Array.Copy(this.d33_int, index + 1, shorter, index, this.d33_int.Length - index - 1);
		this.d33_int = shorter;
		shorter = new double[this.d44_int.Length - 1][];
		Array.Copy(this.d44_int, 0, shorter, 0, index);
		Array.Copy(this.d44_int, index + 1, shorter, index, this.d44_int.Length - index - 1);
		this.d44_int = shorter;
		shorter = new double[this.d55_int.Length - 1][];
		Array.Copy(this.d55_int, 0, shorter, 0, index);
		Array.Copy(this.d55_int, index + 1, shorter, index, this.d55_int.Length - index - 1);
		this.d55_int = shorter;
		shorter = new double[this.dmax.Length - 1][];
		Array.Copy(this.dmax, 0, shorter, 0, index);
		Array.Copy(this.dmax, index + 1, shorter, index, this.dmax.Length - index - 1);
		this.dmax = shorter;
		shorterInts = new int[this.delay.Length - 1];
		Array.Copy(this.delay, 0, shorterInts, 0, index);
		Array.Copy(this.delay, index + 1, shorterInts, index, this.delay.Length - index - 1);
		this.delay = shorterInts;
	}

	/// <summary>
	/// Grows every parallel array by one and gives the new last entry fresh arrays holding copies
	/// of the defaults, so later edits to an entry never reach d11_int_def..d55_int_def or another
	/// entry.
	/// </summary>
	public void add_item()
	{
		int count = this.d11_int.Length + 1;
		Array.Resize<double[]>(ref this.d11_int, count);
		Array.Resize<double[]>(ref this.d22_int, this.d22_int.Length + 1);
		Array.Resize<double[]>(ref this.d33_int, this.d33_int.Length + 1);
		Array.Resize<double[]>(ref this.d44_int, this.d44_int.Length + 1);
		Array.Resize<double[]>(ref this.d55_int, this.d55_int.Length + 1);
		Array.Resize<double[]>(ref this.dmax, this.dmax.Length + 1);
		Array.Resize<int>(ref this.N, count);
		Array.Resize<int>(ref this.t0, count);
		Array.Resize<int>(ref this.delay, count);
		int i = count - 1;
		this.d11_int[i] = new double[] { 0, 0 };
		this.d22_int[i] = new double[] { 0, 0 };
		this.d33_int[i] = new double[] { 0, 0 };
		this.d44_int[i] = new double[] { 0, 0 };
		this.d55_int[i] = new double[] { 0, 0 };
		this.dmax[i] = new double[] { 0, 0, 0, 0, 0 };
		this.d11_int[i][0] = this.d11_int_def[0];
		this.d11_int[i][1] = this.d11_int_def[1];
		this.d22_int[i][0] = this.d22_int_def[0];
		this.d22_int[i][1] = this.d22_int_def[1];
		this.d33_int[i][0] = this.d33_int_def[0];
		this.d33_int[i][1] = this.d33_int_def[1];
		this.d44_int[i][0] = this.d44_int_def[0];
		this.d44_int[i][1] = this.d44_int_def[1];
		this.d55_int[i][0] = this.d55_int_def[0];
		this.d55_int[i][1] = this.d55_int_def[1];
		this.dmax[i][0] = this.dmax_def_0;
		this.dmax[i][1] = this.dmax_def_1;
		this.dmax[i][2] = this.dmax_def_2;
		this.dmax[i][3] = this.dmax_def_3;
		this.dmax[i][4] = this.dmax_def_4;
		this.N[i] = this.N_def;
		this.t0[i] = this.t0_def;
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

	/// <summary>
	/// Unlike the M-based accessors, i is a 0-based object index and j picks one of the five
	/// limits.
	/// </summary>
	public double get_dmax(int i, int j)
	{
		return dmax[i][j];
	}

	/// <summary>
	/// Copies the native choices from position t0-2 up to N_show-1. Example: N_show 100 and t0 10
	/// give ut 92, so elements 8 to 99 fill a 92-element array. When N_show equals t0-2 the result
	/// is empty and the guard skips all reads. A smaller N_show gives a negative length, and array
	/// creation throws.
	/// </summary>
	public unsafe int[] get_optim_choice(int N_show)
	{
		int t0_m;
		int i;
		int* x;
		int[] os;

		t0_m = t0[M - 1];
		int ut;
		ut = N_show - t0_m + 2;
		int* po;
		os = new int[ut - 1 + 1];
		po = optim_choice;
		i = 0;
		if (0 <= ut - 1)
		{
			x = po + (t0_m - 2);
			do
			{
				os[i] = *x;
				i = i + 1;
				x = x + 1;
			}
			while (!(i > ut - 1));
		}
		return os;
	}

	/// <summary>
	/// Passes wcs, a new N_show-element array and N_show to Module1.arraycopy. It then keeps the
	/// same window as get_optim_choice: with N_show 100 and t0 10, ws[8..99] becomes a 92-element
	/// result whose first element is overwritten with NaN. When N_show equals t0-2 the result is
	/// empty.
	/// </summary>
	public unsafe double[] get_wcs(int N_show)
	{
		double[] ws;
		ws = new double[N_show - 1 + 1];
		Module1.arraycopy(wcs, ws, N_show);
		int t0_m;
		int n_show;
		double[] out_string;
		t0_m = t0[M - 1];
		n_show = N_show - t0_m + 2;
		out_string = new double[n_show - 1 + 1];
		Array.Copy(ws, t0_m - 2, out_string, 0, n_show);
		if (n_show > 0)
			out_string[0] = double.NaN;
		return out_string;
	}

	/// <summary>
	/// Optimizes the weights of the current item (M) on the prices a with the native routine: the
	/// five models of models (codes 1 to 14) each run with their current dmax values, the weight
	/// candidates run from each range in optim_param steps (only the current dmax values when
	/// optim_param is 0), the winners go to dmax and get_wcs returns the combined signal. Returns
	/// the end value of 1.0 invested on day t0.
	/// </summary>
	public unsafe double optimize(double[] a, string window, bool start_condition, double courtage, bool robopt, int[] models, int optim_param)
	{
		int i = this.M - 1;
		this.dmax_st1 = Module1.st1_model.get_dmax_whole();
		this.dmax_st1b = Module1.st1b_model.get_dmax_whole();
		this.dmax_st2 = Module1.st2_model.get_dmax_whole();
		this.dmax_msk = Module1.msk_model.get_dmax_whole();
		this.dmax_mom = Module1.mom_model.get_dmax_whole();
		this.dmax_rs1 = Module1.rs1_model.get_dmax_whole();
		this.dmax_rs2 = Module1.rs2_model.get_dmax_whole();
		this.dmax_rg1 = Module1.rg1_model.get_dmax_whole();
		this.dmax_rg2 = Module1.rg2_model.get_dmax_whole();
		this.dmax_par = Module1.par_model.get_dmax_whole();
		this.dmax_ms2 = Module1.ms2_model.get_dmax_whole();
		this.dmax_mo2 = Module1.mo2_model.get_dmax_whole();
		this.dmax_str = Module1.str_model.get_dmax_whole();
		this.dmax_stl = Module1.stl_model.get_dmax_whole();
		this.dmax_to_native();
		double[] dm = this.dmax[i];
		this.d11 = optim_param == 0 ? new double[] { dm[0] } : Module1.candidates(this.d11_int[i], optim_param);
		this.d22 = optim_param == 0 ? new double[] { dm[1] } : Module1.candidates(this.d22_int[i], optim_param);
		this.d33 = optim_param == 0 ? new double[] { dm[2] } : Module1.candidates(this.d33_int[i], optim_param);
		this.d44 = optim_param == 0 ? new double[] { dm[3] } : Module1.candidates(this.d44_int[i], optim_param);
		this.d55 = optim_param == 0 ? new double[] { dm[4] } : Module1.candidates(this.d55_int[i], optim_param);
		double[] a_diff = Module1.diff(a);
		double nom_max;
		std.basic_string window_text;
		Module1.String_to_string(window, &window_text);
		fixed (double* pa = a, pd = a_diff, pm = dm, p11 = this.d11, p22 = this.d22, p33 = this.d33, p44 = this.d44, p55 = this.d55)
		fixed (int* pmodels = models)
		{
			Module1.combination_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, this.delay[i], this.optim_choice,
				p11, this.d11.Length, p22, this.d22.Length, p33, this.d33.Length, p44, this.d44.Length, p55, this.d55.Length, pm, pm + 1, pm + 2, pm + 3, pm + 4, this.wcs, pmodels,
				this.dmax_st1_n, this.dmax_st1b_n, this.dmax_st2_n, this.dmax_msk_n, this.dmax_mom_n, this.dmax_rs1_n, this.dmax_rs2_n, this.dmax_rg1_n, this.dmax_rg2_n,
				this.dmax_par_n, this.dmax_ms2_n, this.dmax_mo2_n, this.dmax_str_n, this.dmax_stl_n);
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
	/// Takes its own 1-based index instead of M, so it can set t0 for any object.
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
	/// Exchanges 0-based objects i and j in every parallel array: the jagged arrays go through
	/// Module1.swap_func, and the three int arrays are swapped inline. The dmax_st1..dmax_stl
	/// tables stay as they are.
	/// </summary>
	public void swap(int i, int j)
	{
		Module1.swap_func(this.d11_int, i, j);
		Module1.swap_func(this.d22_int, i, j);
		Module1.swap_func(this.d33_int, i, j);
		Module1.swap_func(this.d44_int, i, j);
		Module1.swap_func(this.d55_int, i, j);
		Module1.swap_func(this.dmax, i, j);

		int help;
		help = this.delay[i];
		this.delay[i] = this.delay[j];
		this.delay[j] = help;
		help = this.N[i];
		this.N[i] = this.N[j];
		this.N[j] = help;
		help = this.t0[i];
		this.t0[i] = this.t0[j];
		this.t0[j] = help;
	}

	/// <summary>
	/// Copies row M-1 of each dmax_* table into its native buffer. Each table therefore needs at
	/// least M rows, and each row at least as many values as read below, in order 4, 4, 5, 2, 2, 4,
	/// 4, 4, 4, 4, 3, 3, 5 and 3.
	/// </summary>
	public unsafe void dmax_to_native()
	{
		// All fourteen buffers are allocated together on the first call, so testing one pointer
		// tells whether all of them exist; later calls reuse them.
		if (dmax_st1_n == null)
		{
			dmax_st1_n = (double*)Module1.OperatorNewArray(32);
			dmax_st1b_n = (double*)Module1.OperatorNewArray(32);
			dmax_st2_n = (double*)Module1.OperatorNewArray(40);
			dmax_msk_n = (double*)Module1.OperatorNewArray(16);
			dmax_mom_n = (double*)Module1.OperatorNewArray(16);
			dmax_rs1_n = (double*)Module1.OperatorNewArray(32);
			dmax_rs2_n = (double*)Module1.OperatorNewArray(32);
			dmax_rg1_n = (double*)Module1.OperatorNewArray(32);
			dmax_rg2_n = (double*)Module1.OperatorNewArray(32);
			dmax_par_n = (double*)Module1.OperatorNewArray(32);
			dmax_ms2_n = (double*)Module1.OperatorNewArray(24);
			dmax_mo2_n = (double*)Module1.OperatorNewArray(24);
			dmax_str_n = (double*)Module1.OperatorNewArray(40);
			dmax_stl_n = (double*)Module1.OperatorNewArray(24);
		}
		double[] st1;
		double[] st1b;
		double[] st2;
		double[] msk;
		double[] mom;
		double[] rs1;
		double[] rs2;
		double[] rg1;
		double[] rg2;
		double[] par;
		double[] ms2;
		double[] mo2;
		double[] str;
		double[] stl;
		st1 = dmax_st1[M - 1];
		dmax_st1_n[0] = st1[0];
		dmax_st1_n[1] = st1[1];
		dmax_st1_n[2] = st1[2];
		dmax_st1_n[3] = st1[3];
		st1b = dmax_st1b[M - 1];
		dmax_st1b_n[0] = st1b[0];
		dmax_st1b_n[1] = st1b[1];
		dmax_st1b_n[2] = st1b[2];
		dmax_st1b_n[3] = st1b[3];
		st2 = dmax_st2[M - 1];
		dmax_st2_n[0] = st2[0];
		dmax_st2_n[1] = st2[1];
		dmax_st2_n[2] = st2[2];
		dmax_st2_n[3] = st2[3];
		dmax_st2_n[4] = st2[4];
		msk = dmax_msk[M - 1];
		dmax_msk_n[0] = msk[0];
		dmax_msk_n[1] = msk[1];
		mom = dmax_mom[M - 1];
		dmax_mom_n[0] = mom[0];
		dmax_mom_n[1] = mom[1];
		rs1 = dmax_rs1[M - 1];
		dmax_rs1_n[0] = rs1[0];
		dmax_rs1_n[1] = rs1[1];
		dmax_rs1_n[2] = rs1[2];
		dmax_rs1_n[3] = rs1[3];
		rs2 = dmax_rs2[M - 1];
		dmax_rs2_n[0] = rs2[0];
		dmax_rs2_n[1] = rs2[1];
		dmax_rs2_n[2] = rs2[2];
		dmax_rs2_n[3] = rs2[3];
		rg1 = dmax_rg1[M - 1];
		dmax_rg1_n[0] = rg1[0];
		dmax_rg1_n[1] = rg1[1];
		dmax_rg1_n[2] = rg1[2];
		dmax_rg1_n[3] = rg1[3];
		rg2 = dmax_rg2[M - 1];
		dmax_rg2_n[0] = rg2[0];
		dmax_rg2_n[1] = rg2[1];
		dmax_rg2_n[2] = rg2[2];
		dmax_rg2_n[3] = rg2[3];
		par = dmax_par[M - 1];
		dmax_par_n[0] = par[0];
		dmax_par_n[1] = par[1];
		dmax_par_n[2] = par[2];
		dmax_par_n[3] = par[3];
		ms2 = dmax_ms2[M - 1];
		dmax_ms2_n[0] = ms2[0];
		dmax_ms2_n[1] = ms2[1];
		dmax_ms2_n[2] = ms2[2];
		mo2 = dmax_mo2[M - 1];
		dmax_mo2_n[0] = mo2[0];
		dmax_mo2_n[1] = mo2[1];
		dmax_mo2_n[2] = mo2[2];
		str = dmax_str[M - 1];
		dmax_str_n[0] = str[0];
		dmax_str_n[1] = str[1];
		dmax_str_n[2] = str[2];
		dmax_str_n[3] = str[3];
		dmax_str_n[4] = str[4];
		stl = dmax_stl[M - 1];
		dmax_stl_n[0] = stl[0];
		// The last two stl values are turned into factors around 1: a stored 5 becomes 1 - 0.05 =
		// 0.95 and a stored 10 becomes 1 + 0.10 = 1.1. Element 0 is copied unchanged.
		dmax_stl_n[1] = 1 - stl[1] * 0.01;
		dmax_stl_n[2] = stl[2] * 0.01 + 1;
	}
}
