using System.Runtime.InteropServices;

namespace SnagitCommonInterop {
    // What the host holds.
    internal struct IMessageCenter { }
    internal struct IPurchaseDialog { }
    internal struct IRegistrationDialog { }

    // The host's controller, handed in to InitMessageCenter.
    internal struct IMessageCenterController { }

    // +0 the vtable slot, +4 the gcroot of the window, +8 the gcroot of the view model.
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CMessageCenter { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CPurchaseDialog { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CRegistrationDialog { }

    // The host's data blocks (x86): CStringW fields are one pointer, flags one byte.
    // +0 title, +4 buy text, +8 buy price, +12 registered, +16 days left, +20 days in trial,
    // +24 capture count, +28 Fuse video, +32 overview, +36 Google Drive video, +40 expired text,
    // +44 tutorial, +48 survey.
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    internal struct MessageCenterData { }

    // +0 price, +4 upgrade available, +5 hide price, +6 hide contact info, +8 store link,
    // +12 purchase link, +16 upgrade link, +20 reseller phone 1, +24 reseller phone 2, +28 web page.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct PurchaseDialogData { }

    // +0 title, +4 can register, +8 registration link, +12 newsletter link, +16 privacy policy link.
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct RegistrationDialogData { }
}

// +0 the delegate map (its +4 the gcroot of the delegate proxy), +8 the gcroot of the ShowVideoWindow.
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct CManagedShowVideoWindow {
    internal sealed class delegate_proxy_type {
        internal CManagedShowVideoWindow* m_p_native_target;

        internal delegate_proxy_type(CManagedShowVideoWindow* pNativeTarget) {
            this.m_p_native_target = pNativeTarget;
        }
    }
}

internal unsafe struct CUnmanagedShowVideoWindow {
    internal CManagedShowVideoWindow* m_pVideoWindow;
}

internal unsafe class ManagedMessageCenterController : global::SnagitCommonDotNet.IMessageCenterController {
    internal global::SnagitCommonInterop.IMessageCenterController* m_pMessageCenterController;

    internal ManagedMessageCenterController(global::SnagitCommonInterop.IMessageCenterController* pMessageCenterController) {
        this.m_pMessageCenterController = pMessageCenterController;
    }
}
