/*
 * Declares a P/Invoke stub for each native entry point of the ViewIO library: option maps,
 * logging, version data, opening, reading and writing views, and image stacks. Objects cross the
 * boundary as raw pointers. Results come back as IntPtr for a wrapper to adopt, and arguments go
 * as HandleRef so their wrapper stays alive for the call. Native errors are not thrown across the
 * boundary. The library calls a registered callback instead, which stores an exception in a
 * per-thread slot to be retrieved after the call returns. The callbacks are registered the first
 * time any member of this class is used.
 */
namespace IOFormat {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module class: one P/Invoke stub for each native entry point of the ViewIO library, and the
/// plumbing through which a native failure leaves an exception pending for the check after the call.
/// </summary>
class ViewIOPINVOKE {

  /// <summary>
  /// Hands the native side the callbacks that leave an exception pending. They are registered
  /// once, when this class is first used.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// The shapes of the two callbacks: one for a general failure carrying a message, one for a
    /// null argument carrying a message and the parameter's name.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Kept in static fields so the delegates stay reachable for the whole process. The native side
    /// holds only the function pointers made from them, and a collected delegate would leave it
    /// calling a freed thunk.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);

    /// <summary>
    /// Passes both function pointers to the native library. From then on, any native call can leave
    /// either kind of exception pending.
    /// </summary>
    [DllImport("ViewIO", EntryPoint="SWIGRegisterExceptionCallbacks_ViewIO")]
    public static extern void SWIGRegisterExceptionCallbacks_ViewIO(ExceptionDelegate applicationDelegate, ExceptionArgumentDelegate argumentNullDelegate);

    /// <summary>
    /// Called from native code while a failing call is still running. An exception already pending
    /// on this thread is taken out with Retrieve and nested as the inner exception, so two failures
    /// reported before the check come back as one chain, the later one outer. Retrieve followed by
    /// Set leaves the pending count where it was.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentNullException has no constructor that takes a parameter name, a message and an inner
    /// exception together. An earlier pending exception therefore survives only as text appended
    /// after " Inner Exception: ". The constructor takes the parameter name first and the message
    /// second.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }

    /// <summary>
    /// Runs once, when the helper type is first touched, which the field below forces. The
    /// registration therefore comes before the first native call made through this class.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_ViewIO(applicationDelegate, argumentNullDelegate);
    }
  }

  /// <summary>
  /// Creating an instance here is what triggers the helper's static constructor; the instance's
  /// value is not read anywhere in this class.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// The exception that the last native call on this thread left, if any.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Gives each thread its own slot, so a failure reported on one thread is seen only by the
    /// check on that thread. The null initializer runs on one thread only, but null is also where
    /// every other thread's slot starts.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads: how many slots currently hold an exception. Pending and Retrieve test
    /// it first, so while it is zero they return without reading the thread-static slot.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Guards the increments and decrements of the shared count; the thread-static slot needs no
    /// lock.
    /// </summary>
    private static object exceptionsLock = new object();

    /// <summary>
    /// True only when some thread has an exception pending and this thread's slot holds one. It
    /// reads without removing, so the exception stays for Retrieve.
    /// </summary>
    public static bool Pending {
      get {
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    /// <summary>
    /// Stores the exception in this thread's slot and counts it under the lock. Called from the two
    /// callbacks above.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Takes this thread's exception out, clears the slot and decrements the shared count, so a
    /// second call returns null. With nothing pending it returns null and changes nothing.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0 && pendingException != null) {
        e = pendingException;
        pendingException = null;
        lock(exceptionsLock) {
          numExceptionsPending--;
        }
      }
      return e;
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, removes beforefieldinit. The runtime then
  /// runs the static field initializers exactly before the first access to any static member,
  /// extern calls included, so the callbacks are registered in time.
  /// </summary>
  static ViewIOPINVOKE() {
  }

  /// <summary>
  /// Bool results and parameters in these stubs use default P/Invoke marshaling: a 4-byte integer
  /// where any nonzero value reads as true. The tests expect repeated calls to keep returning true.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Init")]
  public static extern bool Init();

  /// <summary>
  /// Native exports cannot be overloaded, so each overload gets its own entry point, numbered by
  /// the __SWIG_n suffix. Stubs sharing a name differ only in their argument lists, and each
  /// returns a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_0")]
  public static extern IntPtr OpenView__SWIG_0(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_1")]
  public static extern IntPtr OpenView__SWIG_1(string jarg1, string jarg2);

  /// <summary>
  /// A HandleRef argument carries its wrapper along with the pointer. The wrapper cannot be
  /// collected, and its finalizer cannot delete the native object, until the call returns. A null
  /// wrapper passed through getCPtr arrives as a zero pointer.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_2")]
  public static extern IntPtr OpenView__SWIG_2(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenViewFromUri__SWIG_0")]
  public static extern IntPtr OpenViewFromUri__SWIG_0(string jarg1, HandleRef jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenViewFromUri__SWIG_1")]
  public static extern IntPtr OpenViewFromUri__SWIG_1(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_3")]
  public static extern IntPtr OpenView__SWIG_3(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenViewFromUri__SWIG_2")]
  public static extern IntPtr OpenViewFromUri__SWIG_2(string jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenViewFromUri__SWIG_3")]
  public static extern IntPtr OpenViewFromUri__SWIG_3(string jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_ReadImageFromUri__SWIG_0")]
  public static extern IntPtr ReadImageFromUri__SWIG_0(string jarg1, HandleRef jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_ReadImageFromUri__SWIG_1")]
  public static extern IntPtr ReadImageFromUri__SWIG_1(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_4")]
  public static extern IntPtr OpenView__SWIG_4(HandleRef jarg1, string jarg2);

  /// <summary>
  /// OpenWriter stubs return a pointer instead of writing, so the write happens later, when the
  /// returned object is used.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenWriter__SWIG_0")]
  public static extern IntPtr OpenWriter__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenWriter__SWIG_1")]
  public static extern IntPtr OpenWriter__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenWriter__SWIG_2")]
  public static extern IntPtr OpenWriter__SWIG_2(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);

  /// <summary>
  /// WriteView stubs write at once and return nothing. A failure here shows up only as a pending
  /// exception from the callbacks, so the check after the call is the only way to notice it.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteView__SWIG_0")]
  public static extern void WriteView__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteView__SWIG_1")]
  public static extern void WriteView__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);

  /// <summary>
  /// The marshaler copies a returned string into a managed string and frees the native buffer with
  /// CoTaskMemFree, which is free outside Windows. The tests show the mapping: "pgm" gives "PGM",
  /// ".RAW" gives "RAW", and "tiff" raises ApplicationException naming the extension.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_FormatFromExtension")]
  public static extern string FormatFromExtension(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_5")]
  public static extern IntPtr OpenView__SWIG_5(string jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_6")]
  public static extern IntPtr OpenView__SWIG_6(string jarg1, HandleRef jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_7")]
  public static extern IntPtr OpenView__SWIG_7(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenView__SWIG_8")]
  public static extern IntPtr OpenView__SWIG_8(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// At log level INFO, reading prints a line containing "read " and the path to native stderr,
  /// which the tests capture; at WARNING that line is absent.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_ReadImage__SWIG_0")]
  public static extern IntPtr ReadImage__SWIG_0(string jarg1, HandleRef jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_ReadImage__SWIG_1")]
  public static extern IntPtr ReadImage__SWIG_1(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenWriter__SWIG_3")]
  public static extern IntPtr OpenWriter__SWIG_3(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenWriter__SWIG_4")]
  public static extern IntPtr OpenWriter__SWIG_4(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OpenWriter__SWIG_5")]
  public static extern IntPtr OpenWriter__SWIG_5(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteView__SWIG_2")]
  public static extern void WriteView__SWIG_2(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteView__SWIG_3")]
  public static extern void WriteView__SWIG_3(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteView__SWIG_4")]
  public static extern void WriteView__SWIG_4(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteViewToUri__SWIG_0")]
  public static extern void WriteViewToUri__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteViewToUri__SWIG_1")]
  public static extern void WriteViewToUri__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteViewToUri__SWIG_2")]
  public static extern void WriteViewToUri__SWIG_2(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteViewToUri__SWIG_3")]
  public static extern void WriteViewToUri__SWIG_3(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteView__SWIG_5")]
  public static extern void WriteView__SWIG_5(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_WriteView__SWIG_6")]
  public static extern void WriteView__SWIG_6(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_AddCredentials")]
  public static extern void AddCredentials(string jarg1, string jarg2, string jarg3);

  /// <summary>
  /// Returns a pointer to a VersionInfo object rather than the numbers themselves; the tests find
  /// its minor equal to that of Versioning_Version.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_IOFORMAT_VERSION_get")]
  public static extern IntPtr IOFORMAT_VERSION_get();

  /// <summary>
  /// The same text as Versioning_VersionString, which the tests check against "major.minor.patch"
  /// built from Versioning_Version.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_IOFORMAT_VERSION_STRING_get")]
  public static extern string IOFORMAT_VERSION_STRING_get();

  /// <summary>
  /// Either 40 lowercase hex digits or "unknown", and always equal to Versioning_Sha in the tests.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_IOFORMAT_SHA_get")]
  public static extern string IOFORMAT_SHA_get();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_delete_OptionMap")]
  public static extern void delete_OptionMap(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_new_OptionMap__SWIG_0")]
  public static extern IntPtr new_OptionMap__SWIG_0();

  /// <summary>
  /// Copies an existing map. The copy then changes independently of its source, and a null source
  /// raises ArgumentNullException.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_new_OptionMap__SWIG_1")]
  public static extern IntPtr new_OptionMap__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Size counts keys, while Count counts the values under one key. After the tests' six Set calls,
  /// Size is 6, Count("Shape") for {3, 2} is 2, and a missing key counts 0.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_Size")]
  public static extern uint OptionMap_Size(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_Empty")]
  public static extern bool OptionMap_Empty(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_Has")]
  public static extern bool OptionMap_Has(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns a pointer to a native string naming the stored type: BOOL, STRING, INT64 or FLOAT64 in
  /// the tests, FLOAT64 even for an array of doubles. A missing key raises ApplicationException.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_Dtype")]
  public static extern IntPtr OptionMap_Dtype(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_Count")]
  public static extern uint OptionMap_Count(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_Remove")]
  public static extern void OptionMap_Remove(HandleRef jarg1, string jarg2);

  /// <summary>
  /// One line per key in sorted key order, the key followed by its values separated by spaces. Keys
  /// set as Flag, Name, One, Shape, Scale, Range print as Flag, Name, One, Range, Scale, Shape.
  /// Floats keep their digits: 0.123456789 prints unrounded.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_ToString")]
  public static extern string OptionMap_ToString(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_GetBool")]
  public static extern bool OptionMap_GetBool(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_GetString")]
  public static extern string OptionMap_GetString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The uint picks one value of an array-valued key: with Shape = {3, 2}, index 1 gives 2. The
  /// form without an index reads a single-valued key, such as One = 7.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_GetInt__SWIG_0")]
  public static extern long OptionMap_GetInt__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_GetInt__SWIG_1")]
  public static extern long OptionMap_GetInt__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_GetFloat__SWIG_0")]
  public static extern double OptionMap_GetFloat__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_GetFloat__SWIG_1")]
  public static extern double OptionMap_GetFloat__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_SetBool")]
  public static extern void OptionMap_SetBool(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_SetString")]
  public static extern void OptionMap_SetString(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// Takes an array as a raw pointer plus an element count, so the values must stay fixed in memory
  /// until the call returns. The other form stores one long, 64 bits, matching the INT64 type the
  /// key then reports.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_SetInt__SWIG_0")]
  public static extern void OptionMap_SetInt__SWIG_0(HandleRef jarg1, string jarg2, IntPtr jarg3, uint jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_SetInt__SWIG_1")]
  public static extern void OptionMap_SetInt__SWIG_1(HandleRef jarg1, string jarg2, long jarg3);

  /// <summary>
  /// Same pairing for doubles, stored as FLOAT64: a pointer plus count for an array, or one value.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_SetFloat__SWIG_0")]
  public static extern void OptionMap_SetFloat__SWIG_0(HandleRef jarg1, string jarg2, IntPtr jarg3, uint jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_OptionMap_SetFloat__SWIG_1")]
  public static extern void OptionMap_SetFloat__SWIG_1(HandleRef jarg1, string jarg2, double jarg3);

  /// <summary>
  /// Takes and returns raw IntPtr values rather than HandleRef, mapping a GeneralOptions pointer to
  /// the pointer for its OptionMap part. The tests read a GeneralOptions' keys after casting it to
  /// OptionMap.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_SWIGUpcast")]
  public static extern IntPtr GeneralOptions_SWIGUpcast(IntPtr jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_delete_GeneralOptions")]
  public static extern void delete_GeneralOptions(HandleRef jarg1);

  /// <summary>
  /// GeneralOptions has its own entry point for each OptionMap accessor it repeats. The tests drive
  /// both classes through the same calls and expect identical results.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_new_GeneralOptions__SWIG_0")]
  public static extern IntPtr new_GeneralOptions__SWIG_0();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_new_GeneralOptions__SWIG_1")]
  public static extern IntPtr new_GeneralOptions__SWIG_1(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_Has")]
  public static extern bool GeneralOptions_Has(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_Dtype")]
  public static extern IntPtr GeneralOptions_Dtype(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_Count")]
  public static extern uint GeneralOptions_Count(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_Remove")]
  public static extern void GeneralOptions_Remove(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The tests show the failures: a missing key raises ApplicationException naming the key, reading
  /// a string from an INT64 key names INT64, and index 2 of a two-value key names "index 2".
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_GetBool")]
  public static extern bool GeneralOptions_GetBool(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_GetString")]
  public static extern string GeneralOptions_GetString(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_GetInt__SWIG_0")]
  public static extern long GeneralOptions_GetInt__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_GetInt__SWIG_1")]
  public static extern long GeneralOptions_GetInt__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_GetFloat__SWIG_0")]
  public static extern double GeneralOptions_GetFloat__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_GetFloat__SWIG_1")]
  public static extern double GeneralOptions_GetFloat__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_SetBool")]
  public static extern void GeneralOptions_SetBool(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_SetString")]
  public static extern void GeneralOptions_SetString(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_SetInt__SWIG_0")]
  public static extern void GeneralOptions_SetInt__SWIG_0(HandleRef jarg1, string jarg2, IntPtr jarg3, uint jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_SetInt__SWIG_1")]
  public static extern void GeneralOptions_SetInt__SWIG_1(HandleRef jarg1, string jarg2, long jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_SetFloat__SWIG_0")]
  public static extern void GeneralOptions_SetFloat__SWIG_0(HandleRef jarg1, string jarg2, IntPtr jarg3, uint jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_SetFloat__SWIG_1")]
  public static extern void GeneralOptions_SetFloat__SWIG_1(HandleRef jarg1, string jarg2, double jarg3);

  /// <summary>
  /// Builds a new map from the plain keys plus those prefixed by the plugin or the format, with the
  /// prefix removed, a format key overriding a plain one. With Level = 1, PGM.Level = 2,
  /// netpbm.Ascii = true and RAW.DataType = UINT8, ("netpbm", "PGM") gives Ascii true and Level 2,
  /// and ("raw", "RAW") gives DataType UINT8 and Level 1.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_GeneralOptions_Select")]
  public static extern IntPtr GeneralOptions_Select(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_delete_Logger")]
  public static extern void delete_Logger(HandleRef jarg1);

  /// <summary>
  /// Takes the level as the int value of LogLevel, OFF = 0 through DEBUG = 4, and Logger_LogLevel
  /// returns it. It needs no instance, so the level holds for every later call until changed.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Logger_Init")]
  public static extern void Logger_Init(int jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Logger_LogLevel")]
  public static extern int Logger_LogLevel();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_new_Logger")]
  public static extern IntPtr new_Logger();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_delete_VersionInfo")]
  public static extern void delete_VersionInfo(HandleRef jarg1);

  /// <summary>
  /// Plain get and set pairs for three int fields; a VersionInfo from new_VersionInfo starts at
  /// 0.0.0.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_VersionInfo_major_set")]
  public static extern void VersionInfo_major_set(HandleRef jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_VersionInfo_major_get")]
  public static extern int VersionInfo_major_get(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_VersionInfo_minor_set")]
  public static extern void VersionInfo_minor_set(HandleRef jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_VersionInfo_minor_get")]
  public static extern int VersionInfo_minor_get(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_VersionInfo_patch_set")]
  public static extern void VersionInfo_patch_set(HandleRef jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_VersionInfo_patch_get")]
  public static extern int VersionInfo_patch_get(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_new_VersionInfo")]
  public static extern IntPtr new_VersionInfo();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_delete_Versioning")]
  public static extern void delete_Versioning(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Versioning_Version")]
  public static extern IntPtr Versioning_Version();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Versioning_VersionString")]
  public static extern string Versioning_VersionString();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Versioning_Sha")]
  public static extern string Versioning_Sha();

  /// <summary>
  /// Compared with the library's own version M.m.p, a VersionInfo of M.m.(p+9) is compatible, while
  /// M.(m+1).p and (M+1).m.p are not. Null raises ArgumentNullException, and the form without an
  /// argument returns true.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Versioning_CheckCompatibility__SWIG_0")]
  public static extern bool Versioning_CheckCompatibility__SWIG_0(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_Versioning_CheckCompatibility__SWIG_1")]
  public static extern bool Versioning_CheckCompatibility__SWIG_1();

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_new_Versioning")]
  public static extern IntPtr new_Versioning();

  /// <summary>
  /// The Open and Read stub pairs differ by how the files are named: a pattern, a list file, an
  /// array of URIs or a URI pattern. Some forms add an int, a HandleRef or both.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_delete_StackReader")]
  public static extern void delete_StackReader(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromPattern__SWIG_0")]
  public static extern IntPtr StackReader_OpenImageFromPattern__SWIG_0(string jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromPattern__SWIG_1")]
  public static extern IntPtr StackReader_OpenImageFromPattern__SWIG_1(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromPattern__SWIG_0")]
  public static extern IntPtr StackReader_ReadImageFromPattern__SWIG_0(string jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromPattern__SWIG_1")]
  public static extern IntPtr StackReader_ReadImageFromPattern__SWIG_1(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromListFile__SWIG_0")]
  public static extern IntPtr StackReader_OpenImageFromListFile__SWIG_0(string jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromListFile__SWIG_1")]
  public static extern IntPtr StackReader_OpenImageFromListFile__SWIG_1(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromListFile__SWIG_0")]
  public static extern IntPtr StackReader_ReadImageFromListFile__SWIG_0(string jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromListFile__SWIG_1")]
  public static extern IntPtr StackReader_ReadImageFromListFile__SWIG_1(string jarg1);

  /// <summary>
  /// The string[] is marshaled as an array of native string pointers that last only for the call.
  /// The uint passes the element count, since a C array pointer carries no length.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriList__SWIG_0")]
  public static extern IntPtr StackReader_OpenImageFromUriList__SWIG_0(string[] jarg1, uint jarg2, int jarg3, HandleRef jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriList__SWIG_1")]
  public static extern IntPtr StackReader_OpenImageFromUriList__SWIG_1(string[] jarg1, uint jarg2, int jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriList__SWIG_2")]
  public static extern IntPtr StackReader_OpenImageFromUriList__SWIG_2(string[] jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriList__SWIG_3")]
  public static extern IntPtr StackReader_OpenImageFromUriList__SWIG_3(string[] jarg1, uint jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriPattern__SWIG_0")]
  public static extern IntPtr StackReader_OpenImageFromUriPattern__SWIG_0(string jarg1, int jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriPattern__SWIG_1")]
  public static extern IntPtr StackReader_OpenImageFromUriPattern__SWIG_1(string jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriPattern__SWIG_2")]
  public static extern IntPtr StackReader_OpenImageFromUriPattern__SWIG_2(string jarg1, HandleRef jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_OpenImageFromUriPattern__SWIG_3")]
  public static extern IntPtr StackReader_OpenImageFromUriPattern__SWIG_3(string jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriList__SWIG_0")]
  public static extern IntPtr StackReader_ReadImageFromUriList__SWIG_0(string[] jarg1, uint jarg2, int jarg3, HandleRef jarg4);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriList__SWIG_1")]
  public static extern IntPtr StackReader_ReadImageFromUriList__SWIG_1(string[] jarg1, uint jarg2, int jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriList__SWIG_2")]
  public static extern IntPtr StackReader_ReadImageFromUriList__SWIG_2(string[] jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriList__SWIG_3")]
  public static extern IntPtr StackReader_ReadImageFromUriList__SWIG_3(string[] jarg1, uint jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriPattern__SWIG_0")]
  public static extern IntPtr StackReader_ReadImageFromUriPattern__SWIG_0(string jarg1, int jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriPattern__SWIG_1")]
  public static extern IntPtr StackReader_ReadImageFromUriPattern__SWIG_1(string jarg1, int jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriPattern__SWIG_2")]
  public static extern IntPtr StackReader_ReadImageFromUriPattern__SWIG_2(string jarg1, HandleRef jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackReader_ReadImageFromUriPattern__SWIG_3")]
  public static extern IntPtr StackReader_ReadImageFromUriPattern__SWIG_3(string jarg1);

  /// <summary>
  /// Both WriteFromPattern stubs share one signature, so only their entry points tell them apart.
  /// Each takes the object as a HandleRef and a pattern string.
  /// </summary>
  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_delete_StackWriter")]
  public static extern void delete_StackWriter(HandleRef jarg1);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackWriter_WriteFromPattern__SWIG_0")]
  public static extern void StackWriter_WriteFromPattern__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackWriter_WriteFromPattern__SWIG_1")]
  public static extern void StackWriter_WriteFromPattern__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackWriter_WriteFromUriPattern__SWIG_0")]
  public static extern void StackWriter_WriteFromUriPattern__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackWriter_WriteFromUriPattern__SWIG_1")]
  public static extern void StackWriter_WriteFromUriPattern__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackWriter_WriteFromUriPattern__SWIG_2")]
  public static extern void StackWriter_WriteFromUriPattern__SWIG_2(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ViewIO", EntryPoint="CSharp_IOFormat_StackWriter_WriteFromUriPattern__SWIG_3")]
  public static extern void StackWriter_WriteFromUriPattern__SWIG_3(HandleRef jarg1, string jarg2);
}

}
