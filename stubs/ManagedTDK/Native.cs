// Stand-in for ManagedTDK's native side: the std, boost, TDK and Win32 types and functions that
// Module1 calls. Native types are opaque unsafe structs (only ever used through pointers); the
// functions do the plain real thing where that is plain (allocation, MSVC std::string copy and
// compare, atomics) and nothing where the native code only destroys or logs.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using boost.json;
using boost.log.v2s_mt_nt6;
using boost.log.v2s_mt_nt6.aux;
using std;
using tdk.features.nvme_get_log;
using tdk.features.smart;

namespace std
{
	public enum memory_order { memory_order_relaxed, memory_order_consume, memory_order_acquire, memory_order_release, memory_order_acq_rel, memory_order_seq_cst }
	public unsafe struct _Facet_base { }
	public unsafe struct _Container_base0 { }
	public unsafe struct _Equal_allocators { }
	public unsafe struct _Zero_then_variadic_args_t { }
	public unsafe struct jy { public unsafe struct sentry { } }
	public class length_error : Exception { public length_error(string message) : base(message) { } }
}

namespace boost.winapi { public unsafe struct _RTL_SRWLOCK { } }
namespace boost.container { }
namespace boost.multiprecision { }
namespace boost.parameter.aux { }
namespace boost.json { public unsafe struct storage_ptr { } public unsafe struct value { } public unsafe struct key_value_pair { } }
namespace boost.json.detail { public unsafe struct shared_resource { } }

namespace boost.log.v2s_mt_nt6
{
	public unsafe struct core { }
	public unsafe struct @record { }
	public unsafe struct ql { public unsafe struct sentry { } }
}

namespace boost.log.v2s_mt_nt6.aux
{
	public unsafe struct light_rw_mutex { }
	public unsafe struct qg { public unsafe struct auto_release { } }
	public unsafe struct qk { public unsafe struct stream_compound { } }
}

namespace boost.log.v2s_mt_nt6.sources.aux { public unsafe struct qz { } }
namespace boost.log.v2s_mt_nt6.trivial { public enum severity_level { trace, debug, info, warning, error, fatal } }

namespace tdk.core { public unsafe struct Partition { } public unsafe struct Payload { } }
namespace tdk.core.xml { public unsafe struct XmlObject { } public unsafe struct XmlProperty { } }
namespace tdk.features.smart { public unsafe struct SMARTAttribute { } public unsafe struct AttributeCollection { } }
namespace tdk.features.nvme_get_log { public unsafe struct NVMeGetLog { } public unsafe struct NVMeGetLog_SMARTHealthLog { } }

// Placement-new tags.
public unsafe struct y { public unsafe struct __clr_placement_new_t { } }
public unsafe struct ae { public unsafe struct __clr_placement_new_t { } }
public unsafe struct w { public unsafe struct __clr_placement_new_t { } }
public unsafe struct ad { public unsafe struct __clr_placement_new_t { } }
public unsafe struct q { public unsafe struct __clr_placement_new_t { } }
public unsafe struct z { public unsafe struct __clr_placement_new_t { } }

// Win32 slim reader/writer lock.
public unsafe struct _RTL_SRWLOCK { }

// Mangled std/boost/TDK helper types. gf is an MSVC x64 std::string (32 bytes).
public unsafe struct gf { } public unsafe struct ls { } public unsafe struct ln { } public unsafe struct lo { } public unsafe struct mi { }
public unsafe struct ie { } public unsafe struct ii { } public unsafe struct lm { } public unsafe struct xr { } public unsafe struct xq { }
public unsafe struct ip { } public unsafe struct ic { } public unsafe struct ih { } public unsafe struct hv { } public unsafe struct ads { }
public unsafe struct qj { } public unsafe struct po { } public unsafe struct mh { } public unsafe struct dy { } public unsafe struct xm { }
public unsafe struct cl { } public unsafe struct qe { } public unsafe struct qf { } public unsafe struct qn { } public unsafe struct qo { }
public unsafe struct qp { } public unsafe struct qq { } public unsafe struct qt { } public unsafe struct qu { } public unsafe struct qv { }
public unsafe struct qw { } public unsafe struct qx { } public unsafe struct ra { } public unsafe struct md { } public unsafe struct mb { }
public unsafe struct ok { } public unsafe struct pe { } public unsafe struct pf { } public unsafe struct ft { } public unsafe struct aje { }
public unsafe struct ajk { } public unsafe struct ajv { } public unsafe struct ajw { } public unsafe struct akt { } public unsafe struct alg { }
public unsafe struct alh { } public unsafe struct ali { } public unsafe struct alj { } public unsafe struct alk { } public unsafe struct alm { }
public unsafe struct amb { } public unsafe struct amc { } public unsafe struct amh { } public unsafe struct amn { } public unsafe struct amo { }
public unsafe struct amp { } public unsafe struct amq { } public unsafe struct ams { } public unsafe struct amt { } public unsafe struct amw { }
public unsafe struct amy { } public unsafe struct anr { } public unsafe struct ans { } public unsafe struct apa { } public unsafe struct apb { }
public unsafe struct apc { } public unsafe struct apd { } public unsafe struct ape { } public unsafe struct apf { } public unsafe struct apg { }
public unsafe struct aph { } public unsafe struct api { }

internal partial class Module1
{
	internal static IntPtr dqi, dqk;

	[ThreadStatic] private static unsafe int* tlsSeverity;

	// std::_Xlength_error.
	internal static unsafe void ThrowLengthError()
	{
		// MSVC's _Xlength_error throws std::length_error with the message its caller passes; this
		// stub always throws its own managed length_error with a fixed message.
		throw new length_error("vector too long");
	}

	// operator new: the large (aligned) path and the plain one.
	internal static unsafe void* AllocateLarge(ulong n) => (void*)Marshal.AllocHGlobal((IntPtr)(long)n);
	/// <summary>
	/// C++ operator new throws std::bad_alloc when memory runs out, but Marshal.AllocHGlobal here
	/// throws OutOfMemoryException instead.
	/// </summary>
	internal static unsafe void* @new(ulong n) => (void*)Marshal.AllocHGlobal((IntPtr)(long)n);
	internal static unsafe void delete(void* p, ulong n) => Marshal.FreeHGlobal((IntPtr)p);
	internal static unsafe void jaz(ulong p) => Marshal.FreeHGlobal((IntPtr)(long)p);

	// std::string equality against another string and against a NUL-terminated one.
	internal static unsafe bool gsj(gf* a, gf* b)
	{
		ulong n = *(ulong*)((byte*)a + 16);
		if (n != *(ulong*)((byte*)b + 16))
			return false;
		byte* pa = *(ulong*)((byte*)a + 24) >= 16 ? *(byte**)a : (byte*)a;
		byte* pb = *(ulong*)((byte*)b + 24) >= 16 ? *(byte**)b : (byte*)b;
		for (ulong i = 0; i < n; i++)
			if (pa[i] != pb[i])
				return false;
		return true;
	}

	internal static unsafe bool gsj(gf* a, sbyte* s)
	{
		ulong n = *(ulong*)((byte*)a + 16);
		sbyte* pa = *(ulong*)((byte*)a + 24) >= 16 ? *(sbyte**)a : (sbyte*)a;
		ulong i = 0;
		for (; i < n; i++)
			if (s[i] == 0 || pa[i] != s[i])
				return false;
		return s[i] == 0;
	}

	// std::string copy constructor: inline buffer up to 15 chars, heap buffer beyond.
	internal static unsafe void ggy(gf* dst, gf* src)
	{
		ulong n = *(ulong*)((byte*)src + 16);
		byte* from = *(ulong*)((byte*)src + 24) >= 16 ? *(byte**)src : (byte*)src;
		ulong cap = n < 16 ? 15 : n | 15;
		byte* to = (byte*)dst;
		if (cap >= 16)
			*(byte**)dst = to = (byte*)@new(cap + 1);
		Buffer.MemoryCopy(from, to, (long)n, (long)n);
		to[n] = 0;
		*(ulong*)((byte*)dst + 16) = n;
		*(ulong*)((byte*)dst + 24) = cap;
	}

	// std::string _Tidy_deallocate: free a heap buffer and leave an empty inline string.
	internal static unsafe void ghi(gf* s)
	{
		ulong cap = *(ulong*)((byte*)s + 24);
		if (cap >= 16)
			delete(*(byte**)s, cap + 1);
		*(ulong*)((byte*)s + 16) = 0;
		*(ulong*)((byte*)s + 24) = 15;
		*(byte*)s = 0;
	}

	// std::_Uninitialized_copy for ints and for strings.
	internal static unsafe int* gwf(int* first, int* last, int* dest, xr* al)
	{
		while (first != last)
			*dest++ = *first++;
		return dest;
	}

	internal static unsafe gf* gwi(gf* first, gf* last, gf* dest, ls* al)
	{
		for (; first != last; first = (gf*)((byte*)first + 32), dest = (gf*)((byte*)dest + 32))
			ggy(dest, first);
		return dest;
	}

	internal static unsafe void gck(ic* dest, ic* src) => ggy((gf*)dest, (gf*)src);

	// std::atomic<ulong>::fetch_add; returns the old value.
	internal static unsafe ulong jft(amc* a, ulong v, memory_order order) => unchecked((ulong)Interlocked.Add(ref *(long*)a, (long)v) - v);

	// boost::json::storage_ptr release: a counted resource (bit 0) drops one reference.
	internal static unsafe void hnu(storage_ptr* a)
	{
		ulong p = *(ulong*)a;
		// Boost.JSON deletes a shared memory resource when its last reference is released; this
		// stub only decrements the count through jft and never frees anything.
		if ((p & 1) != 0)
			jft((amc*)((p & ~3uL) + 8), ulong.MaxValue, memory_order.memory_order_relaxed);
	}

	/// <summary>
	/// Win32 AcquireSRWLockShared waits while another thread holds the lock exclusively; this stub
	/// never waits and only counts shared holders with an interlocked increment, which
	/// ReleaseSRWLockShared undoes.
	/// </summary>
	internal static unsafe void AcquireSRWLockShared(_RTL_SRWLOCK* l) => Interlocked.Increment(ref *(long*)l);
	internal static unsafe void ReleaseSRWLockShared(_RTL_SRWLOCK* l) => Interlocked.Decrement(ref *(long*)l);

	// Per-thread current severity level.
	internal static unsafe int* jdi()
	{
		if (tlsSeverity == null)
		{
			tlsSeverity = (int*)Marshal.AllocHGlobal(sizeof(int));
			*tlsSeverity = 0;
		}
		return tlsSeverity;
	}

	internal static int jex() => Thread.CurrentThread.ManagedThreadId;

	internal static unsafe ulong gzu(qf* a, sbyte* s, ulong n, ulong max_size, ft tag) => n < max_size ? n : max_size;

	// Destructors and log plumbing with nothing to do here.
	internal static unsafe void had(jy.sentry* a) { }
	internal static unsafe void hbk(ql* strm, gf* value) { }
	internal static unsafe void jey(core* a, @record* rec) { }
	internal static unsafe void jdn(qk.stream_compound* p) { }
	internal static unsafe void hok(NVMeGetLog* a) { }
	internal static unsafe void hpi(alj* a) { }
	internal static unsafe void hpj(alk* a) { }
	internal static unsafe void hpl(alm* a) { }
	internal static unsafe void jfu(SMARTAttribute* a) { }
	internal static unsafe void jax(tdk.core.Payload* a) { }
}
