/*
 * Generates page thumbnails in a loop. Callers queue pages with Enqueue, Reset or Prioritize,
 * while DoWork dequeues one page at a time and calls GenerateThumbnail on it. Prioritized pages
 * move to the front of the main queue without duplicates. The loop ends on RequestStop or when the
 * owner thread is no longer alive.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DordeRo.Model.Pdf.Pages;

namespace DordeRo.Model.Pdf.Pages
{
	internal class ThumbnailWorker
	{
		Queue<IPageHolder> pageQueue;
		Queue<IPageHolder> priorityQueue;
		Thread ownerThread;

		/// <summary>
		/// Any nonzero value pauses dequeuing; pages already queued stay queued.
		/// </summary>
		internal int PauseThumbnailRendering { get; set; }

		public ThumbnailWorker(Thread ownerThread)
		{
			this.ownerThread = ownerThread;
			pageQueue = new Queue<IPageHolder>();
			priorityQueue = new Queue<IPageHolder>();
		}

		/// <summary>
		/// Volatile, so the loop sees a RequestStop made on another thread.
		/// </summary>
		private volatile bool _shouldStop;

		public void DoWork()
		{
			while (!_shouldStop)
			{
				// Locks are nested priorityQueue first, then pageQueue; every other member takes
				// only one of them. Example: pageQueue [A, B, C] and priorityQueue [C, D] become
				// [C, D, A, B].
				lock(priorityQueue)
				{
					if (priorityQueue.Count > 0)
					{
						/* We add priority queued pages to the normal queue before those that are already there */ 

						lock(pageQueue)
						{
							var currentPages = pageQueue.ToList();
							pageQueue.Clear();
							foreach (var page in priorityQueue)
							{
								if (!pageQueue.Contains(page))
									pageQueue.Enqueue(page);
							}
							foreach (var page in currentPages)
							{
								if (!pageQueue.Contains(page))
									pageQueue.Enqueue(page);
							}
						}
						priorityQueue.Clear();
					}
				}

				if (PauseThumbnailRendering == 0)
				{
					IPageHolder pageHolder = null;
					lock (pageQueue)
					{						
						if (pageQueue.Count > 0)
							pageHolder = pageQueue.Dequeue();
					}

					if (pageHolder != null)
					{
						pageHolder.GenerateThumbnail();
						// Skips the owner check and the sleep, so queued pages are rendered back
						// to back.
						continue;
					}
				}

				if (ownerThread.IsAlive == false)
					break;

				Thread.Sleep(1);
			}
		}

		public void Enqueue(IPageHolder page)
		{
			lock (pageQueue)
			{
				pageQueue.Enqueue(page);
			}
		}

		public void Reset(IPageHoldersCollection pages)
		{
			lock(pageQueue)
			{
				pageQueue.Clear();
				foreach (var page in pages)
				{
					page.ThumbnailGenerated = false;
					// The flag is cleared on every page, but only visible pages are queued.
					if (page.Visible)
						pageQueue.Enqueue(page);
				}
			}
		}

		public void RequestStop()
		{
			_shouldStop = true;
		}

		internal void Prioritize(IPageHolder pageHolder)
		{
			lock(priorityQueue)
			{
				priorityQueue.Enqueue(pageHolder);
			}
		}
	}
}
