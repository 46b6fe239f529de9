/*
 * Accessors over native objects that store pointers as 4-byte words. Each method reads or writes
 * fields at fixed byte offsets of the object it is given, or forwards to other Module1 helpers.
 * Several groups share the same shape. Pointer holders return their first word as a typed pointer.
 * Flag readers test a word at an offset for exactly 1. Vector helpers build begin/end iterators
 * from words 0 and 4 and count elements as the byte distance divided by the element size. String
 * helpers read the size word at offset 16 and grow or cut it. Buffer helpers for msm.ur and msm.us
 * allocate, store the count, then memcpy.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe webrtc.PeerConnectionFactoryInterface* cnw(rtc.pd* i) {
    	// The first 4-byte word is reinterpreted as the factory pointer; nothing checks i or the
    	// stored word for null.
    	webrtc.PeerConnectionFactoryInterface* o =  (webrtc.PeerConnectionFactoryInterface*)*(int*)(i);
    	return o;
    }
    internal static unsafe int cnx(rtc.un* i) {
    	// The int at byte offset 44 is passed to cgv; cnz below tests the same field through cgx.
    	int o =  cgv((int*)((nint)i + unchecked(44)));
    	return o;
    }
    /// <summary>
    /// True only when cgx on offset 44 yields exactly 1; 0, 2 or -1 all give false. The same test
    /// repeats for offsets 20, 36, 8 and 160168 in con, cor, cox, cpg and cpk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cnz(rtc.un* i) {
    	int p;
    	if (cgx((int*)((nint)i + unchecked(44))) == 1)
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    /// <summary>
    /// Fills a 16-byte pair of doubles: the real part goes to bytes 0..7 and the imaginary part to
    /// bytes 8..15. With 3.0 and -1.5, reading offset 8 gives -1.5. It returns i so calls can
    /// chain.
    /// </summary>
    internal static unsafe std.up* cob(std.up* i, double* _Realval, double* _Imagval) {
    	*(double*)((nint)i + unchecked(8 * 0)) = *(double*)_Realval;
    	*(double*)((nint)i + unchecked(8 * 1)) = *(double*)_Imagval;
    	return i;
    }
    internal static unsafe void coc(msm.ur* i) {
    	// Only the buffer pointer in word 0 goes to dzz; the count at offset 4 is left as it was.
    	dzz((uint*)*(int*)(i));
    }
    /// <summary>
    /// Copy-constructs i from v: it allocates 8 bytes per double, stores the buffer in word 0 and
    /// v's count in word 4, then copies the data through cws.
    /// </summary>
    [SpecialName] internal static unsafe msm.ur* cod(msm.ur* i, msm.ur* v) {
    	uint o =  coe(v);
    	uint r;
    	// The limit keeps o * 8 inside 32 bits. 536870911 * 8 = 4294967288 still fits, while
    	// 536870912 * 8 would wrap to 0; any larger count asks dzx for 4294967295 bytes instead.
    	if (o <= 536870911u)
    	{
    		r =  o * 8u;
    	}
    	else
    	{
    		r =  4294967295u;
    	}
    	double* p =  (double*)dzx(r);
    	*(int*)(i) = (int)p;
    	*(int*)((nint)i + unchecked(4)) = (int)coe(v);
    	// cws sizes the copy from i's own count at offset 4, so that count must be stored before
    	// this call.
    	cws(i, v);
    	return i;
    }
    internal static unsafe uint coe(msm.ur* i) {
    	// The count is read as a signed int and reinterpreted as unsigned, so a negative word
    	// comes back as a large value.
    	uint o =  (uint)(*(int*)((nint)i + unchecked(4)));
    	return o;
    }
    internal static unsafe void cof(msm.us* i) {
    	dzz((uint*)*(int*)(i));
    }
    internal static unsafe webrtc.MediaStreamInterface* cok(rtc.pe* i) {
    	// Same pattern as cnw: the first word of the holder is the interface pointer.
    	webrtc.MediaStreamInterface* o =  (webrtc.MediaStreamInterface*)*(int*)(i);
    	return o;
    }
    internal static unsafe int col(rtc.vx* i) {
    	int o =  cgv((int*)((nint)i + unchecked(20)));
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool con(rtc.vx* i) {
    	int p;
    	if (cgx((int*)((nint)i + unchecked(20))) == 1)
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe int cop(rtc.vy* i) {
    	int o =  cgv((int*)((nint)i + unchecked(36)));
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cor(rtc.vy* i) {
    	int p;
    	if (cgx((int*)((nint)i + unchecked(36))) == 1)
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe void cou(std.vz* i) {
    	cxe(i);
    }
    internal static unsafe int cov(rtc.wa* i) {
    	int o =  cgv((int*)((nint)i + unchecked(8)));
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cox(rtc.wa* i) {
    	int p;
    	if (cgx((int*)((nint)i + unchecked(8))) == 1)
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe webrtc.AudioSourceInterface* cpa(rtc.wb* i) {
    	webrtc.AudioSourceInterface* o =  (webrtc.AudioSourceInterface*)*(int*)(i);
    	return o;
    }
    internal static unsafe webrtc.AudioTrackInterface* cpd(rtc.wc* i) {
    	webrtc.AudioTrackInterface* o =  (webrtc.AudioTrackInterface*)*(int*)(i);
    	return o;
    }
    internal static unsafe int cpe(rtc.wd* i) {
    	int o =  cgv((int*)((nint)i + unchecked(8)));
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cpg(rtc.wd* i) {
    	int p;
    	if (cgx((int*)((nint)i + unchecked(8))) == 1)
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe int cpi(rtc.we* i) {
    	// The flag lives 160168 bytes into the object; cpk below tests the same word for 1.
    	int o =  cgv((int*)((nint)i + unchecked(160168)));
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cpk(rtc.we* i) {
    	int p;
    	if (cgx((int*)((nint)i + unchecked(160168))) == 1)
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe rtc.pf* cpm(rtc.pf* i, webrtc.IceCandidateInterface* p) {
    	// Stores p through cxh, which hands it to ddj on the holder's Data view; i is returned for
    	// chaining.
    	cxh((rtc.@internal.wf*)i, p);
    	return i;
    }
    internal static unsafe webrtc.IceCandidateInterface* cpn(rtc.pf* i) {
    	webrtc.IceCandidateInterface* o =  cxi((rtc.@internal.wf*)i);
    	return o;
    }
    internal static unsafe void cpo(rtc.@internal.wf* i) {
    	// An empty holder (word 0 equal to 0) is a no-op. Otherwise cxj gets both the holder and
    	// the stored pointer value.
    	if (*(int*)(i) != 0)
    	{
    		cxj((rtc.ait*)i, *(int*)(i));
    	}
    }
    internal static unsafe void cpq(std.wg* i) {
    	cxk(i);
    }
    /// <summary>
    /// Begin iterator over AudioDevice elements: it starts at the pointer in word 0 and is tied to
    /// the container i through cxn and ddo.
    /// </summary>
    internal static unsafe std.wh* cpr(std.wg* i, std.wh* o) {
    	cxn(o, (dalsavik.AudioDevice*)*(int*)(i), (std._Container_base0*)i);
    	std.wh* p =  o;
    	return p;
    }
    /// <summary>
    /// End iterator: it starts at the pointer in word 4, one past the last element, so a loop from
    /// cpr to cps visits each element once.
    /// </summary>
    internal static unsafe std.wh* cps(std.wg* i, std.wh* o) {
    	cxn(o, (dalsavik.AudioDevice*)*(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.wh* p =  o;
    	return p;
    }
    internal static unsafe dalsavik.AudioDevice* cpt(std.wh* i) {
    	dalsavik.AudioDevice* o =  cxo((std.wi*)i);
    	return o;
    }
    internal static unsafe std.wh* cpu(std.wh* i) {
    	// cxp moves the stored pointer forward by 260 bytes, the AudioDevice stride used by these
    	// iterators.
    	cxp((std.wi*)i);
    	std.wh* o =  i;
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cpv(std.wi* i, std.wi* _Right) {
    	int p;
    	if (!cxq(i, _Right))
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    /// <summary>
    /// Appends _Count copies of _Ch to the string; the size lives at offset 16.
    /// </summary>
    internal static unsafe std.bt* cqg(std.bt* i, uint _Count, sbyte _Ch) {
    	// bph minus the current size is the room left. When that room is not larger than _Count,
    	// cfa runs before any growth is tried.
    	if ((uint)((int)bph - *(int*)((nint)i + unchecked(16))) <= _Count)
    	{
    		cfa(i);
    	}
    	uint o;
    	// A zero count skips growth, so i comes back unchanged. With size 10 and _Count 3, o is
    	// 13: cey is asked for room for 13, cyb writes three _Ch from position 10, and cex sets
    	// the size to 13.
    	if (0u < _Count)
    	{
    		o =  (uint)(*(int*)((nint)i + unchecked(16))) + _Count;
    		// If cey returns false, nothing is written and the size stays as it was.
    		if (cey(i, o, false))
    		{
    			cyb(i, (uint)(*(int*)((nint)i + unchecked(16))), _Count, _Ch);
    			cex(i, o);
    		}
    	}
    	std.bt* p =  i;
    	return p;
    }
    internal static unsafe std.bt* ceo(std.bt* i, std.bt* _Right) {
    	// Assigns all of _Right by forwarding offset 0 and count bph to the four-argument
    	// overload.
    	std.bt* o =  ceo(i, _Right, 0u, bph);
    	return o;
    }
    internal static unsafe std.ea* cqh(std.bt* i, std.ea* o) {
    	// Iterator at the first character, taken from cev's data pointer.
    	ddq(o, (sbyte*)cev((std.dp*)i), (std._Container_base0*)i);
    	std.ea* p =  o;
    	return p;
    }
    internal static unsafe std.ea* cqi(std.bt* i, std.ea* o) {
    	// Iterator at data plus size, one past the last character; for size 5 it points at byte 5
    	// of the data.
    	ddq(o, (sbyte*)((nint)cev((std.dp*)i) + unchecked(*(int*)((nint)i + unchecked(16)))), (std._Container_base0*)i);
    	std.ea* p =  o;
    	return p;
    }
    /// <summary>
    /// Resizes the string. Equal or smaller sizes just set the new size through cex; larger sizes
    /// append the difference, so size 4 with _Newsize 7 calls cqg(i, 3, _Ch).
    /// </summary>
    internal static unsafe void clp(std.bt* i, uint _Newsize, sbyte _Ch) {
    	if (_Newsize <= (uint)(*(int*)((nint)i + unchecked(16))))
    	{
    		cex(i, _Newsize);
    	}
    	else
    	{
    		cqg(i, _Newsize - (uint)(*(int*)((nint)i + unchecked(16))), _Ch);
    	}
    }
    internal static unsafe void cqj(std.dk* i, std.dl* A_0) {
    }
    internal static unsafe uint cql(std.cf* i) {
    	// The word at offset 16 is the character count that cyd and cye check offsets against.
    	uint o =  (uint)(*(int*)((nint)i + unchecked(16)));
    	return o;
    }
    internal static unsafe std.ds* cfk(std.ds* i) {
    	return i;
    }
    /// <summary>
    /// The A_0 argument is ignored; only cyl runs on i viewed as std.dx. The same shape recurs for
    /// the other vector types below.
    /// </summary>
    internal static unsafe std.dt* cqn(std.dt* i, std.ds* A_0) {
    	cyl((std.dx*)i);
    	return i;
    }
    internal static unsafe std.du* cqo(std.dt* i, std.du* o) {
    	// Only o is initialised through cyj; i is not read.
    	cyj(o);
    	std.du* p =  o;
    	return p;
    }
    internal static unsafe char* cqp(std.dx* i) {
    	char* p;
    	// When the word at offset 20 is 8 or more, the characters live at the pointer in word 0,
    	// reached through dju. Otherwise they are stored inline from offset 0, which fits 8
    	// two-byte chars before offset 16.
    	if (8u <= (uint)(*(int*)((nint)i + unchecked(20))))
    	{
    		p =  (char*)dju(*(int*)(i));
    	}
    	else
    	{
    		p =  (char*)i;
    	}
    	char* o =  p;
    	return o;
    }
    internal static unsafe void cqs(std.ph* i) {
    	// Bit 0 of the word at offset 60 decides whether the buffered range is handed on before
    	// the reset.
    	if ((*(int*)((nint)i + unchecked(60)) & 1) != 0)
    	{
    		sbyte* o;
    		// The end of the range is eav when ear is non-null, and eas otherwise.
    		if ((sbyte*)ear((std.cp*)i) != null)
    		{
    			o =  eav((std.cp*)i);
    		}
    		else
    		{
    			o =  eas((std.cp*)i);
    		}
    		// The range starting at eao goes to cfj on the member at offset 64, with its length as
    		// the byte distance to o. This must run before eau and eax clear those pointers.
    		cfj((std.dj*)((nint)i + unchecked(64)), eao((std.cp*)i), (uint)(int)((nint)o - (nint)eao((std.cp*)i)));
    	}
    	// eau and eax are then zeroed, the word at offset 56 is reset, and only bit 0 of offset 60
    	// is cleared, since & -2 keeps every other bit.
    	eau((std.cp*)i, 0, 0, 0);
    	eax((std.cp*)i, 0, 0);
    	*(int*)((nint)i + unchecked(56)) = 0;
    	*(int*)((nint)i + unchecked(60)) = *(int*)((nint)i + unchecked(60)) & -2;
    }
    internal static unsafe uint cqt(std.pl* i) {
    	// Element count is (end - begin) / 24. Begin 0x1000 and end 0x1030 give 48 / 24 = 2. Later
    	// counters use other strides: 4, 36, 168, 328, 56, 132, 28, 8, 64, 68, 76, 72 and 12.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 24);
    	return o;
    }
    internal static unsafe std.xa* cqx(std.xa* i) {
    	return i;
    }
    internal static unsafe std.xb* cqy(std.xb* i, std.xa* A_0) {
    	cyv((std.alx*)i);
    	return i;
    }
    internal static unsafe std.xc* cqz(std.xb* i, std.xc* o) {
    	cys(o);
    	std.xc* p =  o;
    	return p;
    }
    internal static unsafe void crb(std.xc* i, std.bt* _Ptr, uint _Count) {
    	// Forwards the pointer and count unchanged to cyr on i viewed as std.xa.
    	cyr((std.xa*)i, _Ptr, _Count);
    }
    internal static unsafe uint crc(std.pn* i) {
    	// Shifting by 2 divides by 4, so begin 0x100 and end 0x110 give 4 elements.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) >> 2);
    	return o;
    }
    internal static unsafe std.xj* crf(std.xj* i) {
    	return i;
    }
    internal static unsafe std.xk* crg(std.xk* i, std.xj* A_0) {
    	czd((std.alz*)i);
    	return i;
    }
    internal static unsafe std.xl* crh(std.xk* i, std.xl* o) {
    	cyz(o);
    	std.xl* p =  o;
    	return p;
    }
    internal static unsafe uint crj(std.po* i) {
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 36);
    	return o;
    }
    internal static unsafe std.xp* crm(std.xp* i) {
    	return i;
    }
    internal static unsafe std.xq* crn(std.xq* i, std.xp* A_0) {
    	czl((std.amb*)i);
    	return i;
    }
    internal static unsafe std.xr* cro(std.xq* i, std.xr* o) {
    	czh(o);
    	std.xr* p =  o;
    	return p;
    }
    internal static unsafe std.gz* crq(std.gz* i, uint* _Parg, std._Container_base0* _Pvector) {
    	*(int*)(i) = (int)_Parg;
    	cgr((std._Iterator_base0*)i, (void*)_Pvector);
    	return i;
    }
    internal static unsafe std.hz* crr(std.hz* i, cricket.SsrcGroup* _Parg, std._Container_base0* _Pvector) {
    	*(int*)(i) = (int)_Parg;
    	cgr((std._Iterator_base0*)i, (void*)_Pvector);
    	return i;
    }
    internal static unsafe std.ia* crs(std.pp* i, std.ia* o) {
    	// Begin and end for std.pp are built by dcj from words 0 and 4; cru counts in 168-byte
    	// steps.
    	dcj(o, *(int*)(i), (std._Container_base0*)i);
    	std.ia* p =  o;
    	return p;
    }
    internal static unsafe std.ia* crt(std.pp* i, std.ia* o) {
    	dcj(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.ia* p =  o;
    	return p;
    }
    internal static unsafe uint cru(std.pp* i) {
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 168);
    	return o;
    }
    internal static unsafe std.xu* crx(std.xu* i) {
    	return i;
    }
    internal static unsafe std.xv* cry(std.xv* i, std.xu* A_0) {
    	czt((std.amd*)i);
    	return i;
    }
    internal static unsafe std.xw* crz(std.xv* i, std.xw* o) {
    	czp(o);
    	std.xw* p =  o;
    	return p;
    }
    internal static unsafe rtc.@internal.qg* csb(rtc.@internal.qg* i, rtc.SSLFingerprint* p) {
    	// Stores the fingerprint through czu on the Data view; csc reads it back from word 0.
    	czu((rtc.@internal.qg.Data*)i, p);
    	return i;
    }
    internal static unsafe rtc.SSLFingerprint* csc(rtc.@internal.qg* i) {
    	rtc.SSLFingerprint* o =  (rtc.SSLFingerprint*)*(int*)(i);
    	return o;
    }
    internal static unsafe void csd(rtc.ya* i, rtc.SSLFingerprint* ptr) {
    	rtc.SSLFingerprint* o =  ptr;
    	void* p;
    	// A null ptr does nothing. Otherwise cxy runs with flag 1, which destroys and then deletes
    	// the fingerprint.
    	if (o != null)
    	{
    		p =  cxy(o, 1u);
    	}
    	else
    	{
    		p =  (void*)0;
    	}
    }
    internal static unsafe std.ic* cse(std.oj* i, std.ic* o) {
    	// Same begin/end pattern through ddt; csg divides by 328.
    	ddt(o, *(int*)(i), (std._Container_base0*)i);
    	std.ic* p =  o;
    	return p;
    }
    internal static unsafe std.ic* csf(std.oj* i, std.ic* o) {
    	ddt(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.ic* p =  o;
    	return p;
    }
    internal static unsafe uint csg(std.oj* i) {
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 328);
    	return o;
    }
    internal static unsafe std.yb* csk(std.yb* i) {
    	return i;
    }
    internal static unsafe std.yc* csl(std.yc* i, std.yb* A_0) {
    	dab((std.amg*)i);
    	return i;
    }
    internal static unsafe std.yd* csm(std.yc* i, std.yd* o) {
    	czy(o);
    	std.yd* p =  o;
    	return p;
    }
    internal static unsafe void cso(std.yd* i, cricket.Candidate* _Ptr, uint _Count) {
    	// Forwards to czx with the Candidate pointer and count.
    	czx((std.yb*)i, _Ptr, _Count);
    }
    internal static unsafe std.hg* csp(std.hg* i, std.bt* _Parg, std._Container_base0* _Pvector) {
    	*(int*)(i) = (int)_Parg;
    	cgr((std._Iterator_base0*)i, (void*)_Pvector);
    	return i;
    }
    internal static unsafe std.ie* csq(std.qh* i, std.ie* o) {
    	// Begin/end through daz; css counts 56-byte elements.
    	daz(o, *(int*)(i), (std._Container_base0*)i);
    	std.ie* p =  o;
    	return p;
    }
    internal static unsafe std.ie* csr(std.qh* i, std.ie* o) {
    	daz(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.ie* p =  o;
    	return p;
    }
    internal static unsafe uint css(std.qh* i) {
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 56);
    	return o;
    }
    internal static unsafe std.yg* csv(std.yg* i) {
    	return i;
    }
    internal static unsafe std.yh* csw(std.yh* i, std.yg* A_0) {
    	daj((std.ami*)i);
    	return i;
    }
    internal static unsafe std.yi* csx(std.yh* i, std.yi* o) {
    	daf(o);
    	std.yi* p =  o;
    	return p;
    }
    internal static unsafe std.ig* csz(std.qj* i, std.ig* o) {
    	// Begin/end through ddu; ctb counts 132-byte elements.
    	ddu(o, *(int*)(i), (std._Container_base0*)i);
    	std.ig* p =  o;
    	return p;
    }
    internal static unsafe std.ig* cta(std.qj* i, std.ig* o) {
    	ddu(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.ig* p =  o;
    	return p;
    }
    internal static unsafe uint ctb(std.qj* i) {
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 132);
    	return o;
    }
    internal static unsafe std.yl* ctf(std.yl* i) {
    	return i;
    }
    internal static unsafe std.ym* ctg(std.ym* i, std.yl* A_0) {
    	daq((std.amk*)i);
    	return i;
    }
    internal static unsafe std.yn* cth(std.ym* i, std.yn* o) {
    	dan(o);
    	std.yn* p =  o;
    	return p;
    }
    internal static unsafe void ctj(std.yn* i, cricket.TransportInfo* _Ptr, uint _Count) {
    	// Forwards to dam with the TransportInfo pointer and count.
    	dam((std.yl*)i, _Ptr, _Count);
    }
    internal static unsafe std.ih* ctk(std.qk* i, std.ih* o) {
    	// Begin/end through ddv; ctm counts 36-byte elements.
    	ddv(o, *(int*)(i), (std._Container_base0*)i);
    	std.ih* p =  o;
    	return p;
    }
    internal static unsafe std.ih* ctl(std.qk* i, std.ih* o) {
    	ddv(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.ih* p =  o;
    	return p;
    }
    internal static unsafe uint ctm(std.qk* i) {
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 36);
    	return o;
    }
    internal static unsafe std.yq* ctp(std.yq* i) {
    	return i;
    }
    internal static unsafe std.yr* ctq(std.yr* i, std.yq* A_0) {
    	day((std.amm*)i);
    	return i;
    }
    internal static unsafe std.ys* ctr(std.yr* i, std.ys* o) {
    	dau(o);
    	std.ys* p =  o;
    	return p;
    }
    internal static unsafe uint ctt(std.rt* i) {
    	// 28-byte elements: a distance of 84 bytes gives 3.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 28);
    	return o;
    }
    internal static unsafe std.abk* ctx(std.abk* i) {
    	return i;
    }
    internal static unsafe std.abl* cty(std.abl* i, std.abk* A_0) {
    	dbg((std.aqa*)i);
    	return i;
    }
    internal static unsafe std.abm* ctz(std.abl* i, std.abm* o) {
    	dbd(o);
    	std.abm* p =  o;
    	return p;
    }
    internal static unsafe void cub(std.abm* i, cricket.RtpHeaderExtension* _Ptr, uint _Count) {
    	// Forwards to dbc with the RtpHeaderExtension pointer and count.
    	dbc((std.abk*)i, _Ptr, _Count);
    }
    internal static unsafe std.jh* cuc(std.jh* i, cricket.RtpHeaderExtension* _Parg, std._Container_base0* _Pvector) {
    	*(int*)(i) = (int)_Parg;
    	cgr((std._Iterator_base0*)i, (void*)_Pvector);
    	return i;
    }
    internal static unsafe std.jr* cud(std.ta* i, std.jr* o) {
    	ddw(o, *(int*)(i), (std._Container_base0*)i);
    	std.jr* p =  o;
    	return p;
    }
    internal static unsafe std.jr* cue(std.ta* i, std.jr* o) {
    	ddw(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.jr* p =  o;
    	return p;
    }
    internal static unsafe uint cuf(std.ta* i) {
    	// Shifting by 3 divides by 8, the size of one double.
    	uint o =  (uint)(*(int*)((nint)i + unchecked(4)) - *(int*)(i) >> 3);
    	return o;
    }
    internal static unsafe std.adi* cuj(std.adi* i, std.adj* A_0) {
    	dbn((std.asx*)i);
    	return i;
    }
    internal static unsafe std.adk* cuk(std.adi* i, std.adk* o) {
    	dbk(o);
    	std.adk* p =  o;
    	return p;
    }
    internal static unsafe void cum(std.adk* i, double* _Ptr, uint _Count) {
    	// Forwards to dbj with the double pointer and count.
    	dbj((std.adj*)i, _Ptr, _Count);
    }
    internal static unsafe std.js* cun(std.tc* i, std.js* o) {
    	ddx(o, *(int*)(i), (std._Container_base0*)i);
    	std.js* p =  o;
    	return p;
    }
    internal static unsafe std.js* cuo(std.tc* i, std.js* o) {
    	ddx(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.js* p =  o;
    	return p;
    }
    internal static unsafe uint cup(std.tc* i) {
    	// Shifting by 6 divides by 64, so 128 bytes between begin and end give 2 elements.
    	uint o =  (uint)(*(int*)((nint)i + unchecked(4)) - *(int*)(i) >> 6);
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cuq(std.tc* i) {
    	int p;
    	if (*(int*)(i) == *(int*)((nint)i + unchecked(4)))
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe std.adn* cuu(std.adn* i) {
    	return i;
    }
    internal static unsafe std.ado* cuv(std.ado* i, std.adn* A_0) {
    	dbu((std.atd*)i);
    	return i;
    }
    internal static unsafe std.adp* cuw(std.ado* i, std.adp* o) {
    	dbr(o);
    	std.adp* p =  o;
    	return p;
    }
    internal static unsafe void cuy(std.adp* i, cricket.AudioCodec* _Ptr, uint _Count) {
    	// Forwards to dbq with the AudioCodec pointer and count.
    	dbq((std.adn*)i, _Ptr, _Count);
    }
    internal static unsafe std.jt* cuz(std.td* i, std.jt* o) {
    	ddy(o, *(int*)(i), (std._Container_base0*)i);
    	std.jt* p =  o;
    	return p;
    }
    internal static unsafe std.jt* cva(std.td* i, std.jt* o) {
    	ddy(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.jt* p =  o;
    	return p;
    }
    internal static unsafe uint cvb(std.td* i) {
    	// 68-byte elements: a distance of 204 bytes gives 3.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 68);
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cvc(std.td* i) {
    	int p;
    	if (*(int*)(i) == *(int*)((nint)i + unchecked(4)))
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe std.ads* cvg(std.ads* i, std.adt* A_0) {
    	dcb((std.atf*)i);
    	return i;
    }
    internal static unsafe std.adu* cvh(std.ads* i, std.adu* o) {
    	dby(o);
    	std.adu* p =  o;
    	return p;
    }
    internal static unsafe void cvj(std.adu* i, cricket.VideoCodec* _Ptr, uint _Count) {
    	// Forwards to dbx with the VideoCodec pointer and count.
    	dbx((std.adt*)i, _Ptr, _Count);
    }
    internal static unsafe std.ka* cvk(std.tq* i, std.ka* o) {
    	ddz(o, *(int*)(i), (std._Container_base0*)i);
    	std.ka* p =  o;
    	return p;
    }
    internal static unsafe std.ka* cvl(std.tq* i, std.ka* o) {
    	ddz(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.ka* p =  o;
    	return p;
    }
    internal static unsafe uint cvm(std.tq* i) {
    	// 76-byte elements counted from words 0 and 4.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 76);
    	return o;
    }
    internal static unsafe std.aev* cvq(std.aev* i) {
    	return i;
    }
    internal static unsafe std.aew* cvr(std.aew* i, std.aev* A_0) {
    	dci((std.aum*)i);
    	return i;
    }
    internal static unsafe std.aex* cvs(std.aew* i, std.aex* o) {
    	dcf(o);
    	std.aex* p =  o;
    	return p;
    }
    internal static unsafe void cvu(std.aex* i, cricket.CryptoParams* _Ptr, uint _Count) {
    	// Forwards to dce with the CryptoParams pointer and count.
    	dce((std.aev*)i, _Ptr, _Count);
    }
    internal static unsafe std.kb* cvv(std.tr* i, std.kb* o) {
    	dea(o, *(int*)(i), (std._Container_base0*)i);
    	std.kb* p =  o;
    	return p;
    }
    internal static unsafe std.kb* cvw(std.tr* i, std.kb* o) {
    	dea(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.kb* p =  o;
    	return p;
    }
    internal static unsafe uint cvx(std.tr* i) {
    	// 56-byte elements; cvy below reports empty when begin equals end.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 56);
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cvy(std.tr* i) {
    	int p;
    	if (*(int*)(i) == *(int*)((nint)i + unchecked(4)))
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe std.afa* cwc(std.afa* i, std.afb* A_0) {
    	dcq((std.auo*)i);
    	return i;
    }
    internal static unsafe std.afc* cwd(std.afa* i, std.afc* o) {
    	dcn(o);
    	std.afc* p =  o;
    	return p;
    }
    internal static unsafe void cwf(std.afc* i, cricket.DataCodec* _Ptr, uint _Count) {
    	// Forwards to dcm with the DataCodec pointer and count.
    	dcm((std.afb*)i, _Ptr, _Count);
    }
    internal static unsafe uint cwg(std.os* i) {
    	// Measures from word 0 to the word at offset 8, where cwh measures to word 4. Both divide
    	// by 72.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(8)) - *(int*)(i)) / 72);
    	return o;
    }
    internal static unsafe uint cwh(std.os* i) {
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 72);
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cwi(std.os* i) {
    	int p;
    	if (*(int*)(i) == *(int*)((nint)i + unchecked(4)))
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe void cwj(std.os* i) {
    	// eab runs first, then cwl gets the begin and end words. Setting end back to begin makes
    	// the count 0 while word 0 keeps its pointer.
    	eab((std._Container_base0*)i);
    	cwl(i, *(int*)(i), *(int*)((nint)i + unchecked(4)));
    	*(int*)((nint)i + unchecked(4)) = *(int*)(i);
    }
    internal static unsafe std.ahg* cwn(std.ahg* i) {
    	return i;
    }
    internal static unsafe std.ahh* cwo(std.ahh* i, std.ahg* A_0) {
    	dcw((std.axf*)i);
    	return i;
    }
    internal static unsafe void cwp(std.ahh* i, std.ahi* A_0) {
    }
    internal static unsafe std.ahi* cwq(std.ahh* i, std.ahi* o) {
    	dcu(o);
    	std.ahi* p =  o;
    	return p;
    }
    internal static unsafe void cwr(std.ahi* i, webrtc.PeerConnectionInterface.IceServer* _Ptr, uint _Count) {
    	// Forwards to dct with the IceServer pointer and count.
    	dct((std.ahg*)i, _Ptr, _Count);
    }
    internal static unsafe void cws(msm.ur* i, msm.ur* v) {
    	// Copies count * 8 bytes using i's count, so both buffers must hold at least that many
    	// doubles.
    	memcpy((void*)*(int*)(i), (void*)*(int*)(v), (uint)(*(int*)((nint)i + unchecked(4)) * 8));
    }
    internal static unsafe uint cwt(msm.us* i) {
    	uint o =  (uint)(*(int*)((nint)i + unchecked(4)));
    	return o;
    }
    internal static unsafe void cwu(msm.us* i, msm.us* v) {
    	// Like cws, but copies 16 bytes per element: count 3 moves 48 bytes.
    	memcpy((void*)*(int*)(i), (void*)*(int*)(v), (uint)(*(int*)((nint)i + unchecked(4)) * 16));
    }
    internal static unsafe std.kv* cwv(std.vq* i, std.kv* o) {
    	deb(o, *(int*)(i), (std._Container_base0*)i);
    	std.kv* p =  o;
    	return p;
    }
    internal static unsafe std.kv* cww(std.vq* i, std.kv* o) {
    	deb(o, *(int*)((nint)i + unchecked(4)), (std._Container_base0*)i);
    	std.kv* p =  o;
    	return p;
    }
    internal static unsafe uint cwx(std.vq* i) {
    	// 12-byte elements: a distance of 36 bytes gives 3.
    	uint o =  (uint)((*(int*)((nint)i + unchecked(4)) - *(int*)(i)) / 12);
    	return o;
    }
    internal static unsafe std.aig* cxa(std.aig* i) {
    	return i;
    }
    internal static unsafe std.aih* cxb(std.aih* i, std.aig* A_0) {
    	dde((std.ayd*)i);
    	return i;
    }
    internal static unsafe std.aii* cxc(std.aih* i, std.aii* o) {
    	dda(o);
    	std.aii* p =  o;
    	return p;
    }
    internal static unsafe std.air* cxf(std.air* i) {
    	return i;
    }
    internal static unsafe std.ais* cxg(std.ais* i, std.air* A_0) {
    	ddi((std.ayh*)i);
    	return i;
    }
    internal static unsafe rtc.@internal.wf* cxh(rtc.@internal.wf* i, webrtc.IceCandidateInterface* p) {
    	ddj((rtc.@internal.wf.Data*)i, p);
    	return i;
    }
    internal static unsafe webrtc.IceCandidateInterface* cxi(rtc.@internal.wf* i) {
    	webrtc.IceCandidateInterface* o =  (webrtc.IceCandidateInterface*)*(int*)(i);
    	return o;
    }
    internal static unsafe std.aiu* cxl(std.aiu* i) {
    	return i;
    }
    internal static unsafe std.aiv* cxm(std.aiv* i, std.aiu* A_0) {
    	ddn((std.ayl*)i);
    	return i;
    }
    internal static unsafe std.wh* cxn(std.wh* i, dalsavik.AudioDevice* _Parg, std._Container_base0* _Pvector) {
    	ddo((std.wi*)i, _Parg, _Pvector);
    	return i;
    }
    internal static unsafe dalsavik.AudioDevice* cxo(std.wi* i) {
    	dalsavik.AudioDevice* o =  (dalsavik.AudioDevice*)*(int*)(i);
    	return o;
    }
    internal static unsafe std.wi* cxp(std.wi* i) {
    	*(int*)(i) = *(int*)(i) + 260;
    	std.wi* o =  i;
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cxq(std.wi* i, std.wi* _Right) {
    	// ddp runs on both iterators before the stored pointers are compared; only the first word
    	// decides equality.
    	ddp(i, _Right);
    	int p;
    	if (*(int*)(i) == *(int*)(_Right))
    	{
    		p =  1;
    	}
    	else
    	{
    		p =  0;
    	}
    	bool o =  p != 0;
    	return o;
    }
    internal static unsafe sbyte* cxr(std.ea* i) {
    	sbyte* o =  cyo((std.ax*)i);
    	return o;
    }
    internal static unsafe std.de* cxs(std.de* i, long _Off) {
    	*(long*)(i) = _Off;
    	*(long*)((nint)i + unchecked(8)) = 0L;
    	*(int*)((nint)i + unchecked(16)) = 0;
    	return i;
    }
    internal static unsafe long cxt(std.de* i) {
    	// Sums the two 64-bit words without an overflow check, so 100 and 20 give 120, and a sum
    	// past long.MaxValue wraps negative.
    	long o =  unchecked(*(long*)(i) + *(long*)((nint)i + unchecked(8)));
    	return o;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cxw(std.ce.sentry* i) {
    	// Any non-zero byte at offset 4 reads as true.
    	bool o =  *(byte*)((nint)i + unchecked(4)) != 0;
    	return o;
    }
    internal static unsafe void* cxy(rtc.SSLFingerprint* i, uint A_0) {
    	// cya runs whether or not memory is freed. Bit 0 of A_0 alone decides the delete, and the
    	// same pointer is returned either way.
    	cya(i);
    	if ((A_0 & 1u) != 0u)
    	{
    		delete((void*)i);
    	}
    	void* o =  (void*)i;
    	return o;
    }
    internal static unsafe std.cf* cyd(std.cf* i, std.cf* _Right, uint _Roff, uint _Count) {
    	// dee is reached when _Roff exceeds _Right's size. _Roff equal to the size is allowed and
    	// yields zero characters.
    	if (cql(_Right) < _Roff)
    	{
    		dee(i);
    	}
    	// The count is clamped to what remains: size 10, _Roff 4 and _Count 100 give o = 6.
    	uint o =  cql(_Right) - _Roff;
    	if (_Count < o)
    	{
    		o =  _Count;
    	}
    	// Assigning from itself does no copy. It cuts the string at _Roff + o, then cye's
    	// three-argument overload runs with 0 and _Roff.
    	if (i == _Right)
    	{
    		cye(i, unchecked(_Roff + o));
    		cye(i, 0u, _Roff);
    	}
    	else if (cyg(i, o, false))
    	{
    		// The source starts _Roff * 2 bytes into _Right's data because characters are 2 bytes.
    		// The size is set with cyf only after the copy.
    		cgh(eec((std.dx*)i), (char*)((nint)cqp((std.dx*)_Right) + unchecked((int)(_Roff * 2u))), o);
    		cyf(i, o);
    	}
    	std.cf* p =  i;
    	return p;
    }
    internal static unsafe std.cf* cye(std.cf* i, uint _Off) {
    	// An _Off past the current size reaches dee; otherwise cyf sets the size to _Off, so _Off
    	// equal to the size leaves the string unchanged.
    	if ((uint)(*(int*)((nint)i + unchecked(16))) < _Off)
    	{
    		dee(i);
    	}
    	cyf(i, _Off);
    	std.cf* o =  i;
    	return o;
    }
}
