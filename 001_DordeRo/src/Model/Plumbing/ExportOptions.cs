/*
 * Wraps a native export options object, forwarding OverwriteMode, Execute and CheckLicense to
 * native code through its own pointer. HtmlOptions derives from it, and serialization may meet
 * WordOptions or TxtOptions where this type is declared. Construction, ownership and disposal
 * follow the same order as in HtmlOptions, with this class deleting its native part before calling
 * the Options base.
 */
using global::System;
using global::System.Runtime.InteropServices;
using global::System.Runtime.Serialization;

using DordeRo.Plumbing;

namespace DordeRo.Model.Plumbing
{
  using DordeRo.Model;


/// <summary>
/// KnownType lets DataContractSerializer read and write these derived types wherever an
/// ExportOptions is declared.
/// </summary>
[KnownType(typeof(HtmlOptions))]
[KnownType(typeof(Export.WordOptions))]
[KnownType(typeof(Export.TxtOptions))]
[DataContract()]
public class ExportOptions : Options 
{
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// HtmlOptions calls this with ownership true and calcMemSize false, so in that case only the
  /// derived wrapper adds memory pressure.
  /// </summary>
  internal ExportOptions(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExportOptions_SWIGSmartPtrUpcast(cPtr), true, false) 
  {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        if ((nativeSize = GetMemorySize()) > 0)
        {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }

  }

  internal static HandleRef getCPtr(ExportOptions obj) 
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExportOptions() 
  {
    Dispose();
  }

  public override void Dispose() 
  {
    lock(this)
    {
      if (swigCPtr.Handle != IntPtr.Zero) 
      {
        if (swigCMemOwnDerived) 
        {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ExportOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public ExportOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_ExportOptions(), true)
  {
  }

  internal override void Execute(IntPtr hConverter)
  {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExportOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  [DataMember()]
  public DordeRo.Plumbing.OverwriteMode OverwriteMode 
  {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExportOptions_OverwriteMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get
    {
      DordeRo.Plumbing.OverwriteMode ret = (DordeRo.Plumbing.OverwriteMode) DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExportOptions_OverwriteMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// HtmlOptions overrides this to call its own native license check instead of this one.
  /// </summary>
  public virtual void CheckLicense() 
  {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExportOptions_CheckLicense(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static ExportOptions DynamicCast(Options value) 
  {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExportOptions_DynamicCast(Options.getCPtr(value));
    // Unlike HtmlOptions.DynamicCast, this wrapper does not own the native object, so disposing it
    // frees nothing, though calcMemSize defaults to true and its size is still measured and
    // reported.
    ExportOptions ret = (cPtr == IntPtr.Zero) ? null : new ExportOptions(cPtr, false);
    return ret;
  }

}

}
