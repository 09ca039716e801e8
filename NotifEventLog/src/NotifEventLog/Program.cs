/*
 * Entry point that passes a single NotifEventLog instance to ServiceBase.Run to run it as a
 * Windows service.
 */
using System.ServiceProcess;

namespace NotifEventLog
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new NotifEventLog() };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
