/*
 * Runs a path entry field: a text box laid over a hidden combo box, with a picture button that
 * drops the combo's list open. In editable mode the user types a path and presses Enter;
 * BeforePathChange may cancel and restore the last committed text, and otherwise the text is
 * committed, added to the StoredPaths history bound to the combo, and reported through
 * AfterPathChanged. In read-only mode the combo is filled through SetDataSource with value/text
 * pairs, and choosing an item (by click, arrow keys or mouse wheel) shows its text and raises
 * SelectedObjChanged. _prevPath is the baseline for change detection and for reverting, and
 * _inUpdateLayout and InSetSource mute selection handling while the combo is rebound. ReadOnly
 * should be set before Load, because Load creates StoredPaths only in editable mode and HoldText
 * reads that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using AK.Utility.EnumerationExtensions;
using AK.WinForms.Utility.Extensions;

namespace ProjectTaskTree
{
    public partial class ucTextComboHolder : UserControl
    {
        public enum ChangePathAfter
        {
            None = 0,
            Ready = 1
        }

        /// <summary>
        /// Always reports every Enter press; PathChanged reports only when the text differs from
        /// _prevPath.
        /// </summary>
        public enum ReactOnEnterType
        {
            Always = 0,
            PathChanged = 1
        }

        /// <summary>
        /// Selects which triggers raise AfterPathChanged. OnTextChange is zero and so carries no
        /// bit, and OnEnterAndPath combines 0x1 and 0x4 into 0x5.
        /// </summary>
        [Flags]
        public enum CheckChangeType
        {
            OnTextChange = 0,
            OnEnter = 0x1,
            OnSelectedIndexChanged = 0x2,
            OnPathPropertyChanged = 0x4,
            OnEnterAndPath = OnEnter + OnPathPropertyChanged
        }

        #region Fields

        /// <summary>
        /// Set by the first mouse click so that this click selects all the text; cleared on
        /// LostFocus so that the next click after refocusing selects all again.
        /// </summary>
        private bool _textFocused;
        private CheckChangeType _checkChange = CheckChangeType.OnEnter;

        /// <summary>
        /// Last committed path: the baseline for IsPathChanged and the text restored when
        /// BeforePathChange cancels.
        /// </summary>
        private string _prevPath;
        /// <summary>
        /// Read-only mode only: the index last reported through SelectedObjChanged. SetDataSource
        /// resets it to 0.
        /// </summary>
        private int _prevSelectedIndex;

        /// <summary>
        /// True while the combo is rebound, so that SelectedIndexChanged fired by the rebinding
        /// does not overwrite the text.
        /// </summary>
        private bool _inUpdateLayout;

        #endregion


        #region Events

        public EventHandler<AfterPathChangedEventArgs> AfterPathChanged;
        /// <summary>
        /// Handlers set Cancel to reject a commit, and the text then reverts to _prevPath.
        /// </summary>
        public CancelEventHandler BeforePathChange;
        public EventHandler<SelectedObjChangedEventArgs> SelectedObjChanged;

        #endregion


        #region Constructors

        public ucTextComboHolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// StoredPaths is created only when the control is editable at load time; in read-only mode
        /// the combo is filled by SetDataSource instead. The initial text becomes the first
        /// baseline.
        /// </summary>
        private void ucTextComboHolder_Load(object sender, EventArgs e)
        {
            if (!_readOnly)
            {
                StoredPaths = new List<string>();
                InitStoredPaths();
            }
            this.txtPath.LostFocus += (s, e2) => { _textFocused = false; };
            this.cmbSavedTexts.LostFocus += (s, e2) => { };
            _prevPath = this.Path;
        }

        /// <summary>
        /// Setting the source to null first makes the combo rebuild its items when the same list
        /// instance is assigned again, so entries added since the last binding appear.
        /// </summary>
        private void InitStoredPaths()
        {
            _inUpdateLayout = true;
            try
            {
                cmbSavedTexts.DataSource = null;
                cmbSavedTexts.DataSource = StoredPaths;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _inUpdateLayout = false;
            }
        }

        /// <summary>
        /// Commits the current text: stores it in the history, then makes it the baseline, so
        /// IsPathChanged stays false until the next edit.
        /// </summary>
        public void FixPathChanged()
        {
            HoldText();
            _prevPath = this.Path;
        }

        protected virtual void OnAfterPathChanged(AfterPathChangedEventArgs e)
        {
            if (AfterPathChanged != null)
                AfterPathChanged(this, e);
        }

        /// <summary>
        /// Returns true only when a handler set Cancel; with no handlers it returns false.
        /// </summary>
        protected virtual bool OnBeforePathChange(CancelEventArgs e)
        {
            if (BeforePathChange != null)
            {
                BeforePathChange(this, e);
                return e.Cancel;
            }

            return false;
        }

        protected virtual void OnSelectedObjChanged(SelectedObjChangedEventArgs e)
        {
            if (SelectedObjChanged != null)
                SelectedObjChanged(this, e);
        }

        public void HideComboBox()
        {
            if (this.cmbSavedTexts.DroppedDown == true)
                this.cmbSavedTexts.DroppedDown = false;
        }

        /// <summary>
        /// Adds the current path unless an equal string is already present, then rebinds. Example:
        /// history ["a"] and path "b" gives ["a","b"], and holding "b" again leaves it unchanged.
        /// </summary>
        public void HoldText()
        {
            if (_readOnly)
                return;
            if (!StoredPaths.Contains(this.Path))
                StoredPaths.Add(this.Path);
            InitStoredPaths();
        }
        #endregion


        #region Properties

        public string PrevPath
        {
            get { return _prevPath; }
            set { _prevPath = value; }
        }

        /// <summary>
        /// The setter raises AfterPathChanged only if the text really changed and
        /// OnPathPropertyChanged is set. It neither asks BeforePathChange nor moves _prevPath.
        /// </summary>
        public string Path
        {
            get { return txtPath.Text; }
            set
            {
                bool afterPathChanged = false;
                if (value != txtPath.Text)
                    afterPathChanged = true;

                txtPath.Text = value;

                if (afterPathChanged && CheckChange.Has(CheckChangeType.OnPathPropertyChanged))
                    OnAfterPathChanged(new AfterPathChangedEventArgs(ChangePathAfter.Ready, value));
            }
        }

        [Browsable(false)]
        public List<string> StoredPaths { get; set; }

        [DefaultValue(typeof(CheckChangeType), "OnEnter")]
        public CheckChangeType CheckChange
        {
            get { return _checkChange; }
            set { _checkChange = value; }
        }
        public ReactOnEnterType ReactOnEnter { get; set; }

        public const int WM_MOUSEWHEEL = 0x020A;

        /// <summary>
        /// Passes wheel messages to the combo, so scrolling over the text box steps through the
        /// list. It casts Parent, so it must sit directly inside a ucTextComboHolder.
        /// </summary>
        private class TextBoxMouseWheel : TextBox
        {
            protected override void WndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    case WM_MOUSEWHEEL:
                        SendMessage(((ucTextComboHolder)Parent).cmbSavedTexts.Handle, m.Msg, m.WParam, m.LParam);
                        m.Result = IntPtr.Zero;
                        break;
                }

                base.WndProc(ref m);
            }
        }


        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Besides locking the text, read-only also changes how the other handlers behave: a click
        /// opens the list, the arrow keys step items, and selection raises SelectedObjChanged
        /// instead of AfterPathChanged.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                if (value == true)
                {
                    this.txtPath.BackColor = Color.White;
                    txtPath.ReadOnly = true;
                }
                else
                {
                    txtPath.ReadOnly = false;
                }
                _readOnly = value;
            }
        }

        private bool _readOnly;

        /// <summary>
        /// True during SetDataSource, so that selection changes caused by binding are not reported
        /// in read-only mode.
        /// </summary>
        private bool InSetSource
        {
            get; set;
        }

        /// <summary>
        /// Value/text pairs from SetDataSource, used to turn the combo's SelectedValue into the
        /// text shown. When it is null, the selected value itself becomes the text.
        /// </summary>
        private IEnumerable<Tuple<object, string>> _source;
        #endregion

        private void pbOpenList_Click(object sender, EventArgs e)
        {
            this.cmbSavedTexts.DroppedDown = true;
        }

        #region MethodsEventHandler
        /// <summary>
        /// Enter goes through the flag check, the optional changed check, the cancel check, the
        /// commit and then the event. Example: with ReactOnEnter PathChanged, _prevPath "C:\a" and
        /// text "C:\a", nothing is raised.
        /// </summary>
        private void txtPath_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && CheckChange.Has(CheckChangeType.OnEnter))
            {
                if (ReactOnEnter == ReactOnEnterType.PathChanged && !IsPathChanged())
                    return;

                if (ChangeWasCancelled())
                    return;

                FixPathChanged();
                OnAfterPathChanged(new AfterPathChangedEventArgs(ChangePathAfter.Ready, this.Path));
            }
        }

        /// <summary>
        /// Asks BeforePathChange and, if it cancels, writes _prevPath back into the text box before
        /// returning true.
        /// </summary>
        public bool ChangeWasCancelled()
        {
            CancelEventArgs ce = new CancelEventArgs(false);
            bool cancel = OnBeforePathChange(ce);

            if (cancel)
            {
                txtPath.Text = _prevPath;
                return true;
            }
            return false;
        }

        public bool IsPathChanged()
        {
            return !(_prevPath == txtPath.Text);
        }

        private void txtPath_MouseClick(object sender, MouseEventArgs e)
        {
            if (!_textFocused && !_readOnly)
            {
                txtPath.SelectAll();
                _textFocused = true;
            }
        }

        /// <summary>
        /// Editable: the chosen item is copied to the text and, if the flag is set, reported and
        /// made the baseline, with no BeforePathChange. Read-only: selection is reported only when
        /// the index differs from the last one reported.
        /// </summary>
        private void cmbSavedTexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_inUpdateLayout == true)
                return;

            if (!_readOnly)
            {
                SetPathOnSelValue();
                if (CheckChange.Has(CheckChangeType.OnSelectedIndexChanged))
                {
                    OnAfterPathChanged(new AfterPathChangedEventArgs(ChangePathAfter.Ready, this.Path));
                    _prevPath = this.Path;
                }
            }
            else
            {
                if (InSetSource)
                    return;
                SetPathOnSelValue();

                if (_prevSelectedIndex != cmbSavedTexts.SelectedIndex)
                {
                    OnSelectedObjChanged(new SelectedObjChangedEventArgs(GetSelectedValue()));
                    _prevSelectedIndex = cmbSavedTexts.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Finds the pair whose Item1 equals the selected value; with no match the text becomes
        /// null.
        /// </summary>
        private void SetPathOnSelValue()
        {
            var selValue = GetSelectedValue();
            if (_source != null)
                this.txtPath.Text = _source.Where(s => s.Item1.Equals(selValue)).FirstOrDefault()?.Item2;
            else
                this.txtPath.Text = selValue;
        }

        /// <summary>
        /// The explicit text update keeps the text in step even when SelectedIndexChanged returns
        /// early or does not fire because the index is unchanged.
        /// </summary>
        public void SetSelectedIndex(int index)
        {
            cmbSavedTexts.SelectedIndex = index;
            SetPathOnSelValue();
        }

        public dynamic GetSelectedValue()
        {
            return cmbSavedTexts.SelectedValue;
        }

        /// <summary>
        /// Without _source the text is not set here, so it follows only whatever
        /// SelectedIndexChanged does.
        /// </summary>
        public void SetSelectedValue(object selValue)
        {
            if (cmbSavedTexts == null)
                return;
            cmbSavedTexts.SelectedValue = selValue;

            if (_source == null)
                return;
            SetPathOnSelValue();
        }

        /// <summary>
        /// Puts an extra (firstValue, first) pair ahead of the given items in _source. _source is a
        /// deferred query over source, so each lookup enumerates source again.
        /// </summary>
        public void SetDataSource<T>(IEnumerable<Tuple<T, string>> source, string first, T firstValue)
        {
            _prevSelectedIndex = 0;

            InSetSource = true;
            cmbSavedTexts.SetComboTupleSource(source, first, firstValue);
            _source = new[] { new Tuple<T, string>(firstValue, first) }.Concat(source).Select(s => new Tuple<object, string>(s.Item1, s.Item2));
            InSetSource = false;
        }

        public void SetDataSource<T>(IEnumerable<Tuple<T, string>> source)
        {
            _prevSelectedIndex = 0;

            InSetSource = true;
            cmbSavedTexts.SetComboTupleSource(source);
            _source = source.Select(s => new Tuple<object, string>(s.Item1, s.Item2));
            InSetSource = false;
        }

        /// <summary>
        /// In read-only mode a click on the text moves focus to the button and opens the list, so
        /// the text box acts as the face of a dropdown.
        /// </summary>
        private void txtPath_Click(object sender, EventArgs e)
        {
            if (_readOnly == true)
            {
                this.ActiveControl = this.pbOpenList;
                pbOpenList.Focus();
                cmbSavedTexts.DroppedDown = true;
            }
        }

        private void txtPath_MouseEnter(object sender, EventArgs e)
        {
            if (_readOnly == true)
            {
                txtPath.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Read-only only: Up and Down move the selection within bounds and take focus to the
        /// combo, which triggers SelectedIndexChanged. At the ends, or when editable, false lets
        /// normal processing run. Example: with 3 items at index 2, Down returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
    	    if (keyData == Keys.Down)
            {
                if (_readOnly == false)
                    return false;

                if (cmbSavedTexts.SelectedIndex == cmbSavedTexts.Items.Count -1)
                    return false;

                cmbSavedTexts.SelectedIndex += 1;

                this.ActiveControl = cmbSavedTexts;
                if (cmbSavedTexts.DroppedDown)
                    this.ActiveControl = cmbSavedTexts;
                return true;
            }
	        if (keyData == Keys.Up)
            {
                if (_readOnly == false)
                    return false;

                if (cmbSavedTexts.SelectedIndex <= 0)
                    return false;

                cmbSavedTexts.SelectedIndex -= 1;

                this.ActiveControl = cmbSavedTexts;

                if (cmbSavedTexts.DroppedDown)
                    this.ActiveControl = cmbSavedTexts;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region EventArgs

        /// <summary>
        /// Carries the text that was committed or selected when AfterPathChanged is raised.
        /// </summary>
        public class AfterPathChangedEventArgs : EventArgs
        {
            #region Constructors

            public AfterPathChangedEventArgs(ChangePathAfter changePathAfter, string textValue)
            {
                ChangeAfter = changePathAfter;
                TextValue = textValue;
            }

            #endregion


            #region Properties

            public ChangePathAfter ChangeAfter { get; private set; }
            public string TextValue { get; private set; }

            #endregion
        }

        public class SelectedObjChangedEventArgs : EventArgs 
        {
            #region Constructors

            public SelectedObjChangedEventArgs(object selectedObj)
            {
                SelectedObj = selectedObj;
            }

            #endregion


            #region Properties

            public object SelectedObj { get; private set; }

            #endregion
        }

        #endregion
    }
}
