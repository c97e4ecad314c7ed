using System;
using System.Runtime.Serialization;

namespace velvolio.entity
{
    /// <summary>
    /// Value-added service
    /// </summary>
    [Serializable]
    [DataContract]
    public class Services
    {
        /// <summary>
        /// ID primary key
        /// </summary>
        [DataMember]
        public int id { get; set; }
        /// <summary>
        /// Services hierarchy
        /// </summary>
        [DataMember]
        public string serviceLevelName { get; set; }
        /// <summary>
        /// Service level
        /// </summary>
        [DataMember]
        public int serviceLeve { get; set; }
        /// <summary>
        /// Accumulated service days
        /// </summary>
        [DataMember]
        public int dateNum { get; set; }
        /// <summary>
        /// Price
        /// </summary>
        [DataMember]
        public int price { get; set; }
        /// <summary>
        /// Describe
        /// </summary>
        [DataMember]
        public string description { get; set; }
        /// <summary>
        /// Reserved field
        /// </summary>
        [DataMember]
        public string attach { get; set; }
    }
}
