/*
 * Module1's program state: the selected equity M (counted from 1), one model object per indicator
 * and the optimization-parameter counts that optim_options.Display reads. Form1 creates and sets
 * them.
 */
using Optimizer;
using Optimizer_serial_c;

internal partial class Module1
{
	internal static int M = 1;

	internal static stoch1 st1_model;
	internal static stoch1_inv st1b_model;
	internal static stoch2 st2_model;
	internal static medelskar msk_model;
	internal static momentum mom_model;
	internal static rsi1 rs1_model;
	internal static rsi2 rs2_model;
	internal static reg1 rg1_model;
	internal static reg2 rg2_model;
	internal static parabolic par_model;
	internal static medelskar_iir ms2_model;
	internal static momentum_iir mo2_model;
	internal static stochrsi str_model;
	internal static stoploss stl_model;
	internal static neural ann_model;
	internal static combination comb_model;

	internal static int[] st1_optim_param;
	internal static int[] st1b_optim_param;
	internal static int[] st2_optim_param;
	internal static int[] msk_optim_param;
	internal static int[] mom_optim_param;
	internal static int[] rs1_optim_param;
	internal static int[] rs2_optim_param;
	internal static int[] rg1_optim_param;
	internal static int[] rg2_optim_param;
	internal static int[] par_optim_param;
	internal static int[] ms2_optim_param;
	internal static int[] mo2_optim_param;
	internal static int[] str_optim_param;
	internal static int[] stl_optim_param;
	internal static int combination_optim_param;

	/// <summary>
	/// The candidate values of a whole-number parameter: count steps from range[0] to range[1],
	/// rounded, each value once.
	/// </summary>
	internal static int[] candidates(int[] range, int count)
	{
		return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Distinct(Module1.round(Module1.linspace(range[0], range[1], count))));
	}

	/// <summary>
	/// The candidate values of a parameter: count steps from range[0] to range[1].
	/// </summary>
	internal static double[] candidates(double[] range, int count)
	{
		return Module1.linspace(range[0], range[1], count);
	}

	/// <summary>
	/// A copy of array without the element at index.
	/// </summary>
	internal static T[] RemoveAt<T>(T[] array, int index)
	{
		T[] result = new T[array.Length - 1];
		System.Array.Copy(array, 0, result, 0, index);
		System.Array.Copy(array, index + 1, result, index, array.Length - index - 1);
		return result;
	}
}
