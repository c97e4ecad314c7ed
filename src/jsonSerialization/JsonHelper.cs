using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace velvolio.jsonSerialization
{
    /// <summary>
    /// JSON string (Json string) of the parser
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// Converted from string to JSON (JSON string to an object)
        /// </summary>
        /// <typeparam name="T">The type of conversion</typeparam>
        /// <param name="input">JSON string</param>
        /// <returns>JSON string object</returns>
        public static object jsonDes<T>(string input)
        {
            // Uses JavaScriptSerializer, not Json.NET, so the date format written by json() is not
            // applied when reading back.
            return new JavaScriptSerializer().Deserialize<T>(input);
        }
        /// <summary>
        /// The object serialized into a JSON string (object to JSON string)
        /// </summary>
        /// <param name="obj">The object to be converted</param>
        /// <returns>JSON string</returns>
        public static string json(object obj)
        {

            // Every DateTime, nullable ones included, is written as "yyyy-MM-dd HH:mm:ss", for
            // example 2015-03-07 09:05:00, dropping milliseconds and any time zone.
            IsoDateTimeConverter timeConverter = new IsoDateTimeConverter();
            //Here is the custom format date format
            timeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            // Formatting.None keeps the output on one line with no indentation.
            return JsonConvert.SerializeObject(obj, Formatting.None, timeConverter);
        }
    }
}
