/*
 * Connects native C++ objects to WPF windows and view models, and also carries the C++ runtime
 * support the module needs for loading, unloading and COM helpers. The native message center,
 * purchase dialog, registration dialog and video window objects keep their managed partners in
 * 4-byte slots at fixed byte offsets. Each slot holds a raw GCHandle value that must be allocated
 * before any Get or Set and freed once. The Init methods read native data blocks at raw offsets,
 * copy CStringW fields into .NET strings, build a view model and a window, and store both through
 * Reset methods. Each Reset disposes the replaced object and points the existing handle at the new
 * one. The later part counts module loads across app domains under a reference-counted Monitor
 * lock, keeps growable exit-callback lists as encoded pointers, and pairs DllMain attach calls
 * with detach calls.
 */
using System;

internal partial class Module1 {
    /// <summary>
    /// Becomes 1 on the first DomainUnload that gets past the ManagedInitialized check;
    /// Interlocked.Exchange on it lets only one caller run the teardown, and
    /// ResetUninitializeStarted puts it back to 0. FixedAddressValueType on this field and the
    /// others keeps each at one address for its whole lifetime, so native code may hold pointers to
    /// them.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int UninitializeStarted;
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static global::CrtImplementationDetails.Progress.State VtablesState;
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool IsDefaultDomain;
    /// <summary>
    /// NativeState, PerProcessState and PerAppDomainState each record how far one stage of module
    /// setup has got; the matching Reset methods below set them back to the default Progress.State
    /// value.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static global::CrtImplementationDetails.Progress.State NativeState;
    /// <summary>
    /// DomainUnload does nothing while this is 0, so unload events that arrive while it is 0 leave
    /// the load count and exit lists untouched; ResetManagedInitialized sets it back to 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int ManagedInitialized;
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static global::CrtImplementationDetails.Progress.State PerProcessState;
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static global::CrtImplementationDetails.Progress.State PerAppDomainState;
    /// <summary>
    /// Capacity of the app-domain exit list, counted in 4-byte entries. _initatexit_app_domain sets
    /// it to 32 along with a 128-byte block, and _atexit_helper raises it when the list fills.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Start and one-past-last of the app-domain exit list, stored only as EncodePointer results;
    /// readers must pass them through DecodePointer first. Equal values mean the list holds no
    /// entries.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw value of the GCHandle that keeps the module lock object reachable; null means no lock
    /// object exists yet, which makes TryEnterLock and TryExitLock do nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal unsafe static void* LockHandle;
    /// <summary>
    /// Number of lock references taken through AddLockRef and not yet returned through
    /// RemoveLockRef; when it falls to 0 the lock handle is freed.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int LockCount;

    #region DllImport Methods

    /// <summary>
    /// Kernel32 pointer encoding pair. The exit-list bound fields hold encoded values, so reads in
    /// this class go through DecodePointer and writes through EncodePointer; storing a raw pointer
    /// in one of those fields would make the next decode produce a wrong address.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer"), global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success), global::System.Security.SuppressUnmanagedCodeSecurity(), global::System.Security.SecurityCritical()]
    public unsafe static extern void* DecodePointer(void* Ptr);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success), global::System.Security.SuppressUnmanagedCodeSecurity(), global::System.Security.SecurityCritical()]
    public unsafe static extern void* _encoded_null();

    [global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer"), global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success), global::System.Security.SuppressUnmanagedCodeSecurity(), global::System.Security.SecurityCritical()]
    public unsafe static extern void* EncodePointer(void* Ptr);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void* @new(uint p0);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "?__ExceptionPtrCopy@@YAXPAXPBX@Z", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??_V@YAXPAX@Z", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void DeleteArray(void* p0);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void delete(void* p0);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??_U@YAPAXI@Z", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void* NewArray(uint p0);

    [global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void DestroyString(global::ATL.CStringW* p0);

    [global::System.Runtime.InteropServices.DllImport("USER32.dll", EntryPoint = "SetWindowPos", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);

    [global::System.Runtime.InteropServices.DllImport("USER32.dll", EntryPoint = "SetForegroundWindow", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int SetForegroundWindow(HWND__* p0);

    [global::System.Runtime.InteropServices.DllImport("USER32.dll", EntryPoint = "ShowWindow", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int ShowWindow(HWND__* p0, int p1);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern global::ATL.CStringW* InitString(global::ATL.CStringW* p0);

    [global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// With SysAllocStringByteLen below, AssignBstr and CopyBstr duplicate a BSTR by its byte
    /// length, so the copy keeps the exact byte count and any embedded null characters.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("OLEAUT32.dll", EntryPoint = "SysStringByteLen", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern uint SysStringByteLen(char* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void AfxThrowOleException(int p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void AfxThrowMemoryException();

    [global::System.Runtime.InteropServices.DllImport("OLEAUT32.dll", EntryPoint = "SysAllocStringByteLen", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

    /// <summary>
    /// Returns an HRESULT; AssignVariant and CopyVariant treat any negative value as failure, while
    /// InternalCopyVariant hands it back unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("OLEAUT32.dll", EntryPoint = "VariantCopy", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int VariantCopy(global::tagVARIANT* p0, global::tagVARIANT* p1);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern global::ATL.CStringW* InitString(global::ATL.CStringW* p0, global::ATL.CStringW* p1);

    /// <summary>
    /// Called with reason 1 for attach and 0 for detach by the PostDllMain helpers further down,
    /// which pair each attach with a detach.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int InternalDllMain(HINSTANCE__* p0, uint p1, void* p2);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int AfxIsModuleDll();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern HINSTANCE__* AfxGetInstanceHandleHelper();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int RawDllMain(HINSTANCE__* p0, uint p1, void* p2);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void* _getFiberPtrId();

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void _amsg_exit(int p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void __security_init_cookie();

    [global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void Sleep(uint p0);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void _cexit();

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [global::System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "?terminate@@YAXXZ", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), global::System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void terminate();

    #endregion

    internal unsafe static global::SnagitCommonInterop.IMessageCenter* AssignMessageCenter(global::SnagitCommonInterop.IMessageCenter* e, global::SnagitCommonInterop.IMessageCenter* h) {
        return e;
    }

    /// <summary>
    /// Copies _Rhs into e through __ExceptionPtrCopy and returns e, so that assignments can be
    /// chained.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::std._Exception_ptr* AssignExceptionPtr(global::std._Exception_ptr* e, global::std._Exception_ptr* _Rhs) {
        global::Module1.__ExceptionPtrCopy(e, _Rhs);
        return e;
    }

    /// <summary>
    /// Copies the first 4-byte field of the parent container into the iterator's first field when a
    /// parent is given; with a null parent the iterator is left exactly as it was.
    /// </summary>
    internal unsafe static void AdoptContainer(global::std._Iterator_base12* e, global::std._Container_base12* _Parent) {
        if (_Parent != null) {
            *(((int*)e)) = *(((int*)_Parent));
        }
    }

    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::std.cc* AssignStdCc(global::std.cc* e, global::std.cc* h) {
        return e;
    }

    /// <summary>
    /// Allocates 12 bytes of native memory and constructs the message center in place. If
    /// allocation returns null, the result is null and no constructor runs. The flag s becomes true
    /// only after construction finishes. If ConstructMessageCenter throws, the finally block
    /// deletes the raw block and the exception continues to the caller, so no half-built object
    /// leaks. On success the caller receives ownership through the interface pointer.
    /// </summary>
    internal unsafe static global::SnagitCommonInterop.IMessageCenter* CreateMessageCenter() {
        global::SnagitCommonInterop.CMessageCenter* e = ((global::SnagitCommonInterop.CMessageCenter*)(global::Module1.@new(12)));
        bool s = false;
        global::SnagitCommonInterop.CMessageCenter* h;
        try {
            if (e != null) {
                h = global::Module1.ConstructMessageCenter(e);
            }
            else {
                h = null;
            }
            s = true;
        } finally {
            if ((s == false)) {
                global::Module1.delete(((void*)(e)));
            }
        }
        return ((global::SnagitCommonInterop.IMessageCenter*)(h));
    }

    /// <summary>
    /// Allocates a normal GCHandle to the window and writes its raw value into the first slot of e.
    /// This keeps the window reachable from native memory until FreeWindowHandle releases the
    /// handle. Passing null still allocates a handle, whose target is then null, so HasWindow
    /// reports false.
    /// </summary>
    internal unsafe static global::msclr.cd* InitWindowRoot(global::msclr.cd* e, global::System.Windows.Window _ptr) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(_ptr)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Same pattern as InitWindowRoot, for the slot that holds the message center view model.
    /// </summary>
    internal unsafe static global::msclr.ce* InitMessageCenterViewModelRoot(global::msclr.ce* e, global::SnagitCommonDotNet.MessageCenterViewModel _ptr) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(_ptr)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// True when the handle in the slot currently targets a window. The slot must already hold an
    /// allocated handle, because GetWindow converts its raw value back into a GCHandle.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasWindow(global::msclr.cd* e) {
        return ((object)(global::Module1.GetWindow(((cf*)(e))))) != null;
    }

    /// <summary>
    /// Writes a new handle to t into the slot. On a slot that already holds a handle this replaces
    /// the stored value without freeing the earlier handle, so changing the target of an existing
    /// slot goes through SetWindow instead.
    /// </summary>
    internal unsafe static cf* AllocWindowHandle(cf* e, global::System.Windows.Window t) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(t)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Reads the slot as a 32-bit value, turns it back into a GCHandle, frees it and then writes 0.
    /// After this, Get and Set must not be used on the slot until a new handle is allocated.
    /// Reading the slot as an int ties the layout to 4-byte pointers, and the same holds for every
    /// Free, Get and Set helper here.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static void FreeWindowHandle(cf* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Free();
        *(((int*)e)) = 0;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the slot value and casts its target. The result is null when the
    /// handle targets nothing, and the cast throws InvalidCastException if the target is an object
    /// of another type.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::System.Windows.Window GetWindow(cf* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((global::System.Windows.Window)(s.Target));
    }

    /// <summary>
    /// Same null test as HasWindow, for the message center view model slot.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasMessageCenterViewModel(global::msclr.ce* e) {
        return ((object)(global::Module1.GetMessageCenterViewModel(((cg*)(e))))) != null;
    }

    /// <summary>
    /// Same as AllocWindowHandle, for a message center view model slot.
    /// </summary>
    internal unsafe static cg* AllocMessageCenterViewModelHandle(cg* e, global::SnagitCommonDotNet.MessageCenterViewModel t) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(t)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Frees the view model handle and zeroes the slot, exactly as FreeWindowHandle does for
    /// windows.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static void FreeMessageCenterViewModelHandle(cg* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Free();
        *(((int*)e)) = 0;
    }

    /// <summary>
    /// Returns the view model the slot's handle targets, or null if it targets nothing.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::SnagitCommonDotNet.MessageCenterViewModel GetMessageCenterViewModel(cg* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((global::SnagitCommonDotNet.MessageCenterViewModel)(s.Target));
    }

    internal unsafe static global::SnagitCommonInterop.IPurchaseDialog* AssignPurchaseDialog(global::SnagitCommonInterop.IPurchaseDialog* e, global::SnagitCommonInterop.IPurchaseDialog* h) {
        return e;
    }

    /// <summary>
    /// Same allocate-then-construct pattern as CreateMessageCenter: a null allocation gives a null
    /// result, and a throwing constructor has its 12-byte block deleted before the exception
    /// propagates.
    /// </summary>
    internal unsafe static global::SnagitCommonInterop.IPurchaseDialog* CreatePurchaseDialog() {
        global::SnagitCommonInterop.CPurchaseDialog* e = ((global::SnagitCommonInterop.CPurchaseDialog*)(global::Module1.@new(12)));
        bool s = false;
        global::SnagitCommonInterop.CPurchaseDialog* h;
        try {
            if (e != null) {
                h = global::Module1.ConstructPurchaseDialog(e);
            }
            else {
                h = null;
            }
            s = true;
        } finally {
            if ((s == false)) {
                global::Module1.delete(((void*)(e)));
            }
        }
        return ((global::SnagitCommonInterop.IPurchaseDialog*)(h));
    }

    /// <summary>
    /// Holds the purchase dialog view model in a new GCHandle, as InitWindowRoot does for windows.
    /// </summary>
    internal unsafe static global::msclr.cw* InitPurchaseDialogViewModelRoot(global::msclr.cw* e, global::SnagitCommonDotNet.PurchaseDialogViewModel _ptr) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(_ptr)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// True when the purchase dialog view model slot currently targets an object.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasPurchaseDialogViewModel(global::msclr.cw* e) {
        return ((object)(global::Module1.GetPurchaseDialogViewModel(((cx*)(e))))) != null;
    }

    internal unsafe static cx* AllocPurchaseDialogViewModelHandle(cx* e, global::SnagitCommonDotNet.PurchaseDialogViewModel t) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(t)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Frees the purchase view model handle and zeroes the slot; the slot must not be read again
    /// until a handle is allocated.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static void FreePurchaseDialogViewModelHandle(cx* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Free();
        *(((int*)e)) = 0;
    }

    /// <summary>
    /// Returns the purchase view model the slot's handle targets, or null if it targets nothing.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::SnagitCommonDotNet.PurchaseDialogViewModel GetPurchaseDialogViewModel(cx* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((global::SnagitCommonDotNet.PurchaseDialogViewModel)(s.Target));
    }

    internal unsafe static global::SnagitCommonInterop.IRegistrationDialog* AssignRegistrationDialog(global::SnagitCommonInterop.IRegistrationDialog* e, global::SnagitCommonInterop.IRegistrationDialog* h) {
        return e;
    }

    /// <summary>
    /// Same allocate-then-construct pattern as CreateMessageCenter, here for the registration
    /// dialog.
    /// </summary>
    internal unsafe static global::SnagitCommonInterop.IRegistrationDialog* CreateRegistrationDialog() {
        global::SnagitCommonInterop.CRegistrationDialog* e = ((global::SnagitCommonInterop.CRegistrationDialog*)(global::Module1.@new(12)));
        bool s = false;
        global::SnagitCommonInterop.CRegistrationDialog* h;
        try {
            if (e != null) {
                h = global::Module1.ConstructRegistrationDialog(e);
            }
            else {
                h = null;
            }
            s = true;
        } finally {
            if ((s == false)) {
                global::Module1.delete(((void*)(e)));
            }
        }
        return ((global::SnagitCommonInterop.IRegistrationDialog*)(h));
    }

    /// <summary>
    /// Holds the registration dialog view model in a new GCHandle, as InitWindowRoot does for
    /// windows.
    /// </summary>
    internal unsafe static global::msclr.cz* InitRegistrationDialogViewModelRoot(global::msclr.cz* e, global::SnagitCommonDotNet.RegistrationDialogViewModel _ptr) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(_ptr)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasRegistrationDialogViewModel(global::msclr.cz* e) {
        return ((object)(global::Module1.GetRegistrationDialogViewModel(((da*)(e))))) != null;
    }

    internal unsafe static da* AllocRegistrationDialogViewModelHandle(da* e, global::SnagitCommonDotNet.RegistrationDialogViewModel t) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(t)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Frees the registration view model handle and zeroes the slot.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static void FreeRegistrationDialogViewModelHandle(da* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Free();
        *(((int*)e)) = 0;
    }

    /// <summary>
    /// Returns the registration view model the slot's handle targets, or null if it targets
    /// nothing.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::SnagitCommonDotNet.RegistrationDialogViewModel GetRegistrationDialogViewModel(da* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((global::SnagitCommonDotNet.RegistrationDialogViewModel)(s.Target));
    }

    /// <summary>
    /// Stores a new native char array of _size bytes in the slot. The slot is the only record of
    /// the allocation: FreeCharBuffer releases it, or ReleaseCharBuffer passes it to the caller.
    /// </summary>
    internal unsafe static global::msclr.interop.details.dh* InitCharBuffer(global::msclr.interop.details.dh* e, uint _size) {
        *(((void**)e)) = global::Module1.NewArray(_size);
        return e;
    }

    /// <summary>
    /// Deletes whatever the slot holds. After ReleaseCharBuffer the slot is 0, and array delete on
    /// a null pointer does nothing, so a buffer that was handed out is not freed a second time.
    /// </summary>
    internal unsafe static void FreeCharBuffer(global::msclr.interop.details.dh* e) {
        global::Module1.DeleteArray(*(((void**)e)));
    }

    /// <summary>
    /// Returns the buffer without giving up ownership; the pointer is no longer valid once
    /// FreeCharBuffer has run.
    /// </summary>
    internal unsafe static sbyte* GetCharBuffer(global::msclr.interop.details.dh* e) {
        return ((sbyte*)(*(((void**)e))));
    }

    /// <summary>
    /// Passes the buffer to the caller and zeroes the slot, so the caller must now release it with
    /// array delete.
    /// </summary>
    internal unsafe static sbyte* ReleaseCharBuffer(global::msclr.interop.details.dh* e) {
        sbyte* h = ((sbyte*)(*(((void**)e))));
        *(((int*)e)) = 0;
        return h;
    }

    /// <summary>
    /// The video window handle sits at byte offset 8 of the native wrapper. The native parent
    /// handle becomes the WPF window's owner before Show. Show returns at once, so the window is
    /// shown without blocking, owned by that parent.
    /// </summary>
    internal unsafe static void ShowManagedVideoWindow(global::CManagedShowVideoWindow* e, HWND__* parentHandle) {
        ed* h = ((ed*)(((byte*)(e)) + 8));
        global::System.Windows.Interop.WindowInteropHelper t = new global::System.Windows.Interop.WindowInteropHelper(((global::System.Windows.Window)(global::Module1.GetVideoWindow(h))));
        global::System.IntPtr s = ((global::System.IntPtr)(((void*)(parentHandle))));
        t.Owner = s;
        ((global::System.Windows.Window)(global::Module1.GetVideoWindow(h))).Show();
    }

    /// <summary>
    /// Calls CloseWindow on the video window found at offset 8. The handle slot itself stays
    /// allocated and still targets the window.
    /// </summary>
    internal unsafe static void CloseManagedVideoWindow(global::CManagedShowVideoWindow* e) {
        ed* h = ((ed*)(((byte*)(e)) + 8));
        global::Module1.GetVideoWindow(h).CloseWindow();
    }

    /// <summary>
    /// The proxy slot sits at byte offset 4 of the map. The first call creates a proxy bound to
    /// pNativeTarget and stores it. Later calls return that stored proxy and ignore pNativeTarget,
    /// so one map serves one native target. The slot must already hold a handle from
    /// AllocDelegateProxyHandle, because GetDelegateProxy converts its value back into a GCHandle.
    /// </summary>
    internal unsafe static global::CManagedShowVideoWindow.delegate_proxy_type GetOrCreateDelegateProxy(global::msclr.delegate_map.@internal.ea* e, global::CManagedShowVideoWindow* pNativeTarget) {
        ec* h = ((ec*)(((byte*)(e)) + 4));
        if ((global::Module1.GetDelegateProxy(h) == null)) {
            global::Module1.SetDelegateProxy(h, new global::CManagedShowVideoWindow.delegate_proxy_type(pNativeTarget));
        }
        return global::Module1.GetDelegateProxy(h);
    }

    /// <summary>
    /// Holds the video window in a new GCHandle in the first slot of e.
    /// </summary>
    internal unsafe static global::msclr.eb* InitVideoWindowRoot(global::msclr.eb* e, global::SnagitCommonDotNet.ShowVideoWindow _ptr) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(_ptr)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Replaces the held window through ResetVideoWindow and returns e for chaining;
    /// AssignVideoWindowValue below behaves the same way.
    /// </summary>
    internal unsafe static global::msclr.eb* AssignVideoWindow(global::msclr.eb* e, global::SnagitCommonDotNet.ShowVideoWindow _right) {
        global::Module1.ResetVideoWindow(e, _right);
        return e;
    }

    /// <summary>
    /// The pointer and reference accessors below are identical: each returns the handle target
    /// without changing ownership.
    /// </summary>
    internal unsafe static global::SnagitCommonDotNet.ShowVideoWindow GetVideoWindowPointer(global::msclr.eb* e) {
        return global::Module1.GetVideoWindow(((ed*)(e)));
    }

    internal unsafe static global::SnagitCommonDotNet.ShowVideoWindow GetVideoWindowReference(global::msclr.eb* e) {
        return global::Module1.GetVideoWindow(((ed*)(e)));
    }

    /// <summary>
    /// Allocates a handle with no target, so GetDelegateProxy returns null until SetDelegateProxy
    /// stores a proxy. This is what lets GetOrCreateDelegateProxy detect its first call.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecuritySafeCritical()]
    internal unsafe static ec* AllocDelegateProxyHandle(ec* e) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(null)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Frees the proxy handle and zeroes the slot; the proxy it targeted is no longer kept
    /// reachable through this slot.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static void FreeDelegateProxyHandle(ec* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Free();
        *(((int*)e)) = 0;
    }

    /// <summary>
    /// Changes the target of the handle already in the slot instead of allocating a new one, so the
    /// slot value stays the same and no second handle is created.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static ec* SetDelegateProxy(ec* e, global::CManagedShowVideoWindow.delegate_proxy_type t) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Target = ((object)(t));
        return e;
    }

    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::CManagedShowVideoWindow.delegate_proxy_type GetDelegateProxy(ec* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((global::CManagedShowVideoWindow.delegate_proxy_type)(s.Target));
    }

    /// <summary>
    /// Identical to GetDelegateProxy.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::CManagedShowVideoWindow.delegate_proxy_type GetDelegateProxyTarget(ec* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((global::CManagedShowVideoWindow.delegate_proxy_type)(s.Target));
    }

    internal unsafe static global::msclr.eb* AssignVideoWindowValue(global::msclr.eb* e, global::SnagitCommonDotNet.ShowVideoWindow _right) {
        global::Module1.ResetVideoWindow(e, _right);
        return e;
    }

    /// <summary>
    /// True when the video window slot currently targets an object.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasVideoWindow(global::msclr.eb* e) {
        return ((object)(global::Module1.GetVideoWindow(((ed*)(e))))) != null;
    }

    /// <summary>
    /// Writes a new handle to t into the slot; on a slot that already holds a handle,
    /// SetVideoWindow is the way to change the target.
    /// </summary>
    internal unsafe static ed* AllocVideoWindowHandle(ed* e, global::SnagitCommonDotNet.ShowVideoWindow t) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(t)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Frees the video window handle and zeroes the slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static void FreeVideoWindowHandle(ed* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Free();
        *(((int*)e)) = 0;
    }

    /// <summary>
    /// Returns the video window the slot's handle targets, or null if it targets nothing.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::SnagitCommonDotNet.ShowVideoWindow GetVideoWindow(ed* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((global::SnagitCommonDotNet.ShowVideoWindow)(s.Target));
    }

    /// <summary>
    /// Does nothing when the new window is the one already held, so assigning an object to itself
    /// does not dispose the object being kept. Otherwise the old window is disposed if it
    /// implements IDisposable, and the existing handle is pointed at the new one. A null new value
    /// disposes the old window and leaves the slot targeting nothing.
    /// </summary>
    internal unsafe static void ResetVideoWindow(global::msclr.eb* e, global::SnagitCommonDotNet.ShowVideoWindow _new_ptr) {
        if (((object)(global::Module1.GetVideoWindow(((ed*)(e))))) != ((object)(_new_ptr))) {
            if (((object)(global::Module1.GetVideoWindow(((ed*)(e))))) != null) {
                global::System.IDisposable h = ((object)(global::Module1.GetVideoWindow(((ed*)(e))))) as global::System.IDisposable;
                if (h != null) {
                    h.Dispose();
                }
            }
            global::Module1.SetVideoWindow(((ed*)(e)), _new_ptr);
        }
    }

    /// <summary>
    /// Points the handle already in the slot at t; the slot must hold an allocated handle, not 0.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static ed* SetVideoWindow(ed* e, global::SnagitCommonDotNet.ShowVideoWindow t) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Target = ((object)(t));
        return e;
    }

    /// <summary>
    /// Copies _count UTF-16 units from _src into a new string. Counts above int.MaxValue cannot be
    /// passed to the String constructor, so they raise ArgumentOutOfRangeException first. For
    /// example, 3000000000 throws, 5 copies five characters, and 0 gives an empty string.
    /// </summary>
    internal unsafe static string MarshalChars(char* _src, uint _count) {
        if ((_count > 2147483647)) {
            throw new global::System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new global::System.String(_src, 0, ((int)(_count)));
    }

    /// <summary>
    /// Reads the length and buffer through the CSimpleStringT base and copies exactly that many
    /// characters, so the result does not depend on a terminating null. The same int.MaxValue guard
    /// as in MarshalChars applies.
    /// </summary>
    internal unsafe static string MarshalString(global::ATL.CStringW* _from_obj) {
        uint e = ((uint)(global::Module1.GetStringLength(((global::ATL.CSimpleStringT*)(_from_obj)))));
        char* h = global::Module1.GetStringBuffer(((global::ATL.CSimpleStringT*)(_from_obj)));
        if ((e > 2147483647)) {
            throw new global::System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        return new global::System.String(h, 0, ((int)(e)));
    }

    /// <summary>
    /// Builds the managed side of a message center from a native data block read at raw byte
    /// offsets. Offset 0 feeds the view model constructor, 4 and 8 are strings, 12 is a one-byte
    /// flag, 16, 20 and 24 are ints, and 28 through 48 are strings. The view model goes into the
    /// handle slot at offset 8 of the native object before any property is set. The window is then
    /// built from that stored view model and placed in the slot at offset 4. Both slots must
    /// already hold allocated handles.
    /// </summary>
    internal unsafe static void InitMessageCenter(global::SnagitCommonInterop.CMessageCenter* e, global::SnagitCommonInterop.IMessageCenterController* pMessageCenterController, global::SnagitCommonInterop.MessageCenterData* data) {
        // Wraps the native controller pointer in a managed object that is passed to the view model
        // constructor.
        global::ManagedMessageCenterController controller = new global::ManagedMessageCenterController(pMessageCenterController);
        byte* fields = ((byte*)(data));
        global::SnagitCommonDotNet.MessageCenterViewModel viewModel = new global::SnagitCommonDotNet.MessageCenterViewModel(controller, global::Module1.MarshalString(((global::ATL.CStringW*)(data))));
        global::Module1.ResetMessageCenterViewModel(((global::msclr.ce*)(((byte*)(e)) + 8)), viewModel);
        // Each property write below goes back through this slot, so it reaches the view model
        // stored just above.
        cg* h = ((cg*)(((byte*)(e)) + 8));
        global::Module1.GetMessageCenterViewModel(h).BuyText = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 4)));
        global::Module1.GetMessageCenterViewModel(h).BuyPriceText = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 8)));
        // Any nonzero byte at offset 12 counts as registered.
        global::Module1.GetMessageCenterViewModel(h).IsRegistered = *(fields + 12) != 0;
        // NumberOfDaysInTrial comes from offset 20 and NumberOfDaysLeftInTrial from offset 16, so
        // the order of these lines does not follow the block's layout.
        global::Module1.GetMessageCenterViewModel(h).NumberOfDaysInTrial = *(((int*)(fields + 20)));
        global::Module1.GetMessageCenterViewModel(h).NumberOfDaysLeftInTrial = *(((int*)(fields + 16)));
        global::Module1.GetMessageCenterViewModel(h).CaptureCount = *(((int*)(fields + 24)));
        global::Module1.GetMessageCenterViewModel(h).FuseVideoLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 28)));
        global::Module1.GetMessageCenterViewModel(h).OverviewLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 32)));
        global::Module1.GetMessageCenterViewModel(h).GoogleDriveVideoLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 36)));
        // TutorialLink is read from offset 44 and ExpiredText from 40; here too the line order
        // does not match the offset order.
        global::Module1.GetMessageCenterViewModel(h).TutorialLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 44)));
        global::Module1.GetMessageCenterViewModel(h).ExpiredText = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 40)));
        global::Module1.GetMessageCenterViewModel(h).SurveyLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 48)));
        // The window gets the same view model instance the slot holds, so the native object and
        // the window share it.
        global::System.Windows.Window window = new global::SnagitCommonDotNet.MessageCenterWindow(global::Module1.GetMessageCenterViewModel(h));
        // ResetWindow replaces any window from an earlier call, disposing it if it is disposable,
        // so running InitMessageCenter twice leaves only the newer window held.
        global::Module1.ResetWindow(((global::msclr.cd*)(((byte*)(e)) + 4)), window);
    }

    /// <summary>
    /// Picks the view model state before showing. Expired with CanExtendTrial gives
    /// EndOfTrialWithExtension, expired without it gives EndOfTrialWithoutExtension, and not
    /// expired and not registered gives Trial. Not expired and registered returns early, so nothing
    /// is shown and State keeps its old value.
    /// </summary>
    internal unsafe static void ShowMessageCenter(global::SnagitCommonInterop.CMessageCenter* e, HWND__* hOwnerWnd) {
        cg* h = ((cg*)(((byte*)(e)) + 8));
        if (global::Module1.GetMessageCenterViewModel(h).IsExpired) {
            if (global::Module1.GetMessageCenterViewModel(h).CanExtendTrial) {
                global::Module1.GetMessageCenterViewModel(h).State = global::SnagitCommonDotNet.MessageCenterState.EndOfTrialWithExtension;
            }
            else {
                global::Module1.GetMessageCenterViewModel(h).State = global::SnagitCommonDotNet.MessageCenterState.EndOfTrialWithoutExtension;
            }
        }
        else {
            if (global::Module1.GetMessageCenterViewModel(h).IsRegistered) {
                return;
            }
            global::Module1.GetMessageCenterViewModel(h).State = global::SnagitCommonDotNet.MessageCenterState.Trial;
        }
        cf* s = ((cf*)(((byte*)(e)) + 4));
        // Centering and the owner are applied again on each call, before the window is shown.
        global::Module1.GetWindow(s).WindowStartupLocation = global::System.Windows.WindowStartupLocation.CenterScreen;
        global::System.Windows.Interop.WindowInteropHelper t = new global::System.Windows.Interop.WindowInteropHelper(global::Module1.GetWindow(s));
        global::System.IntPtr ownerHandle = new global::System.IntPtr(((void*)(hOwnerWnd)));
        // Setting Owner to the native window ties the WPF window to it without a managed owner
        // Window.
        t.Owner = ownerHandle;
        // In the expired case ShowDialog blocks this call until the window closes; otherwise Show
        // returns at once.
        if (global::Module1.GetMessageCenterViewModel(h).IsExpired) {
            global::Module1.GetWindow(s).ShowDialog();
        }
        else {
            // Topmost is set and then cleared around Show, so the window opens above other windows
            // but does not stay pinned above them afterwards.
            global::Module1.GetWindow(s).Topmost = true;
            global::Module1.GetWindow(s).Show();
            global::Module1.GetWindow(s).Topmost = false;
        }
    }

    /// <summary>
    /// Gets the native handle of the message center window. When bActivate is true it calls
    /// ShowWindow with 5 and then SetForegroundWindow; otherwise it calls SetWindowPos with zero
    /// position and size and flags 87. The handle is narrowed through ToInt32 and uint, which
    /// matches 4-byte window handles.
    /// </summary>
    internal unsafe static void ActivateMessageCenter(global::SnagitCommonInterop.CMessageCenter* e, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bActivate) {
        cf* h = ((cf*)(((byte*)(e)) + 4));
        global::System.Windows.Interop.WindowInteropHelper t = new global::System.Windows.Interop.WindowInteropHelper(global::Module1.GetWindow(h));
        if (bActivate) {
            global::System.IntPtr handle = t.Handle;
            global::Module1.ShowWindow(((HWND__*)(((void*)(((uint)(handle.ToInt32())))))), 5);
            global::Module1.SetForegroundWindow(((HWND__*)(((void*)(((uint)(handle.ToInt32())))))));
        }
        else {
            global::System.IntPtr s = t.Handle;
            global::Module1.SetWindowPos(((HWND__*)(((void*)(((uint)(s.ToInt32())))))), null, 0, 0, 0, 0, 87U);
        }
    }

    /// <summary>
    /// Passes the window's native handle to ShowWindow with 0. The WPF window object and its handle
    /// slot stay as they are.
    /// </summary>
    internal unsafe static void HideMessageCenter(global::SnagitCommonInterop.CMessageCenter* e) {
        cf* h = ((cf*)(((byte*)(e)) + 4));
        global::System.Windows.Interop.WindowInteropHelper t = new global::System.Windows.Interop.WindowInteropHelper(global::Module1.GetWindow(h));
        global::System.IntPtr s = t.Handle;
        global::Module1.ShowWindow(((HWND__*)(((void*)(((uint)(s.ToInt32())))))), 0);
    }

    /// <summary>
    /// Closes the WPF window. The slot at offset 4 still targets the closed window afterwards, so
    /// HasWindow keeps returning true.
    /// </summary>
    internal unsafe static void CloseMessageCenter(global::SnagitCommonInterop.CMessageCenter* e) {
        cf* h = ((cf*)(((byte*)(e)) + 4));
        global::Module1.GetWindow(h).Close();
    }

    /// <summary>
    /// Returns the window's native handle narrowed through ToInt32 to a 4-byte pointer, the same
    /// way ActivateMessageCenter converts it.
    /// </summary>
    internal unsafe static HWND__* GetMessageCenterHandle(global::SnagitCommonInterop.CMessageCenter* e) {
        cf* h = ((cf*)(((byte*)(e)) + 4));
        global::System.Windows.Interop.WindowInteropHelper t = new global::System.Windows.Interop.WindowInteropHelper(global::Module1.GetWindow(h));
        global::System.IntPtr s = t.Handle;
        return ((HWND__*)(((void*)(((uint)(s.ToInt32()))))));
    }

    /// <summary>
    /// Replaces the held window through ResetWindow and returns e for chaining; AssignWindowValue
    /// below does the same.
    /// </summary>
    internal unsafe static global::msclr.cd* AssignWindow(global::msclr.cd* e, global::System.Windows.Window _right) {
        global::Module1.ResetWindow(e, _right);
        return e;
    }

    /// <summary>
    /// GetWindowPointer and GetWindowReference are identical: each returns the current handle
    /// target.
    /// </summary>
    internal unsafe static global::System.Windows.Window GetWindowPointer(global::msclr.cd* e) {
        return global::Module1.GetWindow(((cf*)(e)));
    }

    internal unsafe static global::System.Windows.Window GetWindowReference(global::msclr.cd* e) {
        return global::Module1.GetWindow(((cf*)(e)));
    }

    /// <summary>
    /// Replaces the held view model through ResetMessageCenterViewModel and returns e;
    /// AssignMessageCenterViewModelValue below is identical.
    /// </summary>
    internal unsafe static global::msclr.ce* AssignMessageCenterViewModel(global::msclr.ce* e, global::SnagitCommonDotNet.MessageCenterViewModel _right) {
        global::Module1.ResetMessageCenterViewModel(e, _right);
        return e;
    }

    internal unsafe static global::SnagitCommonDotNet.MessageCenterViewModel GetMessageCenterViewModelPointer(global::msclr.ce* e) {
        return global::Module1.GetMessageCenterViewModel(((cg*)(e)));
    }

    internal unsafe static global::SnagitCommonDotNet.MessageCenterViewModel GetMessageCenterViewModelReference(global::msclr.ce* e) {
        return global::Module1.GetMessageCenterViewModel(((cg*)(e)));
    }

    internal unsafe static global::msclr.cd* AssignWindowValue(global::msclr.cd* e, global::System.Windows.Window _right) {
        global::Module1.ResetWindow(e, _right);
        return e;
    }

    internal unsafe static global::msclr.ce* AssignMessageCenterViewModelValue(global::msclr.ce* e, global::SnagitCommonDotNet.MessageCenterViewModel _right) {
        global::Module1.ResetMessageCenterViewModel(e, _right);
        return e;
    }

    /// <summary>
    /// Same replace rule as ResetVideoWindow. Passing the object already held does nothing.
    /// Otherwise a disposable old window is disposed before the handle is pointed at _new_ptr,
    /// which may be null.
    /// </summary>
    internal unsafe static void ResetWindow(global::msclr.cd* e, global::System.Windows.Window _new_ptr) {
        if (((object)(global::Module1.GetWindow(((cf*)(e))))) != ((object)(_new_ptr))) {
            if (((object)(global::Module1.GetWindow(((cf*)(e))))) != null) {
                global::System.IDisposable h = ((object)(global::Module1.GetWindow(((cf*)(e))))) as global::System.IDisposable;
                if (h != null) {
                    h.Dispose();
                }
            }
            global::Module1.SetWindow(((cf*)(e)), _new_ptr);
        }
    }

    /// <summary>
    /// Same replace rule for the message center view model, disposing the old one only when it
    /// implements IDisposable.
    /// </summary>
    internal unsafe static void ResetMessageCenterViewModel(global::msclr.ce* e, global::SnagitCommonDotNet.MessageCenterViewModel _new_ptr) {
        if (((object)(global::Module1.GetMessageCenterViewModel(((cg*)(e))))) != ((object)(_new_ptr))) {
            if (((object)(global::Module1.GetMessageCenterViewModel(((cg*)(e))))) != null) {
                global::System.IDisposable h = ((object)(global::Module1.GetMessageCenterViewModel(((cg*)(e))))) as global::System.IDisposable;
                if (h != null) {
                    h.Dispose();
                }
            }
            global::Module1.SetMessageCenterViewModel(((cg*)(e)), _new_ptr);
        }
    }

    /// <summary>
    /// Points the handle already in the slot at t. The slot must not be 0, so a handle has to be
    /// allocated before the first Set.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static cf* SetWindow(cf* e, global::System.Windows.Window t) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Target = ((object)(t));
        return e;
    }

    /// <summary>
    /// Same in-place retargeting for the view model slot, which must already hold an allocated
    /// handle.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static cg* SetMessageCenterViewModel(cg* e, global::SnagitCommonDotNet.MessageCenterViewModel t) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Target = ((object)(t));
        return e;
    }

    /// <summary>
    /// Builds the purchase dialog view model from a native block. Offset 0 feeds the constructor,
    /// the bytes at 4, 5 and 6 are flags, and strings sit at 8 through 28 in steps of 4. The view
    /// model is stored in the slot at offset 8 before its properties are set, and the window built
    /// from it goes into the slot at offset 4. A nonzero flag byte means true.
    /// </summary>
    internal unsafe static void InitPurchaseDialog(global::SnagitCommonInterop.CPurchaseDialog* e, global::SnagitCommonInterop.PurchaseDialogData* data) {
        byte* fields = ((byte*)(data));
        global::SnagitCommonDotNet.PurchaseDialogViewModel viewModel = new global::SnagitCommonDotNet.PurchaseDialogViewModel(global::Module1.MarshalString(((global::ATL.CStringW*)(data))));
        global::Module1.ResetPurchaseDialogViewModel(((global::msclr.cw*)(((byte*)(e)) + 8)), viewModel);
        cx* h = ((cx*)(((byte*)(e)) + 8));
        global::Module1.GetPurchaseDialogViewModel(h).StoreLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 8)));
        global::Module1.GetPurchaseDialogViewModel(h).PurchaseLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 12)));
        global::Module1.GetPurchaseDialogViewModel(h).UpgradeLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 16)));
        global::Module1.GetPurchaseDialogViewModel(h).ResellerPhone1 = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 20)));
        global::Module1.GetPurchaseDialogViewModel(h).ResellerPhone2 = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 24)));
        global::Module1.GetPurchaseDialogViewModel(h).WebPage = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 28)));
        // The flags are read from offsets 5, 6 and then 4; UpgradeAvailable is the byte at offset
        // 4.
        global::Module1.GetPurchaseDialogViewModel(h).HidePrice = *(fields + 5) != 0;
        global::Module1.GetPurchaseDialogViewModel(h).HideContactInfo = *(fields + 6) != 0;
        global::Module1.GetPurchaseDialogViewModel(h).UpgradeAvailable = *(fields + 4) != 0;
        global::System.Windows.Window window = new global::SnagitCommonDotNet.PurchaseDialog(global::Module1.GetPurchaseDialogViewModel(h));
        global::Module1.ResetWindow(((global::msclr.cd*)(((byte*)(e)) + 4)), window);
    }

    /// <summary>
    /// Sets the native owner and shows the dialog modally; the call blocks until the dialog closes,
    /// and the ShowDialog result is not used.
    /// </summary>
    internal unsafe static void ShowPurchaseDialog(global::SnagitCommonInterop.CPurchaseDialog* e, HWND__* hOwnerWnd) {
        cf* h = ((cf*)(((byte*)(e)) + 4));
        global::System.Windows.Interop.WindowInteropHelper t = new global::System.Windows.Interop.WindowInteropHelper(global::Module1.GetWindow(h));
        global::System.IntPtr s = new global::System.IntPtr(((void*)(hOwnerWnd)));
        t.Owner = s;
        global::Module1.GetWindow(h).ShowDialog();
    }

    /// <summary>
    /// Replaces the held purchase view model through ResetPurchaseDialogViewModel and returns e;
    /// the Value variant below is identical, as are the pointer and reference getters.
    /// </summary>
    internal unsafe static global::msclr.cw* AssignPurchaseDialogViewModel(global::msclr.cw* e, global::SnagitCommonDotNet.PurchaseDialogViewModel _right) {
        global::Module1.ResetPurchaseDialogViewModel(e, _right);
        return e;
    }

    internal unsafe static global::SnagitCommonDotNet.PurchaseDialogViewModel GetPurchaseDialogViewModelPointer(global::msclr.cw* e) {
        return global::Module1.GetPurchaseDialogViewModel(((cx*)(e)));
    }

    internal unsafe static global::SnagitCommonDotNet.PurchaseDialogViewModel GetPurchaseDialogViewModelReference(global::msclr.cw* e) {
        return global::Module1.GetPurchaseDialogViewModel(((cx*)(e)));
    }

    internal unsafe static global::msclr.cw* AssignPurchaseDialogViewModelValue(global::msclr.cw* e, global::SnagitCommonDotNet.PurchaseDialogViewModel _right) {
        global::Module1.ResetPurchaseDialogViewModel(e, _right);
        return e;
    }

    /// <summary>
    /// Same replace rule as ResetWindow: the same object does nothing, otherwise a disposable old
    /// view model is disposed and the existing handle is pointed at _new_ptr.
    /// </summary>
    internal unsafe static void ResetPurchaseDialogViewModel(global::msclr.cw* e, global::SnagitCommonDotNet.PurchaseDialogViewModel _new_ptr) {
        if (((object)(global::Module1.GetPurchaseDialogViewModel(((cx*)(e))))) != ((object)(_new_ptr))) {
            if (((object)(global::Module1.GetPurchaseDialogViewModel(((cx*)(e))))) != null) {
                global::System.IDisposable h = ((object)(global::Module1.GetPurchaseDialogViewModel(((cx*)(e))))) as global::System.IDisposable;
                if (h != null) {
                    h.Dispose();
                }
            }
            global::Module1.SetPurchaseDialogViewModel(((cx*)(e)), _new_ptr);
        }
    }

    /// <summary>
    /// Points the existing purchase view model handle at t; the slot must hold an allocated handle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static cx* SetPurchaseDialogViewModel(cx* e, global::SnagitCommonDotNet.PurchaseDialogViewModel t) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Target = ((object)(t));
        return e;
    }

    /// <summary>
    /// Builds the registration dialog view model from a native block. Offset 0 feeds the
    /// constructor, the byte at 4 is the CanRegister flag, and links are read from 8, 12 and 16. As
    /// in the other Init methods, the view model is stored at offset 8 of the native object before
    /// the window built from it is stored at offset 4.
    /// </summary>
    internal unsafe static void InitRegistrationDialog(global::SnagitCommonInterop.CRegistrationDialog* e, global::SnagitCommonInterop.RegistrationDialogData* data) {
        byte* fields = ((byte*)(data));
        global::SnagitCommonDotNet.RegistrationDialogViewModel viewModel = new global::SnagitCommonDotNet.RegistrationDialogViewModel(global::Module1.MarshalString(((global::ATL.CStringW*)(data))));
        global::Module1.ResetRegistrationDialogViewModel(((global::msclr.cz*)(((byte*)(e)) + 8)), viewModel);
        da* h = ((da*)(((byte*)(e)) + 8));
        global::Module1.GetRegistrationDialogViewModel(h).CanRegister = *(fields + 4) != 0;
        global::Module1.GetRegistrationDialogViewModel(h).RegistrationLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 8)));
        global::Module1.GetRegistrationDialogViewModel(h).NewsletterLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 12)));
        global::Module1.GetRegistrationDialogViewModel(h).PrivacyPolicyLink = global::Module1.MarshalString(((global::ATL.CStringW*)(fields + 16)));
        global::System.Windows.Window window = new global::SnagitCommonDotNet.RegistrationDialog(global::Module1.GetRegistrationDialogViewModel(h));
        global::Module1.ResetWindow(((global::msclr.cd*)(((byte*)(e)) + 4)), window);
    }

    /// <summary>
    /// Same modal show as ShowPurchaseDialog: owner set from the native handle, then a blocking
    /// ShowDialog.
    /// </summary>
    internal unsafe static void ShowRegistrationDialog(global::SnagitCommonInterop.CRegistrationDialog* e, HWND__* hOwnerWnd) {
        cf* h = ((cf*)(((byte*)(e)) + 4));
        global::System.Windows.Interop.WindowInteropHelper t = new global::System.Windows.Interop.WindowInteropHelper(global::Module1.GetWindow(h));
        global::System.IntPtr s = new global::System.IntPtr(((void*)(hOwnerWnd)));
        t.Owner = s;
        global::Module1.GetWindow(h).ShowDialog();
    }

    /// <summary>
    /// Replaces the held registration view model through ResetRegistrationDialogViewModel and
    /// returns e; the Value variant and the two getters below follow the same pattern.
    /// </summary>
    internal unsafe static global::msclr.cz* AssignRegistrationDialogViewModel(global::msclr.cz* e, global::SnagitCommonDotNet.RegistrationDialogViewModel _right) {
        global::Module1.ResetRegistrationDialogViewModel(e, _right);
        return e;
    }

    internal unsafe static global::SnagitCommonDotNet.RegistrationDialogViewModel GetRegistrationDialogViewModelPointer(global::msclr.cz* e) {
        return global::Module1.GetRegistrationDialogViewModel(((da*)(e)));
    }

    internal unsafe static global::SnagitCommonDotNet.RegistrationDialogViewModel GetRegistrationDialogViewModelReference(global::msclr.cz* e) {
        return global::Module1.GetRegistrationDialogViewModel(((da*)(e)));
    }

    internal unsafe static global::msclr.cz* AssignRegistrationDialogViewModelValue(global::msclr.cz* e, global::SnagitCommonDotNet.RegistrationDialogViewModel _right) {
        global::Module1.ResetRegistrationDialogViewModel(e, _right);
        return e;
    }

    /// <summary>
    /// Same replace rule: the same object does nothing, otherwise a disposable old view model is
    /// disposed and the existing handle is pointed at _new_ptr.
    /// </summary>
    internal unsafe static void ResetRegistrationDialogViewModel(global::msclr.cz* e, global::SnagitCommonDotNet.RegistrationDialogViewModel _new_ptr) {
        if (((object)(global::Module1.GetRegistrationDialogViewModel(((da*)(e))))) != ((object)(_new_ptr))) {
            if (((object)(global::Module1.GetRegistrationDialogViewModel(((da*)(e))))) != null) {
                global::System.IDisposable h = ((object)(global::Module1.GetRegistrationDialogViewModel(((da*)(e))))) as global::System.IDisposable;
                if (h != null) {
                    h.Dispose();
                }
            }
            global::Module1.SetRegistrationDialogViewModel(((da*)(e)), _new_ptr);
        }
    }

    /// <summary>
    /// Points the existing registration view model handle at t; the slot must hold an allocated
    /// handle.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static da* SetRegistrationDialogViewModel(da* e, global::SnagitCommonDotNet.RegistrationDialogViewModel t) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Target = ((object)(t));
        return e;
    }

    /// <summary>
    /// Routes an HRESULT to an exception. -2147024882, the code AssignBstr passes when a copy
    /// cannot be allocated, goes to AfxThrowMemoryException. Other codes go straight to
    /// AfxThrowOleException, which is also reached if AfxThrowMemoryException returns.
    /// </summary>
    internal static void ThrowComError(int hr) {
        if ((hr == -2147024882)) {
            global::Module1.AfxThrowMemoryException();
        }
        global::Module1.AfxThrowOleException(hr);
    }

    /// <summary>
    /// Deletes the critical section at the start of the object and reports 0; the section must not
    /// be entered again afterwards.
    /// </summary>
    internal unsafe static int TermCriticalSection(global::ATL.CComCriticalSection* e) {
        global::Module1.DeleteCriticalSection(((global::_RTL_CRITICAL_SECTION*)(e)));
        return 0;
    }

    /// <summary>
    /// Duplicates the source BSTR into e by byte length; a null source gives a null destination
    /// with no allocation. If the source is non-null but the copy comes back null, e is left null
    /// and an out-of-memory error is raised through ThrowComError.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::ATL.CComBSTR* AssignBstr(global::ATL.CComBSTR* e, global::ATL.CComBSTR* src) {
        char* h;
        char* s = *(((char**)src));
        if (s == null) {
            h = null;
        }
        else {
            h = global::Module1.SysAllocStringByteLen(((sbyte*)(s)), global::Module1.SysStringByteLen(s));
        }
        *(((char**)e)) = h;
        if ((*(((char**)src)) != null) && (h == null)) {
            global::Module1.ThrowComError(-2147024882);
        }
        return e;
    }

    /// <summary>
    /// Returns a new BSTR that the caller owns and must free; a null BSTR in gives null out without
    /// an allocation.
    /// </summary>
    internal unsafe static char* CopyBstr(global::ATL.CComBSTR* e) {
        char* h = *(((char**)e));
        if (h == null) {
            return null;
        }
        return global::Module1.SysAllocStringByteLen(((sbyte*)(h)), global::Module1.SysStringByteLen(h));
    }

    /// <summary>
    /// Checks only for a null pointer, so a non-null BSTR of zero length counts as not empty.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsBstrEmpty(global::ATL.CComBSTR* e) {
        return (*(((char**)e)) == null);
    }

    /// <summary>
    /// Resets the destination's type tag to 0, then copies with VariantCopy. On a negative HRESULT
    /// the destination is marked as an error variant, with the HRESULT at offset 8, before
    /// ThrowComError raises it, so a failed copy leaves a defined value behind.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::ATL.CComVariant* AssignVariant(global::ATL.CComVariant* e, global::ATL.CComVariant* varSrc) {
        *(((short*)e)) = 0;
        int h = global::Module1.VariantCopy(((global::tagVARIANT*)(e)), ((global::tagVARIANT*)(varSrc)));
        if ((h < 0)) {
            *(((short*)e)) = 10; // VT_ERROR
            *(((int*)(((byte*)(e)) + 8))) = h;
            global::Module1.ThrowComError(h);
        }
        return e;
    }

    /// <summary>
    /// Returns the VariantCopy HRESULT for the caller to handle; unlike AssignVariant it neither
    /// resets the type tag first nor marks failures.
    /// </summary>
    internal unsafe static int InternalCopyVariant(global::ATL.CComVariant* e, global::tagVARIANT* pSrc) {
        return global::Module1.VariantCopy(((global::tagVARIANT*)(e)), pSrc);
    }

    /// <summary>
    /// Same failure handling as AssignVariant, but the destination goes to VariantCopy without its
    /// type tag being reset first.
    /// </summary>
    internal unsafe static void CopyVariant(global::ATL.CComVariant* e, global::tagVARIANT* pSrc) {
        int h = global::Module1.VariantCopy(((global::tagVARIANT*)(e)), pSrc);
        if ((h < 0)) {
            *(((short*)e)) = 10; // VT_ERROR
            *(((int*)(((byte*)(e)) + 8))) = h;
            global::Module1.ThrowComError(h);
        }
    }

    /// <summary>
    /// Copies the single 64-bit span value and returns e.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::ATL.CFileTimeSpan* AssignFileTimeSpan(global::ATL.CFileTimeSpan* e, global::ATL.CFileTimeSpan* span) {
        *(((long*)e)) = *(((long*)span));
        return e;
    }

    internal static int _AfxInitManaged() {
        return 0;
    }

    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::CArchive* AssignArchive(global::CArchive* e, global::CArchive* arSrc) {
        global::Module1.InitString(((global::ATL.CStringW*)(((byte*)(e)) + 20)));
        return e;
    }

    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::CDumpContext* AssignDumpContext(global::CDumpContext* e, global::CDumpContext* dcSrc) {
        return e;
    }

    /// <summary>
    /// Moves ownership: the source handle is read, the source is set to null, and then the
    /// destination takes the value, so only one CHandle holds it afterwards. Assigning an object to
    /// itself keeps the handle, because the value is read before the clear and written back after
    /// it.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::ATL.CHandle* AssignHandle(global::ATL.CHandle* e, global::ATL.CHandle* h) {
        void* s = ((void*)(h->m_h));
        h->m_h = null;
        e->m_h = s;
        return e;
    }

    /// <summary>
    /// Stores the raw handle in e as it is, replacing the stored value.
    /// </summary>
    internal unsafe static void AttachHandle(global::ATL.CHandle* e, void* h) {
        e->m_h = h;
    }

    /// <summary>
    /// Returns the handle and sets e to null, so the caller becomes responsible for it.
    /// </summary>
    internal unsafe static void* DetachHandle(global::ATL.CHandle* e) {
        void* h = ((void*)(e->m_h));
        e->m_h = null;
        return h;
    }

    internal unsafe static global::ATL.CAtlReleaseManagedClassFactories* InitReleaseClassFactories(global::ATL.CAtlReleaseManagedClassFactories* e) {
        return e;
    }

    /// <summary>
    /// Adds TermReleaseClassFactories to the managed exit list through _atexit_m, so it runs when
    /// that list is processed.
    /// </summary>
    internal unsafe static void RegisterReleaseClassFactories() {
        global::Module1._atexit_m(((delegate*<void>)(&global::Module1.TermReleaseClassFactories)));
    }

    /// <summary>
    /// Moves the key: the source's key and its two following 4-byte fields are zeroed, and the
    /// destination gets the key with its own two following fields zeroed. The key value is read
    /// first, so assigning an object to itself keeps the key and clears only the other two fields.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static global::ATL.CRegKey* AssignRegKey(global::ATL.CRegKey* e, global::ATL.CRegKey* key) {
        HKEY__* h = *(((HKEY__**)key));
        *(((int*)key)) = 0;
        *(((int*)(((byte*)(key)) + 4))) = 0;
        *(((int*)(((byte*)(key)) + 8))) = 0;
        *(((HKEY__**)e)) = h;
        *(((int*)(((byte*)(e)) + 4))) = 0;
        *(((int*)(((byte*)(e)) + 8))) = 0;
        return e;
    }

    /// <summary>
    /// Returns the key and zeroes all three fields, leaving e holding nothing.
    /// </summary>
    internal unsafe static HKEY__* DetachRegKey(global::ATL.CRegKey* e) {
        HKEY__* h = *(((HKEY__**)e));
        *(((int*)e)) = 0;
        *(((int*)(((byte*)(e)) + 4))) = 0;
        *(((int*)(((byte*)(e)) + 8))) = 0;
        return h;
    }

    /// <summary>
    /// Stores hKey and zeroes the two 4-byte fields after it, as AssignRegKey does for the
    /// destination.
    /// </summary>
    internal unsafe static void AttachRegKey(global::ATL.CRegKey* e, HKEY__* hKey) {
        *(((HKEY__**)e)) = hKey;
        *(((int*)(((byte*)(e)) + 4))) = 0;
        *(((int*)(((byte*)(e)) + 8))) = 0;
    }

    /// <summary>
    /// Owns the managed wrapper through m_pVideoWindow. When the pointer is set, the wrapper is
    /// destroyed and its memory deleted, and the pointer is then set to null, so a second call does
    /// nothing.
    /// </summary>
    internal unsafe static void DestroyUnmanagedVideoWindow(global::CUnmanagedShowVideoWindow* e) {
        global::CManagedShowVideoWindow* h = ((global::CManagedShowVideoWindow*)(e->m_pVideoWindow));
        if (h != null) {
            global::Module1.DestroyManagedVideoWindow(h);
            global::Module1.delete(((void*)(h)));
        }
        e->m_pVideoWindow = null;
    }

    /// <summary>
    /// Destroys the object and frees its memory only when bit 0 of h is set: h = 1 destroys and
    /// deletes, while h = 0 or 2 only destroys. Returns e in both cases.
    /// </summary>
    internal unsafe static void* DeleteManagedVideoWindow(global::CManagedShowVideoWindow* e, uint h) {
        global::Module1.DestroyManagedVideoWindow(e);
        if (((h & 1) != 0)) {
            global::Module1.delete(((void*)(e)));
        }
        return ((void*)(e));
    }

    /// <summary>
    /// Forwards to the managed wrapper. m_pVideoWindow must be non-null, which is no longer the
    /// case after DestroyUnmanagedVideoWindow; the same holds for CloseUnmanagedVideoWindow below.
    /// </summary>
    internal unsafe static void ShowUnmanagedVideoWindow(global::CUnmanagedShowVideoWindow* e, HWND__* parentHandle) {
        global::Module1.ShowManagedVideoWindow(((global::CManagedShowVideoWindow*)(e->m_pVideoWindow)), parentHandle);
    }

    internal unsafe static void CloseUnmanagedVideoWindow(global::CUnmanagedShowVideoWindow* e) {
        global::Module1.CloseManagedVideoWindow(((global::CManagedShowVideoWindow*)(e->m_pVideoWindow)));
    }

    /// <summary>
    /// Stores at offset 0 whether AfxIsModuleDll reports nonzero (the field is zeroed and then
    /// overwritten), and stores the instance handle at offset 4. InternalDllMain attach runs only
    /// when that flag is nonzero. TermPostDllMain checks the same flag, so detach runs only after a
    /// matching attach and with the same instance handle.
    /// </summary>
    internal unsafe static global::PostDllMain* InitPostDllMain(global::PostDllMain* e) {
        *(((int*)e)) = 0;
        *(((int*)e)) = global::Module1.AfxIsModuleDll();
        HINSTANCE__* h = global::Module1.AfxGetInstanceHandleHelper();
        *(((HINSTANCE__**)(((byte*)(e)) + 4))) = h;
        if ((*(((int*)e)) != 0)) {
            global::Module1.InternalDllMain(h, 1 /* DLL_PROCESS_ATTACH */, null);
        }
        return e;
    }

    internal unsafe static void TermPostDllMain(global::PostDllMain* e) {
        if ((*(((int*)e)) != 0)) {
            global::Module1.InternalDllMain(*(((HINSTANCE__**)(((byte*)(e)) + 4))), 0 /* DLL_PROCESS_DETACH */, null);
        }
    }

    /// <summary>
    /// Runs RawDllMain attach with a null instance; TermPostRawDllMain below runs the matching
    /// detach.
    /// </summary>
    internal unsafe static global::PostRawDllMain* InitPostRawDllMain(global::PostRawDllMain* e) {
        global::Module1.RawDllMain(null, 1 /* DLL_PROCESS_ATTACH */, null);
        return e;
    }

    internal unsafe static void TermPostRawDllMain(global::PostRawDllMain* e) {
        global::Module1.RawDllMain(null, 0 /* DLL_PROCESS_DETACH */, null);
    }

    /// <summary>
    /// Runs attach now and queues TermRawDllMain on the managed exit list, so the matching detach
    /// happens when that list is processed rather than through a direct call.
    /// </summary>
    internal unsafe static void InitRawDllMain() {
        global::Module1.RawDllMain(null, 1 /* DLL_PROCESS_ATTACH */, null);
        global::Module1._atexit_m(((delegate*<void>)(&global::Module1.TermRawDllMain)));
    }

    internal unsafe static void TermRawDllMain() {
        global::Module1.RawDllMain(null, 0 /* DLL_PROCESS_DETACH */, null);
    }

    /// <summary>
    /// uint.MaxValue marks that no DllMain reason is recorded; the checks below compare against it
    /// and against 1 and 0, the attach and detach reasons.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllMainReasonSet() {
        return (__native_dllmain_reason != uint.MaxValue);
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessAttach() {
        return (__native_dllmain_reason == 1);
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessDetach() {
        return (__native_dllmain_reason == 0);
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsVcclritReasonSet() {
        return (__native_vcclrit_reason != uint.MaxValue);
    }

    /// <summary>
    /// False only when the recorded DllMain reason is attach (1) or detach (0) and no vcclrit
    /// reason is set. For example, reason 1 with the vcclrit reason at uint.MaxValue gives false,
    /// while reason 2, or no reason recorded, gives true.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode() {
        return (__native_dllmain_reason == uint.MaxValue) || (__native_vcclrit_reason != uint.MaxValue) || ((__native_dllmain_reason != 1) && (__native_dllmain_reason != 0));
    }

    /// <summary>
    /// Wraps both the exception that started the failed load and the one raised during cleanup, so
    /// neither is lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(global::System.Exception innerException, global::System.Exception nestedException) {
        throw new global::CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// The two overloads below raise the module load exception with the given message, with or
    /// without an inner exception.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new global::CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, global::System.Exception innerException) {
        throw new global::CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to the module uninitializer, which runs it on unload; InitializeUninitializer
    /// uses this to hook DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(global::System.EventHandler handler) {
        global::CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Builds a Guid from the native layout: a 4-byte field at offset 0, 2-byte fields at 4 and 6,
    /// then the bytes at 8 through 15 one by one. The multi-byte fields are read in host byte
    /// order, as the native struct stores them.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static global::System.Guid FromGuid(global::_GUID* guid) {
        global::System.Guid h = new global::System.Guid(*(((uint*)guid)), *(((ushort*)((((byte*)guid)) + 4))), *(((ushort*)((((byte*)guid)) + 6))), *(((byte*)guid) + 8), *(((byte*)guid) + 9), *(((byte*)guid) + 10), *(((byte*)guid) + 11), *(((byte*)guid) + 12), *(((byte*)guid) + 13), *(((byte*)guid) + 14), *(((byte*)guid) + 15));
        return h;
    }

    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static int KeepAliveCallback(void* cookie) {
        global::System.GC.KeepAlive(((object)(2147483647)));
        return 0;
    }

    /// <summary>
    /// True when per-process setup exists and has not run, or when native setup exists, has not
    /// run, and the native startup state is still 0.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInitializationRequired() {
        return (global::Module1.HasPerProcess() && !global::Module1.InitializedPerProcess) || (global::Module1.HasNative() && !global::Module1.InitializedNative && ((int)(global::Module1.__native_startup_state)) == 0);
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetStartupFlag() {
        return global::Module1.StartupFlag;
    }

    /// <summary>
    /// The Reset methods below each return one piece of module state to its starting value: 0,
    /// false or the default Progress.State.
    /// </summary>
    internal static void ResetManagedInitialized() {
        global::Module1.ManagedInitialized = 0;
    }

    internal static void ResetUninitializeStarted() {
        global::Module1.UninitializeStarted = 0;
    }

    internal static void ResetIsDefaultDomain() {
        global::Module1.IsDefaultDomain = false;
    }

    internal static void ResetPerProcessState() {
        global::Module1.PerProcessState = default(global::CrtImplementationDetails.Progress.State);
    }

    internal static void ResetNativeState() {
        global::Module1.NativeState = default(global::CrtImplementationDetails.Progress.State);
    }

    internal static void ResetPerAppDomainState() {
        global::Module1.PerAppDomainState = default(global::CrtImplementationDetails.Progress.State);
    }

    internal static void ResetVtablesState() {
        global::Module1.VtablesState = default(global::CrtImplementationDetails.Progress.State);
    }

    /// <summary>
    /// Sets the load message before starting per-process setup, so if that setup throws, Initialize
    /// reports this text as the reason for the failure.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    internal unsafe static void InitializeDefaultAppDomain(global::CrtImplementationDetails.LanguageSupport* e) {
        global::Module1.SetMessage(((pq*)(e)), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        global::Module1.InitializePerProcess();
    }

    /// <summary>
    /// Sets the message for this stage and then registers DomainUnload, so app-domain unload runs
    /// the module teardown.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static void InitializeUninitializer(global::CrtImplementationDetails.LanguageSupport* e) {
        global::Module1.SetMessage(((pq*)(e)), "The C++ module failed to load during registration for the unload events.\n");
        global::Module1.RegisterModuleUninitializer(new global::System.EventHandler(global::Module1.DomainUnload));
    }

    [global::System.Security.SecurityCritical()]
    internal static void RunAppDomainExitCallbacks() {
        global::Module1._app_exit_callback();
    }

    /// <summary>
    /// Runs the process exit callbacks and clears the per-process and native flags. _cexit runs,
    /// and the native startup state returns to its default, only when native startup was done from
    /// the static constructor. Returns 0.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    internal unsafe static int ExitDefaultDomain(void* cookie) {
        global::Module1._exit_callback();
        global::Module1.InitializedPerProcess = false;
        if (global::Module1.InitializedNativeFromCctor) {
            global::Module1._cexit();
            global::Module1.__native_startup_state = default(__enative_startup_state);
            global::Module1.InitializedNativeFromCctor = false;
        }
        global::Module1.InitializedNative = false;
        return 0;
    }

    /// <summary>
    /// Runs the teardown at most once. It returns at once while ManagedInitialized is 0, and
    /// Interlocked.Exchange lets only the first caller that finds UninitializeStarted at 0 go on.
    /// That caller decrements LoadedDomainCount, runs the app-domain exit callbacks, and tears down
    /// the default domain only when the count reaches 0. With two domains loaded, for example, the
    /// count goes from 2 to 1 and the default domain is kept.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success), global::System.Runtime.ConstrainedExecution.PrePrepareMethod()]
    internal static void DomainUnload(object source, global::System.EventArgs arguments) {
        if ((0 != global::Module1.ManagedInitialized)) {
            if ((0 == global::System.Threading.Interlocked.Exchange(ref global::Module1.UninitializeStarted, 1))) {
                // The decrement result is taken before the callbacks run, so the teardown decision
                // uses the count as it was before they ran.
                bool e = (0 == global::System.Threading.Interlocked.Decrement(ref global::Module1.LoadedDomainCount));
                global::Module1.RunAppDomainExitCallbacks();
                if (e) {
                    global::Module1.UninitializeDefaultDomain();
                }
            }
        }
    }

    /// <summary>
    /// Undoes the LoadedDomainCount increment made by Initialize and runs the same exit steps as
    /// DomainUnload. Any exception thrown during these steps is combined with the original load
    /// failure into a nested module load exception.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void Cleanup(global::CrtImplementationDetails.LanguageSupport* e, global::System.Exception innerException) {
        try {
            bool h = (0 == global::System.Threading.Interlocked.Decrement(ref global::Module1.LoadedDomainCount));
            global::Module1.RunAppDomainExitCallbacks();
            if (h) {
                global::Module1.UninitializeDefaultDomain();
            }
        }
        catch ( global::System.Exception s ) {
            global::Module1.ThrowNestedModuleLoadException(innerException, s);
        }
    }

    /// <summary>
    /// Allocates the message handle with no target; SetMessage needs it, and DestroyLanguageSupport
    /// frees it.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    internal unsafe static global::CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(global::CrtImplementationDetails.LanguageSupport* e) {
        global::Module1.AllocMessageHandle(((pq*)(e)));
        return e;
    }

    [global::System.Security.SecurityCritical()]
    internal unsafe static void DestroyLanguageSupport(global::CrtImplementationDetails.LanguageSupport* e) {
        global::Module1.FreeMessageHandle(((pq*)(e)));
    }

    /// <summary>
    /// Counts this load in LoadedDomainCount and then runs the load steps. Any failure undoes the
    /// count and ends in a module load exception that carries the latest stage message.
    /// </summary>
    [global::System.Security.SecurityCritical(), global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void Initialize(global::CrtImplementationDetails.LanguageSupport* e) {
        bool h = false;
        global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            global::Module1.SetMessage(((pq*)(e)), "The C++ module failed to load.\n");
            // The empty try with the increment in its finally forms a constrained region, so the
            // count increment and setting h happen together and a thread abort cannot leave the
            // count raised without h recording it.
            global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try {
            }
            finally {
                global::System.Threading.Interlocked.Increment(ref global::Module1.LoadedDomainCount);
                h = true;
            }

            // Stages such as InitializeDefaultAppDomain replace the message before doing their
            // work, so the message read in the catch reflects the latest stage that set one.
            global::Module1.RunLoadSteps(e);
        }
        catch ( global::System.Exception s ) {
            // Cleanup runs only if the increment happened, which keeps LoadedDomainCount balanced.
            if (h) {
                global::Module1.Cleanup(e, s);
            }
            // Ends in ModuleLoadException with the current message and the original exception. If
            // Cleanup itself failed, the nested exception it throws reaches the caller instead and
            // this line is not reached.
            global::Module1.ThrowModuleLoadException(global::Module1.GetMessage(((pq*)(e))), s);
        }
    }

    /// <summary>
    /// Allocates a handle with no target and stores its raw value in the first slot; SetMessage
    /// later points it at each stage's text.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecuritySafeCritical()]
    internal unsafe static pq* AllocMessageHandle(pq* e) {
        global::System.IntPtr h = ((global::System.IntPtr)(global::System.Runtime.InteropServices.GCHandle.Alloc(((object)(null)))));
        *(((void**)e)) = h.ToPointer();
        return e;
    }

    /// <summary>
    /// Frees the message handle and zeroes the slot; GetMessage must not be called afterwards.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static void FreeMessageHandle(pq* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Free();
        *(((int*)e)) = 0;
    }

    /// <summary>
    /// Points the existing handle at the new message string, so the slot value stays the same
    /// between stages.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static pq* SetMessage(pq* e, string t) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        s.Target = ((object)(t));
        return e;
    }

    /// <summary>
    /// Returns the message string the handle currently targets, or null if none has been set.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal unsafe static string GetMessage(pq* e) {
        global::System.IntPtr h = new global::System.IntPtr(*(((int*)e)));
        global::System.Runtime.InteropServices.GCHandle s = ((global::System.Runtime.InteropServices.GCHandle)(h));
        return ((string)(s.Target));
    }

    /// <summary>
    /// Rebuilds the GCHandle from LockHandle and returns it boxed, or null when no lock handle is
    /// stored.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static global::System.ValueType GetLockHandle() {
        if (global::Module1.LockHandle != null) {
            global::System.IntPtr e = new global::System.IntPtr(global::Module1.LockHandle);
            return ((global::System.ValueType)(global::System.Runtime.InteropServices.GCHandle.FromIntPtr(e)));
        }
        return null;
    }

    /// <summary>
    /// Clears LockHandle and then lets AllocLockHandle store a handle to value.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static void SetLockObject(object value) {
        global::Module1.LockHandle = null;
        global::Module1.AllocLockHandle(value);
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecuritySafeCritical()]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockInitialized() {
        return (global::Module1.GetLockObject() != null);
    }

    /// <summary>
    /// Creates the lock object on first use and starts the count at 0, then adds one. Two
    /// InitializeLock calls therefore leave LockCount at 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal static void AddLockRef() {
        if ((global::Module1.IsLockInitialized() == false)) {
            global::Module1.SetLockObject(new object());
            global::Module1.LockCount = 0;
        }
        global::Module1.LockCount = global::Module1.LockCount + 1;
    }

    /// <summary>
    /// The lock handle is freed when the count falls to exactly 0, so a count of 2 needs two calls
    /// before the lock goes away.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal static void RemoveLockRef() {
        global::Module1.LockCount = global::Module1.LockCount - 1;
        if ((global::Module1.LockCount == 0)) {
            global::Module1.FreeLockHandle();
        }
    }

    /// <summary>
    /// Monitor.Enter on the module lock object; each EnterLock must be matched by ExitLock on the
    /// same thread, as Monitor requires.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal static void EnterLock() {
        global::System.Threading.Monitor.Enter(global::Module1.GetLockObject());
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal static void ExitLock() {
        global::System.Threading.Monitor.Exit(global::Module1.GetLockObject());
    }

    /// <summary>
    /// Enters only when a lock object exists and reports whether it did; false means nothing was
    /// entered.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock() {
        bool e = false;
        if (global::Module1.IsLockInitialized()) {
            global::Module1.EnterLock();
            e = true;
        }
        return e;
    }

    /// <summary>
    /// Exits only when a lock object exists, mirroring TryEnterLock.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock() {
        bool e = false;
        if (global::Module1.IsLockInitialized()) {
            global::Module1.ExitLock();
            e = true;
        }
        return e;
    }

    /// <summary>
    /// Adds a lock reference, creating the lock if needed, and reports whether a lock object now
    /// exists.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitializeLock() {
        global::Module1.AddLockRef();
        return global::Module1.IsLockInitialized();
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal static void ReleaseLock() {
        global::Module1.RemoveLockRef();
    }

    /// <summary>
    /// Appends func to the exit list described by the three pointers. It returns 0 on success, or
    /// -1 when func is null, no lock exists, or memory runs out. The list is kept as encoded begin
    /// and end pointers to 4-byte entries, and the size counts entries. The update happens under
    /// the module lock, and begin and end are written back only after the new entry is stored.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e) {
        delegate*<void> added = null;

        if (func == null) {
            return -1;
        }
        if (global::Module1.TryEnterLock()) {
            try {
                // Both bounds are decoded into raw pointers for the length of the update.
                delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                int usedBytes = (int)((byte*)end - (byte*)begin);
                // Growth starts once the used entries reach capacity: with capacity 32 and 32
                // entries (128 bytes used), 31 < 32 and the block grows.
                if ((*__pexit_list_size - 1) < (uint)(usedBytes >> 2)) {
                    try {
                        // Grows the byte size by its own amount, capped at 2048 extra bytes.
                        // Capacity 32 means 128 bytes growing to 256, while capacity 1024 means
                        // 4096 bytes plus 2048, giving 6144.
                        uint sizeBytes = *__pexit_list_size * 4;
                        uint growBytes = 2048;
                        if (sizeBytes < 2048) {
                            growBytes = sizeBytes;
                        }
                        System.IntPtr newSize = new System.IntPtr((int)(sizeBytes + growBytes));
                        System.IntPtr oldBlock = new System.IntPtr(begin);
                        System.IntPtr newBlock = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(oldBlock, newSize);
                        // ReAllocHGlobal may move the block, so end is rebuilt from the new base
                        // plus the bytes already used before begin is replaced.
                        end = (delegate*<void>*)((byte*)newBlock.ToPointer() + usedBytes);
                        begin = (delegate*<void>*)newBlock.ToPointer();
                        uint count = *__pexit_list_size;
                        uint growCount;
                        // The entry count grows to match the bytes: doubled up to 512 entries,
                        // which is 2048 bytes at 4 bytes each. Capacity 32 becomes 64, and 1024
                        // becomes 1536.
                        if (count <= 512) {
                            growCount = count;
                        } else {
                            growCount = 512;
                        }
                        *__pexit_list_size = count + growCount;
                    } catch (System.OutOfMemoryException) {
                        // If the large growth fails, a minimal growth of 16 bytes, four entries,
                        // is tried. begin and end still hold the old values here, so their
                        // difference is the used byte count.
                        System.IntPtr newSize = new System.IntPtr((int)(*__pexit_list_size * 4 + 16));
                        System.IntPtr oldBlock = new System.IntPtr(begin);
                        System.IntPtr newBlock = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(oldBlock, newSize);
                        end = (delegate*<void>*)((byte*)newBlock.ToPointer() + ((byte*)end - (byte*)begin));
                        begin = (delegate*<void>*)newBlock.ToPointer();
                        *__pexit_list_size += 4;
                    }
                }
                *end = func;
                end = end + 1;
                // added records success. The outer catch takes an OutOfMemoryException from the
                // fallback growth, leaving added null, so the method returns -1 and the stored
                // encoded bounds keep their old values.
                added = func;
                *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
            } catch (System.OutOfMemoryException) {
            } finally {
                // Releases the lock on every path out of the try, including exceptions other than
                // OutOfMemoryException.
                global::Module1.TryExitLock();
            }
            if (added != null) {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// Sets up the managed exit list with a 128-byte block, room for 32 entries of 4 bytes, and
    /// with begin equal to end, meaning empty. Returns 1 on success and 0 when InitializeLock
    /// reports no lock, in which case no block is allocated. Each call also adds one lock
    /// reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static int _initatexit_m() {
        int result = 0;
        if (global::Module1.InitializeLock()) {
            System.IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128 /* 0x80 */);
            // Stored in encoded form because _atexit_helper decodes both bounds before use.
            global::Module1.__onexitbegin_m = (delegate*<void>*)EncodePointer(block.ToPointer());
            global::Module1.__onexitend_m = global::Module1.__onexitbegin_m;
            global::Module1.__exit_list_size = 0x20;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the per-app-domain list kept in the fields at the top of the class: a
    /// 128-byte block, capacity 32, begin equal to end.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static int _initatexit_app_domain() {
        if (global::Module1.InitializeLock()) {
            System.IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128 /* 0x80 */);
            global::Module1.__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            global::Module1.__onexitend_app_domain = global::Module1.__onexitbegin_app_domain;
            global::Module1.__exit_list_size_app_domain = 0x20;
        }
        return 1;
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static global::System.ModuleHandle GetThisModuleHandle() {
        return typeof(global::CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the numeric value of methodToken as a metadata method token, resolves it in this
    /// module and returns the native entry point of the resolved method. A token that does not
    /// resolve makes ResolveMethodHandle throw.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute(), global::System.Security.SecurityCritical()]
    internal unsafe static delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken) {
        global::System.IntPtr h = global::System.IntPtr.Zero;
        global::System.ModuleHandle s = global::Module1.GetThisModuleHandle();
        global::System.RuntimeMethodHandle rmh = s.ResolveMethodHandle((int)(void*)methodToken);
        h = rmh.GetFunctionPointer();
        return ((delegate*<void*>)(h.ToPointer()));
    }

}
