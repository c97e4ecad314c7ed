namespace velvolio.entity
{
    /// <summary>
    /// City of the entity
    /// </summary>
    public class City
    {
        /// <summary>
        /// City name 1
        /// </summary>
        public string name1 { get; set; }
        /// <summary>
        /// City name 2
        /// </summary>
        public string name2 { get; set; }
        /// <summary>
        /// City type 1
        /// </summary>
        public int type1 { get; set; }
        /// <summary>
        /// 2 city type
        /// </summary>
        public int type2 { get; set; }


    }
}
