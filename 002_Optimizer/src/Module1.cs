internal unsafe partial class Module1
{

	/// <summary>
	/// Gathers the optimizer's process-wide plumbing: P/Invoke declarations for the strategy
	/// routines in the library named native, the C runtime and kernel32 activation contexts, plus
	/// FixedAddressValueType statics whose addresses stay put. Startup keeps an error message in a
	/// GCHandle, brackets work with an activation context, and lets only the first unload run the
	/// exit callback. String helpers work on the std.basic_string layout by byte offset: capacity
	/// at 24, length at 20, and text either inline or behind a pointer at 4. Array math,
	/// volatility, Hurst and beta estimators follow, and main starts Form1. All of it assumes
	/// 4-byte pointers.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_unlock", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=false), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	public static extern void _unlock(int _File);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_lock", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=false), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	public static extern void _lock(int _File);

	/// <summary>
	/// The native routines share one argument order: price buffers and sizes, then the trading
	/// switches, then each parameter array followed by its element count, then one dmax pointer per
	/// parameter array, then routine-specific buffers. Raw pointers carry no length and the
	/// marshaler passes them as they are, so every buffer must be pinned or unmanaged and stay
	/// large enough for the whole call. combination_func adds wcs, models and fourteen more dmax
	/// pointers, none with a count. Without a CallingConvention these imports use Winapi, which is
	/// stdcall on 32-bit Windows.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="combination_func")]
	public static extern void combination_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, int delay_M, int* optim_choice, double* d11, int d11_length, double* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* d55, int d55_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* dmax_4, double* wcs, int* models, double* dmax_st1_n, double* dmax_st1b_n, double* dmax_st2_n, double* dmax_msk_n, double* dmax_mom_n, double* dmax_rs1_n, double* dmax_rs2_n, double* dmax_rg1_n, double* dmax_rg2_n, double* dmax_par_n, double* dmax_ms2_n, double* dmax_mo2_n, double* dmax_str_n, double* dmax_stl_n);

	/// <summary>
	/// Unlike the other routines, neural_func receives d11 to d55 as single values with no counts,
	/// plus N_oldopt and the optim and standard switches. weight is four levels of raw pointers, so
	/// a managed jagged array such as the one import_weights fills cannot be passed directly; each
	/// level must be built from pinned or unmanaged memory first.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="neural_func")]
	public static extern void neural_func(double* nom_max, double* a, double* a_diff, int N, int N_oldopt, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, int delay_M, int* optim_choice, int d11, int d22, double d33, double d44, double d55, double* p, double**** weight, bool optim, bool standard);

	/// <summary>
	/// N is the only count: a and amed are raw pointers with no length, so their sizes rest on the
	/// caller alone and nothing on this side checks them.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="iir_filt")]
	public static extern void iir_filt(double* a, double* amed, int N, int d1, double d2);

	/// <summary>
	/// Bool parameters such as start_condition, robopt and robpar are marshaled as 4-byte Win32
	/// BOOL values by default, so each must match an int-sized flag in the native prototype. Here
	/// d11 and d22 are int arrays paired with dmax_0 and dmax_1, and amed1 and amed2 come last.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="medelskar_func")]
	public static extern void medelskar_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* dmax_0, double* dmax_1, double* amed1, double* amed2);

	/// <summary>
	/// Element types differ between sibling routines: here d11 is a double array while d22 and d33
	/// are int arrays. A buffer of the wrong element type is read bit for bit as the other type, so
	/// check each pointer type against the native prototype when changing a call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="medelskar_iir_func")]
	public static extern void medelskar_iir_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, double* d11, int d11_length, int* d22, int d22_length, int* d33, int d33_length, double* dmax_0, double* dmax_1, double* dmax_2, double* amed1, double* amed2);

	/// <summary>
	/// Same shape as medelskar_func, with two int parameter arrays and two dmax slots; mom_osc and
	/// amed are the trailing buffers.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="momentum_func")]
	public static extern void momentum_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* dmax_0, double* dmax_1, double* mom_osc, double* amed);

	/// <summary>
	/// This routine takes a third parameter array: d11 and d33 are int, d22 is double, each
	/// followed by its count, and dmax_0 to dmax_2 line up with them in that order.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="momentum_iir_func")]
	public static extern void momentum_iir_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, double* d22, int d22_length, int* d33, int d33_length, double* dmax_0, double* dmax_1, double* dmax_2, double* mom_osc, double* amed);

	/// <summary>
	/// One int array and three double arrays, matched in order by four dmax slots; SAR and amed
	/// follow.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="parabolic_func")]
	public static extern void parabolic_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, double* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* SAR, double* amed);

	/// <summary>
	/// All four parameter arrays are int here; filt_info, pred_info and amed are the trailing
	/// buffers, again passed with no counts.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="reg1_func")]
	public static extern void reg1_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, int* d33, int d33_length, int* d44, int d44_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* filt_info, double* pred_info, double* amed);

	/// <summary>
	/// Same parameter arrays as reg1_func, but a single pred_osc buffer before amed instead of the
	/// two info buffers.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="reg2_func")]
	public static extern void reg2_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, int* d33, int d33_length, int* d44, int d44_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* pred_osc, double* amed);

	/// <summary>
	/// rsi1_func and rsi2_func share one signature, two int arrays then two double arrays, four
	/// dmax slots, then r and amed, so a caller can switch between them without changing its
	/// arguments.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="rsi1_func")]
	public static extern void rsi1_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* r, double* amed);

	[System.Runtime.InteropServices.DllImport("native", EntryPoint="rsi2_func")]
	public static extern void rsi2_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* r, double* amed);

	/// <summary>
	/// stoch1_func and stoch1_inv_func take identical arguments in identical order, ending with s1
	/// and s2.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="stoch1_func")]
	public static extern void stoch1_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* s1, double* s2);

	[System.Runtime.InteropServices.DllImport("native", EntryPoint="stoch1_inv_func")]
	public static extern void stoch1_inv_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* s1, double* s2);

	/// <summary>
	/// stoch2_func and stochrsi_func take five parameter arrays, two int and three double, matched
	/// by dmax_0 to dmax_4.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="stoch2_func")]
	public static extern void stoch2_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* d55, int d55_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* dmax_4, double* s1, double* s2);

	[System.Runtime.InteropServices.DllImport("native", EntryPoint="stochrsi_func")]
	public static extern void stochrsi_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courtage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, int* d22, int d22_length, double* d33, int d33_length, double* d44, int d44_length, double* d55, int d55_length, double* dmax_0, double* dmax_1, double* dmax_2, double* dmax_3, double* dmax_4, double* s1, double* s2);

	/// <summary>
	/// Marshaling binds by position, so the parameter named courage receives the value in the slot
	/// where the other routines take courtage. This routine takes three parameter arrays with three
	/// dmax slots and ends with the lock_limit flag after min_limit, max_limit and amed.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("native", EntryPoint="stoploss_func")]
	public static extern void stoploss_func(double* nom_max, double* a, double* a_diff, int N, int t0, int M, std.basic_string* window, bool start_condition, double courage, bool robopt, bool robpar, int delay_M, int* optim_choice, int* d11, int d11_length, double* d22, int d22_length, double* d33, int d33_length, double* dmax_0, double* dmax_1, double* dmax_2, double* min_limit, double* max_limit, double* amed, bool lock_limit);

	/// <summary>
	/// ActivateActCtx, DeactivateActCtx and ReleaseActCtx are called by the ActivationContext
	/// helpers below: activate with a cookie, deactivate by that cookie, then release the context.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="ReleaseActCtx", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void ReleaseActCtx(void* p0);

	/// <summary>
	/// DeactivateActCtx returns zero on failure, which LeaveActivationContext turns into a module
	/// load exception; the flags argument is always passed as 0.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="DeactivateActCtx", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int DeactivateActCtx(uint p0, uint p1);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="clock", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int clock();

	/// <summary>
	/// The second argument receives the activation cookie, which EnterActivationContext lets the
	/// call write straight into offset 4 of its struct so the matching deactivation can find it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="ActivateActCtx", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int ActivateActCtx(void* p0, uint* p1);

	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="CreateActCtxW", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void* CreateActCtxW(tagACTCTXW* p0);

	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="GetModuleHandleW", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern HINSTANCE__* GetModuleHandleW(char* p0);

	/// <summary>
	/// The msvcm80 imports bind by the decorated export names in EntryPoint. The C# method names
	/// can change freely, but each EntryPoint string must match the export character for character
	/// or the first call throws EntryPointNotFoundException.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@P$AAVException@3@@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0, System.Exception p1);

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0);

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?DoDllLanguageSupportValidation@<CrtImplementationDetails>@@YAXXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void DoDllLanguageSupportValidation();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVException@System@@0@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(System.Exception p0, System.Exception p1);

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?RegisterModuleUninitializer@<CrtImplementationDetails>@@YAXP$AAVEventHandler@System@@@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(System.EventHandler p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="__AdjustPointer", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void* __AdjustPointer(void* p0, PMD* p1);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="?_inconsistency@@YAXXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void _inconsistency();

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_IsExceptionObjectToBeDestroyed", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int _IsExceptionObjectToBeDestroyed(void* p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="?terminate@@YAXXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="?_ValidateRead@@YAHPBXI@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int _ValidateRead(void* p0, uint p1);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_getptd", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern _tiddata* _getptd();

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_CreateFrameInfo", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern FrameInfo* _CreateFrameInfo(FrameInfo* p0, void* p1);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="strcmp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int strcmp(sbyte* p0, sbyte* p1);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="?_ValidateWrite@@YAHPAXI@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int _ValidateWrite(void* p0, uint p1);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_FindAndUnlinkFrame", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void _FindAndUnlinkFrame(FrameInfo* p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="memmove", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void* memmove(void* p0, void* p1, uint p2);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="__FrameUnwindFilter", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// OperatorDelete releases memory through the runtime's delete operator; DeleteMemory, and
	/// through it FreeDoubleArray and FreeIntArray, route their releases here.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="??3@YAXPAX@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void OperatorDelete(void* p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_encode_pointer", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void* _encode_pointer(void* p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_decode_pointer", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void* _decode_pointer(void* p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_encoded_null", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void* _encoded_null();

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="strcpy_s", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// malloc and free form a pair; delete and the type-info cleanup release their blocks through
	/// free.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="malloc", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void* malloc(uint p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="free", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void free(void* p0);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_CxxThrowException", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="_callnewh", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int _callnewh(uint p0);

	/// <summary>
	/// memcpy_s takes the destination capacity before the source and count and refuses to copy more
	/// than that capacity; TidyString passes 16 as the capacity.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="memcpy_s", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	/// <summary>
	/// Each msvcm80 getter from here on returns the address of one standard-library global; the
	/// Init methods further down call each one and cache the address in the matching field.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Index_func@ios_base@std@@CAAAHXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int* GetIosIndex();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Sync_func@ios_base@std@@CAAA_NXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern bool* GetIosSync();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Init_cnt_func@Init@ios_base@std@@CAAAHXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int* GetIosInitCount();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Id_cnt_func@id@locale@std@@CAAAHXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int* GetLocaleIdCount();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Clocptr_func@_Locimp@locale@std@@CAAAPAV123@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.locale._Locimp** GetClassicLocalePointer();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Cin_func@std@@YAAAV?$basic_istream@DU?$char_traits@D@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.istream* GetCin();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Wclog_func@std@@YAAAV?$basic_ostream@_WU?$char_traits@_W@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.wostream* GetWclog();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Id_func@?$codecvt@_WDH@std@@SAAAVid@locale@2@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.locale.id* GetCodecvtWcharId();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_BADOFF_func@std@@YAABJXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int* GetBadOffset();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Wcerr_func@std@@YAAAV?$basic_ostream@_WU?$char_traits@_W@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.wostream* GetWcerr();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Id_func@?$ctype@G@std@@SAAAVid@locale@2@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.locale.id* GetCtypeUshortId();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Cout_func@std@@YAAAV?$basic_ostream@DU?$char_traits@D@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.ostream* GetCout();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Id_func@?$ctype@_W@std@@SAAAVid@locale@2@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.locale.id* GetCtypeWcharId();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Fpz_func@std@@YAAA_JXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern long* GetFilePositionZero();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Clog_func@std@@YAAAV?$basic_ostream@DU?$char_traits@D@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.ostream* GetClog();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Id_func@?$codecvt@GDH@std@@SAAAVid@locale@2@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.locale.id* GetCodecvtUshortId();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Cerr_func@std@@YAAAV?$basic_ostream@DU?$char_traits@D@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.ostream* GetCerr();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Wcin_func@std@@YAAAV?$basic_istream@_WU?$char_traits@_W@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.wistream* GetWcin();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Id_func@?$ctype@D@std@@SAAAVid@locale@2@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.locale.id* GetCtypeCharId();

	[System.Runtime.InteropServices.DllImport("msvcm80.dll", EntryPoint="?_Wcout_func@std@@YAAAV?$basic_ostream@_WU?$char_traits@_W@std@@@1@XZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern std.wostream* GetWcout();

	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="memmove_s", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern int memmove_s(void* p0, uint p1, void* p2, uint p3);

	/// <summary>
	/// ceil serves round(double, int) on its negative branch.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR80.dll", EntryPoint="ceil", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
	public static extern double ceil(double p0);

	/// <summary>
	/// DomainUnload sets this to 1 through Interlocked.Exchange, so only the first notification
	/// that finds it at 0 runs the exit callback; ResetDomainUnloadHandled sets it back to 0.
	/// FixedAddressValueType keeps this and every field below at one address for its lifetime, so a
	/// pointer taken to it stays valid.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int domainUnloadHandled;

	/// <summary>
	/// InitInfinityValue sets this to positive infinity, and infinityValueCopy copies it
	/// afterwards, so those two Init methods must run in that order.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static double infinityValue;

	/// <summary>
	/// Each of the four progress states is reset to None by its own Reset method; nothing else here
	/// writes them.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State progressState1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static double infinityValueCopy;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool initFlag;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State progressState2;

	/// <summary>
	/// DomainUnload runs the exit callback only while this is nonzero; ResetAppDomainInitialized
	/// clears it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int appDomainInitialized;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State progressState3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State progressState4;

	/// <summary>
	/// Capacity of the exit list in slots, set to 32 when _initatexit_app_domain allocates 128
	/// bytes: 32 entries of 4 bytes fill the block exactly.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Has the type GetHandleValue reads, where a stored 0 means no handle.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.HandleHolder handleHolder;

	/// <summary>
	/// Start of the app-domain exit list, stored in encoded form by _encode_pointer, so any reader
	/// has to pass it through _decode_pointer before using it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End of the same list, also encoded; it starts equal to the start pointer, which leaves the
	/// list empty.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// From here many fields use the runtime's RTTI, catchable-type and throw-info structure types;
	/// their fixed addresses keep any pointer to one of them valid.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static o rttiRecord1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTICompleteObjectLocator completeObjectLocator1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.q rttiRecord2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIClassHierarchyDescriptor classHierarchyDescriptor1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static z rttiRecord3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIBaseClassDescriptor2 baseClassDescriptor1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static __type_info_node __type_info_root_node;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableType catchableType1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ae rttiRecord4;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.af rttiRecord5;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableTypeArray catchableTypeArray1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.af rttiRecord6;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTICompleteObjectLocator completeObjectLocator2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__ThrowInfo throwInfo1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIBaseClassDescriptor2 baseClassDescriptor2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint unsignedCounter;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIClassHierarchyDescriptor classHierarchyDescriptor2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ae rttiRecord7;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ah rttiRecord8;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIBaseClassDescriptor2 baseClassDescriptor3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableType catchableType2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer1;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIClassHierarchyDescriptor classHierarchyDescriptor3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTICompleteObjectLocator completeObjectLocator3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static o rttiRecord9;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.bad_alloc badAllocObject;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTICompleteObjectLocator completeObjectLocator4;

	/// <summary>
	/// The std stream pointers stay null until their Init method stores what the msvcm80 getter
	/// returned, so reading a stream through them earlier dereferences null.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.ostream* stdClog;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ax rttiRecord10;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__ThrowInfo throwInfo2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.locale.id* codecvtWcharId;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ay rttiRecord11;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.af rttiRecord12;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__ThrowInfo throwInfo3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.locale.id* codecvtUshortId;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIBaseClassDescriptor2 baseClassDescriptor4;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.wostream* stdWcerr;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ax rttiRecord13;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static aw rttiRecord14;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.af rttiRecord15;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.wistream* stdWcin;

	/// <summary>
	/// badOffset, filePositionZero, iosSync, iosIndex, iosInitCount and localeIdCount likewise
	/// point at runtime globals only after their Init methods have run.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int* badOffset;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static long* filePositionZero;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool* iosSync;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.istream* stdCin;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableType catchableType3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.ostream* stdCout;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTICompleteObjectLocator completeObjectLocator5;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static aw rttiRecord16;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIClassHierarchyDescriptor classHierarchyDescriptor4;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.locale._Locimp** classicLocalePointer;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.locale.id* ctypeCharId;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int* iosIndex;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTICompleteObjectLocator completeObjectLocator6;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.af rttiRecord17;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.locale.id* ctypeUshortId;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int* iosInitCount;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ah rttiRecord18;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableType catchableType4;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableType catchableType5;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static az rttiRecord19;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIClassHierarchyDescriptor classHierarchyDescriptor5;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ay rttiRecord20;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIClassHierarchyDescriptor classHierarchyDescriptor6;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int* localeIdCount;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.ostream* stdCerr;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIBaseClassDescriptor2 baseClassDescriptor5;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__RTTIBaseClassDescriptor2 baseClassDescriptor6;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.locale.id* ctypeWcharId;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.wostream* stdWclog;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static std.wostream* stdWcout;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer3;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__ThrowInfo _TI2PAD;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableTypeArray _CTA2PAD;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableType catchableType6;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static _s__CatchableType catchableType7;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static be rttiRecord21;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static be rttiRecord22;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer4;

	/// <summary>
	/// infinityValue2 and its copy follow the same order rule as infinityValue: InitInfinityValue2
	/// first, then InitInfinityValue2Copy.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static double infinityValue2Copy;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static double infinityValue2;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer5;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer6;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer7;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer8;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer9;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer10;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer11;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer12;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer13;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer14;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer15;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer16;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer17;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer18;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer19;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer20;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int integerValue;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer21;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer22;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer23;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer24;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer25;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer26;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static sbyte* textPointer27;

	internal static void InitInfinityValue()
	{
		Module1.infinityValue = double.PositiveInfinity;
	}

	/// <summary>
	/// Copies whatever infinityValue holds at that moment: 0.0 if InitInfinityValue has not run
	/// yet, positive infinity after it.
	/// </summary>
	internal static void InitInfinityValueCopy()
	{
		Module1.infinityValueCopy = Module1.infinityValue;
	}

	internal static void ResetAppDomainInitialized()
	{
		Module1.appDomainInitialized = 0;
	}

	internal static void ResetDomainUnloadHandled()
	{
		Module1.domainUnloadHandled = 0;
	}

	internal static void ResetInitFlag()
	{
		Module1.initFlag = false;
	}

	internal static void ResetProgressState3()
	{
		Module1.progressState3 = CrtImplementationDetails.Progress.State.@None;
	}

	internal static void ResetProgressState2()
	{
		Module1.progressState2 = CrtImplementationDetails.Progress.State.@None;
	}

	internal static void ResetProgressState4()
	{
		Module1.progressState4 = CrtImplementationDetails.Progress.State.@None;
	}

	internal static void ResetProgressState1()
	{
		Module1.progressState1 = CrtImplementationDetails.Progress.State.@None;
	}

	/// <summary>
	/// Lays out an ActivationContext as three 4-byte slots: offset 0 holds the context handle, with
	/// -1 meaning none; offset 4 holds the activation cookie, with 0 meaning not active; offset 8
	/// holds a GCHandle for error text. Starting the handle at -1 makes Enter, Leave and Destroy do
	/// nothing until a real context is stored there.
	/// </summary>
	internal static CrtImplementationDetails.ActivationContext* CreateActivationContext(CrtImplementationDetails.ActivationContext* a)
	{
		*(int*)a = -1;
		*(int*)((nint)a + 4) = 0;
		Module1.CreateHandle((gcroot*)((nint)a + 8));
		return a;
	}

	/// <summary>
	/// Activates only when a context handle is present. The handle goes through uint to a pointer,
	/// so this layout holds only while pointers are 4 bytes.
	/// </summary>
	internal static void EnterActivationContext(CrtImplementationDetails.ActivationContext* a)
	{
		uint context = (uint)(*(int*)a);
		if (-1 != (int)context)
		{
			Module1.ActivateActCtx((void*)context, (uint*)((nint)a + 4));
		}
	}

	/// <summary>
	/// Deactivates only when a context exists and a nonzero cookie is stored.
	/// </summary>
	internal static void LeaveActivationContext(CrtImplementationDetails.ActivationContext* a)
	{
		if (-1 != *(int*)a)
		{
			CrtImplementationDetails.ActivationContext* handleSlot;
			uint storedCookie = (uint)(*(int*)((nint)a + 4));
			if (0 != (int)storedCookie)
			{
				// The cookie is cleared before DeactivateActCtx runs, so a second Leave, including
				// the one Destroy makes, finds 0 and returns without deactivating again.
				uint cookie = storedCookie;
				*(int*)((nint)a + 4) = 0;
				// On failure the message goes into the GCHandle at offset 8 and is read back for
				// the exception, so the text travels through the struct's own slot.
				if (0 == Module1.DeactivateActCtx(0, cookie))
				{
					handleSlot = (CrtImplementationDetails.ActivationContext*)((nint)a + 8);
					Module1.SetHandleText((gcroot*)handleSlot, "The C++ module failed to Deactivate WinSXS Activation Context.\n");
					Module1.ThrowModuleLoadException(Module1.GetHandleText((gcroot*)handleSlot));
				}
			}
		}
	}

	/// <summary>
	/// Leaves first so an active context is deactivated before ReleaseActCtx frees it; resetting
	/// the handle to -1 afterwards makes a repeated Destroy a no-op, and a handle still at -1 is
	/// never released.
	/// </summary>
	internal static void DestroyActivationContext(CrtImplementationDetails.ActivationContext* a)
	{
		if (-1 != *(int*)a)
		{
			Module1.LeaveActivationContext(a);
			Module1.ReleaseActCtx((void*)(*(int*)a));
			*(int*)a = -1;
		}
	}

	/// <summary>
	/// The message is stored in the handle at offset 0 of a before DomainUnload is registered, so a
	/// caller that catches a failure here and reads that handle reports this text rather than a
	/// generic one.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* a)
	{
		Module1.SetHandleText((gcroot*)a, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterModuleUninitializer(new System.EventHandler(Module1.DomainUnload));
	}

	internal static void InvokeAppExitCallback()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Handler passed to RegisterModuleUninitializer. The callback runs only while
	/// appDomainInitialized is nonzero, and Interlocked.Exchange sets domainUnloadHandled to 1
	/// while returning its old value in one atomic step, so of several concurrent or repeated
	/// notifications only the first that sees 0 runs it.
	/// </summary>
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void DomainUnload(object source, System.EventArgs arguments)
	{
		if (Module1.appDomainInitialized != 0 && System.Threading.Interlocked.Exchange(ref Module1.domainUnloadHandled, 1) == 0)
		{
			Module1._app_exit_callback();
		}
	}

	/// <summary>
	/// Runs the exit callback after a failed load. If the callback throws too, the first error and
	/// the new one go to ThrowNestedModuleLoadException together; the parameterless catch covers
	/// thrown objects that do not arrive as System.Exception and passes null as the second error.
	/// innerException can itself be null when the load failure was of that kind.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void CleanupAfterFailure(CrtImplementationDetails.LanguageSupport* a, System.Exception innerException)
	{
		try
		{
			Module1.InvokeAppExitCallback();
		}
		catch (System.Exception exception)
		{
			Module1.ThrowNestedModuleLoadException(innerException, exception);
		}
		catch
		{
			Module1.ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Stores a generic message in the handle at offset 0 of a, then calls InitializeModule. On any
	/// failure the exit callback runs first through CleanupAfterFailure, and the load exception
	/// carries the text the handle holds at that moment; RegisterUnloadEvents writes to the same
	/// slot, so its message replaces the generic one if it ran before the failure.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* a)
	{
		try
		{
			Module1.SetHandleText((gcroot*)a, "The C++ module failed to load.\n");
			Module1.InitializeModule(a);
		}
		catch (System.Exception exception)
		{
			Module1.CleanupAfterFailure(a, exception);
			Module1.ThrowModuleLoadException(Module1.GetHandleText((gcroot*)a), exception);
		}
		catch
		{
			Module1.CleanupAfterFailure(a, null);
			Module1.ThrowModuleLoadException(Module1.GetHandleText((gcroot*)a), null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle at offset 0 that SetHandleText and GetHandleText use, so it must run
	/// before InitializeLanguageSupport; DestroyLanguageSupport frees it.
	/// </summary>
	internal static CrtImplementationDetails.LanguageSupport* CreateLanguageSupport(CrtImplementationDetails.LanguageSupport* a)
	{
		Module1.CreateHandle((gcroot*)a);
		return a;
	}

	internal static void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* a)
	{
		Module1.FreeHandle((gcroot*)a);
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its value as a 4-byte int at offset 0.
	/// The explicit IntPtr-to-int conversion throws OverflowException when the value does not fit,
	/// so this slot works only with 32-bit handle values.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static gcroot* CreateHandle(gcroot* a)
	{
		int handle = (int)(System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)a = handle;
		return a;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot; SetHandleText and GetHandleText must not touch it
	/// again until CreateHandle runs, because a zero slot is not a valid handle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void FreeHandle(gcroot* a)
	{
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)a);
		gCHandle.Free();
		*(int*)a = 0;
	}

	/// <summary>
	/// Replaces the handle's target, so only the latest message is kept and the previous string
	/// becomes collectable.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static gcroot* SetHandleText(gcroot* a, string t)
	{
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)a);
		gCHandle.Target = t;
		return a;
	}

	/// <summary>
	/// Returns the current target cast to string, which is null while no text has been set since
	/// CreateHandle.
	/// </summary>
	internal static string GetHandleText(gcroot* a)
	{
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)a);
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Records the exception described by ppExcept in the per-thread data returned by _getptd,
	/// saving the values it overwrites into pStorage. pStorage needs 16 bytes: frame info at offset
	/// 0 and the two saved per-thread values at offsets 8 and 12, which is the size
	/// ___CxxQueryExceptionSize reports.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static int ___CxxRegisterExceptionObject(void* ppExcept, void* pStorage)
	{
		bool registered = false;
		if (null != ppExcept)
		{
			EHExceptionRecord* record;
			uint recordAddress = (uint)(*(int*)ppExcept);
			if (0 != (int)recordAddress)
			{
				record = (EHExceptionRecord*)(System.IntPtr)recordAddress;
				// The record gets special handling only when offset 0 equals the constant tested
				// here and offset 16 holds 3, and then only when offset 20 equals the second
				// constant or offset 28 is zero; when offset 28 is zero the record is swapped for
				// the one already stored in the per-thread slot at offset 136.
				if (-529697949 == *(int*)record && 3 == *(int*)((nint)record + 16))
				{
					if (26820608 == *(int*)((nint)record + 20) || 0 == *(int*)((nint)record + 28))
					{
						if (0 == *(int*)((nint)record + 28))
						{
							record = (EHExceptionRecord*)(System.IntPtr)(*(int*)((nint)Module1._getptd() + 136));
						}
					}
				}
				// Frame info is built from the pointer at offset 24 of whichever record was
				// chosen; the per-thread values at 136 and 140 are copied to pStorage before the
				// chosen record overwrites slot 136.
				Module1._CreateFrameInfo((FrameInfo*)pStorage, (void*)(*(int*)((nint)record + 24)));
				*(int*)((nint)pStorage + 8) = *(int*)((nint)Module1._getptd() + 136);
				*(int*)((nint)pStorage + 8 + 4) = *(int*)((nint)Module1._getptd() + 140);
				*(int*)((nint)Module1._getptd() + 136) = (int)record;
				registered = true;
			}
		}
		// When ppExcept is null or holds a zero record address, both pStorage slots are set to -1
		// instead of saved values.
		if (!registered)
		{
			*(int*)((nint)pStorage + 8) = -1;
			*(int*)((nint)pStorage + 8 + 4) = -1;
		}
		// The per-thread counter at offset 144 is decremented on every call and clamped at 0,
		// while ___CxxDetectRethrow increments the same counter, so a detected rethrow followed by
		// a registration leaves it where it started. Example: 1 becomes 0; 0 becomes -1 and is
		// reset to 0.
		nint rethrowCounter = (nint)Module1._getptd() + 144;
		*(int*)rethrowCounter = *(int*)rethrowCounter - 1;
		if (*(int*)((nint)Module1._getptd() + 144) < 0)
		{
			*(int*)((nint)Module1._getptd() + 144) = 0;
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 and increments the per-thread counter at offset 144 only when the record passes
	/// the same tests as in ___CxxRegisterExceptionObject and its offset 28 is zero; every other
	/// record, and a null ppExcept, give 0 and leave the counter unchanged.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static int ___CxxDetectRethrow(void* ppExcept)
	{
		if (null == ppExcept)
		{
			return 0;
		}
		EHExceptionRecord* record = (EHExceptionRecord*)(System.IntPtr)(*(int*)ppExcept);
		if (-529697949 == *(int*)record && 3 == *(int*)((nint)record + 16))
		{
			if (26820608 == *(int*)((nint)record + 20) || 0 == *(int*)((nint)record + 28))
			{
				if (0 == *(int*)((nint)record + 28))
				{
					nint rethrowCounter = (nint)Module1._getptd() + 144;
					*(int*)rethrowCounter = *(int*)rethrowCounter + 1;
					return 1;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// 16 covers everything ___CxxRegisterExceptionObject writes into pStorage: its last write is 4
	/// bytes at offset 12, ending at byte 16.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static int ___CxxQueryExceptionSize()
	{
		return 16;
	}

	internal static void DeleteMemory(void* p)
	{
		Module1.OperatorDelete(p);
	}

	/// <summary>
	/// Passes the address of AppDomainCleanup to _atexit_m_appdomain; the address stays valid
	/// because static methods do not move.
	/// </summary>
	internal static void RegisterCleanup()
	{
		Module1._atexit_m_appdomain(&Module1.AppDomainCleanup);
	}

	/// <summary>
	/// Calls MakeReady only when IsReady reports false, then asks IsReady again, so the result
	/// reflects the state after the attempt rather than before it.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnsureReady()
	{
		if (!Module1.IsReady())
		{
			Module1.MakeReady();
		}
		return Module1.IsReady();
	}

	/// <summary>
	/// Once ready, allocates a 128-byte unmanaged block for 32 four-byte entries, stores only its
	/// encoded address, and sets start and end to the same place so the list begins empty;
	/// __clean_type_info_names is then registered on it. The method returns 1 whether or not the
	/// list was created.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static int _initatexit_app_domain()
	{
		bool expected = true;
		if (Module1.EnsureReady() == expected)
		{
			System.IntPtr exitList = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1._encode_pointer((void*)exitList);
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32;
			Module1._atexit_m_appdomain(&Module1.__clean_type_info_names);
		}
		return 1;
	}

	/// <summary>
	/// Reads the 4-byte handle value; 0 gives null, anything else becomes a GCHandle through
	/// FromIntPtr and is returned boxed, so callers must check for null before unboxing.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static System.ValueType GetHandleValue(CrtImplementationDetails.HandleHolder* a)
	{
		uint value = (uint)(*(int*)a);
		if (value != 0)
		{
			nint handle = (nint)value;
			return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
		}
		return null;
	}

	/// <summary>
	/// Frees the type-info name list under runtime lock 14. The lock is taken inside the finally
	/// block of an empty try because finally blocks are not interrupted by a thread abort, so
	/// locked is true exactly when the lock is held. BeginThreadAffinity tells the host this code
	/// must stay on the current OS thread while it holds the lock.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void __clean_type_info_names_internal(__type_info_node* p_type_info_root_node)
	{
		bool locked = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				System.Threading.Thread.BeginThreadAffinity();
				Module1._lock(14);
				locked = true;
			}
			// The walk starts at the root's next pointer at offset 4, so the root node itself is
			// never freed. The next pointer is read before anything is released, then the name at
			// offset 0 is freed and finally the node.
			__type_info_node* node = (__type_info_node*)(*(int*)((nint)p_type_info_root_node + 4));
			__type_info_node* nextNode = null;
			while (node != null)
			{
				nextNode = (__type_info_node*)(*(int*)((nint)node + 4));
				Module1.free((void*)(*(int*)node));
				Module1.free(node);
				node = nextNode;
			}
		}
		finally
		{
			// Unlocks only when the lock was taken, so an exception before taking it never
			// releases a lock this thread does not hold.
			if (locked)
			{
				Module1._unlock(14);
				System.Threading.Thread.EndThreadAffinity();
			}
		}
	}

	/// <summary>
	/// Releases through free, not through the delete operator that DeleteMemory uses; the string
	/// helpers release their heap buffers here.
	/// </summary>
	internal static void delete(void* p)
	{
		Module1.free(p);
	}

	/// <summary>
	/// The message string sits at offset 12 inside the logic_error. Its capacity at offset 24 picks
	/// where the text lives: 16 or more means a heap buffer whose pointer is stored at offset 4,
	/// less means the characters are inline from offset 4. Example: capacity 15 returns the inline
	/// address, capacity 31 the stored pointer.
	/// </summary>
	internal static sbyte* GetErrorMessage(std.logic_error* a)
	{
		std.basic_string* message = (std.basic_string*)((nint)a + 12);
		return (sbyte*)(16 <= (uint)(*(int*)((nint)message + 24)) ? *(int*)((nint)message + 4) : ((nint)message + 4));
	}

	internal static void InitCin()
	{
		Module1.stdCin = Module1.GetCin();
	}

	internal static void InitCout()
	{
		Module1.stdCout = Module1.GetCout();
	}

	internal static void InitClog()
	{
		Module1.stdClog = Module1.GetClog();
	}

	internal static void InitCerr()
	{
		Module1.stdCerr = Module1.GetCerr();
	}

	internal static void InitWcin()
	{
		Module1.stdWcin = Module1.GetWcin();
	}

	internal static void InitWcout()
	{
		Module1.stdWcout = Module1.GetWcout();
	}

	internal static void InitWclog()
	{
		Module1.stdWclog = Module1.GetWclog();
	}

	internal static void InitWcerr()
	{
		Module1.stdWcerr = Module1.GetWcerr();
	}

	internal static void InitBadOffset()
	{
		Module1.badOffset = Module1.GetBadOffset();
	}

	internal static void InitFilePositionZero()
	{
		Module1.filePositionZero = Module1.GetFilePositionZero();
	}

	internal static void InitLocaleIdCount()
	{
		Module1.localeIdCount = Module1.GetLocaleIdCount();
	}

	internal static void InitCtypeCharId()
	{
		Module1.ctypeCharId = Module1.GetCtypeCharId();
	}

	internal static void InitCtypeWcharId()
	{
		Module1.ctypeWcharId = Module1.GetCtypeWcharId();
	}

	internal static void InitCtypeUshortId()
	{
		Module1.ctypeUshortId = Module1.GetCtypeUshortId();
	}

	internal static void InitCodecvtWcharId()
	{
		Module1.codecvtWcharId = Module1.GetCodecvtWcharId();
	}

	internal static void InitCodecvtUshortId()
	{
		Module1.codecvtUshortId = Module1.GetCodecvtUshortId();
	}

	internal static void InitIosInitCount()
	{
		Module1.iosInitCount = Module1.GetIosInitCount();
	}

	internal static void InitIosIndex()
	{
		Module1.iosIndex = Module1.GetIosIndex();
	}

	internal static void InitIosSync()
	{
		Module1.iosSync = Module1.GetIosSync();
	}

	internal static void InitClassicLocalePointer()
	{
		Module1.classicLocalePointer = Module1.GetClassicLocalePointer();
	}

	/// <summary>
	/// Starts from the empty inline state, capacity 15, length 0 and a terminator at offset 4, then
	/// measures _Ptr up to its first zero byte and passes that byte count to StringAssign. Example:
	/// "abc" gives end minus start = 3, and an empty C string gives 0. _Ptr must not be null
	/// because its first byte is read.
	/// </summary>
	internal static std.basic_string* ConstructString(std.basic_string* a, sbyte* _Ptr)
	{
		*(int*)((nint)a + 24) = 15;
		*(int*)((nint)a + 20) = 0;
		*(sbyte*)((nint)a + 4) = 0;
		sbyte* end = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				end++;
			}
			while (*end != 0);
		}
		uint size = (uint)((int)end - (int)_Ptr);
		Module1.StringAssign(a, _Ptr, size);
		return a;
	}

	/// <summary>
	/// Starts empty the same way, then passes _Right to StringAssign with offset 0 and
	/// uint.MaxValue as the count.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static std.basic_string* ConstructString(std.basic_string* a, std.basic_string* _Right)
	{
		*(int*)((nint)a + 24) = 15;
		*(int*)((nint)a + 20) = 0;
		*(sbyte*)((nint)a + 4) = 0;
		Module1.StringAssign(a, _Right, 0u, uint.MaxValue);
		return a;
	}

	/// <summary>
	/// Frees the heap buffer only when capacity is 16 or more, then restores the empty inline
	/// state, so calling it twice frees nothing the second time.
	/// </summary>
	internal static void ReleaseString(std.basic_string* a)
	{
		if (16u <= (uint)(*(int*)((nint)a + 24)))
		{
			Module1.delete((void*)(*(int*)((nint)a + 4)));
		}
		*(int*)((nint)a + 24) = 15;
		*(int*)((nint)a + 20) = 0;
		*(sbyte*)((nint)a + 4) = 0;
	}

	/// <summary>
	/// Moves the string back to its inline buffer with length _Newsize. When _Built is true and the
	/// text is on the heap, the heap pointer is read first, because the inline area that stores it
	/// is about to be overwritten, then the first _Newsize bytes are copied inline and the block is
	/// freed. _Newsize must be at most 15 so the terminator at offset 4 plus _Newsize stays inside
	/// the 16-byte buffer; 5 keeps bytes 0 to 4 and puts the zero at index 5.
	/// </summary>
	internal static void TidyString(std.basic_string* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Built, uint _Newsize)
	{
		if (_Built && 16u <= (uint)(*(int*)((nint)a + 24)))
		{
			sbyte* heapBuffer;
			std.basic_string* localBuffer = (std.basic_string*)((nint)a + 4);
			heapBuffer = (sbyte*)(*(int*)localBuffer);
			if (0u < _Newsize)
			{
				Module1.memcpy_s(localBuffer, 16u, heapBuffer, _Newsize);
			}
			Module1.delete(heapBuffer);
		}
		*(int*)((nint)a + 24) = 15;
		*(int*)((nint)a + 20) = (int)_Newsize;
		*(sbyte*)((nint)a + 4 + (nint)_Newsize) = 0;
	}

	/// <summary>
	/// True when _Ptr lies in the used part of the current buffer, from the first character up to
	/// but excluding the position given by the length at offset 20. Example: with length 3, begin+2
	/// is inside and begin+3, the terminator, is not. The capacity check picks heap or inline
	/// storage as in GetErrorMessage.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsInsideString(std.basic_string* a, sbyte* _Ptr)
	{
		std.basic_string* buffer;
		sbyte* data;
		sbyte* begin;
		uint capacity = (uint)(*(int*)((nint)a + 24));
		if (16u <= capacity)
		{
			buffer = (std.basic_string*)((nint)a + 4);
			begin = (sbyte*)(*(int*)buffer);
		}
		else
		{
			buffer = (std.basic_string*)((nint)a + 4);
			begin = (sbyte*)buffer;
		}
		if ((nuint)_Ptr >= (nuint)begin)
		{
			if (16u <= capacity)
			{
				data = (sbyte*)(*(int*)buffer);
			}
			else
			{
				data = (sbyte*)buffer;
			}
			if ((nuint)(*(int*)((nint)a + 20) + (nint)data) > (nuint)_Ptr)
			{
				return true;
			}
		}
		return false;
	}

	internal static void* AllocateMemory(uint cb)
	{
		return Module1.OperatorNew(cb);
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static System.ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer value is never called here: it is read as a metadata method token of this
	/// module, resolved to a RuntimeMethodHandle and turned into that method's native entry
	/// address. A value that is not a valid method token in this module throws from
	/// ResolveMethodHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		System.ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
		System.RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		System.IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal static std.basic_string* ConstructString(std.basic_string* a)
	{
		*(int*)((nint)a + 24) = 15;
		*(int*)((nint)a + 20) = 0;
		*(sbyte*)((nint)a + 4) = 0;
		return a;
	}

	/// <summary>
	/// Releases the buffer that a double pointer variable refers to and sets the variable to null,
	/// so a second call hands null to the delete operator, which C++ defines as doing nothing.
	/// </summary>
	internal static void FreeDoubleArray(double** x)
	{
		Module1.DeleteMemory((void*)(*(int*)x));
		*(int*)x = 0;
	}

	internal static void FreeIntArray(int** x)
	{
		Module1.DeleteMemory((void*)(*(int*)x));
		*(int*)x = 0;
	}

	internal static void InitInfinityValue2()
	{
		Module1.infinityValue2 = double.PositiveInfinity;
	}

	internal static void InitInfinityValue2Copy()
	{
		Module1.infinityValue2Copy = Module1.infinityValue2;
	}

	/// <summary>
	/// Length comes from x1 alone: x2 must hold at least as many elements or the loop throws
	/// IndexOutOfRangeException, and extra x2 elements are ignored. The check before the do-while
	/// keeps an empty x1 from touching index 0.
	/// </summary>
	internal static double[] @add(double[] x1, double[] x2)
	{
		int index = 0;
		int length = x1.Length;
		double[] result = new double[length];
		if (0 < length)
		{
			do
			{
				result[index] = x1[index] + x2[index];
				index = index + 1;
			}
			while (index < x1.Length);
		}
		return result;
	}

	/// <summary>
	/// Same length rule as add: x1 sets the length and x2 must be at least as long; each element is
	/// x1 minus x2.
	/// </summary>
	internal static double[] sub(double[] x1, double[] x2)
	{
		int index = 0;
		int length = x1.Length;
		double[] result = new double[length];
		if (0 < length)
		{
			do
			{
				result[index] = x1[index] - x2[index];
				index = index + 1;
			}
			while (index < x1.Length);
		}
		return result;
	}

	/// <summary>
	/// Multiplies in place, so every other reference to x sees the scaled values; an empty array is
	/// left unchanged.
	/// </summary>
	internal static void scale(double[] x, double scalefactor)
	{
		int index = 0;
		if (0 < x.Length)
		{
			do
			{
				x[index] = x[index] * scalefactor;
				index = index + 1;
			}
			while (index < x.Length);
		}
	}

	/// <summary>
	/// Element-wise product with the length taken from x; y must be at least that long.
	/// </summary>
	internal static double[] mult(double[] x, double[] y)
	{
		int index = 0;
		double[] result = new double[x.Length];
		if (0 < result.Length)
		{
			do
			{
				result[index] = x[index] * y[index];
				index = index + 1;
			}
			while (index < result.Length);
		}
		return result;
	}

	/// <summary>
	/// Rounds each element half away from zero before converting: 2.5 gives 3, -2.5 gives -3 and
	/// 2.4 gives 2.
	/// </summary>
	internal static int[] round(double[] x)
	{
		int index = 0;
		int length = x.Length;
		int[] result = new int[length];
		if (0 < length)
		{
			do
			{
				result[index] = (int)System.Math.Round(x[index], System.MidpointRounding.AwayFromZero);
				index = index + 1;
			}
			while (index < x.Length);
		}
		return result;
	}

	/// <summary>
	/// Builds 10 to the power decimal in an int, so decimal must stay at or below 9 to avoid
	/// overflow; a zero or negative decimal leaves the factor at 1 and rounds to a whole number.
	/// </summary>
	internal static double round(double val, int @decimal)
	{
		double factor;
		int power = 1;
		if (0 < @decimal)
		{
			uint remaining = (uint)@decimal;
			do
			{
				power = power * 10;
				remaining = remaining - 1u;
			}
			while (remaining > 0u);
		}
		// Halves round away from zero: negatives take ceil of the scaled value minus 0.5,
		// positives floor of it plus 0.5. Example: round(-1.25, 1) scales to -12.5, minus 0.5 is
		// -13, ceil keeps -13, result -1.3; round(2.5, 0) gives floor(3.0) = 3.
		if (val < 0.0)
		{
			factor = power;
			return Module1.ceil(factor * val - 0.5) / factor;
		}
		factor = power;
		return System.Math.Floor(factor * val + 0.5) / factor;
	}

	/// <summary>
	/// Computes each value as index times span over n - 1 plus d1, then writes d2 into the last
	/// slot so rounding cannot move the end point. Example: linspace(0, 10, 5) gives 0, 2.5, 5, 7.5
	/// and 10. n = 1 skips the loop and returns just d2; n must be at least 1 because the last
	/// write uses index n - 1.
	/// </summary>
	internal static double[] linspace(double d1, double d2, int n)
	{
		int index = 0;
		double[] result = new double[n];
		int lastIndex = n - 1;
		int count = lastIndex;
		if (0 < count)
		{
			double steps;
			double span = d2 - d1;
			steps = lastIndex;
			do
			{
				result[index] = index * span / steps + d1;
				index = index + 1;
			}
			while (index < count);
		}
		result[lastIndex] = d2;
		return result;
	}

	/// <summary>
	/// Steps evenly between log10(d1) and log10(d2) and raises 10 to each step, giving a geometric
	/// series, so d1 and d2 must be positive; the last slot is set to d2 exactly. Example:
	/// logspace(1, 100, 3) gives 1, 10 and 100.
	/// </summary>
	internal static double[] logspace(double d1, double d2, int n)
	{
		int index = 0;
		double[] result = new double[n];
		double logStart = System.Math.Log10(d1);
		double logEnd = System.Math.Log10(d2);
		int lastIndex = n - 1;
		int count = lastIndex;
		if (0 < count)
		{
			double steps;
			double span = logEnd - logStart;
			steps = lastIndex;
			do
			{
				result[index] = index * span / steps + logStart;
				result[index] = System.Math.Pow(10.0, result[index]);
				index = index + 1;
			}
			while (index < count);
		}
		result[lastIndex] = d2;
		return result;
	}

	/// <summary>
	/// Averages the linear and logarithmic series slot by slot, giving spacing between the two.
	/// Example: for 1 to 100 in 3 points the series are 1, 50.5, 100 and 1, 10, 100, so the result
	/// is 1, 30.25 and 100.
	/// </summary>
	internal static double[] linlogspace(double d1, double d2, int n)
	{
		int index = 0;
		double[] result = new double[n];
		double[] linear = Module1.linspace(d1, d2, n);
		double[] logarithmic = Module1.logspace(d1, d2, n);
		if (0 < n)
		{
			do
			{
				result[index] = (logarithmic[index] + linear[index]) * 0.5;
				index = index + 1;
			}
			while (index < n);
		}
		return result;
	}

	/// <summary>
	/// Starts from double.MaxValue, so an empty array returns double.MaxValue; NaN elements never
	/// win because every comparison with NaN is false.
	/// </summary>
	internal static double min(double[] x)
	{
		int index = 0;
		double result = double.MaxValue;
		int length = x.Length;
		if (0 < length)
		{
			do
			{
				if (x[index] < result)
				{
					result = x[index];
				}
				index = index + 1;
			}
			while (index < length);
		}
		return result;
	}

	/// <summary>
	/// Mirror of min: starts from double.MinValue, which an empty array returns.
	/// </summary>
	internal static double max(double[] x)
	{
		int index = 0;
		double result = double.MinValue;
		int length = x.Length;
		if (0 < length)
		{
			do
			{
				if (x[index] > result)
				{
					result = x[index];
				}
				index = index + 1;
			}
			while (index < length);
		}
		return result;
	}

	/// <summary>
	/// Copies length elements starting at start; Array.Copy throws if start plus length runs past
	/// the end of x.
	/// </summary>
	internal static double[] range(double[] x, int start, int length)
	{
		double[] result = new double[length];
		System.Array.Copy(x, start, result, 0, length);
		return result;
	}

	/// <summary>
	/// Reads length doubles from a raw pointer, starting start elements in; nothing checks bounds,
	/// so the caller guarantees the buffer holds start plus length values.
	/// </summary>
	internal static double[] range(double* x, int start, int length)
	{
		int index = 0;
		double[] result = new double[length];
		if (0 < length)
		{
			double* source = (double*)(start * 8 + (nint)x);
			do
			{
				result[index] = *(double*)source;
				index = index + 1;
				source = (double*)((nint)source + 8);
			}
			while (index < length);
		}
		return result;
	}

	/// <summary>
	/// Both start and end are inclusive, so the count is end - start + 1. Example: range(2, 4, x)
	/// returns x[2], x[3] and x[4].
	/// </summary>
	internal static double[] range(int start, int end, double[] x)
	{
		int length = end - start + 1;
		double[] result = new double[length];
		System.Array.Copy(x, start, result, 0, length);
		return result;
	}

	/// <summary>
	/// Same inclusive bounds for int arrays.
	/// </summary>
	internal static int[] range(int start, int end, int[] x)
	{
		int length = end - start + 1;
		int[] result = new int[length];
		System.Array.Copy(x, start, result, 0, length);
		return result;
	}

	/// <summary>
	/// Sums element products over the length of x; y must be at least that long, and an empty x
	/// gives 0.
	/// </summary>
	internal static double dot(double[] x, double[] y)
	{
		int index = 0;
		double sum = 0.0;
		int length = x.Length;
		if (0 < length)
		{
			do
			{
				sum = x[index] * y[index] + sum;
				index = index + 1;
			}
			while (index < length);
		}
		return sum;
	}

	/// <summary>
	/// Copies from a raw buffer into a managed array while holding the array's SyncRoot, which only
	/// keeps out other code that locks the same SyncRoot. length must fit the raw buffer, which is
	/// not checked, and array_to, which throws if exceeded.
	/// </summary>
	internal static void arraycopy(double* array_from, double[] array_to, int length)
	{
		System.Threading.Monitor.Enter(array_to.SyncRoot);
		int index = 0;
		if (0 < length)
		{
			do
			{
				array_to[index] = *(double*)((nint)array_from + index * 8);
				index = index + 1;
			}
			while (index < length);
		}
		System.Threading.Monitor.Exit(array_to.SyncRoot);
	}

	/// <summary>
	/// Opposite direction: the managed source is locked while its values are written to the raw
	/// buffer, whose size is the caller's responsibility.
	/// </summary>
	internal static void arraycopy(double[] array_from, double* array_to, int length)
	{
		System.Threading.Monitor.Enter(array_from.SyncRoot);
		int index = 0;
		if (0 < length)
		{
			do
			{
				*(double*)((nint)array_to + index * 8) = array_from[index];
				index = index + 1;
			}
			while (index < length);
		}
		System.Threading.Monitor.Exit(array_from.SyncRoot);
	}

	/// <summary>
	/// Same as above for int values, 4 bytes per element.
	/// </summary>
	internal static void arraycopy(int[] array_from, int* array_to, int length)
	{
		System.Threading.Monitor.Enter(array_from.SyncRoot);
		int index = 0;
		if (0 < length)
		{
			do
			{
				*(int*)((nint)array_to + index * 4) = array_from[index];
				index = index + 1;
			}
			while (index < length);
		}
		System.Threading.Monitor.Exit(array_from.SyncRoot);
	}

	/// <summary>
	/// Linear scan that returns at the first match; an empty array gives false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool array_contains(int[] x, int value)
	{
		int index = 0;
		int length = x.Length;
		while (index < length)
		{
			if (x[index] == value)
			{
				return true;
			}
			index = index + 1;
		}
		return false;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool is_zero(int value)
	{
		return 0 == value;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool is_one(int value)
	{
		return 1 == value;
	}

	/// <summary>
	/// Relative change between neighbours, (x[i+1] - x[i]) / x[i], one element shorter than x.
	/// Example: 100, 110, 99 gives 0.1 and -0.1. A zero element yields infinity or NaN, and an
	/// empty x throws because it asks for an array of length -1.
	/// </summary>
	internal static double[] diff_array(double[] x)
	{
		int index = 0;
		int next = 0;
		int length = x.Length - 1;
		double[] result = new double[length];
		index = 0;
		if (0 < length)
		{
			do
			{
				next = index + 1;
				result[index] = (x[next] - x[index]) / x[index];
				index = next;
			}
			while (index < x.Length - 1);
		}
		return result;
	}

	/// <summary>
	/// Plain differences between neighbours, one element shorter than x: 100, 110, 99 gives 10 and
	/// -11.
	/// </summary>
	internal static double[] diff(double[] x)
	{
		int index = 0;
		int next = 0;
		int length = x.Length - 1;
		double[] result = new double[length];
		index = 0;
		if (0 < length)
		{
			do
			{
				next = index + 1;
				result[index] = x[next] - x[index];
				index = next;
			}
			while (index < x.Length - 1);
		}
		return result;
	}

	/// <summary>
	/// Writes x_diff[i] = x[i+1] - x[i] for the first length - 1 slots. Instead of a second index
	/// it keeps the byte distance from x to x_diff and writes at current plus that distance, which
	/// lands on x_diff[i] because both buffers hold 8-byte doubles. The distance is kept in an int,
	/// so it must fit in 32 bits.
	/// </summary>
	internal static void diff_array(double* x, double* x_diff, int length)
	{
		int count = length - 1;
		if (0 < count)
		{
			double* current = x;
			int offset = (int)((nint)x_diff - (nint)x);
			uint remaining = (uint)count;
			do
			{
				double* next = (double*)((nint)current + 8);
				*(double*)((nint)current + offset) = *(double*)next - *(double*)current;
				current = next;
				remaining = remaining - 1u;
			}
			while (remaining > 0u);
		}
	}

	/// <summary>
	/// Converts s to a zero-terminated ANSI copy in unmanaged memory, measures it up to the first
	/// zero byte, hands start and byte count to StringAssign, then frees the copy. Characters the
	/// ANSI code page cannot represent are replaced during conversion, and an embedded zero
	/// character ends the measured text early.
	/// </summary>
	internal static void String_to_string(string s, std.basic_string* os)
	{
		System.IntPtr ansiText = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
		sbyte* start = (sbyte*)((void*)ansiText);
		sbyte* end = start;
		if (*start != 0)
		{
			do
			{
				end++;
			}
			while (*end != 0);
		}
		uint size = (uint)((int)end - (int)start);
		Module1.StringAssign(os, start, size);
		nint buffer = new System.IntPtr((void*)start);
		System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
	}

	/// <summary>
	/// Damps large moves in a series. Each step's relative change is scaled by 32, and anything
	/// beyond ±1, a move larger than 1/32 of the value, is replaced by its 0.4 power; the series is
	/// then rebuilt from x[0], with 0.03125 undoing the scaling. Example: 100 to 104 is 0.04,
	/// scaled 1.28, damped to about 1.104, so the next value is 100 + 100 × 0.03125 × 1.104 ≈
	/// 103.45. Later steps build on the damped value, not on x.
	/// </summary>
	internal static double[] compress(double[] x)
	{
		double[] changes = new double[x.Length - 1];
		int index = 0;
		if (0 < changes.Length)
		{
			do
			{
				int next = index + 1;
				changes[index] = (x[next] - x[index]) * 32.0 / x[index];
				index = next;
			}
			while (index < changes.Length);
		}
		int limitIndex = 0;
		if (0 < changes.Length)
		{
			do
			{
				if (changes[limitIndex] > 1.0)
				{
					changes[limitIndex] = System.Math.Pow(changes[limitIndex], 0.4);
				}
				if (changes[limitIndex] < -1.0)
				{
					changes[limitIndex] = -System.Math.Pow(-changes[limitIndex], 0.4);
				}
				limitIndex = limitIndex + 1;
			}
			while (limitIndex < changes.Length);
		}
		double[] result = new double[x.Length];
		result[0] = x[0];
		int position = 0;
		if (0 < changes.Length)
		{
			do
			{
				int next = position + 1;
				result[next] = result[position] * 0.03125 * changes[position] + result[position];
				position = next;
			}
			while (position < changes.Length);
		}
		return result;
	}

	/// <summary>
	/// Swaps contents, not just references: list[i] keeps its array object but receives list[j]'s
	/// values, and list[j] is replaced by a new array with list[i]'s old values. The copy length is
	/// list[i]'s length, so list[j] must be at least that long and any extra elements are dropped;
	/// other references to the old list[j] array still see its old values.
	/// </summary>
	internal static void swap_func(int[][] list, int i, int j)
	{
		int[] first = list[i];
		int length = first.Length;
		int[] saved = new int[length];
		System.Array.Copy(first, saved, length);
		int[] destinationArray = list[i];
		System.Array.Copy(list[j], destinationArray, destinationArray.Length);
		list[j] = saved;
	}

	/// <summary>
	/// Same content swap for double arrays, with the same length rule.
	/// </summary>
	internal static void swap_func(double[][] list, int i, int j)
	{
		double[] first = list[i];
		int length = first.Length;
		double[] saved = new double[length];
		System.Array.Copy(first, saved, length);
		double[] destinationArray = list[i];
		System.Array.Copy(list[j], destinationArray, destinationArray.Length);
		list[j] = saved;
	}

	/// <summary>
	/// Shallow swap one level down: the double[][][] children move between slots without being
	/// copied. Array.Resize first makes list[i] match list[j]'s length, so unlike the other
	/// overloads the two sides may differ in length; list[j] ends up holding the saved copy of
	/// list[i]'s children.
	/// </summary>
	internal static void swap_func(double[][][][][] list, int i, int j)
	{
		double[][][][] first = list[i];
		int length = first.Length;
		double[][][][] saved = new double[length][][][];
		System.Array.Copy(first, saved, length);
		System.Array.Resize<double[][][]>(ref list[i], list[j].Length);
		double[][][][] second = list[j];
		System.Array.Copy(second, list[i], second.Length);
		System.Array.Resize<double[][][]>(ref list[j], saved.Length);
		list[j] = saved;
	}

	/// <summary>
	/// Adds the square root of each positive gap between x and ref and subtracts it for each
	/// negative gap, so several small gaps count for more than one large gap of the same total.
	/// Example: x = 5, 1 and ref = 1, 5 give +2 - 2 = 0. ref must be at least as long as x.
	/// </summary>
	internal static double special_sum(double[] x, double[] @ref)
	{
		int index = 0;
		double sum = 0.0;
		double difference;
		int length = x.Length;
		if (0 < length)
		{
			do
			{
				difference = x[index] - @ref[index];
				if (difference >= 0.0)
				{
					sum = System.Math.Sqrt(difference) + sum;
				}
				else
				{
					sum = sum - System.Math.Sqrt(@ref[index] - x[index]);
				}
				index = index + 1;
			}
			while (index < length);
		}
		return sum;
	}

	/// <summary>
	/// Fills weight[item][av] from a tab-separated text file, layer by layer from layer 1, then
	/// neuron, then input 0 up to layerSize[layer - 1], one more input than the previous layer has
	/// neurons. Example: sizes 3, 2, 1 read 2 × 4 + 1 × 3 = 11 values. weight must already be
	/// allocated to these sizes; extra values are ignored and too few throw
	/// IndexOutOfRangeException.
	/// </summary>
	internal static void import_weights(double[][][][][] weight, int item, int av, int numLayers, int[] layerSize, string filename)
	{
		// A new, writable en-US culture without user overrides is created, so changing its
		// separator is allowed and parsing does not follow the machine's regional settings.
		System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
		numberFormatInfo.NumberDecimalSeparator = ".";
		System.IO.StreamReader streamReader = new System.IO.StreamReader(filename);
		string content = streamReader.ReadToEnd();
		streamReader.Close();
		char[] separators = new char[1];
		separators[0] = '\t';
		// Splitting only on tabs leaves line breaks attached to values, which double.Parse accepts
		// because its default number style allows leading and trailing white space.
		string[] values = content.Split(separators);
		int valueIndex = 0;
		int layer = 1;
		if (1 < numLayers)
		{
			do
			{
				int neuron = 0;
				if (0 < layerSize[layer])
				{
					int inputCount = layerSize[layer - 1] + 1;
					do
					{
						int input = 0;
						if (0 < inputCount)
						{
							do
							{
								string s = values[valueIndex];
								weight[item][av][layer][neuron][input] = double.Parse(s, numberFormatInfo);
								valueIndex = valueIndex + 1;
								input = input + 1;
								inputCount = layerSize[layer - 1] + 1;
							}
							while (input < inputCount);
						}
						neuron = neuron + 1;
					}
					while (neuron < layerSize[layer]);
				}
				layer = layer + 1;
			}
			while (layer < numLayers);
		}
	}

	/// <summary>
	/// Turns every comma into a point before parsing, so "1,5" reads as 1.5; text with commas as
	/// thousands separators, such as "1,234.5", becomes "1.234.5" and throws FormatException.
	/// </summary>
	internal static double parse(string str)
	{
		System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
		numberFormatInfo.NumberDecimalSeparator = ".";
		return double.Parse(str.Replace(",", "."), numberFormatInfo);
	}

	/// <summary>
	/// Uses the last N log returns, ln(x[i] / x[i-1]) for i from length - N to the end, so x needs
	/// at least N + 1 values and N = 1 divides by zero. The mean divides by N, the variance by
	/// N - 1: the squared deviations are scaled by 252 / (N - 1) before the square root. Example:
	/// x = 100, 100, 110 with N = 2 gives returns 0 and 0.0953, mean 0.0477, squared sum 0.00454,
	/// result sqrt(252 × 0.00454) ≈ 1.07.
	/// </summary>
	internal static double annual_volatility(double[] x, int N)
	{
		int index = 0;
		double meanReturn = 0.0;
		int length = x.Length;
		int start = length - N;
		for (index = start; index < length; index++)
		{
			int previous = index - 1;
			double current = x[index];
			meanReturn = System.Math.Log(current / x[previous]) + meanReturn;
		}
		double periods = N - 1;
		meanReturn = meanReturn / N;
		double squaredSum = 0.0;
		index = start;
		if (index < length)
		{
			do
			{
				int previous = index - 1;
				squaredSum = System.Math.Pow(meanReturn - System.Math.Log(x[index] / x[previous]), 2.0) + squaredSum;
				index = index + 1;
			}
			while (index < x.Length);
		}
		return System.Math.Sqrt(252.0 / periods * squaredSum);
	}

	/// <summary>
	/// Softly caps values in place: each is divided by limit, anything beyond ±1 is raised to expo,
	/// and the result is scaled back, so values within ±limit are unchanged. Example: limit 2 and
	/// expo 0.5 map 8 to 8 / 2 = 4, square root 2, times 2 = 4, and -8 to -4.
	/// </summary>
	internal static void limit_tops(double[] x, double limit, double expo)
	{
		int index = 0;
		if (0 < x.Length)
		{
			do
			{
				x[index] = x[index] / limit;
				if (x[index] > 1.0)
				{
					x[index] = System.Math.Pow(x[index], expo);
				}
				if (x[index] < -1.0)
				{
					x[index] = -System.Math.Pow(-x[index], expo);
				}
				x[index] = x[index] * limit;
				index = index + 1;
			}
			while (index < x.Length);
		}
	}

	/// <summary>
	/// Single-value form of the same cap; limit must not be zero because the value is divided by
	/// it.
	/// </summary>
	internal static double limit_tops(double x, double limit, double expo)
	{
		double ratio = x / limit;
		if (ratio > 1.0)
		{
			ratio = System.Math.Pow(ratio, expo);
		}
		if (ratio < -1.0)
		{
			ratio = -System.Math.Pow(-ratio, expo);
		}
		return ratio * limit;
	}

	/// <summary>
	/// Divides by the element count as a double, so an empty array gives 0 / 0 = NaN rather than an
	/// exception.
	/// </summary>
	internal static double mean(double[] x)
	{
		int index = 0;
		double sum = 0.0;
		int length = x.Length;
		double count = length;
		if (0 < length)
		{
			do
			{
				sum = x[index] + sum;
				index = index + 1;
			}
			while (index < length);
		}
		return sum / count;
	}

	/// <summary>
	/// norm 0 divides the squared deviations by n - 1, the sample form; any other value divides by
	/// n, the population form. Example: 1 and 3 have mean 2 and squared sum 2, giving sqrt(2) ≈
	/// 1.414 with norm 0 and 1 otherwise. A single value with norm 0 gives 0 / 0 = NaN.
	/// </summary>
	internal static double standard_deviation(double[] x, int norm)
	{
		double sum = 0.0;
		double average = Module1.mean(x);
		int index = 0;
		int length = x.Length;
		if (0 < length)
		{
			do
			{
				double deviation = x[index] - average;
				sum = deviation * deviation + sum;
				index = index + 1;
			}
			while (index < length);
		}
		if (norm == 0)
		{
			sum = System.Math.Sqrt(sum / (length - 1));
		}
		else
		{
			sum = System.Math.Sqrt(sum / length);
		}
		return sum;
	}

	/// <summary>
	/// Quarters each value, rounding halves away from zero, and never returns less than 3. Example:
	/// 20 gives 5, 10 gives 2.5 rounded to 3, and 8 gives 2 raised to 3.
	/// </summary>
	internal static int[] scale_optim_param(int[] x)
	{
		int index = 0;
		int length = x.Length;
		int[] result = new int[length];
		if (0 < length)
		{
			do
			{
				result[index] = System.Math.Max((int)System.Math.Round(x[index] * 0.25, 0, System.MidpointRounding.AwayFromZero), 3);
				index = index + 1;
			}
			while (index < x.Length);
		}
		return result;
	}

	/// <summary>
	/// Builds the running sum of deviations from the mean, takes its max minus min and divides by
	/// the population standard deviation. Adding double.Epsilon, the smallest positive double,
	/// keeps a constant series from computing 0 / 0: its range and deviation are both 0, so the
	/// result is 0. x must not be empty, since cumulative[0] is written first.
	/// </summary>
	internal static double rescaled_range(double[] x)
	{
		int index = 0;
		double average = Module1.mean(x);
		double[] cumulative = new double[x.Length];
		cumulative[0] = x[0] - average;
		index = 1;
		if (1 < x.Length)
		{
			do
			{
				cumulative[index] = cumulative[index - 1] + x[index] - average;
				index = index + 1;
			}
			while (index < x.Length);
		}
		return (Module1.max(cumulative) - Module1.min(cumulative)) / (Module1.standard_deviation(x, 1) + double.Epsilon);
	}

	/// <summary>
	/// Natural log of each element; zero gives negative infinity and negatives give NaN.
	/// </summary>
	internal static double[] log(double[] x)
	{
		int index = 0;
		double[] result = new double[x.Length];
		if (0 < result.Length)
		{
			do
			{
				result[index] = System.Math.Log(x[index]);
				index = index + 1;
			}
			while (index < result.Length);
		}
		return result;
	}

	/// <summary>
	/// Returns a shifted copy and leaves x unchanged; hurst and beta_new pass a negated mean to
	/// centre a series.
	/// </summary>
	internal static double[] @add(double[] x, double constant)
	{
		int index = 0;
		double[] result = new double[x.Length];
		if (0 < result.Length)
		{
			do
			{
				result[index] = x[index] + constant;
				index = index + 1;
			}
			while (index < result.Length);
		}
		return result;
	}

	internal static double[] mult(double[] x, double factor)
	{
		int index = 0;
		double[] result = new double[x.Length];
		if (0 < result.Length)
		{
			do
			{
				result[index] = x[index] * factor;
				index = index + 1;
			}
			while (index < result.Length);
		}
		return result;
	}

	/// <summary>
	/// Estimates the Hurst exponent as the least-squares slope of ln(R/S) against ln(window size).
	/// Dividing ln(length) by ln 2 gives log2 of the length. Each level from 4 upward uses windows
	/// of 2^(level+1) values taken from the end of x, stepping back 2^level at a time so
	/// neighbouring windows overlap by half, and averages their rescaled ranges.
	/// </summary>
	internal static double hurst(double[] x)
	{
		int length = x.Length;
		double lengthValue = length;
		double levels = System.Math.Log(lengthValue) / 0.693147180559945;
		// One slot per level from 4 up to floor(log2 length) - 1. Example: 100 values give log2 ≈
		// 6.64, two slots and maxLevel 6; level 4 averages five 32-value windows starting at 68,
		// 52, 36, 20 and 4, level 5 two 64-value windows at 36 and 4. Fewer than 16 values make
		// the size negative and throw; 16 to 31 give empty arrays and 32 to 63 a single point, so
		// the result is NaN below 64 values.
		double[] rescaledRanges = new double[(int)System.Math.Floor(levels - 4.0)];
		double[] logSizes = new double[(int)System.Math.Floor(levels - 4.0)];
		double maxLevel = System.Math.Floor(levels);
		if (5.0 <= maxLevel)
		{
			int level = 4;
			do
			{
				double rangeSum = 0.0;
				int count = 0;
				double blockSize = Module1.Power(2.0, level);
				// Full blocks minus one equals the number of double-width windows that fit when
				// stepping back one block at a time, since the last window then starts at length
				// minus a whole number of blocks, never below 0; the same count divides the sum.
				double blockCount = System.Math.Floor(lengthValue / blockSize) - 1.0;
				if (0.0 < blockCount)
				{
					int windowSize = (int)Module1.Power(2.0, level + 1);
					int step = -(int)blockSize;
					int start = length - windowSize;
					int lastIndex = windowSize - 1;
					do
					{
						double[] segment = new double[lastIndex + 1];
						System.Array.Copy(x, start, segment, 0, lastIndex + 1);
						rangeSum = Module1.rescaled_range(segment) + rangeSum;
						count++;
						start = step + start;
					}
					while (count < blockCount);
				}
				int slot = level - 4;
				rescaledRanges[slot] = rangeSum / blockCount;
				int nextLevel = level + 1;
				logSizes[slot] = System.Math.Log(Module1.Power(2.0, nextLevel));
				level = nextLevel;
			}
			while (level + 1 <= maxLevel);
		}
		// The slope is sum((s - mean s)(r - mean r)) / sum((s - mean s)^2); the three loops over
		// logSizes all produce the same mean.
		double[] logRanges = Module1.log(rescaledRanges);
		double meanLogRange = 0.0;
		int rangeIndex = 0;
		int rangeCount = logRanges.Length;
		double rangeCountValue = rangeCount;
		if (0 < rangeCount)
		{
			do
			{
				meanLogRange = logRanges[rangeIndex] + meanLogRange;
				rangeIndex = rangeIndex + 1;
			}
			while (rangeIndex < rangeCount);
		}
		meanLogRange = meanLogRange / rangeCountValue;
		double meanLogSize1 = 0.0;
		int sizeIndex1 = 0;
		int sizeCount = logSizes.Length;
		if (0 < sizeCount)
		{
			do
			{
				meanLogSize1 = logSizes[sizeIndex1] + meanLogSize1;
				sizeIndex1 = sizeIndex1 + 1;
			}
			while (sizeIndex1 < sizeCount);
		}
		double sizeCountValue = sizeCount;
		meanLogSize1 = meanLogSize1 / sizeCountValue;
		double meanLogSize2 = 0.0;
		int sizeIndex2 = 0;
		if (0 < sizeCount)
		{
			do
			{
				meanLogSize2 = logSizes[sizeIndex2] + meanLogSize2;
				sizeIndex2 = sizeIndex2 + 1;
			}
			while (sizeIndex2 < sizeCount);
		}
		meanLogSize2 = meanLogSize2 / sizeCountValue;
		double meanLogSize3 = 0.0;
		int sizeIndex3 = 0;
		if (0 < sizeCount)
		{
			do
			{
				meanLogSize3 = logSizes[sizeIndex3] + meanLogSize3;
				sizeIndex3 = sizeIndex3 + 1;
			}
			while (sizeIndex3 < sizeCount);
		}
		meanLogSize3 = meanLogSize3 / sizeCountValue;
		return Module1.dot(Module1.@add(logSizes, -meanLogSize1), Module1.@add(Module1.log(rescaledRanges), -meanLogRange)) / Module1.dot(Module1.@add(logSizes, -meanLogSize3), Module1.@add(logSizes, -meanLogSize2));
	}

	/// <summary>
	/// For each series, beta against the equal-weight average of all the other series. Each series
	/// is cut to its last cov_time values, turned into cov_time - 1 log returns and centred on its
	/// mean; the covariance of the series with that average is divided by the variance of the
	/// average, both in the n - 1 form. Example: with two series the average for series 0 is series
	/// 1's returns, so its beta is cov(r0, r1) / var(r1).
	/// </summary>
	internal static double[] beta_new(double[][] a, int cov_time)
	{
		int count = a.Length;
		double[][] returns = new double[count][];
		double[][] averages = new double[count][];
		int row = 0;
		if (0 < averages.Length)
		{
			int averageLength = cov_time - 1;
			do
			{
				averages[row] = new double[averageLength];
				int column = 0;
				double[] average = averages[row];
				if (0 < average.Length)
				{
					do
					{
						average[column] = 0.0;
						column = column + 1;
						average = averages[row];
					}
					while (column < average.Length);
				}
				row = row + 1;
			}
			while (row < averages.Length);
		}
		// Every series needs at least cov_time positive values, and cov_time must be at least 3 so
		// that the cov_time - 1 returns leave a nonzero n - 1 divisor.
		int assetCount = a.Length;
		double[] variances = new double[assetCount];
		int asset = 0;
		if (0 < assetCount)
		{
			do
			{
				returns[asset] = new double[cov_time];
				double[] prices = a[asset];
				System.Array.Copy(prices, prices.Length - cov_time, returns[asset], 0, cov_time);
				returns[asset] = Module1.diff(Module1.log(returns[asset]));
				double[] assetReturns = returns[asset];
				returns[asset] = Module1.@add(assetReturns, -Module1.mean(assetReturns));
				asset = asset + 1;
			}
			while (asset < a.Length);
		}
		int target = 0;
		if (0 < averages.Length)
		{
			do
			{
				int other = 0;
				if (0 < a.Length)
				{
					do
					{
						if (other != target)
						{
							averages[target] = Module1.@add(averages[target], returns[other]);
						}
						other = other + 1;
					}
					while (other < a.Length);
				}
				// Dividing by a.Length - 1 averages over the other series only; with a single
				// series the factor is infinite and the results become NaN.
				averages[target] = Module1.mult(averages[target], 1.0 / (a.Length - 1));
				variances[target] = System.Math.Pow(Module1.standard_deviation(averages[target], 0), 2.0);
				target = target + 1;
			}
			while (target < averages.Length);
		}
		int resultCount = a.Length;
		double[] betas = new double[resultCount];
		int index = 0;
		if (0 < resultCount)
		{
			do
			{
				double[] products = Module1.mult(returns[index], averages[index]);
				double covarianceSum = 0.0;
				int productIndex = 0;
				int productCount = products.Length;
				if (0 < productCount)
				{
					do
					{
						covarianceSum = products[productIndex] + covarianceSum;
						productIndex = productIndex + 1;
					}
					while (productIndex < productCount);
				}
				betas[index] = 1.0 / (returns[0].Length - 1) * covarianceSum / variances[index];
				index = index + 1;
			}
			while (index < a.Length);
		}
		return betas;
	}

	/// <summary>
	/// Exponentiation by squaring: each set bit of the exponent multiplies result by the current
	/// power of _X. Example: 2^5 has exponent 101 in binary; bit 0 gives result 2, _X becomes 4 and
	/// then 16, and bit 2 gives 32. A negative exponent returns the reciprocal, and 0 returns 1.
	/// </summary>
	internal static double Power(double _X, int _Y)
	{
		uint exponent;
		if (_Y >= 0)
		{
			exponent = (uint)_Y;
		}
		else
		{
			exponent = (uint)(-_Y);
		}
		double result = 1.0;
		while (true)
		{
			if ((exponent & 1u) != 0u)
			{
				result *= _X;
			}
			exponent >>= 1;
			if (exponent == 0u)
			{
				break;
			}
			_X *= _X;
		}
		if (_Y < 0)
		{
			return 1.0 / result;
		}
		return result;
	}

	/// <summary>
	/// STAThread puts the UI thread in the single-threaded apartment that Windows Forms needs for
	/// the clipboard, drag and drop and common dialogs. Visual styles and the text-rendering
	/// default must be set before the first control is created, since
	/// SetCompatibleTextRenderingDefault throws InvalidOperationException once a window exists. Run
	/// blocks until Form1 closes, and the exit code is always 0.
	/// </summary>
	[System.STAThread]
	internal static int Main(string[] args)
	{
		System.Windows.Forms.Application.EnableVisualStyles();
		System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
		System.Windows.Forms.Application.Run(new Optimizer.Form1());
		return 0;
	}
}
