/*
 * Stores a reusable disease template whose record fields have the same names and string type as
 * the record fields of PrescriptionRecords, so they line up field for field.
 */
using System;

namespace velvolio.entity
{
    class UserDiseaseTemplate
    {
        public string id { get; set; }
        public string userDiseaseTemplateID { get; set; }
        public string diseaseTemplateName { get; set; }
        public string recordComplain { get; set; }
        public string recordMedicalHistory { get; set; }
        public string recordOldMedicalHistory { get; set; }
        public string recordPersonalHistory { get; set; }
        public string recordHealthCheck { get; set; }
        public string recordAccessoryHealthCheck { get; set; }
        public string recordRecordDiagnosis { get; set; }
        public string recordTreat { get; set; }
        /// <summary>
        /// A string, so ordering by it is textual rather than numeric.
        /// </summary>
        public string sortIndex { get; set; }
        public string pinYin { get; set; }
        public string companyID { get; set; }
        public string userDataID { get; set; }
        public DateTime? createDate { get; set; }
        public string recordAllergicHistory { get; set; }
    }
}
