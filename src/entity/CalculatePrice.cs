using System;

namespace velvolio.entity
{
    /// <summary>
    /// Calculate the cost of the table
    /// </summary>
    class CalculatePrice
    {

        /// <summary>
        /// Templates master data table ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// Local database id primary key
        /// </summary>
        public string calculatePriceID { get; set; }
        /// <summary>
        /// Templates drug categories
        /// </summary>
        public int drugTypeID { get; set; }
        /// <summary>
        /// Drug name
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Medication range
        /// </summary>
        public int quantity { get; set; }
        /// <summary>
        /// Drugs the unit
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// Unit price
        /// </summary>
        public decimal unitPrice { get; set; }
        /// <summary>
        /// Total prices
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// The entering of the budget
        /// </summary>
        public string bucket { get; set; }
        /// <summary>
        /// Prescription records
        /// </summary>
        public string prescriptionRecords { get; set; }
        /// <summary>
        /// Creation Date
        /// </summary>
        public DateTime? createDate { get; set; }
        /// <summary>
        /// The company ID
        /// </summary>
        public string companyID { get; set; }
        /// <summary>
        /// The user data ID
        /// </summary>
        public string userDataID { get; set; }
        /// <summary>
        /// Attributed pharmacy
        /// </summary>
        public string userMedicineHouseID { get; set; }
        /// <summary>
        /// Whether or not to delete the data
        /// </summary>
        public int isDel { get; set; }
       
    }
}
