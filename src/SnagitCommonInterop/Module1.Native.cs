internal partial class Module1 {

    // CMessageCenter, CPurchaseDialog and CRegistrationDialog: the window and view-model gcroots start empty.
    internal unsafe static global::SnagitCommonInterop.CMessageCenter* ConstructMessageCenter(global::SnagitCommonInterop.CMessageCenter* e) {
        // Offset 4 skips the vtable slot at +0 to reach the window root, and the view-model root
        // follows at +8, so all three dialog objects share this 12-byte layout.
        global::Module1.InitWindowRoot(((global::msclr.cd*)(((byte*)(e)) + 4)), null);
        global::Module1.InitMessageCenterViewModelRoot(((global::msclr.ce*)(((byte*)(e)) + 8)), null);
        // Returning e lets the caller use the object straight after construction, as a C++
        // constructor returns this.
        return e;
    }

    internal unsafe static global::SnagitCommonInterop.CPurchaseDialog* ConstructPurchaseDialog(global::SnagitCommonInterop.CPurchaseDialog* e) {
        global::Module1.InitWindowRoot(((global::msclr.cd*)(((byte*)(e)) + 4)), null);
        // Only the view-model root's type differs from the message center's.
        global::Module1.InitPurchaseDialogViewModelRoot(((global::msclr.cw*)(((byte*)(e)) + 8)), null);
        return e;
    }

    internal unsafe static global::SnagitCommonInterop.CRegistrationDialog* ConstructRegistrationDialog(global::SnagitCommonInterop.CRegistrationDialog* e) {
        global::Module1.InitWindowRoot(((global::msclr.cd*)(((byte*)(e)) + 4)), null);
        global::Module1.InitRegistrationDialogViewModelRoot(((global::msclr.cz*)(((byte*)(e)) + 8)), null);
        return e;
    }

    internal unsafe static global::CUnmanagedShowVideoWindow* InitUnmanagedVideoWindow(global::CUnmanagedShowVideoWindow* e, global::ATL.CStringW* videoLink) {
        // Twelve bytes is the size of CManagedShowVideoWindow. s turns true only once
        // InitManagedVideoWindow returns, so if it throws, the finally block frees h, the
        // exception goes on and m_pVideoWindow is left unset.
        global::CManagedShowVideoWindow* h = ((global::CManagedShowVideoWindow*)(global::Module1.@new(12)));
        bool s = false;
        global::CManagedShowVideoWindow* t;
        try {
            if (h != null) {
                t = global::Module1.InitManagedVideoWindow(h, videoLink);
            }
            else {
                // A null allocation leaves m_pVideoWindow null.
                t = null;
            }
            s = true;
        } finally {
            if ((s == false)) {
                global::Module1.delete(((void*)(h)));
            }
        }
        e->m_pVideoWindow = t;
        return e;
    }

    internal unsafe static global::CManagedShowVideoWindow* InitManagedVideoWindow(global::CManagedShowVideoWindow* e, global::ATL.CStringW* videoLink) {
        global::Module1.AllocDelegateProxyHandle(((ec*)(((byte*)(e)) + 4)));
        // The video root at +8 takes a new ShowVideoWindow built from the host's link, which
        // MarshalString copies into a managed string.
        global::Module1.InitVideoWindowRoot(((global::msclr.eb*)(((byte*)(e)) + 8)), new global::SnagitCommonDotNet.ShowVideoWindow(global::Module1.MarshalString(videoLink)));
        return e;
    }

    // CManagedShowVideoWindow's destructor: members in reverse order.
    internal unsafe static void DestroyManagedVideoWindow(global::CManagedShowVideoWindow* e) {
        // The video root at +8 goes first, the reverse of InitManagedVideoWindow's order.
        global::Module1.FreeVideoWindowHandle(((ed*)(((byte*)(e)) + 8)));
        global::Module1.FreeDelegateProxyHandle(((ec*)(((byte*)(e)) + 4)));
    }
}
