/*
 * Low-level helpers that work directly on raw object memory: bounds-checked access and append for
 * several fixed-stride arrays, getters for pointer fields, and wrappers that send window messages
 * for list, combo box, edit and dialog controls. The arrays keep their data pointer at offset 4
 * and their element count at offset 8. Module startup and teardown also live here: Initialize
 * counts the module in blh and records a stage message in a GCHandle-backed holder, so a failure
 * reports the step that was running. DomainUnload or Cleanup later undo that count and run the
 * exit callbacks. A reference-counted lock object must be set up before _initatexit_m and
 * _initatexit_app_domain allocate their exit lists.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns the address of a 32-byte element inside the buffer, not a copy. For example, index 3
	/// resolves to the data pointer plus 96. Any index outside 0 to count-1 goes to
	/// AfxThrowInvalidArgException instead.
	/// </summary>
	internal static unsafe CCamParameter* CamParameterArray_GetAt(bw* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CCamParameter*)((byte*)*(int*)((nint)self + 4) + (nint)nIndex * 32);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Appends by first calling eve with the new size (old count + 1), so the slot at the old count
	/// exists. gtp then copies newElement into that slot. The returned value is the new element's
	/// index, which equals the old count.
	/// </summary>
	internal static unsafe int CamParameterArray_Add(bw* self, CCamParameter* newElement)
	{
		int index = *(int*)((nint)self + 8);
		if (index < 0)
		{
			AfxThrowInvalidArgException();
		}
		// The data pointer is read again after this call, not before, because the call may change
		// the buffer at offset 4.
		eve(self, index + 1, -1);
		gtp((CCamParameter*)((byte*)*(int*)((nint)self + 4) + (nint)index * 32), newElement);
		return index;
	}

	/// <summary>
	/// Same append pattern with a 40-byte stride. The double at the start of the element is copied
	/// directly, and the vector at byte 8 is copied through gth.
	/// </summary>
	internal static unsafe int WandungArray_Add(bx* self, CWandung* newElement)
	{
		int index = *(int*)((nint)self + 8);
		if (index < 0)
		{
			AfxThrowInvalidArgException();
		}
		evf(self, index + 1, -1);
		CWandung* element = (CWandung*)((byte*)*(int*)((nint)self + 4) + (nint)index * 40);
		*(double*)element = *(double*)newElement;
		gth((CVektor*)((byte*)element + 8), (CVektor*)((byte*)newElement + 8));
		return index;
	}

	/// <summary>
	/// Same append pattern with a 536-byte stride, using evg to size the array and ebx to copy the
	/// element.
	/// </summary>
	internal static unsafe int GeoCurveElementArray_Add(cv* self, CGeoCurveElement* newElement)
	{
		int index = *(int*)((nint)self + 8);
		if (index < 0)
		{
			AfxThrowInvalidArgException();
		}
		evg(self, index + 1, -1);
		ebx((CGeoCurveElement*)((byte*)*(int*)((nint)self + 4) + (nint)index * 536), newElement);
		return index;
	}

	internal static unsafe CGeoCurveElement* GeoCurveElementArray_GetAt(cv* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CGeoCurveElement*)((byte*)*(int*)((nint)self + 4) + (nint)nIndex * 536);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// The stride is 4 bytes, so the result points at one pointer-sized string slot. For example,
	/// index 2 sits at the data pointer plus 8.
	/// </summary>
	internal static unsafe ATL.ao* StringArray_ElementAt(CStringArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (ATL.ao*)((byte*)*(int*)((nint)self + 4) + (nint)nIndex * 4);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Walks a singly linked chain that starts at offset 464 of the twin system and follows each
	/// node's link at offset 456. It returns the first node whose flag word at offset 460 shares
	/// any bit with nType. For example, nType 2 matches flags 3. If no node matches, including when
	/// nType is 0, the walk reaches the end and null is returned.
	/// </summary>
	internal static unsafe CCoordinateSystem* TwinCoordinateSystem_FindSystem(CTwinCoordinateSystem* self, int nType)
	{
		CCoordinateSystem* system = (CCoordinateSystem*)*(int*)((nint)self + 464);
		if (system != null)
		{
			while ((*(int*)((nint)system + 460) & nType) == 0)
			{
				system = (CCoordinateSystem*)*(int*)((nint)system + 456);
				if (system == null)
				{
					break;
				}
			}
		}
		return system;
	}

	internal static unsafe int NewMacro_GetValue(CNewMacro* self)
	{
		return *(int*)((nint)self + 1024);
	}

	internal static unsafe CBgKopfdatenPtrArray* MachineManager_GetKopfdatenArray(CGlobalMachineManager* self)
	{
		return (CBgKopfdatenPtrArray*)*(int*)((nint)self + 692);
	}

	/// <summary>
	/// Returns the module-level double bgr unchanged.
	/// </summary>
	internal static double GetGlobalDouble()
	{
		return bgr;
	}

	/// <summary>
	/// Vector append with a 32-byte stride. egx sizes the array and gth copies the new vector into
	/// the slot at the old count.
	/// </summary>
	internal static unsafe int VektorArray_Add(bz* self, CVektor* newElement)
	{
		int index = *(int*)((nint)self + 8);
		if (index < 0)
		{
			AfxThrowInvalidArgException();
		}
		egx(self, index + 1, -1);
		gth((CVektor*)((byte*)*(int*)((nint)self + 4) + (nint)index * 32), newElement);
		return index;
	}

	internal static unsafe CVektor* VektorArray_GetAt(bz* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CVektor*)((byte*)*(int*)((nint)self + 4) + (nint)nIndex * 32);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Returns a pointer into the int buffer so that callers can write through it, with the same
	/// bounds rule as the other accessors.
	/// </summary>
	internal static unsafe int* IntArray_ElementAt(cl* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (int*)((byte*)*(int*)((nint)self + 4) + (nint)nIndex * 4);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	internal static unsafe int DeleteFile(sbyte* lpFileName)
	{
		return DeleteFileA(lpFileName);
	}

	internal static unsafe void ComVariant_Clear(ATL.CComVariant* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	/// <summary>
	/// Writes the type tag into the first field, then stores a newly allocated copy of pSrc as a
	/// 32-bit value at offset 8.
	/// </summary>
	internal static unsafe _variant_t* Variant_Construct(_variant_t* self, ushort* pSrc)
	{
		*(short*)self = 8;
		ushort* bstr = SysAllocString(pSrc);
		*(int*)((nint)self + 8) = (int)bstr;
		// A null result is treated as an error only when there was a source string. A null pSrc
		// leaves a null string field and raises nothing.
		if (bstr == null && pSrc != null)
		{
			_com_issue_error(-2147024882);
		}
		return self;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool CamXmlData_GetFlag(CCamXmlData* self)
	{
		return *(byte*)((nint)self + 9) != 0;
	}

	internal static unsafe void CamXmlData_SetFlag(CCamXmlData* self)
	{
		*(sbyte*)((nint)self + 9) = 1;
	}

	/// <summary>
	/// Returns true unless the native DLL-entry reason has been recorded while the second reason is
	/// still unset. In that case, reason values 0 and 1 give false and any other value gives true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		bool result = true;
		if (__native_dllmain_reason != uint.MaxValue && __native_vcclrit_reason == uint.MaxValue)
		{
			uint reason = __native_dllmain_reason;
			result = reason != 1 && reason != 0;
		}
		return result;
	}

	/// <summary>
	/// Ignores the cookie and always reports 0.
	/// </summary>
	internal static unsafe int DoNothingCallback(void* cookie)
	{
		System.GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Startup is needed when eyt holds and ble is clear, or when eyu holds, blg is clear and the
	/// native startup state is still uninitialized.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool NeedsStartup()
	{
		return (eyt() && !ble) || (eyu() && !blg && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	internal static void ResetInitializedFlag()
	{
		bkw = 0;
	}

	internal static void ResetExitedFlag()
	{
		bkm = 0;
	}

	internal static void ResetStartupFlag()
	{
		bkr = false;
	}

	internal static void ResetFirstProgressState()
	{
		bkz = b.Progress.State.NotStarted;
	}

	internal static void ResetSecondProgressState()
	{
		bku = b.Progress.State.NotStarted;
	}

	internal static void ResetThirdProgressState()
	{
		blc = b.Progress.State.NotStarted;
	}

	internal static void ResetFourthProgressState()
	{
		bkp = b.Progress.State.NotStarted;
	}

	/// <summary>
	/// The holder message is set before eyw runs, so an exception raised there is reported with
	/// this stage's text by Initialize's handler.
	/// </summary>
	internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* self)
	{
		HandleHolder_Assign((gl*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		eyw();
	}

	/// <summary>
	/// Same pattern as the step above: record the stage text, then subscribe DomainUnload through
	/// hai.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(b.LanguageSupport* self)
	{
		HandleHolder_Assign((gl*)self, "The C++ module failed to load during registration for the unload events.\n");
		hai(new System.EventHandler(DomainUnload));
	}

	internal static void InvokeAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears ble. Only if blk was set does it run _cexit, return the
	/// native startup state to uninitialized and clear blk. blg is cleared in every case. The
	/// result is always 0.
	/// </summary>
	internal static unsafe int DefaultDomainExitCallback(void* cookie)
	{
		_exit_callback();
		ble = false;
		if (blk)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			blk = false;
		}
		blg = false;
		return 0;
	}

	/// <summary>
	/// Does nothing unless bkw is nonzero. Interlocked.Exchange on bkm lets only the first caller
	/// continue, so repeated unload events run the teardown once.
	/// </summary>
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void DomainUnload(object source, System.EventArgs arguments)
	{
		if (bkw != 0 && System.Threading.Interlocked.Exchange(ref bkm, 1) == 0)
		{
			// The decrement of blh is taken before the app exit callback runs, so that only the
			// caller that brings the count to 0 also calls ezn.
			bool flag = System.Threading.Interlocked.Decrement(ref blh) == 0;
			_app_exit_callback();
			if (flag)
			{
				ezn();
			}
		}
	}

	/// <summary>
	/// Undoes one Initialize count with the same decrement-then-ezn rule as DomainUnload. Any
	/// exception from the callbacks is passed to hah together with the original failure, so neither
	/// is lost.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void Cleanup(b.LanguageSupport* self, System.Exception innerException)
	{
		try
		{
			bool flag = System.Threading.Interlocked.Decrement(ref blh) == 0;
			InvokeAppExitCallback();
			if (flag)
			{
				ezn();
			}
		}
		catch (System.Exception ex)
		{
			hah(innerException, ex);
		}
	}

	/// <summary>
	/// Initialize and Cleanup are paired through blh: each successful increment here must be
	/// matched by exactly one decrement in Cleanup or DomainUnload.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void Initialize(b.LanguageSupport* self)
	{
		bool flag = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			HandleHolder_Assign((gl*)self, "The C++ module failed to load.\n");
			// The increment and the flag are placed in the finally block of an empty try inside a
			// constrained region. Either both happen or neither does, so the catch never undoes a
			// count that was not taken.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref blh);
				flag = true;
			}
			// If ezk throws, the catch undoes the count only when it was taken. It then passes the
			// stage text that is current at that point to haf, along with the exception.
			ezk(self);
		}
		catch (System.Exception ex)
		{
			if (flag)
			{
				Cleanup(self, ex);
			}
			haf(HandleHolder_GetString((gl*)self), ex);
		}
	}

	internal static unsafe b.LanguageSupport* LanguageSupport_Construct(b.LanguageSupport* self)
	{
		HandleHolder_Construct((gl*)self);
		return self;
	}

	internal static unsafe void LanguageSupport_Destruct(b.LanguageSupport* self)
	{
		HandleHolder_Destruct((gl*)self);
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores it as a 32-bit value in the first field.
	/// Assign and GetString both rely on this having been done first.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe gl* HandleHolder_Construct(gl* self)
	{
		System.IntPtr intPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Frees the handle and zeroes the field. The holder must not be used again until it is
	/// constructed anew.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void HandleHolder_Destruct(gl* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(int*)self);
		((System.Runtime.InteropServices.GCHandle)intPtr).Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Replaces the handle's target with the message. The handle itself stays the same, so later
	/// stages simply overwrite the earlier text.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe gl* HandleHolder_Assign(gl* self, string message)
	{
		System.IntPtr intPtr = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)intPtr;
		handle.Target = message;
		return self;
	}

	/// <summary>
	/// Casts the current target to string. This returns null while no message has been assigned.
	/// </summary>
	internal static unsafe string HandleHolder_GetString(gl* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(int*)self);
		return (string)((System.Runtime.InteropServices.GCHandle)intPtr).Target;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the raw value in blr. It returns null when blr is unset, and
	/// boxes the handle otherwise.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe System.ValueType GetLockHandle()
	{
		if (blr != null)
		{
			System.IntPtr intPtr = new System.IntPtr(blr);
			return System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return ezz() != null;
	}

	/// <summary>
	/// On first use, creates the lock object, clears blr, passes the object to ezy and resets the
	/// count to 0. Every call, the first included, then adds one reference, so the first call
	/// leaves bls at 1.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			object value = new object();
			blr = null;
			ezy(value);
			bls = 0;
		}
		bls++;
	}

	/// <summary>
	/// Enters the monitor only if a lock object exists. A false result means nothing was locked, so
	/// ExitLock must not be relied on in that case.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			System.Threading.Monitor.Enter(ezz());
			result = true;
		}
		return result;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			System.Threading.Monitor.Exit(ezz());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference and reports whether a lock object now exists. Both exit-list initializers
	/// require this to be true before they allocate.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	/// <summary>
	/// Drops one reference. When the count reaches 0, faa runs, which pairs each InitializeLock
	/// call with one ReleaseLock.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		bls--;
		if (bls == 0)
		{
			faa();
		}
	}

	/// <summary>
	/// Allocates 128 bytes, which gives 32 slots at 4 bytes each under the 32-bit pointer layout
	/// used here, and stores the start in encoded form. Begin and end are set equal, so the list
	/// starts empty with a capacity of 32. The result is 1 on success and 0 if the lock could not
	/// be set up.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			blp = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			blq = blp;
			blo = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same allocation as _initatexit_m, but for the app-domain list. It reports 1 even when the
	/// lock was not set up and nothing was allocated.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static System.ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token and resolves it in this module. It
	/// returns the native entry point of the resolved method.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		System.IntPtr functionPointer = (GetThisModuleHandle().ResolveMethodHandle((int)methodToken)).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal static unsafe void SpannbockBereichsGrenze_Destruct(CSpannbockBereichsGrenze* self)
	{
		gqz((ATL.ao*)((nint)self + 4));
	}

	internal static unsafe void SpannbockListe_Destruct(ARRAY_SPANNBOCKLISTE* self)
	{
		fbg((gq*)self);
	}

	/// <summary>
	/// Assigning an array to itself does nothing. Otherwise fbe resizes self to the source count,
	/// and then each 168-byte element is copied with hay in order. For example, a count of 2 copies
	/// the elements at byte offsets 0 and 168.
	/// </summary>
	internal static unsafe void SpannbockArray_Copy(gq* self, gq* src)
	{
		if (self != src)
		{
			fbe(self, *(int*)((nint)src + 8), -1);
			int nCount = *(int*)((nint)src + 8);
			CSpannbock* source = (CSpannbock*)*(int*)((nint)src + 4);
			CSpannbock* target = (CSpannbock*)*(int*)((nint)self + 4);
			if (nCount != 0)
			{
				// A nonzero count with either buffer missing cannot be copied, so this case goes
				// to AfxThrowInvalidArgException.
				if (target == null || source == null)
				{
					AfxThrowInvalidArgException();
				}
				do
				{
					nCount--;
					CSpannbock* current = target;
					target = (CSpannbock*)((nint)target + 168);
					hay(current, source);
					source = (CSpannbock*)((nint)source + 168);
				}
				while (nCount != 0);
			}
		}
	}

	internal static unsafe void GsArray_Destruct(gs* self)
	{
		gsk((CObArray*)self);
	}

	/// <summary>
	/// Frees the stored GCHandle and zeroes the field, the same way as HandleHolder_Destruct.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandleHolder(gy* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(int*)self);
		((System.Runtime.InteropServices.GCHandle)intPtr).Free();
		*(int*)self = 0;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeSecondHandleHolder(gz* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(int*)self);
		((System.Runtime.InteropServices.GCHandle)intPtr).Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Maps the memmove_s result onto exceptions. Codes 0 and 80 return normally, code 12 goes to
	/// AfxThrowMemoryException, and 22, 34 or any other code reaches AfxThrowInvalidArgException.
	/// </summary>
	internal static unsafe void MoveMemoryChecked(void* _S1, uint _S1max, void* _S2, uint _N)
	{
		switch (memmove_s(_S1, _S1max, _S2, _N))
		{
		case 0:
		case 80:
			return;
		case 12:
			AfxThrowMemoryException();
			break;
		case 22:
		case 34:
			AfxThrowInvalidArgException();
			break;
		}
		AfxThrowInvalidArgException();
	}

	internal static unsafe void Ebene_InitVektor(CEbene* self)
	{
		gtg((CVektor*)((nint)self + 40));
	}

	internal static unsafe CProfilDatenListe* MachineManager_GetProfilDatenListe(CGlobalMachineManager* self)
	{
		return (CProfilDatenListe*)*(int*)((nint)self + 696);
	}

	/// <summary>
	/// Registers fen with _atexit_m, so it is added to the managed exit list built by
	/// _initatexit_m.
	/// </summary>
	internal static unsafe void RegisterExitHandler()
	{
		_atexit_m((delegate*<void>)(&fen));
	}

	/// <summary>
	/// Looks up the child control with ID 1822. When it exists, every nonzero handle in the slots
	/// from offset 120 to 204 is passed to hfc. If there is no control, nothing is released and no
	/// slot is cleared.
	/// </summary>
	internal static unsafe void AdsOcxDialog_ReleaseNotifications(CAdsOcxDialog_Pbx* self)
	{
		CAdsOcx* adsOcx = (CAdsOcx*)hca((CWnd*)self, 1822);
		if (adsOcx != null)
		{
			int handle124 = *(int*)((nint)self + 124);
			if (handle124 != 0)
			{
				hfc(adsOcx, handle124);
			}
			int handle120 = *(int*)((nint)self + 120);
			if (handle120 != 0)
			{
				hfc(adsOcx, handle120);
			}
			int handle156 = *(int*)((nint)self + 156);
			if (handle156 != 0)
			{
				hfc(adsOcx, handle156);
			}
			int handle160 = *(int*)((nint)self + 160);
			if (handle160 != 0)
			{
				hfc(adsOcx, handle160);
			}
			int handle168 = *(int*)((nint)self + 168);
			if (handle168 != 0)
			{
				hfc(adsOcx, handle168);
			}
			int handle128 = *(int*)((nint)self + 128);
			if (handle128 != 0)
			{
				hfc(adsOcx, handle128);
			}
			int handle132 = *(int*)((nint)self + 132);
			if (handle132 != 0)
			{
				hfc(adsOcx, handle132);
			}
			int handle136 = *(int*)((nint)self + 136);
			if (handle136 != 0)
			{
				hfc(adsOcx, handle136);
			}
			int handle140 = *(int*)((nint)self + 140);
			if (handle140 != 0)
			{
				hfc(adsOcx, handle140);
			}
			int handle144 = *(int*)((nint)self + 144);
			if (handle144 != 0)
			{
				hfc(adsOcx, handle144);
			}
			int handle148 = *(int*)((nint)self + 148);
			if (handle148 != 0)
			{
				hfc(adsOcx, handle148);
			}
			int handle152 = *(int*)((nint)self + 152);
			if (handle152 != 0)
			{
				hfc(adsOcx, handle152);
			}
			int handle172 = *(int*)((nint)self + 172);
			if (handle172 != 0)
			{
				hfc(adsOcx, handle172);
			}
			int handle176 = *(int*)((nint)self + 176);
			if (handle176 != 0)
			{
				hfc(adsOcx, handle176);
			}
			int handle180 = *(int*)((nint)self + 180);
			if (handle180 != 0)
			{
				hfc(adsOcx, handle180);
			}
			int handle184 = *(int*)((nint)self + 184);
			if (handle184 != 0)
			{
				hfc(adsOcx, handle184);
			}
			int handle188 = *(int*)((nint)self + 188);
			if (handle188 != 0)
			{
				hfc(adsOcx, handle188);
			}
			int handle192 = *(int*)((nint)self + 192);
			if (handle192 != 0)
			{
				hfc(adsOcx, handle192);
			}
			int handle196 = *(int*)((nint)self + 196);
			if (handle196 != 0)
			{
				hfc(adsOcx, handle196);
			}
			int handle200 = *(int*)((nint)self + 200);
			if (handle200 != 0)
			{
				hfc(adsOcx, handle200);
			}
			int handle204 = *(int*)((nint)self + 204);
			if (handle204 != 0)
			{
				hfc(adsOcx, handle204);
			}
			*(int*)((nint)self + 156) = 0;
			*(int*)((nint)self + 160) = 0;
			*(int*)((nint)self + 168) = 0;
			*(int*)((nint)self + 128) = 0;
			*(int*)((nint)self + 132) = 0;
			*(int*)((nint)self + 136) = 0;
			*(int*)((nint)self + 140) = 0;
			*(int*)((nint)self + 144) = 0;
			*(int*)((nint)self + 148) = 0;
			*(int*)((nint)self + 152) = 0;
			*(int*)((nint)self + 172) = 0;
			*(int*)((nint)self + 192) = 0;
			*(int*)((nint)self + 196) = 0;
			*(int*)((nint)self + 200) = 0;
			*(int*)((nint)self + 204) = 0;
			*(int*)((nint)self + 116) = 0;
		}
	}

	/// <summary>
	/// Width is right minus left, with right at offset 8 and left at offset 0. For example, left 10
	/// and right 50 give 40.
	/// </summary>
	internal static unsafe int Rect_Width(CRect* self)
	{
		return *(int*)((nint)self + 8) - *(int*)self;
	}

	/// <summary>
	/// Caches the module handle at offset 4. The first call looks for an already loaded module by
	/// the name at offset 12 and falls back to loading it.
	/// </summary>
	internal static unsafe HINSTANCE__* DllIsolationWrapper_GetModule(CDllIsolationWrapperBase* self)
	{
		if (*(int*)((nint)self + 4) == 0)
		{
			ATL.bh* name = (ATL.bh*)((nint)self + 12);
			HINSTANCE__* module = GetModuleHandleA(hbt(name));
			*(int*)((nint)self + 4) = (int)module;
			// The byte at offset 8 is set only on this path, and only when the load succeeds. It
			// records that this wrapper loaded the module itself rather than finding it already
			// present.
			if (module == null)
			{
				HINSTANCE__* loadedModule = LoadLibraryA(hbt(name));
				*(int*)((nint)self + 4) = (int)loadedModule;
				*(sbyte*)((nint)self + 8) = (sbyte)(loadedModule != null ? 1 : 0);
			}
		}
		// If both lookups failed, the cache stays 0 and the next call tries again.
		return (HINSTANCE__*)*(int*)((nint)self + 4);
	}

	internal static unsafe void Wnd_GetClientRect(CWnd* self, tagRECT* lpRect)
	{
		GetClientRect(*(int*)((nint)self + 32), lpRect);
	}

	/// <summary>
	/// Sends the native list handle, read from offset 4 of the wrapper, or null to detach the list.
	/// hmr wraps the handle that the control returns.
	/// </summary>
	internal static unsafe CImageList* ListCtrl_SetImageList(CListCtrl* self, CImageList* pImageList, int nImageListType)
	{
		_IMAGELIST* lParam;
		if (pImageList == null)
		{
			lParam = null;
		}
		else
		{
			lParam = (_IMAGELIST*)*(int*)((nint)pImageList + 4);
		}
		return hmr(SendMessageA(*(int*)((nint)self + 32), 4099u, (uint)nImageListType, lParam));
	}

	internal static unsafe int ListCtrl_GetStringWidth(CListCtrl* self, sbyte* lpsz)
	{
		return SendMessageA(*(int*)((nint)self + 32), 4113u, 0u, lpsz);
	}

	internal static unsafe int ListCtrl_InsertColumn(CListCtrl* self, int nCol, tagLVCOLUMNA* pColumn)
	{
		return SendMessageA(*(int*)((nint)self + 32), 4123u, (uint)nCol, pColumn);
	}

	/// <summary>
	/// Removes the 4-byte element at the index that ffy returns. The elements after it are shifted
	/// down one slot and the count is decremented. For example, size 5 and index 1 give a moveCount
	/// of 3, so 12 bytes move from slot 2 to slot 1.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ArrayClampAssign_RemoveAt(CArrayClampAssign* self, int nIndex)
	{
		int index = ffy(self, nIndex);
		int next = index + 1;
		if (index >= 0)
		{
			int size = *(int*)((nint)self + 8);
			if (next <= size && next >= index && next >= 1)
			{
				int moveCount = size - next;
				if (moveCount != 0)
				{
					uint byteCount = (uint)(moveCount * 4);
					int data = *(int*)((nint)self + 4);
					MoveMemoryChecked((byte*)data + (nint)index * 4, byteCount, (byte*)data + (nint)next * 4, byteCount);
				}
				*(int*)((nint)self + 8) = *(int*)((nint)self + 8) - 1;
				// index is already known to be 0 or more here, so this returns true.
				return index != -1;
			}
		}
		// A negative index or an index past the end ends up here.
		AfxThrowInvalidArgException();
		return false;
	}

	internal static unsafe AFX_MSGMAP* AufspannPosListCtrl_GetMessageMap(CAufspannPosListCtrl* self)
	{
		return fgn();
	}

	internal static unsafe void AufspannPosListCtrl_OnNotify(CAufspannPosListCtrl* self, tagNMHDR* pNMHDR, int* pResult)
	{
		*pResult = 0;
	}

	/// <summary>
	/// Before passing the scroll on to hkv, hkr is called on the control if it is not the window
	/// that currently has focus.
	/// </summary>
	internal static unsafe void AufspannPosListCtrl_OnHScroll(CAufspannPosListCtrl* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		if ((nint)hbh(GetFocus()) != (nint)self)
		{
			hkr((CWnd*)self);
		}
		hkv((CWnd*)self, nSBCode, nPos, pScrollBar);
	}

	internal static unsafe void AufspannPosListCtrl_OnVScroll(CAufspannPosListCtrl* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		if ((nint)hbh(GetFocus()) != (nint)self)
		{
			hkr((CWnd*)self);
		}
		hkw((CWnd*)self, nSBCode, nPos, pScrollBar);
	}

	internal static unsafe void AufspannPosListCtrl_OnMouseEvent(CAufspannPosListCtrl* self, uint nFlags, CPoint point)
	{
		hky((CWnd*)self);
	}

	/// <summary>
	/// hcy runs first and then hkq with argument 1, in that order.
	/// </summary>
	internal static unsafe void AufspannPosListCtrl_Refresh(CAufspannPosListCtrl* self)
	{
		hcy((CWnd*)self);
		hkq((CWnd*)self, 1);
	}

	internal static unsafe AFX_MSGMAP* AufspannCComboBox_GetMessageMap(CAufspannCComboBox* self)
	{
		return fhf();
	}

	/// <summary>
	/// For message 256 with key 13 or 27, the message is translated and dispatched here and 1 is
	/// returned, so hkx never sees it. Key 27 also sets the flag at offset 108 before dispatch. All
	/// other messages go to hkx.
	/// </summary>
	internal static unsafe int AufspannCComboBox_PreTranslateMessage(CAufspannCComboBox* self, tagMSG* pMsg)
	{
		if (*(int*)((nint)pMsg + 4) == 256)
		{
			uint key = (uint)(*(int*)((nint)pMsg + 8));
			if (key == 13u || key == 27u)
			{
				if (key == 27u)
				{
					*(int*)((nint)self + 108) = 1;
				}
				TranslateMessage(pMsg);
				DispatchMessageA(pMsg);
				return 1;
			}
		}
		return hkx((CWnd*)self, pMsg);
	}

	/// <summary>
	/// Keys 13 and 27 call hkr on the parent window, and key 27 also sets the flag at offset 108.
	/// Every other key is passed to hky.
	/// </summary>
	internal static unsafe void AufspannCComboBox_OnKeyDown(CAufspannCComboBox* self, uint nChar, uint nRepCnt, uint nFlags)
	{
		if (nChar == 27u || nChar == 13u)
		{
			if (nChar == 27u)
			{
				*(int*)((nint)self + 108) = 1;
			}
			hkr(hbh(GetParent(*(int*)((nint)self + 32))));
		}
		else
		{
			hky((CWnd*)self);
		}
	}

	internal static unsafe void AufspannCComboBox_FocusParent(CAufspannCComboBox* self)
	{
		hkr(hbh(GetParent(*(int*)((nint)self + 32))));
	}

	internal static unsafe AFX_MSGMAP* AufspannEdit_GetMessageMap(CAufspannEdit* self)
	{
		return fhq();
	}

	/// <summary>
	/// Keys 13, 46 and 27, and any key pressed while GetKeyState(17) reports nonzero, are
	/// dispatched here and return 1. Anything else goes to hkx.
	/// </summary>
	internal static unsafe int AufspannEdit_PreTranslateMessage(CAufspannEdit* self, tagMSG* pMsg)
	{
		if (*(int*)((nint)pMsg + 4) == 256)
		{
			switch ((uint)(*(int*)((nint)pMsg + 8)))
			{
			case 13u:
			case 46u:
			case 27u:
				TranslateMessage(pMsg);
				DispatchMessageA(pMsg);
				return 1;
			}
			if (GetKeyState(17) != 0)
			{
				TranslateMessage(pMsg);
				DispatchMessageA(pMsg);
				return 1;
			}
		}
		return hkx((CWnd*)self, pMsg);
	}

	/// <summary>
	/// Gives up with -1 if hky fails. Otherwise it asks the parent for its font with message 49 and
	/// applies that native handle, or null, to this control with message 48. It then sets the text
	/// from the string at offset 92, calls hkr, and sends two more messages before returning 0.
	/// </summary>
	internal static unsafe int AufspannEdit_OnCreate(CAufspannEdit* self, tagCREATESTRUCTA* lpCreateStruct)
	{
		if (hky((CWnd*)self) == -1)
		{
			return -1;
		}
		CFont* font = (CFont*)hlf(SendMessageA(*(int*)((nint)hbh(GetParent(*(int*)((nint)self + 32))) + 32), 49u, 0u, 0));
		void* lParam;
		if (font == null)
		{
			lParam = null;
		}
		else
		{
			lParam = (void*)*(int*)((nint)font + 4);
		}
		SendMessageA(*(int*)((nint)self + 32), 48u, lParam, 1);
		hcb((CWnd*)self, gqw((ATL.bh*)((nint)self + 92)));
		hkr((CWnd*)self);
		SendMessageA(*(int*)((nint)self + 32), 177u, 0u, -1);
		SendMessageA(*(int*)((nint)self + 32), 183u, 0u, 0);
		return 0;
	}

	/// <summary>
	/// Binds control 1677 to the member at offset 124 and control 1675 to the member at offset 216.
	/// </summary>
	internal static unsafe void AufspannpositionDialog_DoDataExchange(CAufspannpositionDialog* self, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1677, (CWnd*)((byte*)self + 124));
		DDX_Control(pDX, 1675, (CWnd*)((byte*)self + 216));
	}

	internal static unsafe AFX_MSGMAP* AufspannpositionDialog_GetMessageMap(CAufspannpositionDialog* self)
	{
		return fib();
	}

	internal static unsafe void StoerkonturVariableArray_Destruct(CStoerkonturVariableArray* self)
	{
		fir((ck*)self);
	}

	/// <summary>
	/// For keys 9 or 13, the focused window gets hkr. hkl is then called once more if the first
	/// call did not return 1. The message is not consumed either way and always continues to hgv.
	/// </summary>
	internal static unsafe int AufspannpositionDialog_PreTranslateMessage(CAufspannpositionDialog* self, tagMSG* pMsg)
	{
		if (*(int*)((nint)pMsg + 4) == 256)
		{
			switch ((uint)(*(int*)((nint)pMsg + 8)))
			{
			case 9u:
			case 13u:
			{
				CWnd* focusWindow = hbh(GetFocus());
				hkr(focusWindow);
				if (1 != hkl(focusWindow))
				{
					hkl(focusWindow);
				}
				break;
			}
			}
		}
		return hgv((CDialog*)self, pMsg);
	}

	/// <summary>
	/// The four select handlers differ only in the number they pass to fig, from 1 to 4.
	/// </summary>
	internal static unsafe void AufspannpositionDialog_OnSelect1(CAufspannpositionDialog* self)
	{
		fig(self, 1);
	}

	internal static unsafe void AufspannpositionDialog_OnSelect2(CAufspannpositionDialog* self)
	{
		fig(self, 2);
	}

	internal static unsafe void AufspannpositionDialog_OnSelect3(CAufspannpositionDialog* self)
	{
		fig(self, 3);
	}

	internal static unsafe void AufspannpositionDialog_OnSelect4(CAufspannpositionDialog* self)
	{
		fig(self, 4);
	}

	internal static unsafe CSpanneinheit** SpanneinheitArray_ElementAt(bo* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CSpanneinheit**)((byte*)*(int*)((nint)self + 4) + (nint)nIndex * 4);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	internal static unsafe int MagazinePlaceArray_GetSize(dc* self)
	{
		return *(int*)((nint)self + 8);
	}

	/// <summary>
	/// Elements are 104 bytes wide, so for example index 2 is at the data pointer plus 208. The
	/// usual bounds rule applies.
	/// </summary>
	internal static unsafe CMagazinePlaceMainData* MagazinePlaceArray_GetAt(dc* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
		{
			return (CMagazinePlaceMainData*)((byte*)*(int*)((nint)self + 4) + (nint)nIndex * 104);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	internal static unsafe CMachineData* MachineAccess_GetMachineData(CGlobalMachineAccess* self)
	{
		return (CMachineData*)*(int*)((nint)self + 52);
	}

	internal static unsafe CRuntimeClass* GetRuntimeClass()
	{
		return hnd();
	}

	/// <summary>
	/// Copies source into self with gsv and returns self, so assignments can be chained.
	/// </summary>
	internal static unsafe CContourClamp_Pbx* ContourClamp_Assign(CContourClamp_Pbx* self, CContourClamp_Pbx* source)
	{
		gsv((CContourClamp*)self, (CContourClamp*)source);
		return self;
	}

	internal static unsafe void ProfilDatenArray_Destruct(CProfilDaten_pArray* self)
	{
		gsk((CObArray*)self);
	}

	internal static unsafe void MagazinePlaceIdent_Destruct(CMagazinePlaceIdent* self)
	{
	}

	internal static unsafe void PointerArray_Destruct(bn* self)
	{
		gsk((CObArray*)self);
	}
}
