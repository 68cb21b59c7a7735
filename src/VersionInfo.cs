/*
 * Wraps a native record of three integer version components. Each getter and setter makes its own
 * native call, so nothing is cached on the managed side. An instance is created empty through the
 * parameterless constructor or wrapped around a pointer returned by native code, and the ownership
 * flag decides whether Dispose deletes the record.
 */
namespace IOFormat
{
  using System;
  using System.Runtime.InteropServices;

  public class VersionInfo : IDisposable {
    /// <summary>
    /// Handle to the native record, replaced by a zero handle once Dispose has run.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public VersionInfo(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(VersionInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public static HandleRef swigRelease(VersionInfo obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~VersionInfo() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs under the lock, and only the first call that finds a non-zero handle deletes the
    /// record, and only when this wrapper owns it.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ViewIOPINVOKE.delete_VersionInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The setter writes straight into the native record, and any pending native error is rethrown
    /// after the write.
    /// </summary>
    public int major {
      set {
        ViewIOPINVOKE.VersionInfo_major_set(swigCPtr, value);
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ViewIOPINVOKE.VersionInfo_major_get(swigCPtr);
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int minor {
      set {
        ViewIOPINVOKE.VersionInfo_minor_set(swigCPtr, value);
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ViewIOPINVOKE.VersionInfo_minor_get(swigCPtr);
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int patch {
      set {
        ViewIOPINVOKE.VersionInfo_patch_set(swigCPtr, value);
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ViewIOPINVOKE.VersionInfo_patch_get(swigCPtr);
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a new native record and takes ownership of it. The pending-error check runs only
    /// after the chained constructor has already stored the pointer.
    /// </summary>
    public VersionInfo() : this(ViewIOPINVOKE.new_VersionInfo(), true) {
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
