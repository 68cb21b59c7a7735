/*
 * Wraps a native option map that stores bool, string, integer and float values under string keys.
 * It forwards each read, write and query to ViewIOPINVOKE and rethrows any exception the native
 * side left pending. The swigCMemOwn flag decides whether disposal deletes the native map, and
 * swigRelease, Dispose and the finalizer all go through it. Array reads combine Count with indexed
 * getters, while array writes pin the managed array and pass a pointer with its length.
 */
namespace IOFormat {
using System;
using System.Runtime.InteropServices;

public class OptionMap : IDisposable {
  /// <summary>
  /// Zeroed on disposal, which turns later Dispose calls into no-ops; a subclass keeps its own
  /// handle and cannot reach this one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native map; it is protected so a subclass can clear it
  /// before calling the base Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public OptionMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OptionMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before Dispose so the native map survives, then returns its old handle for
  /// the caller to own. Null gives a zero handle, and an unowned wrapper throws.
  /// </summary>
  public static HandleRef swigRelease(OptionMap obj) {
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
  /// Calls the virtual Dispose(false), so a subclass override also runs from the finalizer.
  /// </summary>
  ~OptionMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose, the finalizer has nothing left to free, so it is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // A finalizer and an explicit Dispose can overlap; the lock plus the zeroed handle keeps the
    // native delete to a single call.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ViewIOPINVOKE.delete_OptionMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public long[] GetIntArray(string key)
  {
      // A key with a count of 0 yields an empty array without element calls. Otherwise indexes run
      // from 0 to count - 1, with one native call each.
      uint count = Count(key);
      long[] arr = new long[count];
      for (uint i = 0; i < count; ++i)
      {
        arr[i] = GetInt(key, i);
      }
      return arr;
  }

  public double[] GetFloatArray(string key)
  {
      uint count = Count(key);
      double[] arr = new double[count];
      for (uint i = 0; i < count; ++i)
      {
        arr[i] = GetFloat(key, i);
      }
      return arr;
  }

  public void SetInt(string key, long[] values)
  {
      // values.Length is cast to uint; passing null throws before native code is reached.
      SetInt(key, values, (uint)values.Length);
  }

  public void SetFloat(string key, double[] values)
  {
      SetFloat(key, values, (uint)values.Length);
  }

  public OptionMap() : this(ViewIOPINVOKE.new_OptionMap__SWIG_0(), true) {
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other becomes a zero handle through getCPtr.
  /// </summary>
  public OptionMap(OptionMap other) : this(ViewIOPINVOKE.new_OptionMap__SWIG_1(OptionMap.getCPtr(other)), true) {
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint Size() {
    uint ret = ViewIOPINVOKE.OptionMap_Size(swigCPtr);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Empty() {
    bool ret = ViewIOPINVOKE.OptionMap_Empty(swigCPtr);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Has(string key) {
    bool ret = ViewIOPINVOKE.OptionMap_Has(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IOLink.DataType Dtype(string key) {
    // The DataType wrapper takes ownership of the native object returned here.
    IOLink.DataType ret = new IOLink.DataType(ViewIOPINVOKE.OptionMap_Dtype(swigCPtr, key), true);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Count(string key) {
    uint ret = ViewIOPINVOKE.OptionMap_Count(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Remove(string key) {
    ViewIOPINVOKE.OptionMap_Remove(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides object.ToString, so a call made through an object reference, or a string format,
  /// reaches the native text too.
  /// </summary>
  public override string ToString() {
    string ret = ViewIOPINVOKE.OptionMap_ToString(swigCPtr);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBool(string key) {
    bool ret = ViewIOPINVOKE.OptionMap_GetBool(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetString(string key) {
    string ret = ViewIOPINVOKE.OptionMap_GetString(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetInt(string key, uint index) {
    // GetIntArray only calls this with indexes below Count(key).
    long ret = ViewIOPINVOKE.OptionMap_GetInt__SWIG_0(swigCPtr, key, index);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetInt(string key) {
    long ret = ViewIOPINVOKE.OptionMap_GetInt__SWIG_1(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetFloat(string key, uint index) {
    double ret = ViewIOPINVOKE.OptionMap_GetFloat__SWIG_0(swigCPtr, key, index);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetFloat(string key) {
    double ret = ViewIOPINVOKE.OptionMap_GetFloat__SWIG_1(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBool(string key, bool value) {
    ViewIOPINVOKE.OptionMap_SetBool(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetString(string key, string value) {
    ViewIOPINVOKE.OptionMap_SetString(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SetInt(string key, long[] values, uint count) {
    // Pinning holds the array in place only for this native call, so the pointer must not outlive
    // the block. An empty array passes a null pointer with a count of 0.
    unsafe { fixed(long* byReference_values = values) {
    ViewIOPINVOKE.OptionMap_SetInt__SWIG_0(swigCPtr, key, (IntPtr) byReference_values, count);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    } }
  }

  public void SetInt(string key, long value) {
    ViewIOPINVOKE.OptionMap_SetInt__SWIG_1(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SetFloat(string key, double[] values, uint count) {
    unsafe { fixed(double* byReference_values = values) {
    ViewIOPINVOKE.OptionMap_SetFloat__SWIG_0(swigCPtr, key, (IntPtr) byReference_values, count);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    } }
  }

  public void SetFloat(string key, double value) {
    ViewIOPINVOKE.OptionMap_SetFloat__SWIG_1(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
