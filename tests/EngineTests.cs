/*
 * Checks how the diff engine splits two texts into blocks of matching and differing lines.
 * SplitLines cuts on single spaces, so each word acts as one line. The cases cover a change, an
 * insertion, a deletion and an uneven trailing block. A further case has a common run longer than
 * 32767 lines.
 */
using System.Collections.Generic;
using System.Linq;
using EvsaRix.DeltaScope.Engine;
using Xunit;

namespace FileCompareByHash.Tests
{
  public class EngineTests
  {
    static IList<DeltaString> SplitLines(string text)
    {
      return text.Split(' ').Select(line => new DeltaString(line)).ToList();
    }

    [Fact]
    public void DifferencesSplitIntoMatchingAndCommittedBlocks()
    {
      using (var engine = new DeltaEngine())
      {
        // Aligned, this reads a | b→x | c d | y inserted | e | f→g h.
        var blocks = engine.GetDifferences("a b c d e f", "a x c d y e g h", SplitLines);
        Assert.Equal(
          new[] { DeltaState.Match, DeltaState.Changed, DeltaState.Match, DeltaState.Inserted, DeltaState.Match, DeltaState.Changed },
          blocks.Select(b => b.DiffState).ToArray());
        Assert.All(blocks, b => Assert.True(b.IsCommitted));
        Assert.Equal(new[] { "b" }, blocks[1].Left);
        Assert.Equal(new[] { "x" }, blocks[1].Right);
        // What is left on both sides after the last match forms one trailing block.
        Assert.Equal(new[] { "f" }, blocks[5].Left);
        Assert.Equal(new[] { "g", "h" }, blocks[5].Right);
      }

      using (var engine = new DeltaEngine())
      {
        var blocks = engine.GetDifferences("a b c", "a c", SplitLines);
        // Only the b on the left has no partner, so it is a deleted block between two matches.
        Assert.Equal(new[] { DeltaState.Match, DeltaState.Deleted, DeltaState.Match }, blocks.Select(b => b.DiffState).ToArray());
      }

      // A common run longer than 32767 lines is still one match after the deleted first line.
      var common = string.Join(" ", Enumerable.Range(0, 32768).Select(i => "l" + i));
      using (var engine = new DeltaEngine())
      {
        // The 32768 common lines are one more than the largest short value; the leading x on the
        // left is deleted and all the rest matches as a single block.
        var blocks = engine.GetDifferences("x " + common, common, SplitLines);
        Assert.Equal(new[] { DeltaState.Deleted, DeltaState.Match }, blocks.Select(b => b.DiffState).ToArray());
      }
    }
  }
}
