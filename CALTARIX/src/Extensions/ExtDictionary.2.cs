/*
 * Saves a string dictionary to an XML file and loads it back, copying the pairs through a list of
 * Entry objects because XmlSerializer cannot serialize a dictionary directly.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CALTARIX.Extensions
{
    public static class ExtDictionary
    {
        /// <summary>
        /// Public fields and the parameterless constructor are what XmlSerializer needs to write
        /// and rebuild each pair.
        /// </summary>
        public class Entry
        {
            public string Key;
            public string Value;

            public Entry()
            {
            }

            public Entry(string key, string value)
            {
                Key = key;
                Value = value;
            }
        }

        public static void CALTARIX_Serializar_XML(this Dictionary<string, string> dictionary, string sCaminho, string sNomeArquivo)
        {
            // A trailing backslash and a .xml extension, checked case-insensitively, are appended
            // when missing; an existing file at that path is overwritten.
            if (sCaminho.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho += @"\";

            if (sNomeArquivo.CALTARIX_Pegar_Direita(4).ToLower() != ".xml")
                sNomeArquivo += ".xml";

            using (StreamWriter writer = new StreamWriter(sCaminho + sNomeArquivo))
            {
                List<Entry> entries = new List<Entry>(dictionary.Count);
                foreach (string key in dictionary.Keys)
                {
                    entries.Add(new Entry(key: key, value: dictionary[key]));
                }

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Entry>));
                xmlSerializer.Serialize(writer, entries);
            }
        }

        public static void CALTARIX_Carregar_XML(this Dictionary<string, string> dictionary, string sArquivo)
        {
            // The dictionary is emptied before the file is opened, so a missing or malformed file
            // leaves it empty; repeated keys in the file keep the last value.
            dictionary.Clear();

            using (StreamReader reader = new StreamReader(sArquivo))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Entry>));
                List<Entry> entries = (List<Entry>)xmlSerializer.Deserialize(reader);
                foreach (Entry entry in entries)
                {
                    dictionary[entry.Key] = entry.Value;
                }
            }
        }
    }
}
