/*
 * Describes one named node for data-contract serialization. Each node can point to another node
 * through its int parentID, and every int member reads as 0 when it is not set.
 */
using System;
using System.Runtime.Serialization;

namespace velvolio.entity
{
    [Serializable]
    [DataContract]
    public class PrescriptionTree
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public int prescriptionTreeID { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public int categoryID { get; set; }
        [DataMember]
        public int sortIndex { get; set; }
        [DataMember]
        public int parentID { get; set; }
        [DataMember]
        public string companyID { get; set; }
        [DataMember]
        public string userDataID { get; set; }
    }
}
