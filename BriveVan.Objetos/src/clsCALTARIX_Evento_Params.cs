/*
 * Carries the details of a CALTARIX event in two forms. One is a read-only pair of source and
 * notes fixed at construction. The other is a settable set that adds a document, a key and
 * name/value notes, which Pegar_Info_Observacoes_XML turns into a single XML string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System.Xml;
using System.IO;

namespace BriveVan.Objetos
{
    public class clsCALTARIX_Evento_Params_Simples
    {
        public string Fonte { get; } = string.Empty;
        public string Info_Observacoes { get; } = string.Empty;

        public clsCALTARIX_Evento_Params_Simples(string sFonte, string sInfo_Observacoes = "")
        {
            this.Fonte = sFonte;
            this.Info_Observacoes = sInfo_Observacoes;
        }
    }
    public class clsCALTARIX_Evento_Params_Full
    {
        public string Fonte { get; set; } = string.Empty;
        public string Info_Observacoes { get; set; } = string.Empty;
        public string Documento { get; set; } = string.Empty;
        public string Info_Chave { get; set; } = string.Empty;
        public Dictionary<string, string> Info_Observacoes_XML { get; } = new Dictionary<string, string>();

        public clsCALTARIX_Evento_Params_Full()
        {
        }

        /// <summary>
        /// Returns an empty string when there are no notes. Otherwise each pair becomes a child
        /// element, named by its key, under an indented cpdev_xml_memo root. For example,
        /// {"Cliente":"42"} yields a cpdev_xml_memo element holding one
        /// &lt;Cliente&gt;42&lt;/Cliente&gt; line, with nothing before it.
        /// </summary>
        public string Pegar_Info_Observacoes_XML()
        {
            var strXML = string.Empty;

            if (this.Info_Observacoes_XML.Count == 0)
                strXML = string.Empty;
            else
            {
                using (var sw = new StringWriter())
                {
                    using (var writer = new XmlTextWriter(sw))
                    {
                        writer.WriteStartDocument();
                        writer.Formatting = Formatting.Indented;

                        writer.WriteStartElement("cpdev_xml_memo");

                        foreach (var item in this.Info_Observacoes_XML)
                        {
                            writer.WriteElementString(item.Key, item.Value);
                        }

                        writer.WriteEndElement();
                        writer.Close();

                        strXML = sw.ToString();

                        // WriteStartDocument puts the XML declaration before the root, so the
                        // index is above zero and the cut removes that declaration; Trim then
                        // drops any surrounding whitespace.
                        if (strXML.IndexOf("<cpdev_xml_memo>") > 0)
                            strXML = strXML.Substring(strXML.IndexOf("<cpdev_xml_memo>")).Trim();
                    }
                }
            }

            return strXML;
        }
    }
}
