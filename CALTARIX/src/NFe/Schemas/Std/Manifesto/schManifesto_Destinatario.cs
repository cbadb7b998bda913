/*
 * Writes request XML files into a folder fixed at construction, together with a CNPJ and a trimmed
 * cUFAutor. One XmlWriterSettings instance, prepared in the constructor, is shared by all three
 * generators. The event generator maps an event type to a six-digit code and a description, then
 * writes an envEvento file named after the key and code. The two query generators first check
 * cUFAutor, then write a distDFeInt file named after the CNPJ, asking either from a last NSU or
 * for one NSU. Nothing is returned; callers locate the output by file name.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CALTARIX.NFe.Schemas.Std.Manifesto
{
    public class schManifesto_Destinatario
    {
        /// <summary>
        /// An encoder without a byte order mark. The constructor later assigns Encoding.UTF8 to the
        /// settings, and that later value is the one the writers use.
        /// </summary>
        private System.Text.UTF8Encoding c;
        private System.Globalization.CultureInfo US;
        private const string cntTpAmb_Producao = "1";

        /// <summary>
        /// The constructor replaces this field-initialized instance, so only the constructor's
        /// settings apply.
        /// </summary>
        XmlWriterSettings oSettings = new XmlWriterSettings();

        private string sCaminho_Pasta_Envio = string.Empty;
        private string sCNPJ = string.Empty;
        private string sCUF_Autor = string.Empty;

        public schManifesto_Destinatario(string sCaminho_Pasta_Envio,
            string sCNPJ,
            string sCUF_Autor)
        {
            US = new System.Globalization.CultureInfo("en-US");
            oSettings = new XmlWriterSettings();
            c = new System.Text.UTF8Encoding(false);
            oSettings.Encoding = c;
            oSettings.Indent = true;
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            oSettings.OmitXmlDeclaration = false;
            oSettings.Encoding = System.Text.Encoding.UTF8;

            this.sCaminho_Pasta_Envio = sCaminho_Pasta_Envio;
            this.sCNPJ = sCNPJ;
            // A null value becomes empty and surrounding spaces are removed, so the length check
            // counts only real characters.
            this.sCUF_Autor = (sCUF_Autor ?? string.Empty).Trim();
        }

        /// <summary>
        /// Checks only that the value has exactly two characters, not that they are digits. Both
        /// query methods call it first, so a bad value throws ArgumentException before any file is
        /// created.
        /// </summary>
        private void _Validar_cUF_Autor()
        {
            if (this.sCUF_Autor.Length != 2)
                throw new System.ArgumentException($"O código IBGE da UF da filial (cUFAutor) é inválido: '{this.sCUF_Autor}'. Confira a UF no cadastro da filial de CNPJ {this.sCNPJ}.");
        }

        /// <summary>
        /// Gerar XML a ser enviado para manifesto
        /// </summary>
        public void Gerar_Xml_Envio_De_Manisfesto(eTipo_De_Evento Tipo_Evento, string Chave_Acesso, int Numero_Lote, string sJustificativa)
        {
            string sData_Hora;
            string sTipo_Evento_Codigo;
            string sTipo_Evento_Descri;
            string sSequencia;

            string sID;

            string sArquivo_Envio;

            // The event time is set five minutes behind the local clock and printed with its
            // offset. For example, 10:30:00 at offset -03:00 is written as T10:25:00-03:00.
            DateTime datahora = DateTime.Now;
            datahora = datahora.AddMinutes(-5);
            sData_Hora = datahora.ToString("yyyy-MM-ddTHH:mm:sszzz");

            sTipo_Evento_Codigo = string.Empty;
            sTipo_Evento_Descri = string.Empty;

            // Separate ifs handle four event types. Any other value leaves the code and
            // description empty, which gives an Id of just "ID", the key and "01", and an empty
            // tpEvento.
            if (Tipo_Evento == eTipo_De_Evento.Ciencia_Da_Operacao)
            {
                sTipo_Evento_Codigo = "210210";
                sTipo_Evento_Descri = "Ciencia da Operacao";
            }

            if (Tipo_Evento == eTipo_De_Evento.Confirmacao_Operacao)
            {
                sTipo_Evento_Codigo = "210200";
                sTipo_Evento_Descri = "Confirmacao da Operacao";
            }

            if (Tipo_Evento == eTipo_De_Evento.Desconhecimento_Da_Operacao)
            {
                sTipo_Evento_Codigo = "210220";
                sTipo_Evento_Descri = "Desconhecimento da Operacao";
            }

            if (Tipo_Evento == eTipo_De_Evento.Operacao_Nao_Realizada)
            {
                sTipo_Evento_Codigo = "210240";
                sTipo_Evento_Descri = "Operacao nao Realizada";
            }

            sSequencia = "01";
            // The "01" sequence in the Id matches the nSeqEvento of 1 written below.
            sID = "ID" + sTipo_Evento_Codigo + Chave_Acesso + sSequencia;

            // The folder path is concatenated, so it must end with a separator. XmlWriter.Create
            // overwrites an existing file with the same name.
            sArquivo_Envio = this.sCaminho_Pasta_Envio + Chave_Acesso + sTipo_Evento_Codigo + "-ped-eve.xml";
            using (XmlWriter writer = XmlWriter.Create(sArquivo_Envio, oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("envEvento", "http://www.portalfiscal.inf.br/nfe");
                writer.WriteAttributeString("versao", "1.00");
                // The lot number is zero-padded to 15 digits, so 42 becomes 000000000000042.
                writer.WriteElementString("idLote", Numero_Lote.ToString("000000000000000"));

                writer.WriteStartElement("evento");
                writer.WriteAttributeString("versao", "1.00");

                writer.WriteStartElement("infEvento");
                writer.WriteAttributeString("Id", sID);
                writer.WriteElementString("cOrgao", "91"); //Ambiente nacional
                writer.WriteElementString("tpAmb", cntTpAmb_Producao);
                writer.WriteElementString("CNPJ", sCNPJ);
                writer.WriteElementString("chNFe", Chave_Acesso);
                writer.WriteElementString("dhEvento", sData_Hora);
                writer.WriteElementString("tpEvento", sTipo_Evento_Codigo);
                writer.WriteElementString("nSeqEvento", "1");
                writer.WriteElementString("verEvento", "1.00");

                writer.WriteStartElement("detEvento");
                writer.WriteAttributeString("versao", "1.00");
                writer.WriteElementString("descEvento", sTipo_Evento_Descri);
                // The justification is written only for code 210240; for other codes
                // sJustificativa is ignored.
                if (sTipo_Evento_Codigo == "210240")
                {
                    writer.WriteElementString("xJust", sJustificativa);
                }
                // Ends only detEvento. WriteEndDocument then closes infEvento, evento and
                // envEvento.
                writer.WriteEndElement();


                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Gerar XML de consulta da distribuição de documentos a partir do último NSU
        /// </summary>
        public void Gerar_Xml_Envio_De_Consulta_NSU(int NSU)
        {
            this._Validar_cUF_Autor();
            // Both query methods use this same CNPJ-based name, so each call replaces the previous
            // query file.
            string sArquivo_Envio = this.sCaminho_Pasta_Envio + this.sCNPJ + "-con-dist-dfe.xml";

            using (XmlWriter writer = XmlWriter.Create(sArquivo_Envio, oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("distDFeInt", "http://www.portalfiscal.inf.br/nfe");
                writer.WriteAttributeString("versao", "1.01");
                writer.WriteElementString("tpAmb", cntTpAmb_Producao);
                writer.WriteElementString("cUFAutor", sCUF_Autor);
                writer.WriteElementString("CNPJ", this.sCNPJ);

                // A positive NSU is zero-padded to 15 digits, so 1234 becomes 000000000001234.
                // Zero or a negative value sends fifteen zeros.
                if (NSU > 0)
                {
                    //Consultar NSU incremental
                    writer.WriteStartElement("distNSU");
                    writer.WriteElementString("ultNSU", NSU.ToString("000000000000000"));
                    writer.WriteEndElement();
                }
                else
                {
                    //Primeira consulta do NSU
                    writer.WriteStartElement("distNSU");
                    writer.WriteElementString("ultNSU", "000000000000000");
                    writer.WriteEndElement();
                }

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Gerar XML de consulta da distribuição de documentos de um NSU específico
        /// </summary>
        public void Gerar_Xml_Envio_De_Consulta_NSU_Especifico(int NSU)
        {
            this._Validar_cUF_Autor();
            string sArquivo_Envio = this.sCaminho_Pasta_Envio + this.sCNPJ + "-con-dist-dfe.xml";

            using (XmlWriter writer = XmlWriter.Create(sArquivo_Envio, oSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("distDFeInt", "http://www.portalfiscal.inf.br/nfe");
                writer.WriteAttributeString("versao", "1.01");
                writer.WriteElementString("tpAmb", cntTpAmb_Producao);
                writer.WriteElementString("cUFAutor", sCUF_Autor);
                writer.WriteElementString("CNPJ", sCNPJ);

                writer.WriteStartElement("consNSU");
                // The value is padded with no sign check, so zero gives fifteen zeros under
                // consNSU.
                writer.WriteElementString("NSU", NSU.ToString("000000000000000"));
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }
    }


} //Final do Namespace
