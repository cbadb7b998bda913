/*
 * Downloads NFS-e distribution documents for a branch by exchanging XML files with UniNFe through
 * its folders. Verificar starts at the last NSU stored for the branch and writes a request file to
 * the send folder. It waits for the response of the same name in the return folder, then checks
 * the response's status and errors. It stores every returned document and continues from the
 * highest NSU received. It stops when the server reports no documents, registering a block for the
 * branch, or when a page does not advance the NSU. Rejections, timeouts and storage failures are
 * thrown to the caller.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using CALTARIX;
using CALTARIX.Exceptions.DFe;
using CALTARIX.Extensions;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;

namespace BriveVan.Negocios.DFe.Manifesto
{
    public class Manifesto_Documentos_NFSe
    {
        #region Constantes

        /// <summary>
        /// Upper bound of the once-per-second polling loop in _Aguardar_Arquivo.
        /// </summary>
        private const int cTimeout_Espera_Arquivo_Segundos = 30;
        private const string cStatus_Sem_Documentos = "NENHUM_DOCUMENTO_LOCALIZADO";
        /// <summary>
        /// Each attempt is a pause of cEspera_Retentativa_ms followed by a full poll, so a response
        /// that never arrives costs about 3 × (2 + 31) seconds before the timeout is thrown.
        /// </summary>
        private const int cTentativas_Por_Pagina = 3;
        private const int cEspera_Retentativa_ms = 2000;

        #endregion

        #region Variáveis

        private readonly Objetos.clsSessao mySessao;
        private readonly ConexaoSqlClient myConexao;

        #endregion

        #region Construtores

        public Manifesto_Documentos_NFSe(Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            this.mySessao = objSessao;
            this.myConexao = objConexao;
        }

        #endregion

        #region Métodos

        public void Verificar(Objetos.clsFilial objFilial)
        {
            // The UniNFe path is read per branch and must end with a backslash, because the folder
            // names are appended to it directly.
            string sCaminho_UNINFE = Objetos.clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial).Valor;
            string sCNPJ = objFilial.CNPJ;
            string sPasta_Envio = sCaminho_UNINFE + "nfse\\Envio\\";
            string sPasta_Retorno = sCaminho_UNINFE + "nfse\\Retorno\\";
            // The response file is named after the branch CNPJ, the same name as the request
            // written to the send folder.
            string sXML_Retorno = sPasta_Retorno + sCNPJ + "-cons-nsunfse.xml";
            // Throws before any request is written when the third-party DF-e repository is not
            // configured.
            string sCaminho_Base_XML = Manifesto_Documentos_Repositorio.Validar(myConexao, "NFS-e");

            if (!Directory.Exists(sPasta_Envio)) Directory.CreateDirectory(sPasta_Envio);

            Objetos.Fiscal.Manifesto_Documentos.clsManifesto_Documentos objM_Documentos = new Objetos.Fiscal.Manifesto_Documentos.clsManifesto_Documentos(this.mySessao, this.myConexao);
            // The starting cursor; each pass of the loop below moves it to the highest NSU saved.
            long lNSU_Consultar = Convert.ToInt64(objM_Documentos.Buscar_Ultimo_NSU(objFilial.ID, Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFS_e));

            bool bContinuar = true;
            while (bContinuar)
            {
                // Removes the previous page's response so the wait below cannot pick up a stale
                // file.
                File.Delete(sXML_Retorno);

                this._Gerar_Xml_Consulta_NSU(sPasta_Envio, sCNPJ, lNSU_Consultar);

                this._Aguardar_Arquivo_Com_Retentativa(sXML_Retorno, lNSU_Consultar);

                XmlDocument objXmlRetorno = new XmlDocument();
                objXmlRetorno.Load(sXML_Retorno);

                // A missing StatusProcessamento node is treated the same as the no-documents
                // status.
                XmlNode objStatus = objXmlRetorno.SelectSingleNode("//StatusProcessamento");
                string sStatus = objStatus?.InnerText;

                if (string.IsNullOrWhiteSpace(sStatus) || sStatus == cStatus_Sem_Documentos)
                {
                    // Only the no-documents path registers a block; leaving the loop because the
                    // NSU stopped advancing registers none.
                    objM_Documentos.Registrar_Bloqueio(objFilial, Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFS_e);
                    return;
                }

                // Errors are checked only after the status, so a response with no documents
                // returns before its Erros nodes are read.
                this._Validar_Erros(objXmlRetorno);

                long lMaior_NSU = lNSU_Consultar;
                foreach (XmlNode objItem in objXmlRetorno.SelectNodes("//LoteDFe"))
                {
                    // An item whose NSU is missing or not numeric is not saved and returns 0.
                    long lNSU_Processado = this._Gravar_Documento(objItem, objFilial, sCaminho_Base_XML);
                    if (lNSU_Processado > lMaior_NSU) lMaior_NSU = lNSU_Processado;
                }

                if (lMaior_NSU == lNSU_Consultar)
                {
                    //Servidor mudou o status mas nao avancou o NSU: seguir aqui viraria loop infinito
                    bContinuar = false;
                }
                else
                {
                    // The next request starts from the highest NSU saved on this page. For
                    // example, a request at 40 that returns NSU 41 and 45 makes the next request
                    // start at 45.
                    lNSU_Consultar = lMaior_NSU;
                }
            }
        }

        /// <summary>
        /// Written to the send folder under the same name the response will have. For example, NSU
        /// 42 is written as "000000000000042", padded to 15 digits.
        /// </summary>
        private void _Gerar_Xml_Consulta_NSU(string sPasta_Envio, string sCNPJ, long NSU)
        {
            string sCaminho_Completo_XML = sPasta_Envio + sCNPJ + "-cons-nsunfse.xml";
            // UTF-8 without a byte order mark, indented with tabs.
            XmlWriterSettings objSettings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                IndentChars = "\t"
            };

            using (XmlWriter objLeitor_XML = XmlWriter.Create(sCaminho_Completo_XML, objSettings))
            {
                objLeitor_XML.WriteStartDocument();

                objLeitor_XML.WriteStartElement("distribuicaoNFSe");
                objLeitor_XML.WriteAttributeString("versao", "1.01");

                objLeitor_XML.WriteElementString("NSU", NSU.ToString("000000000000000"));
                objLeitor_XML.WriteElementString("tipoNSU", "DISTRIBUICAO");
                objLeitor_XML.WriteElementString("lote", "true");

                objLeitor_XML.WriteEndElement();
                objLeitor_XML.WriteEndDocument();
                objLeitor_XML.Flush();
            }
        }

        /// <summary>
        /// Polls once per second while the file is absent, up to 31 times (iTimeOut 0 to 30). A
        /// file present at the first check returns true with no wait; a file that never appears
        /// ends with iTimeOut 31 and returns false.
        /// </summary>
        private bool _Aguardar_Arquivo(string sCaminho_Completo)
        {
            int iTimeOut = 0;
            while (!File.Exists(sCaminho_Completo) && iTimeOut <= cTimeout_Espera_Arquivo_Segundos)
            {
                Thread.Sleep(1000);
                iTimeOut++;
            }
            // For example, a file that appears after 5 checks leaves iTimeOut at 5, which is below
            // 30, so the method returns true.
            return iTimeOut < cTimeout_Espera_Arquivo_Segundos;
        }

        /// <summary>
        /// A retry only waits again for the same response; the request file is not written again.
        /// </summary>
        private void _Aguardar_Arquivo_Com_Retentativa(string sCaminho_Completo, long lNSU_Consultado)
        {
            for (int i = 1; i <= cTentativas_Por_Pagina; i++)
            {
                Thread.Sleep(cEspera_Retentativa_ms);
                if (this._Aguardar_Arquivo(sCaminho_Completo)) return;
            }
            // Thrown after all attempts fail; Manifesto_Documentos_Verificacao logs it and
            // rethrows it.
            throw new TimeoutException(string.Format("Timeout aguardando o UniNFe responder a consulta de distribuicao de NFS-e a partir do NSU {0}, apos {1} tentativas.", lNSU_Consultado, cTentativas_Por_Pagina));
        }

        /// <summary>
        /// Joins the text of every non-blank Erros node with " | " and throws; for example, "E1"
        /// and "E2" give "E1 | E2". If every Erros node is blank, processing goes on.
        /// </summary>
        private void _Validar_Erros(XmlDocument objXmlRetorno)
        {
            XmlNodeList objErros = objXmlRetorno.SelectNodes("//Erros");
            if (objErros == null || objErros.Count == 0) return;

            StringBuilder sbErros = new StringBuilder();
            foreach (XmlNode objErro in objErros)
            {
                if (string.IsNullOrWhiteSpace(objErro.InnerText)) continue;
                if (sbErros.Length > 0) sbErros.Append(" | ");
                sbErros.Append(objErro.InnerText.Trim());
            }

            if (sbErros.Length > 0)
                throw new Exception("Rejeicao na consulta de distribuicao de NFS-e: " + sbErros);
        }

        /// <summary>
        /// Saves one distribution item as a manifest record and returns its NSU, or returns 0
        /// without saving when the NSU is missing or not numeric.
        /// </summary>
        private long _Gravar_Documento(XmlNode objItem, Objetos.clsFilial objFilial, string sCaminho_Base_XML)
        {
            string sNSU = _Ler_Texto(objItem, "NSU");
            if (string.IsNullOrWhiteSpace(sNSU) || !long.TryParse(sNSU, out long lNSU)) return 0;

            string sChaveAcesso = _Ler_Texto(objItem, "ChaveAcesso");
            string sTipoDocumento = _Ler_Texto(objItem, "TipoDocumento");
            string sTipoEvento = _Ler_Texto(objItem, "TipoEvento");
            string sDataHoraGeracao = _Ler_Texto(objItem, "DataHoraGeracao");

            DateTime dtData_Documento = DateTime.MinValue;
            // Parsed with the current culture; when the value is absent or unreadable the date
            // stays DateTime.MinValue.
            if (!string.IsNullOrWhiteSpace(sDataHoraGeracao)) DateTime.TryParse(sDataHoraGeracao, out dtData_Documento);

            XmlNode objArquivoXml = objItem.SelectSingleNode("ArquivoXml");
            // InnerXml keeps the markup of the document inside ArquivoXml, and that markup is what
            // gets stored in the repository.
            string sConteudo_XML = objArquivoXml == null ? string.Empty : objArquivoXml.InnerXml;

            //Numero, CNPJ, Nome, Valor do servico e data de emissao ficam dentro do XML completo
            string sNumero_NF = string.Empty;
            string sCNPJ = string.Empty;
            string sNome = string.Empty;
            decimal dcValor_NF = 0;
            DateTime dtData_Emissao = dtData_Documento;

            // Only full NFS-e documents are read for these details. For other types, such as
            // events, the number, CNPJ, name and value stay empty or zero, and the emission date
            // falls back to the generation date.
            if (sTipoDocumento == "NFSE" && objArquivoXml != null)
            {
                sNumero_NF = _Ler_Texto_Sem_Namespace(objArquivoXml, "nNFSe");
                if (sNumero_NF.Length > 0)
                {
                    // For example, "123" becomes "0000000123"; numbers already 10 or more
                    // characters long are left as they are.
                    sNumero_NF = sNumero_NF.PadLeft(10, '0');
                }
                // Takes the first xNome anywhere in the document, in document order and regardless
                // of namespace.
                sNome = _Ler_Texto_Sem_Namespace(objArquivoXml, "xNome");
                sCNPJ = _Ler_CNPJ_Emitente(objArquivoXml);

                if (decimal.TryParse(_Ler_Texto_Sem_Namespace(objArquivoXml, "vServ"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal dcValor))
                    dcValor_NF = dcValor;

                string sDataHoraEmissao = _Ler_Texto_Sem_Namespace(objArquivoXml, "dhEmi");
                // Keeps only the first 19 characters, dropping fractional seconds and any
                // time-zone offset. It falls back to the generation date when the format does not
                // match.
                if (sDataHoraEmissao.Length >= 19 && DateTime.TryParseExact(sDataHoraEmissao.Substring(0, 19), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtEmissao))
                    dtData_Emissao = dtEmissao;
            }

            string sCaminho_XML = String.Empty;
            // The XML is stored only when both the content and the access key exist. Guardar_XML
            // returns an empty path when the repository rejects the file with an informative
            // message. It throws on any other failure, which stops the run before this record is
            // saved.
            if (!string.IsNullOrWhiteSpace(sConteudo_XML) && !string.IsNullOrWhiteSpace(sChaveAcesso))
            {
                sCaminho_XML = Manifesto_Documentos_Repositorio.Guardar_XML(mySessao, myConexao, sCaminho_Base_XML, sConteudo_XML, objFilial.ID, Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFS_e, sNSU);
            }

            Objetos.Fiscal.Manifesto_Documentos.clsManifesto_Documentos objManifesto_Documentos = new Objetos.Fiscal.Manifesto_Documentos.clsManifesto_Documentos(this.mySessao, this.myConexao)
            {
                Tipo_Documento = Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFS_e,
                Filial_ID = objFilial.ID,
                Chave_Acesso = sChaveAcesso,
                Numero_NF = sNumero_NF,
                CNPJ = sCNPJ,
                Nome = sNome,
                Valor_NF = dcValor_NF,
                NSU = lNSU.ToString("000000000000000"),
                Data_Registro = this.myConexao.Pegar_Data_Servidor(),
                Data_Emissao = dtData_Emissao,
                Tipo_Registro = sTipoDocumento == "EVENTO" ? "2" : "1",
                Tipo_Evento = sTipoEvento,
                Caminho_XML = sCaminho_XML
            };
            // Saved even when no XML was stored, in which case Caminho_XML is empty.
            objManifesto_Documentos.Salvar();

            return lNSU;
        }

        /// <summary>
        /// Uses a relative path, so only a direct child with that tag matches; the text is not
        /// trimmed.
        /// </summary>
        private static string _Ler_Texto(XmlNode objItem, string sTag)
        {
            XmlNode objNo = objItem?.SelectSingleNode(sTag);
            return objNo == null ? string.Empty : objNo.InnerText;
        }

        private static string _Ler_Texto_Sem_Namespace(XmlNode objRaiz, string sTag)
        {
            // sTag is placed straight into the XPath, so only plain element names, such as the
            // constants used above, work.
            XmlNode objNo = objRaiz.SelectSingleNode(".//*[local-name()='" + sTag + "']");
            return objNo == null ? string.Empty : objNo.InnerText.Trim();
        }

        /// <summary>
        /// Prefers the emitter's CNPJ and falls back to its CPF for an individual; returns an empty
        /// string when neither is present.
        /// </summary>
        private static string _Ler_CNPJ_Emitente(XmlNode objRaiz)
        {
            XmlNode objCNPJ = objRaiz.SelectSingleNode(".//*[local-name()='emit']/*[local-name()='CNPJ']");
            if (objCNPJ != null && !string.IsNullOrWhiteSpace(objCNPJ.InnerText)) return objCNPJ.InnerText.Trim();

            XmlNode objCPF = objRaiz.SelectSingleNode(".//*[local-name()='emit']/*[local-name()='CPF']");
            return objCPF == null ? string.Empty : objCPF.InnerText.Trim();
        }

        #endregion
    }
}
