using System.Windows.Forms;

namespace PntBreak2
{
    /// <summary>
    /// Small non-modal window shown while points are plotted or loaded.
    /// </summary>
    public partial class frmStandBy : Form
    {
        public frmStandBy()
        {
            InitializeComponent();
        }
    }
}
