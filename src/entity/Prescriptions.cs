/*
 * Carries one prescription template for data-contract serialization, with its templateName, pinYin
 * text and content. It is filed under an int categoryID and parentID, each of which reads as 0
 * when not set.
 */
using System;
using System.Runtime.Serialization;

namespace velvolio.entity
{
    [Serializable]
    [DataContract]
    public class Prescriptions
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public int prescriptionsID { get; set; }
        [DataMember]
        public int categoryID { get; set; }
        [DataMember]
        public int sortIndex { get; set; }
        [DataMember]
        public string templateName { get; set; }
        [DataMember]
        public string pinYin { get; set; }
        [DataMember]
        public string content { get; set; }
        [DataMember]
        public string companyID { get; set; }
        [DataMember]
        public string userDataID { get; set; }
        [DataMember]
        public int parentID { get; set; }
        /// <summary>
        /// A string here, whereas PrescriptionRecords stores userMedicineHouseID as an int.
        /// </summary>
        [DataMember]
        public string userMedicineHouseID { get; set; }
    }
}
