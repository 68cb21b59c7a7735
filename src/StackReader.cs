/*
 * Static entry points here load image stacks through a native library. Each one forwards its
 * arguments over P/Invoke to a matching native function, wraps any non-zero pointer it gets back
 * in an owning IOLink.ImageView, and rethrows any error the native side left pending as a managed
 * exception. The overloads that take only a URI array take the count from the array's length and
 * hand off to the explicit-count versions further down. The instance part of the class only
 * manages the lifetime of one native object: the constructor stores the pointer and whether this
 * wrapper owns it, and Dispose or the finalizer deletes it at most once.
 */
namespace IOFormat
{
  using System;
  using System.Runtime.InteropServices;

  public class StackReader : IDisposable {
    /// <summary>
    /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until any
    /// platform call that receives it has returned, so the finalizer cannot delete the native
    /// object in the middle of a call. It is reset to a zero handle once disposed.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper is responsible for deleting the native object. Dispose clears it
    /// before deleting, and swigRelease clears it when ownership passes to the caller.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing native pointer. Pass cMemoryOwn as true only if this wrapper should delete
    /// the object on disposal, and false for a pointer that something else owns.
    /// </summary>
    public StackReader(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the raw handle for passing to native calls. A null wrapper maps to a zero handle
    /// rather than throwing.
    /// </summary>
    public static HandleRef getCPtr(StackReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands native ownership to the caller. The handle is copied before Dispose runs, because
    /// Dispose replaces swigCPtr with a zero handle, and the owning flag is cleared first so
    /// Dispose detaches without deleting. Throws if this wrapper does not own the object, and
    /// returns a zero handle for a null argument.
    /// </summary>
    public static HandleRef swigRelease(StackReader obj) {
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

    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization; it takes the
    /// same cleanup path.
    /// </summary>
    ~StackReader() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock serialises a Dispose call against the finalizer or another thread. The zero-handle
    /// check turns every call after a completed first one into a no-op. The disposing argument does
    /// not change what happens.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // A non-owning wrapper only forgets its pointer; the native object stays alive for
          // whoever owns it.
          if (swigCMemOwn) {
            // Cleared before the native delete. If that delete throws, swigCPtr is not yet reset,
            // but a second Dispose then sees the flag false and does not delete again.
            swigCMemOwn = false;
            ViewIOPINVOKE.delete_StackReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Convenience overload whose count is the array length: three URIs send count 3, and an empty
    /// array sends 0. A null array throws NullReferenceException here, before any native call. The
    /// seven other array-only overloads below derive the count the same way.
    /// </summary>
    public static IOLink.ImageView OpenImageFromUriList(string[] listUri, IOLink.ImageDimension newDim, GeneralOptions options) {
            return OpenImageFromUriList(listUri, (uint)listUri.Length, newDim, options);
        }

        public static IOLink.ImageView OpenImageFromUriList(string[] listUri, GeneralOptions options) {
            return OpenImageFromUriList(listUri, (uint)listUri.Length, options);
        }

        public static IOLink.ImageView OpenImageFromUriList(string[] listUri, IOLink.ImageDimension newDim) {
            return OpenImageFromUriList(listUri, (uint)listUri.Length, newDim);
        }

        public static IOLink.ImageView OpenImageFromUriList(string[] listUri) {
            return OpenImageFromUriList(listUri, (uint)listUri.Length);
        }

        /// <summary>
        /// Uses the same length-derived count as the Open overloads above, but calls the
        /// explicit-count Read overloads.
        /// </summary>
        public static IOLink.ImageView ReadImageFromUriList(string[] listUri, IOLink.ImageDimension newDim, GeneralOptions options) {
            return ReadImageFromUriList(listUri, (uint)listUri.Length, newDim, options);
        }

        public static IOLink.ImageView ReadImageFromUriList(string[] listUri, GeneralOptions options) {
            return ReadImageFromUriList(listUri, (uint)listUri.Length, options);
        }

        public static IOLink.ImageView ReadImageFromUriList(string[] listUri, IOLink.ImageDimension newDim) {
            return ReadImageFromUriList(listUri, (uint)listUri.Length, newDim);
        }

        public static IOLink.ImageView ReadImageFromUriList(string[] listUri) {
            return ReadImageFromUriList(listUri, (uint)listUri.Length);
        }

    /// <summary>
    /// The dimension enum is passed as its integer value. A zero pointer from native code becomes
    /// null, so callers must check the result. A non-zero pointer is wrapped with ownership set to
    /// true.
    /// </summary>
    public static IOLink.ImageView OpenImageFromPattern(string pattern, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromPattern__SWIG_0(pattern, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      // An exception recorded during the native call is rethrown here, after the call has
      // returned.
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Omits the dimension and calls a separate native entry point that receives only the pattern.
    /// </summary>
    public static IOLink.ImageView OpenImageFromPattern(string pattern) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromPattern__SWIG_1(pattern);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The Read variants mirror the Open ones argument for argument but call different native
    /// functions. The null-on-zero and ownership handling of the result is the same.
    /// </summary>
    public static IOLink.ImageView ReadImageFromPattern(string pattern, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromPattern__SWIG_0(pattern, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromPattern(string pattern) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromPattern__SWIG_1(pattern);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes the path of a file instead of a pattern. The string goes to native code as given, with
    /// no existence check on this side.
    /// </summary>
    public static IOLink.ImageView OpenImageFromListFile(string filePath, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromListFile__SWIG_0(filePath, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView OpenImageFromListFile(string filePath) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromListFile__SWIG_1(filePath);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromListFile(string filePath, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromListFile__SWIG_0(filePath, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromListFile(string filePath) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromListFile__SWIG_1(filePath);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The array-only overloads delegate to this explicit-count overload. count is forwarded as
    /// given and is not compared with listUri.Length here, so a caller passing its own count
    /// decides how many entries the native side is told about.
    /// </summary>
    public static IOLink.ImageView OpenImageFromUriList(string[] listUri, uint count, IOLink.ImageDimension newDim, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriList__SWIG_0(listUri, count, (int)newDim, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView OpenImageFromUriList(string[] listUri, uint count, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriList__SWIG_1(listUri, count, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Options without a dimension: GeneralOptions.getCPtr turns the options wrapper into the
    /// handle the native call takes.
    /// </summary>
    public static IOLink.ImageView OpenImageFromUriList(string[] listUri, uint count, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriList__SWIG_2(listUri, count, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView OpenImageFromUriList(string[] listUri, uint count) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriList__SWIG_3(listUri, count);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The URI-pattern loaders have four overloads, one for each combination of optional dimension
    /// and options, and each is bound to its own native entry point.
    /// </summary>
    public static IOLink.ImageView OpenImageFromUriPattern(string pattern, IOLink.ImageDimension newDim, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriPattern__SWIG_0(pattern, (int)newDim, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView OpenImageFromUriPattern(string pattern, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriPattern__SWIG_1(pattern, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView OpenImageFromUriPattern(string pattern, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriPattern__SWIG_2(pattern, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView OpenImageFromUriPattern(string pattern) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_OpenImageFromUriPattern__SWIG_3(pattern);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Read counterpart of the explicit-count URI list loader, taking the same arguments and
    /// handling the result the same way.
    /// </summary>
    public static IOLink.ImageView ReadImageFromUriList(string[] listUri, uint count, IOLink.ImageDimension newDim, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriList__SWIG_0(listUri, count, (int)newDim, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromUriList(string[] listUri, uint count, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriList__SWIG_1(listUri, count, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromUriList(string[] listUri, uint count, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriList__SWIG_2(listUri, count, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromUriList(string[] listUri, uint count) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriList__SWIG_3(listUri, count);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Read counterpart of the URI-pattern loaders, again with one native function per combination
    /// of optional dimension and options.
    /// </summary>
    public static IOLink.ImageView ReadImageFromUriPattern(string pattern, IOLink.ImageDimension newDim, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriPattern__SWIG_0(pattern, (int)newDim, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromUriPattern(string pattern, IOLink.ImageDimension newDim) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriPattern__SWIG_1(pattern, (int)newDim);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromUriPattern(string pattern, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriPattern__SWIG_2(pattern, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static IOLink.ImageView ReadImageFromUriPattern(string pattern) {
      IntPtr cPtr = ViewIOPINVOKE.StackReader_ReadImageFromUriPattern__SWIG_3(pattern);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
