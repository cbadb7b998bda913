/*
 * Downloads NFS-e documents and events for a branch by exchanging XML files with UniNFe, and
 * records each item as a manifest entry. Verificar writes a distribution request into the nfse
 * Envio folder, starting at the last NSU stored for the branch. It then waits for the reply in the
 * Retorno folder, checks its status and errors, and saves each LoteDFe item through
 * _Gravar_Documento, which also hands the embedded XML to Manifesto_Documentos_Repositorio. Pages
 * are requested one after another, each starting at the highest NSU seen so far, until a page
 * brings nothing newer or the service reports no documents.
 */
using System;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;

namespace BriveVan.Negocios.DFe.Manifesto
{
    public class Manifesto_Documentos_NFSe
    {
        private clsSessao mySessao;
        private ConexaoSqlClient myConexao;

        /// <summary>
        /// Seconds that _Aguardar_Arquivo polls for the reply file within a single attempt,
        /// checking once per second.
        /// </summary>
        private const int cTimeout_Espera_Arquivo_Segundos = 30;
        /// <summary>
        /// Reply status meaning the query worked but there is nothing new; Verificar treats it,
        /// like a missing status, as a normal end.
        /// </summary>
        private const string cStatus_Sem_Documentos = "NENHUM_DOCUMENTO_LOCALIZADO";
        private const string cStatus_Documentos_Localizados = "DOCUMENTOS_LOCALIZADOS";
        /// <summary>
        /// Wait attempts per requested page. Each attempt sleeps cEspera_Retentativa_ms and then
        /// polls for about 31 s, so one page can wait roughly 99 s before TimeoutException.
        /// </summary>
        private const int cTentativas_Por_Pagina = 3;
        private const int cEspera_Retentativa_ms = 2000;

        public Manifesto_Documentos_NFSe(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }

        public void Verificar(clsFilial objFilial)
        {
            // The UniNFe base path is joined to the subfolders by plain concatenation, so it must
            // end with a backslash to give ...\nfse\Envio\.
            string sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial).Valor;
            string sCNPJ_Autor = objFilial.CNPJ;
            string sPasta_Envio = sPath + @"nfse\Envio\";
            string sPasta_Retorno = sPath + @"nfse\Retorno\";
            // The reply has the same name as the request, CNPJ plus -cons-nsunfse.xml, so one
            // fixed path is polled for every page.
            string sArquivo_Retorno = sPasta_Retorno + sCNPJ_Autor + "-cons-nsunfse.xml";
            // Throws before any request is written if the third-party DF-e repository has no base
            // path.
            string sPasta_Transferencia = Manifesto_Documentos_Repositorio.Validar(myConexao, "NFS-e");

            if (!System.IO.Directory.Exists(sPasta_Envio))
            {
                System.IO.Directory.CreateDirectory(sPasta_Envio);
            }

            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
            // Resumes from the last NSU stored for this branch and the NFS-e type; the stored
            // value must convert to a 64-bit number.
            long lNSU_Inicial = Convert.ToInt64(objManifesto.Buscar_Ultimo_NSU(objFilial.ID, global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFSe));

            bool bContinuar = true;
            while (bContinuar)
            {
                // Removes the previous page's reply before writing the new request, so the wait
                // below cannot take a stale file as this page's answer.
                System.IO.File.Delete(sArquivo_Retorno);

                _Gerar_Xml_Consulta_NSU(sPasta_Envio, sCNPJ_Autor, lNSU_Inicial);
                // Blocks until the reply exists, or throws TimeoutException after all attempts, so
                // a missing reply is never processed.
                _Aguardar_Arquivo_Com_Retentativa(sArquivo_Retorno, lNSU_Inicial);

                XmlDocument objXmlRetorno = new XmlDocument();
                objXmlRetorno.Load(sArquivo_Retorno);

                string sStatus = objXmlRetorno.SelectSingleNode("//StatusProcessamento")?.InnerText;

                // A missing StatusProcessamento counts as no documents. The branch block is
                // recorded and the method returns without error, even in the middle of a paging
                // run after earlier pages were saved.
                if (string.IsNullOrWhiteSpace(sStatus) || sStatus == cStatus_Sem_Documentos)
                {
                    // Sem documentos não é erro: é a resposta normal de "nada de novo".
                    objManifesto.Registrar_Bloqueio(objFilial, global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFSe);
                    return;
                }

                // Errors are checked only after the no-documents case, so a reply with that status
                // returns even if it carries Erros text.
                _Validar_Erros(objXmlRetorno);

                // Any other status, including an error status with no Erros text, aborts with the
                // status, the query type and the reply path in the message.
                if (sStatus != cStatus_Documentos_Localizados)
                {
                    string sTipoConsulta = objXmlRetorno.SelectSingleNode("//TipoConsulta")?.InnerText;
                    throw new Exception("O ADN recusou a consulta de distribuição de NFS-e a partir do NSU " + lNSU_Inicial +
                        ": status " + sStatus + (string.IsNullOrWhiteSpace(sTipoConsulta) ? "" : ", tipo de consulta " + sTipoConsulta) +
                        ". Retorno completo em \"" + sArquivo_Retorno + "\".");
                }

                // O loop avança pelo maior NSU recebido e para quando nenhum NSU novo chega.
                long lUltimo_NSU_Recebido = lNSU_Inicial;

                // Each LoteDFe element anywhere in the reply is one document or event. Each is
                // saved as it is read, so an exception midway leaves the page's earlier items
                // already saved.
                XmlNodeList objItens = objXmlRetorno.SelectNodes("//LoteDFe");
                foreach (XmlNode objItem in objItens)
                {
                    long lNSU_Documento = _Gravar_Documento(objItem, objFilial, sPasta_Transferencia);
                    // Malformed items return 0 from _Gravar_Documento and so never raise the
                    // high-water mark.
                    if (lNSU_Documento > lUltimo_NSU_Recebido)
                    {
                        lUltimo_NSU_Recebido = lNSU_Documento;
                    }
                }

                // Example: starting at 100, a page with NSUs 101 to 150 moves the next request to
                // 150. A page whose items are all at or below 100, or all malformed, ends the
                // loop.
                if (lUltimo_NSU_Recebido == lNSU_Inicial)
                {
                    bContinuar = false;
                }
                else
                {
                    lNSU_Inicial = lUltimo_NSU_Recebido;
                }
            }
        }

        /// <summary>
        /// Writes the request UniNFe reads from the Envio folder: root distribuicaoNFSe version
        /// 1.01 with the NSU, the querying CNPJ, type DISTRIBUICAO and lote true. It is UTF-8
        /// without BOM, and the NSU is left-padded to 15 digits, so 42 becomes 000000000000042.
        /// </summary>
        private void _Gerar_Xml_Consulta_NSU(string sPasta_Envio, string sCNPJ, long NSU)
        {
            string sArquivo = sPasta_Envio + sCNPJ + "-cons-nsunfse.xml";

            XmlWriterSettings objConfig = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                IndentChars = "\t",
            };

            using (XmlWriter objWriter = XmlWriter.Create(sArquivo, objConfig))
            {
                objWriter.WriteStartDocument();
                objWriter.WriteStartElement("distribuicaoNFSe");
                objWriter.WriteAttributeString("versao", "1.01");
                objWriter.WriteElementString("NSU", NSU.ToString("000000000000000"));
                objWriter.WriteElementString("cnpjConsulta", sCNPJ);
                objWriter.WriteElementString("tipoNSU", "DISTRIBUICAO");
                objWriter.WriteElementString("lote", "true");
                objWriter.WriteEndElement();
                objWriter.WriteEndDocument();
                objWriter.Flush();
            }
        }

        /// <summary>
        /// Polls once per second and returns true only if the file was seen while the counter was
        /// below cTimeout_Espera_Arquivo_Segundos. If the file never appears, the loop ends after
        /// 31 sleeps and returns false.
        /// </summary>
        private bool _Aguardar_Arquivo(string sCaminho_Completo)
        {
            int iSegundos = 0;
            while (!System.IO.File.Exists(sCaminho_Completo) && iSegundos <= cTimeout_Espera_Arquivo_Segundos)
            {
                iSegundos++;
                System.Threading.Thread.Sleep(1000);
            }

            return iSegundos < cTimeout_Espera_Arquivo_Segundos;
        }

        // Repete a espera pelo retorno do UniNFe antes de desistir.
        private void _Aguardar_Arquivo_Com_Retentativa(string sCaminho_Completo, long lNSU_Consultado)
        {
            for (int iTentativa = 1; iTentativa <= cTentativas_Por_Pagina; iTentativa++)
            {
                System.Threading.Thread.Sleep(cEspera_Retentativa_ms);

                if (_Aguardar_Arquivo(sCaminho_Completo))
                {
                    return;
                }
            }

            throw new TimeoutException("Timeout aguardando o UniNFe responder a consulta de distribuicao de NFS-e a partir do NSU " + lNSU_Consultado + ", apos " + cTentativas_Por_Pagina + " tentativas.");
        }

        // Lê o conteúdo dos nós <Erros>, e não a mera presença do nó.
        private void _Validar_Erros(XmlDocument objXmlRetorno)
        {
            XmlNodeList objErros = objXmlRetorno.SelectNodes("//Erros");
            if (objErros == null || objErros.Count == 0)
            {
                return;
            }

            StringBuilder sErros = new StringBuilder();
            foreach (XmlNode objErro in objErros)
            {
                string sDescricao = objErro.InnerText;
                if (!string.IsNullOrWhiteSpace(sDescricao))
                {
                    if (sErros.Length > 0)
                    {
                        sErros.Append(" | ");
                    }
                    sErros.Append(sDescricao.Trim());
                }
            }

            if (sErros.Length > 0)
            {
                throw new Exception("Rejeicao na consulta de distribuicao de NFS-e: " + sErros);
            }
        }

        // Retorna o NSU gravado, ou 0 quando não houve nada para avançar.
        private long _Gravar_Documento(XmlNode objItem, clsFilial objFilial, string sCaminho_Base_XML)
        {
            string sNSU = _Ler_Texto(objItem, "NSU");
            if (string.IsNullOrWhiteSpace(sNSU))
            {
                // Item mal formado não aborta a verificação inteira.
                return 0;
            }

            long lNSU_Numero;
            if (!long.TryParse(sNSU, out lNSU_Numero))
            {
                return 0;
            }

            string sChave = _Ler_Texto(objItem, "ChaveAcesso");
            string sTipo = _Ler_Texto(objItem, "TipoDocumento"); // NFSE | EVENTO
            string sTipoEvento = _Ler_Texto(objItem, "TipoEvento");
            string sDataHora = _Ler_Texto(objItem, "DataHoraGeracao");

            // If DataHoraGeracao is missing or cannot be parsed, the date stays DateTime.MinValue;
            // it is also the fallback issue date.
            DateTime dtData_Geracao = DateTime.MinValue;
            if (!string.IsNullOrWhiteSpace(sDataHora))
            {
                DateTime.TryParse(sDataHora, out dtData_Geracao);
            }

            XmlNode objArquivoXml = objItem.SelectSingleNode("ArquivoXml");
            // InnerXml keeps the embedded document's markup, not just its text, so it can be
            // stored as XML.
            string sConteudo_XML = (objArquivoXml == null ? string.Empty : objArquivoXml.InnerXml);

            string sNumero_NF = string.Empty;
            string sCNPJ = string.Empty;
            string sNome = string.Empty;
            decimal dValor = 0;
            DateTime dtData_Emissao = dtData_Geracao;

            if (sTipo == "NFSE" && objArquivoXml != null)
            {
                sNumero_NF = _Ler_Texto_Sem_Namespace(objArquivoXml, "nNFSe");
                if (sNumero_NF.Length > 0)
                {
                    // Example: nNFSe 123 becomes 0000000123; a missing number stays empty rather
                    // than ten zeros.
                    sNumero_NF = sNumero_NF.PadLeft(10, '0');
                }

                sCNPJ = _Ler_CNPJ_Emitente(objArquivoXml);
                // Takes the first xNome found anywhere in the embedded XML, in document order.
                sNome = _Ler_Texto_Sem_Namespace(objArquivoXml, "xNome");

                string sValor = _Ler_Texto_Sem_Namespace(objArquivoXml, "vServ");
                // Invariant culture means a dot is the decimal separator, so 1500.50 parses as
                // 1500.50; a missing or unparsable value leaves 0.
                decimal.TryParse(sValor, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out dValor);

                string sData = _Ler_Texto_Sem_Namespace(objArquivoXml, "dhEmi");
                // Only the first 19 characters are parsed, so a trailing fraction or offset such
                // as -03:00 is dropped and the wall time is kept. Shorter or unparsable values
                // keep the generation time.
                if (sData.Length >= 19)
                {
                    DateTime dtParseada;
                    if (DateTime.TryParseExact(sData.Substring(0, 19), "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtParseada))
                    {
                        dtData_Emissao = dtParseada;
                    }
                }
            }

            string sCaminho_XML = string.Empty;
            // Without content or a key, nothing is sent and Caminho_XML stays empty. A business
            // rejection from the repository also gives an empty path, but it is logged there.
            if (!string.IsNullOrWhiteSpace(sConteudo_XML) && !string.IsNullOrWhiteSpace(sChave))
            {
                sCaminho_XML = Manifesto_Documentos_Repositorio.Guardar_XML(mySessao, myConexao, sCaminho_Base_XML,
                    sConteudo_XML, objFilial.ID, eTipo_Documento.NFSe, sNSU);
            }

            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
            objManifesto.Tipo_Documento = global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFSe;
            objManifesto.Filial_ID = objFilial.ID;
            objManifesto.Chave_Acesso = sChave;
            objManifesto.Numero_NF = sNumero_NF;
            objManifesto.CNPJ = sCNPJ;
            objManifesto.Nome = sNome;
            objManifesto.Valor_NF = dValor;
            // The NSU is stored padded to 15 digits, like the request, whatever padding the reply
            // used.
            objManifesto.NSU = lNSU_Numero.ToString("000000000000000");
            objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
            objManifesto.Data_Emissao = dtData_Emissao;
            // EVENTO items become type 2; NFSE and any other type become type 1.
            objManifesto.Tipo_Registro = (sTipo == "EVENTO" ? "2" : "1");
            objManifesto.Tipo_Evento = sTipoEvento;
            objManifesto.Caminho_XML = sCaminho_XML;
            objManifesto.Salvar();

            // Returns the parsed NSU even when the embedded XML was not stored, so the page still
            // moves past this item.
            return lNSU_Numero;
        }

        private static string _Ler_Texto(XmlNode objItem, string sTag)
        {
            // A bare-name XPath matches only direct children with that name and no namespace. A
            // missing node gives an empty string; otherwise the text is returned untrimmed.
            XmlNode objNo = (objItem == null ? null : objItem.SelectSingleNode(sTag));
            return (objNo == null ? string.Empty : objNo.InnerText);
        }

        // Localiza o campo por local-name(), ignorando o namespace do XML.
        private static string _Ler_Texto_Sem_Namespace(XmlNode objRaiz, string sTag)
        {
            // Searches all descendants and takes the first in document order. The tag is spliced
            // into the XPath as it stands, so it must not contain a quote.
            XmlNode objNo = objRaiz.SelectSingleNode(".//*[local-name()='" + sTag + "']");
            return (objNo == null ? string.Empty : objNo.InnerText.Trim());
        }

        // CNPJ do emitente; na falta dele, o CPF.
        private static string _Ler_CNPJ_Emitente(XmlNode objRaiz)
        {
            // Only a CNPJ or CPF directly under an emit element counts. A blank CNPJ falls through
            // to CPF, and if neither exists the result is an empty string.
            XmlNode objCNPJ = objRaiz.SelectSingleNode(".//*[local-name()='emit']/*[local-name()='CNPJ']");
            if (objCNPJ != null && !string.IsNullOrWhiteSpace(objCNPJ.InnerText))
            {
                return objCNPJ.InnerText.Trim();
            }

            XmlNode objCPF = objRaiz.SelectSingleNode(".//*[local-name()='emit']/*[local-name()='CPF']");
            return (objCPF == null ? string.Empty : objCPF.InnerText.Trim());
        }
    }
}
