using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Alnolor.Componentes {
    /// <summary>
    /// Classe para serializar/deserializar objeto para XML.
    /// </summary>
    public sealed class AlnolorSerializer {
        /// <summary>
        /// Private constructor, so Instance is the only way to get this class.
        /// </summary>
        private AlnolorSerializer() {

        }

        /// <summary>
        /// Created when the type is initialized, so the runtime handles thread safety.
        /// </summary>
        static readonly AlnolorSerializer instance = new AlnolorSerializer();

        /// <summary>
        /// Shared cache. Each new XmlSerializer built with extra types emits an assembly that is
        /// never unloaded, so reusing serializers keeps that from growing.
        /// </summary>
        private static ConcurrentDictionary<string, XmlSerializer> dictionaryXmlSerializer 
            = new ConcurrentDictionary<string, XmlSerializer>();

        public static AlnolorSerializer Instance {
            get { return instance; }
        }

        /// <summary>
        /// Serializar objeto para XML.
        /// </summary>
        public string Serializar(object obj) {
            // Format puts in the array's type name, not the types it holds, so in practice the key
            // is only the assembly-qualified name with a fixed suffix.
            string key = string.Format("{0}{1}", obj.GetType().AssemblyQualifiedName, GetTypes(obj).ToArray());

            XmlSerializer xmlSerializer;
            using (var writer = new StringWriter(CultureInfo.CurrentCulture)) {
                using (var xmlWriter = new XmlTextWriter(writer)) {
                    // Two threads can both miss and both build a serializer; the later write wins
                    // and the result is still correct.
                    if (!dictionaryXmlSerializer.TryGetValue(key, out xmlSerializer)) {
                        // Passes every concrete type in the object's assembly that can be assigned
                        // to its type, so derived instances serialize.
                        xmlSerializer = new XmlSerializer(obj.GetType(), GetTypes(obj).ToArray());
                        dictionaryXmlSerializer[key] = xmlSerializer;
                    }

                    xmlSerializer.Serialize(xmlWriter, obj);
                    return writer.ToString();
                }
            }
        }

        /// <summary>
        /// Deserializar XML para objeto.
        /// </summary>
        public T Deserializar<T>(string xml) {
            // GetTypes receives a Type here, so the scan looks at System.Type and not at T. A
            // suffix keeps the key apart from the one Serializar builds for the same type.
            string key = string.Format("{0}{1}{2}", typeof(T).AssemblyQualifiedName, GetTypes(typeof(T)).ToArray(), "|Deserializar");

            XmlSerializer xmlSerializer;
            if (!dictionaryXmlSerializer.TryGetValue(key, out xmlSerializer)) {
                // Built without extra types, so XML for a derived class cannot be read back by
                // this serializer.
                xmlSerializer = new XmlSerializer(typeof(T));
                dictionaryXmlSerializer[key] = xmlSerializer;
            }

            // This constructor parses the string as an XML fragment; the resolver is set to null
            // so no external entities are fetched.
            using (var reader = new XmlTextReader(xml, XmlNodeType.Element, null)) {
                reader.XmlResolver = null;
                return (T)xmlSerializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Obter todos os tipos referenrentes ao tipo passado.
        /// </summary>
        private List<Type> GetTypes(object obj) {
            // Scans the whole assembly on every call, and Serializar calls this twice per object.
            List<Type> lista = new List<Type>();

            Assembly assembly = obj.GetType().Assembly;
            Type tipoBase = obj.GetType();

            foreach (Type type in assembly.GetTypes()) {
                if (!type.IsAbstract && !type.IsInterface) {
                    // Includes the type itself when it is concrete.
                    if (tipoBase.IsAssignableFrom(type)) {
                        lista.Add(type);
                    }
                }
            }

            return lista;
        }
    }
}
