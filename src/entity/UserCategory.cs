/*
 * Describes a user-defined category label for data-contract serialization. It carries both the
 * numeric drugTypeID and the drugType text, and nothing here keeps the two in step.
 */
using System;
using System.Runtime.Serialization;

namespace velvolio.entity
{
    [Serializable]
    [DataContract]
    public class UserCategory
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string userCategoryID { get; set; }
        [DataMember]
        public string labelName { get; set; }
        [DataMember]
        public DateTime? createDate { get; set; }
        [DataMember]
        public string companyID { get; set; }
        [DataMember]
        public int drugTypeID { get; set; }
        [DataMember]
        public string drugType { get; set; }
    }
}
