/*
 * Command-line front end to the localizer: export FILE writes the built-in texts to FILE, and show
 * NAME FILE loads FILE under the name NAME and prints that name, then one member=text line per
 * LocalizeString member. Exit code 0 means done, 1 an exception (message on stderr), 2 an
 * unrecognised argument list.
 */
using System;
using XtraViewer.Localizer;

namespace LocalizerExample
{
    /// <summary>
    /// Writes the built-in English translation file, or shows a named translation set read from one.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                if (args.Length == 2 && args[0] == "export")
                {
                    new BaseLocalizer().SaveToFile(args[1]);
                    return 0;
                }

                if (args.Length == 3 && args[0] == "show")
                {
                    // A missing FILE makes the BaseLocalizer constructor throw
                    // FileNotFoundException, which ends as exit code 1.
                    IXtraViewerLocalizer set = new XtraViewerLocalizer(args[1], new BaseLocalizer(args[2]));
                    Console.WriteLine(set.Name);
                    foreach (LocalizeString member in Enum.GetValues(typeof(LocalizeString)))
                        Console.WriteLine(member + "=" + set.Localizer.GetLocalizedString(member));
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }

            Console.WriteLine("Usage: LocalizerExample.exe export FILE");
            Console.WriteLine("       LocalizerExample.exe show NAME FILE");
            return 2;
        }
    }
}
