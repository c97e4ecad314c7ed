using System;

namespace velvolio.entity
{
    /// <summary>
    /// Feedback on the entity (store users feedback)
    /// </summary>
    public class feeback
    {
        /// <summary>
        ///Feedback
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// Type
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// Title
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// Enterprise users
        /// </summary>
        public string companyID { get; set; }
    }
}
