/*
 * Helpers for container code that works on raw pointers to element arrays, in a few repeated
 * shapes. Tag selectors return a default std._Scalar_ptr_iterator_tag or
 * std._Nonscalar_ptr_iterator_tag value chosen by the pointer types alone. Range copies such as
 * dpj first get that tag and then hand the range, destination, allocator and tag to a worker
 * chosen by overload. Range walks step from First to Last and pass each element to a per-type
 * routine that casts the allocator pointer and forwards. Other pieces are identity pass-throughs,
 * pointer stores that return their slot, iterator unwrappers, and one capped array allocation;
 * none of the methods keeps any state of its own.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Passes the value through dnl and forwards allocator, target and result to dpa; nothing is
	/// checked here, so null or overlapping pointers reach dpa as given.
	/// </summary>
	internal unsafe static void dnm(std.abk* _Al, cricket.RtpHeaderExtension* _Ptr, cricket.RtpHeaderExtension* _Val)
	{
		dpa(_Al, _Ptr, dnl(_Val));
	}

	/// <summary>
	/// Neither argument is read; only the double pointer types select this overload, and the
	/// default scalar tag it returns serves solely to pick the matching scalar worker overload.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag dno(double* _Src, double* _Dest)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same pattern as dno, but AudioCodec elements get the nonscalar tag, so later code takes the
	/// per-element path instead of the scalar one.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag dnq(cricket.AudioCodec* _Src, cricket.AudioCodec* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Nonscalar tag for VideoCodec ranges; the pointer values are never read, so null is accepted.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag dns(cricket.VideoCodec* _Src, cricket.VideoCodec* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Nonscalar tag for CryptoParams ranges, built the same way as the other selectors.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag dnu(cricket.CryptoParams* _Src, cricket.CryptoParams* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Returns its argument unchanged; dnw routes its value through here before forwarding, so the
	/// pointer that reaches dpb is exactly the one passed in.
	/// </summary>
	internal unsafe static cricket.CryptoParams* dnv(cricket.CryptoParams* _Arg)
	{
		cricket.CryptoParams* result = _Arg;
		return result;
	}

	/// <summary>
	/// Same shape as dnm for CryptoParams: the value goes through dnv, which returns it unchanged,
	/// and then to dpb together with the allocator and target.
	/// </summary>
	internal unsafe static void dnw(std.aev* _Al, cricket.CryptoParams* _Ptr, cricket.CryptoParams* _Val)
	{
		dpb(_Al, _Ptr, dnv(_Val));
	}

	/// <summary>
	/// Nonscalar tag for DataCodec ranges; only the parameter types matter.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag dny(cricket.DataCodec* _Src, cricket.DataCodec* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Nonscalar tag for IceServer ranges; drl calls this to choose its worker.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag doa(webrtc.PeerConnectionInterface.IceServer* _Src, webrtc.PeerConnectionInterface.IceServer* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Fills destination slots one element at a time through dou, advancing source and destination
	/// together, and returns the slot just past the last one written. Example: with Last = First +
	/// 3, three calls are made and Dest + 3 is returned; with First == Last nothing is written and
	/// Dest comes back unchanged. The tag argument is not read. Dest needs room for the whole
	/// range, and Last must be reachable from First by increments.
	/// </summary>
	internal unsafe static webrtc.PeerConnectionInterface.IceServer* djp(webrtc.PeerConnectionInterface.IceServer* _First, webrtc.PeerConnectionInterface.IceServer* _Last, webrtc.PeerConnectionInterface.IceServer* _Dest, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dou(_Dest, _First);
			_Dest++;
			_First++;
		}
		webrtc.PeerConnectionInterface.IceServer* result = _Dest;
		return result;
	}

	/// <summary>
	/// Returns true whatever the two arguments are, and never reads them; the U1 attribute marshals
	/// the bool as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dod(std.dj* _Left, std.dj* _Right)
	{
		bool result = true;
		return result;
	}

	/// <summary>
	/// Returns the pointer unchanged; dof uses it on its value argument.
	/// </summary>
	internal unsafe static char** doe(char** _Arg)
	{
		char** result = _Arg;
		return result;
	}

	/// <summary>
	/// Routes the value through doe, which returns it unchanged, then forwards allocator, target
	/// and value to drr.
	/// </summary>
	internal unsafe static void dof(std.ds* _Al, char** _Ptr, char** _Val)
	{
		drr(_Al, _Ptr, doe(_Val));
	}

	/// <summary>
	/// Forwards to drs, whose body is empty, so a call here has no effect on the allocator or the
	/// pointer.
	/// </summary>
	internal unsafe static void dog(std.ds* _Al, char** _Ptr)
	{
		drs(_Al, _Ptr);
	}

	/// <summary>
	/// Visits each element of [First, Last) in order and passes it with the allocator to drt, which
	/// casts the allocator to std.xa* and calls dto. An empty range makes no calls. The tag is not
	/// read, and the loop ends only when First reaches Last exactly.
	/// </summary>
	internal unsafe static void djv(std.bt* _First, std.bt* _Last, std.xc* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			drt(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Same walk for Candidate elements, each handed to dpu, which casts the allocator to std.yb*
	/// and calls dtb.
	/// </summary>
	internal unsafe static void djw(cricket.Candidate* _First, cricket.Candidate* _Last, std.yd* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dpu(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Same walk for TransportInfo elements through dru and then dtp.
	/// </summary>
	internal unsafe static void djx(cricket.TransportInfo* _First, cricket.TransportInfo* _Last, std.yn* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dru(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Same walk for RtpHeaderExtension elements through drv and then dtq.
	/// </summary>
	internal unsafe static void djy(cricket.RtpHeaderExtension* _First, cricket.RtpHeaderExtension* _Last, std.abm* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			drv(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Scalar overload for doubles with an empty body: no per-element call is made, so any range,
	/// even a reversed one, is left untouched and nothing is dereferenced.
	/// </summary>
	internal unsafe static void djz(double* _First, double* _Last, std.adk* _Al, std._Scalar_ptr_iterator_tag _Cat)
	{
	}

	/// <summary>
	/// Same walk for AudioCodec elements through drw and then dtr.
	/// </summary>
	internal unsafe static void dka(cricket.AudioCodec* _First, cricket.AudioCodec* _Last, std.adp* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			drw(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Same walk for VideoCodec elements through drx and then dts.
	/// </summary>
	internal unsafe static void dkb(cricket.VideoCodec* _First, cricket.VideoCodec* _Last, std.adu* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			drx(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Same walk for CryptoParams elements through dry and then dtt.
	/// </summary>
	internal unsafe static void dkc(cricket.CryptoParams* _First, cricket.CryptoParams* _Last, std.aex* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dry(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Same walk for DataCodec elements through drz and then dtu.
	/// </summary>
	internal unsafe static void dkd(cricket.DataCodec* _First, cricket.DataCodec* _Last, std.afc* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			drz(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Same walk for IceServer elements through dsa and then dtv.
	/// </summary>
	internal unsafe static void dke(webrtc.PeerConnectionInterface.IceServer* _First, webrtc.PeerConnectionInterface.IceServer* _Last, std.ahi* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dsa(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Scalar tag for uint ranges, so dkg's empty scalar overload is the one that applies to them.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag doh(uint* _Src, uint* _Dest)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Empty scalar overload for uint: the pointers and allocator are never read.
	/// </summary>
	internal unsafe static void dkg(uint* _First, uint* _Last, std.xl* _Al, std._Scalar_ptr_iterator_tag _Cat)
	{
	}

	/// <summary>
	/// Nonscalar tag for SsrcGroup ranges.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag doi(cricket.SsrcGroup* _Src, cricket.SsrcGroup* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same walk for SsrcGroup elements through dsb and then dtw.
	/// </summary>
	internal unsafe static void dkh(cricket.SsrcGroup* _First, cricket.SsrcGroup* _Last, std.xr* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dsb(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Nonscalar tag for StreamParams ranges.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag doj(cricket.StreamParams* _Src, cricket.StreamParams* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same walk for StreamParams elements through dsc and then dtx.
	/// </summary>
	internal unsafe static void dki(cricket.StreamParams* _First, cricket.StreamParams* _Last, std.xw* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dsc(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Nonscalar tag for ContentInfo ranges.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag dok(cricket.ContentInfo* _Src, cricket.ContentInfo* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same walk for ContentInfo elements through dsd and then dty.
	/// </summary>
	internal unsafe static void dkj(cricket.ContentInfo* _First, cricket.ContentInfo* _Last, std.yi* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dsd(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Nonscalar tag for ContentGroup ranges.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag dol(cricket.ContentGroup* _Src, cricket.ContentGroup* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same walk for ContentGroup elements through dse and then dtz.
	/// </summary>
	internal unsafe static void dkk(cricket.ContentGroup* _First, cricket.ContentGroup* _Last, std.ys* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dse(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Nonscalar tag for webrtc.ayb ranges; eer plays this role inside drp.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag dom(webrtc.ayb* _Src, webrtc.ayb* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same walk for webrtc.ayb elements through dsf and then dua.
	/// </summary>
	internal unsafe static void dkl(webrtc.ayb* _First, webrtc.ayb* _Last, std.aii* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dsf(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Nonscalar tag for Constraint ranges.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag don(webrtc.MediaConstraintsInterface.Constraint* _Src, webrtc.MediaConstraintsInterface.Constraint* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same walk for Constraint elements through dsg, which casts the allocator to std.air* before
	/// calling dub.
	/// </summary>
	internal unsafe static void dkm(webrtc.MediaConstraintsInterface.Constraint* _First, webrtc.MediaConstraintsInterface.Constraint* _Last, std.aye* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dsg(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Nonscalar tag for AudioDevice ranges.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag doo(dalsavik.AudioDevice* _Src, dalsavik.AudioDevice* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Same walk for AudioDevice elements through dsh and then duc.
	/// </summary>
	internal unsafe static void dkn(dalsavik.AudioDevice* _First, dalsavik.AudioDevice* _Last, std.ayi* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
	{
		while (_First != _Last)
		{
			dsh(_Al, _First);
			_First++;
		}
	}

	/// <summary>
	/// Returns the Constraint pointer unchanged.
	/// </summary>
	internal unsafe static webrtc.MediaConstraintsInterface.Constraint* dop(webrtc.MediaConstraintsInterface.Constraint* _Val)
	{
		webrtc.MediaConstraintsInterface.Constraint* result = _Val;
		return result;
	}

	/// <summary>
	/// Also an identity on Constraint pointers; both dor and dsi run their value through it.
	/// </summary>
	internal unsafe static webrtc.MediaConstraintsInterface.Constraint* doq(webrtc.MediaConstraintsInterface.Constraint* _Arg)
	{
		webrtc.MediaConstraintsInterface.Constraint* result = _Arg;
		return result;
	}

	/// <summary>
	/// Reinterprets the allocator pointer as std.air* and forwards through dsi, which applies doq
	/// again before calling dud; since doq is an identity, the value reaching dud is the original
	/// pointer.
	/// </summary>
	internal unsafe static void dor(std.aye* _Al, webrtc.MediaConstraintsInterface.Constraint* _Ptr, webrtc.MediaConstraintsInterface.Constraint* _Val)
	{
		dsi((std.air*)_Al, _Ptr, doq(_Val));
	}

	internal unsafe static webrtc.MediaConstraintsInterface.Constraint* dot(uint _Count, webrtc.MediaConstraintsInterface.Constraint* _Hint)
	{
		void* block = null;
		if (_Count != 0u)
		{
			// The cap keeps the 32-bit product from wrapping: 89478485 * 48 = 4294967280 fits in a
			// uint, while 89478486 * 48 = 4294967328 does not. Above the cap block stays null,
			// which sends control to dzs.
			if (_Count <= 89478485u)
			{
				block = @new(_Count * 48u);
			}
			// Reached both when the count was over the cap and when @new returned null; if dzs
			// returns, the null block is cast and handed back.
			if (block == null)
			{
				dzs();
			}
		}
		// Only a reinterpreting cast: no Constraint objects are set up in the block here.
		webrtc.MediaConstraintsInterface.Constraint* result = (webrtc.MediaConstraintsInterface.Constraint*)block;
		return result;
	}

	/// <summary>
	/// Fills the IceServer at _This from _Right by calling clm three times, on the pointer pairs at
	/// byte offsets 0, 24 and 48, each read as std.bt*. Those offsets tie this method to the
	/// object's 24-byte-spaced layout, so a change to that layout must be mirrored here. Returns
	/// _This so djp can move straight to the next slot.
	/// </summary>
	internal unsafe static webrtc.PeerConnectionInterface.IceServer* dou(webrtc.PeerConnectionInterface.IceServer* _This, webrtc.PeerConnectionInterface.IceServer* _Right)
	{
		clm((std.bt*)_This, (std.bt*)_Right);
		clm((std.bt*)((byte*)_This + 24), (std.bt*)((byte*)_Right + 24));
		clm((std.bt*)((byte*)_This + 48), (std.bt*)((byte*)_Right + 48));
		webrtc.PeerConnectionInterface.IceServer* result = _This;
		return result;
	}

	/// <summary>
	/// Reads the first pointer-sized field of the iterator object and returns it as uint*, so the
	/// iterator's raw pointer must sit at offset 0.
	/// </summary>
	internal unsafe static uint* dow(std.gz* _Iter)
	{
		uint* result = *(uint**)_Iter;
		return result;
	}

	/// <summary>
	/// Same unwrapping as dow, reading a std.bt* from offset 0 of the iterator.
	/// </summary>
	internal unsafe static std.bt* doy(std.hg* _Iter)
	{
		std.bt* result = *(std.bt**)_Iter;
		return result;
	}

	/// <summary>
	/// Returns _This without reading _Right; nothing is copied or changed.
	/// </summary>
	[SpecialName]
	internal unsafe static std.ahg* cwn(std.ahg* _This, std.ahg* _Right)
	{
		return _This;
	}

	/// <summary>
	/// Returns the pointer unchanged.
	/// </summary>
	internal unsafe static std.bt* dpi(std.bt* _Src)
	{
		std.bt* result = _Src;
		return result;
	}

	/// <summary>
	/// Gets the nonscalar tag from eed, which reads neither pointer, and passes it with the range,
	/// destination and allocator to dsx, returning dsx's result as is.
	/// </summary>
	internal unsafe static std.bt* dpj(std.bt* _First, std.bt* _Last, std.bt* _Dest, std.xc* _Al)
	{
		std.bt* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eed(_First, _Dest);
		result = dsx(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	/// <summary>
	/// Writes Src into the slot and returns the slot pointer itself, not the stored value; Dest
	/// must point to writable memory.
	/// </summary>
	internal unsafe static std.bt** dpk(std.bt** _Dest, std.bt* _Src)
	{
		*_Dest = _Src;
		std.bt** result = _Dest;
		return result;
	}

	internal unsafe static uint* dpl(uint* _Src)
	{
		uint* result = _Src;
		return result;
	}

	/// <summary>
	/// Scalar counterpart of dpj for uint: eem supplies the tag and dsy does the work.
	/// </summary>
	internal unsafe static uint* dpm(uint* _First, uint* _Last, uint* _Dest, std.xl* _Al)
	{
		uint* result;
		std._Scalar_ptr_iterator_tag _Cat = eem(_First, _Dest);
		result = dsy(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	/// <summary>
	/// Pointer store for uint, returning the slot as dpk does.
	/// </summary>
	internal unsafe static uint** dpn(uint** _Dest, uint* _Src)
	{
		*_Dest = _Src;
		uint** result = _Dest;
		return result;
	}

	internal unsafe static cricket.SsrcGroup* dpo(cricket.SsrcGroup* _Src)
	{
		cricket.SsrcGroup* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via een's tag and dsz for SsrcGroup ranges.
	/// </summary>
	internal unsafe static cricket.SsrcGroup* dpp(cricket.SsrcGroup* _First, cricket.SsrcGroup* _Last, cricket.SsrcGroup* _Dest, std.xr* _Al)
	{
		cricket.SsrcGroup* result;
		std._Nonscalar_ptr_iterator_tag _Cat = een(_First, _Dest);
		result = dsz(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.SsrcGroup** dpq(cricket.SsrcGroup** _Dest, cricket.SsrcGroup* _Src)
	{
		*_Dest = _Src;
		cricket.SsrcGroup** result = _Dest;
		return result;
	}

	internal unsafe static cricket.StreamParams* dpr(cricket.StreamParams* _Src)
	{
		cricket.StreamParams* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eeo's tag and dta for StreamParams ranges.
	/// </summary>
	internal unsafe static cricket.StreamParams* dps(cricket.StreamParams* _First, cricket.StreamParams* _Last, cricket.StreamParams* _Dest, std.xw* _Al)
	{
		cricket.StreamParams* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eeo(_First, _Dest);
		result = dta(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.StreamParams** dpt(cricket.StreamParams** _Dest, cricket.StreamParams* _Src)
	{
		*_Dest = _Src;
		cricket.StreamParams** result = _Dest;
		return result;
	}

	/// <summary>
	/// Reinterprets the allocator pointer from std.yd* to std.yb*; only the pointer type changes,
	/// not the object, and the element goes on to dtb.
	/// </summary>
	internal unsafe static void dpu(std.yd* _Al, cricket.Candidate* _Ptr)
	{
		dtb((std.yb*)_Al, _Ptr);
	}

	internal unsafe static cricket.Candidate* dpw(cricket.Candidate* _Src)
	{
		cricket.Candidate* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eee's tag and dtc for Candidate ranges.
	/// </summary>
	internal unsafe static cricket.Candidate* dpx(cricket.Candidate* _First, cricket.Candidate* _Last, cricket.Candidate* _Dest, std.yd* _Al)
	{
		cricket.Candidate* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eee(_First, _Dest);
		result = dtc(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.Candidate** dpy(cricket.Candidate** _Dest, cricket.Candidate* _Src)
	{
		*_Dest = _Src;
		cricket.Candidate** result = _Dest;
		return result;
	}

	internal unsafe static cricket.ContentInfo* dqa(cricket.ContentInfo* _Src)
	{
		cricket.ContentInfo* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eep's tag and dtd for ContentInfo ranges.
	/// </summary>
	internal unsafe static cricket.ContentInfo* dqb(cricket.ContentInfo* _First, cricket.ContentInfo* _Last, cricket.ContentInfo* _Dest, std.yi* _Al)
	{
		cricket.ContentInfo* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eep(_First, _Dest);
		result = dtd(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.ContentInfo** dqc(cricket.ContentInfo** _Dest, cricket.ContentInfo* _Src)
	{
		*_Dest = _Src;
		cricket.ContentInfo** result = _Dest;
		return result;
	}

	internal unsafe static cricket.TransportInfo* dqe(cricket.TransportInfo* _Src)
	{
		cricket.TransportInfo* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eef's tag and dte for TransportInfo ranges.
	/// </summary>
	internal unsafe static cricket.TransportInfo* dqf(cricket.TransportInfo* _First, cricket.TransportInfo* _Last, cricket.TransportInfo* _Dest, std.yn* _Al)
	{
		cricket.TransportInfo* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eef(_First, _Dest);
		result = dte(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.TransportInfo** dqg(cricket.TransportInfo** _Dest, cricket.TransportInfo* _Src)
	{
		*_Dest = _Src;
		cricket.TransportInfo** result = _Dest;
		return result;
	}

	internal unsafe static cricket.ContentGroup* dqi(cricket.ContentGroup* _Src)
	{
		cricket.ContentGroup* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eeq's tag and dtf for ContentGroup ranges.
	/// </summary>
	internal unsafe static cricket.ContentGroup* dqj(cricket.ContentGroup* _First, cricket.ContentGroup* _Last, cricket.ContentGroup* _Dest, std.ys* _Al)
	{
		cricket.ContentGroup* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eeq(_First, _Dest);
		result = dtf(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.ContentGroup** dqk(cricket.ContentGroup** _Dest, cricket.ContentGroup* _Src)
	{
		*_Dest = _Src;
		cricket.ContentGroup** result = _Dest;
		return result;
	}

	internal unsafe static cricket.RtpHeaderExtension* dqm(cricket.RtpHeaderExtension* _Src)
	{
		cricket.RtpHeaderExtension* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eeg's tag and dtg for RtpHeaderExtension ranges.
	/// </summary>
	internal unsafe static cricket.RtpHeaderExtension* dqn(cricket.RtpHeaderExtension* _First, cricket.RtpHeaderExtension* _Last, cricket.RtpHeaderExtension* _Dest, std.abm* _Al)
	{
		cricket.RtpHeaderExtension* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eeg(_First, _Dest);
		result = dtg(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.RtpHeaderExtension** dqo(cricket.RtpHeaderExtension** _Dest, cricket.RtpHeaderExtension* _Src)
	{
		*_Dest = _Src;
		cricket.RtpHeaderExtension** result = _Dest;
		return result;
	}

	internal unsafe static double* dqq(double* _Src)
	{
		double* result = _Src;
		return result;
	}

	/// <summary>
	/// Scalar copy for doubles: eeh supplies the tag and dth does the work.
	/// </summary>
	internal unsafe static double* dqr(double* _First, double* _Last, double* _Dest, std.adk* _Al)
	{
		double* result;
		std._Scalar_ptr_iterator_tag _Cat = eeh(_First, _Dest);
		result = dth(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static double** dqs(double** _Dest, double* _Src)
	{
		*_Dest = _Src;
		double** result = _Dest;
		return result;
	}

	internal unsafe static cricket.AudioCodec* dqu(cricket.AudioCodec* _Src)
	{
		cricket.AudioCodec* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eei's tag and dti for AudioCodec ranges.
	/// </summary>
	internal unsafe static cricket.AudioCodec* dqv(cricket.AudioCodec* _First, cricket.AudioCodec* _Last, cricket.AudioCodec* _Dest, std.adp* _Al)
	{
		cricket.AudioCodec* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eei(_First, _Dest);
		result = dti(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.AudioCodec** dqw(cricket.AudioCodec** _Dest, cricket.AudioCodec* _Src)
	{
		*_Dest = _Src;
		cricket.AudioCodec** result = _Dest;
		return result;
	}

	internal unsafe static cricket.VideoCodec* dqy(cricket.VideoCodec* _Src)
	{
		cricket.VideoCodec* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eej's tag and dtj for VideoCodec ranges.
	/// </summary>
	internal unsafe static cricket.VideoCodec* dqz(cricket.VideoCodec* _First, cricket.VideoCodec* _Last, cricket.VideoCodec* _Dest, std.adu* _Al)
	{
		cricket.VideoCodec* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eej(_First, _Dest);
		result = dtj(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.VideoCodec** dra(cricket.VideoCodec** _Dest, cricket.VideoCodec* _Src)
	{
		*_Dest = _Src;
		cricket.VideoCodec** result = _Dest;
		return result;
	}

	internal unsafe static cricket.CryptoParams* drc(cricket.CryptoParams* _Src)
	{
		cricket.CryptoParams* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eek's tag and dtk for CryptoParams ranges.
	/// </summary>
	internal unsafe static cricket.CryptoParams* drd(cricket.CryptoParams* _First, cricket.CryptoParams* _Last, cricket.CryptoParams* _Dest, std.aex* _Al)
	{
		cricket.CryptoParams* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eek(_First, _Dest);
		result = dtk(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.CryptoParams** dre(cricket.CryptoParams** _Dest, cricket.CryptoParams* _Src)
	{
		*_Dest = _Src;
		cricket.CryptoParams** result = _Dest;
		return result;
	}

	internal unsafe static cricket.DataCodec* drg(cricket.DataCodec* _Src)
	{
		cricket.DataCodec* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eel's tag and dtl for DataCodec ranges.
	/// </summary>
	internal unsafe static cricket.DataCodec* drh(cricket.DataCodec* _First, cricket.DataCodec* _Last, cricket.DataCodec* _Dest, std.afc* _Al)
	{
		cricket.DataCodec* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eel(_First, _Dest);
		result = dtl(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static cricket.DataCodec** dri(cricket.DataCodec** _Dest, cricket.DataCodec* _Src)
	{
		*_Dest = _Src;
		cricket.DataCodec** result = _Dest;
		return result;
	}

	/// <summary>
	/// Returns true whatever the two arguments are, the same as dod but for std.ahg pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool drj(std.ahg* _Left, std.ahg* _Right)
	{
		bool result = true;
		return result;
	}

	internal unsafe static webrtc.PeerConnectionInterface.IceServer* drk(webrtc.PeerConnectionInterface.IceServer* _Src)
	{
		webrtc.PeerConnectionInterface.IceServer* result = _Src;
		return result;
	}

	/// <summary>
	/// Uses doa, shown above, for the tag and hands the IceServer range to dtm.
	/// </summary>
	internal unsafe static webrtc.PeerConnectionInterface.IceServer* drl(webrtc.PeerConnectionInterface.IceServer* _First, webrtc.PeerConnectionInterface.IceServer* _Last, webrtc.PeerConnectionInterface.IceServer* _Dest, std.ahi* _Al)
	{
		webrtc.PeerConnectionInterface.IceServer* result;
		std._Nonscalar_ptr_iterator_tag _Cat = doa(_First, _Dest);
		result = dtm(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static webrtc.PeerConnectionInterface.IceServer** drm(webrtc.PeerConnectionInterface.IceServer** _Dest, webrtc.PeerConnectionInterface.IceServer* _Src)
	{
		*_Dest = _Src;
		webrtc.PeerConnectionInterface.IceServer** result = _Dest;
		return result;
	}

	internal unsafe static webrtc.ayb* dro(webrtc.ayb* _Src)
	{
		webrtc.ayb* result = _Src;
		return result;
	}

	/// <summary>
	/// Copy via eer's tag and dtn for webrtc.ayb ranges.
	/// </summary>
	internal unsafe static webrtc.ayb* drp(webrtc.ayb* _First, webrtc.ayb* _Last, webrtc.ayb* _Dest, std.aii* _Al)
	{
		webrtc.ayb* result;
		std._Nonscalar_ptr_iterator_tag _Cat = eer(_First, _Dest);
		result = dtn(_First, _Last, _Dest, _Al, _Cat);
		return result;
	}

	internal unsafe static webrtc.ayb** drq(webrtc.ayb** _Dest, webrtc.ayb* _Src)
	{
		*_Dest = _Src;
		webrtc.ayb** result = _Dest;
		return result;
	}

	/// <summary>
	/// Empty body: neither argument is touched, which is why dog has no effect.
	/// </summary>
	internal unsafe static void drs(std.ds* _Al, char** _Ptr)
	{
	}

	/// <summary>
	/// Each forwarder from here through dsh makes one pointer cast of the allocator to a related
	/// type and passes the element pointer on unchanged.
	/// </summary>
	internal unsafe static void drt(std.xc* _Al, std.bt* _Ptr)
	{
		dto((std.xa*)_Al, _Ptr);
	}

	internal unsafe static void dru(std.yn* _Al, cricket.TransportInfo* _Ptr)
	{
		dtp((std.yl*)_Al, _Ptr);
	}

	internal unsafe static void drv(std.abm* _Al, cricket.RtpHeaderExtension* _Ptr)
	{
		dtq((std.abk*)_Al, _Ptr);
	}

	internal unsafe static void drw(std.adp* _Al, cricket.AudioCodec* _Ptr)
	{
		dtr((std.adn*)_Al, _Ptr);
	}

	internal unsafe static void drx(std.adu* _Al, cricket.VideoCodec* _Ptr)
	{
		dts((std.adt*)_Al, _Ptr);
	}

	internal unsafe static void dry(std.aex* _Al, cricket.CryptoParams* _Ptr)
	{
		dtt((std.aev*)_Al, _Ptr);
	}

	internal unsafe static void drz(std.afc* _Al, cricket.DataCodec* _Ptr)
	{
		dtu((std.afb*)_Al, _Ptr);
	}

	internal unsafe static void dsa(std.ahi* _Al, webrtc.PeerConnectionInterface.IceServer* _Ptr)
	{
		dtv((std.ahg*)_Al, _Ptr);
	}

	internal unsafe static void dsb(std.xr* _Al, cricket.SsrcGroup* _Ptr)
	{
		dtw((std.xp*)_Al, _Ptr);
	}

	internal unsafe static void dsc(std.xw* _Al, cricket.StreamParams* _Ptr)
	{
		dtx((std.xu*)_Al, _Ptr);
	}

	internal unsafe static void dsd(std.yi* _Al, cricket.ContentInfo* _Ptr)
	{
		dty((std.yg*)_Al, _Ptr);
	}

	internal unsafe static void dse(std.ys* _Al, cricket.ContentGroup* _Ptr)
	{
		dtz((std.yq*)_Al, _Ptr);
	}

	internal unsafe static void dsf(std.aii* _Al, webrtc.ayb* _Ptr)
	{
		dua((std.aig*)_Al, _Ptr);
	}

	internal unsafe static void dsg(std.aye* _Al, webrtc.MediaConstraintsInterface.Constraint* _Ptr)
	{
		dub((std.air*)_Al, _Ptr);
	}

	internal unsafe static void dsh(std.ayi* _Al, dalsavik.AudioDevice* _Ptr)
	{
		duc((std.aiu*)_Al, _Ptr);
	}

	/// <summary>
	/// Runs the value through doq, an identity, before passing allocator, target and value to dud.
	/// </summary>
	internal unsafe static void dsi(std.air* _Al, webrtc.MediaConstraintsInterface.Constraint* _Ptr, webrtc.MediaConstraintsInterface.Constraint* _Val)
	{
		dud(_Al, _Ptr, doq(_Val));
	}

	/// <summary>
	/// From here through dsw, each unwrapper reads the raw element pointer stored at offset 0 of
	/// its iterator object; they differ only in pointer types.
	/// </summary>
	internal unsafe static cricket.SsrcGroup* dsk(std.hz* _Iter)
	{
		cricket.SsrcGroup* result = *(cricket.SsrcGroup**)_Iter;
		return result;
	}

	internal unsafe static cricket.ContentInfo* dsl(std.ie* _Iter)
	{
		cricket.ContentInfo* result = *(cricket.ContentInfo**)_Iter;
		return result;
	}

	internal unsafe static cricket.RtpHeaderExtension* dsm(std.jh* _Iter)
	{
		cricket.RtpHeaderExtension* result = *(cricket.RtpHeaderExtension**)_Iter;
		return result;
	}

	internal unsafe static cricket.StreamParams* dsn(std.ia* _Iter)
	{
		cricket.StreamParams* result = *(cricket.StreamParams**)_Iter;
		return result;
	}

	internal unsafe static cricket.Candidate* dso(std.ic* _Iter)
	{
		cricket.Candidate* result = *(cricket.Candidate**)_Iter;
		return result;
	}

	internal unsafe static cricket.TransportInfo* dsp(std.ig* _Iter)
	{
		cricket.TransportInfo* result = *(cricket.TransportInfo**)_Iter;
		return result;
	}

	internal unsafe static cricket.ContentGroup* dsq(std.ih* _Iter)
	{
		cricket.ContentGroup* result = *(cricket.ContentGroup**)_Iter;
		return result;
	}

	internal unsafe static double* dsr(std.jr* _Iter)
	{
		double* result = *(double**)_Iter;
		return result;
	}

	internal unsafe static cricket.AudioCodec* dss(std.js* _Iter)
	{
		cricket.AudioCodec* result = *(cricket.AudioCodec**)_Iter;
		return result;
	}

	internal unsafe static cricket.VideoCodec* dst(std.jt* _Iter)
	{
		cricket.VideoCodec* result = *(cricket.VideoCodec**)_Iter;
		return result;
	}

	internal unsafe static cricket.CryptoParams* dsu(std.ka* _Iter)
	{
		cricket.CryptoParams* result = *(cricket.CryptoParams**)_Iter;
		return result;
	}

	internal unsafe static cricket.DataCodec* dsv(std.kb* _Iter)
	{
		cricket.DataCodec* result = *(cricket.DataCodec**)_Iter;
		return result;
	}

	internal unsafe static webrtc.ayb* dsw(std.kv* _Iter)
	{
		webrtc.ayb* result = *(webrtc.ayb**)_Iter;
		return result;
	}

	/// <summary>
	/// Default nonscalar tag for std.bt ranges, used by dpj; neither pointer is read.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag eed(std.bt* _Src, std.bt* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}
}
