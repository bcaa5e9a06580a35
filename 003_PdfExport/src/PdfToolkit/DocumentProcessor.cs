/*
 * Shrinks a job's PDF by trying several ways to re-encode it, then copies the best resulting file
 * to the job's output path. ProcessDocumentBatch drives a run. It first calls OptimizePdf with
 * image quality and resolution settings. When that misses the size goal, it falls back to
 * RasterizePages for pages without text, or to ConvertPdfToWord otherwise, and narrows the quality
 * by halving a range. FindSmallestFile or FindLargestFileUnderLimit then picks the winner among
 * the candidate files. Meanwhile an OptimizationWorker thread ticks the job's progress, steered by
 * the static currentStep and progressTarget fields that the batch method sets; setting Finished
 * ends that thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using Jobs;
using PdfPageImaging;
using LocalizedStrings;


namespace PdfToolkit
{
	class DocumentProcessor
	{
		/// <summary>
		/// Start asks the worker to reset its counter for a new phase, Running lets it count up,
		/// Idle leaves it waiting, and Finished ends its loop.
		/// </summary>
		enum ProcessStep
		{
			Start = 0,
			Running = 1,
			Idle = 2,
			Finished = 3,
		}

		/// <summary>
		/// Static, so every DocumentProcessor and every worker thread share one step value. It
		/// begins as Idle, so a started worker waits until a phase sets Start.
		/// </summary>
		static ProcessStep currentStep = ProcessStep.Idle;
		/// <summary>
		/// Progress share of the current phase; the worker counts up to this value, and the batch
		/// method sets it to 40 and then 30.
		/// </summary>
		static int progressTarget;
		/// <summary>
		/// Guards the Start-to-Running change in Run against the Finished value written by the
		/// batch method, so Finished is not replaced by Running.
		/// </summary>
		static readonly object stepLock = new object();

		private static string LookupString(int id)
		{
			// Entries are looked up by number, and the cast assumes each entry is a string.
			return (string)StringTable.Get(id);
		}

	    /// <summary>
	    /// Returns an empty string on success and the exception text on failure. Level sets the
	    /// image resolution cap at twice its value and, for the custom preset, the JPEG quality
	    /// too.
	    /// </summary>
	    public string OptimizePdf(Aspose.Pdf.Document document, string preset, int level, string outputPath)
	    {
			string error = "";

	      // This preset saves the document unchanged, and only when a path is given. A Save
	      // failure here is outside the try, so it reaches the caller.
	      if (preset == LookupString(1754))
	      {
	        if (outputPath.Length > 0)
	        {
	          document.Save(outputPath);
	        }
	        return error;
	      }

			// Starts from every optimization switched on, then adds image compression with
			// resizing so images above MaxResolution are scaled down.
			Aspose.Pdf.Optimization.OptimizationOptions options = Aspose.Pdf.Optimization.OptimizationOptions.All();
	      options.AllowReusePageContent = true;
	      options.ImageCompressionOptions.CompressImages = true;
	      options.ImageCompressionOptions.ResizeImages = true;

	      if (preset == LookupString(278))
	      {
	        options.ImageCompressionOptions.ImageQuality = 90;
	        options.ImageCompressionOptions.MaxResolution = level * 2;
	      }
	      else if (preset == LookupString(1574))
	      {
	        options.ImageCompressionOptions.ImageQuality = 100;
	        options.ImageCompressionOptions.MaxResolution = level * 2;
	      }
	      else if (preset == LookupString(1760))
	      {
	        options.ImageCompressionOptions.ImageQuality = 50;
	        options.ImageCompressionOptions.MaxResolution = level * 2;
	      }
	      else if (preset == LookupString(1766))
	      {
	        // Custom preset: level 30 gives quality 30 and resolution 60, which the floor below
	        // raises to 75.
	        options.ImageCompressionOptions.ImageQuality = level;
	        options.ImageCompressionOptions.MaxResolution = level * 2;

	        if (options.ImageCompressionOptions.MaxResolution < 75)
	        {
	          options.ImageCompressionOptions.MaxResolution = 75;
	        }
	      }
	      else
	      {
	        options.ImageCompressionOptions.ImageQuality = 90;
	        options.ImageCompressionOptions.MaxResolution = level * 2;
	      }

	      options.RemoveUnusedObjects = true;
		    options.RemoveUnusedStreams = true;
		    options.LinkDuplcateStreams = true;

		    // The document is disposed after saving, so callers pass a fresh document each time.
		    try
		    {
		      document.OptimizeResources(options);
		      document.Save(outputPath);
		      document.Dispose();
		    }
		    catch (Exception e)
		    {
		      error = e.ToString();
		    }
			return error;
		}

	 	/// <summary>
	 	/// Renders every page of source as a JPEG and builds a new document holding one image-only
	 	/// page per source page, then saves it to outputPath.
	 	/// </summary>
	 	public string RasterizePages(ref Aspose.Pdf.Document source, int quality, string outputPath, int resolution = 0)
		{
			string error = "";
		    Aspose.Pdf.Document result = new Aspose.Pdf.Document();

			for (int pageNumber = 1; pageNumber <= source.Pages.Count; pageNumber++)
			{
			    try
			    {
					MemoryStream imageStream = new MemoryStream();

					// Because the parameter itself is overwritten, the first page fixes the
					// resolution for all later pages. With resolution 0 and quality 70, pages
					// render at 70 dpi.
					if (resolution <= 0)
						resolution = quality;

					Aspose.Pdf.Devices.JpegDevice device = new Aspose.Pdf.Devices.JpegDevice(new Aspose.Pdf.Devices.Resolution(resolution), quality);

					device.RenderingOptions.DefaultFontName = LookupString(0);
		      device.Process(source.Pages[pageNumber], imageStream);

					Aspose.Pdf.Page page = result.Pages.Add();
					System.Drawing.Image image = System.Drawing.Image.FromStream(imageStream);
					// The page is sized in points from the pixels at the render resolution, and the matrix
					// scales the unit-square image onto the full page, from (0,0) to (width,height).
					page.SetPageSize(image.Width * 72.0 / resolution, image.Height * 72.0 / resolution);
					// At 100 dpi, an 850 px wide image gives 612 points.
					double width = image.Width * 72.0 / resolution;
					double height = image.Height * 72.0 / resolution;

					page.Resources.Images.Add(imageStream);
				    page.Contents.Add(new Aspose.Pdf.Operators.GSave());
			      Aspose.Pdf.Rectangle rectangle = new Aspose.Pdf.Rectangle(0, 0, width, height);
			      Aspose.Pdf.Matrix matrix = new Aspose.Pdf.Matrix (new double[]{rectangle.URX-rectangle.LLX,0,0,rectangle.URY-rectangle.LLY,rectangle.LLX,rectangle.LLY});
				    page.Contents.Add(new Aspose.Pdf.Operators.ConcatenateMatrix(matrix));
					// Images is indexed from 1, as Pages is here, so Count picks the image just
					// added.
					Aspose.Pdf.XImage pageImage = page.Resources.Images[page.Resources.Images.Count];
				    page.Contents.Add(new Aspose.Pdf.Operators.Do(pageImage.Name));
				    page.Contents.Add(new Aspose.Pdf.Operators.GRestore());
					imageStream.Close();
				}
				catch(Exception e)
				{
					// A failing page is skipped, and only the last error is returned. The result
					// is still saved with the pages that succeeded.
					error = e.ToString();
					Console.Out.WriteLine(e.ToString());
				}
			}

		    result.Save(outputPath);
		    return error;
	    }

	    /// <summary>
	    /// Round-trips the PDF through a Word file, then writes it back as PDF with the given JPEG
	    /// quality. Returns exception text on failure, or empty on success.
	    /// </summary>
	    public string ConvertPdfToWord(ref Aspose.Pdf.Document source, int quality, string outputPath, int resolution = 0)
	    {
	      string error = "";

		    try
	      {
		  		Aspose.Pdf.DocSaveOptions saveOptions = new Aspose.Pdf.DocSaveOptions();

				if (resolution > 0)
				{
		  	  	saveOptions.ImageResolutionX = resolution;
		  	  	saveOptions.ImageResolutionY = resolution;
				}

				// The intermediate file's name depends only on the resolution, so a later call in
				// the same folder reuses the existing file. With resolution 0 every call does, and
				// only the JPEG quality of the final PDF changes.
				string wordPath = Path.Combine(Path.GetDirectoryName(outputPath), resolution.ToString() + LookupString(1772));

				if(!File.Exists(wordPath))
					source.Save(wordPath, saveOptions);

				Aspose.Words.Document wordDocument = new Aspose.Words.Document(wordPath);
				string pdfPath = outputPath;
				Aspose.Words.Saving.PdfSaveOptions pdfOptions = new Aspose.Words.Saving.PdfSaveOptions();
				pdfOptions.JpegQuality = quality;
				wordDocument.Save(pdfPath, pdfOptions);

			}
			catch(Exception e)
			{
				error = e.ToString();
			}

			return error;
	    }

	    /// <summary>
	    /// Same round trip as ConvertPdfToWord, but through a presentation file saved with the
	    /// Slides library.
	    /// </summary>
	    public string ConvertPdfToPresentation(ref Aspose.Pdf.Document source, int quality, string outputPath, int resolution = 0)
	    {
	      string error = "";

		    try 
	      {
		  		Aspose.Pdf.PptxSaveOptions saveOptions = new Aspose.Pdf.PptxSaveOptions();
		  		if (resolution > 0) 
		  		{
					saveOptions.ImageResolution = resolution;
		  		}

		  		string presentationPath = Path.Combine(Path.GetDirectoryName(outputPath), resolution.ToString() + LookupString(1784));

				if(!File.Exists(presentationPath))
					source.Save(presentationPath, saveOptions);

		    	Aspose.Slides.Presentation presentation = new Aspose.Slides.Presentation(presentationPath);
				string pdfPath = outputPath;
				Aspose.Slides.Export.SaveFormat format = Aspose.Slides.Export.SaveFormat.Pdf;
				Aspose.Slides.Export.PdfOptions pdfOptions = new Aspose.Slides.Export.PdfOptions();
				pdfOptions.JpegQuality = (byte)quality;
				presentation.Save(pdfPath, format, pdfOptions);
			}
			catch(Exception e)
			{
				error = e.ToString();
			}

			return error;
	    }

	    /// <summary>
	    /// Returns the path of the smallest non-empty existing file, or an empty string when there
	    /// is none. On equal sizes the earlier file in the list wins.
	    /// </summary>
	    public string FindSmallestFile(List<string> files)
	    {
	      string smallest = "";
	      long smallestSize = Int64.MaxValue;

	      foreach (string file in files)
	      {
	        if (File.Exists(file))
	        {
	          FileInfo info = new FileInfo(file);

	          if ((info.Length > 0) && (info.Length < smallestSize))
	          {
	            smallestSize = info.Length;
	            smallest = file;
	          }
	        }
	      }

	      return smallest;
	    }

	    /// <summary>
	    /// Returns the largest non-empty existing file no bigger than limit (the limit itself
	    /// counts), or an empty string. On equal sizes the earlier file wins.
	    /// </summary>
	    public string FindLargestFileUnderLimit(List<string> files, long limit)
	    {
	      string largest = "";
	      long largestSize = 0;

	      foreach (string file in files)
	      {
	        if (File.Exists(file))
	        {
	          FileInfo info = new FileInfo(file);

	          if ( (info.Length > 0) && (info.Length > largestSize) && (info.Length <= limit) )
	          {
	            largestSize = info.Length;
	            largest = file;
	          }
	        }
	      }

	      return largest;
	    }

	    /// <summary>
	    /// Runs one job end to end. Every failure lands in the catch, which marks Finished and
	    /// reports the error text to the job.
	    /// </summary>
	    public void ProcessDocumentBatch(ConversionJob job)
		{
			try
			{
				// A subfolder named from the current file time keeps each run's candidate files
				// apart.
				string workDir = Path.Combine((string)job.WorkFolder, Convert.ToString(DateTime.Now.ToFileTime()));
				Directory.CreateDirectory(workDir);
				job.AppendText(LookupString(1456));

				// The pass-through preset returns here, before the worker thread is started.
				if ((string)job.Preset == LookupString(1754))
				{
					job.UpdateProgress(1, 1, 100, true);
					return;
				}

				string outputPath = Path.Combine(workDir, LookupString(1796));
				long targetSize = Convert.ToInt64((string)job.TargetSize);
				job.UpdateProgress(1, 1, 20, true);
				List<string> candidates = new List<string>();

				// The worker only reads the shared step fields; the phases below drive it by
				// setting progressTarget and then Start.
				Thread worker = new Thread(
			    new ThreadStart(
			      new OptimizationWorker(job).Run
			      ) 
			      );
		    
				worker.Start();

				if ((string)job.Preset == LookupString(1766) && targetSize > 0)
				{
					int step = 5;
					int minQuality = Convert.ToInt32((string)job.MinQuality);
					int maxQuality = Convert.ToInt32((string)job.MaxQuality);

					if (minQuality > maxQuality)
					{
						minQuality = maxQuality;
					}

					// The search runs over quality steps of 5. MinQuality 40 gives low 8 and high
					// 20, so the first try is mid 14, quality 70.
					int low = minQuality / step;
					int high = 100 / step;

					// An unusable low falls back to 6, that is quality 30.
					if (low > 100 || low <= 0)
					{
						low = 6;
					}

					progressTarget = 40;
					currentStep = ProcessStep.Start;

					// Halving search: a file above the target lowers the quality range, and a
					// smaller one raises it, which moves toward the largest quality that fits.
					while (low <= high)
					{
						int mid = low + (high - low) / 2;
						string candidatePath = Path.Combine(workDir, LookupString(1836) + (mid * step).ToString() + LookupString(1858));
						// Each pass merges the input again, because OptimizePdf disposes the
						// document it is given.
						string result = OptimizePdf((Aspose.Pdf.Document)PdfPageProcessor.MergeDocuments(job.InputPath, job.Password, job.PageSelection), (string)job.Preset, mid * step, candidatePath);

						if (result.Length > 0)
						{
							job.AppendText(result);
						}
						else
						{
							candidates.Add(candidatePath);
						}

						// The size is read even when optimizing failed. A file of exactly the
						// target size stops the search.
						long size = PdfPageProcessor.GetFileSize(candidatePath);

						if (size == targetSize)
						{
							break;
						}

						if (size > targetSize)
						{
							high = mid - 1;
						}
						else
						{
							low = mid + 1;
						}
					}

					currentStep = ProcessStep.Idle;
					job.UpdateProgress(1, 1, 40, true);
					// Among all files that were produced, the largest within the target wins.
					string best = FindLargestFileUnderLimit(candidates, targetSize);
					progressTarget = 30;
					currentStep = ProcessStep.Start;

					if (best.Length > 0)
					{
						File.Copy(best, (string)job.OutputPath, true);
					}
					else
					{
						candidates.Clear();
						Aspose.Pdf.Document document = (Aspose.Pdf.Document)PdfPageProcessor.MergeDocuments(job.InputPath, job.Password, job.PageSelection);
						bool imageOnly = true;

						// A single page with extractable text marks the document as not
						// image-only, which picks the Word route over rasterizing.
						for (int pageNumber = 1; pageNumber <= document.Pages.Count; pageNumber++)
						{
							Aspose.Pdf.Text.TextAbsorber absorber = new Aspose.Pdf.Text.TextAbsorber();
							absorber.Visit(document.Pages[pageNumber]);

							if (absorber.Text.Length > 0)
							{
								imageOnly = false;
								break;
							}
						}

						SearchQualityForTargetSize(ref document, job, workDir, ref candidates, imageOnly);
						best = FindLargestFileUnderLimit(candidates, targetSize);

						if (best.Length > 0)
						{
							File.Copy(best, (string)job.OutputPath, true);
						}
						else
						{
							job.ReportText = LookupString(1870);
							job.CheckCancelled();
						}
					}
				}
				else
				{
					progressTarget = 40;
					currentStep = ProcessStep.Start;
					// Without a size target, one optimization runs at MaxQuality.
					string result = OptimizePdf((Aspose.Pdf.Document)PdfPageProcessor.MergeDocuments(job.InputPath, job.Password, job.PageSelection), (string)job.Preset, Convert.ToInt32((string)job.MaxQuality), outputPath);

					if (result.Length > 0)
					{
						job.AppendText(result);
					}
					else
					{
						candidates.Add(outputPath);
					}

					long optimizedSize = PdfPageProcessor.GetFileSize(outputPath);
					long originalSize = PdfPageProcessor.GetFileSize(job.InputPath);
					currentStep = ProcessStep.Idle;
					job.UpdateProgress(1, 1, 40, true);
					progressTarget = 30;
					currentStep = ProcessStep.Start;

					// A fallback runs only when optimizing produced no file or a file larger than
					// the original.
					if (optimizedSize == 0 || optimizedSize > originalSize)
					{
						Aspose.Pdf.Document document = (Aspose.Pdf.Document)PdfPageProcessor.MergeDocuments(job.InputPath, job.Password, job.PageSelection);
						bool imageOnly = true;

						for (int pageNumber = 1; pageNumber <= document.Pages.Count; pageNumber++)
						{
							Aspose.Pdf.Text.TextAbsorber absorber = new Aspose.Pdf.Text.TextAbsorber();
							absorber.Visit(document.Pages[pageNumber]);

							if (absorber.Text.Length > 0)
							{
								imageOnly = false;
								break;
							}
						}

						if (!imageOnly)
						{
							outputPath = Path.Combine(workDir, LookupString(1948));
							ConvertPdfToWord(ref document, Convert.ToInt32((string)job.MaxQuality), outputPath, 0);
							// If the conversion left no file or an empty one, FindSmallestFile
							// skips it.
							candidates.Add(outputPath);
						}
						else
						{
							outputPath = Path.Combine(workDir, LookupString(1906));
							string rasterResult = RasterizePages(ref document, Convert.ToInt32((string)job.MaxQuality), outputPath, 0);

							if (rasterResult.Length > 0)
							{
								job.AppendText(rasterResult);
							}
							else
							{
								candidates.Add(outputPath);
							}
						}
					}

					// Picks the smallest of the optimized file and any fallback file.
					string smallest = FindSmallestFile(candidates);

					if (smallest.Length > 0)
					{
						File.Copy(smallest, (string)job.OutputPath, true);
					}
					else
					{
						job.ReportText = LookupString(1870);
						job.CheckCancelled();
					}
				}

				// Setting Finished under the lock ends the worker's loop after its current sleep.
				lock (stepLock)
				{
					currentStep = ProcessStep.Finished;
				}
				// The progress amounts passed over a run (20, 40, 30 and 10) add up to 100.
				job.UpdateProgress(1, 1, 30, true);
				job.UpdateProgress(1, 1, 10, true);
		    }
		    catch (Exception e)
		    {
				// Marks Finished here too, so the worker thread stops after an error.
				lock (stepLock)
				{
					currentStep = ProcessStep.Finished;
				}
				job.AppendText(e.ToString());
				job.ReportText = e.ToString();
				job.CheckCancelled();
		    }
		  }

		  /// <summary>
		  /// Same halving search over quality as the target branch of ProcessDocumentBatch, but
		  /// each candidate comes from rasterizing or the Word round trip. Every successful
		  /// candidate is appended to the caller's list.
		  /// </summary>
		  private void SearchQualityForTargetSize(ref Aspose.Pdf.Document document, ConversionJob job, string workDir, ref List<string> candidates, bool imageOnly)
		  {
		    int step = 5;
		    int minQuality = Convert.ToInt32((string)job.MinQuality);
		    int maxQuality = Convert.ToInt32((string)job.MaxQuality);

		    if (minQuality > maxQuality)
		    {
		      minQuality = maxQuality;
		    }

		    int low = minQuality / step;
		    int high = 100 / step;

		    if (low > 100 || low <= 0)
		    {
		      low = 6;
		    }

		    long targetSize = Convert.ToInt64((string)job.TargetSize);

		    while (low <= high)
		    {
		      int mid = low + (high - low) / 2;
		      string candidatePath;
		      string result;

		      if (imageOnly)
		      {
		        // Rasterizing is called with resolution 0, so the pages render at a dpi equal to
		        // the quality step.
		        candidatePath = Path.Combine(workDir, LookupString(1988) + (mid * step).ToString() + LookupString(1858));
		        result = RasterizePages(ref document, mid * step, candidatePath, 0);
		      }
		      else
		      {
		        candidatePath = Path.Combine(workDir, LookupString(2026) + (mid * step).ToString() + LookupString(1858));
		        result = ConvertPdfToWord(ref document, mid * step, candidatePath, 0);
		      }

		      if (result.Length > 0)
		      {
		        job.AppendText(result);
		      }
		      else
		      {
		        candidates.Add(candidatePath);
		      }

		      long size = PdfPageProcessor.GetFileSize(candidatePath);

		      if (size == targetSize)
		      {
		        return;
		      }

		      if (size > targetSize)
		      {
		        high = mid - 1;
		      }
		      else
		      {
		        low = mid + 1;
		      }
		    }
		  }

		  /// <summary>
		  /// Runs on its own thread and updates the job's progress while a long step works. It
		  /// holds no state of its own beyond the job and its counters.
		  /// </summary>
		  public class OptimizationWorker
		  {
		    private ConversionJob job;

		    public OptimizationWorker(ConversionJob job)
		    {
		      this.job = job;
		    }

		    public void Run()
		    {
		      int current = 1;
		      int start = 1;

		      do
		      {
		        // A copy is taken so one pass acts on a single value, even if the batch method
		        // changes the step meanwhile.
		        ProcessStep step = currentStep;

		        if (step == ProcessStep.Start)
		        {
		          current = 1;
		          start = progressTarget;
		          // Start resets the counter to 1 and records the phase target, then moves to
		          // Running only if no other step was set meanwhile.
		          job.UpdateProgress(current, start, progressTarget, false);
		          lock (stepLock)
		          {
		            if (currentStep == ProcessStep.Start)
		            {
		              currentStep = ProcessStep.Running;
		            }
		          }
		        }
		        else if (step == ProcessStep.Running)
		        {
		          job.UpdateProgress(current, start, progressTarget, false);
		          current++;

		          // The counter never passes the phase target. With target 40 and ticks every 1.5
		          // seconds, it caps after about a minute.
		          if (current > progressTarget)
		          {
		            current = progressTarget;
		          }
		        }

		        // Polling interval; a change to Finished is noticed only after this sleep.
		        Thread.Sleep(1500);
		      }
		      while (currentStep != ProcessStep.Finished);
		    }
		  }
	}
}
