// Stand-in for WELTADOR Enterprise Explorer (IEE), which the add-ins start by path when the
// settings say IsClickOnceDeployed = NO and IeePath names this program. It takes no action: it
// appends the arguments that it got, as one line, to iee.log in the user's home folder and prints
// them.
using System;
using System.IO;

public static class Program
{
    public static void Main(string[] args)
    {
        var line = string.Join(" ", args);
        var log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iee.log");
        File.AppendAllText(log, line + Environment.NewLine);
        Console.WriteLine(line);
    }
}
