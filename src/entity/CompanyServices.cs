using System;
using System.Runtime.Serialization;

namespace velvolio.entity
{
   /// <summary>
    /// Additional services
   /// </summary>
    [Serializable]
    [DataContract]
    public class CompanyServices
    {
       /// <summary>
        /// ID primary key
       /// </summary>
         [DataMember]
        public int id;
       /// <summary>
       /// Company users ID
       /// </summary>
         [DataMember]
        public String companyID;
       /// <summary>
       /// Enjoy additional services start time
       /// </summary>
         [DataMember]
        public Nullable<System.DateTime> servicesStartTime;
       /// <summary>
       /// Enjoy added services end time
       /// </summary>
         [DataMember]
         public Nullable<System.DateTime> servicesEndTime;
       /// <summary>
       /// Vip service level name
       /// </summary>
         [DataMember]
         public string serviceLevelName;
       /// <summary>
       /// Appender primary key
       /// </summary>
         [DataMember]
         public int serviceID;

    }
}
