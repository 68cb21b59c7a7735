/*
 * Static entry points here write either an image stack or a multi-image view to outputs named by a
 * path or URI pattern. Each passes the view's native handle and the pattern to its own native
 * function, then rethrows any pending native error. Nothing is returned, so a failure shows only
 * as an exception. The instance members manage the lifetime of one native object in the same way
 * as the other wrappers in this namespace.
 */
namespace IOFormat
{
  using System;
  using System.Runtime.InteropServices;

  public class StackWriter : IDisposable {
    /// <summary>
    /// Becomes a zero handle after disposal. HandleRef keeps this wrapper alive for the duration of
    /// each native call that receives it.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public StackWriter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(StackWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Copies the handle before Dispose zeroes it, and clears ownership so Dispose detaches instead
    /// of deleting. Throws if the wrapper does not own the object.
    /// </summary>
    public static HandleRef swigRelease(StackWriter obj) {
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

    ~StackWriter() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock and the zero-handle check together mean that repeated calls and the finalizer
    /// delete the native object at most once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ViewIOPINVOKE.delete_StackWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Pattern writers accept either a multi-image view or a single stack view, and getCPtr turns
    /// each into the handle passed to native code.
    /// </summary>
    public static void WriteFromPattern(IOLink.MultiImageView multi, string outputFilePathPattern) {
      ViewIOPINVOKE.StackWriter_WriteFromPattern__SWIG_0(IOLink.MultiImageView.getCPtr(multi), outputFilePathPattern);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    public static void WriteFromPattern(IOLink.ImageView stack, string outputFilePathPattern) {
      ViewIOPINVOKE.StackWriter_WriteFromPattern__SWIG_1(IOLink.ImageView.getCPtr(stack), outputFilePathPattern);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The URI variants add an optional GeneralOptions argument, giving four overloads, each with
    /// its own native entry point.
    /// </summary>
    public static void WriteFromUriPattern(IOLink.MultiImageView multi, string outputUriPattern, GeneralOptions options) {
      ViewIOPINVOKE.StackWriter_WriteFromUriPattern__SWIG_0(IOLink.MultiImageView.getCPtr(multi), outputUriPattern, GeneralOptions.getCPtr(options));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    public static void WriteFromUriPattern(IOLink.MultiImageView multi, string outputUriPattern) {
      ViewIOPINVOKE.StackWriter_WriteFromUriPattern__SWIG_1(IOLink.MultiImageView.getCPtr(multi), outputUriPattern);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    public static void WriteFromUriPattern(IOLink.ImageView stack, string outputUriPattern, GeneralOptions options) {
      ViewIOPINVOKE.StackWriter_WriteFromUriPattern__SWIG_2(IOLink.ImageView.getCPtr(stack), outputUriPattern, GeneralOptions.getCPtr(options));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    public static void WriteFromUriPattern(IOLink.ImageView stack, string outputUriPattern) {
      ViewIOPINVOKE.StackWriter_WriteFromUriPattern__SWIG_3(IOLink.ImageView.getCPtr(stack), outputUriPattern);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
