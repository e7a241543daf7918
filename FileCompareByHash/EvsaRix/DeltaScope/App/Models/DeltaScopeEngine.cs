/*
 * Runs a DeltaEngine comparison of two files, splitting them into lines with a shared line reader.
 * It records how long the run took and how much the process peak working set rose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EvsaRix.DeltaScope.Engine;
using System.IO;

namespace EvsaRix.DeltaScope.App.Models
{
	public class DeltaScopeEngine
	{
		public TimeSpan ElapsedTime { get; private set; }

		/// <summary>How much the process's peak memory grew during the last comparison, in bytes</summary>
		public Int64 PeakMemoryUsage { get; private set; }

		/// <summary>
		/// Reads the file line by line and wraps each line in a DeltaString. An empty file yields
		/// an empty list.
		/// </summary>
		static HashSideDelegate s_hashFileLines = (String fileName) =>
			{
				var result = new List<DeltaString>();
				using (var sr = new StreamReader(fileName))
				{
					while (!sr.EndOfStream)
					{
						result.Add(new DeltaString(sr.ReadLine()));
					}
				}

				return result;
			};
		public IList<DeltaBlock> Compare(String tsLeftFile, String tsRightFile)
		{
			// A collection runs first so leftover garbage does not inflate the baseline.
			GC.Collect();
			var process = Process.GetCurrentProcess();
			process.Refresh();
			var beginningMemoryUsage = process.PeakWorkingSet64;

			var stopwatch = new Stopwatch();
			stopwatch.Start();

			IList<DeltaBlock> result;

			using (var engine = new DeltaEngine())
			{
				 result = engine.GetDifferences(tsLeftFile, tsRightFile, s_hashFileLines);
			}

			stopwatch.Stop();
			this.ElapsedTime = stopwatch.Elapsed;

			process.Refresh();

			// The peak working set is a high-water mark, so the result is 0 when the comparison
			// never exceeded the earlier peak.
			PeakMemoryUsage = process.PeakWorkingSet64 - beginningMemoryUsage;

			return result;
		}
	}
}
