/*
 * Opens the About window; InitializeComponent sets its label and title.
 */
namespace StorageBox
{
    public partial class AboutForm : Form
    {
        public AboutForm ()
        {
            this.InitializeComponent ();
        }
    }
}
