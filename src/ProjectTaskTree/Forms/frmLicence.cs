/*
 * Loads the given licence file into a rich text box for display.
 */
using System.Windows.Forms;

namespace ProjectTaskTree
{
	public partial class frmLicence : Form
	{
		public frmLicence(string licenceFile)
		{
			InitializeComponent();

			rtbLicence.LoadFile(licenceFile);
		}
	}
}
