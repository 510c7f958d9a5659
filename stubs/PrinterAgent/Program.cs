// Stand-in for a printer agent, the separate program that drives printers and can't be had here:
// it makes one IManagerService call on tcp://127.0.0.1:<port>/ManagerService, as an agent would.
// Usage: mono PrinterAgent.exe <port> RegisterPrinterAgent|RemovePrinterAgent|RegisterOrderAgent <ip>
//        mono PrinterAgent.exe <port> RegisterPrinter|UpdatePrinter|RemovePrinter <device path>
//        mono PrinterAgent.exe <port> UpdatePrintJob <job id> <order id>
using Print;
using Print.Services;
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace PrinterAgent
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            ChannelServices.RegisterChannel(new TcpChannel(0), false);
            IManagerService service = (IManagerService)Activator.GetObject(typeof(IManagerService), "tcp://127.0.0.1:" + int.Parse(args[0]) + "/ManagerService");
            Printer printer = new Printer { DevicePath = args[2], Sizes = new PrintSize[0], State = PrinterState.Ready };
            switch (args[1])
            {
                case "RegisterPrinterAgent": service.RegisterPrinterAgent(args[2]); break;
                case "RemovePrinterAgent": service.RemovePrinterAgent(args[2]); break;
                case "RegisterOrderAgent": service.RegisterOrderAgent(args[2]); break;
                case "RegisterPrinter": service.RegisterPrinter(printer); break;
                case "UpdatePrinter": service.UpdatePrinter(printer); break;
                case "RemovePrinter": service.RemovePrinter(printer); break;
                case "UpdatePrintJob": service.UpdatePrintJob(new PrintJob { ID = args[2], OrderID = args[3], JobUnits = new PrintJobUnit[0], State = PrintJobState.New }); break;
                default:
                    Console.Error.WriteLine("Unknown call " + args[1]);
                    return 2;
            }
            Console.WriteLine(args[1] + " " + args[2] + " sent");
            return 0;
        }
    }
}
