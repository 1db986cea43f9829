/*
 * Keeps the search settings of a classic momentum model for a list of items. Each item index owns
 * an average-length range (d11_int), a time-delay range (d22_int), a dmax pair, N, t0 and delay,
 * held in parallel arrays that add_item, remove_item and swap always change together. init sets
 * the defaults that add_item copies into each new item, so it has to run before the first
 * add_item. M is a one-based item number that selects the item used by get_N, get_t0 and the
 * series getters. The series live in native buffers held by non-serialized pointers.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Web;
using System.Xml.Serialization;

using ZedGraph; 
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

// Momentum-Classic
[Serializable()]

public class momentum {
	public string name_long;
	public string name_short;
	public double dmax_def_0;
	public double dmax_def_1;
	public int[] d11_int_def;
	public int[] d22_int_def;
	[NonSerializedAttribute()]
	private unsafe double* amed;
	[NonSerializedAttribute()]
	private unsafe double* mom_osc;
	public string[] parameters;
	public int[] delay;
	private int N_def;
	private int t0_def;
	private int M;
	private int[] N;
	private int[] t0;
	private int[] d11;
	private int[] d22;
	private double[][] dmax;
	public int[][] d11_int;
	public int[][] d22_int;
	[NonSerializedAttribute()]
	private unsafe int* optim_choice;

	public unsafe momentum(int N, int M, int M2, int t0)
	{
		name_long = "Momentum - Classic";
		name_short = "Momentum-Classic";

		N_def = N;
		t0_def = t0;
		this.M = M;

		this.N = new int[0] ;
		this.t0= new int[0] ;
		delay = new int[0] ;
		d11_int = new int[0][] ;
		d22_int = new int[0][] ;
		dmax = new double[0][] ;//dmax[0][0] = "dmax_0" , dmax[0][1] = "dmax_1"

		d11_int_def = new int[2];//d11_int[0] = "N_min" , d11_int[1] = "N_max"
		d22_int_def = new int[2];//d22_int[0] = "t0_min" , d22_int[1] = "t0_max"
		d11 = new int[1] ;
		d22 = new int[1] ;

		parameters = new string[2];

		// Byte counts are four per int for optim_choice and eight per double for the other two
		// buffers. The guard keeps the multiplication from overflowing, so N = 100 gives 400,
		// while a negative N (cast to a huge uint) or one above 1073741823 gives uint.MaxValue.
		this.optim_choice = (int*)Module1.OperatorNewArray(((uint)N <= 1073741823u) ? (uint)(N * 4) : uint.MaxValue);
		this.mom_osc = (double*)Module1.OperatorNewArray(((uint)N_def <= 536870911u) ? (uint)(N_def * 8) : uint.MaxValue);
		this.amed = (double*)Module1.OperatorNewArray(((uint)N_def <= 536870911u) ? (uint)(N_def * 8) : uint.MaxValue);
	}

	//---------------------------------------------------

	public void init(int N_def,int t0_def)
	{

		this.N_def = N_def;
		this.t0_def = t0_def;

		dmax_def_0 = 57;
		dmax_def_1 = 82;

		d11_int_def[0] = 1;
		d11_int_def[1] = 140;
		d22_int_def[0] = 1;
		d22_int_def[1] = 100;

		parameters[0] = "Hanning Moving Average";
		parameters[1] = "Time Delay";
	}

	//---------------------------------------------------

	public void remove_item(int index) {
		// item per index entferenen	
		int[][] newArray10 = new int[d11_int.Length-1][];
		Array.Copy(d11_int, 0, newArray10, 0, index);
		// The second copy moves the Length - 1 - index elements that follow index. For Length 4
		// and index 1, one element stays in front and two shift down, which leaves three.
		Array.Copy(d11_int, index + 1, newArray10, index, d11_int.Length - 1 - index);
		d11_int = newArray10;
		
		int[][] newArray11 = new int[d22_int.Length-1][];
		Array.Copy(d22_int, 0, newArray11, 0, index);
		Array.Copy(d22_int, index + 1, newArray11, index, d22_int.Length - 1 - index);
		d22_int = newArray11;

		double[][] newArray2 = new double[dmax.Length - 1][];
		Array.Copy(dmax, 0, newArray2, 0, index);
		Array.Copy(dmax, index + 1, newArray2, index, dmax.Length - 1 - index);
		dmax = newArray2;
		
		
		int[] newArray4 = new int[N.Length - 1];
		Array.Copy(N, 0, newArray4, 0, index);
		Array.Copy(N, index + 1, newArray4, index, N.Length - 1 - index);
		N = newArray4;

		int[] newArray3 = new int[t0.Length - 1];
		Array.Copy( t0, 0, newArray3, 0, index);
		Array.Copy( t0, index + 1, newArray3, index, t0.Length - 1 - index);
		t0 = newArray3;
		
		int[] newArray5 = new int[delay.Length - 1];
		Array.Copy(delay, 0, newArray5, 0, index);
		Array.Copy(delay, index + 1, newArray5, index, delay.Length - 1 - index);
		delay = newArray5;
	} // function remove_item

//-----------------------------------------------------

	public void add_item() {
		// Every parallel array grows by one slot. The new item gets fresh range and dmax arrays
		// filled from the defaults, and N and t0 come from the stored defaults, while delay stays
		// 0.
		int j = d11_int.Length + 1;
		Array.Resize(ref d11_int, j);
		Array.Resize(ref d22_int, j);
		Array.Resize(ref dmax, j);
		Array.Resize(ref N, j);
		Array.Resize(ref t0, j);
		Array.Resize(ref delay, j);

		int i = j - 1;
		d11_int[i] = new int[2];
		d22_int[i] = new int[2];
		dmax[i] = new double[2];

		d11_int[i][0] = d11_int_def[0];
		d11_int[i][1] = d11_int_def[1];
		d22_int[i][0] = d22_int_def[0];
		d22_int[i][1] = d22_int_def[1];
		dmax[i][0] = dmax_def_0;
		dmax[i][1] = dmax_def_1;

		N[i] = N_def;
		t0[i] = t0_def;
	} // function add_item
//-----------------------------------------------------

	public int get_N() {
		// M is one-based, so M = 1 reads the first item. An M of 0 or one past the item count is
		// out of range.
		return (this.N[M - 1]);
	} // function get_N
//-----------------------------------------------------
	public int get_M() {
		return (M);
	} // function get_M
//-----------------------------------------------------
	public int get_t0() {
		return (this.t0[M - 1]);
	} // function get_t0
//-----------------------------------------------------
	public  double get_dmax(int i, int j) {
		return (this.dmax[i][j]);
	}
//-----------------------------------------------------
	public  double[][] get_dmax_whole() {
		return (this.dmax);
	}

//-----------------------------------------------------
	public unsafe int[] get_optim_choice(int N_show)
	{
		// Returns N_show - t0 + 2 values, starting at buffer index t0 - 2 for the current item's
		// t0. With t0 = 5 and N_show = 10 these are indices 3 to 9, seven values. A non-positive
		// count returns an empty array.
		int i = t0[M - 1];
		int count = N_show - i + 2;
		int[] array = new int[count];
		int k = 0;
		if (0 < count)
		{
			int* source = optim_choice + (i - 2);
			do
			{
				array[k] = *source;
				k++;
				source++;
			}
			while (k < count);
		}
		return array;
	}

	//-----------------------------------------------------
	public unsafe double[] get_mom_osc(int N_show)
	{
		int srcStart = t0[M - 1];
		int count = N_show - srcStart + 2;
		// N_show values are passed through Module1.arraycopy into a managed array, and then the
		// same t0 - 2 window as in get_optim_choice is cut from it.
		double[] wholeValues = new double[N_show];
		Module1.arraycopy(this.mom_osc, wholeValues, N_show);
		double[] array = new double[count];
		Array.Copy(wholeValues, srcStart - 2, array, 0, count);
		return array;
	}

	//-----------------------------------------------------
	public unsafe double[] get_amed(int N_show)
	{
		int srcStart = t0[M - 1];
		int count = N_show - srcStart + 2;
		double[] wholeValues = new double[N_show];
		Module1.arraycopy(this.amed, wholeValues, N_show);
		double[] array = new double[count];
		Array.Copy(wholeValues, srcStart - 2, array, 0, count);
		return array;
	}

//-----------------------------------------------------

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
	    double[] a_diff = Module1.diff(a);
	    double nom_max;
	    std.basic_string window_text;
	    Module1.String_to_string(window, &window_text);
	    fixed (double* pa = a, pd = a_diff, pm = dm)
	    fixed (int* p11 = this.d11, p22 = this.d22)
	    {
	        Module1.momentum_func(&nom_max, pa, pd, this.N[i], this.t0[i], this.M, &window_text, start_condition, courtage, robopt, robpar, this.delay[i], this.optim_choice, p11, this.d11.Length, p22, this.d22.Length, pm, pm + 1, this.mom_osc, this.amed);
	    }
	    return nom_max;
	}

	public void set_N(int N_val) {
		this.N[M - 1] = N_val;
	}
	//-----------------------------------------------------
	public void set_M(int M_val) {
		this.M = M_val;
	}
	//-----------------------------------------------------
	public void set_t0(int t0_val, int M_val) {
		// Unlike set_N, this method takes the one-based item number explicitly instead of using M.
		this.t0[M_val - 1] = t0_val;
	}
	//-----------------------------------------------------
	public  void set_dmax(double v, int i, int j) {
		this.dmax[i][j] = v;
	}
	//-----------------------------------------------------

	public void swap(int i, int j) {
		// The three jagged arrays are swapped through Module1.swap_func and the three int arrays
		// inline, so the parallel arrays stay aligned. Here i and j are zero-based indexes, unlike
		// M.
		Module1.swap_func(d11_int, i, j);
		Module1.swap_func(d22_int, i, j);
		Module1.swap_func(dmax, i, j);

		int help;
		help = delay[i];
		delay[i] = delay[j];
		delay[j] = help;

		help = N[i];
		N[i] = N[j];
		N[j] = help;

		help = t0[i];
		t0[i] = t0[j];
		t0[j] = help;
	}
} // of public class 
