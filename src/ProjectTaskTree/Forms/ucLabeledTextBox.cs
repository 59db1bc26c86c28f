/*
 * A captioned text box that remembers its starting value: NeedSave compares the current text with
 * it, and every text edit raises Changed.
 */
using System;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	public partial class ucLabeledTextBox : UserControl
	{
		private string _initialValue;

		public event EventHandler Changed;

		public ucLabeledTextBox(string caption, string value)
		{
			InitializeComponent();
			// Null becomes empty so that NeedSave stays false until the text actually changes.
			_initialValue = value ?? string.Empty;
			lblCaption.Text = caption;
			txtValue.Text = _initialValue;
		}

		public string Value
		{
			get { return txtValue.Text; }
		}

		public bool NeedSave
		{
			get { return Value != _initialValue; }
		}

		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			OnChanged(EventArgs.Empty);
		}

		protected virtual void OnChanged(EventArgs e)
		{
			if (Changed != null)
			{
				Changed(this, e);
			}
		}
	}
}
