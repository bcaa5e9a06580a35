/*
 * Wraps a native HTML export options object so managed code can read and set its settings and have
 * a converter run it. The constructor keeps the raw native pointer for its own calls, hands an
 * upcast pointer to the ExportOptions base and, when asked, reports the native size to the garbage
 * collector. Each accessor calls a native function with that pointer, then rethrows any exception
 * the native side left pending. Dispose releases the owned native object first, then the base
 * wrapper, then the reported memory pressure.
 */
namespace DordeRo.Model
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization;
  
  using DordeRo.Converters.Plumbing;
  

  
  [DataContract()]
  public class HtmlOptions : Plumbing.ExportOptions 
  {
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;

    /// <summary>
    /// The base gets the upcast pointer with ownership true and size calculation false, so memory
    /// pressure is added once, here, and not again by the base. cMemoryOwn only decides whether
    /// Dispose deletes the native HtmlOptions, and a zero cPtr skips the size query.
    /// </summary>
    internal HtmlOptions(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_SWIGSmartPtrUpcast(cPtr), true, false) 
    {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);

      if (IntPtr.Zero != cPtr)
      {
        if (calcMemSize)
        {
          // nativeSize keeps whatever GetMemorySize returned, so a zero or negative size adds no
          // pressure and Dispose later removes none.
          if ((nativeSize = GetMemorySize()) > 0)
          {
            GC.AddMemoryPressure(nativeSize);
          }
        }
      }

    }

    /// <summary>
    /// Static so it accepts null, which maps to a zero handle.
    /// </summary>
    internal static HandleRef getCPtr(HtmlOptions obj) 
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~HtmlOptions() 
    {
      Dispose();
    }

    /// <summary>
    /// A second call finds a zero handle and nativeSize already zero, so it deletes nothing and
    /// removes no pressure twice. The lock serializes concurrent calls.
    /// </summary>
    public override void Dispose() 
    {
      lock(this)
      {
        if (swigCPtr.Handle != IntPtr.Zero) 
        {
          if (swigCMemOwnDerived) 
          {
            // Ownership is cleared before the native delete so no later call can delete the same
            // object again.
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_HtmlOptions(swigCPtr);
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

    public HtmlOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_HtmlOptions(), true)
    {
    }

    /// <summary>
    /// Runs the export on the given converter handle; a native failure surfaces here as the
    /// retrieved pending exception.
    /// </summary>
    internal override void Execute(IntPtr hConverter)
    {
      DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_Execute(swigCPtr, hConverter);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public override void CheckLicense()
    {
      DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_CheckLicense(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    internal static HtmlOptions DynamicCast(Plumbing.Options value)
    {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_DynamicCast(Plumbing.Options.getCPtr(value));
      // The new wrapper owns the native object the cast returned and measures its size, so
      // disposing it deletes that object. A failed cast returns zero and yields null.
      HtmlOptions ret = (cPtr == IntPtr.Zero) ? null : new HtmlOptions(cPtr, true, true);
      return ret;
    }

    public int WidthLimit {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_WidthLimit_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_WidthLimit_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public bool DetectLists {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_DetectLists_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_DetectLists_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Enum values cross as int with no managed range check, so any integer cast to HtmlImages
    /// reaches the native setter.
    /// </summary>
    public HtmlImages Images {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_Images_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        HtmlImages ret = (HtmlImages)DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_Images_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public ImageDocumentType ImageType {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_ImageType_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        ImageDocumentType ret = (ImageDocumentType)DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_ImageType_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Only this property carries DataMember, so DataContract serialization writes it and skips
    /// WidthLimit, DetectLists, Images and ImageType.
    /// </summary>
    [DataMember()]
    public HtmlNavigationType HtmlNavigationType {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_HtmlNavigationType_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        HtmlNavigationType ret = (HtmlNavigationType)DordeRoNativePINVOKE.DordeRo_Model_HtmlOptions_HtmlNavigationType_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }


  }

}
