/*
 * Extension methods that turn the print model classes into display text and totals: sizes become
 * readable labels, printers list their sizes as short codes, orders and items report quantities,
 * and jobs join their file names or paths with "+". Name produces the inch label that GetSizeName
 * then matches against its short-code table, so both must agree on that format. The Clone methods
 * copy property by property, and PrintJob.Clone relies on Printer.Clone for its assigned printer.
 */
using System.Collections.Generic;
using System.Linq;

namespace Print
{
    /// <summary>
    /// Definitions of commonly used methods
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// Convert PrintSize to name
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string Name(this PrintSize size)
        {
            // Unknown, Ticket and the A-series names pass through as words, and every other member
            // is decoded from its enum name. For example, S3_5X5 loses the S, its underscore
            // becomes a decimal point and the inch numbers are quoted, giving 3.5"X5".
            if (size == PrintSize.Unknown) return "Unknown";
            else if (size == PrintSize.Ticket) return "Ticket";
            else if (size == PrintSize.A1 ||
                size == PrintSize.A2 ||
                size == PrintSize.A3 ||
                size == PrintSize.A4 ||
                size == PrintSize.A5 ||
                size == PrintSize.A6) return size.ToString();
            else
                return size
                    .ToString()
                    .Replace("S", "")
                    .Replace("_", ".")
                    .Replace("X", "\"X") + "\"";
        }

        /// <summary>
        /// Get supported print size of printer
        /// </summary>
        /// <param name="printer"></param>
        /// <returns></returns>
        public static string SupportedSizes(this Printer printer)
        {
            // Builds a space-separated list of short size codes with no trailing space, and an
            // empty Sizes array gives an empty string. For example, sizes S4X6 and S5X7 give "4R
            // 5R".
            string size = string.Empty;
            int count = 0;
            foreach (var s in printer.Sizes)
            {
                size += GetSizeName(s.Name());
                if (count != printer.Sizes.Length - 1)
                    size += " ";
                count++;
            }
            return size;
        }

        /// <summary>
        /// Matches the label from Name, lower-cased, against known inch sizes and returns a short
        /// code. Unmatched labels come back unchanged and in their original case, so 4"X8" stays
        /// 4"X8".
        /// </summary>
        private static string GetSizeName(string sizeDesc)
        {
            string size = string.Empty;
            switch (sizeDesc.ToLower())
            {
                case "2\"x6\"":
                    size = "S2R";
                    break;
                case "3.5\"x5\"":
                    size = "3R";
                    break;
                case "4\"x6\"":
                    size = "4R";
                    break;
                case "5\"x7\"":
                    size = "5R";
                    break;
                case "6\"x8\"":
                    size = "6R";
                    break;
                case "6\"x9\"":
                    size = "S6R";
                    break;
                case "8\"x10\"":
                    size = "8R";
                    break;
                case "10\"x12\"":
                    size = "10R";
                    break;
                case "10\"x15\"":
                    size = "S10R";
                    break;
                case "12\"x15\"":
                    size = "12R";
                    break;
                case "12\"x18\"":
                    size = "S12R";
                    break;
                default:
                    size = sizeDesc;
                    break;
            }
            return size;
        }

        /// <summary>
        /// Clone a printer object
        /// </summary>
        /// <param name="printer"></param>
        /// <returns></returns>
        public static Printer Clone(this Printer printer)
        {
            // Copies each property into a new Printer. The Sizes array is assigned rather than
            // copied, so the clone and the original share it.
            return new Printer()
            {
                Type = printer.Type,
                Serial = printer.Serial,
                Model = printer.Model,
                USBPort = printer.USBPort,
                DevicePath = printer.DevicePath,
                IPAddress = printer.IPAddress,

                RemainingRibbon = printer.RemainingRibbon,
                Sizes = printer.Sizes,
                State = printer.State,
                Status = printer.Status,
                OrderID = printer.OrderID,
                JobID = printer.JobID,
            };
        }

        /// <summary>
        /// Clone a PrintJob object
        /// </summary>
        /// <param name="printJob"></param>
        /// <returns></returns>
        public static PrintJob Clone(this PrintJob printJob)
        {
            // The JobUnits array is shared with the original, while AssignedPrinter is cloned
            // through Printer.Clone. AssignedPrinter must therefore be set, because the nested
            // clone reads its properties.
            return new PrintJob()
            {
                ID = printJob.ID,
                OrderID = printJob.OrderID,
                JobUnits = printJob.JobUnits,
                Quantity = printJob.Quantity,
                PrintSize = printJob.PrintSize,
                PrintMode = printJob.PrintMode,
                State = printJob.State,
                AssignedPrinter = printJob.AssignedPrinter.Clone(),
                SourceIPAddress = printJob.SourceIPAddress,
                IsManual = printJob.IsManual,
                ErrorMessage = printJob.ErrorMessage,
            };
        }

        /// <summary>
        /// Get total print quantity of an order from its items
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static int TotalQuantity(this Order order)
        {
            // Sums TotalQuantity over all items, so an order with no items gives 0.
            int quantity = 0;
            foreach (var item in order.OrderItems)
                quantity += item.TotalQuantity;
            return quantity;
        }

        /// <summary>
        /// Get completed print quantity of an order from its items
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static int CompletedQuantity(this Order order)
        {
            // Sums the items' CompletedQuantity in the same way as TotalQuantity.
            int quantity = 0;
            foreach (var item in order.OrderItems)
                quantity += item.CompletedQuantity;
            return quantity;
        }

        /// <summary>
        /// Get product name of an order from its items
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static string ProductType(this Order order)
        {
            // Collects every item's ProductName and joins the distinct ones with commas. For
            // example, items Photo, Frame and Photo give "Photo,Frame".
            List<string> products = new List<string>();
            foreach (var item in order.OrderItems)
                products.Add(item.ProductName);
            return string.Join(",",products.Distinct());
        }

        /// <summary>
        /// Get print progress of an order
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static string Progress(this Order order)
        {
            // Formats completed over total, so 3 of 10 prints done gives "3/10". Each side walks
            // OrderItems once.
            return string.Format("{0}/{1}", order.CompletedQuantity(), order.TotalQuantity());
        }

        /// <summary>
        /// Get quantity left to be printed of an order item
        /// </summary>
        /// <param name="orderItem"></param>
        /// <returns></returns>
        public static int QuantityLeft(this OrderItem orderItem)
        {
            // Returns the quantity still free to assign: total minus completed minus already
            // assigned, for example 10 - 3 - 4 = 3. The result is not clamped, so it is negative
            // whenever completed plus assigned exceeds the total.
            return orderItem.TotalQuantity - orderItem.CompletedQuantity - orderItem.AssignedQuantity;
        }

        /// <summary>
        /// Get file names of a print job
        /// </summary>
        /// <param name="printJob"></param>
        /// <returns></returns>
        public static string FileNames(this PrintJob printJob)
        {
            // Joins each unit's NormalFileName with "+" and no trailing separator. For example,
            // units a.jpg and b.jpg give "a.jpg+b.jpg".
            string fileName = string.Empty;
            int count = 0;
            foreach (var jobUnit in printJob.JobUnits)
            {
                fileName += jobUnit.NormalFileName;
                if (count != printJob.JobUnits.Length - 1)
                    fileName += "+";
                count++;
            }
            return fileName;
        }

        /// <summary>
        /// Get file paths of a print job
        /// </summary>
        /// <param name="printJob"></param>
        /// <param name="networkDrive"></param>
        /// <returns></returns>
        public static string FilePaths(this PrintJob printJob, string networkDrive)
        {
            string filePath = string.Empty;
            int count = 0;
            // Adds a trailing backslash when it is missing, so the relative path can be appended
            // directly. networkDrive must be non-empty, because its last character is read.
            if (networkDrive.Substring(networkDrive.Length - 1, 1) != "\\")
                networkDrive += "\\";
            foreach (var jobUnit in printJob.JobUnits)
            {
                // Forward slashes in the stored path become backslashes, so drive Z: with path
                // orders/1/a.jpg yields Z:\orders\1\a.jpg. The paths are then joined with "+" as
                // in FileNames.
                filePath += networkDrive + jobUnit.NormalFilePath.Replace("/", "\\");
                if (count != printJob.JobUnits.Length - 1) 
                    filePath += "+";
                count++;
            }
            return filePath;
        }
    }
}
