/*
 * Exposes static entry points that open, read and write views and images by forwarding each call
 * to a matching native entry in ViewIOPINVOKE. Wrapper arguments such as View, Uri, DataAccess,
 * StreamAccess, RandomAccess and GeneralOptions are reduced to native handles with their getCPtr
 * methods, while strings pass straight through. After each native call the pending-exception slot
 * in ViewIOPINVOKE is checked, and an error recorded there is rethrown on the managed side.
 * Returned native pointers become View, ImageView, Writer or VersionInfo wrappers, or null when
 * the pointer is zero.
 */
namespace IOFormat {
  using System;

  /// <summary>
  /// Has no fields of its own; the only state its members touch is the pending-exception slot in
  /// ViewIOPINVOKE, which is checked right after each native call and before any result is
  /// returned.
  /// </summary>
  public class ViewIO {
    /// <summary>
    /// Hands the native boolean back unchanged, so a false result is not turned into an exception;
    /// only an error left in the pending slot throws.
    /// </summary>
    public static bool Init() {
      bool ret = ViewIOPINVOKE.Init();
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Only the path string crosses to the native side here; no format or options are supplied.
    /// </summary>
    public static IOLink.View OpenView(string pathFile) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_0(pathFile);
      // The wrapper is built before the pending check, so if an error is pending the new wrapper
      // is dropped and the exception is thrown instead. If the pointer is zero and nothing is
      // pending, the caller gets null and must test for it. The true passed to the constructor
      // differs from the false used by IOFORMAT_VERSION.
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same flow as the path-only overload, with the format string forwarded unchanged to its own
    /// native entry.
    /// </summary>
    public static IOLink.View OpenView(string path, string format) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_1(path, format);
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The Uri wrapper is reduced to its native handle by IOLink.Uri.getCPtr; the managed Uri
    /// object itself is not kept after the call.
    /// </summary>
    public static IOLink.View OpenView(IOLink.Uri uri) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_2(IOLink.Uri.getCPtr(uri));
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes the URI as a plain string rather than an IOLink.Uri and passes the options object's
    /// native handle alongside it.
    /// </summary>
    public static IOLink.View OpenViewFromUri(string uri, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenViewFromUri__SWIG_0(uri, GeneralOptions.getCPtr(options));
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Maps to its own native entry rather than calling the options overload with a default value.
    /// </summary>
    public static IOLink.View OpenViewFromUri(string uri) {
      IntPtr cPtr = ViewIOPINVOKE.OpenViewFromUri__SWIG_1(uri);
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Pairs a Uri handle with a format string; a zero pointer becomes null and a pending native
    /// error becomes a thrown exception.
    /// </summary>
    public static IOLink.View OpenView(IOLink.Uri uri, string format) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_3(IOLink.Uri.getCPtr(uri), format);
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// URI string, format and options handle all go to a single native call.
    /// </summary>
    public static IOLink.View OpenViewFromUri(string uri, string format, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenViewFromUri__SWIG_2(uri, format, GeneralOptions.getCPtr(options));
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// String-URI variant with a format but no options object.
    /// </summary>
    public static IOLink.View OpenViewFromUri(string uri, string format) {
      IntPtr cPtr = ViewIOPINVOKE.OpenViewFromUri__SWIG_3(uri, format);
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Produces an ImageView rather than a View, with the same zero-to-null rule and
    /// pending-exception check.
    /// </summary>
    public static IOLink.ImageView ReadImageFromUri(string uri, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.ReadImageFromUri__SWIG_0(uri, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Options-free variant; only the URI string reaches the native call.
    /// </summary>
    public static IOLink.ImageView ReadImageFromUri(string uri) {
      IntPtr cPtr = ViewIOPINVOKE.ReadImageFromUri__SWIG_1(uri);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reads from a DataAccess object instead of a path; only its native handle and the format
    /// string are passed.
    /// </summary>
    public static IOLink.View OpenView(IOLink.DataAccess storage, string format) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_4(IOLink.DataAccess.getCPtr(storage), format);
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a Writer for the view instead of writing at once; a zero native pointer yields null.
    /// </summary>
    public static IOLink.Writer OpenWriter(IOLink.View view, string pathFile) {
      IntPtr cPtr = ViewIOPINVOKE.OpenWriter__SWIG_0(IOLink.View.getCPtr(view), pathFile);
      IOLink.Writer ret = (cPtr == IntPtr.Zero) ? null : new IOLink.Writer(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the view and destination as native handles, with the format string forwarded as is.
    /// </summary>
    public static IOLink.Writer OpenWriter(IOLink.View view, IOLink.DataAccess dst, string format) {
      IntPtr cPtr = ViewIOPINVOKE.OpenWriter__SWIG_1(IOLink.View.getCPtr(view), IOLink.DataAccess.getCPtr(dst), format);
      IOLink.Writer ret = (cPtr == IntPtr.Zero) ? null : new IOLink.Writer(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Adds a plugin name, forwarded unchanged as a fourth argument to a separate native entry.
    /// </summary>
    public static IOLink.Writer OpenWriter(IOLink.View view, IOLink.DataAccess dst, string format, string plugin) {
      IntPtr cPtr = ViewIOPINVOKE.OpenWriter__SWIG_2(IOLink.View.getCPtr(view), IOLink.DataAccess.getCPtr(dst), format, plugin);
      IOLink.Writer ret = (cPtr == IntPtr.Zero) ? null : new IOLink.Writer(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Writes in one call and returns nothing, so a failure reaches the caller only as the
    /// exception rethrown from the pending slot.
    /// </summary>
    public static void WriteView(IOLink.View view, string pathFile) {
      ViewIOPINVOKE.WriteView__SWIG_0(IOLink.View.getCPtr(view), pathFile);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Destination is a DataAccess handle rather than a path; errors surface the same way as in the
    /// path overload.
    /// </summary>
    public static void WriteView(IOLink.View view, IOLink.DataAccess dst, string format) {
      ViewIOPINVOKE.WriteView__SWIG_1(IOLink.View.getCPtr(view), IOLink.DataAccess.getCPtr(dst), format);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native string is returned as is; if an error is pending it throws before the string is
    /// handed back.
    /// </summary>
    public static string FormatFromExtension(string extension) {
      string ret = ViewIOPINVOKE.FormatFromExtension(extension);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The source is a string named src here, sent with a format and an options handle.
    /// </summary>
    public static IOLink.View OpenView(string src, string format, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_5(src, format, GeneralOptions.getCPtr(options));
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as the previous overload minus the format string, mapped to a distinct native entry.
    /// </summary>
    public static IOLink.View OpenView(string src, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_6(src, GeneralOptions.getCPtr(options));
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reads from a StreamAccess handle; format and options handle travel with it.
    /// </summary>
    public static IOLink.View OpenView(IOLink.StreamAccess src, string format, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_7(IOLink.StreamAccess.getCPtr(src), format, GeneralOptions.getCPtr(options));
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// RandomAccess counterpart of the StreamAccess overload, using its own getCPtr and native
    /// entry.
    /// </summary>
    public static IOLink.View OpenView(IOLink.RandomAccess src, string format, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenView__SWIG_8(IOLink.RandomAccess.getCPtr(src), format, GeneralOptions.getCPtr(options));
      IOLink.View ret = (cPtr == IntPtr.Zero) ? null : new IOLink.View(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Options-aware image read from a source string; returns null on a zero pointer.
    /// </summary>
    public static IOLink.ImageView ReadImage(string src, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.ReadImage__SWIG_0(src, GeneralOptions.getCPtr(options));
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Image read from a path alone, with no options handle passed.
    /// </summary>
    public static IOLink.ImageView ReadImage(string pathFile) {
      IntPtr cPtr = ViewIOPINVOKE.ReadImage__SWIG_1(pathFile);
      IOLink.ImageView ret = (cPtr == IntPtr.Zero) ? null : new IOLink.ImageView(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Destination is a string with both format and options; the result is wrapped as a Writer or
    /// null.
    /// </summary>
    public static IOLink.Writer OpenWriter(IOLink.View src, string dst, string format, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenWriter__SWIG_3(IOLink.View.getCPtr(src), dst, format, GeneralOptions.getCPtr(options));
      IOLink.Writer ret = (cPtr == IntPtr.Zero) ? null : new IOLink.Writer(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like the previous overload without a format string.
    /// </summary>
    public static IOLink.Writer OpenWriter(IOLink.View src, string dst, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenWriter__SWIG_4(IOLink.View.getCPtr(src), dst, GeneralOptions.getCPtr(options));
      IOLink.Writer ret = (cPtr == IntPtr.Zero) ? null : new IOLink.Writer(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Writer targeting a StreamAccess handle, with format and options forwarded.
    /// </summary>
    public static IOLink.Writer OpenWriter(IOLink.View src, IOLink.StreamAccess dst, string format, GeneralOptions options) {
      IntPtr cPtr = ViewIOPINVOKE.OpenWriter__SWIG_5(IOLink.View.getCPtr(src), IOLink.StreamAccess.getCPtr(dst), format, GeneralOptions.getCPtr(options));
      IOLink.Writer ret = (cPtr == IntPtr.Zero) ? null : new IOLink.Writer(cPtr, true);      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Writes directly to a string destination with format and options; nothing is returned.
    /// </summary>
    public static void WriteView(IOLink.View src, string dst, string format, GeneralOptions options) {
      ViewIOPINVOKE.WriteView__SWIG_2(IOLink.View.getCPtr(src), dst, format, GeneralOptions.getCPtr(options));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Omits the format and forwards only the destination string and options handle.
    /// </summary>
    public static void WriteView(IOLink.View src, string dst, GeneralOptions options) {
      ViewIOPINVOKE.WriteView__SWIG_3(IOLink.View.getCPtr(src), dst, GeneralOptions.getCPtr(options));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Omits the options object, forwarding only destination and format.
    /// </summary>
    public static void WriteView(IOLink.View src, string dst, string format) {
      ViewIOPINVOKE.WriteView__SWIG_4(IOLink.View.getCPtr(src), dst, format);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Treats the destination string as a URI via a separate native entry, with an options handle.
    /// </summary>
    public static void WriteViewToUri(IOLink.View src, string dst, GeneralOptions options) {
      ViewIOPINVOKE.WriteViewToUri__SWIG_0(IOLink.View.getCPtr(src), dst, GeneralOptions.getCPtr(options));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// URI write with no format or options.
    /// </summary>
    public static void WriteViewToUri(IOLink.View src, string dst) {
      ViewIOPINVOKE.WriteViewToUri__SWIG_1(IOLink.View.getCPtr(src), dst);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// URI write carrying both format and options.
    /// </summary>
    public static void WriteViewToUri(IOLink.View src, string dst, string format, GeneralOptions options) {
      ViewIOPINVOKE.WriteViewToUri__SWIG_2(IOLink.View.getCPtr(src), dst, format, GeneralOptions.getCPtr(options));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// URI write with a format but no options object.
    /// </summary>
    public static void WriteViewToUri(IOLink.View src, string dst, string format) {
      ViewIOPINVOKE.WriteViewToUri__SWIG_3(IOLink.View.getCPtr(src), dst, format);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Writes into a StreamAccess handle with format and options.
    /// </summary>
    public static void WriteView(IOLink.View src, IOLink.StreamAccess dst, string format, GeneralOptions options) {
      ViewIOPINVOKE.WriteView__SWIG_5(IOLink.View.getCPtr(src), IOLink.StreamAccess.getCPtr(dst), format, GeneralOptions.getCPtr(options));
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// StreamAccess write without an options object.
    /// </summary>
    public static void WriteView(IOLink.View src, IOLink.StreamAccess dst, string format) {
      ViewIOPINVOKE.WriteView__SWIG_6(IOLink.View.getCPtr(src), IOLink.StreamAccess.getCPtr(dst), format);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Host, user and password go to the native layer as plain strings; this class keeps no copy of
    /// them.
    /// </summary>
    public static void AddCredentials(string host, string user, string password) {
      ViewIOPINVOKE.AddCredentials(host, user, password);
      if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Calls the native getter and builds a new VersionInfo wrapper on every read, passing false as
    /// the second constructor argument where the view, image and writer wrappers pass true; a zero
    /// pointer gives null.
    /// </summary>
    public static VersionInfo IOFORMAT_VERSION {
      get {
        IntPtr cPtr = ViewIOPINVOKE.IOFORMAT_VERSION_get();
        VersionInfo ret = (cPtr == IntPtr.Zero) ? null : new VersionInfo(cPtr, false);        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Fetched from the native layer on each access rather than cached on the managed side.
    /// </summary>
    public static string IOFORMAT_VERSION_STRING {
      get {
        string ret = ViewIOPINVOKE.IOFORMAT_VERSION_STRING_get();
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Also read through the native getter on every access, with the same pending-exception check
    /// before returning.
    /// </summary>
    public static string IOFORMAT_SHA {
      get {
        string ret = ViewIOPINVOKE.IOFORMAT_SHA_get();
        if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}
