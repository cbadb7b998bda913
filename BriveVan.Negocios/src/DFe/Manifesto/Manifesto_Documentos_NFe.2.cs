/*
 * Downloads the NF-e documents distributed to a branch through the UniNFe monitor folders, records
 * them in the manifest tables and keeps a copy of each full document on disk. Requests are written
 * into the Envio folder by schManifesto_Destinatario. _Ler_Retorno_Descompactar waits for the
 * per-CNPJ reply in Retorno, unpacks each gzip document and saves a summary, event or
 * full-document record. In paging mode, the ultNSU and maxNSU of each reply drive further requests
 * until the last NSU is reached or stops advancing. Full documents are written under a year and
 * month folder of the repository path, the same path stored in the record.
 */
using CALTARIX;
using CALTARIX.Exceptions.DFe;
using CALTARIX.Funcoes;
using CALTARIX.NFe.Schemas.Std.Manifesto;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace BriveVan.Negocios.DFe.Manifesto
{
    public class Manifesto_Documentos_NFe
    {

        /// <summary>
        /// Number of one-second polls for a reply; a missing reply fails after about 30 s plus the
        /// 2 s pause before polling.
        /// </summary>
        private const int cTimeout_Espera_Arquivo_Segundos = 30;

        /// <summary>
        /// Session and connection are shared with every clsManifesto_Documentos created here; this
        /// class never opens or closes the connection.
        /// </summary>
        private readonly clsSessao mySessao;
        private readonly ConexaoSqlClient myConexao;
        
        public Manifesto_Documentos_NFe(clsSessao objSessao, ConexaoSqlClient objConexao)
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
        /// With NSU_Especifico above zero, only that NSU is requested and no paging follows.
        /// </summary>
        public void Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            _Verificar(objFilial, NSU_Especifico);
        }

        /// <summary>
        /// Sends one request, processes its reply, then in paging mode keeps asking from the ultNSU
        /// the service returned. Timeouts, status 137 or 656 and other rejections propagate as
        /// exceptions, leaving the rows saved before them in place.
        /// </summary>
        private void _Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            string _UniNFe_Monitor_Pasta = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial).Valor;
            string _CNPJ = objFilial.CNPJ;

            // NFE_UNINFE_PATH needs a trailing backslash, since folder names are appended
            // directly. Unlike the repository folder, Envio is not created here.
            string _Pasta_Envio = _UniNFe_Monitor_Pasta + "Envio\\";
            string _Pasta_Retorno = _UniNFe_Monitor_Pasta + "Retorno\\";

            string _Nome_Arquivo_Retorno = _Pasta_Retorno + _CNPJ + "-dist-dfe.xml";

            // The repository folder is checked, and created if missing, before any request is
            // written. A bad parameter therefore fails without involving UniNFe.
            string _Pasta_Xml_Repositorio = clsParametro.Pegar(myConexao, "ERP_FSCL_XML_NFE_REPOS_PATH", objFilial).Valor;
            _Validar_Pasta_Repositorio(_Pasta_Xml_Repositorio, "ERP_FSCL_XML_NFE_REPOS_PATH");

            // Removes a stale reply, so the reader waits for the answer to the request written
            // next. Deleting a missing file is not an error, but a missing Retorno folder throws.
            File.Delete(_Nome_Arquivo_Retorno);

            // Built once and reused for every page, bound to the send folder, the CNPJ and the
            // IBGE state code.
            schManifesto_Destinatario objConsultaDest = new schManifesto_Destinatario(_Pasta_Envio, _CNPJ, _Pegar_cUF_Autor(objFilial));

            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);

            // Last NSU recorded for this branch and the NF-e type; it becomes ultNSU of the first
            // general request.
            int _NSU = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID, eTipo_Documento.NFe));
            // The specific request below reuses the sender, so this general request is sent
            // only when no specific NSU is asked for.
            if (NSU_Especifico <= 0)
                objConsultaDest.Gerar_Xml_Envio_De_Consulta_NSU(_NSU);

            if (NSU_Especifico > 0)
            {
                objConsultaDest.Gerar_Xml_Envio_De_Consulta_NSU_Especifico(NSU_Especifico);
                _Ler_Retorno_Descompactar(_Pasta_Xml_Repositorio, _Pasta_Retorno, _CNPJ, objFilial);
            }
            else
            {
                if (!_Ler_Retorno_Descompactar(_Pasta_Xml_Repositorio, _Pasta_Retorno, _CNPJ, objFilial))
                    return;

                int NSU_Atual = 0;
                int NSU_Max = 0;
                _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(_Pasta_Retorno, _CNPJ, ref NSU_Atual, ref NSU_Max);

                // Indica quantas vezes será necessário consultar, dada a limitação de 50 documentos por consulta
                decimal NSU_Consultas = Math.Ceiling((decimal)(NSU_Max - NSU_Atual) / 50);

                for (int i = 0; i < NSU_Consultas; i++)
                {
                    // maxNSU is refreshed after every page, so this can end the loop before the
                    // computed round count.
                    if (NSU_Atual >= NSU_Max)
                    {
                        // Finalizou a vez da consulta (primeira vez)
                        return;
                    }
                    
                    // Deleted before each page so the previous reply cannot be read again.
                    File.Delete(_Nome_Arquivo_Retorno);
                    objConsultaDest.Gerar_Xml_Envio_De_Consulta_NSU(NSU_Atual);

                    if (!_Ler_Retorno_Descompactar(_Pasta_Xml_Repositorio, _Pasta_Retorno, _CNPJ, objFilial))
                        return;

                    // A page that leaves ultNSU unchanged ends the run instead of repeating the
                    // same request.
                    int NSU_Atual_Anterior = NSU_Atual;
                    _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(_Pasta_Retorno, _CNPJ, ref NSU_Atual, ref NSU_Max);
                    if (NSU_Atual == NSU_Atual_Anterior)
                        return;
                }
            }
        }

        /// <summary>
        /// IBGE state code of the branch; any null link in the chain yields an empty string.
        /// </summary>
        private string _Pegar_cUF_Autor(clsFilial objFilial)
        {
            return objFilial?.Endereco?.Cidade?.UF?.Codigo_IBGE ?? string.Empty;
        }

        /// <summary>
        /// Rejects a blank parameter and creates the folder if missing. Any failure from the folder
        /// check or creation is rethrown with the parameter name and the folder in the message,
        /// keeping the original as the inner exception.
        /// </summary>
        private void _Validar_Pasta_Repositorio(string sPasta, string sNome_Parametro)
        {
            if (string.IsNullOrWhiteSpace(sPasta))
                throw new Exception($"O parâmetro [{sNome_Parametro}] não está configurado para esta filial. "
                    + "Sem ele não há onde gravar os XML de NF-e baixados. Configure o parâmetro e tente novamente.");

            try
            {
                if (!Directory.Exists(sPasta))
                    Directory.CreateDirectory(sPasta);
            }
            catch (Exception ex)
            {
                throw new Exception($"Não foi possível acessar a pasta de XML de NF-e configurada em [{sNome_Parametro}]: " +
                    @"""" + sPasta + @""". Motivo: " + ex.Message +
                    ". Corrija o parâmetro (ou o acesso à pasta) e tente novamente.", ex);
            }
        }

        /// <summary>
        /// Polls once a second and throws TimeoutException after cTimeout_Espera_Arquivo_Segundos
        /// attempts. Only existence is checked, not whether writing has finished.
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
                throw new TimeoutException($"O UniNFe não respondeu a consulta de distribuição de NF-e em {cTimeout_Espera_Arquivo_Segundos} " +
                    @"segundos (arquivo esperado: """ + sCaminho_Completo + @"""). Verifique se o UniNFe está em execução e monitorando esta pasta.");
        }
        
        /// <summary>
        /// Fills the refs from ultNSU and maxNSU in the first table of the reply; the last row
        /// wins, and with no rows the refs stay unchanged. Conversion failures throw from
        /// Convert.ToInt32.
        /// </summary>
        private bool _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(string sPasta_Retorno, string sCNPJ, ref int Ultimo_NSU, ref int Maximo_NSU)
        {
            string _RetornoXML = sPasta_Retorno + sCNPJ + "-dist-dfe.xml";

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
        /// Processes one reply. A status-only reply (fewer than two inferred tables) always throws;
        /// otherwise each docZip row of the third table is decoded and stored. Returns true once
        /// every row is handled.
        /// </summary>
        private bool _Ler_Retorno_Descompactar(string sPasta_Transferencia, string sPasta_Retorno, string sCNPJ, clsFilial objFilial)
        {
            string _RetornoXML = sPasta_Retorno + sCNPJ + "-dist-dfe.xml";

            Thread.Sleep(2000);
            _Aguardar_Arquivo(_RetornoXML);

            DataSet dsRetorno = new DataSet();
            dsRetorno.ReadXml(_RetornoXML, XmlReadMode.Auto);

            // This instance only serves Registrar_Bloqueio on the status-only path; each document
            // branch below replaces it with a new one.
            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
            objManifesto.Tipo_Documento = eTipo_Documento.NFe;
            objManifesto.Filial_ID = objFilial.ID;

            // Statuses 137 and 656 register a block for the branch before throwing their own
            // exception types; any other status becomes an ArgumentException with xMotivo.
            if (dsRetorno.Tables.Count < 2)
            {
                // Sem retorno !
                string _cStat  = dsRetorno.Tables[0].Rows[0]["cStat"].ToString();
                string _xMotivo = dsRetorno.Tables[0].Rows[0]["xMotivo"].ToString();     
                
                if (_cStat == "137")
                {
                    // 137 - Nenhum documento localizado
                    objManifesto.Registrar_Bloqueio(objFilial, eTipo_Documento.NFe);
                    throw new RejeicaoNenhumDocumentoLocalizado_Exception(_xMotivo);
                }
                
                if (_cStat == "656")
                {
                    // 656 - Consumo Indevido: Consumo Indevido. Serão bloqueadas, sem direito a desbloqueio, consultas da mesma 
                    // CNPJ com erro. Ex: Em caso de erro, não consultar por 1 hora.
                    objManifesto.Registrar_Bloqueio(objFilial, eTipo_Documento.NFe);
                    throw new RejeicaoConsumoIndevido_Exception(_xMotivo);
                }

                // Se não for Consumo indevido ou "Nenhum documento localizado" então lança exception
                throw new ArgumentException(_xMotivo);
            }

            // Column 0 holds the NSU and column 2 the base64 text of a gzip-compressed XML. The
            // first table inferred from the unpacked XML names its root and selects the branch
            // below.
            for (int i = 0; i < dsRetorno.Tables[2].Rows.Count; i++)
            {
                DataRow mydrDocumento = dsRetorno.Tables[2].Rows[i];
                string _NSU = mydrDocumento[0].ToString();

                // Converter a String em byte
                byte[] myByteArray = Convert.FromBase64String(mydrDocumento[2].ToString());
                byte[] myByteArray_Descomprimido = GZip.Decompress(myByteArray);

                // UTF-8 is used only for parsing; the raw bytes are what get written to disk.
                string _XML_Descomprimido = Encoding.UTF8.GetString(myByteArray_Descomprimido);

                DataSet dsRestorno_Descomprimido = new DataSet();
                dsRestorno_Descomprimido.ReadXml(new StringReader(_XML_Descomprimido), XmlReadMode.Auto);

                string _Nome_Tabela = dsRestorno_Descomprimido.Tables[0].TableName;

                // Resumo de NF-e
                if (_Nome_Tabela == "resNFe")
                {
                    // Summary stored as registration type 1. Substring(25, 9) takes the document
                    // number from the 44-digit key, after cUF, AAMM, CNPJ, model and series
                    // (2+4+14+2+3 = 25).
                    DataRow mydrresNFeretDistDFeIntrestNFe = dsRestorno_Descomprimido.Tables[0].Rows[0];

                    objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
                    objManifesto.Tipo_Documento = eTipo_Documento.NFe;
                    objManifesto.Filial_ID = objFilial.ID;
                    objManifesto.Chave_Acesso = mydrresNFeretDistDFeIntrestNFe["chNFe"].ToString();
                    objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                    objManifesto.Tipo_Registro = "1";
                    objManifesto.Nome = mydrresNFeretDistDFeIntrestNFe["xNome"].ToString();
                    objManifesto.Data_Emissao = Convert.ToDateTime(mydrresNFeretDistDFeIntrestNFe["dhEmi"]);
                    objManifesto.Data_Recebimento = Convert.ToDateTime(mydrresNFeretDistDFeIntrestNFe["dhRecbto"]);
                    objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                    // Parsed with the invariant culture, since vNF always uses a point as the
                    // decimal separator.
                    objManifesto.Valor_NF = Convert.ToDecimal(mydrresNFeretDistDFeIntrestNFe["vNF"].ToString(), CultureInfo.InvariantCulture);
                    objManifesto.NSU = _NSU;
                    // IE, cSitNFe and tpNF are read without a column check, so a summary lacking
                    // any of them throws and ends the run. Only CNPJ falls back, to CPF.
                    objManifesto.IE = mydrresNFeretDistDFeIntrestNFe["IE"].ToString();
                    try
                    {
                        objManifesto.CNPJ = mydrresNFeretDistDFeIntrestNFe["CNPJ"].ToString();
                    }
                    catch
                    {
                        objManifesto.CNPJ = mydrresNFeretDistDFeIntrestNFe["CPF"].ToString();
                    }

                    objManifesto.Protocolo = mydrresNFeretDistDFeIntrestNFe["nProt"].ToString();
                    objManifesto.Situacao_NFE = mydrresNFeretDistDFeIntrestNFe["cSitNFe"].ToString();
                    objManifesto.Tipo_NF = mydrresNFeretDistDFeIntrestNFe["tpNF"].ToString();
                    objManifesto.Salvar();
                }
                else if (_Nome_Tabela == "procEventoNFe" || _Nome_Tabela == "resEvento" || _Nome_Tabela == "retEnvEvento")
                {
                    // For procEventoNFe the event fields sit in the third inferred table; for the
                    // other roots they sit in the first.
                    DataTable _Repetitive = null;
                    if (_Nome_Tabela == "procEventoNFe")
                    {
                        _Repetitive = dsRestorno_Descomprimido.Tables[2];
                    }
                    else
                    {
                        _Repetitive = dsRestorno_Descomprimido.Tables[0];
                    }

                    // The break after saving keeps one record per event document. For
                    // procEventoNFe, infEvento_Id is read directly, so the column must exist.
                    foreach (DataRow drReporArquivoRetorno in _Repetitive.Rows)                   
                    {
                        // Seleciona apenas o primeiro registro do evento
                        if (_Nome_Tabela == "procEventoNFe" && drReporArquivoRetorno["infEvento_Id"].ToString() != "1")
                        {
                            // Pula os demais registros do evento
                        }
                        else
                        {
                            objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
                            objManifesto.Tipo_Documento = eTipo_Documento.NFe;
                            objManifesto.Filial_ID = objFilial.ID;
                            objManifesto.Chave_Acesso = drReporArquivoRetorno["chNFe"].ToString();
                            objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                            objManifesto.Tipo_Registro = "2";
                            objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                            objManifesto.Tipo_Evento = drReporArquivoRetorno["tpEvento"].ToString();
                            objManifesto.Numero_Sequencial_Evento = drReporArquivoRetorno["nSeqEvento"].ToString();
                            objManifesto.NSU = _NSU;
                            objManifesto.Codigo_Orgao = drReporArquivoRetorno["cOrgao"].ToString();
                            objManifesto.Protocolo = drReporArquivoRetorno["nProt"].ToString();
                            // Tries CNPJ, then CPF, then CNPJDest. If none of them exists, the
                            // last indexer throws and the run stops.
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
                                    objManifesto.CNPJ = drReporArquivoRetorno["CNPJDest"].ToString();
                                }
                            }

                            objManifesto.Nome_Evento = drReporArquivoRetorno.Table.Columns.Contains("xEvento") ? drReporArquivoRetorno["xEvento"].ToString() : drReporArquivoRetorno["xMotivo"].ToString();
                            objManifesto.Salvar();

                            break;
                        }
                    }
                }
                else if (_Nome_Tabela == "nfeProc")                   
                {
                    // Notifica na tabela Manifesto_Documentos e guarda uma cópia do XML
                    objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
                    // The key comes from the id column of the third table, cleaned by
                    // Limpar_Chave_Acesso. The number is then taken from positions 25 to 33.
                    objManifesto.Tipo_Documento = eTipo_Documento.NFe;
                    objManifesto.Filial_ID = objFilial.ID;
                    objManifesto.Chave_Acesso = Documentos.Limpar_Chave_Acesso(dsRestorno_Descomprimido.Tables[2].Rows[0]["id"].ToString());
                    objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);

                    // Caso não haja o resumo de NF-e nas tabelas Manifesto, grava de outra forma
                    if (!objManifesto.Carregar_Chave_Acesso("1"))
                    {
                        // The ide, emit, ICMSTot and infProt tables are read without a Contains
                        // check, so each must be present. Where a table has several rows, the last
                        // one sets the field.
                        objManifesto.Tipo_Registro = "1";
                        objManifesto.NSU = _NSU;

                        foreach (DataRow mydr in dsRestorno_Descomprimido.Tables["ide"].Rows)
                        {
                            objManifesto.Data_Emissao = Convert.ToDateTime(mydr["dhEmi"]);
                            objManifesto.Tipo_NF = mydr["tpNF"].ToString();
                        }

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
                            objManifesto.IE = mydr["IE"].ToString();
                        }

                        foreach (DataRow mydr in dsRestorno_Descomprimido.Tables["ICMSTot"].Rows)
                            objManifesto.Valor_NF = Convert.ToDecimal(mydr["vNF"].ToString(), CultureInfo.InvariantCulture);

                        foreach (DataRow mydr in dsRestorno_Descomprimido.Tables["infProt"].Rows)
                            objManifesto.Protocolo = mydr["nProt"].ToString();

                        // The path is built from the emission date just read, so a document
                        // without an ide row would place the file under the default DateTime's
                        // folders.
                        objManifesto.Caminho_XML = _Montar_Caminho_XML(sPasta_Transferencia, objManifesto.Data_Emissao, objManifesto.Chave_Acesso);

                        objManifesto.Salvar();
                    }
                    else
                    {

                        // Caso já exista o XML no repositório, atualiza o caminho de referência
                        // (em caso de mudança de repositório ao longo do tempo)
                        DateTime _Data_Emissao = objManifesto.Data_Emissao;
                        // The stored reference and the file written below both use the loaded
                        // summary's key and emission date, so they point to the same file.
                        string _Chave_Acesso = objManifesto.Chave_Acesso;
                        objManifesto.Caminho_XML = _Montar_Caminho_XML(sPasta_Transferencia, _Data_Emissao, _Chave_Acesso);
                        objManifesto.Atualizar_Caminho_XML();

                        // Já existe o resumo, então atualiza/insere o efetivo
                        objManifesto.ID = string.Empty;
                        // The loaded summary's fields become a type 2 record. ID is blanked, and
                        // NSU, type and registration date are replaced. The emission date captured
                        // before the path update is restored.
                        objManifesto.NSU = _NSU;
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                        objManifesto.Data_Emissao = _Data_Emissao;
                        objManifesto.Salvar();

                    }

                    // Guarda uma cópia do XML no repositório
                    _Gravar_XML_Disco(sPasta_Transferencia, objManifesto.Chave_Acesso, objManifesto.Data_Emissao, myByteArray_Descomprimido);
                }
            }

            return true;
        }


        /// <summary>
        /// Builds repository\yyyy\MM\&lt;key&gt;-nfe.xml, with month 3 written as 03. The
        /// repository value must end with a backslash for the segments to join.
        /// </summary>
        private string _Montar_Caminho_XML(string sPasta_Transferencia, DateTime dtData_Emissao, string sChave_Acesso)
        {
            return sPasta_Transferencia + dtData_Emissao.ToString("yyyy") + "\\" 
                                        + dtData_Emissao.ToString("MM") + "\\" 
                                        + sChave_Acesso + "-nfe.xml";
        }

        /// <summary>
        /// Creates the year and month folders when needed, then writes the raw decompressed bytes
        /// rather than the UTF-8 string. Any file already at that path is overwritten.
        /// </summary>
        private void _Gravar_XML_Disco(string sPasta_Transferencia, string sChave_Acesso, DateTime dtData_Emissao, byte[] xmlret)
        {
            string _Ano = dtData_Emissao.ToString("yyyy") + "\\";
            string _Mes = dtData_Emissao.ToString("MM") + "\\";

            if (!Directory.Exists(sPasta_Transferencia + _Ano + _Mes))
                Directory.CreateDirectory(sPasta_Transferencia + _Ano + _Mes);

            File.WriteAllBytes(sPasta_Transferencia + _Ano + _Mes + sChave_Acesso + "-nfe.xml", xmlret);
        }
    }
}
