using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

// Validates an NF-e XML against the XSD files of its layout (e.g. "PL_010e_v1.02"). No part holds
// the validator nor the schema files: written for its callers (Negocios DFe_XML's review of an
// edited XML, 035 frmEditor_XML_Envio), which list each error with its position. The layout's XSD
// files are read from the folder Schemas\<layout> beside the program; the tree ships none, so
// without them the call throws and the callers show that the XML could not be validated.
namespace CALTARIX.NFe.Schemas.Std
{
    public static class Validador_XSD
    {
        public class Erro_Validacao
        {
            public string Mensagem { get; set; } = string.Empty;
            public int Linha { get; set; }
            public int Coluna { get; set; }

            public override string ToString()
            {
                return Linha > 0 ? string.Format("({0},{1}) {2}", Linha, Coluna, Mensagem) : Mensagem;
            }
        }

        public static string Pasta_Schemas(string sLeiaute)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas", sLeiaute);
        }

        /// <summary>
        /// Every schema error and warning, in document order; an empty list when the XML passes.
        /// A blank XML or a layout without XSD files throws.
        /// </summary>
        public static List<Erro_Validacao> Validar_NFe(string sXML, string sLeiaute)
        {
            if (string.IsNullOrWhiteSpace(sXML)) throw new ArgumentException("XML em branco.", nameof(sXML));

            string sPasta = Pasta_Schemas(sLeiaute);
            string[] arrXSD = Directory.Exists(sPasta) ? Directory.GetFiles(sPasta, "*.xsd") : new string[0];
            if (arrXSD.Length == 0) throw new FileNotFoundException("Nenhum arquivo XSD do leiaute em " + sPasta);

            // The main files of the layout are those no other file includes or imports; those bring in the rest.
            var listReferidos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string sArquivo in arrXSD)
            {
                using (XmlReader r = XmlReader.Create(sArquivo, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    foreach (XmlSchemaExternal objRef in XmlSchema.Read(r, null).Includes)
                        if (!string.IsNullOrEmpty(objRef.SchemaLocation)) listReferidos.Add(Path.GetFileName(objRef.SchemaLocation));
                }
            }
            var objSchemas = new XmlSchemaSet { XmlResolver = new XmlUrlResolver() };
            foreach (string sArquivo in arrXSD.Where(a => !listReferidos.Contains(Path.GetFileName(a))))
                objSchemas.Add(null, sArquivo);

            var listErros = new List<Erro_Validacao>();
            var objSettings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = objSchemas };
            objSettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            objSettings.ValidationEventHandler += (s, e) => listErros.Add(new Erro_Validacao
            {
                Mensagem = e.Message,
                Linha = e.Exception?.LineNumber ?? 0,
                Coluna = e.Exception?.LinePosition ?? 0
            });

            try
            {
                using (XmlReader r = XmlReader.Create(new StringReader(sXML), objSettings))
                {
                    while (r.Read()) { }
                }
            }
            catch (XmlException ex)
            {
                listErros.Add(new Erro_Validacao { Mensagem = ex.Message, Linha = ex.LineNumber, Coluna = ex.LinePosition });
            }

            return listErros;
        }
    }
}
