/*
 * Shows the about dialog, filling the product label and a version line from assembly metadata.
 */
using System.Windows.Forms;
using AK.Utility;

namespace ProjectTaskTree
{
	public partial class About : Form
	{
		public About()
		{
			InitializeComponent();

			lblProduct.Text = AssemblyHelper.AssemblyProduct;
			lblVersion.Text = string.Format("Версия {0}", AssemblyHelper.AssemblyVersion);
		}
	}
}
