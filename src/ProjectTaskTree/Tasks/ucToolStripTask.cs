/*
 * Hosts a single text box inside a tool strip, as a user control for editing one task's text. The
 * public constructor stores the initial text, the task state and two delegates from the caller,
 * then builds the text box. That box becomes the strip's first item and is reached everywhere
 * through Items[0]. On load the text is filled in, a tooltip is set when the text is too wide, and
 * focus moves to the box. When the box loses focus, CheckTextChanged compares the text with the
 * last accepted text and raises AfterLostFocus, and a handler can cancel to revert the edit.
 */
using ProjectTaskTree.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectTaskTree
{
    public partial class ucToolStripTask : UserControl
    {
        private ucToolStripTask()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Both delegates are invoked right away by AddControls with taskState, to set the text
        /// colour and the read-only flag, so they are needed before this constructor returns.
        /// </summary>
        public ucToolStripTask(string loadText, TaskState taskState, Func<TaskState, Color> changeTextDecor, Func<TaskState, bool> getReadOnlyState)
            : this()
        {
            _curText = loadText;
            _taskState = taskState;
            _changeTextDecor = changeTextDecor;
            _getReadOnlyState = getReadOnlyState;

            AddControls();
        }

        /// <summary>
        /// _loading suppresses the tooltip refresh in TextChanged while Load sets the initial text.
        /// </summary>
        bool _loading;
        bool _inLostfocus;
        bool _inGotfocus;

        /// <summary>
        /// Holds the last accepted text; an edit is committed here only when no AfterLostFocus
        /// handler sets Cancel.
        /// </summary>
        private string _curText = string.Empty;

        private void ucToolStripTask_Load(object sender, EventArgs e)
        {
            _loading = true;

            // AutoSize is switched on here and switched off again by the Resize handler, which
            // then sets an explicit width.
            toolStrip2.Items[0].AutoSize = true;            
            toolStrip2.Items[0].Text = _curText;
            SetToolTipText();
            SetFocus();
            _loading = false;
        }

        private Size SetToolTipText()
        {
            // Measures the text with the box's own width as the wrap limit; if the measured width
            // is still wider, the full text goes into the tooltip, otherwise the tooltip is
            // cleared.
            var sz = GetTextBoxSize(((ToolStripTextBox)toolStrip2.Items[0]).TextBox);

            if (sz.Width > ((ToolStripTextBox)toolStrip2.Items[0]).TextBox.Width)
                toolStrip2.Items[0].ToolTipText = toolStrip2.Items[0].Text;
            else
                toolStrip2.Items[0].ToolTipText = null;

            return sz;
        }

        private Size GetTextBoxSize(TextBox txt)
        {
            var textSize = TextRenderer.MeasureText(txt.Text,
              txt.Font, new Size(txt.Width, Int32.MaxValue),
              TextFormatFlags.TextBoxControl);

            return textSize;
        }
        
        private void AddControls()
        {
            toolStrip2.Renderer = new CustomToolStripProfessionalRenderer();
            // A one-cell table layout combined with Dock Fill on the text box lets the box stretch
            // across the strip.
            toolStrip2.LayoutStyle = ToolStripLayoutStyle.Table;
            ((TableLayoutSettings)toolStrip2.LayoutSettings).ColumnCount = 1;
            ((TableLayoutSettings)toolStrip2.LayoutSettings).RowCount = 1;
            
            var tsText = new ToolStripTextBox();

            // Both LostFocus and Leave call CheckTextChanged, so one exit from the box can raise
            // AfterLostFocus twice; once the first call accepts the text, the second sees no
            // change.
            tsText.LostFocus += (s, e) => CheckTextChanged((ToolStripTextBox)s);

            tsText.Leave += (s, e) => CheckTextChanged((ToolStripTextBox)s);

            tsText.TextChanged += (s, e) => 
            {
                if (_loading) return;
                SetToolTipText();
            };

            tsText.GotFocus += (s, e) => 
            {
                OnAfterGotFocus(EventArgs.Empty);
                tsText.TextBox.SelectionStart = 0;
                _inGotfocus = true;
                if (_inGotfocus)
                {
                    _inGotfocus = false;
                    return;
                }
                else tsText.TextBox.SelectionStart = 0;
            };
            tsText.AutoSize = false;
            tsText.Width = 80;
            tsText.Dock = DockStyle.Fill;            
            tsText.BorderStyle = BorderStyle.FixedSingle;
            ((TableLayoutSettings)toolStrip2.LayoutSettings).SetColumnSpan(tsText, 1);
            tsText.BackColor = Color.White;
            tsText.TextBox.TabIndex = 0;
            toolStrip2.Items.Add(tsText);

            ChangeReadOnlyState(_taskState);
            ChangeTextDecor(_taskState);
        }

        /// <summary>
        /// For example, with _curText "A" and the box holding "B", handlers get Text "B" and
        /// IsChanged true. If one sets Cancel, the box reverts to "A"; otherwise "B" becomes the
        /// accepted text. With no change, handlers get Text null and IsChanged false.
        /// </summary>
        private void CheckTextChanged(ToolStripTextBox tsTxt)
        {
            if (_curText != tsTxt.Text)
            {
                var e1 = new AfterLostFocusEventArgs(tsTxt.Text);
                OnAfterLostFocus(e1);
                if (!e1.Cancel)
                {
                    _curText = tsTxt.Text;
                }
                else
                {
                    tsTxt.Text = _curText;
                }
            }
            else OnAfterLostFocus(new AfterLostFocusEventArgs());
        }

        public void ChangeTextDecor(TaskState state)
        {
            GetTaskTextControl().ForeColor = _changeTextDecor(state);
        }

        public void ChangeReadOnlyState(TaskState state)
        {
            GetTaskTextControl().ReadOnly = _getReadOnlyState(state);
        }

        protected virtual void OnAfterLostFocus(AfterLostFocusEventArgs e)
        {
            if (AfterLostFocus != null)
                AfterLostFocus(this, e);
        }
        protected virtual void OnAfterGotFocus(EventArgs e)
        {
            if (AfterGotFocus != null)
                AfterGotFocus(this, e);
        }

        public void SetFocus()
        {
            GetTaskTextControl().Focus();
        }

        /// <summary>
        /// Cancel matters only in the changed-text case; CheckTextChanged does not look at it when
        /// nothing changed.
        /// </summary>
        public class AfterLostFocusEventArgs : CancelEventArgs
        {
            public AfterLostFocusEventArgs()
                : this(null, false)
            {
            }

            public AfterLostFocusEventArgs(string text)
                : this(text, true)
            { }

            public AfterLostFocusEventArgs(string text, bool isChanged)
            {
                Text = text;
                IsChanged = isChanged;
            }

            public string Text { get; private set; }

            public bool IsChanged { get; private set; }
        }

        private Func<TaskState, Color> _changeTextDecor;
        private Func<TaskState, bool> _getReadOnlyState;
        private TaskState _taskState;
        /// <summary>
        /// These are public delegate fields, not events; callers attach with +=, and the On methods
        /// invoke them only when they are non-null.
        /// </summary>
        public EventHandler<AfterLostFocusEventArgs> AfterLostFocus;
        public EventHandler AfterGotFocus;

        public ToolStripTextBox GetTaskTextControl()
        {
            return (ToolStripTextBox)toolStrip2.Items[0];
        }

        public string TaskText
        {
            get { return GetTaskTextControl().Text; }
            set { GetTaskTextControl().Text = value; }
        }

        /// <summary>
        /// Turning AutoSize off lets the explicit width hold, so the text box stays a fixed amount
        /// narrower than the strip as the strip resizes.
        /// </summary>
        private void ucToolStripTask_Resize(object sender, EventArgs e)
        {           
            toolStrip2.Items[0].AutoSize = false;     
            toolStrip2.Items[0].Width = toolStrip2.Width - 15;
        }
    }
}
