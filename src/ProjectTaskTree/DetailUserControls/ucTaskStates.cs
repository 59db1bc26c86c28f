/*
 * Hosts one labeled text box per task state inside a container and tracks whether any of them has
 * unsaved edits. Boxes added by caption and state name recompute NeedSave on each change, and
 * SaveStateChanged fires when that flag flips. The query methods cast every child to
 * ucLabeledTextBox, so other control types would throw there.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ProjectTaskTree.Common;

namespace ProjectTaskTree
{
    public partial class ucTaskStates : UserControl
    {
        #region Fields

        private bool _needSave;

        #endregion


        #region Events

        public event EventHandler<SaveStateChangedEventArgs> SaveStateChanged;

        #endregion


        #region Constructors

        public ucTaskStates()
        {
            InitializeComponent();
        }

        #endregion


        #region Methods

        public void AddControl(string caption, string stateName)
        {
            var ctrl = new ucLabeledTextBox(caption, stateName);
            // Checking every box, not just this one, keeps NeedSave true while any box is still
            // unsaved.
            ctrl.Changed += (s, e) =>
            {
                this.NeedSave = CheckNeedSave();
            };
            AddControl(ctrl);
        }

        public void AddControl(Control ctrl)
        {
            // No Changed handler is attached here, so edits in controls added this way do not
            // update NeedSave.
            ucCont.AddControl(ctrl, false);
        }

        public string[] GetTaskStateNames()
        {
            return ucCont.ChildControls.Cast<ucLabeledTextBox>().Select(uc => uc.Value).ToArray();
        }

        public bool ContainsEmpty()
        {
            // Null and empty values count as empty; whitespace-only values do not.
            return ucCont.ChildControls.Cast<ucLabeledTextBox>().Select(uc => uc.Value).Any(str => string.IsNullOrEmpty(str));
        }

#endregion


        #region Properties

        public bool NeedSave
        {
            get { return _needSave; }
            private set
            {
                // The event fires only when the flag actually flips, so repeated edits with the
                // same outcome raise it once.
                if (_needSave != value)
                {
                    _needSave = value;
                    OnSaveStateChanged(new SaveStateChangedEventArgs(true));
                }
            }
        }

        #endregion


        #region Methods

        private bool CheckNeedSave()
        {
            return ucCont.ChildControls.Cast<ucLabeledTextBox>().Any(uc => uc.NeedSave);
        }

        #endregion


        #region EventMethods

        protected virtual void OnSaveStateChanged(SaveStateChangedEventArgs e)
        {
            if (SaveStateChanged != null)
                SaveStateChanged(this, e);
        }

#endregion
    }
}
