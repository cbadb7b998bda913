/*
 * Downloads the CT-e documents distributed to a branch by exchanging XML files with the UniNFe
 * monitor folders, and records them in the manifest tables. _Verificar writes a request into the
 * Envio folder and waits for the per-CNPJ reply in Retorno. It then passes the reply to
 * _Ler_Retorno_Descompactar, which unpacks each gzip document and saves a summary, event or
 * full-document record; full documents are also archived through the repository. In paging mode,
 * the ultNSU and maxNSU of each reply drive further requests until the last NSU is reached or
 * stops advancing. Request and reply use fixed file names per CNPJ, so two runs for the same CNPJ
 * would overwrite each other's files.
 */
using CALTARIX;
using CALTARIX.Exceptions.DFe;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace BriveVan.Negocios.DFe.Manifesto
{
    public class Manifesto_Documentos_CTe
    {
        /// <summary>
        /// Number of one-second polls _Aguardar_Arquivo makes for a reply. A missing reply
        /// therefore fails after about 30 s, plus the 2 s pause each reader takes before polling.
        /// </summary>
        private const int cTimeout_Espera_Arquivo_Segundos = 30;

        private const string cNamespace_CTe = "http://www.portalfiscal.inf.br/cte";
        /// <summary>
        /// Written to tpAmb in every request, so every query targets the production environment.
        /// </summary>
        private const string cTpAmb_Producao = "1";

        /// <summary>
        /// Session and connection are handed to every clsManifesto_Documentos and repository call;
        /// nothing in this class opens or closes the connection.
        /// </summary>
        private readonly clsSessao mySessao;
        private readonly ConexaoSqlClient myConexao;

        public Manifesto_Documentos_CTe(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }



        /// <summary>
        /// Paged download that starts from the last NSU stored for the branch.
        /// </summary>
        public void Verificar(clsFilial objFilial)
        {
            _Verificar(objFilial, 0);
        }

        /// <summary>
        /// With NSU_Especifico above zero, fetches just that one NSU; zero or less behaves like
        /// the overload above.
        /// </summary>
        public void Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            _Verificar(objFilial, NSU_Especifico);
        }

        /// <summary>
        /// Sends one request and processes its reply. In paging mode it then keeps asking from the
        /// ultNSU the service returned. Exceptions from the reply reader propagate to the caller
        /// and end the run, with the rows handled before them already saved. These are a timeout,
        /// status 137 or 656, and any other rejection.
        /// </summary>
        private void _Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            string _UniNFe_Monitor_Pasta = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial).Valor;
            string _CNPJ = objFilial.CNPJ;

            // NFE_UNINFE_PATH needs a trailing backslash, because folder names are appended
            // directly: X:\pasta\ gives X:\pasta\Envio\ and
            // X:\pasta\Retorno\<CNPJ>-dist-dfecte.xml.
            string _Pasta_Envio = _UniNFe_Monitor_Pasta + "Envio\\";
            string _Pasta_Retorno = _UniNFe_Monitor_Pasta + "Retorno\\";

            string _Nome_Arquivo_Retorno = _Pasta_Retorno + _CNPJ + "-dist-dfecte.xml";

            // Resolved once and passed to the reader, which uses it as the base path when
            // archiving full cteProc documents.
            string _XML_Repositorio_CTe = Manifesto_Documentos_Repositorio.Validar(myConexao, "CT-e");

            // Only the send folder is created here. Retorno must already exist, or File.Delete
            // below throws DirectoryNotFoundException.
            if (!Directory.Exists(_Pasta_Envio))
                Directory.CreateDirectory(_Pasta_Envio);

            // Removes any reply left by an earlier run, so the wait in the reader only accepts a
            // fresh answer to the request written next. Deleting a file that does not exist is not
            // an error.
            File.Delete(_Nome_Arquivo_Retorno);

            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);

            // Last NSU recorded for this branch and the CT-e type. It becomes ultNSU of the first
            // request, so the service resumes after it.
            int _NSU = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID, eTipo_Documento.CTe));

            // A specific NSU gets a single consNSU request and one reply. No paging follows, and
            // the stored last NSU goes unused.
            if (NSU_Especifico > 0)
            {
                _Gerar_Xml_Consulta_NSU_Especifico(_Pasta_Envio, _CNPJ, _Pegar_cUF_Autor(objFilial), NSU_Especifico);
                _Ler_Retorno_Descompactar(_XML_Repositorio_CTe, _Pasta_Retorno, _CNPJ, objFilial);
            }
            else
            {
                // Request and specific request share one file name, so only one of them is sent.
                _Gerar_Xml_Consulta_NSU(_Pasta_Envio, _CNPJ, _Pegar_cUF_Autor(objFilial), _NSU);
                if (!_Ler_Retorno_Descompactar(_XML_Repositorio_CTe, _Pasta_Retorno, _CNPJ, objFilial))
                    return;

                int NSU_Atual = 0;
                int NSU_Max = 0;

                // Reads ultNSU and maxNSU from the reply just processed. The file is still
                // present, so this call only waits the fixed 2 s pause.
                _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(_Pasta_Retorno, _CNPJ, ref NSU_Atual, ref NSU_Max);

                // Upper bound on further requests at 50 documents per reply. For example, ultNSU
                // 120 and maxNSU 245 give ceiling(125 / 50) = 3 rounds. Equal values give 0, and
                // the loop is skipped.
                decimal vezes_ = Math.Ceiling((decimal)(NSU_Max - NSU_Atual) / 50);

                for (int i = 0; i < vezes_; i++)
                {
                    // maxNSU is refreshed after every page, so the loop can end before the
                    // computed round count once the service reports nothing newer.
                    if (NSU_Atual >= NSU_Max)
                    {
                        // Finalizou a vez da consulta
                        return;
                    }

                    // Deleted again before each request, so the reader cannot pick up the previous
                    // page's reply.
                    File.Delete(_Nome_Arquivo_Retorno);
                    _Gerar_Xml_Consulta_NSU(_Pasta_Envio, _CNPJ, _Pegar_cUF_Autor(objFilial), NSU_Atual);

                    if (!_Ler_Retorno_Descompactar(_XML_Repositorio_CTe, _Pasta_Retorno, _CNPJ, objFilial))
                        return;

                    // Stops when a reply leaves ultNSU unchanged, so a page without progress does
                    // not repeat the same request until the round count runs out.
                    int NSU_Atual_Anterior = NSU_Atual;
                    _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(_Pasta_Retorno, _CNPJ, ref NSU_Atual, ref NSU_Max);
                    if (NSU_Atual == NSU_Atual_Anterior)
                        return;
                }
            }
        }

        /// <summary>
        /// IBGE state code of the branch, used for cUFAutor. Any null link in the chain yields an
        /// empty string, which is written as an empty element.
        /// </summary>
        private string _Pegar_cUF_Autor(clsFilial objFilial)
        {
            return objFilial?.Endereco?.Cidade?.UF?.Codigo_IBGE ?? string.Empty;
        }

        /// <summary>
        /// Writes a distNSU request for documents after NSU. The value is zero-padded to 15 digits,
        /// so 123 becomes 000000000000123. Child elements pass no namespace, so they take the
        /// default CT-e namespace declared on the root.
        /// </summary>
        private void _Gerar_Xml_Consulta_NSU(string sPasta_Envio, string sCNPJ, string sCUF_Autor, int NSU)
        {
            string _XMLPath = sPasta_Envio + sCNPJ + "-con-dist-dfecte.xml";

            using (XmlWriter xml = XmlWriter.Create(_XMLPath, _Settings_Xml()))
            {
                xml.WriteStartDocument();

                xml.WriteStartElement("distDFeInt", cNamespace_CTe);
                xml.WriteAttributeString("versao", "1.00");
                xml.WriteElementString("tpAmb", null, cTpAmb_Producao);
                xml.WriteElementString("cUFAutor", null, sCUF_Autor);
                xml.WriteElementString("CNPJ", null, sCNPJ);

                xml.WriteStartElement("distNSU");
                xml.WriteElementString("ultNSU", null, NSU.ToString("000000000000000"));
                xml.WriteEndElement();

                xml.WriteEndDocument();

                xml.Flush();
            }
        }

        /// <summary>
        /// Writes a consNSU request for exactly one NSU. It uses the same header and padding as the
        /// distNSU request and the same output file name, so a later call replaces the earlier
        /// file.
        /// </summary>
        private void _Gerar_Xml_Consulta_NSU_Especifico(string sPasta_Envio, string sCNPJ, string sCUF_Autor, int NSU)
        {
            string _XMLPath = sPasta_Envio + sCNPJ + "-con-dist-dfecte.xml";

            using (XmlWriter xml = XmlWriter.Create(_XMLPath, _Settings_Xml()))
            {
                xml.WriteStartDocument();

                xml.WriteStartElement("distDFeInt", cNamespace_CTe);
                xml.WriteAttributeString("versao", "1.00");
                xml.WriteElementString("tpAmb", null, cTpAmb_Producao);
                xml.WriteElementString("cUFAutor", null, sCUF_Autor);
                xml.WriteElementString("CNPJ", null, sCNPJ);

                xml.WriteStartElement("consNSU");
                xml.WriteElementString("NSU", null, NSU.ToString("000000000000000"));
                xml.WriteEndElement();

                xml.WriteEndDocument();

                xml.Flush();
            }
        }

        /// <summary>
        /// UTF-8 without a byte-order mark, each element on its own line with no indentation
        /// characters, and the XML declaration kept.
        /// </summary>
        private XmlWriterSettings _Settings_Xml()
        {
            return new XmlWriterSettings()
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                IndentChars = "",
                OmitXmlDeclaration = false
            };
        }


        /// <summary>
        /// Polls once a second and throws TimeoutException after cTimeout_Espera_Arquivo_Segundos
        /// attempts. Only the file's existence is checked, not whether it has been fully written.
        /// </summary>
        private void _Aguardar_Arquivo(string sCaminho_Completo)
        {
            int _Ctrl = 0;
            while (!File.Exists(sCaminho_Completo) && (_Ctrl < cTimeout_Espera_Arquivo_Segundos))
            {
                Thread.Sleep(1000);
                _Ctrl++;
            }

            if (!File.Exists(sCaminho_Completo))
                throw new TimeoutException($"O UniNFe não respondeu a consulta de distribuição de CT-e em {cTimeout_Espera_Arquivo_Segundos} " +
                    @"segundos (arquivo esperado: """ + sCaminho_Completo + @"""). Verifique se o UniNFe está em execução e monitorando esta pasta.");
        }

        /// <summary>
        /// Fills the refs from ultNSU and maxNSU in the first table of the reply. With several rows
        /// the last one wins; with none, the refs keep their incoming values. Missing or
        /// non-numeric values throw from Convert.ToInt32. The return value is always true.
        /// </summary>
        private bool _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(string sPasta_Retorno, string sCNPJ, ref int Ultimo_NSU, ref int Maximo_NSU)
        {
            string _RetornoXML = sPasta_Retorno + sCNPJ + "-dist-dfecte.xml";

            Thread.Sleep(2000);
            _Aguardar_Arquivo(_RetornoXML);

            DataSet dsRetorno = new DataSet();
            dsRetorno.ReadXml(_RetornoXML, XmlReadMode.Auto);

            foreach (DataRow mydrRetorno in dsRetorno.Tables[0].Rows)
            {
                Ultimo_NSU = Convert.ToInt32(mydrRetorno["ultNSU"]);
                Maximo_NSU = Convert.ToInt32(mydrRetorno["maxNSU"]);
            }

            return true;
        }
        /// <summary>
        /// Processes one reply. A reply that infers to fewer than two tables is a status-only
        /// answer and always ends in an exception. Otherwise each docZip row of the third table is
        /// decoded and stored. Returns true once every row is handled; a failing row throws and
        /// leaves earlier rows saved.
        /// </summary>
        private bool _Ler_Retorno_Descompactar(string sCaminho_Base_XML, string sPasta_Retorno, string sCNPJ, clsFilial objFilial)
        {
            string _RetornoXML = sPasta_Retorno + sCNPJ + "-dist-dfecte.xml";

            Thread.Sleep(2000);
            _Aguardar_Arquivo(_RetornoXML);

            DataSet dsRetorno = new DataSet();
            dsRetorno.ReadXml(_RetornoXML, XmlReadMode.Auto);

            // Statuses 137 and 656 both register a block for the branch and then throw distinct
            // exception types, so callers can tell them apart. Any other status becomes an
            // ArgumentException carrying xMotivo.
            if (dsRetorno.Tables.Count < 2)
            {
                // Sem retorno !
                string _cStat = dsRetorno.Tables[0].Rows[0]["cStat"].ToString();
                string _xMotivo = dsRetorno.Tables[0].Rows[0]["xMotivo"].ToString();
                
                clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
                if (_cStat == "137")
                {
                    // 137 - Nenhum documento localizado
                    objManifesto.Registrar_Bloqueio(objFilial, eTipo_Documento.CTe);
                    throw new RejeicaoNenhumDocumentoLocalizado_Exception(_xMotivo);
                }
                
                if (_cStat == "656")
                {
                    // 656 - Consumo Indevido: Consumo Indevido. Serão bloqueadas, sem direito a desbloqueio, consultas da mesma 
                    // CNPJ com erro. Ex: Em caso de erro, não consultar por 1 hora.
                    objManifesto.Registrar_Bloqueio(objFilial, eTipo_Documento.CTe);
                    throw new RejeicaoConsumoIndevido_Exception(_xMotivo);
                }

                // Se não for Consumo indevido ou "Nenhum documento localizado" então lança exception
                throw new ArgumentException(_xMotivo);
            }

            // Column 0 holds the NSU and column 2 the base64 text of a gzip-compressed XML
            // document. The name of the first table inferred from the unpacked XML is its root
            // element and selects the branch below.
            for (int i = 0; i < dsRetorno.Tables[2].Rows.Count; i++)
            {
                DataRow mydrDocumento = dsRetorno.Tables[2].Rows[i];
                string _NSU = mydrDocumento[0].ToString();

                // Converter a String em byte
                byte[] myByteArray = Convert.FromBase64String(mydrDocumento[2].ToString());
                byte[] myByteArray_Descomprimido = GZip.Decompress(myByteArray);

                // Decoded as UTF-8 for parsing. The archived copy below is decoded separately
                // through Texto_UTF8 from the raw bytes.
                string _XML_Descomprimido = Encoding.UTF8.GetString(myByteArray_Descomprimido);

                DataSet dsRestorno_Descomprimido = new DataSet();
                dsRestorno_Descomprimido.ReadXml(new StringReader(_XML_Descomprimido), XmlReadMode.Auto);

                string _Nome_Tabela = dsRestorno_Descomprimido.Tables[0].TableName;

                // Resumo CTe
                if (_Nome_Tabela == "resCTe")
                {
                    DataRow mydrresNFeretDistDFeIntrestNFe = dsRestorno_Descomprimido.Tables[0].Rows[0];

                    clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
                    objManifesto.Tipo_Documento = eTipo_Documento.CTe;
                    objManifesto.Filial_ID = objFilial.ID;
                    objManifesto.Chave_Acesso = mydrresNFeretDistDFeIntrestNFe["chCTe"].ToString();
                    objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                    objManifesto.Tipo_Registro = "1";
                    objManifesto.Nome = mydrresNFeretDistDFeIntrestNFe["xNome"].ToString();
                    objManifesto.Data_Emissao = Convert.ToDateTime(mydrresNFeretDistDFeIntrestNFe["dhEmi"]);
                    objManifesto.Data_Recebimento = Convert.ToDateTime(mydrresNFeretDistDFeIntrestNFe["dhRecbto"]);
                    objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                    // The decimal is parsed with the current culture. After the swap, 1500.75
                    // becomes 1500,75, which reads as 1500.75 under a culture whose decimal
                    // separator is a comma.
                    objManifesto.Valor_NF = Convert.ToDecimal(mydrresNFeretDistDFeIntrestNFe["vCT"].ToString().Replace('.', ','));
                    objManifesto.NSU = _NSU;

                    objManifesto.IE = mydrresNFeretDistDFeIntrestNFe.Table.Columns.Contains("IE") ? mydrresNFeretDistDFeIntrestNFe["IE"].ToString() : string.Empty;
                    // A missing CNPJ column makes the DataRow indexer throw ArgumentException,
                    // which switches to CPF.
                    try
                    {
                        objManifesto.CNPJ = mydrresNFeretDistDFeIntrestNFe["CNPJ"].ToString();
                    }
                    catch
                    {
                        objManifesto.CNPJ = mydrresNFeretDistDFeIntrestNFe["CPF"].ToString();
                    }

                    objManifesto.Protocolo = mydrresNFeretDistDFeIntrestNFe["nProt"].ToString();
                    objManifesto.Situacao_NFE = mydrresNFeretDistDFeIntrestNFe.Table.Columns.Contains("cSitCTe") ? mydrresNFeretDistDFeIntrestNFe["cSitCTe"].ToString() : string.Empty;
                    objManifesto.Salvar();
                }
                else if (_Nome_Tabela == "procEventoCTe" || _Nome_Tabela == "resEvento" || _Nome_Tabela == "retEnvEvento")
                {
                    // For procEventoCTe the event fields sit in the third inferred table; for the
                    // other roots they sit in the first.
                    DataTable _Repetitive = null;
                    if (_Nome_Tabela == "procEventoCTe")
                    {
                        _Repetitive = dsRestorno_Descomprimido.Tables[2];
                    }
                    else
                    {
                        _Repetitive = dsRestorno_Descomprimido.Tables[0];
                    }

                    // The break after saving keeps only the first accepted row, so each event
                    // document yields at most one type 2 record. Rows without an infEvento_Id
                    // column are never skipped.
                    foreach (DataRow drReporArquivoRetorno in _Repetitive.Rows)
                    {
                        if (_Nome_Tabela == "procEventoCTe" && drReporArquivoRetorno.Table.Columns.Contains("infEvento_Id") && drReporArquivoRetorno["infEvento_Id"].ToString() != "1")
                        {
                            // Pula os demais registros do evento
                            continue;
                        }

                        clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
                        objManifesto.Tipo_Documento = eTipo_Documento.CTe;
                        objManifesto.Filial_ID = objFilial.ID;
                        // The key falls back to chNFe when the row has no chCTe column. Substring
                        // then needs at least 34 characters.
                        objManifesto.Chave_Acesso = drReporArquivoRetorno.Table.Columns.Contains("chCTe") ? drReporArquivoRetorno["chCTe"].ToString() : drReporArquivoRetorno["chNFe"].ToString();
                        objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                        objManifesto.Tipo_Evento = drReporArquivoRetorno["tpEvento"].ToString();
                        objManifesto.Numero_Sequencial_Evento = drReporArquivoRetorno["nSeqEvento"].ToString();
                        objManifesto.NSU = _NSU;
                        objManifesto.Codigo_Orgao = drReporArquivoRetorno["cOrgao"].ToString();
                        objManifesto.Protocolo = drReporArquivoRetorno["nProt"].ToString();
                        // Tries CNPJ, then CPF. If neither column exists, CNPJ stays unset and the
                        // event is still saved.
                        try
                        {
                            objManifesto.CNPJ = drReporArquivoRetorno["CNPJ"].ToString();
                        }
                        catch
                        {
                            try
                            {
                                objManifesto.CNPJ = drReporArquivoRetorno["CPF"].ToString();
                            }
                            catch
                            {
                                // Evento sem CNPJ nem CPF
                            }
                        }

                        objManifesto.Nome_Evento = drReporArquivoRetorno.Table.Columns.Contains("xEvento") ? drReporArquivoRetorno["xEvento"].ToString() : drReporArquivoRetorno["xMotivo"].ToString();
                        objManifesto.Salvar();

                        break;
                    }
                }
                // CTe completo
                else if (_Nome_Tabela == "cteProc")
                {
                    clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
                    objManifesto.Tipo_Documento = eTipo_Documento.CTe;
                    objManifesto.Filial_ID = objFilial.ID;
                    // The key comes from the id column of the third table, cleaned by
                    // Limpar_Chave_Acesso. The XML is archived before the database lookup, and the
                    // returned path serves both branches.
                    objManifesto.Chave_Acesso = Documentos.Limpar_Chave_Acesso(dsRestorno_Descomprimido.Tables[2].Rows[0]["id"].ToString());
                    objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                    string _Arquivo_XML = Manifesto_Documentos_Repositorio.Guardar_XML(mySessao, myConexao, sCaminho_Base_XML, Manifesto_Documentos_Repositorio.Texto_UTF8(myByteArray_Descomprimido), objFilial.ID, eTipo_Documento.CTe, _NSU);
                    
                    // Caso não haja o resumo de CTe nas tabelas Manifesto, grava
                    if (!objManifesto.Carregar_Chave_Acesso("1"))
                    {
                        objManifesto.Tipo_Registro = "1";
                        objManifesto.NSU = _NSU;

                        if (dsRestorno_Descomprimido.Tables.Contains("ide"))
                        {
                            foreach (DataRow mydr in dsRestorno_Descomprimido.Tables["ide"].Rows)
                                objManifesto.Data_Emissao = Convert.ToDateTime(mydr["dhEmi"]);
                        }

                        if (dsRestorno_Descomprimido.Tables.Contains("emit"))
                        {
                            foreach (DataRow mydr in dsRestorno_Descomprimido.Tables["emit"].Rows)
                            {
                                try
                                {
                                    objManifesto.CNPJ = mydr["CNPJ"].ToString();
                                }
                                catch
                                {
                                    objManifesto.CNPJ = mydr["CPF"].ToString();
                                }

                                objManifesto.Nome = mydr["xNome"].ToString();
                                objManifesto.IE = mydr.Table.Columns.Contains("IE") ? mydr["IE"].ToString() : string.Empty;
                            }
                        }

                        if (dsRestorno_Descomprimido.Tables.Contains("vPrest"))
                        {
                            foreach (DataRow mydr in dsRestorno_Descomprimido.Tables["vPrest"].Rows)
                                objManifesto.Valor_NF = Convert.ToDecimal(mydr["vTPrest"].ToString().Replace('.', ','));
                        }

                        if (dsRestorno_Descomprimido.Tables.Contains("infProt"))
                        {
                            foreach (DataRow mydr in dsRestorno_Descomprimido.Tables["infProt"].Rows)
                                objManifesto.Protocolo = mydr["nProt"].ToString();
                        }

                        objManifesto.Caminho_XML = _Arquivo_XML;

                        objManifesto.Salvar();
                    }
                    else
                    {
                        // Caso já exista o XML no repositório, atualiza o caminho de referência
                        // (em caso de mudança de repositório ao longo do tempo)
                        DateTime Data_Emissao = objManifesto.Data_Emissao;
                        // An empty path from Guardar_XML leaves the stored reference as it was.
                        if (!string.IsNullOrWhiteSpace(_Arquivo_XML))
                        {
                            objManifesto.Caminho_XML = _Arquivo_XML;
                            objManifesto.Atualizar_Caminho_XML();
                        }

                        //  Já existe o resumo, então atualiza/insere o efetivo
                        objManifesto.ID = string.Empty;
                        // The loaded summary's fields are reused for a type 2 record. ID is
                        // blanked, and NSU, type and registration date are replaced. The emission
                        // date captured before the path update is put back.
                        objManifesto.NSU = _NSU;
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                        objManifesto.Data_Emissao = Data_Emissao;
                        objManifesto.Salvar();
                    }
                }
            }

            return true;
        }

    }
}
