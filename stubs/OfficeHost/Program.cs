// The start: a small WinForms stand-in for the Office window. `OfficeHost excel|word [FILE...]`
// opens the files in the host's application object, `OfficeHost outlook [MAIL.eml...]` puts the
// mails into the Inbox; it loads the add-in through the VSTO stand-in, shows the buttons that its
// ribbon XML declares and calls its callbacks as Office does.
using System;
using System.Linq;
using System.Windows.Forms;

namespace OfficeHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0 || !HostWindow.Hosts.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("usage: OfficeHost " + string.Join("|", HostWindow.Hosts.Keys) + " [FILE...]");
                return 2;
            }
            Application.Run(new HostWindow(args[0], args.Skip(1)));
            return 0;
        }
    }
}
