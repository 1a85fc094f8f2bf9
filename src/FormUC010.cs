namespace Caldelio
{
    // Window of a module type whose code is not in the first commit: the plainest window, titled
    // with the module and its station.
    public class FormUC010 : System.Windows.Forms.Form
    {
        public FormUC010(FormTransferChannel frmTransfer)
        {
            this.Text = "UCD-010 (" + FormTransferChannel.adress + ")";
        }
    }
}
