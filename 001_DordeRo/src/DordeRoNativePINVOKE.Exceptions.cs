/*
 * Lets native code report errors to managed callers, and declares the native entry points that the
 * TabStop, TabStopCollection and TextBox wrappers call. The helper's static constructor hands two
 * delegates to the native library. When native code reports an error it calls one of them, which
 * builds an ApplicationException or ArgumentException and stores it in SWIGPendingException for
 * the calling thread. Each wrapper method then checks Pending right after its native call and
 * throws whatever Retrieve returns. The extern declarations map the wrapper names to exported
 * functions of the "DordeRoNative" library.
 */
using System;
using System.Runtime.InteropServices;

partial class DordeRoNativePINVOKE {

  /// <summary>
  /// Its static constructor registers the two callbacks with the native library. It runs once per
  /// application domain, the first time the class is used.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// The callback that native code invokes with a plain error message. Its handler wraps the
    /// message in an ApplicationException.
    /// </summary>
    public delegate void SWIGExceptionDelegate(string message);
    /// <summary>
    /// The callback for bad-argument errors. Its handler builds an ArgumentException that also
    /// carries the parameter name.
    /// </summary>
    public delegate void SWIGExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates are held in static fields so they stay reachable for as long as the class is
    /// loaded. Without that, the function pointers handed to native code could outlive their
    /// delegates once the garbage collector ran.
    /// </summary>
    static SWIGExceptionDelegate applicationDelegate = new SWIGExceptionDelegate(SetPendingApplicationException);
    static SWIGExceptionArgumentDelegate argumentDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentException);

    /// <summary>
    /// Native code stores the two function pointers and calls them whenever it needs to raise a
    /// managed exception.
    /// </summary>
    [DllImport("DordeRoNative", EntryPoint="SWIGRegisterExceptionCallbacks_DordeRo")]
    public static extern void SWIGRegisterExceptionCallbacks_DordeRo(
      SWIGExceptionDelegate applicationDelegate,
      SWIGExceptionArgumentDelegate argumentDelegate);

    /// <summary>
    /// Retrieve runs before Set and clears any exception still pending on this thread, making it
    /// the inner exception of the new one. For example, if native code reports two errors in one
    /// call, the second exception wraps the first and Set does not hit its fatal branch.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Chains an earlier pending exception in the same way, but produces an ArgumentException that
    /// names the offending parameter.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Registration happens here, so native errors only reach managed code once this helper has
    /// been initialised.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_DordeRo(applicationDelegate, argumentDelegate);
    }
  }

  /// <summary>
  /// Holds the exception a native callback recorded during the current call, one per thread,
  /// until the wrapper retrieves and throws it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an error raised during one thread's native call is only
    /// thrown on that same thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// A process-wide count of threads that currently hold an unretrieved exception. Changes to it
    /// are made under exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// The shared counter works as a cheap first test. Because the counter is shared, it can be
    /// above zero because of another thread, so the thread's own slot must also be non-null.
    /// </summary>
    public static bool Pending {
      get { return numExceptionsPending > 0 && pendingException != null; }
    }

    /// <summary>
    /// At most one exception can wait per thread. Setting a second one before the first is
    /// retrieved throws a fatal ApplicationException whose message includes the missed exception.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) { numExceptionsPending++; }
    }

    /// <summary>
    /// Returns null when nothing is pending on this thread. The counter is decremented only when a
    /// slot is actually cleared, which keeps it equal to the number of threads that still have a
    /// pending exception.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0 && pendingException != null) {
        e = pendingException;
        pendingException = null;
        lock(exceptionsLock) { numExceptionsPending--; }
      }
      return e;
    }
  }

	/// <summary>
	/// Takes a TextBox pointer and returns the pointer the TextBox constructor hands to its Shape
	/// base.
	/// </summary>
	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_SWIGSmartPtrUpcast")]
	public static extern IntPtr DordeRo_Model_Plumbing_TextBox_SWIGSmartPtrUpcast(IntPtr jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_delete_DordeRo_Model_Plumbing_TabStop")]
	public static extern void delete_DordeRo_Model_Plumbing_TabStop(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStop_IsEqual")]
	public static extern bool DordeRo_Model_Plumbing_TabStop_IsEqual(HandleRef jarg1, HandleRef jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStop_GetNativeHashCode")]
	public static extern int DordeRo_Model_Plumbing_TabStop_GetNativeHashCode(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStop_GetMemorySize")]
	public static extern int DordeRo_Model_Plumbing_TabStop_GetMemorySize(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStop_OnMemorySizeChanged")]
	public static extern void DordeRo_Model_Plumbing_TabStop_OnMemorySizeChanged(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStop_TabPosition_get")]
	public static extern double DordeRo_Model_Plumbing_TabStop_TabPosition_get(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStop_Alignment_get")]
	public static extern int DordeRo_Model_Plumbing_TabStop_Alignment_get(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStop_Leader_get")]
	public static extern int DordeRo_Model_Plumbing_TabStop_Leader_get(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_delete_DordeRo_Model_Plumbing_TabStopCollection")]
	public static extern void delete_DordeRo_Model_Plumbing_TabStopCollection(HandleRef jarg1);

	/// <summary>
	/// The int argument is the initial capacity passed by the TabStopCollection(int) constructor.
	/// </summary>
	[DllImport("DordeRoNative", EntryPoint="CSharp_new_DordeRo_Model_Plumbing_TabStopCollection__SWIG_2")]
	public static extern IntPtr new_DordeRo_Model_Plumbing_TabStopCollection__SWIG_2(int jarg1);

	/// <summary>
	/// Both item getters return a raw pointer, which the collection wraps in a new owning TabStop.
	/// CopyTo uses this getter and the indexer uses the next one.
	/// </summary>
	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_getitemcopy")]
	public static extern IntPtr DordeRo_Model_Plumbing_TabStopCollection_getitemcopy(HandleRef jarg1, int jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_getitem")]
	public static extern IntPtr DordeRo_Model_Plumbing_TabStopCollection_getitem(HandleRef jarg1, int jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_setitem")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_AddRange")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

	/// <summary>
	/// Returns a pointer to a separate native collection, which the wrapper owns and deletes on
	/// Dispose.
	/// </summary>
	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_GetRange")]
	public static extern IntPtr DordeRo_Model_Plumbing_TabStopCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_Insert")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_InsertRange")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_RemoveAt")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_RemoveAt(HandleRef jarg1, int jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_RemoveRange")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_Repeat")]
	public static extern IntPtr DordeRo_Model_Plumbing_TabStopCollection_Repeat(HandleRef jarg1, int jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_0")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_0(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_1")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_SetRange")]
	public static extern void DordeRo_Model_Plumbing_TabStopCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_Contains")]
	public static extern bool DordeRo_Model_Plumbing_TabStopCollection_Contains(HandleRef jarg1, HandleRef jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_IndexOf")]
	public static extern int DordeRo_Model_Plumbing_TabStopCollection_IndexOf(HandleRef jarg1, HandleRef jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_LastIndexOf")]
	public static extern int DordeRo_Model_Plumbing_TabStopCollection_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TabStopCollection_Remove")]
	public static extern bool DordeRo_Model_Plumbing_TabStopCollection_Remove(HandleRef jarg1, HandleRef jarg2);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_GetSolidObjects")]
	public static extern IntPtr DordeRo_Model_Plumbing_TextBox_GetSolidObjects(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_GetMargins")]
	public static extern IntPtr DordeRo_Model_Plumbing_TextBox_GetMargins(HandleRef jarg1);

	/// <summary>
	/// A zero result is turned into null by TextBox.DynamicCast.
	/// </summary>
	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_DynamicCast")]
	public static extern IntPtr DordeRo_Model_Plumbing_TextBox_DynamicCast(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_IsAnnotation_get")]
	public static extern bool DordeRo_Model_Plumbing_TextBox_IsAnnotation_get(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_TextDirection_get")]
	public static extern int DordeRo_Model_Plumbing_TextBox_TextDirection_get(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_Rotation_get")]
	public static extern int DordeRo_Model_Plumbing_TextBox_Rotation_get(HandleRef jarg1);

	/// <summary>
	/// Backs TextBox.Count. The value comes straight from native code, not from the cached child
	/// collection.
	/// </summary>
	[DllImport("DordeRoNative", EntryPoint="CSharp_DordeRo_Model_Plumbing_TextBox_Count_get")]
	public static extern int DordeRo_Model_Plumbing_TextBox_Count_get(HandleRef jarg1);

	[DllImport("DordeRoNative", EntryPoint="CSharp_delete_DordeRo_Model_Plumbing_TextBox")]
	public static extern void delete_DordeRo_Model_Plumbing_TextBox(HandleRef jarg1);
}
