using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ObbeVo.Utilities.SerializationUtils
{
    /// <summary>
    /// Writes and reads objects as XML files with XmlSerializer.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Overwrites the file at path; the folder has to exist.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string path)
        {
            using (var writer = new StreamWriter(path))
            {
                new XmlSerializer(oSerializationObject.GetType()).Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// With catchExceptions any failure gives null. With useCanDeserializeToCheck a file whose
        /// root element is not the serialized type gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(oSerializationClass);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch when (catchExceptions)
            {
                return null;
            }
        }
    }
}
