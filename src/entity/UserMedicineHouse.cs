/*
 * Describes one medicine in a user's stock list. Its price is a decimal, so currency amounts stay
 * exact in base ten.
 */
using System;

namespace velvolio.entity
{
    public class UserMedicineHouse
    {
        public string id { get; set; }
        public string userMedicineHouseID { get; set; }
        public string medicine_name { get; set; }
        public string standard { get; set; }
        public string dosage { get; set; }
        public string unit { get; set; }
        public decimal price { get; set; }
        public string bucket { get; set; }
        public string alphabetic { get; set; }
        public string userCategoryID { get; set; }
        public int drugTypeID { get; set; }
        public string checkAlphabetic { get; set; }
        public string userDataID { get; set; }
        public string companyID { get; set; }
        public DateTime? createDate { get; set; }
        /// <summary>
        /// An int flag that reads as 0 when not set, like isDel in PrescriptionRecords.
        /// </summary>
        public int isDel { get; set; }
        /// <summary>
        /// Text kept alongside userCategoryID, just as drugType sits alongside drugTypeID; nothing
        /// here keeps either pair in step.
        /// </summary>
        public string category { get; set; }
        public string drugType { get; set; }
    }
}
