/*
 * Runs one of three update tests chosen by a command-line flag, passing the second argument to the
 * matching GPTestStub method after GPServices.StaticInit has run.
 */
using Microsoft.Software.Factories.Glidepath;
using System.Windows.Forms;

namespace Update
{
    class Program
    {

        const string dirArg = "-gpDIR";
        const string zipArg = "-gpZIP";
        const string rssArg = "-gpRSS";
        
        static void Main(string[] args)
        {
            GPServices.StaticInit();
            // With fewer than two arguments, update stays null and falls to the default case, so
            // args[1] is read only when it exists.
            string update = args.Length > 1 ? args[0] : null;
            switch (update)
            {
                case dirArg:
                    GPTestStub.testGPUpdate(args[1]);
                    break;
                case zipArg:
                    GPTestStub.testGPZipUpdate(args[1]);
                    break;
                case rssArg:
                    GPTestStub.testGPRSSUpdate(args[1]);
                    break;
                default:
                    MessageBox.Show("bad command line arg");
                    break;
            }
        }
    }


}
