/*
 * Wraps a native collection handle (solidRef) as an enumerable of SolidObject wrappers. Count and
 * the indexer each check the handle first. They then call the native size or item function while
 * holding a ThreadLock, and turn any non-success result into InvalidOperationException. Both
 * enumerators walk the indices through the indexer, so every step is a separate locked native
 * call.
 */
using System;
using System.Collections.Generic;
using DordeRo.Model.Plumbing;
using DordeRo.Model.Interop;
using DordeRo.Interop;
using DordeRo.Properties;

namespace DordeRo.Model
{
	/// <summary>
	/// Represents an arbitrary generic collection
	/// </summary>
    public class ContainerCollection : SolidObject, IEnumerable<SolidObject>
    {
        internal ContainerCollection()
		{
		}

        /// <summary>
        /// Gets the number of items in the container
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                // A zero handle means no native collection is attached, so the error is raised
                // before any native call is made.
                if (solidRef == IntPtr.Zero)
                {
                    throw new InvalidOperationException(Resources.UnknownFrameworkError);
                }
                NativeError err;
                // The lock covers only the native call and its error check; throwing inside the
                // using block still disposes the lock.
                using (ThreadLock Lock = new ThreadLock())
                {
                    err = UnsafeNativeMethods.SolidCollectionGetSize(solidRef, out count);
                    if (err != NativeError.Success)
                    {
                        throw new InvalidOperationException(Resources.UnknownFrameworkError);
                    }
                }
                return count;
            }
        }

        internal SolidObject this[int index]
        {
            get
            {
                SolidObject result = null;
                if (solidRef == IntPtr.Zero)
                {
                    throw new InvalidOperationException(Resources.UnknownFrameworkError);
                }
                IntPtr intObject;
                NativeError err;

                using (ThreadLock Lock = new ThreadLock())
                {
                    intObject = IntPtr.Zero;
                    // Every non-success code, whatever its cause, becomes the same
                    // InvalidOperationException; a successful call yields a new wrapper from
                    // SolidObject.Create.
                    err = UnsafeNativeMethods.SolidCollectionGetItem(solidRef, index, out intObject);
                    if (err == NativeError.Success)
                    {
                        result = SolidObject.Create(model, intObject);
                    }
                    else
                    {
                        throw new InvalidOperationException(Resources.UnknownFrameworkError);
                    }
                }
                return result;
            }
        }

        System.Collections.Generic.IEnumerator<DordeRo.Model.Plumbing.SolidObject> System.Collections.Generic.IEnumerable<DordeRo.Model.Plumbing.SolidObject>.GetEnumerator()
        {
            // Count is re-read on every pass, so each step makes two native calls and the loop
            // bound follows the collection's size at that moment.
            for (int index = 0; index < Count; index++)
            {
                yield return this[index];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            for (int index = 0; index < Count; index++)
            {
                yield return this[index];
            }
        }
	}
}
