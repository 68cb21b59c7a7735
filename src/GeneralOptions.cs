/*
 * Wraps a native general-options object as an OptionMap and forwards each query and update to a
 * ViewIOPINVOKE entry point. After each of those calls, it rethrows any exception the native side
 * left pending. The native pointer is held twice: the base keeps the upcast pointer, and this
 * class keeps the original in its own handle. Both share the base's ownership flag. Disposal
 * deletes the native object here and clears that flag first, so the base's Dispose then only
 * zeroes its own handle.
 */
namespace IOFormat {
using System;
using System.Runtime.InteropServices;

public class GeneralOptions : OptionMap {
  /// <summary>
  /// Original native pointer, separate from the base's private handle that holds the upcast one. It
  /// is zeroed on disposal, so a second Dispose does nothing here.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn lands in the base's swigCMemOwn; when it is true, disposing this wrapper deletes
  /// the native object.
  /// </summary>
  public GeneralOptions(IntPtr cPtr, bool cMemoryOwn) : base(ViewIOPINVOKE.GeneralOptions_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of
  /// managed code throwing.
  /// </summary>
  public static HandleRef getCPtr(GeneralOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to the caller by clearing ownership before Dispose, so Dispose zeroes
  /// the handles without deleting anything, and then returning the old handle. A wrapper that does
  /// not own its object throws instead.
  /// </summary>
  public static HandleRef swigRelease(GeneralOptions obj) {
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

  protected override void Dispose(bool disposing) {
    // The base finalizer reaches this override through the virtual call, so the lock keeps a
    // finalizer and an explicit Dispose from both running the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before base.Dispose is what stops the base from deleting the same
        // native object again through its upcast pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ViewIOPINVOKE.delete_GeneralOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public long[] GetIntArray(string key)
  {
      // Reads the element count first, then fetches each element with its own native call. A count
      // of 3 gives GetInt(key, 0), GetInt(key, 1) and GetInt(key, 2), and a count of 0 gives an
      // empty array with no element calls.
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
      // The array length becomes the count passed to native code; a null array throws
      // NullReferenceException here, before any native call.
      SetInt(key, values, (uint)values.Length);
  }

  public void SetFloat(string key, double[] values)
  {
      SetFloat(key, values, (uint)values.Length);
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns and deletes on disposal.
  /// </summary>
  public GeneralOptions() : this(ViewIOPINVOKE.new_GeneralOptions__SWIG_0(), true) {
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies another object on the native side; a null other is passed as a zero handle instead of
  /// failing in managed code.
  /// </summary>
  public GeneralOptions(GeneralOptions other) : this(ViewIOPINVOKE.new_GeneralOptions__SWIG_1(GeneralOptions.getCPtr(other)), true) {
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Has(string key) {
    bool ret = ViewIOPINVOKE.GeneralOptions_Has(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IOLink.DataType Dtype(string key) {
    // The returned DataType owns the native object it wraps, so disposing it frees that object.
    IOLink.DataType ret = new IOLink.DataType(ViewIOPINVOKE.GeneralOptions_Dtype(swigCPtr, key), true);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Count(string key) {
    uint ret = ViewIOPINVOKE.GeneralOptions_Count(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Remove(string key) {
    ViewIOPINVOKE.GeneralOptions_Remove(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetBool(string key) {
    bool ret = ViewIOPINVOKE.GeneralOptions_GetBool(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetString(string key) {
    string ret = ViewIOPINVOKE.GeneralOptions_GetString(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetInt(string key, uint index) {
    long ret = ViewIOPINVOKE.GeneralOptions_GetInt__SWIG_0(swigCPtr, key, index);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetInt(string key) {
    long ret = ViewIOPINVOKE.GeneralOptions_GetInt__SWIG_1(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetFloat(string key, uint index) {
    double ret = ViewIOPINVOKE.GeneralOptions_GetFloat__SWIG_0(swigCPtr, key, index);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetFloat(string key) {
    double ret = ViewIOPINVOKE.GeneralOptions_GetFloat__SWIG_1(swigCPtr, key);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBool(string key, bool value) {
    ViewIOPINVOKE.GeneralOptions_SetBool(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetString(string key, string value) {
    ViewIOPINVOKE.GeneralOptions_SetString(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SetInt(string key, long[] values, uint count) {
    // fixed pins the array so the collector cannot move it while native code reads through the
    // pointer. An empty array yields a null pointer, paired with a count of 0.
    unsafe { fixed(long* byReference_values = values) {
    ViewIOPINVOKE.GeneralOptions_SetInt__SWIG_0(swigCPtr, key, (IntPtr) byReference_values, count);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    } }
  }

  public void SetInt(string key, long value) {
    ViewIOPINVOKE.GeneralOptions_SetInt__SWIG_1(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SetFloat(string key, double[] values, uint count) {
    unsafe { fixed(double* byReference_values = values) {
    ViewIOPINVOKE.GeneralOptions_SetFloat__SWIG_0(swigCPtr, key, (IntPtr) byReference_values, count);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    } }
  }

  public void SetFloat(string key, double value) {
    ViewIOPINVOKE.GeneralOptions_SetFloat__SWIG_1(swigCPtr, key, value);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptionMap Select(string plugin, string format) {
    // The returned OptionMap owns the native map it wraps and frees it on disposal.
    OptionMap ret = new OptionMap(ViewIOPINVOKE.GeneralOptions_Select(swigCPtr, plugin, format), true);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
