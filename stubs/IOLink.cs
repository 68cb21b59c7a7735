// Stand-in for the IOLink assembly: the few IOLink types that IOFormat hands around, as thin
// wrappers over the native ViewIO stand-in (ViewIO.cpp beside this file). Not the real IOLink.
namespace IOLink {
  using System;
  using System.Runtime.InteropServices;

  public enum ImageDimension { COLUMN, ROW, SLICE, CHANNEL, SEQUENCE }

  /// <summary>
  /// From the quietest to the most verbose.
  /// </summary>
  public enum LogLevel { OFF, ERROR, WARNING, INFO, DEBUG }

  /// <summary>
  /// A native object, deleted once on Dispose or finalization when this wrapper owns it.
  /// </summary>
  public abstract class NativeObject : IDisposable {
    protected HandleRef swigCPtr;
    protected bool swigCMemOwn;

    protected NativeObject(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(NativeObject obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~NativeObject() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            Delete(swigCPtr.Handle);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    protected abstract void Delete(IntPtr cPtr);
  }

  public class View : NativeObject {
    public View(IntPtr cPtr, bool own) : base(cPtr, own) {
    }

    protected override void Delete(IntPtr cPtr) {
      Native.IOLink_View_delete(cPtr);
    }
  }

  public class ImageView : View {
    public ImageView(IntPtr cPtr, bool own) : base(cPtr, own) {
    }
  }

  /// <summary>
  /// The given views in order; it keeps their images alive.
  /// </summary>
  public class MultiImageView : NativeObject {
    public MultiImageView(params ImageView[] views) : base(Native.IOLink_MultiImageView_new(Array.ConvertAll(views, v => getCPtr(v).Handle), views.Length), true) {
      GC.KeepAlive(views);
      if (swigCPtr.Handle == IntPtr.Zero) throw new ArgumentNullException("views");
    }

    protected override void Delete(IntPtr cPtr) {
      Native.IOLink_MultiImageView_delete(cPtr);
    }
  }

  /// <summary>
  /// A native string: a data type's name, a URI, or the path of a data access.
  /// </summary>
  public abstract class NativeString : NativeObject {
    protected NativeString(IntPtr cPtr, bool own) : base(cPtr, own) {
    }

    public override string ToString() {
      return Native.IOLink_String_get(swigCPtr);
    }

    protected override void Delete(IntPtr cPtr) {
      Native.IOLink_String_delete(cPtr);
    }
  }

  public class DataType : NativeString {
    public DataType(IntPtr cPtr, bool own) : base(cPtr, own) {
    }
  }

  public class Uri : NativeString {
    public Uri(string uri) : base(Native.IOLink_String_new(uri), true) {
    }
  }

  /// <summary>
  /// A file on this machine: read when a view is opened from it, replaced when one is written to it.
  /// </summary>
  public class DataAccess : NativeString {
    public DataAccess(string path) : base(Native.IOLink_String_new(path), true) {
    }
  }

  public class StreamAccess : DataAccess {
    public StreamAccess(string path) : base(path) {
    }
  }

  public class RandomAccess : DataAccess {
    public RandomAccess(string path) : base(path) {
    }
  }

  /// <summary>
  /// Writes its view to the destination given when it was opened.
  /// </summary>
  public class Writer : NativeObject {
    public Writer(IntPtr cPtr, bool own) : base(cPtr, own) {
    }

    public void Write() {
      string error = Native.IOLink_Writer_Write(swigCPtr);
      if (error != null) throw new ApplicationException(error);
    }

    protected override void Delete(IntPtr cPtr) {
      Native.IOLink_Writer_delete(cPtr);
    }
  }

  static class Native {
    [DllImport("ViewIO")] public static extern void IOLink_View_delete(IntPtr self);
    [DllImport("ViewIO")] public static extern IntPtr IOLink_MultiImageView_new(IntPtr[] views, int count);
    [DllImport("ViewIO")] public static extern void IOLink_MultiImageView_delete(IntPtr self);
    [DllImport("ViewIO")] public static extern IntPtr IOLink_String_new(string value);
    [DllImport("ViewIO")] public static extern string IOLink_String_get(HandleRef self);
    [DllImport("ViewIO")] public static extern void IOLink_String_delete(IntPtr self);
    [DllImport("ViewIO")] public static extern string IOLink_Writer_Write(HandleRef self);
    [DllImport("ViewIO")] public static extern void IOLink_Writer_delete(IntPtr self);
  }
}
