/*
 * Holds one prescription record with its patient, visit, clinical notes, staff names and fees.
 * Because the class has no access modifier, it is internal to its assembly, and unlike Company it
 * carries no data-contract attributes.
 */
using System;

namespace velvolio.entity
{
    class PrescriptionRecords
    {
        /// <summary>
        /// A public field rather than a property, holding the linked patient object separately from
        /// the sickPersonID string below.
        /// </summary>
        public SickPerson sickPerson;
        public string id { get; set; }
        public string prescriptionRecordsID { get; set; }
        public string sickPersonID { get; set; }
        public string department { get; set; }
        public DateTime? visitTime { get; set; }
        public string diagnosis { get; set; }
        public string allergicHistory { get; set; }
        public string prescription { get; set; }
        public string doctor { get; set; }
        public string pharmacist { get; set; }
        public string reviewPerson { get; set; }
        public int numbers { get; set; }
        public decimal medicineFee { get; set; }
        public decimal otherFee { get; set; }
        /// <summary>
        /// Stored on its own: nothing here computes it from medicineFee and otherFee, so callers
        /// must keep the three consistent.
        /// </summary>
        public decimal totalFee { get; set; }
        public string companyID { get; set; }
        public string userDataID { get; set; }
        public string prescriptionNumber { get; set; }
        public string MedicalCertificateNum { get; set; }
        public string recordComplain { get; set; }
        public string recordMedicalHistory { get; set; }
        public string recordOldMedicalHistory { get; set; }
        public string recordPersonalHistory { get; set; }
        public string recordAllergicHistory { get; set; }
        public string recordHealthCheck { get; set; }
        public string recordAccessoryHealthCheck { get; set; }
        public string recordRecordDiagnosis { get; set; }
        public string recordTreat { get; set; }
        public string injection { get; set; }
        public int prescriptionType { get; set; }
        public int isDel { get; set; }
        public int isPay { get; set; }
        /// <summary>
        /// Held as an int here, while UserMedicineHouse and Prescriptions keep userMedicineHouseID
        /// as a string, so matching them needs a conversion.
        /// </summary>
        public int userMedicineHouseID { get; set; }
        public string userMedicineHouseIDList { get; set; }
    }
}
