/*
 * Low-level helpers over native memory: sized allocation of 32-byte and 4-byte item arrays,
 * placement-new overloads, pointer exchange and move helpers, and iterator steps that advance one
 * 8-byte slot at a time. Many helpers treat the first 8 bytes of an object as one word. That word
 * may be a GCHandle keeping a DiagnosticScan or FirmwareUpdate reachable from native storage, an
 * owning pointer that is released and zeroed, or a tagged storage_ptr whose low two bits are
 * flags. Shared SRW lock helpers come in acquire and release pairs that callers must balance on
 * the same lock. DeviceReport is the one routine over managed objects, building a text report that
 * recurses into a device's members.
 */
using boost;
using boost.container;
using boost.json;
using boost.log.v2s_mt_nt6;
using boost.log.v2s_mt_nt6.aux;
using boost.log.v2s_mt_nt6.sources;
using boost.log.v2s_mt_nt6.trivial;
using boost.multiprecision;
using boost.parameter;
using boost.parameter.aux;
using Interfaces;
using ManagedTDK;
using std;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using tdk.core;
using tdk.core.xml;
using tdk.features.nvme_get_log;
using tdk.features.smart;

internal partial class Module1
{
	/// <summary>
	/// Gets storage for _Count items of 32 bytes each. Counts above 0x7FFFFFFFFFFFFFF go to
	/// ThrowLengthError, because multiplying them by 32 would overflow 64 bits.
	/// </summary>
	internal static unsafe gf* Allocate(ls* a, ulong _Count)
	{
		if (_Count > 0x7FFFFFFFFFFFFFF)
			ThrowLengthError();
		// For example, 3 items give 96 bytes and take the new path, while 128 items give exactly
		// 4096 bytes and take AllocateLarge.
		ulong num = _Count * 32;
		void* ptr;
		// Requests of 4096 bytes or more go to AllocateLarge and smaller ones go to new. A count of
		// zero returns null and allocates nothing.
		if (num >= 4096)
			ptr = AllocateLarge(num);
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
			ptr = null;
		return (gf*)ptr;
	}

	internal static unsafe bool* gty(bool* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gud(ln* a, gf* _Keyval1, gf* _Keyval2)
	{
		return !gsj(_Keyval1, _Keyval2);
	}

	internal static unsafe lo* gue(lo* a, mi* A_0)
	{
		return a;
	}

	internal static unsafe ie* guh(ie* _It)
	{
		return _It;
	}

	internal static unsafe ls* gui(ls* _Arg)
	{
		return _Arg;
	}

	internal static unsafe gf** guj(gf** _Arg)
	{
		return _Arg;
	}

	internal static unsafe gf* guk(gf* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Exchanges the pointer in *_Val for the one in *_New_val and returns the old one, so the
	/// caller takes over the previous value; *_New_val itself is left as it was.
	/// </summary>
	internal static unsafe lm* gum(lm** _Val, void** _New_val)
	{
		lm* result = *_Val;
		*_Val = (lm*)(*_New_val);
		return result;
	}

	internal static unsafe void gun(lm** _Obj, lm** a)
	{
		*_Obj = *a;
	}

	internal static unsafe xr* gup(xr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as gum, for a slot holding an int pointer.
	/// </summary>
	internal static unsafe int* guq(int** _Val, void** _New_val)
	{
		int* result = *_Val;
		*_Val = (int*)(*_New_val);
		return result;
	}

	internal static unsafe int* gut(xq* a, int* _First, int* _Last, int* _Dest)
	{
		return gwf(_First, _Last, _Dest, (xr*)a);
	}

	internal static unsafe gf* guv(ip* a, gf* _First, gf* _Last, gf* _Dest)
	{
		return gwi(_First, _Last, _Dest, (ls*)a);
	}

	internal static unsafe void gvc(ads* a)
	{
	}

	internal static unsafe gf* gvg(ic* _Val)
	{
		return (gf*)_Val;
	}

	internal static unsafe qj* gvj(po* a)
	{
		return (qj*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gvk(qj* a, gf* _Left, gf* _Right)
	{
		return gsj(_Left, _Right);
	}

	internal static unsafe ic* gvn(ic* _Arg)
	{
		return _Arg;
	}

	internal static ulong gvs()
	{
		return 0uL;
	}

	internal static long gvu()
	{
		return -1L;
	}

	internal static uint gvw()
	{
		return 0u;
	}

	internal static unsafe mi* gvx(mi* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void gvz(ie* _First, ie* _Last)
	{
	}

	internal static unsafe int* gwa(int* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int* gwb(int** _Val)
	{
		return *_Val;
	}

	internal static unsafe lm** gwc(lm** _Arg)
	{
		return _Arg;
	}

	internal static unsafe xr* gwd(xr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int** gwe(int** _Arg)
	{
		return _Arg;
	}

	internal static unsafe int* gwg(int** _It)
	{
		return *_It;
	}

	internal static unsafe void* gwh(gf* _It)
	{
		return _It;
	}

	internal static unsafe gf* gwj(gf** _It)
	{
		return *_It;
	}

	internal static unsafe mh* gwn(mh* a, mi* A_0)
	{
		return a;
	}

	internal static unsafe dy* gwo(dy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void gwp(mi* __unnamed000, ic* _Ptr, ic* a)
	{
		gck(_Ptr, a);
	}

	internal static unsafe void* gwq(ic* _It)
	{
		return _It;
	}

	internal static unsafe void* gxb(int* _It)
	{
		return _It;
	}

	internal static unsafe int* gxc(int* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void gxd(xr* __unnamed000, int* _Ptr, int* a)
	{
		*_Ptr = *a;
	}

	internal static unsafe gf* gxe(gf* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the byte size of _Count 4-byte items, calling ThrowLengthError first when the product
	/// would not fit in 64 bits. For example, 10 gives 40.
	/// </summary>
	internal static ulong SizeOf4ByteItems(ulong _Count)
	{
		// The bound is the largest count whose product by 4 still fits: 0x3FFFFFFFFFFFFFFF times 4
		// is 0xFFFFFFFFFFFFFFFC.
		if (_Count > 0x3FFFFFFFFFFFFFFF)
			ThrowLengthError();
		return _Count * 4;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, y.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Releases a shared hold on the SRW lock, so it must follow a shared acquire of the same lock,
	/// such as gyl.
	/// </summary>
	internal static unsafe void gyk(boost.winapi._RTL_SRWLOCK* SRWLock)
	{
		ReleaseSRWLockShared((_RTL_SRWLOCK*)SRWLock);
	}

	internal static unsafe void gyl(boost.winapi._RTL_SRWLOCK* SRWLock)
	{
		AcquireSRWLockShared((_RTL_SRWLOCK*)SRWLock);
	}

	/// <summary>
	/// The light_rw_mutex is passed straight through as an SRW lock, so its storage begins with the
	/// lock; gyn releases what this acquires.
	/// </summary>
	internal static unsafe void gym(light_rw_mutex* a)
	{
		AcquireSRWLockShared((_RTL_SRWLOCK*)a);
	}

	internal static unsafe void gyn(light_rw_mutex* a)
	{
		ReleaseSRWLockShared((_RTL_SRWLOCK*)a);
	}

	/// <summary>
	/// Starts the record empty by zeroing its implementation word, which is the state gyq reports
	/// as true.
	/// </summary>
	internal static unsafe @record* gyo(@record* a)
	{
		*(long*)a = 0L;
		return a;
	}

	/// <summary>
	/// Hands a non-zero implementation word to jaz and then zeros it, so a second call, or a later
	/// gyr, finds zero and does nothing.
	/// </summary>
	internal static unsafe void gyp(@record* a)
	{
		ulong m_pImpl = (ulong)*(long*)a;
		if (m_pImpl != 0)
		{
			jaz(m_pImpl);
			*(long*)a = 0L;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gyq(@record* a)
	{
		return *(long*)a == 0L;
	}

	internal static unsafe void gyr(@record* a)
	{
		ulong m_pImpl = (ulong)*(long*)a;
		if (m_pImpl != 0)
		{
			jaz(m_pImpl);
			*(long*)a = 0L;
		}
	}

	internal static unsafe void gys(core* a, @record* rec)
	{
		jey(a, rec);
	}

	internal static uint gyt()
	{
		return (uint)jex();
	}

	/// <summary>
	/// Writes one "Label: value" line per field, then a blank line, then the full reports of all
	/// members by recursion. Nesting is not indented, so nested members appear in depth-first
	/// order.
	/// </summary>
	internal static string DeviceReport(IDevice device)
	{
		string text = "Model: " + device.ModelNumber + "\n";
		text = text + "Serial: " + device.SerialNumber + "\n";
		text = text + "Firmware: " + device.Firmware + "\n";
		text = text + "Lanbero: " + device.Lanbero + "\n";
		// Partition lines appear only when a letter is set; a free space of -1 skips them even if
		// a letter is present.
		if (device.PartitionLetter != "" && device.PartitionFreeSpace != -1)
		{
			// Byte counts are divided by 1024 three times. For example, 2147483648 bytes print as
			// 2.00 under "f" where the culture uses two decimal digits.
			double num = device.PartitionFreeSpace / 1024.0 / 1024.0 / 1024.0;
			double num2 = device.PartitionSize / 1024.0 / 1024.0 / 1024.0;
			text = text + "Partition Letter: " + device.PartitionLetter + "\n";
			text = text + "Partition Filesystem: " + device.PartitionFileSystem + "\n";
			text = text + "Partition Free Space: " + num.ToString("f") + "GB / " + num2.ToString("f") + " GB\n";
		}
		text += "\n";
		// A device with a MemberCount of zero gets no Members heading; each member's report ends
		// with its own blank line, added above.
		if (device.MemberCount > 0)
		{
			text += "Members:\n\n";
			foreach (IDevice member in device.Members)
			{
				text += DeviceReport(member);
			}
		}
		return text;
	}

	internal static unsafe cl* gyx(xm* a)
	{
		return *(cl**)a;
	}

	/// <summary>
	/// Indexes an array of 64-byte Partition records whose base address is the first word of a. For
	/// example, position 3 gives base + 192.
	/// </summary>
	internal static unsafe Partition* gzb(aje* a, ulong _Pos)
	{
		return (Partition*)((long)(_Pos * 64) + *(long*)a);
	}

	/// <summary>
	/// Returns the address 16 bytes past the pointer stored at the start of a; gzn computes the
	/// same address.
	/// </summary>
	internal static unsafe ic* gze(dy* a)
	{
		return (ic*)(*(long*)a + 16);
	}

	internal static unsafe ic* gzg(ic* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Passes the stream_compound pointer that gzi stored to jdn.
	/// </summary>
	internal static unsafe void gzh(boost.log.v2s_mt_nt6.aux.qg.auto_release* a)
	{
		jdn(*(boost.log.v2s_mt_nt6.aux.qk.stream_compound**)a);
	}

	internal static unsafe boost.log.v2s_mt_nt6.aux.qg.auto_release* gzi(boost.log.v2s_mt_nt6.aux.qg.auto_release* a, boost.log.v2s_mt_nt6.aux.qk.stream_compound* p)
	{
		*(boost.log.v2s_mt_nt6.aux.qk.stream_compound**)a = p;
		return a;
	}

	internal static unsafe ic* gzn(dy* a)
	{
		return (ic*)(*(long*)a + 16);
	}

	internal static unsafe dy* fxo(ih* a, dy* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe qn* gzr(qn* a, qo* A_0)
	{
		return a;
	}

	/// <summary>
	/// Builds a default ft and forwards to the five-argument overload with the same arguments.
	/// </summary>
	internal static unsafe ulong gzu(qf* a, sbyte* s, ulong n, ulong max_size)
	{
		ft ft = new ft();
		return gzu(a, s, n, max_size, ft);
	}

	internal static unsafe qo* gzx(qp* a)
	{
		return (qo*)a;
	}

	internal static unsafe void gzz(boost.log.v2s_mt_nt6.ql.sentry* a)
	{
		had((std.jy.sentry*)a);
	}

	internal static unsafe core* haf(qq* a)
	{
		return *(core**)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gop(gf* _Left, sbyte* _Right)
	{
		return gsj(_Left, _Right);
	}

	/// <summary>
	/// Always the negation of gop for the same arguments, since both rest on gsj.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ham(gf* _Left, sbyte* _Right)
	{
		return !gsj(_Left, _Right);
	}

	/// <summary>
	/// Stores the address x itself, not the level, so b reads the caller's severity_level, which
	/// must stay valid while b is used.
	/// </summary>
	internal static unsafe qu* han(qt* a, qu* b, severity_level* x)
	{
		*(severity_level**)b = x;
		return b;
	}

	internal static unsafe qe* haq(qe* strm, gf* value)
	{
		hbk((ql*)strm, value);
		return strm;
	}

	internal static unsafe @record* har(@record* t)
	{
		return t;
	}

	internal static unsafe gf* has(gf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe md* hat(md* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Releases the lock whose address hax stored in the first slot, so it must run on the same a
	/// after hax.
	/// </summary>
	internal static unsafe void haw(qw* a)
	{
		ReleaseSRWLockShared(*(_RTL_SRWLOCK**)a);
	}

	/// <summary>
	/// Records the mutex address and takes a shared hold at once, so a acts as a scoped shared lock
	/// that haw ends.
	/// </summary>
	internal static unsafe qw* hax(qw* a, qo* m)
	{
		*(qo**)a = m;
		AcquireSRWLockShared((_RTL_SRWLOCK*)m);
		return a;
	}

	/// <summary>
	/// Hands over the facet pointer and zeros the slot, so the holder no longer refers to it.
	/// </summary>
	internal static unsafe _Facet_base* hay(ok* a)
	{
		_Facet_base* result = *(_Facet_base**)a;
		*(long*)a = 0L;
		return result;
	}

	internal static unsafe qu* hbb(qu* a, severity_level* x)
	{
		*(severity_level**)a = x;
		return a;
	}

	internal static unsafe pf* hbe(pe* a)
	{
		return (pf*)a;
	}

	internal static unsafe qx* hbg(qx* a, severity_level* x)
	{
		*(severity_level**)a = x;
		return a;
	}

	internal static unsafe void hbh(qo* a)
	{
		ReleaseSRWLockShared((_RTL_SRWLOCK*)a);
	}

	internal static unsafe void hbi(qo* a)
	{
		AcquireSRWLockShared((_RTL_SRWLOCK*)a);
	}

	internal static unsafe ok* hbl(ok* a, _Facet_base* _Ptr)
	{
		*(_Facet_base**)a = _Ptr;
		return a;
	}

	internal static unsafe _Facet_base* hbn(_Facet_base** _Val, void** _New_val)
	{
		_Facet_base* result = *_Val;
		*_Val = (_Facet_base*)(*_New_val);
		return result;
	}

	internal static unsafe qv* hbo(qv* o)
	{
		return o;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hbq(mb* _Lhs, mb* _Rhs)
	{
		return true;
	}

	/// <summary>
	/// The level is written into the int that jdi returns, not into a, so every call overwrites
	/// that same location.
	/// </summary>
	internal static unsafe void hbs(boost.log.v2s_mt_nt6.sources.aux.qz* a, severity_level level)
	{
		*(int*)jdi() = (int)level;
	}

	internal static unsafe pe* hbu(pe* a, _Zero_then_variadic_args_t __unnamed000, _Facet_base** b)
	{
		*(_Facet_base**)a = *b;
		return a;
	}

	internal static unsafe ra* hbv(qt* a, ra* b, severity_level* d)
	{
		*(severity_level**)b = d;
		return b;
	}

	internal static unsafe severity_level* hbw(qx* a, ra* A_0)
	{
		return *(severity_level**)a;
	}

	internal static unsafe mb* hby(mb* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ra* hbz(ra* a, severity_level* x)
	{
		*(severity_level**)a = x;
		return a;
	}

	internal static unsafe severity_level* hca(qx* a)
	{
		return *(severity_level**)a;
	}

	internal static unsafe _Facet_base** hcb(_Facet_base** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ae.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Frees the GCHandle first. Only when bit 0 of A_0 is set is the 8-byte holder deleted too, so
	/// an A_0 of 0 just empties it in place.
	/// </summary>
	internal static unsafe void* hfn(ajk* a, uint A_0)
	{
		hfp(a);
		if ((A_0 & 1) != 0)
			delete(a, 8uL);
		return a;
	}

	/// <summary>
	/// Reads the GCHandle stored as the holder's first word and returns its target. The handle is
	/// only valid between hfq and hfp, because hfp frees it and zeros the word.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe DiagnosticScan hfo(ajk* a)
	{
		IntPtr handle = (IntPtr)(*(long*)a);
		GCHandle gCHandle = (GCHandle)handle;
		return (DiagnosticScan)gCHandle.Target;
	}

	/// <summary>
	/// Freeing the handle stops it from keeping the DiagnosticScan reachable; zeroing the slot
	/// marks the holder as empty.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void hfp(ajk* a)
	{
		IntPtr handle = (IntPtr)(*(long*)a);
		GCHandle gCHandle = (GCHandle)handle;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle, which keeps t alive until hfp runs, and stores its IntPtr as
	/// the holder's word.
	/// </summary>
	internal static unsafe ajk* hfq(ajk* a, DiagnosticScan t)
	{
		*(long*)a = (long)(IntPtr)GCHandle.Alloc(t);
		return a;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, w.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Same handle lifecycle as hfn, hfo, hfp and hfq, for a FirmwareUpdate: hjf allocates, hjd
	/// reads, hje frees and zeros, and this method frees and, with bit 0 of A_0, deletes the 8-byte
	/// holder.
	/// </summary>
	internal static unsafe void* hjc(ajv* a, uint A_0)
	{
		hje(a);
		if ((A_0 & 1) != 0)
			delete(a, 8uL);
		return a;
	}

	[SecuritySafeCritical]
	internal static unsafe FirmwareUpdate hjd(ajv* a)
	{
		IntPtr handle = (IntPtr)(*(long*)a);
		GCHandle gCHandle = (GCHandle)handle;
		return (FirmwareUpdate)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void hje(ajv* a)
	{
		IntPtr handle = (IntPtr)(*(long*)a);
		GCHandle gCHandle = (GCHandle)handle;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	internal static unsafe ajv* hjf(ajv* a, FirmwareUpdate t)
	{
		*(long*)a = (long)(IntPtr)GCHandle.Alloc(t);
		return a;
	}

	internal static unsafe AttributeCollection* hjg(ajw* a)
	{
		return *(AttributeCollection**)a;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, ad.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static byte hjm()
	{
		return 0;
	}

	internal static unsafe void hmz()
	{
		dqi = dqk;
	}

	[SpecialName]
	internal static unsafe akt* hnq(akt* a, akt* A_0)
	{
		return a;
	}

	/// <summary>
	/// The low two bits of the stored word are flags, so masking with -4 (0xFFFFFFFFFFFFFFFC)
	/// yields the resource address. For example, 0x1001 gives 0x1000.
	/// </summary>
	internal static unsafe boost.json.detail.shared_resource* hns(storage_ptr* a)
	{
		return (boost.json.detail.shared_resource*)(*(long*)a & -4L);
	}

	/// <summary>
	/// Only words with bit 0 set are acted on: jft receives the field 8 bytes into the resource,
	/// with operand 1 and relaxed ordering.
	/// </summary>
	internal static unsafe void hnt(storage_ptr* a)
	{
		ulong m_pRes = (ulong)*(long*)a;
		if ((m_pRes & 1) != 0)
		{
			jft((amc*)((m_pRes & 0xFFFFFFFFFFFFFFFCuL) + 8), 1uL, memory_order.memory_order_relaxed);
		}
	}

	internal static unsafe void hnv(storage_ptr* a)
	{
		hnu(a);
	}

	/// <summary>
	/// Moves the word rather than copying it: the source is zeroed and hnt is not called, and a's
	/// previous word is overwritten without any call on it.
	/// </summary>
	internal static unsafe storage_ptr* lsb(storage_ptr* a, storage_ptr* other)
	{
		ulong m_pRes = (ulong)*(long*)other;
		*(long*)other = 0L;
		*(long*)a = (long)m_pRes;
		return a;
	}

	/// <summary>
	/// Copies the word and then applies hnt, so copying a word with bit 0 set makes one jft call,
	/// while lsb makes none.
	/// </summary>
	[SpecialName]
	internal static unsafe storage_ptr* hnw(storage_ptr* a, storage_ptr* other)
	{
		*(long*)a = *(long*)other;
		hnt(a);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hnx(storage_ptr* a)
	{
		return (*(long*)a & 1) != 0;
	}

	/// <summary>
	/// True only when bit 1 is set and bit 0 is clear. For example, 0x1002 gives true and 0x1003
	/// gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hny(storage_ptr* a)
	{
		return (*(long*)a & 3) == 2;
	}

	internal static unsafe storage_ptr* hod(value* a)
	{
		return (storage_ptr*)a;
	}

	internal static unsafe storage_ptr* hog(key_value_pair* a)
	{
		return (storage_ptr*)a;
	}

	internal static unsafe void hoj(NVMeGetLog_SMARTHealthLog* a)
	{
		hok((NVMeGetLog*)a);
	}

	internal static unsafe SMARTAttribute* hon(alg* a)
	{
		return *(SMARTAttribute**)a;
	}

	internal static unsafe alg* hop(alh* a)
	{
		return *(alg**)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hoq(ali* a, ali* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	internal static unsafe alh* hos(alj* a, alh* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe void hot(alj* a)
	{
		hpi(a);
	}

	internal static unsafe void hov(alk* a)
	{
		hpj(a);
	}

	internal static unsafe void hox(alm* a)
	{
		hpl(a);
	}

	/// <summary>
	/// Passes the two's-complement negation of _Operand to jft. For example, an operand of 1
	/// becomes 0xFFFFFFFFFFFFFFFF; what jft does with it decides the effect.
	/// </summary>
	internal static unsafe ulong hpa(amb* a, ulong _Operand, memory_order _Order)
	{
		return jft((amc*)a, 0 - _Operand, _Order);
	}

	/// <summary>
	/// The identity check means that assigning a to itself runs neither ghi nor ggy and leaves a as
	/// it is.
	/// </summary>
	internal static unsafe gf* hpc(gf* a, gf* _Right)
	{
		if (a != _Right)
		{
			ghi(a);
			ggy(a, _Right);
		}
		return a;
	}

	internal static unsafe alh* hpd(alh* a, alg* A_0, _Container_base0* A_1)
	{
		*(alg**)a = A_0;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hpe(ali* a, ali* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}

	/// <summary>
	/// Steps the stored position forward by one 8-byte pointer slot; hpe and hoq compare two such
	/// positions by their raw words.
	/// </summary>
	internal static unsafe ali* hpf(ali* a)
	{
		*(long*)a += 8;
		return a;
	}

	internal static unsafe ali* hpg(ali* a, alg* _Parg, _Container_base0* _Pvector)
	{
		*(alg**)a = _Parg;
		return a;
	}

	internal static unsafe amh* hph(alj* a)
	{
		return (amh*)a;
	}

	/// <summary>
	/// Unsigned negation wraps modulo 2^64. For example, 5 gives 0xFFFFFFFFFFFFFFFB and 0 gives 0.
	/// </summary>
	internal static ulong hpm(ulong _Value)
	{
		return 0 - _Value;
	}

	internal static unsafe void hpo(gf* a, gf* _Right, _Equal_allocators __unnamed001)
	{
		ghi(a);
		ggy(a, _Right);
	}

	internal static unsafe void hpp(ali* a, ali* _Right)
	{
	}

	internal static unsafe amh* hpq(amn* a)
	{
		return (amh*)a;
	}

	internal static unsafe amo* hpt(alk* a)
	{
		return (amo*)a;
	}

	internal static unsafe void hpu(alk* a, ii* _First, ii* _Last)
	{
	}

	internal static unsafe amp* hpw(alm* a)
	{
		return (amp*)a;
	}
	
	internal static unsafe amo* hpz(ams* a)
	{
		return (amo*)a;
	}

	internal static unsafe amp* hqa(amt* a)
	{
		return (amp*)a;
	}

	/// <summary>
	/// Stores u in *t and returns the old value. A negative u is sign-extended, so -1 stores
	/// 0xFFFFFFFFFFFFFFFF.
	/// </summary>
	internal static unsafe ulong hqb(ulong* t, int u)
	{
		ulong result = *t;
		*t = (ulong)u;
		return result;
	}

	internal static unsafe amw* hqe(amw* _Val)
	{
		return _Val;
	}

	internal static unsafe amh* hqf(amh* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same exchange as gum, for a slot holding an alg pointer.
	/// </summary>
	internal static unsafe alg* hqg(alg** _Val, void** _New_val)
	{
		alg* result = *_Val;
		*_Val = (alg*)(*_New_val);
		return result;
	}

	internal static unsafe long* hqj(amy* _Source)
	{
		return (long*)_Source;
	}

	internal static unsafe ulong* hqk(ulong* _Arg)
	{
		return _Arg;
	}

	internal static unsafe gf* hql(gf* _Val)
	{
		return _Val;
	}

	internal static unsafe void hqm(mb* _Left, mb* _Right)
	{
	}

	internal static unsafe void hqo(ii* _First, ii* _Last, amo* _Al)
	{
	}

	internal static unsafe amp* hqs(amp* a)
	{
		return a;
	}

	internal static unsafe int* hqt(int* _Arg)
	{
		return _Arg;
	}

	internal static byte hqv()
	{
		return 0;
	}

	internal static unsafe amh* hqw(amh* _Arg)
	{
		return _Arg;
	}

	internal static unsafe alg** hqx(alg** _Arg)
	{
		return _Arg;
	}

	internal static unsafe alg* hqy(alg* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void hqz(amh* __unnamed000, alg* _Ptr)
	{
		hrf(_Ptr);
	}

	internal static unsafe amq* hra(amq* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Releases the owned SMARTAttribute through hrf, then deletes the 8-byte holder only when bit
	/// 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* hrc(alg* a, uint A_0)
	{
		hrf(a);
		if ((A_0 & 1) != 0)
			delete(a, 8uL);
		return a;
	}

	/// <summary>
	/// A null pointer is skipped. Otherwise jfu runs on the SMARTAttribute before its 160 bytes are
	/// deleted; the holder's slot itself is not zeroed here.
	/// </summary>
	internal static unsafe void hrf(alg* a)
	{
		SMARTAttribute* ptr = *(SMARTAttribute**)a;
		if (ptr != null)
		{
			jfu(ptr);
			delete(ptr, 160uL);
		}
	}

	internal static unsafe ans* hrh(anr* a)
	{
		return (ans*)a;
	}

	/// <summary>
	/// Same release as hrf, but it takes the SMARTAttribute pointer directly instead of reading it
	/// from a holder.
	/// </summary>
	internal static unsafe void hri(ans* a, SMARTAttribute* _Ptr)
	{
		if (_Ptr != null)
		{
			jfu(_Ptr);
			delete(_Ptr, 160uL);
		}
	}

	/// <summary>
	/// jfu always runs, while the 160-byte delete happens only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* hrj(SMARTAttribute* a, uint A_0)
	{
		jfu(a);
		if ((A_0 & 1) != 0)
			delete(a, 160uL);
		return a;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, q.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void* @new(ulong __unnamed000, void* _Where, z.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// jax always runs on the payload; the 16-byte delete happens only when bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* hyf(Payload* a, uint A_0)
	{
		jax(a);
		if ((A_0 & 1) != 0)
			delete(a, 16uL);
		return a;
	}

	internal static unsafe XmlProperty* hyg(apa* a)
	{
		return *(XmlProperty**)a;
	}

	internal static unsafe apa* hyi(apb* a)
	{
		return *(apa**)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hyj(apc* a, apc* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	internal static unsafe hv* hyl(apd* a)
	{
		return *(hv**)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hym(ape* a, ape* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}

	/// <summary>
	/// True when the holder's word, an XmlObject pointer, is non-null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hyn(hv* a)
	{
		return *(long*)a != 0;
	}

	internal static unsafe XmlObject* hyo(hv* a)
	{
		return *(XmlObject**)a;
	}

	internal static unsafe XmlObject* hyp(hv* a)
	{
		return *(XmlObject**)a;
	}

	internal static unsafe apd* hyr(apf* a, apd* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe apb* hyu(apg* a, apb* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe apd* hyv(apd* a, hv* A_0, _Container_base0* A_1)
	{
		*(hv**)a = A_0;
		return a;
	}

	internal static unsafe apb* hyw(apb* a, apa* A_0, _Container_base0* A_1)
	{
		*(apa**)a = A_0;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hyx(apc* a, apc* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}

	/// <summary>
	/// Advances one 8-byte slot; hyx and hyj compare two such positions.
	/// </summary>
	internal static unsafe apc* hyy(apc* a)
	{
		*(long*)a += 8;
		return a;
	}

	internal static unsafe apc* hyz(apc* a, apa* _Parg, _Container_base0* _Pvector)
	{
		*(apa**)a = _Parg;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hza(ape* a, ape* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}

	/// <summary>
	/// Advances one 8-byte slot; hza and hym compare two such positions.
	/// </summary>
	internal static unsafe ape* hzb(ape* a)
	{
		*(long*)a += 8;
		return a;
	}

	internal static unsafe ape* hzc(ape* a, hv* _Parg, _Container_base0* _Pvector)
	{
		*(hv**)a = _Parg;
		return a;
	}

	internal static unsafe void hzd(apc* a, apc* _Right)
	{
	}

	internal static unsafe void hze(ape* a, ape* _Right)
	{
	}

	/// <summary>
	/// Moves the XmlObject pointer by zeroing the source before writing the destination. When a and
	/// _Right are the same holder, the pointer is read, zeroed, then written back, so it is kept.
	/// </summary>
	internal static unsafe hv* fyz(hv* a, hv* _Right)
	{
		XmlObject* ptr = *(XmlObject**)_Right;
		*(long*)_Right = 0L;
		*(XmlObject**)a = ptr;
		return a;
	}

	internal static unsafe aph* hzg(aph* _Val)
	{
		return _Val;
	}

	internal static unsafe api* hzh(api* _Val)
	{
		return _Val;
	}
}
