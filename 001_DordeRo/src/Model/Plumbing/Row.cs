/*
 * Wraps a native row object behind a handle so managed code can read its cells, heights and height
 * rule, and compare rows. Each member calls a native entry point and then rethrows any exception
 * the native side left pending. The constructor reports the native size to the garbage collector
 * as memory pressure. Dispose removes that same amount and deletes the native object only when
 * this wrapper owns it. Cells are fetched once and cached, and equality and hashing are both
 * decided natively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing
{
	public class Row : IEquatable<Row>, IEnumerable, IEnumerable<Cell>, IDisposable
	{
		/// <summary>
		/// Pairs the native pointer with this wrapper so the wrapper stays reachable for the
		/// duration of each native call; it is reset to a zero handle on dispose.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper must delete the native row on dispose; it is cleared before the
		/// delete so the delete runs at most once.
		/// </summary>
		private bool swigCMemOwnBase;
		/// <summary>
		/// Bytes reported to the GC as memory pressure; a value that is not positive tells Dispose
		/// there is nothing to remove.
		/// </summary>
		private int nativeSize;
		private CellsCollection childrenCollection;
		/// <summary>
		/// Cached native hash, where 0 also means not yet computed.
		/// </summary>
		private int hashCode;

		internal Row(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
		{
			this.swigCMemOwnBase = cMemoryOwn;
			this.swigCPtr = new HandleRef(this, cPtr);
			
			if (cPtr != IntPtr.Zero)
			{
				if (calcMemSize)
				{
					// Only a positive size is added. A size of 0 or -1 is still stored but leaves
					// nothing added, and Dispose skips the removal because it checks for a value
					// above 0.
					if ((this.nativeSize = GetMemorySize()) > 0)
						GC.AddMemoryPressure(nativeSize);
				}	
			}
		}

		/// <summary>
		/// Returns a zero handle for null so native calls receive a null pointer instead of this
		/// method throwing on a null reference.
		/// </summary>
		internal static HandleRef getCPtr(Row obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~Row()
		{
			Dispose(false);	
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs from both Dispose and the finalizer; the lock keeps two concurrent calls from
		/// deleting the native row twice, and the resets below make any later call do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{		
			lock (this)
			{
				if (this.swigCPtr.Handle != IntPtr.Zero)
				{
					if (swigCMemOwnBase)
					{
						swigCMemOwnBase = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Row(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}

				// Removes exactly the amount the constructor added, then zeroes it so a second
				// call removes nothing.
				if (nativeSize > 0)
				{
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		#region IEnumerable
		
		IEnumerator<Cell> IEnumerable<Cell>.GetEnumerator()
		{
			return GetCells().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetCells().GetEnumerator();
		}

		#endregion

		#region Cells

		/// <summary>
		/// Index checking is left to the cells collection.
		/// </summary>
		public Cell this[int index]
		{
			get
			{
				return GetCells()[index];
			}
		}
		
		/// <summary>
		/// Collection of children
		/// NOTE: Create the collection on demand only due to memory issues
		/// </summary>
		public CellsCollection GetCells()
		{
			// The collection is built on first request and reused by later calls, by the indexer
			// and by enumeration.
			if (childrenCollection == null)
			{
				childrenCollection = Native_GetCells();
				// This back-reference keeps the row reachable, and so not finalized, while a
				// caller still holds the collection.
				childrenCollection.owner = this;
			}
			
			return childrenCollection;
		}

		CellsCollection Native_GetCells()
		{
			// false means the collection does not own its native memory, so disposing it leaves
			// the cells to the row's native object.
			CellsCollection ret = new CellsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_GetCells(swigCPtr), false);
			// Native errors are recorded instead of being thrown across the boundary, and are
			// rethrown here once the call returns.
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}

			return ret;
		}

		#endregion  

		#region Functions

		public double CalculateExcelHeight() {
			double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_CalculateExcelHeight(swigCPtr);

			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}

			return ret;
		}

		public double CalculateWordHeight() {
			double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_CalculateWordHeight(swigCPtr);

			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}

			return ret;
		}

		#endregion  

		#region Equals / GetHashCode

		/// <summary>
		/// Returns if the row is equal to another one.
		/// </summary>
		public bool Equals(Row other)
		{
			// Null is never equal, and the same instance short-circuits the native comparison.
			if (ReferenceEquals(other, null))
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Compare this row to other by comparing strict attributes and not attributes which allow some flexibility.
			return this == other;
		}

		/// <summary>
		/// Returns if the row is equal to another one.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires an exact type match, so a derived instance never equals a plain Row even
			// when the native data match.
			if (obj.GetType() != this.GetType())
				return false;

			return Equals((Row)obj);
		}

		/// <summary>
		/// Returns the hashcode computed by the core using the strict attributes of the object.
		/// </summary>
		public override int GetHashCode()
		{
			// A native hash of 0 is never kept, so that case goes back to native code on every
			// call.
			if (hashCode == 0)
				hashCode = GetNativeHashCode();
			
			return hashCode;
		}

		#region Strict Comparing

		/// <summary>
		/// Returns true if the two rows are equal using strict comparison.
		/// </summary>
		public static bool operator==(Row obj1, Row obj2)
		{
			// Two nulls are equal and one null is not; only two non-null rows reach the native
			// comparison.
			if (ReferenceEquals(obj1, null))
				return ReferenceEquals(obj2, null);
			
			if (ReferenceEquals(obj2, null))
				return false;

			return obj1.IsEqual(obj2);
		}

		public static bool operator!=(Row obj1, Row obj2)
		{
			return !(obj1 == obj2);
		}

		private bool IsEqual(Row value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_IsEqual(swigCPtr, Row.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		#endregion Strict Comparing

		#endregion Equals / GetHashCode

		#region Local Functions

		internal int GetNativeHashCode() {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_GetNativeHashCode(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		internal int GetMemorySize() {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_GetMemorySize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		internal void OnMemorySizeChanged() {
			DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_OnMemorySizeChanged(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		#endregion Local Functions

		#region Native Functions

		public int Count {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_Count_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				}
				
				return ret;
			} 
		}

		public double Height {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_Height_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				}
				
				return ret;
			}
		}

		public RowHeightRule HeightRule {
			get {
				// The native integer is cast without a range check, so an unknown value comes
				// through as an unnamed enum value.
				RowHeightRule ret = (RowHeightRule)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Row_HeightRule_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				}

				return ret;
			}
		}

		#endregion Native Functions
	}
}
