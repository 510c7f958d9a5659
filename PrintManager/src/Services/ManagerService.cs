/*
 * Relays calls on a remotable service object to static events. Each method checks whether its
 * event has subscribers and, if so, raises it with the same ip, Printer or PrintJob argument.
 * Because the events are static, handlers attached once in the hosting process receive calls made
 * through any instance, including instances created for remote callers. Handlers run synchronously
 * on the caller's thread, so a method returns only after every handler finishes, and an exception
 * from a handler reaches the caller.
 */
using Print.Services;
using System;

namespace Print.Manager.Services
{
    public delegate void OnRegisterPrinterAgentEventHandler(string ip);
    public delegate void OnRemovePrinterAgentEventHandler(string ip);
    public delegate void OnRegisterOrderAgentEventHandler(string ip);
    public delegate void OnRegisterPrinterEventHandler(Printer printer);
    public delegate void OnRemovePrinterEventHandler(Printer printer);
    public delegate void OnUpdatePrinterEventHandler(Printer printer);
    public delegate void OnUpdatePrintJobEventHandler(PrintJob printJob);

    /// <summary>
    /// Deriving from MarshalByRefObject lets remoting give callers a proxy, so these methods
    /// execute in the process that owns the object.
    /// </summary>
    public class ManagerService : MarshalByRefObject, Print.Services.IManagerService
    {
        public static event OnRegisterPrinterAgentEventHandler OnRegisterPrinterAgent;
        public static event OnRemovePrinterAgentEventHandler OnRemovePrinterAgent;
        public static event OnRegisterOrderAgentEventHandler OnRegisterOrderAgent;
        public static event OnRegisterPrinterEventHandler OnRegisterPrinter;
        public static event OnRemovePrinterEventHandler OnRemovePrinter;
        public static event OnUpdatePrinterEventHandler OnUpdatePrinter;
        public static event OnUpdatePrintJobEventHandler OnUpdatePrintJob;

        public void RegisterPrinterAgent(string ip)
        {
            // With no subscriber the event field is null, and the call does nothing.
            if (OnRegisterPrinterAgent != null)
            {
                OnRegisterPrinterAgent(ip);
            }
        }

        public void RemovePrinterAgent(string ip)
        {
            if (OnRemovePrinterAgent != null)
            {
                OnRemovePrinterAgent(ip);
            }
        }

        public void RegisterOrderAgent(string ip)
        {
            if (OnRegisterOrderAgent != null)
            {
                OnRegisterOrderAgent(ip);
            }
        }

        public void RegisterPrinter(Printer printer)
        {
            if (OnRegisterPrinter != null)
            {
                OnRegisterPrinter(printer);
            }
        }

        public void RemovePrinter(Printer printer)
        {
            if (OnRemovePrinter != null)
            {
                OnRemovePrinter(printer);
            }
        }

        public void UpdatePrinter(Printer printer)
        {
            if (OnUpdatePrinter != null)
            {
                OnUpdatePrinter(printer);
            }
        }

        public void UpdatePrintJob(PrintJob printJob)
        {
            if (OnUpdatePrintJob != null)
            {
                OnUpdatePrintJob(printJob);
            }
        }
    }
}
