using System;
using System.Collections;
using System.Collections.Generic;

namespace EvsaRix.DeltaScope.Engine
{
	public class DeltaEngine : IDisposable
	{
		#region constructor and deconstructor

		/// <summary>
		/// Finalizer path passes false, so the lists are only released on an explicit Dispose.
		/// </summary>
		~DeltaEngine()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			// Call the internal disposer.
			Dispose(true);

			// Suppress finalization of this disposed instance
			GC.SuppressFinalize(this);
		}

		private int _leftLineIndex;
		private int _rightLineIndex;
		private int _maxLeftLine;
		private int _maxRightLine;

		private IList<BitArray> _lcsBitMatrix;

		/// <summary>
		/// The left side of the document being compared.
		/// 
		/// </summary>
		private IList<DeltaString> _leftSide;

		/// <summary>
		/// The right side of the document being compared.
		/// </summary>
		private IList<DeltaString> _rightSide;

		private bool disposed;

		private void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (disposed)
			{
				// Get out of here.
				return;
			}

			// If disposing equals true, dispose all managed 
			// and unmanaged resources.
			if (disposing)
			{
				// Dispose managed resources.
				if (_leftSide != null)
				{
					_leftSide.Clear();
					_leftSide = null;
				}

				if (_rightSide != null)
				{
					_rightSide.Clear();
					_rightSide = null;
				}

				if (_lcsBitMatrix != null)
				{
					foreach (var bitArray in _lcsBitMatrix)
					{
						bitArray.Length = 0;
					}
					_lcsBitMatrix.Clear();
					_lcsBitMatrix = null;
				}
			}

			// Note disposing has been done.
			disposed = true;
		}

		#endregion

		#region Initialization member functions

		/// <summary>
		/// Fills the LCS table bottom-up from the last lines, keeping only two rows of lengths; a
		/// set bit means dropping the left line keeps the longer common run.
		/// </summary>
		private void GetLongestCommonSubSequence()
		{
			_maxLeftLine = _leftSide.Count - 1;
			_maxRightLine = _rightSide.Count - 1;
			// One row per left line plus an extra row; each row holds one bit per right line.
			_lcsBitMatrix = new List<BitArray>(_maxLeftLine + 2);
			for (var index = 0; index < _maxLeftLine + 2; index++) // base case for the right has been added.
			{
				_lcsBitMatrix.Add(new BitArray(_maxRightLine + 1));
			}

			int leftHash = 0;
			// Both rows are one longer than the right side so index r + 1 reads zero past the last
			// line.
			var second = new int[_maxRightLine + 2]; // Second set.
			var first = new int[_maxRightLine + 2]; // First set is the algorithms default row where everything equals zero.

			// for all lines in LCS matrix, one less then the line count.
			for (_leftLineIndex = _maxLeftLine; _leftLineIndex >= 0; _leftLineIndex--)
			{
				// get the left side LCS line index value.
				leftHash = _leftSide[_leftLineIndex].HashCode;

				// put the second values in to the first side
				second.CopyTo(first, 0);

				// clear the second buffer.
				Array.Clear(second, 0, second.Length);

				// for all lines (in the line direction), one less then the line count.
				for (_rightLineIndex = _maxRightLine; _rightLineIndex >= 0; _rightLineIndex--)
				{
					// get the right side LCS line index value.
					// if the lines are the same then add one to the upper left neighbor and add up.
					if (leftHash == _rightSide[_rightLineIndex].HashCode)
					{
						second[_rightLineIndex] = 1 + first[_rightLineIndex + 1];
					}
					else if (first[_rightLineIndex] > second[_rightLineIndex + 1])
					{
						// The row below is longer, so the walk should advance the left side here.
						_lcsBitMatrix[_leftLineIndex].Set(_rightLineIndex, true);
						second[_rightLineIndex] = first[_rightLineIndex];
					}
					else
					{
						// Ties go to advancing the right side.
						_lcsBitMatrix[_leftLineIndex].Set(_rightLineIndex, false);
						second[_rightLineIndex] = second[_rightLineIndex + 1];
					}
				}
			}
		}

		#endregion

		#region Diff algorithm

		/// <summary>
		/// Returns the block to append to, committing the last block and starting a new one when
		/// the match state flips.
		/// </summary>
		private static DeltaBlock GetActiveBlock(IList<DeltaBlock> blocks, bool inMatchingBlock)
		{
			if (blocks.Count == 0)
			{
				blocks.Add(inMatchingBlock ? new DeltaBlock(DeltaState.Match) : new DeltaBlock());
			}
			else
			{
				var end = blocks.Count - 1;
				// Always true, since end is Count - 1.
				if (blocks.Count > end)
				{
					if ((inMatchingBlock && blocks[end].DiffState != DeltaState.Match)
						|| (inMatchingBlock == false && blocks[end].DiffState != DeltaState.Invalid))
					{
						blocks[end].Commit();
					}
				}

				// A block committed by the check above, or on an earlier call, is never appended
				// to again.
				if (blocks.Count <= end || blocks[end].IsCommitted)
				{
					blocks.Add(inMatchingBlock ? new DeltaBlock(DeltaState.Match) : new DeltaBlock());
				}
			}

			return blocks[blocks.Count - 1];
		}

		private List<DeltaBlock> DiffAlgorithm()
		{
			// identify inserts, deletes and replaces
			_leftLineIndex = 0;
			_rightLineIndex = 0;
			DeltaBlock block = null;
			var blocks = new List<DeltaBlock>();

			// Walks the table from the top: a match consumes a line from both sides, otherwise the
			// stored bit picks which side advances.
			while (_leftLineIndex <= _maxLeftLine && _rightLineIndex <= _maxRightLine)
			{
				var match = _leftSide[_leftLineIndex].HashCode == _rightSide[_rightLineIndex].HashCode;

				block = GetActiveBlock(blocks, match);

				// do an upward move if it is an insert (and not a match)
				var upwardMove = _lcsBitMatrix[_leftLineIndex].Get(_rightLineIndex);
				if (match || upwardMove == false)
				{
					// already a move, so add to the replace block
					block.Right.Add(_rightSide[_rightLineIndex].Value);
					_rightLineIndex++;
				}

				// do a rightward move if it is a delete (and not a match)
				if (match || upwardMove)
				{
					// already a move, so add to the replace block
					block.Left.Add(_leftSide[_leftLineIndex].Value);
					_leftLineIndex++;
				}
			}

			// Lines left over on either side once one side runs out go into one trailing
			// non-matching block.
			if (_leftLineIndex <= _maxLeftLine || _rightLineIndex <= _maxRightLine)
			{
				block = GetActiveBlock(blocks, false);

				for (var l = _leftLineIndex; l <= _maxLeftLine; l++)
				{
					block.Left.Add(_leftSide[l].Value);
				}

				for (var r = _rightLineIndex; r <= _maxRightLine; r++)
				{
					block.Right.Add(_rightSide[r].Value);
				}
			}

			// Only the last block is still open here; earlier ones were committed as the next
			// began.
			if (block != null && block.IsCommitted == false)
			{
				block.Commit();
			}

			return blocks;
		}

		#endregion

		/// <summary>
		/// Diff function to generate the diff between the two documents.
		/// </summary>
		/// <param name="tsLeftSide">The left side document.</param>
		/// <param name="tsRightSide">The right side document.</param>
		/// <param name="hashAlgorithm">The hash algorithm to produce strings and hash codes to a side.</param>
		public List<DeltaBlock> GetDifferences(string tsLeftSide, string tsRightSide, HashSideDelegate hashAlgorithm)
		{
			// Returns null rather than throwing when no hash function is given.
			if (hashAlgorithm == null)
			{
				return null;
			}

			// hash each line to each side
			_leftSide = hashAlgorithm(tsLeftSide);
			_rightSide = hashAlgorithm(tsRightSide);

			// get the LCS between the two hashed lines
			// the LCS provides an optimal upper and left boundary
			GetLongestCommonSubSequence();

			return DiffAlgorithm();
		}
	}
}
