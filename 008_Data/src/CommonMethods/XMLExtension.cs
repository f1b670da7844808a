/*
 * Writes objects to XML files and reads them back with XmlSerializer. It also turns objects into
 * JSON strings and reads JSON files with Newtonsoft.Json. Serialize first runs a JSON serialize
 * and deserialize pass and discards the result. It then writes XML only when the target file is
 * absent. SerializeToJson emits references as $id/$ref, omits null and default-valued members, and
 * goes through NHibernateContractResolver. SerializeExistingObjectToJson uses Newtonsoft defaults.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using NHibernate.Proxy;
using Data.VO.Store;

namespace Data.CommonMethods
{
    public static class XMLExtension
    {
        /// <summary>
        /// The file's root element must match what XmlSerializer expects for T. The deserialized
        /// object is cast to T.
        /// </summary>
        public static T Deserialize<T>(string path)
        {
            var ser = new XmlSerializer(typeof(T));
            XmlReader reader = XmlReader.Create(path);

            var obj = ser.Deserialize(reader);
            reader.Close();

            reader.Dispose();
            return (T)obj;
        }

        /// <summary>
        /// An existing file is never overwritten. A failure to write throws to the caller.
        /// </summary>
        public static void Serialize<T>(this T obj, string path)
        {
            try
            {
                // Any exception from this JSON pass, such as one from a getter, stops the method
                // before the file check, so no XML is written.
                string json = JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    MaxDepth = 1,
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.Objects
                });
                JsonConvert.DeserializeObject<T>(json);
                if (File.Exists(path))
                {
                   
                    return;
                }
                var ser = new XmlSerializer(typeof(T));
                XmlWriter writer = XmlWriter.Create(path);
                ser.Serialize(writer, obj);
                writer.Close();
                writer.Dispose();
               
            }                               
            catch (Exception ee)
            {
                throw;
            }

        }
        /// <summary>
        /// With PreserveReferencesHandling.Objects, an object reached twice is written once with an
        /// $id and later as a $ref. DefaultValueHandling.IgnoreAndPopulate drops members equal to
        /// their default, such as 0 or false.
        /// </summary>
        public static string SerializeToJson<T>(this T obj, string path)
        {
            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                MaxDepth = 7,
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.Objects,
                DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate,
                Formatting = Newtonsoft.Json.Formatting.Indented,
                ContractResolver = new NHibernateContractResolver()
            });
        }
        /// <summary>
        /// The default settings include ReferenceLoopHandling.Error, so an object graph that refers
        /// back to itself throws instead of serializing.
        /// </summary>
        public static string SerializeExistingObjectToJson<T>(this T obj, string path)
        {
            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented);
        }
        /// <summary>
        /// The whole file is read as JSON text. FileShare.ReadWrite lets it open a file another
        /// process still has open for writing.
        /// </summary>
        public static T DeserializeFromJson<T>(string path)
        {
            using (var fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs))
            using (var docReader = XmlReader.Create(path))
            {
                var json = sr.ReadToEnd();
                path = null;
                return JsonConvert.DeserializeObject<T>(json);
            }
        }
    }
}
