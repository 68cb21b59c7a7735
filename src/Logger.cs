/*
 * Wraps a native logger object and offers static calls that set and read the native log level,
 * converting IOLink.LogLevel to and from int. Instance lifetime follows an ownership flag that
 * decides whether disposal deletes the native logger.
 */
namespace IOFormat {
using System;
using System.Runtime.InteropServices;

public class Logger : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Logger(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Logger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Logger obj) {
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
  /// Runs only when Dispose was not called, since Dispose suppresses finalization; it still frees
  /// the native logger if it is owned.
  /// </summary>
  ~Logger() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The handle is zeroed after the first pass, so repeated or overlapping disposal deletes the
    // native logger at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ViewIOPINVOKE.delete_Logger(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void Init(IOLink.LogLevel level) {
    // Passes the enum's integer value, then rethrows any exception the native call left pending.
    ViewIOPINVOKE.Logger_Init((int)level);
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

  public static IOLink.LogLevel LogLevel() {
    IOLink.LogLevel ret = (IOLink.LogLevel)ViewIOPINVOKE.Logger_LogLevel();
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Logger() : this(ViewIOPINVOKE.new_Logger(), true) {
    if (ViewIOPINVOKE.SWIGPendingException.Pending) throw ViewIOPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
