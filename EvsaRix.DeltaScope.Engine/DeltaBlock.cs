using System.Collections.Generic;

namespace EvsaRix.DeltaScope.Engine
{
	/// <summary>
	/// A run of lines sharing one state; Commit derives the final state from which sides received
	/// lines.
	/// </summary>
	public class DeltaBlock
	{
		public DeltaBlock() : this(DeltaState.Invalid)
		{
		}

		public DeltaBlock(DeltaState state)
		{
			DiffState = state;
			Right = new List<string>();
			Left = new List<string>();
		}

		#region Properties

		public bool IsCommitted { get; private set; }

		public IList<string> Left { get; private set; }

		public IList<string> Right { get; private set; }

		public DeltaState DiffState { get; private set; }

		#endregion

		/// <summary>
		/// A Match block keeps its state; any other block becomes Changed, Deleted or Inserted by
		/// whether Left, Right or both are non-empty.
		/// </summary>
		public void Commit()
		{
			if (DiffState != DeltaState.Match)
			{
				// adjust the state after all of the left and right side lines are added.
				if (Left.Count > 0 && Right.Count > 0)
				{
					DiffState = DeltaState.Changed;
				}
				else if (Left.Count > 0)
				{
					DiffState = DeltaState.Deleted;
				}
				else if (Right.Count > 0)
				{
					DiffState = DeltaState.Inserted;
				}
				else
				{
					// Should never happen.
					DiffState = DeltaState.Invalid;
				}
			}

			// Set the readonly flag.
			IsCommitted = true;
		}
	}
}
