/*
 * Shows a dialog comparing two files as a grid of rows: size, modified time and three hash rows.
 * Hashes are computed only when the user clicks a cell that still shows the placeholder, through
 * MultiFileCompareByHash.CalcHash. The grid is bound to anonymous projections of the CompInfo
 * list, and the hidden column carries each CompInfo so the click handler can update it and rebind.
 * LoadGrid reads _file1 and _file2 on Load, so the FileInfo constructor must be used, not the bare
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;
using FileCompareByHashExtension;

namespace FileCompareByHash
{
  public partial class DetailedComparison : Form
  {
    /// <summary>
    /// This text is also a marker, because the click handler computes a hash only while the cell
    /// still holds exactly this string.
    /// </summary>
    private const string _hashPlaceholder = "Click this cell to show the hash";
    public DetailedComparison()
    {
      InitializeComponent();

      // The grid spans both columns of the table, so the two buttons sit side by side on the row
      // below it.
      _tableLayoutPanel.SetColumnSpan(_dataGridView, 2);
    }

    /// <summary>
    /// When bSame is true, a hash computed for either file is copied to the other side, so one
    /// computation fills both cells.
    /// </summary>
    public DetailedComparison(FileInfo file1, FileInfo file2, bool bSame)
      : this()
    {
      _file1 = file1;
      _file2 = file2;
      _bSame = bSame;
      _label1.Text = "File1:" + _file1.FullName;
      _label2.Text = "File2:" + _file2.FullName;
    }
    public FileInfo _file1;
    public FileInfo _file2;
    public bool _bSame;

    /// <summary>
    /// The capacity of 4 is only an initial size, and LoadGrid adds five rows.
    /// </summary>
    private List<CompInfo> _properties = new List<CompInfo>(4);
    
    private void _btnOK_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void DetailedComparison_Load(object sender, EventArgs e)
    {
      LoadGrid();
    }

    private void LoadGrid()
    {
      _properties.Clear();
      // The "0,0" format adds group separators, so a length of 1234567 shows as "1,234,567" in an
      // invariant-style culture.
      _properties.Add(new CompInfo() { Property = "SizeOnDisk", File1 = _file1.Length.ToString("0,0"), File2 = _file2.Length.ToString("0,0") });
      _properties.Add(new CompInfo() { Property = "Modified", File1 = _file1.LastWriteTime.ToString(), File2 = _file2.LastWriteTime.ToString() });
      // Hash cells start as the placeholder, so Refresh also throws away any hashes already
      // computed and re-reads size and time.
      _properties.Add(new CompInfo() { Property = "MD5 Hash", File1 = _hashPlaceholder, File2 = _hashPlaceholder });
      _properties.Add(new CompInfo() { Property = "SHA1 Hash", File1 = _hashPlaceholder, File2 = _hashPlaceholder });
      _properties.Add(new CompInfo() { Property = "SHA256 Hash", File1 = _hashPlaceholder, File2 = _hashPlaceholder });


      UpdateGrid();

      _dataGridView.Columns["Property"].Width = 55;
      // The grid generates its columns when DataSource is set, so they can only be resized or
      // hidden after UpdateGrid.
      _dataGridView.Columns["Hidden"].Visible = false;
    }

    private void UpdateGrid()
    {
      // Anonymous types are read-only, so changes made to a CompInfo reach the grid only by
      // rebinding this fresh array. Hidden points at the same objects held in _properties.
      _dataGridView.DataSource = _properties.Select(p => new { Property=p.Property, File1=p.File1, File2=p.File2, Hidden = p }).ToArray();
    }

    private void _dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
      try
      {
        // Header clicks have RowIndex -1. Returning inside the try still runs the finally, which
        // resets the wait cursor.
        if (e.RowIndex < 0)
        {
          return;
        }
        UseWaitCursor = true;
        Application.DoEvents();

        var prop = _dataGridView.Rows[e.RowIndex].Cells["Property"].Value as string;
        // Only rows whose Property ends with "hash" in any case qualify, such as "MD5 Hash".
        if (prop.EndsWith("hash", StringComparison.InvariantCultureIgnoreCase))
        {
          var comp = _dataGridView.Rows[e.RowIndex].Cells["Hidden"].Value as CompInfo;
          var curVal = _dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
          // A cell that already holds a hash, or a click in the Property column, does no work.
          if (_hashPlaceholder != curVal)
          {
            return;
          }
          // The prefix chooses the algorithm. "SHA256 Hash" does not start with "sha1", so the
          // order of these tests does not matter.
          if (prop.StartsWith("md5", StringComparison.InvariantCultureIgnoreCase))
          {
            // Any other column reaching this point is File2, because clicks in the Property column
            // returned above.
            if (_dataGridView.Columns[e.ColumnIndex].Name == "File1")
            {
              comp.File1 = MultiFileCompareByHash.CalcHash<MD5CryptoServiceProvider>(_file1.FullName);
              if (_bSame)
              {
                comp.File2 = comp.File1;
              }
            }
            else
            {
              comp.File2 = MultiFileCompareByHash.CalcHash<MD5CryptoServiceProvider>(_file2.FullName);
              if (_bSame)
              {
                comp.File1 = comp.File2;
              }
            }
          }
          else if (prop.StartsWith("sha1", StringComparison.InvariantCultureIgnoreCase))
          {
            if (_dataGridView.Columns[e.ColumnIndex].Name == "File1")
            {
              comp.File1 = MultiFileCompareByHash.CalcHash<SHA1CryptoServiceProvider>(_file1.FullName);
              if (_bSame)
              {
                comp.File2 = comp.File1;
              }
            }
            else
            {
              comp.File2 = MultiFileCompareByHash.CalcHash<SHA1CryptoServiceProvider>(_file2.FullName);
              if (_bSame)
              {
                comp.File1 = comp.File2;
              }
            }
          }
          else if (prop.StartsWith("sha256", StringComparison.InvariantCultureIgnoreCase))
          {
            if (_dataGridView.Columns[e.ColumnIndex].Name == "File1")
            {
              comp.File1 = MultiFileCompareByHash.CalcHash<SHA256CryptoServiceProvider>(_file1.FullName);
              if (_bSame)
              {
                comp.File2 = comp.File1;
              }
            }
            else
            {
              comp.File2 = MultiFileCompareByHash.CalcHash<SHA256CryptoServiceProvider>(_file2.FullName);
              if (_bSame)
              {
                comp.File1 = comp.File2;
              }
            }
          }
          UpdateGrid();
        }
      }
      catch (Exception ex)
      {
        // Any exception from computing the hash is shown in a message box instead of propagating
        // out of the event.
        MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        UseWaitCursor = false;
      }
    }

    private void _btnRefresh_Click(object sender, EventArgs e)
    {
      LoadGrid();
    }
  }

  /// <summary>
  /// Holds one mutable grid row, and the click handler writes into it directly.
  /// </summary>
  class CompInfo
  {
    internal string Property { get; set; }
    internal string File1 { get; set; }
    internal string File2 { get; set; }
  }
}
