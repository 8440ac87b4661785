// Stand-in for the native half of the mixed-mode module that Module1.cs belongs to: the module
// globals and the MFC, Win32, COM, C runtime start-up and product functions that Module1 calls.
// Not the real host. Window, Win32, COM and CAM calls do nothing and give null, 0 or false; the
// exception raisers throw, memmove_s copies, and ezy/ezz/faa hold the lock object in a GCHandle.

internal partial class Module1
{
	// module globals
	internal static double bgr;
	internal static bool ble;
	internal static bool blg;
	internal static bool blk;
	internal static bool bkr;
	internal static int bkw;
	internal static int bkm;
	internal static int blh;
	internal static int bls;
	internal static b.Progress.State bkz;
	internal static b.Progress.State bku;
	internal static b.Progress.State blc;
	internal static b.Progress.State bkp;
	internal static unsafe void* blr;
	internal static unsafe delegate*<void>* blp;
	internal static unsafe delegate*<void>* blq;
	internal static uint blo;
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	internal static uint __exit_list_size_app_domain;
	// uint.MaxValue: not inside DllMain and no managed initialiser reason set
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static __enative_startup_state __native_startup_state;

	// MFC and C runtime
	internal static void AfxThrowInvalidArgException()
	{
		// MFC throws a CInvalidArgException object here, while this stub throws
		// System.ArgumentException.
		throw new System.ArgumentException();
	}

	internal static void AfxThrowMemoryException()
	{
		// MFC throws a CMemoryException object here, while this stub throws
		// System.OutOfMemoryException.
		throw new System.OutOfMemoryException();
	}

	internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) { }

	internal static void _app_exit_callback() { }

	/// <summary>
	/// This stub ignores func, so it never runs at exit, unlike the C runtime, which registers it
	/// on an exit list.
	/// </summary>
	internal static unsafe int _atexit_m(delegate*<void> func) { return 0; }

	internal static void _cexit() { }

	/// <summary>
	/// This stub returns ptr unchanged, whereas the C runtime scrambles it with a per-process
	/// cookie that only _decode_pointer undoes.
	/// </summary>
	internal static unsafe void* _encode_pointer(void* ptr) { return ptr; }

	internal static void _exit_callback() { }

	// 0 on success, 22 (EINVAL) for a null target or source, 34 (ERANGE) when the target is too small
	internal static unsafe int memmove_s(void* dest, uint destSize, void* src, uint count)
	{
		if (count == 0)
		{
			return 0;
		}
		if (dest == null || src == null)
		{
			return 22;
		}
		if (destSize < count)
		{
			return 34;
		}
		System.Buffer.MemoryCopy(src, dest, destSize, count);
		return 0;
	}

	// Win32 and COM
	internal static unsafe int DeleteFileA(sbyte* lpFileName) { return 0; }

	internal static unsafe int DispatchMessageA(tagMSG* lpMsg) { return 0; }

	internal static unsafe int GetClientRect(int hWnd, tagRECT* lpRect) { return 0; }

	internal static int GetFocus() { return 0; }

	internal static short GetKeyState(int nVirtKey) { return 0; }

	internal static unsafe HINSTANCE__* GetModuleHandleA(sbyte* lpModuleName) { return null; }

	internal static int GetParent(int hWnd) { return 0; }

	internal static unsafe HINSTANCE__* LoadLibraryA(sbyte* lpLibFileName) { return null; }

	internal static unsafe int SendMessageA(int hWnd, uint msg, uint wParam, void* lParam) { return 0; }

	internal static int SendMessageA(int hWnd, uint msg, uint wParam, int lParam) { return 0; }

	internal static unsafe int SendMessageA(int hWnd, uint msg, void* wParam, int lParam) { return 0; }

	internal static unsafe ushort* SysAllocString(ushort* psz) { return null; }

	internal static unsafe int TranslateMessage(tagMSG* lpMsg) { return 0; }

	internal static unsafe int VariantClear(tagVARIANT* pvarg) { return 0; }

	internal static void _com_issue_error(int hr)
	{
		// Marshal.ThrowExceptionForHR returns quietly for an hr that is not a failure code,
		// whereas _com_issue_error always throws a _com_error.
		System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
	}

	// module start-up and lock holder
	internal static bool eyt() { return false; }

	internal static bool eyu() { return false; }

	internal static void eyw() { }

	internal static unsafe void ezk(b.LanguageSupport* self) { }

	internal static void ezn() { }

	internal static unsafe void ezy(object value)
	{
		blr = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
	}

	internal static object ezz()
	{
		System.ValueType handle = GetLockHandle();
		return handle == null ? null : ((System.Runtime.InteropServices.GCHandle)handle).Target;
	}

	internal static unsafe void faa()
	{
		System.ValueType handle = GetLockHandle();
		if (handle != null)
		{
			((System.Runtime.InteropServices.GCHandle)handle).Free();
			blr = null;
		}
	}

	internal static void fen() { }

	internal static void haf(string message, System.Exception innerException) { }

	internal static void hah(System.Exception innerException, System.Exception nestedException) { }

	internal static void hai(System.EventHandler handler) { }

	// product classes and MFC members
	internal static unsafe void ebx(CGeoCurveElement* self, CGeoCurveElement* src) { }

	internal static unsafe void egx(bz* self, int nNewSize, int nGrowBy) { }

	internal static unsafe void eve(bw* self, int nNewSize, int nGrowBy) { }

	internal static unsafe void evf(bx* self, int nNewSize, int nGrowBy) { }

	internal static unsafe void evg(cv* self, int nNewSize, int nGrowBy) { }

	internal static unsafe void fbe(gq* self, int nNewSize, int nGrowBy) { }

	internal static unsafe void fbg(gq* self) { }

	internal static unsafe int ffy(CArrayClampAssign* self, int nIndex) { return 0; }

	internal static unsafe AFX_MSGMAP* fgn() { return null; }

	internal static unsafe AFX_MSGMAP* fhf() { return null; }

	internal static unsafe AFX_MSGMAP* fhq() { return null; }

	internal static unsafe AFX_MSGMAP* fib() { return null; }

	internal static unsafe void fig(CAufspannpositionDialog* self, int nSelect) { }

	internal static unsafe void fir(ck* self) { }

	internal static unsafe sbyte* gqw(ATL.bh* self) { return null; }

	internal static unsafe void gqz(ATL.ao* self) { }

	internal static unsafe void gsk(CObArray* self) { }

	internal static unsafe void gsv(CContourClamp* self, CContourClamp* src) { }

	internal static unsafe void gtg(CVektor* self) { }

	internal static unsafe void gth(CVektor* self, CVektor* src) { }

	internal static unsafe void gtp(CCamParameter* self, CCamParameter* src) { }

	internal static unsafe void hay(CSpannbock* self, CSpannbock* src) { }

	internal static unsafe CWnd* hbh(int hWnd) { return null; }

	internal static unsafe sbyte* hbt(ATL.bh* self) { return null; }

	internal static unsafe CWnd* hca(CWnd* self, int nID) { return null; }

	internal static unsafe void hcb(CWnd* self, sbyte* lpszString) { }

	internal static unsafe void hcy(CWnd* self) { }

	internal static unsafe void hfc(CAdsOcx* self, int hNotification) { }

	internal static unsafe int hgv(CDialog* self, tagMSG* pMsg) { return 0; }

	internal static unsafe int hkl(CWnd* self) { return 0; }

	internal static unsafe void hkq(CWnd* self, int bErase) { }

	internal static unsafe void hkr(CWnd* self) { }

	internal static unsafe void hkv(CWnd* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar) { }

	internal static unsafe void hkw(CWnd* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar) { }

	internal static unsafe int hkx(CWnd* self, tagMSG* pMsg) { return 0; }

	internal static unsafe int hky(CWnd* self) { return 0; }

	internal static unsafe void* hlf(int hObject) { return null; }

	internal static unsafe CImageList* hmr(int hImageList) { return null; }

	internal static unsafe CRuntimeClass* hnd() { return null; }
}
