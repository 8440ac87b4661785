// Stand-in for the native half of the mixed-mode module that Module1.cs belongs to: the MFC, Win32,
// COM, C runtime and product types that the native half defines. Module1 only uses pointers to them,
// with byte offsets, so each is an empty struct. Not the real host; it lets Module1.cs build and run.

internal struct AFX_MSGMAP { }
internal struct ARRAY_SPANNBOCKLISTE { }
internal struct CAdsOcx { }
internal struct CAdsOcxDialog_Pbx { }
internal struct CArrayClampAssign { }
internal struct CAufspannCComboBox { }
internal struct CAufspannEdit { }
internal struct CAufspannPosListCtrl { }
internal struct CAufspannpositionDialog { }
internal struct CBgKopfdatenPtrArray { }
internal struct CCamParameter { }
internal struct CCamXmlData { }
internal struct CContourClamp { }
internal struct CContourClamp_Pbx { }
internal struct CCoordinateSystem { }
internal struct CDataExchange { }
internal struct CDialog { }
internal struct CDllIsolationWrapperBase { }
internal struct CEbene { }
internal struct CFont { }
internal struct CGeoCurveElement { }
internal struct CGlobalMachineAccess { }
internal struct CGlobalMachineManager { }
internal struct CImageList { }
internal struct CListCtrl { }
internal struct CMachineData { }
internal struct CMagazinePlaceIdent { }
internal struct CMagazinePlaceMainData { }
internal struct CNewMacro { }
internal struct CObArray { }
internal struct CPoint { }
internal struct CProfilDatenListe { }
internal struct CProfilDaten_pArray { }
internal struct CRect { }
internal struct CRuntimeClass { }
internal struct CScrollBar { }
internal struct CSpannbock { }
internal struct CSpannbockBereichsGrenze { }
internal struct CSpanneinheit { }
internal struct CStoerkonturVariableArray { }
internal struct CStringArray { }
internal struct CTwinCoordinateSystem { }
internal struct CVektor { }
internal struct CWandung { }
internal struct CWnd { }
internal struct HINSTANCE__ { }
internal struct _IMAGELIST { }
internal struct _variant_t { }
internal struct bn { }
internal struct bo { }
internal struct bw { }
internal struct bx { }
internal struct bz { }
internal struct ck { }
internal struct cl { }
internal struct cv { }
internal struct dc { }
internal struct gl { }
internal struct gq { }
internal struct gs { }
internal struct gy { }
internal struct gz { }
internal struct tagCREATESTRUCTA { }
internal struct tagLVCOLUMNA { }
internal struct tagMSG { }
internal struct tagNMHDR { }
internal struct tagRECT { }
internal struct tagVARIANT { }

internal enum __enative_startup_state
{
	__uninitialized
}

namespace ATL
{
	internal struct ao { }
	internal struct bh { }
	internal struct CComVariant { }
}

namespace b
{
	internal struct LanguageSupport { }
	internal struct ThisModule { }

	internal static class Progress
	{
		internal enum State
		{
			NotStarted
		}
	}
}
