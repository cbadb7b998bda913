/*
 * Pulls CT-e documents for a branch from the fiscal distribution service by exchanging files with
 * an external process. A request XML is written to an "Envio" folder under a path read from a
 * branch parameter. The code then waits for a fixed-name reply in "Retorno" and reads it into a
 * DataSet. _Verificar drives the cycle: it pages from the last NSU stored for the branch while the
 * reply's ultNSU stays below maxNSU, or asks once for a single NSU. _Ler_Retorno_Descompactar
 * unpacks each gzip-compressed entry and saves summaries, events and full documents as
 * clsManifesto_Documentos records.
 */
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Xml;
using System.Text;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions.DFe;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.DFe.Manifesto
{
    /// <summary>
    /// Holds only the session and connection passed in, and reads the folder path and branch data
    /// on each call, so one instance can query several branches in turn.
    /// </summary>
    public class Manifesto_Documentos_CTe
    {
        /// <summary>
        /// Upper bound on one-second polls for the reply file. Each read method also sleeps 2 s
        /// first, so one reply can take about 32 s before TimeoutException is thrown.
        /// </summary>
        private const int cTimeout_Espera_Arquivo_Segundos = 30;
        private const string cNamespace_CTe = "http://www.portalfiscal.inf.br/cte";
        /// <summary>
        /// Written to tpAmb in every request, so both request builders always query the production
        /// environment.
        /// </summary>
        private const string cTpAmb_Producao = "1";

        private readonly clsSessao mySessao;
        private readonly ConexaoSqlClient myConexao;

        public Manifesto_Documentos_CTe(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }

        /// <summary>
        /// Faz a consulta de distribuição do DF-e de CT-e.
        ///
        /// A SEFAZ envia até 50 documentos por consulta e o "ultNSU" do retorno já aponta para a próxima
        /// página, de modo que basta repetir a consulta enquanto "ultNSU" for menor que "maxNSU".
        /// </summary>
        public void Verificar(clsFilial objFilial)
        {
            // Zero selects the paging path in _Verificar, which starts from the last NSU stored
            // for the branch.
            _Verificar(objFilial, 0);
        }

        /// <summary>Consulta direta de NSU retardatário.</summary>
        public void Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            // Any positive value makes _Verificar send one consNSU request and stop after its
            // reply. Zero or a negative value falls back to normal paging.
            _Verificar(objFilial, NSU_Especifico);
        }

        private void _Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            // The base path is joined directly to "Envio\\" and "Retorno\\", so the parameter must
            // end in a backslash for both folders to sit under it.
            string sCaminho_Bases = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
            string sCNPJ = objFilial.CNPJ;

            string sPasta_Envio = sCaminho_Bases + "Envio\\";
            string sPasta_Retorno = sCaminho_Bases + "Retorno\\";
            string sCaminho_Arquivo_Retorno = sPasta_Retorno + sCNPJ + "-dist-dfecte.xml";
            // Folder returned here is later handed to Guardar_XML when full documents are stored.
            string sCaminho_Base_XML = Manifesto_Documentos_Repositorio.Validar(myConexao, "CT-e");

            if (!Directory.Exists(sPasta_Envio))
            {
                Directory.CreateDirectory(sPasta_Envio);
            }

            // Removes any reply left over from an earlier run, so the first wait cannot pick up
            // stale data. File.Delete does not throw when the file is absent.
            File.Delete(sCaminho_Arquivo_Retorno);

            // Last NSU already stored for this branch and document type; the first page request
            // resumes from it.
            int iNSU = Convert.ToInt32(new clsManifesto_Documentos(mySessao, myConexao).Buscar_Ultimo_NSU(objFilial.ID, eTipo_Documento.CTE));

			// Single-NSU mode sends one request, processes one reply and skips the ultNSU/maxNSU
			// paging entirely.
			if (NSU_Especifico > 0)
            {
                _Gerar_Xml_Consulta_NSU_Especifico(sPasta_Envio, sCNPJ, _Pegar_cUF_Autor(objFilial), NSU_Especifico);

                _Ler_Retorno_Descompactar(sCaminho_Base_XML, sPasta_Retorno, sCNPJ, objFilial);
                return;
            }

            _Gerar_Xml_Consulta_NSU(sPasta_Envio, sCNPJ, _Pegar_cUF_Autor(objFilial), iNSU);

            // An error status in the reply surfaces as an exception thrown by this call, not as a
            // false result.
            if (!_Ler_Retorno_Descompactar(sCaminho_Base_XML, sPasta_Retorno, sCNPJ, objFilial))
            {
                return;
            }

            int iNSU_Atual = 0;
            int iNSU_Maximo = 0;
            // Reads ultNSU and maxNSU from the same reply file whose documents were just saved.
            _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(sPasta_Retorno, sCNPJ, ref iNSU_Atual, ref iNSU_Maximo);

            // Upper bound on further pages at 50 documents each. For example, ultNSU 100 and
            // maxNSU 230 give ceil(130 / 50) = 3 more requests at most.
            decimal dbQtd_Restantes = Math.Ceiling((decimal)(iNSU_Maximo - iNSU_Atual) / 50);

            for (int i = 0; i < dbQtd_Restantes; i++)
            {
                // Ends early once the service reports no NSU beyond the current one.
                if (iNSU_Atual >= iNSU_Maximo)
                {
                    break;
                }

                // O retorno tem sempre o mesmo nome, então precisa ser apagado antes, senão a leitura
                // abaixo pegaria um arquivo antigo.
                File.Delete(sCaminho_Arquivo_Retorno);

                // Each page asks for documents after the ultNSU of the previous reply.
                _Gerar_Xml_Consulta_NSU(sPasta_Envio, sCNPJ, _Pegar_cUF_Autor(objFilial), iNSU_Atual);

                if (!_Ler_Retorno_Descompactar(sCaminho_Base_XML, sPasta_Retorno, sCNPJ, objFilial))
                {
                    break;
                }

                // Se o "ultNSU" não avançou, a consulta não caminha — evita um laço infinito.
                int iNSU_Anterior = iNSU_Atual;
                _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(sPasta_Retorno, sCNPJ, ref iNSU_Atual, ref iNSU_Maximo);
                if (iNSU_Atual == iNSU_Anterior)
                {
                    break;
                }
            }
        }

        private string _Pegar_cUF_Autor(clsFilial objFilial)
        {
            // Returns the IBGE code of the branch's state, or an empty string when any link from
            // branch to state is null. The empty value is still written into cUFAutor.
            return objFilial?.Endereco?.Cidade?.UF?.Codigo_IBGE ?? string.Empty;
        }

        /// <summary>
        /// Builds a distNSU request, which asks for documents after the given NSU. The file name is
        /// the same on every call, so each request overwrites the previous one.
        /// </summary>
        private void _Gerar_Xml_Consulta_NSU(string sPasta_Envio, string sCNPJ, string sCUF_Autor, int NSU)
        {
            XmlWriterSettings objSettings = _Settings_Xml();

            string sCaminho_Arquivo = sPasta_Envio + sCNPJ + "-con-dist-dfecte.xml";
            using (XmlWriter objWriter = XmlWriter.Create(sCaminho_Arquivo, objSettings))
            {
                objWriter.WriteStartDocument();

                objWriter.WriteStartElement("distDFeInt", cNamespace_CTe);
                objWriter.WriteAttributeString("versao", "1.00");

                objWriter.WriteElementString("tpAmb", cTpAmb_Producao);
                objWriter.WriteElementString("cUFAutor", sCUF_Autor);
                objWriter.WriteElementString("CNPJ", sCNPJ);

                objWriter.WriteStartElement("distNSU");
                // The NSU is zero-padded to 15 digits; for example, 42 becomes 000000000000042.
                objWriter.WriteElementString("ultNSU", NSU.ToString("000000000000000"));
                objWriter.WriteEndElement();

                objWriter.WriteEndDocument();
                objWriter.Flush();
            }
        }

        /// <summary>
        /// Uses the same envelope as _Gerar_Xml_Consulta_NSU but with consNSU/NSU, which asks for
        /// exactly one document instead of those after it.
        /// </summary>
        private void _Gerar_Xml_Consulta_NSU_Especifico(string sPasta_Envio, string sCNPJ, string sCUF_Autor, int NSU)
        {
            XmlWriterSettings objSettings = _Settings_Xml();

            string sCaminho_Arquivo = sPasta_Envio + sCNPJ + "-con-dist-dfecte.xml";
            using (XmlWriter objWriter = XmlWriter.Create(sCaminho_Arquivo, objSettings))
            {
                objWriter.WriteStartDocument();

                objWriter.WriteStartElement("distDFeInt", cNamespace_CTe);
                objWriter.WriteAttributeString("versao", "1.00");

                objWriter.WriteElementString("tpAmb", cTpAmb_Producao);
                objWriter.WriteElementString("cUFAutor", sCUF_Autor);
                objWriter.WriteElementString("CNPJ", sCNPJ);

                objWriter.WriteStartElement("consNSU");
                objWriter.WriteElementString("NSU", NSU.ToString("000000000000000"));
                objWriter.WriteEndElement();

                objWriter.WriteEndDocument();
                objWriter.Flush();
            }
        }

        /// <summary>
        /// UTF-8 without a byte-order mark, one element per line with no indentation, and the XML
        /// declaration kept.
        /// </summary>
        private XmlWriterSettings _Settings_Xml()
        {
            return new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                IndentChars = "",
                OmitXmlDeclaration = false
            };
        }

        private void _Aguardar_Arquivo(string sCaminho_Completo)
        {
            // Polls once per second at most cTimeout_Espera_Arquivo_Segundos times, leaving as
            // soon as the file exists.
            for (int i = 0; !File.Exists(sCaminho_Completo) && i < cTimeout_Espera_Arquivo_Segundos; i++)
            {
                Thread.Sleep(1000);
            }

            // Throwing here aborts the whole query before anything from this reply is read or
            // saved.
            if (!File.Exists(sCaminho_Completo))
            {
                throw new TimeoutException(
                    $@"O UniNFe não respondeu a consulta de distribuição de CT-e em {cTimeout_Espera_Arquivo_Segundos} segundos " +
                    $@"(arquivo esperado: ""{sCaminho_Completo}""). Verifique se o UniNFe está em execução e monitorando esta pasta.");
            }
        }

        /// <summary>
        /// Lê o "ultNSU" e o "maxNSU" do arquivo de retorno.
        /// </summary>
        private bool _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(string sPasta_Retorno, string sCNPJ, ref int Ultimo_NSU, ref int Maximo_NSU)
        {
            // Same fixed reply file that _Ler_Retorno_Descompactar has just processed.
            string sCaminho_Arquivo = sPasta_Retorno + sCNPJ + "-dist-dfecte.xml";

            // Sleeps 2 s before polling even when the file already exists.
            Thread.Sleep(2000);
            _Aguardar_Arquivo(sCaminho_Arquivo);

            DataSet objDataSet = new DataSet();
            objDataSet.ReadXml(sCaminho_Arquivo, XmlReadMode.Auto);

            // Values come from the first table; if it has several rows, the last row's values win.
            // The method returns true whenever it does not throw.
            foreach (DataRow dr in objDataSet.Tables[0].Rows)
            {
                Ultimo_NSU = Convert.ToInt32(dr["ultNSU"]);
                Maximo_NSU = Convert.ToInt32(dr["maxNSU"]);
            }

            return true;
        }

        /// <summary>
        /// Lê o retorno da consulta e grava os resumos, eventos e documentos completos.
        /// </summary>
        private bool _Ler_Retorno_Descompactar(string sCaminho_Base_XML, string sPasta_Retorno, string sCNPJ, clsFilial objFilial)
        {
            // Same fixed reply name that the caller deleted before writing the request, so the
            // wait below only succeeds on a new reply.
            string sCaminho_Arquivo = sPasta_Retorno + sCNPJ + "-dist-dfecte.xml";

            Thread.Sleep(2000);
            _Aguardar_Arquivo(sCaminho_Arquivo);

            DataSet objDataSet = new DataSet();
            objDataSet.ReadXml(sCaminho_Arquivo, XmlReadMode.Auto);

            // A reply with fewer than two tables carries only a status and no document list, and
            // is treated as a rejection.
            if (objDataSet.Tables.Count < 2)
            {
                //Erro de consumo
                string sCodigo_Motivo = objDataSet.Tables[0].Rows[0]["cStat"].ToString();
                string sMotivo = objDataSet.Tables[0].Rows[0]["xMotivo"].ToString();
                clsManifesto_Documentos objManifesto_Aux = new clsManifesto_Documentos(mySessao, myConexao);

                // Codes 137 and 656 record a block for the branch and CT-e before throwing their
                // specific exceptions. Any other status throws ArgumentException with the reply's
                // reason, so this method returns true or throws.
                switch (sCodigo_Motivo)
                {
                    case "137":
                        {
                            objManifesto_Aux.Registrar_Bloqueio(objFilial, eTipo_Documento.CTE);
                            throw new RejeicaoNenhumDocumentoLocalizado_Exception(sMotivo);
                        }

                    case "656":
                        {
                            objManifesto_Aux.Registrar_Bloqueio(objFilial, eTipo_Documento.CTE);
                            throw new RejeicaoConsumoIndevido_Exception(sMotivo);
                        }

                    default:
                        {
                            throw new ArgumentException(sMotivo);
                        }
                }
            }

            // The third table holds the document entries. Column 0 is read as the NSU and column 2
            // as Base64 text of gzip-compressed XML.
            foreach (DataRow dr_xml in objDataSet.Tables[2].Rows)
            {
                string sNSU = dr_xml[0].ToString();
                byte[] byt_gzip_Descompactado = GZip.Decompress(Convert.FromBase64String(dr_xml[2].ToString()));
                string sXML_Retorno_Descompactado = Encoding.UTF8.GetString(byt_gzip_Descompactado);

                DataSet objDataSetSefaz = new DataSet();
                objDataSetSefaz.ReadXml(new StringReader(sXML_Retorno_Descompactado), XmlReadMode.Auto);

                // The first table's name, which is the root element of the unpacked XML, picks the
                // record type. Entries with any other root are skipped without being saved.
                string sTabela = objDataSetSefaz.Tables[0].TableName;
                switch (sTabela)
                {
                    //resumo de um documento fiscal localizado pelo interesse do destinatário
                    case "resCTe":
                        {
                            DataRow drXML_Nota = objDataSetSefaz.Tables[0].Rows[0];
                            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);

                            objManifesto.Tipo_Documento = eTipo_Documento.CTE;
                            objManifesto.Filial_ID = objFilial.ID;
                            objManifesto.Chave_Acesso = drXML_Nota["chCTe"].ToString();
                            // Characters 26 to 34 of the 44-digit access key hold the document
                            // number, so Substring(25, 9) extracts it.
                            objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                            // Type 1 marks a document record; event rows below use type 2.
                            objManifesto.Tipo_Registro = "1";
                            objManifesto.Nome = drXML_Nota["xNome"].ToString();
                            objManifesto.Data_Emissao = Convert.ToDateTime(drXML_Nota["dhEmi"]);
                            objManifesto.Data_Recebimento = Convert.ToDateTime(drXML_Nota["dhRecbto"]);
                            // Registration time comes from the database server, not the local
                            // clock.
                            objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                            // Swapping the dot for a comma lets Convert.ToDecimal parse under a
                            // comma-decimal culture; for example, 1500.75 is read as 1500,75.
                            objManifesto.Valor_NF = Convert.ToDecimal(drXML_Nota["vCT"].ToString().Replace('.', ','));

                            objManifesto.NSU = sNSU;
                            objManifesto.IE = drXML_Nota.Table.Columns.Contains("IE") ? drXML_Nota["IE"].ToString() : string.Empty;
                            // Reading a missing column throws, so a summary without CNPJ falls
                            // back to CPF.
                            try
                            {
                                objManifesto.CNPJ = drXML_Nota["CNPJ"].ToString();
                            }
                            catch
                            {
                                objManifesto.CNPJ = drXML_Nota["CPF"].ToString();
                            }
                            objManifesto.Protocolo = drXML_Nota["nProt"].ToString();
                            objManifesto.Situacao_NFE = drXML_Nota.Table.Columns.Contains("cSitCTe") ? drXML_Nota["cSitCTe"].ToString() : string.Empty;
                            objManifesto.Salvar();
                        }
                        continue;

                    //Eventos
                    case "procEventoCTe":
                    case "resEvento":
                    case "retEnvEvento":
                        {
                            // For procEventoCTe the event fields are read from the third table;
                            // resEvento and retEnvEvento keep them in the first.
                            DataTable dtEventos = (sTabela == "procEventoCTe" ? objDataSetSefaz.Tables[2] : objDataSetSefaz.Tables[0]);

                            foreach (DataRow drXML_Nota in dtEventos.Rows)
                            {
                                //No "procEventoCTe" só interessa o "infEvento" de Id 1.
                                if (sTabela == "procEventoCTe" && drXML_Nota.Table.Columns.Contains("infEvento_Id")
                                    && drXML_Nota["infEvento_Id"].ToString() != "1")
                                {
                                    continue;
                                }

                                clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);

                                objManifesto.Tipo_Documento = eTipo_Documento.CTE;
                                objManifesto.Filial_ID = objFilial.ID;
                                // Event entries may carry the key as chCTe or chNFe.
                                objManifesto.Chave_Acesso = (drXML_Nota.Table.Columns.Contains("chCTe")
                                    ? drXML_Nota["chCTe"].ToString() : drXML_Nota["chNFe"].ToString());
                                objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                                objManifesto.Tipo_Registro = "2";
                                objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                                objManifesto.Tipo_Evento = drXML_Nota["tpEvento"].ToString();
                                objManifesto.Numero_Sequencial_Evento = drXML_Nota["nSeqEvento"].ToString();

                                objManifesto.NSU = sNSU;
                                objManifesto.Codigo_Orgao = drXML_Nota["cOrgao"].ToString();
                                objManifesto.Protocolo = drXML_Nota["nProt"].ToString();
                                // If neither CNPJ nor CPF exists, CNPJ is left unset and the event
                                // is still saved.
                                try
                                {
                                    objManifesto.CNPJ = drXML_Nota["CNPJ"].ToString();
                                }
                                catch
                                {
                                    //O resumo de um evento pode trazer o CPF no lugar do CNPJ.
                                    try
                                    {
                                        objManifesto.CNPJ = drXML_Nota["CPF"].ToString();
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Uses the event description when present, otherwise the status
                                // reason.
                                objManifesto.Nome_Evento = (drXML_Nota.Table.Columns.Contains("xEvento")
                                    ? drXML_Nota["xEvento"].ToString() : drXML_Nota["xMotivo"].ToString());
                                objManifesto.Salvar();
                                // Only the first row that passes the filter is saved; later rows
                                // of the same entry are ignored.
                                break;
                            }
                            continue;
                        }

                    //Documento completo
                    case "cteProc":
                        {
                            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);

                            objManifesto.Tipo_Documento = eTipo_Documento.CTE;
                            objManifesto.Filial_ID = objFilial.ID;
                            // The key is read from the id column of the third table and passed
                            // through Documentos.Limpar_Chave_Acesso.
                            objManifesto.Chave_Acesso = Documentos.Limpar_Chave_Acesso(
                                    objDataSetSefaz.Tables[2].Rows[0]["id"].ToString());
                            objManifesto.Numero_NF = objManifesto.Chave_Acesso.Substring(25, 9);
                            // The XML is stored before the existence check, so both branches below
                            // can use the returned path.
                            string sCaminho_XML = Manifesto_Documentos_Repositorio.Guardar_XML(mySessao, myConexao, sCaminho_Base_XML,
                                Manifesto_Documentos_Repositorio.Texto_UTF8(byt_gzip_Descompactado),
                                objFilial.ID, eTipo_Documento.CTE, sNSU);

                            // When Carregar_Chave_Acesso("1") returns false, a new record is
                            // filled from ide, emit, vPrest and infProt. Each of these tables is
                            // read only if it exists.
                            if (!objManifesto.Carregar_Chave_Acesso("1"))
                            {
                                objManifesto.Tipo_Registro = "1";
                                objManifesto.NSU = sNSU;

                                if (objDataSetSefaz.Tables.Contains("ide"))
                                {
                                    foreach (DataRow drXML_Nota in objDataSetSefaz.Tables["ide"].Rows)
                                    {
                                        // If a table has several rows, the last one wins here and
                                        // in the blocks below.
                                        objManifesto.Data_Emissao = Convert.ToDateTime(drXML_Nota["dhEmi"]);
                                    }
                                }

                                if (objDataSetSefaz.Tables.Contains("emit"))
                                {
                                    foreach (DataRow drXML_Nota in objDataSetSefaz.Tables["emit"].Rows)
                                    {
                                        try
                                        {
                                            objManifesto.CNPJ = drXML_Nota["CNPJ"].ToString();
                                        }
                                        catch
                                        {
                                            objManifesto.CNPJ = drXML_Nota["CPF"].ToString();
                                        }
                                        objManifesto.Nome = drXML_Nota["xNome"].ToString();
                                        objManifesto.IE = drXML_Nota.Table.Columns.Contains("IE") ? drXML_Nota["IE"].ToString() : string.Empty;
                                    }
                                }

                                if (objDataSetSefaz.Tables.Contains("vPrest"))
                                {
                                    foreach (DataRow drXML_Nota in objDataSetSefaz.Tables["vPrest"].Rows)
                                    {
                                        objManifesto.Valor_NF = Convert.ToDecimal(drXML_Nota["vTPrest"].ToString().Replace('.', ','));
                                    }
                                }

                                if (objDataSetSefaz.Tables.Contains("infProt"))
                                {
                                    foreach (DataRow drXML_Nota in objDataSetSefaz.Tables["infProt"].Rows)
                                    {
                                        objManifesto.Protocolo = drXML_Nota["nProt"].ToString();
                                    }
                                }

                                objManifesto.Caminho_XML = sCaminho_XML;
                                objManifesto.Salvar();
                            }
                            else
                            {
                                // The loaded record's emission date is kept aside and written back
                                // on the new row saved below.
                                DateTime dtData_Emissao = objManifesto.Data_Emissao;

                                // The existing record's path is updated only when Guardar_XML
                                // returned a non-blank path.
                                if (!string.IsNullOrWhiteSpace(sCaminho_XML))
                                {
                                    objManifesto.Caminho_XML = sCaminho_XML;
                                    objManifesto.Atualizar_Caminho_XML();
                                }

                                //Salvar novo registro mas PDF e XML são iguais aos existente,
                                //a idéia é apenas registrar o evento.
                                objManifesto.ID = string.Empty;
                                objManifesto.NSU = sNSU;
                                objManifesto.Tipo_Registro = "2";
                                objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                                objManifesto.Data_Emissao = dtData_Emissao;
                                objManifesto.Salvar();
                            }
                        }
                        continue;
                }
            }

            // Reached only after every entry in the third table has been handled.
            return true;
        }
    }
}
