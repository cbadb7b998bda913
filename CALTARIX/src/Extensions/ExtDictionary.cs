/*
 * Saves a string-to-string dictionary to an XML file and loads it back. XmlSerializer does not
 * handle dictionaries, so entries are copied into a List<Entry> whose public Key and Value fields
 * become XML elements. Loading reverses that copy.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CALTARIX.Extensions
{
    public static class ExtDictionary
    {
        public class Entry
        {
            public string Key;
            public string Value;

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to recreate entries when loading.
            /// </summary>
            public Entry() { }

            public Entry(string key, string value)
            {
                Key = key;
                Value = value;
            }
        }

        /// <summary>
        /// Método para serializar um dicionário
        /// </summary>
        /// <param name="dictionary">Dicionário</param>
        /// <param name="sCaminho">Caminho</param>
        /// <param name="sNomeArquivo">Nome do arquivo</param>
        public static void CALTARIX_Serializar_XML(this Dictionary<string, string> dictionary, string sCaminho, string sNomeArquivo)
        {
            // A backslash is added only when the folder lacks one, so "saida" and "saida\" both
            // lead to "saida\dados.xml".
            if (Extensoes.CALTARIX_Pegar_Direita(sCaminho, 1) != @"\")
            {
                sCaminho += @"\";
            }

            // The extension check ignores case: "dados" becomes "dados.xml", and "dados.XML" is
            // kept as is.
            if (Extensoes.CALTARIX_Pegar_Direita(sNomeArquivo, 4).ToLower() != ".xml")
            {
                sNomeArquivo += ".xml";
            }

            using (var fileWrite = new StreamWriter(sCaminho + sNomeArquivo))
            {
                var list = new List<Entry>(dictionary.Count);
                foreach (var key in dictionary.Keys)
                    list.Add(new Entry(key, dictionary[key]));

                var serializer = new XmlSerializer(typeof(List<Entry>));
                serializer.Serialize(fileWrite, list);
            }
        }

        /// <summary>
        /// Método para serializar um dicionário
        /// </summary>
        /// <param name="dictionary">Dicionário</param>
        /// <param name="sArquivo">Caminho do arquivo, incluindo o nome do arquivo</param>
        public static void CALTARIX_Carregar_XML(this Dictionary<string, string> dictionary, string sArquivo)
        {
            // The dictionary is emptied before the file is opened, so a read or parse failure
            // leaves it empty rather than unchanged.
            dictionary.Clear();

            using (var fileRead = new StreamReader(sArquivo))
            {
                var serializer = new XmlSerializer(typeof(List<Entry>));
                var list = (List<Entry>)serializer.Deserialize(fileRead);
                
                foreach (var item in list)
                    dictionary[item.Key] = item.Value;
            }
        }

    }
}
