/*
 * Contract for a manager that registers and removes printer agents by IP address, registers order
 * agents, and tracks printers and print job updates.
 */
namespace Print.Services
{
    /// <summary>
    /// Service interface of ManagerService
    /// </summary>
    public interface IManagerService
    {
        void RegisterPrinterAgent(string ip);
        void RemovePrinterAgent(string ip);

        void RegisterOrderAgent(string ip);
        void RegisterPrinter(Printer printer);
        void RemovePrinter(Printer printer);
        void UpdatePrinter(Printer printer);
        void UpdatePrintJob(PrintJob printJob);
    }
}
