/*
 * Command-line driver that dispatches on its first argument to one PubConstant or ProceCtrol call,
 * passing later arguments through and printing the result for config and exists.
 */
using System;
using tordania.Common;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            // With no arguments args[0] throws IndexOutOfRangeException, and an unknown command
            // matches no case, so the program ends without output.
            switch (args[0])
            {
                case "config":
                    // The looked-up value is stored in the shared static field before it is
                    // printed.
                    PubConstant.ConnectionString = PubConstant.GetConnectionString(args[1]);
                    Console.WriteLine(PubConstant.ConnectionString);
                    break;
                case "start":
                    ProceCtrol.StartExe(args[1], args[2]);
                    break;
                case "exists":
                    Console.WriteLine(ProceCtrol.IfExist(args[1]));
                    break;
                case "kill":
                    new ProceCtrol().KillProcess(args[1]);
                    break;
                case "closeexe":
                    ProceCtrol.CloseExe(args[1]);
                    break;
                case "close":
                    ProceCtrol.ClesePro(args[1]);
                    break;
            }
        }
    }
}
