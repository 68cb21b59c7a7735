/*
 * Static queries ask the native library for its version, both as a structured VersionInfo and as
 * strings, and check compatibility against a given VersionInfo or with no argument. Every query
 * rethrows any native error after its call. The instance members only manage the lifetime of a
 * native Versioning object.
 */
namespace IOFormat
{
  using System;
  using System.Runtime.InteropServices;

  public class Versioning : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public Versioning(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Versioning obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public static HandleRef swigRelease(Versioning obj) {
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

    ~Versioning() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes the native object at most once, under the lock and only when this wrapper owns it.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ViewIOPINVOKE.delete_Versioning(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The returned VersionInfo is built with ownership set to true, so disposing it releases the
    /// native record.
    /// </summary>
    public static VersionInfo Version() {
      VersionInfo ret = new VersionInfo(ViewIOPINVOKE.Versioning_Version(), true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string VersionString() {
      string ret = ViewIOPINVOKE.Versioning_VersionString();
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string Sha() {
      string ret = ViewIOPINVOKE.Versioning_Sha();
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null version is passed as a zero handle, because VersionInfo.getCPtr maps null that way
    /// instead of throwing.
    /// </summary>
    public static bool CheckCompatibility(VersionInfo version) {
      bool ret = ViewIOPINVOKE.Versioning_CheckCompatibility__SWIG_0(VersionInfo.getCPtr(version));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool CheckCompatibility() {
      bool ret = ViewIOPINVOKE.Versioning_CheckCompatibility__SWIG_1();
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates and owns a native instance; none of the static queries above use it.
    /// </summary>
    public Versioning() : this(ViewIOPINVOKE.new_Versioning(), true) {
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
