/*
 * Keeps the program's settings in one XML file, which the constructor loads whole into memory and
 * every property then queries with XPath. Each scalar setting lives in the value attribute of a
 * fixed element under Configuration. Getters return that text, parse it as a float, or compare it
 * with "true". Setters change the attribute and then save the whole document back to the same path
 * straight away, so the file reflects the last set. The generic-printer list is the one structured
 * setting: its getter builds objects from the children of one node, and its setter merges a new
 * list into those children by id, adding, updating and deleting elements.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Print.Manager
{
    public class Configuration
    {
        /// <summary>
        /// The parsed document that every getter queries and every setter edits in place; it is
        /// also the object the setters lock on while writing the file, and Reload swaps it for a
        /// fresh instance.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Path given to the constructor; Reload and every setter's Save use it, so settings are
        /// always written back to the file they came from.
        /// </summary>
        private String filePath;

        /// <summary>
        /// Loads the file eagerly, so a missing path or malformed XML throws here and no instance
        /// is created. No element is checked at this point, so a file lacking a setting loads fine
        /// and fails only when that property is read.
        /// </summary>
        public Configuration(string filePath)
        {
            this.filePath = filePath;
            doc = new XmlDocument();
            doc.Load(filePath);
        }

        /// <summary>
        /// The field is replaced before Load runs, so if the file is now missing or malformed the
        /// instance keeps an empty document and every later property access throws until a Reload
        /// succeeds.
        /// </summary>
        public void Reload() {
            doc = new XmlDocument();
            doc.Load(filePath);
        }

        public bool IsAutoMode
        {
            get
            {
                // The comparison is exact and case-sensitive: only the text "true" yields true,
                // while "True", "1" or an empty value all read as false. A missing AutoPrint
                // element or value attribute throws NullReferenceException.
                if (doc.SelectSingleNode("descendant::Configuration/Automation/AutoPrint").Attributes["value"].Value == "true")
                { return true; }
                else { return false; }
            }
            set
            {
                // Writes only the lower-case forms, which the exact comparison above reads back.
                // The lock covers just the Save, not the attribute write.
                doc.SelectSingleNode("descendant::Configuration/Automation/AutoPrint").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }

        public bool IsPrinterRotateSequence
        {
            get
            {
                if (doc.SelectSingleNode("descendant::Configuration/Assign/RotateSequence").Attributes["value"].Value == "true")
                { return true; }
                else { return false; }
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/Assign/RotateSequence").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }

        public float FontSize
        {
            get
            {
                // float.Parse uses the current culture, so how text such as "9.5" is read depends
                // on that culture's decimal separator; empty or non-numeric text throws
                // FormatException.
                return float.Parse(doc.SelectSingleNode("descendant::Configuration/UI/FontSize").Attributes["value"].Value);
            }
            set
            {
                // value.ToString() also uses the current culture, so the saved text round-trips
                // through the getter only while the culture stays the same; under a culture with a
                // comma separator, 9.5 is saved as "9,5".
                doc.SelectSingleNode("descendant::Configuration/UI/FontSize").Attributes["value"].Value = value.ToString();

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }

        public bool ShowCollectedOrders
        {
            get
            {
                if (doc.SelectSingleNode("descendant::Configuration/UI/ShowCollectedOrders").Attributes["value"].Value == "true")
                { return true; }
                else { return false; }
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/UI/ShowCollectedOrders").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }

        public bool GenericPrintMode
        {
            get
            {
                // Reads the same GenericPrintMode attribute as UseGenericPrinter but compares
                // case-sensitively, so a stored "True" gives false here and true there.
                if (doc.SelectSingleNode("descendant::Configuration/GenericPrintMode").Attributes["value"].Value == "true")
                { return true; }
                else { return false; }
            }
            set
            {
                // Writes "true" or "false", which this getter and UseGenericPrinter both read the
                // same way.
                doc.SelectSingleNode("descendant::Configuration/GenericPrintMode").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }

        /// <summary>
        /// The getter builds a fresh list on each call, so changes to the returned objects reach
        /// the file only when a list is assigned back through the setter.
        /// </summary>
        public List<CGenericPrinter> GenericPrinterList
        {
            get
            {
                // Every child node of this single Printer element becomes one entry, whatever its
                // element name. If the element is missing, the foreach below throws
                // NullReferenceException.
                XmlNode genericPrinters = doc.SelectSingleNode("descendant::Configuration/GenericPrintMode/Printer");
                List<CGenericPrinter> returnValue = new List<CGenericPrinter>();


                // Enumerating an XmlNode walks its child nodes in document order, so the list
                // order matches the file.
                foreach (XmlNode node in genericPrinters)
                {

                    // Both checks lower-case the attribute first, so "True" also counts. The
                    // enabled flag must read exactly "true" to be on, and any orientation other
                    // than "portrait" maps to Landscape. A missing attribute throws on .Value.
                    returnValue.Add(new CGenericPrinter { ID = node.Attributes["id"].Value, DeviceName = node.Attributes["devicename"].Value, Enabled = node.Attributes["enabled"].Value.ToLower() == "true", ProductType = node.Attributes["producttype"].Value, Orientation = node.Attributes["orientation"].Value.ToLower() == "portrait" ? CGenericPrinter.EOrientation.Portrait : CGenericPrinter.EOrientation.Landscape });

                }

                // An empty Printer element yields an empty list, not null.
                return returnValue;
            }
            set
            {
                XmlNode printerNodes = doc.SelectSingleNode("descendant::Configuration/GenericPrintMode/Printer");
                // Snapshot of the printers now in the file. Entries matched by id are removed from
                // it below, and whatever remains afterwards names the elements to delete, so a
                // printer left out of the assigned list is removed from the file.
                List<CGenericPrinter> printerList = this.GenericPrinterList;
                XmlNode node;
                XmlNode newNode;
                XmlAttribute attribute;


                foreach (CGenericPrinter printer in value)
                {
                    // The id is placed between single quotes in the XPath text, so an id that
                    // itself contains a single quote makes the expression invalid and the query
                    // throws. If two cfg elements share an id, only the first is found and
                    // updated.
                    node = doc.SelectSingleNode(string.Format("descendant::Configuration/GenericPrintMode/Printer/cfg[@id='{0}']", printer.ID));

                    // An unknown id gets a new cfg element carrying ten attributes. Five of them
                    // (papersize, papersource, outlet_id, terminal_id and ticket_id) are created
                    // empty, and this setter never fills them and the getter never reads them.
                    if (node == null)
                    {
                        newNode = doc.CreateNode(XmlNodeType.Element, "cfg", null);
                        attribute = doc.CreateAttribute("id");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("devicename");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("enabled");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("papersize");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("producttype");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("papersource");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("orientation");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("outlet_id");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("terminal_id");
                        newNode.Attributes.Append(attribute);

                        attribute = doc.CreateAttribute("ticket_id");
                        newNode.Attributes.Append(attribute);


                        // Enabled is stored as bool.ToString(), which gives "True" or "False"; the
                        // getter lower-cases it before comparing, so "True" reads back as enabled.
                        newNode.Attributes["id"].Value = printer.ID.ToString();
                        newNode.Attributes["devicename"].Value = printer.DeviceName.ToString();
                        newNode.Attributes["enabled"].Value = printer.Enabled.ToString();
                        newNode.Attributes["producttype"].Value = printer.ProductType.ToString();
                        // Orientation is written as the enum name, such as "Portrait". The getter
                        // lower-cases it before comparing with "portrait", so it reads back as
                        // saved.
                        newNode.Attributes["orientation"].Value = printer.Orientation.ToString();


                        // Appended after the existing entries, so new printers come last in the
                        // next read. Because the node is now in the document, a later entry in
                        // value with the same id finds it and overwrites it.
                        printerNodes.AppendChild(newNode);


                    }
                    else
                    {
                        // An existing element keeps its other attributes; only these five are
                        // overwritten.
                        node.Attributes["id"].Value = printer.ID.ToString();
                        node.Attributes["devicename"].Value = printer.DeviceName.ToString();
                        node.Attributes["enabled"].Value = printer.Enabled.ToString();
                        node.Attributes["producttype"].Value = printer.ProductType.ToString();
                        node.Attributes["orientation"].Value = printer.Orientation.ToString();

                        // Removes the matched id from the snapshot so that its element is not
                        // deleted below.
                        foreach (CGenericPrinter p in printerList)
                        {
                            if (p.ID == printer.ID)
                            {
                                printerList.Remove(p);
                                // Breaking right after Remove is needed, because continuing a
                                // foreach over a list that was just modified throws
                                // InvalidOperationException. It also means only the first snapshot
                                // entry with that id is removed.
                                break;
                            }
                        }

                    }

                }


                // Deletes the elements for ids that were in the file but not in the assigned list;
                // an empty assigned list therefore removes every entry the getter returned.
                foreach (CGenericPrinter printer in printerList)
                {
                    // Looks the element up again by id rather than by position, which relies on
                    // each snapshot entry coming from a cfg element that has that id.
                    XmlNode obsoleteNode = doc.SelectSingleNode(string.Format("descendant::Configuration/GenericPrintMode/Printer/cfg[@id='{0}']", printer.ID));

                    printerNodes.RemoveChild(obsoleteNode);
                }


                // All additions, updates and deletions reach the file in this one Save, so an
                // exception part way through the loops leaves the in-memory document changed but
                // the file untouched.
                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }


        public string OrdersMapPath
        {
            get
            {
                // Returned exactly as stored, with no check that the path exists.
                return doc.SelectSingleNode("descendant::Configuration/Orders/Path").Attributes["value"].Value;
            }
            set
            {
                // Unlike the boolean setters above, this one holds the lock for both the attribute
                // write and the Save.
                lock (doc)
                {
                    doc.SelectSingleNode("descendant::Configuration/Orders/Path").Attributes["value"].Value = value;
                    doc.Save(filePath);
                }
            }
        }

        public string DownloadDirectory
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/DownloadDirectory/Directory").Attributes["value"].Value;
            }
            set
            {
                lock (doc)
                {
                    doc.SelectSingleNode("descendant::Configuration/DownloadDirectory/Directory").Attributes["value"].Value = value;
                    doc.Save(filePath);
                }
            }
        }

        public bool UseGenericPrinter
        {
            get
            {
                // Lower-cases before comparing, so "True" or "TRUE" count as on here, unlike
                // GenericPrintMode, which reads the same attribute.
                if (doc.SelectSingleNode("descendant::Configuration/GenericPrintMode").Attributes["value"].Value.ToLower() == "true")
                { return true; }
                else { return false; }
            }

            set
            {

                lock (doc)
                {
                    // bool.ToString() gives "True" or "False"; lower-casing stores "true" or
                    // "false", which the case-sensitive GenericPrintMode getter also accepts.
                    doc.SelectSingleNode("descendant::Configuration/GenericPrintMode").Attributes["value"].Value = value.ToString().ToLower();
                    doc.Save(filePath);
                }
            }

        }


        public String DefaultTab
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/UI/DefaultTab").Attributes["value"].Value;
            }
            set
            {
                lock (doc)
                {
                    doc.SelectSingleNode("descendant::Configuration/UI/DefaultTab").Attributes["value"].Value = value;
                    doc.Save(filePath);
                }
            }
        }

        public bool DownloadPhotos
        {
            get
            {
                // Exact comparison with "true", as in the other boolean settings; a missing
                // Visible element or attribute throws.
                return doc.SelectSingleNode("descendant::Configuration/DownloadPhotos/Visible").Attributes["value"].Value == "true";
            }

            set
            {
                lock (doc)
                {
                    doc.SelectSingleNode("descendant::Configuration/DownloadPhotos/Visible").Attributes["value"].Value = value ? "true" : "false";
                    doc.Save(filePath);
                }
            }
        }

     
        public bool PrintStatusFilterSwitch
        {
            get
            { 
                    // Only the exact text "true" means all; any other stored text reads as false.
                    if (doc.SelectSingleNode("descendant::Configuration/PrintStatusFilterSwitch/IsAllPrint").Attributes["value"].Value == "true")
                    { return true; }
                    else { return false; }
                }
           
            set
            {
                // As in IsAutoMode, the attribute changes before the lock is taken and only the
                // Save is locked.
                doc.SelectSingleNode("descendant::Configuration/PrintStatusFilterSwitch/IsAllPrint").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }

        public String TicketPrinterName
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/TicketPrinter/Name").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/TicketPrinter/Name").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public bool IsPrintTicket
        {
            get
            {
                // Case-sensitive, so a hand-edited "True" in the file switches this off.
                if (doc.SelectSingleNode("descendant::Configuration/TicketPrinter/IsPrintTicket").Attributes["value"].Value == "true")
                { return true; }
                else { return false; }
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/TicketPrinter/IsPrintTicket").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }



        public bool IsMonitor
        {
            get
            {
                // Same exact "true" test, on the HotFolder/IsMonitor element.
                if (doc.SelectSingleNode("descendant::Configuration/HotFolder/IsMonitor").Attributes["value"].Value == "true")
                { return true; }
                else { return false; }
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/HotFolder/IsMonitor").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }

        public string FolderPath
        {
            get
            {
                // Stored and returned as plain text; separators and trailing slashes stay exactly
                // as written.
                return doc.SelectSingleNode("descendant::Configuration/HotFolder/FolderPath").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/HotFolder/FolderPath").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public string OrderNumber
        {
            get
            {
                // Kept as a string, so leading zeros and non-digit text survive a round trip
                // unchanged.
                return doc.SelectSingleNode("descendant::Configuration/HotFolder/OrderNumber").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/HotFolder/OrderNumber").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String StoryBookPhotoPath1
        {
            get
            {
                // The StoryBookPhoto paths and names are four independent attributes; setting one
                // does not change or check the others.
                return doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookPhotoPath1").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookPhotoPath1").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String StoryBookPhotoPath2
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookPhotoPath2").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookPhotoPath2").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String StoryBookName1
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookName1").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookName1").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String StoryBookName2
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookName2").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/StoryBookPhoto/StoryBookName2").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String FromShareFilePath
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/GetPictureType/FromShareFilePath").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/GetPictureType/FromShareFilePath").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String ApiPath
        {
            get
            {
                // ApiPath and ApiHost read the same ApiIPPath attribute, so setting ApiPath
                // changes what ApiHost returns.
                return doc.SelectSingleNode("descendant::Configuration/ApiIP/ApiIPPath").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/ApiIP/ApiIPPath").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public string ApiHost
        {
            get
            {
                Uri u = new Uri(doc.SelectSingleNode("descendant::Configuration/ApiIP/ApiIPPath").Attributes["value"].Value);
                return u.Host;

            }
        }
        public String ProductName
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/Product/ProductName").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/Product/ProductName").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String DealPlatformName
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/DealPlatform/DealPlatformName").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/DealPlatform/DealPlatformName").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String OutletId
        {
            get
            {
                return doc.SelectSingleNode("descendant::Configuration/OutLet/OutletId").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/OutLet/OutletId").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public String AppID
        {
            get
            {
                // Lives under the same ApiIP element as ApiIPPath but is a separate attribute, so
                // it does not affect ApiHost.
                return doc.SelectSingleNode("descendant::Configuration/ApiIP/AppID").Attributes["value"].Value;
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/ApiIP/AppID").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public bool IsFromShare
        {
            get
            {
                // Exact comparison again: any text other than "true", including "True", reads as
                // false.
                return doc.SelectSingleNode("descendant::Configuration/GetPictureType/IsFromShare").Attributes["value"].Value == "true";
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/GetPictureType/IsFromShare").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public bool GetOrderStatusSwitch
        {
            get
            {
                // Same case-sensitive test, on the IsGetOrderAuto element.
                return doc.SelectSingleNode("descendant::Configuration/GetOrderStatusSwitch/IsGetOrderAuto").Attributes["value"].Value == "true";
            }
            set
            {
                doc.SelectSingleNode("descendant::Configuration/GetOrderStatusSwitch/IsGetOrderAuto").Attributes["value"].Value = value ? "true" : "false";

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
        public string GetOrderAutoIntervalsTime
        {
            get
            {
                // Returned as raw text and not parsed into a number, so no validation or unit
                // conversion happens here.
                return doc.SelectSingleNode("descendant::Configuration/GetOrderStatusSwitch/GetOrderAutoIntervals").Attributes["value"].Value;
            }
            set
            {
                // Any string is accepted and saved, including one that is not numeric.
                doc.SelectSingleNode("descendant::Configuration/GetOrderStatusSwitch/GetOrderAutoIntervals").Attributes["value"].Value = value;

                lock (doc)
                {
                    doc.Save(filePath);
                }
            }
        }
       
    }
}
