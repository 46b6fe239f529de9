/*
 * Declares the managed signatures through which the assembly calls native code. The targets are
 * Win32 kernel functions (critical sections, interlocked counters, pointer encoding), C runtime
 * memory and string routines, std stream and locale helpers, the C++ exception runtime, and native
 * objects in the dalsavik, webrtc, cricket and rtc namespaces. Native objects travel as raw
 * pointers: constructor-style entry points take caller-supplied storage (__ret or _This) and
 * return a pointer of the same type, and methods on an object take that object as their first
 * argument. The class ends with static fields marked FixedAddressValueType, which keep one address
 * so native code can hold pointers to them, and every member declared here is static.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Win32 DecodePointer undoes EncodePointer within the same process, so
	/// DecodePointer(EncodePointer(p)) gives back p. The ReliabilityContract promises success
	/// without corrupting state, which lets the call appear inside constrained execution regions.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="DecodePointer")]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Security.SecurityCritical]
	public static extern unsafe void* DecodePointer(void* Ptr);

	/// <summary>
	/// Win32 EncodePointer scrambles a pointer with a per-process secret, so a stored value can't
	/// be called directly until DecodePointer restores it. An encoded null is generally not null,
	/// so a stored encoded value has to be decoded before it is compared with null.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Security.SecurityCritical]
	public static extern unsafe void* EncodePointer(void* Ptr);

	/// <summary>
	/// With ThisCall the first argument is passed as the C++ this pointer (in ECX on x86), so _This
	/// must stay first. The caller provides the std.locale.id storage at _This, and the function
	/// returns a pointer of that same type.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale.id* ConstructLocaleId(std.locale.id* _This, uint _Val);

	/// <summary>
	/// SetLastError=true makes the marshaler save the thread's last Win32 error right after the
	/// call. Marshal.GetLastWin32Error then reads that value even if the runtime makes other calls
	/// in between. Cdecl means the caller pops the arguments; declaring a different convention than
	/// the native function uses unbalances the stack on x86.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void RaiseInvalidParameter();

	/// <summary>
	/// Takes a single narrow C string pointer and returns nothing, so the call yields no result to
	/// check.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ThrowLengthError(sbyte* Dst);

	/// <summary>
	/// Copies bytes from the second argument up to and including its terminating zero into the
	/// first, and returns the destination. No length is checked, so the destination must hold
	/// strlen(source) + 1 bytes; "abc" needs 4. Overlapping buffers give undefined results.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strcpy(sbyte* __inptr_out_z_bypassChecks__, sbyte* __in_z_bypassChecks__);

	/// <summary>
	/// StdCall matches the WINAPI convention of the Win32 function. Passing -1 for cchWideChar
	/// converts through the terminator and counts it. Passing 0 for cbMultiByte returns the needed
	/// byte count without writing, so callers usually size the buffer first and then convert. For
	/// example, "hé" with -1 to UTF-8 gives 4 bytes: one for h, two for é and one for the zero. A
	/// result of 0 means failure, and the error code is kept through SetLastError. For the UTF-8
	/// code page, lpDefaultChar and lpUsedDefaultChar must be null.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);

	/// <summary>
	/// Has the same Cdecl shape as ThrowLengthError: it takes one narrow string pointer and returns
	/// nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ThrowOutOfRange(sbyte* Offender);

	/// <summary>
	/// Returns a raw narrow C string chosen by the int argument. Marshal.PtrToStringAnsi turns it
	/// into a managed string. The signature transfers no ownership, so don't pass the pointer to
	/// delete or DeleteArray.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetSystemErrorMessage(int Signum);

	/// <summary>
	/// Has the same shape as GetSystemErrorMessage: an int in and a narrow C string pointer out,
	/// read with Marshal.PtrToStringAnsi.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetGenericErrorMessage(int Signum);

	/// <summary>
	/// The @ prefix lets the C# keyword new serve as the method name. Because Size is a 32-bit
	/// uint, a single request can't exceed 4294967295 bytes, and a larger C# value would have to be
	/// truncated or rejected before the call.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(uint @Size);

	/// <summary>
	/// Also takes a 32-bit uint size and returns an untyped pointer, so the caller casts it and
	/// must keep count of how many elements fit in Size bytes.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateArray(uint Size);

	/// <summary>
	/// Takes the thrown object pointer and an int. It returns nothing, so its effect shows only in
	/// native exception state.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* Thrown, int Frame);

	/// <summary>
	/// Takes no arguments and returns a size in bytes as an int.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Takes an exception pointer and returns an int, which callers test as a flag.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* ExceptionPtr);

	/// <summary>
	/// Takes an exception pointer and a context pointer and returns an int. The context memory
	/// comes from the caller and must stay valid for as long as the native runtime may use it.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* ExceptionPtr, void* Context);

	/// <summary>
	/// Takes the exception pointers record, a type info pointer, flag bits in AdjectiveFlags and a
	/// catchable object pointer, and returns an int that callers compare against filter results.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* ExceptionPointers, void* TypeInfo, int AdjectiveFlags, void* CatchableObj);

	/// <summary>
	/// ThisCall puts the destination _This in the this-pointer slot, and _Other is the source. The
	/// caller supplies the storage at _This, and a pointer to it comes back.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.exception* CopyConstructException(std.exception* _This, std.exception* _Other);

	/// <summary>
	/// Raises a native C++ exception for pExceptionObject, described by pThrowInfo. Control does
	/// not come back to the caller, so code placed after a call to it does not run on that path.
	/// StdCall matches the Win32-style convention the function uses.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

	/// <summary>
	/// Takes the pointer to release and returns nothing. Passing the same pointer twice frees it
	/// twice.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* _Ptr);

	/// <summary>
	/// Counts bytes before the first zero byte and does not include that zero: "abc" gives 3. The
	/// string must be terminated, or the scan runs past the buffer. The count is a uint.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint strlen(sbyte* _Str);

	/// <summary>
	/// Unlike memcpy, memmove copies correctly when source and destination overlap. Shifting bytes
	/// 0..4 of a buffer to 1..5 works here. It returns _Dst.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* _Dst, void* _Src, uint _Size);

	/// <summary>
	/// Copies _Size bytes and returns the destination. Overlapping ranges give undefined results;
	/// memmove handles that case. The long parameter names describe the destination as writable for
	/// _Size bytes and the source as readable for _Size bytes.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memcpy(void* __cap_out_bytecap_x__Size__Dst, void* __in_bcount__Size__Src, uint _Size);

	/// <summary>
	/// Takes a destination and a source pointer and returns nothing, so the destination storage has
	/// to exist before the call.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* _Dest, void* _Source);

	/// <summary>
	/// Takes the pointer to release. Calling it twice on the same pointer frees it twice.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* _Ptr);

	/// <summary>
	/// ThisCall passes the object as this. Only the object pointer is given, and nothing comes
	/// back.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructException(std.exception* _This);

	/// <summary>
	/// Returns sqrt(x*x + y*y) while avoiding the overflow that squaring directly would cause: (3,
	/// 4) gives 5, and (1e200, 1e200) gives about 1.414e200 where x*x alone would be infinity.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern double _hypot(double _X, double _Y);

	/// <summary>
	/// A ThisCall method on std._Container_base0 that takes only the object and returns nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OrphanContainer(std._Container_base0* _This);

	/// <summary>
	/// Marshalling the bool as U1 matches the one-byte C++ bool. The default bool marshalling reads
	/// four bytes, which could turn garbage upper bytes into true. In the standard library, good()
	/// is true only when no error state bits are set.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosBaseGood(std.ios_base* _This);

	/// <summary>
	/// Also marshalled as a one-byte bool. In the standard library, fail() is true when failbit or
	/// badbit is set, so it can be true while good() is also false for other reasons, and an
	/// end-of-file state alone makes good() false but not fail().
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosBaseFail(std.ios_base* _This);

	/// <summary>
	/// Takes only the ios_base and returns the format flags as an int bit mask.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IosBaseFlags(std.ios_base* _This);

	/// <summary>
	/// Takes a new flag mask and returns an int. Callers that want to restore the earlier state
	/// must read IosBaseFlags first, unless they know the returned value is the old mask.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IosBaseSetFlags(std.ios_base* _This, int _Newfx);

	/// <summary>
	/// Returns the field width as a 64-bit long.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosBaseWidth(std.ios_base* _This);

	/// <summary>
	/// The overload with _Newfx sets the width. In the standard library the setter returns the
	/// previous width, so a caller can save it and set it back afterwards.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosBaseWidth(std.ios_base* _This, long _Newfx);

	/// <summary>
	/// A ThisCall method that takes only the std.cp pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseCp(std.cp* _This);

	/// <summary>
	/// A ThisCall method that takes only the std.cx pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseCx(std.cx* _This);

	/// <summary>
	/// The _All flag is marshalled as a one-byte bool so it lines up with the native parameter.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ClearCx(std.cx* _This, int _Ty, [MarshalAs(UnmanagedType.U1)] bool _All);

	/// <summary>
	/// Returns a std.cp pointer read from the std.cx at _This, which is not a new allocation made
	/// for the caller.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.cp* GetCxCp(std.cx* _This);

	/// <summary>
	/// The return slot ___retval__ is listed first and the std.cp object second. The _Op flag is
	/// marshalled as a one-byte bool, and _Lc_category is an int.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ce* ConstructCe(std.ce* ___retval__, std.cp* _This, [MarshalAs(UnmanagedType.U1)] bool _Op, int _Lc_category);

	/// <summary>
	/// A ThisCall method on std.ce that takes only the object and returns nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseCe(std.ce* _This);

	/// <summary>
	/// This overload takes an int. The one further down takes a one-byte bool, so in C# a literal
	/// true picks that one and an int argument picks this one.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ce* UpdateCe(std.ce* _This, int _I);

	/// <summary>
	/// Returns a narrow C string pointer from the std.cp at _This.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetCpName(std.cp* _This);

	/// <summary>
	/// Returns a narrow C string pointer from the std.cp. Read it with Marshal.PtrToStringAnsi and
	/// do not free it.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetCpDecimalPoint(std.cp* _This);

	/// <summary>
	/// Has the same shape as GetCpDecimalPoint: std.cp in, narrow C string pointer out.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetCpThousandsSeparator(std.cp* _This);

	/// <summary>
	/// Has the same shape as GetCpDecimalPoint: std.cp in, narrow C string pointer out.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetCpGrouping(std.cp* _This);

	/// <summary>
	/// Has the same shape as GetCpDecimalPoint: std.cp in, narrow C string pointer out.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetCpFalseName(std.cp* _This);

	/// <summary>
	/// Takes the std.cp and an int, and returns nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitializeCp(std.cp* _This, int _Num);

	/// <summary>
	/// Takes three narrow C string pointers, which must be zero-terminated and stay valid for the
	/// call.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCpPunctuation(std.cp* _This, sbyte* _Dec_point, sbyte* _Thousands_sep, sbyte* _Grouping);

	/// <summary>
	/// Has the same shape as GetCpFalseName: std.cp in, narrow C string pointer out.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetCpTrueName(std.cp* _This);

	/// <summary>
	/// Takes the std.cp and an int increment, which may be negative, and returns nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AdjustCp(std.cp* _This, int _Inc);

	/// <summary>
	/// This overload takes two strings and the next one takes three. C# picks between them by
	/// argument count, so adding _Grouping changes which native function runs.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitializeCpPunctuation(std.cp* _This, sbyte* _Dec_point, sbyte* _Thousands_sep);

	/// <summary>
	/// The four-argument overload, which also passes _Grouping.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitializeCpPunctuation(std.cp* _This, sbyte* _Dec_point, sbyte* _Thousands_sep, sbyte* _Grouping);

	/// <summary>
	/// Returns a narrow C string pointer from the std.cp.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetCpDefaultGrouping(std.cp* _This);

	/// <summary>
	/// Returns one narrow character as an sbyte. Characters above 127 come back negative, so cast
	/// through byte before comparing with codes 128 to 255.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte GetCxFill(std.cx* _This);

	/// <summary>
	/// Builds a std.cx in caller-provided storage at _This and returns a std.cx pointer.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.cx* ConstructCx(std.cx* _This);

	/// <summary>
	/// Builds a std.cp in caller-provided storage at _This and returns a std.cp pointer.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.cp* ConstructCp(std.cp* _This);

	/// <summary>
	/// Returns a std.ce pointer read from the std.cx.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ce* GetCxStream(std.cx* _This);

	/// <summary>
	/// Maps one narrow character to another. Both are sbyte, so byte values above 127 appear as
	/// negative numbers on both sides.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte WidenCx(std.cx* _This, sbyte Ch);

	/// <summary>
	/// A ThisCall method on std.ce that takes only the object and returns nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FlushCe(std.ce* _This);

	/// <summary>
	/// Takes and returns a std.ce pointer, so calls can be chained on the same object.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ce* EndLineCe(std.ce* _Ret_val);

	/// <summary>
	/// Writes one sbyte and returns an int status.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PutCpChar(std.cp* _This, sbyte Ch);

	/// <summary>
	/// Passes a buffer pointer and a 64-bit count. The long return is a count the caller can
	/// compare with __in_Count to see how many were handled.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long PutCpChars(std.cp* _This, sbyte* __inout_ecount__Count_Str, long __in_Count);

	/// <summary>
	/// Takes one sbyte and returns the std.ce pointer, so calls can be chained.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ce* PutCeChar(std.ce* _This, sbyte Ch);

	/// <summary>
	/// The bool overload of UpdateCe. _Getendl is marshalled as one byte.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.ce* UpdateCe(std.ce* _This, [MarshalAs(UnmanagedType.U1)] bool _Getendl);

	/// <summary>
	/// From here on, many declarations have no DllImport. MethodImplOptions.Unmanaged marks them as
	/// implemented by native code in this same image, and PreserveSig keeps the signature exactly
	/// as written with no HRESULT rewriting. The result is written into __ret, which the caller
	/// provides, and codec is the source.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cricket.DataCodec* CopyDataCodec(cricket.DataCodec* __ret, cricket.DataCodec* codec);

	/// <summary>
	/// Like CopyDataCodec: copies into caller storage at __ret from the second argument and returns
	/// a cricket.AudioCodec pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cricket.AudioCodec* CopyAudioCodec(cricket.AudioCodec* __ret, cricket.AudioCodec* __unnamed000);

	/// <summary>
	/// Builds a ConnectionOwner in caller storage at __ret from a std.bt pointer, a webrtc peer
	/// connection interface pointer and a one-byte muted flag.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe dalsavik.ConnectionOwner* ConstructConnectionOwner(dalsavik.ConnectionOwner* __ret, std.bt* _userId, webrtc.PeerConnectionInterface* _peerConnection, [MarshalAs(UnmanagedType.U1)] bool _muted);

	/// <summary>
	/// Builds a StreamOwner in caller storage from a webrtc media stream interface pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe dalsavik.StreamOwner* ConstructStreamOwner(dalsavik.StreamOwner* __ret, webrtc.MediaStreamInterface* __unnamed000);

	/// <summary>
	/// Builds a FactoryOwner in caller storage from a webrtc peer connection factory interface
	/// pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe dalsavik.FactoryOwner* ConstructFactoryOwner(dalsavik.FactoryOwner* __ret, webrtc.PeerConnectionFactoryInterface* factory);

	/// <summary>
	/// Uses Cdecl through DllImport, unlike its Unmanaged neighbours, and returns a one-byte bool.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CheckNativeState();

	/// <summary>
	/// Takes only the ConnectionOwner pointer. The storage itself belongs to the caller and is not
	/// released by this signature.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructConnectionOwner(dalsavik.ConnectionOwner* __this);

	/// <summary>
	/// Takes only the SessionObserver pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructSessionObserver(dalsavik.SessionObserver* __this);

	/// <summary>
	/// Takes only the VoEObserver pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructVoEObserver(dalsavik.VoEObserver* __this);

	/// <summary>
	/// Takes only the ConnectionObserver pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructConnectionObserver(dalsavik.ConnectionObserver* __this);

	/// <summary>
	/// Takes only the FactoryOwner pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructFactoryOwner(dalsavik.FactoryOwner* __this);

	/// <summary>
	/// Takes only the StreamOwner pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructStreamOwner(dalsavik.StreamOwner* __this);

	/// <summary>
	/// The first of the methods on dalsavik.Connections, each of which takes the instance as
	/// __this. This one also takes a std.bt pointer for the peer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ClosePeer(dalsavik.Connections* __this, std.bt* peerId);

	/// <summary>
	/// Returns a one-byte bool about the Connections instance.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsConnectionsActive(dalsavik.Connections* __this);

	/// <summary>
	/// Both values are ints, named as milliseconds. A 5 second connect limit would be passed as
	/// 5000. The int result is a status.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetTimeouts(dalsavik.Connections* __this, int connectTimeMs, int downstreamMs);

	/// <summary>
	/// The wait is given in microseconds, so 10 milliseconds is 10000. The result is a one-byte
	/// bool.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ProcessMessages(dalsavik.Connections* __this, int microseconds);

	/// <summary>
	/// Passes a pointer to a webrtc.CodecInst. The struct must stay alive and pinned for the whole
	/// call if it lives in managed memory.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetAudioCodec(dalsavik.Connections* __this, webrtc.CodecInst* codec);

	/// <summary>
	/// Takes an int level and returns an int status.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetVerbose(dalsavik.Connections* __this, int verbose);

	/// <summary>
	/// The count is written through the std.wg pointer, not returned. The int return is a status.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetMaxConnections(dalsavik.Connections* __this, std.wg* maxConnections);

	/// <summary>
	/// The flag is an int rather than a bool, so any non-zero value is passed through as it is.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetNack(dalsavik.Connections* __this, int enableNACK);

	/// <summary>
	/// Like GetMaxConnections, writes through a std.wg pointer and returns an int status.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetNumSockets(dalsavik.Connections* __this, std.wg* numSockets);

	/// <summary>
	/// Takes the peer as a std.bt pointer and returns an int status.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RemovePeer(dalsavik.Connections* __this, std.bt* peer_id);

	/// <summary>
	/// Returns the count directly as an int.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetPeerCount(dalsavik.Connections* __this);

	/// <summary>
	/// The enabled flag is marshalled as a one-byte bool.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetConnectionsEnabled(dalsavik.Connections* __this, [MarshalAs(UnmanagedType.U1)] bool enabled);

	/// <summary>
	/// Takes a std.bt pointer and a float volume, and returns a one-byte bool.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetPeerVolume(dalsavik.Connections* __this, std.bt* user_id, float volume);

	/// <summary>
	/// Has the same parameters as SetPeerVolume but is called on an AudioManager rather than on
	/// Connections.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetUserVolume(dalsavik.AudioManager* __this, std.bt* user_id, float volume);

	/// <summary>
	/// This overload carries a float volume after the double x and y. The one below omits it, so C#
	/// picks by argument count.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetUserPosition(dalsavik.AudioManager* __this, std.bt* user_id, double x, double y, float volume);

	/// <summary>
	/// The three-argument form, with only x and y.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool SetUserPosition(dalsavik.AudioManager* __this, std.bt* user_id, double x, double y);

	/// <summary>
	/// A static native function with no __this. It builds a webrtc ICE candidate from two std.bt
	/// pointers and an int line index, and returns an interface pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe webrtc.IceCandidateInterface* CreateIceCandidate(std.bt* sdp_mid, int sdp_mline_index, std.bt* sdp);

	/// <summary>
	/// Also static. It builds a webrtc session description from two std.bt pointers and returns an
	/// interface pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe webrtc.SessionDescriptionInterface* CreateSessionDescription(std.bt* type, std.bt* sdp);

	/// <summary>
	/// seq_no is a uint. A C# counter stepped past 4294967295 in unchecked code wraps to 0.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SendMessage(dalsavik.Connections* __this, std.bt* message, uint seq_no);

	/// <summary>
	/// Returns a one-byte bool for the Connections instance.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool HasPeers(dalsavik.Connections* __this);

	/// <summary>
	/// Like HasPeers, but for a single std.bt id.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool HasPeer(dalsavik.Connections* __this, std.bt* user_id);

	/// <summary>
	/// Returns a ConnectionOwner pointer. The muted flag is marshalled as one byte.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe dalsavik.ConnectionOwner* CreatePeerConnection(dalsavik.Connections* __this, std.bt* peerId, [MarshalAs(UnmanagedType.U1)] bool muted);

	/// <summary>
	/// Takes a std.bt peer id and an existing ConnectionOwner pointer, such as one returned by
	/// CreatePeerConnection.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AddPeerConnection(dalsavik.Connections* __this, std.bt* peerId, dalsavik.ConnectionOwner* owner);

	/// <summary>
	/// The enabled flag is an int, not a bool.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetAudioProcessing(dalsavik.Connections* __this, int enabled);

	/// <summary>
	/// Each of the four flags is marshalled as a one-byte bool so they line up with the native
	/// parameters in order. profile is a dalsavik.DeviceType value.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ConfigureCodecs(dalsavik.Connections* __this, [MarshalAs(UnmanagedType.U1)] bool use_rtx, [MarshalAs(UnmanagedType.U1)] bool use_ulpfec, [MarshalAs(UnmanagedType.U1)] bool use_fec, [MarshalAs(UnmanagedType.U1)] bool use_nack, dalsavik.DeviceType profile);

	/// <summary>
	/// Builds Connections in caller storage at __ret from a std.bt pointer and an AudioManager
	/// pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe dalsavik.Connections* ConstructConnections(dalsavik.Connections* __ret, std.bt* allowed_origins, dalsavik.AudioManager* manager);

	/// <summary>
	/// Unlike the constructors, __this comes first here and the result slot __ret second. The
	/// function returns an rtc.pd pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe rtc.pd* GetAudioModule(dalsavik.AudioManager* __this, rtc.pd* __ret);

	/// <summary>
	/// Builds an AudioManager in caller storage from a dalsavik.DeviceType value.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe dalsavik.AudioManager* ConstructAudioManager(dalsavik.AudioManager* __ret, dalsavik.DeviceType kind);

	/// <summary>
	/// Copies into __ret from the second argument and returns an rtc.SSLFingerprint pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe rtc.SSLFingerprint* CopySslFingerprint(rtc.SSLFingerprint* __ret, rtc.SSLFingerprint* __unnamed000);

	/// <summary>
	/// Copies into __ret from the second argument and returns an rtc.SocketAddress pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe rtc.SocketAddress* CopySocketAddress(rtc.SocketAddress* __ret, rtc.SocketAddress* __unnamed000);

	/// <summary>
	/// Copies into __ret from codec and returns a cricket.VideoCodec pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe cricket.VideoCodec* CopyVideoCodec(cricket.VideoCodec* __ret, cricket.VideoCodec* codec);

	/// <summary>
	/// Takes a cricket.Codec pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructCodec(cricket.Codec* __unnamed000);

	/// <summary>
	/// Takes only the FatalMessage pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructFatalMessage(rtc.FatalMessage* __this);

	/// <summary>
	/// Builds a FatalMessage in storage at __this from a narrow string pointer f and an int l.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe rtc.FatalMessage* ConstructFatalMessage(rtc.FatalMessage* __this, sbyte* f, int l);

	/// <summary>
	/// Takes only the rtc.Buffer pointer and returns nothing.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestructBuffer(rtc.Buffer* __this);

	/// <summary>
	/// Every EnterCriticalSection must be matched by one LeaveCriticalSection on the same thread.
	/// Leaving a section the thread doesn't own leaves the lock in an undefined state.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* _Out_);

	/// <summary>
	/// Blocks until the section is free. A thread that already owns it may enter again, and then it
	/// has to leave once per entry.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* _Out_);

	/// <summary>
	/// Releases the resources of an initialized section. A section that is held or still in use by
	/// other threads must not be deleted.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* _Inout_);

	/// <summary>
	/// Must run before the first EnterCriticalSection on the structure. Running it again on a live
	/// section gives undefined results.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* _Out_);

	/// <summary>
	/// Atomically subtracts one and returns the new value. A count of 1 becomes 0 and the call
	/// returns 0, which lets exactly one caller see the zero.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InterlockedDecrement(int* lpAddend);

	/// <summary>
	/// Atomically adds one and returns the new value: 0 becomes 1 and returns 1.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InterlockedIncrement(int* lpAddend);

	/// <summary>
	/// Only the low byte of _Val is written. Passing 257 fills each byte with 1, and passing 0
	/// zeroes the range. It returns _Dst.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memset(void* _Dst, int _Val, uint _Size);

	/// <summary>
	/// Takes no arguments and returns a raw pointer. It is bound through the Unmanaged flag like
	/// the native methods above.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Reports the C runtime error numbered by _Retcode and ends the process, so the call does not
	/// return to the caller.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int _Retcode);

	/// <summary>
	/// Sets up the stack-buffer security cookie. It must run before any cookie-checked function
	/// returns, because otherwise that check compares against a value set after the frame was
	/// entered.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Suspends the calling thread for at least dwMilliseconds. Passing 0 gives up the rest of the
	/// time slice without a minimum wait.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint dwMilliseconds);

	/// <summary>
	/// Runs the C runtime's exit-time cleanup without ending the process.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// Takes an _EXCEPTION_POINTERS record and returns an int filter result.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* param0);

	/// <summary>
	/// Ends the program through the C++ terminate handler and does not return.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("", EntryPoint="", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// FixedAddressValueType keeps this static at one address for the life of the application
	/// domain, so native code can hold a pointer to it. Without the attribute, the boxed storage of
	/// a value-type static could be moved by the garbage collector. Like any static, it starts at
	/// 0.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int cao;

	/// <summary>
	/// A b.Progress.State static kept at a fixed address.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State car;

	/// <summary>
	/// A fixed-address bool, one byte in memory, that starts as false.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool cat;

	/// <summary>
	/// Another fixed-address b.Progress.State static.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State caw;

	/// <summary>
	/// A fixed-address int static that starts at 0.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int cay;

	/// <summary>
	/// A fixed-address b.Progress.State static.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State cbb;

	/// <summary>
	/// A fixed-address b.Progress.State static.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State cbe;

	/// <summary>
	/// A fixed-address uint count, so it cannot go below 0 and wraps to 4294967295 if decremented
	/// from 0 in unchecked code.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// A fixed-address pointer to entries that are parameterless unmanaged function pointers. It
	/// starts as null.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Another pointer to parameterless function-pointer entries, of the same type as
	/// __onexitbegin_app_domain. It also starts as null.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// A fixed-address untyped pointer that starts as null.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe void* cby;

	/// <summary>
	/// A fixed-address int static that starts at 0.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int cbz;
}
