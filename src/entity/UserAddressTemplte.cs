using System;

namespace velvolio.entity
{
    /// <summary>
    ///  Template address table
    /// </summary>
    public class UserAddressTemplte
    {

        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// Template address
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// Pinyin
        /// </summary>
        public string PinYin { get; set; }
        /// <summary>
        /// Role (sort letters) a - Z
        /// </summary>
        public string sortIndex { get; set; }
        /// <summary>
        /// Order (tagging positive sequence state), returns the capital set after
        /// </summary>
        public int sortNum { get; set; }
        /// <summary>
        /// Data is deleted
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
        public string userAddressTemplteID { get; set; }

    }
}
