/*
 * Defines an order as it moves through printing: its identifiers, timestamps, flags and
 * OrderState, plus the list of items whose quantities the Extension methods sum.
 */
using System;
using System.Collections.Generic;

namespace Print
{
    /// <summary>
    /// Values are numbered from 0 in declaration order, so inserting a member renumbers the later
    /// ones.
    /// </summary>
    public enum OrderState
    {
        New = 0,
        Printing,
        Error,
        Done
    }

    /// <summary>
    /// Definition of order to be printed
    /// </summary>
    public class Order
    {
        public string OrderID { get; set; }
        public string dealPlatform { get; set; }
        public string Reference { get; set; }
        public DateTime OrderDateTime { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool AutoMode { get; set; }
        public bool Collected { get; set; }
        public bool IsPick { get; set; }
        public int FlowNo { get; set; }
        public int OrderPrintStatus { get; set; }
        public OrderState State { get; set; }
        public List<OrderItem> OrderItems { get; set; }
    }
}
