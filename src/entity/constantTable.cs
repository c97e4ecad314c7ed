namespace velvolio.entity
{
    /// <summary>
    /// Constant table
    /// </summary>
    public class constantTable
    {
        /// <summary>
        /// ID primary key
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Constants type
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// Constant value
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// The constants represent
        /// </summary>
        public string explain { get; set; }

    }
}
