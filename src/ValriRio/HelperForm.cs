using System.Windows.Forms;

namespace ValriRio;

public partial class HelperForm : Form
{
	protected override void Dispose(bool disposing)
	{
		// Release components only on explicit disposal, never from the finalizer.
		if (disposing && components != null)
		{
			DisposeObject(components);
		}
		// Base cleanup runs on both paths.
		base.Dispose(disposing);
	}
}
