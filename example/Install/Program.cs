using CreateData;
using Microsoft.Deployment.WindowsInstaller;
using System;

namespace Install
{
    /// <summary>
    /// Plays the installer's part: hands the ini path to the deferred custom action through
    /// CustomActionData and prints its result.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Session session = new Session();
            session["CustomActionData"] = args[0];
            Console.WriteLine(CustomActions.CreateDataWithProgress(session));
        }
    }
}
