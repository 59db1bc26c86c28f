/*
 * A user control showing two drop-down lists, each followed by a label, whose values are typed T
 * and U; it tracks whether the selections differ from their initial values and raises
 * SaveStateChanged when that dirty flag flips. Callers fill each list with
 * SetCombo1Source/SetCombo2Source, then call SetSelectedValue1/2 with firstTime true to record the
 * baseline and attach the shared change handler. Changes made before that call are not tracked.
 * The handler compares current values with the baselines and keeps the result in
 * _stateAlreadyChanged, which StateChanged exposes. Label setters size each label and its panel to
 * the measured text, and GetUseFullWidth sums the panel widths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AK.WinForms.Utility.Extensions;

namespace ProjectTaskTree.Common
{
    public class ucTwoComboGeneric<T, U> : UserControl where T : struct where U : struct
    {
        public event EventHandler<SaveStateChangedEventArgs> SaveStateChanged;

        /// <summary>
        /// Last text applied, compared instead of lbl2.Text. It starts as null, so setting null
        /// first does nothing.
        /// </summary>
        private string _lbl2Text = null;

        public string Lbl2Text
        {
            get { return this.lbl2.Text; }
            set
            {
                if (_lbl2Text != value)
                {
                    this.lbl2.Text = value;
                    // The label and its right-docked panel are widened to the measured text, so
                    // the panel takes exactly that space.
                    Size textSize = GetControlTextSize(this.lbl2);

                    this.lbl2.Width = textSize.Width;
                    this.pnLbl2.Width = this.lbl2.Width;

                    _lbl2Text = value;
                }
            }
        }

        private string _lbl1Text = null;

        public string Lbl1Text
        {
            get { return this.lbl1.Text; }
            set
            {
                if (_lbl1Text != value)
                {
                    this.lbl1.Text = value;
                    Size textSize = GetControlTextSize(this.lbl1);

                    this.lbl1.Width = textSize.Width;
                    this.pnLbl1.Width = this.lbl1.Width;

                    _lbl1Text = value;
                }
            }
        }

        /// <summary>
        /// The combo inside is anchored left and right, so it stretches with this panel's width.
        /// </summary>
        public int PnCmb2Width
        {
            get { return this.pnCmb2.Width; }
            set { this.pnCmb2.Width = value; }
        }

        public int PnCmb1Width
        {
            get { return this.pnCmb1.Width; }
            set { this.pnCmb1.Width = value; }
        }

        /// <summary>
        /// True while the last raised event reported a change. Only SelectedIndexChangedHandler
        /// changes it.
        /// </summary>
        private bool _stateAlreadyChanged = false;
        [Browsable(false)]
        public bool StateChanged
        {
            get { return _stateAlreadyChanged; }
        }

        public ucTwoComboGeneric()
        {
            InitializeComponent();
        }

        public void SetSelectedValue1(T value, bool firstTime = false)
        {
            if (this.cmb1 == null)
                return;

            // Selecting before attaching the handler keeps the initial selection from marking the
            // control as changed. Call with firstTime true once per combo, because each such call
            // attaches the handler again.
            this.cmb1.SetSelectedValue(value);

            if (firstTime == true)
            {
                this._initValue1 = value; //stores init value so that it could be compared with this value in future and check if State is changed
                this.cmb1.SelectedIndexChanged += new EventHandler(SelectedIndexChangedHandler);
            }
        }

        public void SetSelectedValue2(U value, bool firstTime = false)
        {
            if (this.cmb2 == null)
                return;

            this.cmb2.SetSelectedValue(value);

            if (firstTime == true)
            {
                this._initValue2 = value;
                this.cmb2.SelectedIndexChanged += new EventHandler(SelectedIndexChangedHandler);
            }
        }

        private T _initValue1;
        private U _initValue2;
        /// <summary>
        /// Reports a change if either combo's value differs from its baseline, using Equals on the
        /// boxed structs. Example: baseline (3, 5) and current (3, 7) gives true, and current (3,
        /// 5) gives false. A combo never set with firstTime keeps default(T) or default(U) as its
        /// baseline.
        /// </summary>
        private bool IsStateChanged()
        {
            if (GetSelectedValue2().Equals(_initValue2))
            {
                if (!GetSelectedValue1().Equals(_initValue1))
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        public T GetSelectedValue1()
        {
            return this.cmb1.GetSelectedValue<T>();
        }

        public void SetCombo1Source(IEnumerable<Tuple<T, string>> source)
        {
            this.cmb1.SetComboTupleSource(source);
        }

        public void SetCombo2Source(IEnumerable<Tuple<U, string>> source)
        {
            this.cmb2.SetComboTupleSource(source);
        }

        public U GetSelectedValue2()
        {
            return this.cmb2.GetSelectedValue<U>();
        }

        /// <summary>
        /// Measures the text in the control's font, with the control's current width and unlimited
        /// height as the proposed size.
        /// </summary>
        public static Size GetControlTextSize(Control ctrl)
        {
            Size textSize = TextRenderer.MeasureText(ctrl.Text, ctrl.Font, new Size(ctrl.Width, Int32.MaxValue), TextFormatFlags.TextBoxControl);
            return textSize;
        }

        /// <summary>
        /// At design sizes this is 95 + 95 + 45 + 45 = 280, the control's own width.
        /// </summary>
        public int GetUseFullWidth()
        {
            return this.PnCmb1Width + this.PnCmb2Width + this.pnLbl1.Width + this.pnLbl2.Width;
        }

        /// <summary>
        /// Shared by both combos, it raises the event only when the flag flips. Any change while
        /// clean marks the control dirty at once. While dirty, the event fires again only when both
        /// values are back at baseline. Example: baseline (3, 5); picking 7 raises true; picking 5
        /// again raises false.
        /// </summary>
        private void SelectedIndexChangedHandler(object s, EventArgs e)
        {
            if (this.DesignMode)
                return;

            if (_stateAlreadyChanged == true)
            {
                if (IsStateChanged() == false)
                {
                    _stateAlreadyChanged = false;
                    OnSaveStateChanged(new SaveStateChangedEventArgs(_stateAlreadyChanged));
                }
            }
            else //_stateAlreadyChanged == false
            {
                _stateAlreadyChanged = true;
                OnSaveStateChanged(new SaveStateChangedEventArgs(_stateAlreadyChanged));
            }
        }

        protected virtual void OnSaveStateChanged(SaveStateChangedEventArgs e)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            var handler = this.SaveStateChanged;
            if (handler != null) handler(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Label lbl2;
        private Panel pnLbl2;
        private ComboBoxNP cmb2;
        private Panel pnCmb2;
        private Panel pnLbl1;
        private Label lbl1;
        private Panel pnCmb1;
        private ComboBoxNP cmb1;

        /// <summary>
        /// The panels dock right in reverse add order. Left to right this gives cmb1, lbl1, cmb2,
        /// lbl2 at x 0, 95, 140 and 235.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl2 = new System.Windows.Forms.Label();
            this.pnLbl2 = new System.Windows.Forms.Panel();
            this.cmb2 = new ComboBoxNP();
            this.pnCmb2 = new System.Windows.Forms.Panel();
            this.pnLbl1 = new System.Windows.Forms.Panel();
            this.lbl1 = new System.Windows.Forms.Label();
            this.pnCmb1 = new System.Windows.Forms.Panel();
            this.cmb1 = new ComboBoxNP();
            this.pnLbl2.SuspendLayout();
            this.pnCmb2.SuspendLayout();
            this.pnLbl1.SuspendLayout();
            this.pnCmb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl2
            // 
            this.lbl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(0, 7);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(0, 13);
            this.lbl2.TabIndex = 0;
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnLbl2
            // 
            this.pnLbl2.Controls.Add(this.lbl2);
            this.pnLbl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnLbl2.Location = new System.Drawing.Point(235, 0);
            this.pnLbl2.Name = "pnLbl2";
            this.pnLbl2.Size = new System.Drawing.Size(45, 26);
            this.pnLbl2.TabIndex = 1;
            // 
            // cmb2
            // 
            this.cmb2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb2.FormattingEnabled = true;
            this.cmb2.Location = new System.Drawing.Point(3, 3);
            this.cmb2.Name = "cmb2";
            this.cmb2.Size = new System.Drawing.Size(91, 21);
            this.cmb2.TabIndex = 2;
            // 
            // pnCmb2
            // 
            this.pnCmb2.Controls.Add(this.cmb2);
            this.pnCmb2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCmb2.Location = new System.Drawing.Point(140, 0);
            this.pnCmb2.Name = "pnCmb2";
            this.pnCmb2.Size = new System.Drawing.Size(95, 26);
            this.pnCmb2.TabIndex = 3;
            // 
            // pnLbl1
            // 
            this.pnLbl1.Controls.Add(this.lbl1);
            this.pnLbl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnLbl1.Location = new System.Drawing.Point(95, 0);
            this.pnLbl1.Name = "pnLbl1";
            this.pnLbl1.Size = new System.Drawing.Size(45, 26);
            this.pnLbl1.TabIndex = 4;
            // 
            // lbl1
            // 
            this.lbl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(0, 7);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(0, 13);
            this.lbl1.TabIndex = 0;
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnCmb1
            // 
            this.pnCmb1.Controls.Add(this.cmb1);
            this.pnCmb1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCmb1.Location = new System.Drawing.Point(0, 0);
            this.pnCmb1.Name = "pnCmb1";
            this.pnCmb1.Size = new System.Drawing.Size(95, 26);
            this.pnCmb1.TabIndex = 5;
            // 
            // cmb1
            // 
            this.cmb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(3, 3);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(91, 21);
            this.cmb1.TabIndex = 2;
            // 
            // ucTwoComboGeneric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnCmb1);
            this.Controls.Add(this.pnLbl1);
            this.Controls.Add(this.pnCmb2);
            this.Controls.Add(this.pnLbl2);
            this.Name = "ucTwoComboGeneric";
            this.Size = new System.Drawing.Size(280, 26);
            this.pnLbl2.ResumeLayout(false);
            this.pnLbl2.PerformLayout();
            this.pnCmb2.ResumeLayout(false);
            this.pnLbl1.ResumeLayout(false);
            this.pnLbl1.PerformLayout();
            this.pnCmb1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Carries the new value of the dirty flag to SaveStateChanged handlers.
        /// </summary>
        public class SaveStateChangedEventArgs : EventArgs
        {
            private bool _saveStateChanged;
            public SaveStateChangedEventArgs(bool stateChanged)
            {
                this.StateChanged = stateChanged;
            }

            public bool StateChanged { get; private set; }
        }
        #endregion
    }
}
