/*
 * Builds a request envelope describing one electronic invoice (NF-e) XML and sends it, together
 * with the invoice XML itself, through an RFDWS client, then reduces the reply to its error
 * message. clsCentralizador holds the three credential strings written into the envelope.
 * clsIntegra_Nota wraps either an own-issued or a third-party invoice. Enviar_Xml drives the whole
 * flow: Carrega_Dados collects the invoice XML, access key, file name and model, and
 * Monta_Xml_Entrada_Parametros serializes those with the credentials. The service outcome ends up
 * in Xml_Saida_Valor.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan.Integracoes
{
    public class clsCentralizador
    {
        private string myCentralizador = String.Empty;
        private string myCaixa_Entrada = String.Empty;
        private string myCodigo_Acesso = String.Empty;


        public clsCentralizador(String myCentralizador, String myCaixaEntrada, String myCodigo_Acesso)
        {
            this.myCentralizador = myCentralizador;
            this.myCaixa_Entrada = myCaixaEntrada;
            this.myCodigo_Acesso = myCodigo_Acesso;
        }
        /// <summary>
        /// Fills all three credentials with fixed values. Both clsIntegra_Nota constructors that
        /// take no clsCentralizador rely on it.
        /// </summary>
        public clsCentralizador()
        {
            this.myCentralizador = "11111111000111";
            this.myCaixa_Entrada = "11111111000111";
            this.myCodigo_Acesso = "CODIGO_ACESSO_PLACEHOLDER";
        }
        public string Centralizador { get => myCentralizador; }
        public string Caixa_Entrada { get => myCaixa_Entrada; }
        public string Codigo_Acesso { get => myCodigo_Acesso; }
    }
    
    public class clsIntegra_Nota
    {
        /// <summary>
        /// Each constructor sets only one of these two fields. Carrega_Dados checks myNota_Saida
        /// first and falls back to myNota_Entrada.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Saida = null;
        private clsNota_Fiscal_Terceiros myNota_Entrada = null;
        private clsCentralizador myCentralizador = null;

        private XmlDocument myXmlDoc = null;
        private XmlDocument myXmlDoc_Retorno = null;

        private string myXml_Entrada_Parametro = String.Empty;
        private string myXml_Entrada_Adicional = String.Empty;

        private string myXml_Saida_Valor = String.Empty;
        private string myXml_Saida_Adicional_Valor = String.Empty;

        /// <summary>
        /// After Enviar_Xml, holds the text of the reply's first mensagemErro element on success.
        /// On failure it holds whatever the service returned, followed by a communication-error
        /// suffix.
        /// </summary>
        public string Xml_Saida_Valor { get => myXml_Saida_Valor; }
        public string Xml_Saida_Adicional_Valor { get => myXml_Saida_Adicional_Valor; }

        private string myXml_Modelo_Nfe = String.Empty;
        private string myXml_Nota = String.Empty;
        private string myXml_Nota_Nome_Arquivo = String.Empty;
        private string myXml_Nota_Chave_Acesso = String.Empty;
       
        public clsIntegra_Nota(clsNota_Fiscal_Propria myNotas)
        {
            myCentralizador = new clsCentralizador();
            myNota_Saida = myNotas;
        }
        public clsIntegra_Nota(clsCentralizador myCentralizador, clsNota_Fiscal_Propria myNotas)
        {
            this.myCentralizador = myCentralizador;
            myNota_Saida = myNotas;
        }
        public clsIntegra_Nota(clsNota_Fiscal_Terceiros myNotas)
        {
            myCentralizador = new clsCentralizador();
            myNota_Entrada = myNotas;
        }
        public clsIntegra_Nota(clsCentralizador myCentralizador, clsNota_Fiscal_Terceiros myNotas)
        {
            this.myCentralizador = myCentralizador;
            myNota_Entrada = myNotas;
        }
        /// <summary>
        /// Own-issued invoices supply their authorized XML and third-party ones their plain NF-e
        /// XML. Both derive the file name from the access key, so key K gives "K-procNFe.xml".
        /// </summary>
        private void Carrega_Dados()
        {
            if (myNota_Saida != null)
            {
                myNota_Saida.Pegar_XML_NFe_Autorizado(out myXml_Nota);
                myXml_Nota_Chave_Acesso = myNota_Saida.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                myXml_Nota_Nome_Arquivo = myNota_Saida.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso + "-procNFe.xml";
            }
            else
            {
                myNota_Entrada.Pegar_XML_NFe(out myXml_Nota);
                myXml_Nota_Chave_Acesso = myNota_Entrada.Chave_Acesso.Chave_Acesso;
                myXml_Nota_Nome_Arquivo = myNota_Entrada.Chave_Acesso.Chave_Acesso + "-procNFe.xml";
            }

            myXmlDoc = new XmlDocument();
            // For empty or whitespace XML, the model and additional payload keep their previous
            // values, which start out empty, and are sent that way.
            if (!String.IsNullOrWhiteSpace(myXml_Nota))
            {
                myXmlDoc.LoadXml(myXml_Nota);
                
                XmlNodeList mods = myXmlDoc.GetElementsByTagName("mod");
                // Uses the first "mod" element found anywhere in the invoice as the model.
                myXml_Modelo_Nfe = mods[0].InnerXml;
                
                // Sends the whole invoice, as serialized again by XmlDocument, as the additional
                // payload.
                myXml_Entrada_Adicional = myXmlDoc.InnerXml;
            }
        }
        public void Enviar_Xml()
        {
            Carrega_Dados();

            myXml_Entrada_Parametro = Monta_Xml_Entrada_Parametros();

            BriveVan.RFDWS.RFDWS myRFDWS = new BriveVan.RFDWS.RFDWS();

            // Executar writes both output strings through ref. Its boolean result decides between
            // parsing the reply and appending the error suffix.
            if (myRFDWS.Executar(myXml_Entrada_Parametro, myXml_Entrada_Adicional, ref myXml_Saida_Valor, ref myXml_Saida_Adicional_Valor))
            {
                myXmlDoc_Retorno = new XmlDocument();
                myXmlDoc_Retorno.LoadXml(myXml_Saida_Valor);

                XmlNodeList mens = myXmlDoc_Retorno.GetElementsByTagName("mensagemErro");
                // Replaces the raw reply document with just the first mensagemErro content.
                myXml_Saida_Valor = mens[0].InnerXml;
            }
            else
            {
                // Appends to the text the service left in the field, so any partial reply comes
                // before the suffix.
                myXml_Saida_Valor += " -  Erro na comunicação!";
            }

        }
        /// <summary>
        /// Writes an RFDWS envelope with Servico (version "001", method EnviarArquivoXML),
        /// Credencial and ParametroEntrada into a UTF-8 MemoryStream. It then reads the stream back
        /// and reloads it, so the returned string is the XmlDocument's InnerXml.
        /// </summary>
        private String Monta_Xml_Entrada_Parametros()
        {
            string myRET = string.Empty;

            MemoryStream ms = new MemoryStream();

            using (XmlTextWriter writer = new XmlTextWriter(ms, Encoding.UTF8))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("RFDWS");

                writer.WriteStartElement("Servico");
                writer.WriteElementString("Versao", "001");
                writer.WriteElementString("Metodo", "EnviarArquivoXML");
                writer.WriteEndElement();

                writer.WriteStartElement("Credencial");
                writer.WriteElementString("Centralizador", myCentralizador.Centralizador);
                writer.WriteElementString("CaixaEntrada", myCentralizador.Caixa_Entrada);
                writer.WriteElementString("CodigoAcesso", myCentralizador.Codigo_Acesso);
                writer.WriteEndElement();

                writer.WriteStartElement("ParametroEntrada");
                writer.WriteElementString("NomeArquivoXML", myXml_Nota_Nome_Arquivo);
                writer.WriteElementString("Modelo", myXml_Modelo_Nfe);
                writer.WriteElementString("ChaveAcessoXML", myXml_Nota_Chave_Acesso);
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Flush();

                // detectEncoding lets the reader consume the UTF-8 byte order mark written by the
                // writer. The reader reads nothing until ReadToEnd, after the rewind below.
                StreamReader reader = new StreamReader(ms, Encoding.UTF8, true);
                // The writer leaves the position at the end of the stream, so it must be rewound
                // before reading or ReadToEnd would return nothing.
                ms.Seek(0, SeekOrigin.Begin);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(reader.ReadToEnd());

                myRET += xmlDoc.InnerXml;
            }

            return myRET;
        }

    }

}
