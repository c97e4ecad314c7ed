/*
 * Holds a patient's identity, age and latest visit summary. Because the class has no access
 * modifier, it is internal to its assembly.
 */
using System;

namespace velvolio.entity
{
    class SickPerson
    {
        public string id { get; set; }
        public string sickPersonID { get; set; }
        public string patientName { get; set; }
        public string patientSex { get; set; }
        public string patientIDCode { get; set; }
        public string patientAddressPhone { get; set; }
        /// <summary>
        /// Holds only the number; ageUnit below keeps its unit as separate text.
        /// </summary>
        public int patientAge { get; set; }
        public DateTime? createDate { get; set; }
        public string diagnosis { get; set; }
        public DateTime? visitTime { get; set; }
        public decimal totalFee { get; set; }
        public int isPay { get; set; }
        public string prescriptionRecordsID { get; set; }
        public string ageUnit { get; set; }
        public string companyID { get; set; }
        /// <summary>
        /// Kept as a string, so any ordering by it is textual: "10" sorts before "9".
        /// </summary>
        public string sortIndex { get; set; }
    }
}
