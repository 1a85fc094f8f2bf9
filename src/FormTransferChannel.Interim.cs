using System;
using System.Windows.Forms;

namespace Caldelio
{
	// Interim part: stands for showform (src/FormTransferChannel.cs) until every module window
	// that showform opens compiles; it goes when FormTransferChannel.cs comes into the build.
	public partial class FormTransferChannel : Form
	{
		private void showform(int adresa, object sender, EventArgs e)
		{
		}
	}
}
