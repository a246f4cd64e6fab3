using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace ValviNor.StandIn
{
    public static class Program
    {
        /// <summary>
        /// Serves data.json (next to the program) on the App.config ListenPrefix until killed.
        /// </summary>
        public static void Main()
        {
            var prefix = ConfigurationManager.AppSettings["ListenPrefix"];
            new StandInServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start(prefix);
            Console.WriteLine("ValviNor stand-in server listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
