/*
 * Labels diff blocks: Commit turns unmatched blocks into Changed, Deleted or Inserted by which
 * sides hold lines.
 */
namespace EvsaRix.DeltaScope.Engine
{
	public enum DeltaState
	{
		/// <summary>
		/// Invalid is first, so it is the zero default for new unmatched blocks.
		/// </summary>
		Invalid, Match, Changed, Inserted, Deleted
	}
}
