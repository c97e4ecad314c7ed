/*
 * Stores a reusable complaint snippet with the same shape as UserOrdinaryLanguage, including both
 * a text sortIndex and an int sortNum.
 */
using System;

namespace velvolio.entity
{
    class UserRecordComplain
    {
        public string id { get; set; }
        public string name { get; set; }
        public string content { get; set; }
        public string sortIndex { get; set; }
        public string pinYin { get; set; }
        public string companyID { get; set; }
        public string userDataID { get; set; }
        public DateTime? createDate { get; set; }
        public int sortNum { get; set; }
        public string userRecordComplainID { get; set; }

    }
}
