/*
 * Ties the lifetime of a native pointer to a managed object. The constructors create or adopt a
 * handle, and Dispose or the finalizer passes it to the supplied delete callback. IsActive stops a
 * handle from being deleted twice, and bNeedsDisposal marks adopted pointers that must not be
 * deleted. SetHandle releases the old handle before taking a new one that it owns.
 */
using System;
using System.Runtime.InteropServices;

namespace Vigil.PInvoke;

public abstract class AbstractNativeObjectWrapper : IDisposable {
    protected HandleRef m_oNativeHandle;
    
    private readonly Action<HandleRef> ObjDel;
        
    private bool IsActive = true;
    private bool bNeedsDisposal = true;
    
    public AbstractNativeObjectWrapper() {
        this.m_oNativeHandle = new(null, IntPtr.Zero);
    }
        
    public AbstractNativeObjectWrapper(Func<IntPtr> ObjNew, Action<HandleRef> ObjDel) {
        this.ObjDel = ObjDel;
        if (ObjNew is not null) {
            this.m_oNativeHandle = new(this, ObjNew());
        }
    }

    /// <summary>
    /// A zero ptr makes the wrapper create and own a new object through ObjNew. Otherwise ptr is
    /// adopted and deleted only when bNeedsDisposal is true.
    /// </summary>
    public AbstractNativeObjectWrapper(IntPtr ptr, Func<IntPtr> ObjNew, Action<HandleRef> ObjDel, bool bNeedsDisposal = false) {
        this.ObjDel = ObjDel;
        if (ptr == IntPtr.Zero) {
            this.bNeedsDisposal = true;
            this.m_oNativeHandle = new(this, ObjNew());
        } else {
            this.bNeedsDisposal = bNeedsDisposal;
            this.m_oNativeHandle = new(this, ptr);
        }
    }

    public HandleRef GetHandle() => this.m_oNativeHandle;
    public void SetHandle(HandleRef handle) {
        lock (this) {
            this.DisposeHandle();
            this.m_oNativeHandle = handle;
            this.bNeedsDisposal = true;
            this.IsActive = true;
        }
    }

    // This method is needed to prevent a memory leak
    ~AbstractNativeObjectWrapper() => this.Dispose(false);
    
    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected void DisposeHandle() {
        if (this.m_oNativeHandle.Handle != IntPtr.Zero) {
            if (this.IsActive) {
                this.IsActive = false;
                if (this.ObjDel is not null && this.bNeedsDisposal) {
                    this.ObjDel(this.m_oNativeHandle);
                }
            }
            // The handle is cleared even when deletion was skipped, so later disposals see
            // IntPtr.Zero and do nothing.
            this.m_oNativeHandle = new(null, IntPtr.Zero);
        }
    }
    
    protected virtual void Dispose(bool disposing) {
        lock (this) {
            this.DisposeHandle();
        }
    }
}
