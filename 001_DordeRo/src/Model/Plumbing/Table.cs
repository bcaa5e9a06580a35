/*
 * Wraps a native table as a Shape, exposing its header row count, cell spacing, row count, cells
 * and rows. The rows are fetched from the native side once, on the first use of Rows, the indexer
 * or enumeration. They are cached in childrenCollection with owner set to this table, so later
 * accesses reuse the same RowsCollection. The memory pressure reported to the garbage collector is
 * refreshed on that first fetch and removed on Dispose.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/** <summary>Table is a grid of Cells.</summary>*/
public class Table : Shape, IEnumerable, IEnumerable<Row> {
  /// <summary>
  /// Pointer to the table itself, kept separately from the upcast pointer handed to the Shape base.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize = 0;

  internal Table(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Table_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if(IntPtr.Zero != cPtr)
      if(calcMemSize)
      if((nativeSize = GetMemorySize()) > 0)
        GC.AddMemoryPressure(nativeSize);

  }

  internal static HandleRef getCPtr(Table obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This table's handle is released before base.Dispose, and its memory pressure is removed last.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Table(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public int GetHeaderRowCount() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Table_GetHeaderRowCount(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /** <summary>Children is a list of Row; All children of Table must be of type Row.</summary>*/
  public RowsCollection Rows { 
    get {
      return GetRows();
    }
  }

  /** <summary>Children is a list of Row; All children of Table must be of type Row.</summary>*/
  RowsCollection childrenCollection;
  #region IEnumerable implementation
  
  /// <summary>
  /// Both enumeration paths go through the cached rows, so they see the same collection as Rows and
  /// the indexer.
  /// </summary>
  IEnumerator<Row> System.Collections.Generic.IEnumerable<Row>.GetEnumerator()
  {
    return GetRows().GetEnumerator();
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return GetRows().GetEnumerator();
  }
  
  /// <summary>
  /// The index goes straight to the cached RowsCollection, which does any range checking.
  /// </summary>
  public Row this[int index]  {
    get {
      return GetRows()[index];
    }
  }
  
  #endregion
  
  /// <summary>
  /// Creates the cache on first use only. Setting owner keeps this Table reachable for as long as
  /// someone holds the returned collection.
  /// </summary>
  private RowsCollection GetRows() {
    if (childrenCollection == null) {
      childrenCollection = Native_GetRows();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  private RowsCollection Native_GetRows() {
    // The rows list is wrapped with ownership false, because it belongs to the native table.
    // Disposing the collection therefore never deletes it.
    RowsCollection ret = new RowsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Table_GetRows(swigCPtr), false);
    // Replaces the previously reported pressure with a fresh GetMemorySize reading, so the amount
    // Dispose removes matches the amount currently added.
    if (nativeSize > 0)
      GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0)
      GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ri and ci are passed to the native side unchanged. A zero pointer yields null; otherwise the
  /// returned Cell owns its handle.
  /// </summary>
  public Cell GetCell(int ri, int ci) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Table_GetCell(swigCPtr, ri, ci);
    Cell ret = (cPtr == IntPtr.Zero) ? null : new Cell(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast gives a zero pointer, otherwise a new Table that owns the
  /// handle and reports its memory size.
  /// </summary>
  internal static Table DynamicCast(SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Table_DynamicCast(SolidObject.getCPtr(value));
    Table ret = (cPtr == IntPtr.Zero) ? null : new Table(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double CellSpacing { 
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Table_CellSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Read directly from the native table on each call, independently of the cached Rows collection.
  /// </summary>
  public int RowCount { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Table_RowCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
