/*
 * Holds one sales order row as plain settable properties, with display labels for tools that read
 * component metadata.
 */
using System;
using System.ComponentModel;

namespace ElroRa.Models
{
    public partial class SalesOrder
    {
        /// <summary>
        /// Each property reads and writes its own backing field directly, with no validation or
        /// change notification.
        /// </summary>
        private string? itemType;
        private DateTime orderDate;
        private string? orderId;
        private int unitSold;
        private double unitPrice;
        /// <summary>
        /// Stored independently: changing UnitSold or UnitPrice does not recompute this value.
        /// </summary>
        private double totalRevenue;

        /// <summary>
        /// Has no DisplayName, so metadata readers show the name Number.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Descriptor-based views such as grid column headers show "Product" rather than ItemType.
        /// </summary>
        [DisplayName("Product")]
        public string? ItemType 
        {
            get { return itemType; }
            set { itemType = value; }
        }

        [DisplayName("Order date")]
        public DateTime OrderDate 
        {
            get { return orderDate; }
            set { orderDate = value; }
        }

        [DisplayName("Order ID")]
        public string? OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        [DisplayName("Unit sold")]
        public int UnitSold
        {
            get { return unitSold; }
            set { unitSold = value; }
        }

        [DisplayName("Unit price")]
        public double UnitPrice
        {
            get { return unitPrice; }
            set { unitPrice = value; }
        }

        [DisplayName("Total revenue")]
        public double TotalRevenue
        {
            get { return totalRevenue; }
            set { totalRevenue = value; }
        }
    }
}
