/*
 * Each class below is a plain Form whose constructor only sets the title: a fixed label followed
 * by the static FormTransferChannel.adress in parentheses. The address is read once, at
 * construction, so changing it later does not retitle a window already open. None of these windows
 * adds controls, so they open empty at the default size.
 */
using Caldelio;

// Windows of module types whose code is not in the first commit: showform opens them, and each
// is the plainest window, titled with the module and its station.
namespace Galsavel
{
    public class FormMultiIO : System.Windows.Forms.Form
    {
        public FormMultiIO(FormTransferChannel frmTransfer)
        {
            // With adress 5 this gives "CHANNEL_1 (5)"; the address is concatenated as text, so
            // whatever value adress holds appears in its string form.
            this.Text = "CHANNEL_1 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form700 : System.Windows.Forms.Form
    {
        public Form700(FormTransferChannel frmTransfer)
        {
            // Only the label differs from FormMultiIO; the address part is built the same way in
            // every window below, so the station always shows in the same place in the title.
            this.Text = "GALSAVEL_70 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form710 : System.Windows.Forms.Form
    {
        public Form710(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_71 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form500 : System.Windows.Forms.Form
    {
        public Form500(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_50 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form510 : System.Windows.Forms.Form
    {
        public Form510(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_51 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form550 : System.Windows.Forms.Form
    {
        public Form550(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_55 (" + FormTransferChannel.adress + ")";
        }
    }

    public class FormAE510P : System.Windows.Forms.Form
    {
        public FormAE510P(FormTransferChannel frmTransfer)
        {
            // The two 510 windows differ only in the letter at the end of the label: P here, A in
            // FormAE510A.
            this.Text = "GALSAVEL_510_P (" + FormTransferChannel.adress + ")";
        }
    }

    public class FormAE510A : System.Windows.Forms.Form
    {
        public FormAE510A(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_510_A (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form200 : System.Windows.Forms.Form
    {
        public Form200(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_20 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form210 : System.Windows.Forms.Form
    {
        public Form210(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_21 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form300 : System.Windows.Forms.Form
    {
        public Form300(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_30 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form400 : System.Windows.Forms.Form
    {
        public Form400(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_40 (" + FormTransferChannel.adress + ")";
        }
    }

    public class Form420 : System.Windows.Forms.Form
    {
        public Form420(FormTransferChannel frmTransfer)
        {
            this.Text = "GALSAVEL_42 (" + FormTransferChannel.adress + ")";
        }
    }

    public class FormAlarm010 : System.Windows.Forms.Form
    {
        public FormAlarm010(FormTransferChannel frmTransfer)
        {
            // The title label and the class name use different numbers, so match this window by
            // its class, not its title.
            this.Text = "GALSAVEL_10 (" + FormTransferChannel.adress + ")";
        }
    }

    public class FormUI400 : System.Windows.Forms.Form
    {
        public FormUI400(FormTransferChannel frmTransfer)
        {
            // This label does not follow the GALSAVEL_ pattern of the others, but the address is
            // appended the same way.
            this.Text = "RC _UNIT_EVC (" + FormTransferChannel.adress + ")";
        }
    }
}
