/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, passing UTF-8 bytes
 * through a MemoryStream; the serializer is built from the runtime type of the object given, so
 * getObjectByJson uses its obj argument only for its type.
 */
using System;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace velvolio.jsonSerialization
{
    public static class JsonSerialization
    {
       /// <summary>
       /// Object into JSON object
       /// </summary>
        public static string getJsonByObject(object obj)
        {

            // A null obj throws here, because GetType is called on it.
            var sz = new DataContractJsonSerializer(obj.GetType());

            MemoryStream ms = new MemoryStream();

            sz.WriteObject(ms, obj);

            byte[] json = new byte[ms.Length];



            // WriteObject leaves the position at the end, so without this rewind Read would copy
            // nothing and the array would stay all zeros.
            ms.Position = 0;



            ms.Read(json, 0, (int)ms.Length);


            return Encoding.UTF8.GetString(json);
        }
        /// <summary>
        /// The object serialized JSON object to object
        /// </summary>
        public static object getObjectByJson(string jsonString, object obj)
        {
            var sz = new DataContractJsonSerializer(obj.GetType());

            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));

            return sz.ReadObject(ms);
        }
    }
}
