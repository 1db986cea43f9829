/*
 * Stand-in for the Microsoft C++ runtime (MSVCR80 / msvcm80) that the mixed C++/CLI build of the
 * optimizer linked against. Module1's runtime plumbing names these types and members; here they
 * are empty structs and the few members the program reaches, backed by Marshal.AllocHGlobal.
 * Not part of the optimizer itself (see README, "Stand-ins").
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	// C++ operator new[] and operator new: unmanaged memory.
	internal static void* OperatorNewArray(uint size) { return (void*)Marshal.AllocHGlobal((int)size); }

	internal static void* OperatorNew(uint size) { return (void*)Marshal.AllocHGlobal((int)size); }

	// std::string::assign(const char*, size): up to 15 bytes inline at offset 4, else a heap copy
	// whose pointer sits at offset 4; length at 20, capacity at 24.
	internal static std.basic_string* StringAssign(std.basic_string* a, sbyte* ptr, uint size)
	{
		byte* text = (byte*)a + 4;
		if (size > 15)
		{
			text = (byte*)Marshal.AllocHGlobal((int)size + 1);
			*(byte**)((byte*)a + 4) = text;
			*(uint*)((byte*)a + 24) = size;
		}
		else
		{
			*(uint*)((byte*)a + 24) = 15;
		}
		for (uint i = 0; i < size; i++)
			text[i] = (byte)ptr[i];
		text[size] = 0;
		*(uint*)((byte*)a + 20) = size;
		return a;
	}

	// std::string::assign(const string&, offset, count)
	internal static std.basic_string* StringAssign(std.basic_string* a, std.basic_string* right, uint offset, uint count)
	{
		uint length = *(uint*)((byte*)right + 20);
		sbyte* text = 16 <= *(uint*)((byte*)right + 24) ? *(sbyte**)((byte*)right + 4) : (sbyte*)((byte*)right + 4);
		if (count > length - offset)
			count = length - offset;
		return Module1.StringAssign(a, text + offset, count);
	}

	internal static bool IsReady() { return true; }

	internal static void MakeReady() { }

	internal static void AppDomainCleanup() { }

	internal static void InitializeModule(CrtImplementationDetails.LanguageSupport* a) { }

	internal static int _atexit_m_appdomain(delegate*<void> function) { return 0; }

	internal static void _app_exit_callback() { }

	internal static void __clean_type_info_names() { }
}

namespace std
{
	[StructLayout(LayoutKind.Explicit, Size = 28)]
	internal struct basic_string { }
	internal struct istream { }
	internal struct wistream { }
	internal struct ostream { }
	internal struct wostream { }
	internal struct bad_alloc { }
	internal struct logic_error { }
	internal struct locale
	{
		internal struct id { }
		internal struct _Locimp { }
	}
}

namespace CrtImplementationDetails
{
	internal struct ActivationContext { }
	internal struct LanguageSupport { }
	internal struct HandleHolder { }
	internal class ThisModule { }
	internal struct Progress
	{
		internal enum State { None }
	}
}

namespace b
{
	internal struct q { }
	internal struct af { }
}

internal struct gcroot { }
internal struct o { }
internal struct z { }
internal struct ae { }
internal struct _s__CatchableTypeArray { }
internal struct ah { }
internal struct aw { }
internal struct ax { }
internal struct ay { }
internal struct az { }
internal struct be { }
internal struct _s__CatchableType { }
internal struct _s__RTTICompleteObjectLocator { }
internal struct _s__RTTIClassHierarchyDescriptor { }
internal struct _s__RTTIBaseClassDescriptor2 { }
internal struct _s__ThrowInfo { }
internal struct __type_info_node { }
internal struct FrameInfo { }
internal struct tagACTCTXW { }
internal struct _tiddata { }
internal struct PMD { }
internal struct HINSTANCE__ { }
internal struct EHExceptionRecord { }
internal struct _EXCEPTION_POINTERS { }
