using System;

namespace velvolio.entity
{
    /// <summary>
    ///  Template diagnosis of the table
    /// </summary>
    public class UserDiagnosis
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// Diagnostic name
        /// </summary>
        public string diagnosisName { get; set; }
        /// <summary>
        /// Chinese PinYin
        /// </summary>
        public string PinYin { get; set; }
        /// <summary>
        /// Role (sort letters) a - Z
        /// </summary>
        public string sortIndex { get; set; }
        /// <summary>
        /// Order (tagging order status) a state returns the capital set after
        /// </summary>
        public int sortNum { get; set; }
        /// <summary>
        /// Is this data is deleted
        /// </summary>
        public int isDel { get; set; }
        /// <summary>
        /// Attributed to enterprise customers
        /// </summary>
        public string companyID { get; set; }
        /// <summary>
        /// Attribution of enterprise customers
        /// </summary>
        public string userDataID { get; set; }
        /// <summary>
        /// Creation Date
        /// </summary>
        public DateTime? createDate { get; set; }
        /// <summary>
        /// Local database id primary key
        /// </summary>
        public string userDiagnosisID { get; set; }

    }
}
