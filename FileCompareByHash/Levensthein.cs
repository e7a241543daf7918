using System;

namespace FileCompareByHash
{
  /// <summary>
  /// The Levenshtein edit distance. Only two rows of the distance table are kept, and they stay in
  /// the class between calls until Reset drops them.
  /// </summary>
  public static class Levensthein
  {
    private static int[] _previousRow;
    private static int[] _currentRow;

    /// <summary>The fewest single-character insertions, deletions and substitutions that turn s into t.</summary>
    public static int LD(string s, string t)
    {
      if (_previousRow == null || _previousRow.Length < t.Length + 1)
      {
        _previousRow = new int[t.Length + 1];
        _currentRow = new int[t.Length + 1];
      }

      for (var j = 0; j <= t.Length; j++)
      {
        _previousRow[j] = j;
      }

      for (var i = 1; i <= s.Length; i++)
      {
        _currentRow[0] = i;
        for (var j = 1; j <= t.Length; j++)
        {
          var cost = s[i - 1] == t[j - 1] ? 0 : 1;
          _currentRow[j] = Math.Min(Math.Min(_currentRow[j - 1] + 1, _previousRow[j] + 1), _previousRow[j - 1] + cost);
        }

        var row = _previousRow;
        _previousRow = _currentRow;
        _currentRow = row;
      }

      return _previousRow[t.Length];
    }

    public static void Reset()
    {
      _previousRow = null;
      _currentRow = null;
    }
  }
}
