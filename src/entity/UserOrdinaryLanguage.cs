/*
 * Stores a reusable named text snippet with two ordering keys: sortIndex as text, which sorts "10"
 * before "9", and sortNum as an int.
 */
using System;

namespace velvolio.entity
{
    class UserOrdinaryLanguage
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
        public string userOrdinaryLanguageID { get; set; }
    }
}
