/*
 * Shows a side-by-side text comparison of two files and scores how similar they are. The two-file
 * constructor stores the files, creates the shared block list and the swirl controller, and
 * subscribes to app-wide font, word-wrap and region events, which are detached again on dispose.
 * On load, and again on Refresh, RefreshDiff runs the engine comparison on the UI thread and feeds
 * the blocks through Bind to the swirl view and histogram. It then computes a normalized
 * Levensthein score on a background task and shows it through a continuation on the UI thread.
 * Bind, RefreshDiff and the button handlers rely on fields set only by the two-file constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvsaRix.DeltaScope.App.Models;
using EvsaRix.DeltaScope.App.Views;
using EvsaRix.DeltaScope.Engine;
using EvsaRix.DeltaScope.View;
using EvsaRix.DeltaScope.View.Models;

namespace FileCompareByHash
{
    public partial class TextDiffForm : Form
    {
        #region Fields
        /// <summary>
        /// Built in the constructor over _swirlDisplay and _blockList, and driven by Bind and by
        /// histogram clicks.
        /// </summary>
        private SwirlController _swirlController;
        /// <summary>
        /// Handed to the controller once at construction, so Bind refills this same instance in
        /// place rather than replacing it.
        /// </summary>
        private List<SwirlBlock> _blockList;

        /// <summary>
        /// Read again on every refresh and binary comparison, so each run uses whatever files these
        /// fields hold at that moment.
        /// </summary>
        public FileInfo _file1;
        public FileInfo _file2;

        #endregion

        #region Constructor

        /// <summary>
        /// this() runs InitializeComponent first, so the path boxes exist before they are filled.
        /// The three handlers subscribe to static DeltaScopeApp events until this form is disposed.
        /// </summary>
        public TextDiffForm(FileInfo file1, FileInfo file2)
            : this()
        {
            _file1 = file1;
            _file2 = file2;
            // Full paths are shown so the two sides can be told apart even when the file names
            // match.
            _txtFile1.Text = _file1.FullName;
            _txtFile2.Text = _file2.FullName;

            // Font changed
            DeltaScopeApp.SwirlFontChangedHandler fontChangedHandler = (sender, e) =>
                                                                           	{
                                                                           		_swirlController.Font = DeltaScopeApp.SwirlFont;
                                                                           		_swirlDisplay.Refresh();
                                                                           	};
            // Each handler is kept in a local so the same delegate instance can be removed in the
            // Disposed handler below.
            DeltaScopeApp.SwirlFontChanged += fontChangedHandler;

            // Wordwrap changed
            DeltaScopeApp.WordWrapChangedHandler wrapChangedHandler = (sender, e) =>
                                                                          	{
                                                                          		_swirlController.WordWrap = DeltaScopeApp.WordWrap;
                                                                          		_swirlDisplay.Refresh();
                                                                          	};
            DeltaScopeApp.WordWrapChanged += wrapChangedHandler;

            // SwirlRegion visibility changed
            DeltaScopeApp.SwirlRegionVisibleChangedHandler swirlRegionVisibleChangedHandler = (sender, e) =>
            	{
            		_swirlDisplay.ShowSwirlRect = DeltaScopeApp.SwirlRegionVisible;
            	};
            DeltaScopeApp.SwirlRegionVisibleChanged += swirlRegionVisibleChangedHandler;

            // Without this, the static events would keep the form alive and call into controls
            // that have already been disposed.
            Disposed += (sender, e) =>
            	{
            		DeltaScopeApp.SwirlFontChanged -= fontChangedHandler;
            		DeltaScopeApp.WordWrapChanged -= wrapChangedHandler;
            		DeltaScopeApp.SwirlRegionVisibleChanged -= swirlRegionVisibleChangedHandler;
            	};

            // Must exist before Bind or any event handler runs, since they use it.
            _blockList = new List<SwirlBlock>();
            _swirlController = new SwirlController(_swirlDisplay, _blockList);
        }

        /// <summary>
        /// Wraps each DeltaBlock in a SwirlBlock, keeping the order, then rebinds the controller
        /// and hands the same list to the histogram. An empty input clears both views, and a null
        /// input throws at the foreach.
        /// </summary>
        public void Bind(IList<DeltaBlock> deltaBlockList)
        {
            _blockList.Clear();
            foreach (var item in deltaBlockList)
                _blockList.Add(new SwirlBlock(item));
            _swirlController.Bind();
            _blockHistogram.Blocks = _blockList;
        }
        
        /// <summary>
        /// The designer places _pnlCtrl in column 0 of row 1. Spanning both columns gives the swirl
        /// and histogram the full width.
        /// </summary>
        public TextDiffForm()
        {
            InitializeComponent();
            _tableLayoutPanel.SetColumnSpan(_pnlCtrl, 2);
        }

        #endregion

        #region Histogram/Swirl interaction

        private void BlockHistogramClickHandler(object sender, EventArgs e)
        {
            // Only a non-negative index is passed to JumpToBlock, so a negative index leaves the
            // view where it is.
            int newIndex = _blockHistogram.CurrentBlockIndex;
            if (newIndex >= 0)
                _swirlController.JumpToBlock(newIndex);
        }

        #endregion

        #region UI Events

        private void _btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _btnBinaryComp_Click(object sender, EventArgs e)
        {
            try
            {
                // true means the contents are equal. The answer picks the message and is also
                // passed on to the details dialog.
                bool result = FileCompareByHashExtension.MultiFileCompareByHash.FilesContentsAreEqual(_file1, _file2);
                string msg = String.Format((result) ? "The files '{0}' and '{1}' are identical.{2}Do you want to see more details?" : "The files '{0}' and '{1}' are different.{2}Do you want to see more details?", Path.GetFileName(_file1.Name), Path.GetFileName(_file2.Name), Environment.NewLine);
                DialogResult ret = MessageBox.Show(this, msg, "Binary comparison results", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    // The dialog is modal and is disposed as soon as it closes.
                    using (var dlg = new DetailedComparison(_file1, _file2, result))
                    {
                        dlg.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including file access during the comparison, ends up here instead
                // of escaping the click handler.
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void TextDiffForm_Load(object sender, EventArgs e)
        {
            // Each path box takes its side's histogram color, so a path matches the blocks that
            // belong to that file.
            _txtFile1.BackColor = _blockHistogram.LeftColor;
            _txtFile2.BackColor = _blockHistogram.RightColor;
            // Puts the caret at the start and clears any selection in the read-only box.
            _txtFile1.Select(0, 0);

            //
            // do diff
            //
            RefreshDiff();
        } 
        #endregion

        #region Comparison

        /// <summary>
        /// Stays disabled until the continuation below re-enables the button, which prevents
        /// overlapping runs. The diff itself blocks the UI thread.
        /// </summary>
        private void RefreshDiff()
        {
            _btnRefresh.Enabled = false;
            UseWaitCursor = true;
            //
            // "prepare" swirl
            //
            var swirlBackColor = _swirlDisplay.BackColor;
            _txtLevensthein.Text = "Calculating Levensthein distance...";
            _txtLevensthein.BackColor = Color.Gray;
            // Lets the "Calculating" text and gray color paint before the synchronous Compare call
            // holds the UI thread.
            Application.DoEvents();
            _swirlDisplay.BackColor = SystemColors.ScrollBar;

            //
            // Compute diff
            //
            var blocks = DeltaScopeApp.Engine.Compare(_file1.FullName, _file2.FullName);
            
            // On a null result the previously bound blocks stay on screen.
            if (blocks != null)
            {
                Bind(blocks);
            }
            
            _swirlDisplay.BackColor = swirlBackColor;

            //
            // Compute Levensthein distance
            //
            var task = Task<double>.Factory.StartNew(() =>
                                                         	{
                                                         		// -1 marks failure. It is kept when LD returns a
                                                         		// negative distance or when reading or comparing
                                                         		// throws.
                                                         		var ret = -1.0;
                                                         		try
                                                         		{
                                                         			var text1 = File.ReadAllText(_file1.FullName);
                                                         			var text2 = File.ReadAllText(_file2.FullName);
                                                         			var distance = Levensthein.LD(text1, text2);
                                                         			if (distance >= 0)
                                                         			{
                                                         				// The distance is divided by the combined length and
                                                         				// then raised by tanh. Example: distance 30 with
                                                         				// texts of 100 and 200 chars gives 0.1, tanh(0.2) ≈
                                                         				// 0.197, and the larger value, 0.197, is kept. Above
                                                         				// about 0.9575 the raw ratio is the larger. Two
                                                         				// empty files give 0/0 = NaN, which fails the >= 0
                                                         				// check in the continuation.
                                                         				ret = (double)distance / (text1.Length + text2.Length);
                                                         				ret = Math.Max(ret, Math.Tanh(2 * ret));
                                                         			}
                                                         		}
                                                         		catch (Exception)
                                                         		{
                                                         			// reset because it could be blocked in currently unsafe state
                                                         			ret = -1;
                                                         			Levensthein.Reset();
                                                         		}
                                                         		return ret;
                                                         	});
            
            // For updating the UI from the background task
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            
            // Runs on the UI synchronization context captured just above, so the controls are
            // updated on their own thread. The task body catches its own exceptions, so reading
            // Result does not throw here.
            task.ContinueWith(tr =>
                                  	{
                                  		var result = tr.Result;
                                  		if (result >= 0)
                                  		{
                                  			// ok
                                  			try
                                  			{
                                  				_txtLevensthein.Text = String.Format("File similarity using Levensthein distance = {0:N2}%", 100 - 100 * result);
                                  				// Similarity above 90% shows green and below 50%
                                  				// shows pink. Anything in between, such as 0.197
                                  				// (80.3%), shows yellow.
                                  				if (result < 0.1)
                                  					_txtLevensthein.BackColor = Color.LightGreen;
                                  				else if (result > 0.5)
                                  					_txtLevensthein.BackColor = Color.LightPink;
                                  				else
                                  					_txtLevensthein.BackColor = Color.Yellow;

                                  				// The histogram background repeats the score color.
                                  				_blockHistogram.BackColor = _txtLevensthein.BackColor;
                                  			}
                                  			catch (Exception ex)
                                  			{
                                  				_txtLevensthein.Text = String.Format("Can't calculate Levensthein distance: {0}%", ex.Message);
                                  				_txtLevensthein.BackColor = Color.LightPink;
                                  				_blockHistogram.BackColor = SystemColors.ScrollBar;
                                  			}
                                  		}
                                  		else
                                  		{
                                  			_txtLevensthein.Text = "Can't calculate Levensthein distance";
                                  			_txtLevensthein.BackColor = Color.LightPink;
                                  			_blockHistogram.BackColor = SystemColors.ScrollBar;
                                  		}
                                  		// Reached in every branch, so the button and cursor always
                                  		// return after a run.
                                  		_btnRefresh.Enabled = true;
                                  		UseWaitCursor = false;	
                                  	}, scheduler);
        }

        private void _btnRefresh_Click(object sender, EventArgs e)
        {
            // Runs the whole diff and the score again on the same two files.
            RefreshDiff();
        } 
        #endregion



    }
}
