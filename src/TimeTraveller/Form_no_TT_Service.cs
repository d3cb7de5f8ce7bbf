/*
 * Shows a fixed notice that the service can't be reached; OK closes it.
 */
using System.Windows.Forms;

namespace TimeTraveller
{
	public partial class Form_no_TT_Service : Form
	{
		public Form_no_TT_Service()
		{
			InitializeComponent();
		}
	}
}
