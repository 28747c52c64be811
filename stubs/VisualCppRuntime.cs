// Stand-in for the Visual C++ libraries that the SnagitCommonInterop module was linked with:
// the C++ runtime's startup code (msvcrt/mstartup), ATL, MFC, msclr and the STL, and the
// Win32 types they use. Native objects are opaque structs; only what Module1.cs calls is here.
using System;

internal struct HWND__ { }
internal struct HINSTANCE__ { }
internal struct HKEY__ { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _EXCEPTION_POINTERS { }
internal struct tagVARIANT { }
internal struct _GUID { }
internal struct CArchive { }
internal struct CDumpContext { }
internal struct PostDllMain { }
internal struct PostRawDllMain { }

// gcroot<T>: one GCHandle slot.
internal struct cf { }  // gcroot<Window^>
internal struct cg { }  // gcroot<MessageCenterViewModel^>
internal struct cx { }  // gcroot<PurchaseDialogViewModel^>
internal struct da { }  // gcroot<RegistrationDialogViewModel^>
internal struct ec { }  // gcroot<delegate_proxy_type^>
internal struct ed { }  // gcroot<ShowVideoWindow^>
internal struct pq { }  // gcroot<String^>, the load-error message

internal enum __enative_startup_state {
    __uninitialized,
    __initializing,
    __initialized
}

namespace ATL {
    // CStringW and its base CSimpleStringT: one pointer to the characters.
    internal struct CStringW { }
    internal struct CSimpleStringT { }
    internal struct CComCriticalSection { }
    internal struct CComBSTR { }
    internal struct CComVariant { }
    internal struct CFileTimeSpan { }
    internal struct CAtlReleaseManagedClassFactories { }
    internal struct CRegKey { }

    internal unsafe struct CHandle {
        internal void* m_h;
    }
}

namespace std {
    internal struct _Exception_ptr { }
    internal struct _Iterator_base12 { }
    internal struct _Container_base12 { }
    internal struct cc { }
}

// auto_gcroot<T>: a gcroot that disposes the object it lets go of.
namespace msclr {
    internal struct cd { }  // auto_gcroot<Window^>
    internal struct ce { }  // auto_gcroot<MessageCenterViewModel^>
    internal struct cw { }  // auto_gcroot<PurchaseDialogViewModel^>
    internal struct cz { }  // auto_gcroot<RegistrationDialogViewModel^>
    internal struct eb { }  // auto_gcroot<ShowVideoWindow^>
}

namespace msclr.interop.details {
    internal struct dh { }  // char_buffer<char>
}

namespace msclr.delegate_map.@internal {
    internal struct ea { }  // delegate_proxy_factory<CManagedShowVideoWindow>
}

namespace CrtImplementationDetails {
    internal class Progress {
        internal enum State {
            Uninitialized,
            Started,
            Completed
        }
    }

    internal class ModuleLoadException : Exception {
        internal ModuleLoadException(string message) : base(message) {
        }

        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
        }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) {
            this.NestedException = nestedException;
        }

        internal Exception NestedException { get; }
    }

    internal sealed class ModuleUninitializer {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// In this stub, handlers join DomainUnload directly, so they run oldest first. The C++
        /// runtime's uninitializer keeps them on a stack and runs them newest first.
        /// </summary>
        internal void AddHandler(EventHandler handler) {
            AppDomain.CurrentDomain.DomainUnload += handler;
        }
    }

    internal struct LanguageSupport { }

    internal class ThisModule { }
}

internal partial class Module1 {
    // The C++ runtime's startup state: the count of domains the module is loaded in, the
    // default-domain flags, the native startup state and the DllMain reasons (uint.MaxValue
    // while unset), the process exit list.
    internal static int LoadedDomainCount;
    internal static bool InitializedPerProcess;
    internal static bool StartupFlag;
    internal static bool InitializedNative;
    internal static bool InitializedNativeFromCctor;
    internal static __enative_startup_state __native_startup_state;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal unsafe static delegate*<void>* __onexitbegin_m;
    internal unsafe static delegate*<void>* __onexitend_m;
    internal static uint __exit_list_size;

    // ATL's CStringW keeps its header (string manager, length, allocated length, references)
    // just before its characters; x86 layout, as the host lays it out.
    internal unsafe static int GetStringLength(global::ATL.CSimpleStringT* e) {
        return *(((int*)(global::Module1.GetStringBuffer(e))) - 3);
    }

    internal unsafe static char* GetStringBuffer(global::ATL.CSimpleStringT* e) {
        return *(((char**)e));
    }

    internal unsafe static int _atexit_m(delegate*<void> func) {
        fixed (uint* size = &global::Module1.__exit_list_size)
        fixed (delegate*<void>** end = &global::Module1.__onexitend_m)
        fixed (delegate*<void>** begin = &global::Module1.__onexitbegin_m) {
            return global::Module1._atexit_helper(func, size, end, begin);
        }
    }

    internal unsafe static void _exit_callback() {
        global::Module1.RunExitList(global::Module1.__onexitbegin_m, global::Module1.__onexitend_m);
        global::Module1.__onexitbegin_m = null;
        global::Module1.__onexitend_m = null;
    }

    internal unsafe static void _app_exit_callback() {
        global::Module1.RunExitList(global::Module1.__onexitbegin_app_domain, global::Module1.__onexitend_app_domain);
        global::Module1.__onexitbegin_app_domain = null;
        global::Module1.__onexitend_app_domain = null;
    }

    // Runs an exit list, newest first, then frees it and drops its reference on the lock.
    internal unsafe static void RunExitList(delegate*<void>* encodedBegin, delegate*<void>* encodedEnd) {
        if (encodedBegin == null) {
            return;
        }
        delegate*<void>* begin = (delegate*<void>*)global::Module1.DecodePointer(encodedBegin);
        delegate*<void>* end = (delegate*<void>*)global::Module1.DecodePointer(encodedEnd);
        while (--end >= begin) {
            if (*end != null) {
                (*end)();
            }
        }
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(new global::System.IntPtr(begin));
        global::Module1.ReleaseLock();
    }

    internal unsafe static void AllocLockHandle(object value) {
        global::System.IntPtr h = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(value));
        global::Module1.LockHandle = h.ToPointer();
    }

    internal static object GetLockObject() {
        global::System.ValueType h = global::Module1.GetLockHandle();
        return h == null ? null : ((global::System.Runtime.InteropServices.GCHandle)(h)).Target;
    }

    internal unsafe static void FreeLockHandle() {
        ((global::System.Runtime.InteropServices.GCHandle)(global::Module1.GetLockHandle())).Free();
        global::Module1.LockHandle = null;
    }

    // The load steps, in order: the default domain's, the application domain's exit list,
    // then the unload handler.
    internal unsafe static void RunLoadSteps(global::CrtImplementationDetails.LanguageSupport* e) {
        global::Module1.IsDefaultDomain = global::System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (global::Module1.IsDefaultDomain && global::Module1.IsInitializationRequired()) {
            global::Module1.InitializeDefaultAppDomain(e);
        }
        global::Module1._initatexit_app_domain();
        global::Module1.ManagedInitialized = 1;
        global::Module1.InitializeUninitializer(e);
    }

    internal static void InitializePerProcess() {
        global::Module1._initatexit_m();
        global::Module1.InitializedPerProcess = true;
    }

    internal unsafe static void UninitializeDefaultDomain() {
        global::Module1.ExitDefaultDomain(null);
    }

    // The module has per-process work (its process exit list) and, as a C# assembly, no
    // native initialisers of its own.
    internal static bool HasPerProcess() {
        return true;
    }

    internal static bool HasNative() {
        return false;
    }

    // The class-factory object's exit callback: this module registers no class factory, so
    // the object holds none to release.
    internal static void TermReleaseClassFactories() {
    }
}
