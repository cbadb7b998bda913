/*
 * Queries the NF-e distribution service for a branch through UniNFe and records each summary,
 * event and full NF-e it returns. _Verificar writes a request with schManifesto_Destinatario.
 * _Ler_Retorno_Descompactar then waits for the -dist-dfe.xml reply, loads it into a DataSet,
 * unzips each document and saves manifest records, writing full NF-e files under the repository
 * folder. Without a specific NSU, the first reply's ultNSU and maxNSU drive further requests,
 * counted at 50 NSUs each, until the last NSU reaches the maximum or stops moving. Rejections 137
 * and 656 record a block for the branch and throw.
 */
using System;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Global;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using BriveVan.Objetos.Fiscal;
using System.Text;
using CALTARIX;
using System.Xml.Schema;
using CALTARIX.NFe.Schemas.Std.Manifesto;
using CALTARIX.Exceptions.DFe;

namespace BriveVan.Negocios.DFe.Manifesto
{
    public class Manifesto_Documentos_NFe
    {
        private clsSessao mySessao;
        private ConexaoSqlClient myConexao;

        // Tempo máximo de espera (em segundos) pela resposta do UniNFe após gerar o XML de consulta.
        private const int cTimeout_Espera_Arquivo_Segundos = 30;

        public Manifesto_Documentos_NFe(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }

        /// <summary>
        /// Normal run: continues from the last NSU stored for the branch.
        /// </summary>
        public void Verificar(clsFilial objFilial)
        {
            _Verificar(objFilial, 0);
        }

        /// <summary>
        /// Any value above 0 fetches only that NSU, with no paging; 0 or less behaves like the
        /// one-argument overload.
        /// </summary>
        public void Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            _Verificar(objFilial, NSU_Especifico);
        }

        private void _Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            string sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial).Valor;
            string sCNPJ_Autor = objFilial.CNPJ;
            // Request and reply use the Envio and Retorno folders directly under the UniNFe base
            // path, which is concatenated as is and so must end with a backslash.
            string sPasta_Envio = sPath + @"Envio\";
            string sPasta_Retorno = sPath + @"Retorno\";
            string sArquivo_Retorno = sPasta_Retorno + sCNPJ_Autor + "-dist-dfe.xml";
            // Repositório de destino dos XML de NF-e de terceiros baixados da SEFAZ.
            string sPasta_Transferencia = clsParametro.Pegar(myConexao, "ERP_FSCL_XML_NFE_REPOS_PATH", objFilial).Valor;
            // Stops before any request if the repository parameter is blank or the folder cannot
            // be created.
            _Validar_Pasta_Repositorio(sPasta_Transferencia, "ERP_FSCL_XML_NFE_REPOS_PATH");
            // Deletes any earlier reply so the first wait cannot read a stale file.
            System.IO.File.Delete(sArquivo_Retorno);

            schManifesto_Destinatario objManifesto_Destinatario = new schManifesto_Destinatario(sPasta_Envio, sCNPJ_Autor, _Pegar_cUF_Autor(objFilial));
            clsManifesto_Documentos objManifesto = new clsManifesto_Documentos(mySessao, myConexao);
            // Convert.ToInt32 is used here, so the stored last NSU must fit in a 32-bit integer.
            int iUltimo_NSU = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID, global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFe));

            if (NSU_Especifico > 0)
            {
                // The specific-NSU path saves whatever that one reply holds and returns without
                // reading ultNSU or maxNSU.
                objManifesto_Destinatario.Gerar_Xml_Envio_De_Consulta_NSU_Especifico(NSU_Especifico);
                _Ler_Retorno_Descompactar(sPasta_Transferencia, sPasta_Retorno, sCNPJ_Autor, objFilial);
                return;
            }

            objManifesto_Destinatario.Gerar_Xml_Envio_De_Consulta_NSU(iUltimo_NSU);
            if (!_Ler_Retorno_Descompactar(sPasta_Transferencia, sPasta_Retorno, sCNPJ_Autor, objFilial))
            {
                return;
            }

            int iUltimo_NSU_Numero = 0;
            int iMaxNSU_Numero = 0;
            // The first reply is read twice: once for its documents and once for the ultNSU and
            // maxNSU counters.
            _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(sPasta_Retorno, sCNPJ_Autor, ref iUltimo_NSU_Numero, ref iMaxNSU_Numero);

            // Example: with ultNSU 120 and maxNSU 275, the difference 155 / 50 = 3.1 rounds up to
            // 4 iterations. If ultNSU already equals maxNSU, the count is 0 and the loop does not
            // run.
            decimal dLoops = Math.Ceiling((decimal)((decimal)iMaxNSU_Numero - (decimal)iUltimo_NSU_Numero) / (decimal)50);
            for (int j = 0; j < dLoops; j++)
            {
                // Stops early once caught up; this can happen before the computed count runs out,
                // because maxNSU is read again on every page.
                if (iUltimo_NSU_Numero >= iMaxNSU_Numero)
                {
                    break;
                }

                // Each page deletes the old reply before requesting from the current ultNSU.
                System.IO.File.Delete(sArquivo_Retorno);
                objManifesto_Destinatario.Gerar_Xml_Envio_De_Consulta_NSU(iUltimo_NSU_Numero);
                if (!_Ler_Retorno_Descompactar(sPasta_Transferencia, sPasta_Retorno, sCNPJ_Autor, objFilial))
                {
                    break;
                }

                int iUltimo_NSU_Anterior = iUltimo_NSU_Numero;
                _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(sPasta_Retorno, sCNPJ_Autor, ref iUltimo_NSU_Numero, ref iMaxNSU_Numero);

                // A page that leaves ultNSU unchanged ends the run, so the same request is not
                // sent again.
                if (iUltimo_NSU_Numero == iUltimo_NSU_Anterior)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the IBGE code of the branch's state, or an empty string if any link of the
        /// address chain is null.
        /// </summary>
        private string _Pegar_cUF_Autor(clsFilial objFilial)
        {
            return objFilial?.Endereco?.Cidade?.UF?.Codigo_IBGE ?? string.Empty;
        }

        /// <summary>
        /// Throws a configuration message when the parameter is blank. Otherwise it creates the
        /// folder if needed and wraps any IO failure with the path and parameter name, keeping the
        /// original as the inner exception.
        /// </summary>
        private void _Validar_Pasta_Repositorio(string sPasta, string sNome_Parametro)
        {
            if (string.IsNullOrWhiteSpace(sPasta))
            {
                throw new Exception("O parâmetro [" + sNome_Parametro + "] não está configurado para esta filial. " +
                    "Sem ele não há onde gravar os XML de NF-e baixados. Configure o parâmetro e tente novamente.");
            }

            try
            {
                if (!Directory.Exists(sPasta))
                {
                    Directory.CreateDirectory(sPasta);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível acessar a pasta de XML de NF-e configurada em [" + sNome_Parametro + "]: \"" + sPasta + "\". " +
                    "Motivo: " + ex.Message + ". Corrija o parâmetro (ou o acesso à pasta) e tente novamente.", ex);
            }
        }

        /// <summary>
        /// Checks once per second; after 30 sleeps the next miss breaks without sleeping. If the
        /// file is still absent it throws TimeoutException, so callers only continue with an
        /// existing reply.
        /// </summary>
        private void _Aguardar_Arquivo(string sCaminho_Completo)
        {
            int iAguardar = 0;
            while (!File.Exists(sCaminho_Completo))
            {
                iAguardar++;
                if (iAguardar > cTimeout_Espera_Arquivo_Segundos)
                {
                    break;
                }

                System.Threading.Thread.Sleep(1000);
            }

            if (!File.Exists(sCaminho_Completo))
            {
                throw new TimeoutException("O UniNFe não respondeu a consulta de distribuição de NF-e em " + cTimeout_Espera_Arquivo_Segundos +
                    " segundos (arquivo esperado: \"" + sCaminho_Completo + "\"). Verifique se o UniNFe está em execução e monitorando esta pasta.");
            }
        }

        /// <summary>
        /// Sleeps 2 s, waits for the reply and copies ultNSU and maxNSU from the rows of the first
        /// DataSet table. With several rows the last one wins; with none, the ref values stay as
        /// passed in. It returns true whenever it does not throw.
        /// </summary>
        private bool _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(string sPasta_Retorno, string sCNPJ, ref int Ultimo_NSU, ref int Maximo_NSU)
        {
            string sArquivo = sPasta_Retorno + sCNPJ + "-dist-dfe.xml";

            System.Threading.Thread.Sleep(2000);
            _Aguardar_Arquivo(sArquivo);

            DataSet dsRetorno = new DataSet();
            dsRetorno.ReadXml(sArquivo, XmlReadMode.Auto);

            foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
            {
                Ultimo_NSU = Convert.ToInt32(drLinha["ultNSU"]);
                Maximo_NSU = Convert.ToInt32(drLinha["maxNSU"]);
            }

            return true;
        }

        /// <summary>
        /// Processes one reply. A reply with fewer than two tables is a rejection; otherwise each
        /// row of the third table is one zipped document, saved according to its kind. It returns
        /// true whenever it does not throw.
        /// </summary>
        private bool _Ler_Retorno_Descompactar(string sPasta_Transferencia, string sPasta_Retorno, string sCNPJ, clsFilial objFilial)
        {
            string sArquivo = sPasta_Retorno + sCNPJ + "-dist-dfe.xml";

            System.Threading.Thread.Sleep(2000);
            _Aguardar_Arquivo(sArquivo);

            DataSet dsRetorno = new DataSet();
            dsRetorno.ReadXml(sArquivo, XmlReadMode.Auto);

            clsManifesto_Documentos objManifesto_Documentos = new clsManifesto_Documentos(mySessao, myConexao);
            objManifesto_Documentos.Tipo_Documento = global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFe;
            objManifesto_Documentos.Filial_ID = objFilial.ID;

            // cStat 137 (no document found) and 656 (excessive use) record a block for the branch
            // and throw distinct exception types. Any other code throws ArgumentException with
            // xMotivo and records no block.
            if (dsRetorno.Tables.Count < 2)
            {
                //Erro
                string sRejeicao = dsRetorno.Tables[0].Rows[0]["cStat"].ToString();
                string sRejeicao_Descricao = dsRetorno.Tables[0].Rows[0]["xMotivo"].ToString();

                if (sRejeicao == "137")
                {
                    objManifesto_Documentos.Registrar_Bloqueio(objFilial, global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFe);
                    // Manifesto_Documentos_Verificacao does not log this exception type, but it
                    // still reaches the caller as an exception.
                    throw new RejeicaoNenhumDocumentoLocalizado_Exception(sRejeicao_Descricao);
                }
                else if (sRejeicao == "656")
                {
                    objManifesto_Documentos.Registrar_Bloqueio(objFilial, global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFe);
                    throw new RejeicaoConsumoIndevido_Exception(sRejeicao_Descricao);
                }
                else
                {
                    throw new ArgumentException(sRejeicao_Descricao);
                }
            }

            // Column 0 holds the NSU and column 2 the base64 gzip payload. The payload is
            // decompressed and decoded as UTF-8, and the name of the first table in the parsed
            // DataSet selects how the document is handled.
            foreach (DataRow linha in dsRetorno.Tables[2].Rows)
            {
                string NSU = linha[0].ToString();
                byte[] GZXml = Convert.FromBase64String(linha[2].ToString());
                byte[] xmlret = CALTARIX.Funcoes.GZip.Decompress(GZXml);
                string sXml = System.Text.Encoding.UTF8.GetString(xmlret);

                DataSet dsXml = new DataSet();
                dsXml.ReadXml(new StringReader(sXml), XmlReadMode.Auto);

                string sTabela = dsXml.Tables[0].TableName;
                if (sTabela == "resNFe")
                {
                    // An NF-e summary, saved as type 1 with issuer, dates, value, protocol, status
                    // and note type.
                    DataRow linhaXml = dsXml.Tables[0].Rows[0];

                    objManifesto_Documentos = new clsManifesto_Documentos(mySessao, myConexao);
                    objManifesto_Documentos.Tipo_Documento = global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFe;
                    objManifesto_Documentos.Filial_ID = objFilial.ID;

                    objManifesto_Documentos.Chave_Acesso = linhaXml["chNFe"].ToString();
                    // The note number is the nine digits at offset 25 of the 44-digit access key,
                    // after the state, year-month, CNPJ, model and series.
                    objManifesto_Documentos.Numero_NF = objManifesto_Documentos.Chave_Acesso.Substring(25, 9);
                    objManifesto_Documentos.Tipo_Registro = "1";
                    objManifesto_Documentos.Nome = linhaXml["xNome"].ToString();
                    objManifesto_Documentos.Data_Emissao = Convert.ToDateTime(linhaXml["dhEmi"]);
                    objManifesto_Documentos.Data_Recebimento = Convert.ToDateTime(linhaXml["dhRecbto"]);
                    objManifesto_Documentos.Data_Registro = myConexao.Pegar_Data_Servidor();
                    // Parsed with invariant culture, so a dot is the decimal separator.
                    objManifesto_Documentos.Valor_NF = Convert.ToDecimal(linhaXml["vNF"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    objManifesto_Documentos.NSU = NSU;
                    objManifesto_Documentos.IE = linhaXml["IE"].ToString();
                    // DataRow throws when the column does not exist, so a summary without CNPJ
                    // falls back to CPF.
                    try
                    {
                        objManifesto_Documentos.CNPJ = linhaXml["CNPJ"].ToString();
                    }
                    catch
                    {
                        objManifesto_Documentos.CNPJ = linhaXml["CPF"].ToString();
                    }
                    objManifesto_Documentos.Protocolo = linhaXml["nProt"].ToString();
                    objManifesto_Documentos.Situacao_NFE = linhaXml["cSitNFe"].ToString();
                    objManifesto_Documentos.Tipo_NF = linhaXml["tpNF"].ToString();
                    objManifesto_Documentos.Salvar();
                }
                else if (sTabela == "procEventoNFe" || sTabela == "resEvento" || sTabela == "retEnvEvento")
                {
                    // procEventoNFe carries the event rows in its third table; the other roots
                    // carry them in the first table.
                    foreach (DataRow linhaXml in (sTabela == "procEventoNFe" ? dsXml.Tables[2].Rows : dsXml.Tables[0].Rows))
                    {
                        // For procEventoNFe, only rows whose infEvento_Id column is "1" are used.
                        if (sTabela == "procEventoNFe" && linhaXml["infEvento_Id"].ToString() != "1")
                        {
                            continue;
                        }

                        objManifesto_Documentos = new clsManifesto_Documentos(mySessao, myConexao);
                        objManifesto_Documentos.Tipo_Documento = global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFe;
                        objManifesto_Documentos.Filial_ID = objFilial.ID;
                        objManifesto_Documentos.Chave_Acesso = linhaXml["chNFe"].ToString();
                        objManifesto_Documentos.Numero_NF = objManifesto_Documentos.Chave_Acesso.Substring(25, 9);
                        objManifesto_Documentos.Tipo_Registro = "2";
                        objManifesto_Documentos.Data_Registro = myConexao.Pegar_Data_Servidor();
                        objManifesto_Documentos.Tipo_Evento = linhaXml["tpEvento"].ToString();
                        objManifesto_Documentos.Numero_Sequencial_Evento = linhaXml["nSeqEvento"].ToString();
                        objManifesto_Documentos.NSU = NSU;
                        objManifesto_Documentos.Codigo_Orgao = linhaXml["cOrgao"].ToString();
                        objManifesto_Documentos.Protocolo = linhaXml["nProt"].ToString();
                        // The issuer falls back from CNPJ to CPF to CNPJDest, each tried only when
                        // the previous column is missing.
                        try
                        {
                            objManifesto_Documentos.CNPJ = linhaXml["CNPJ"].ToString();
                        }
                        catch
                        {
                            try
                            {
                                objManifesto_Documentos.CNPJ = linhaXml["CPF"].ToString();
                            }
                            catch
                            {
                                objManifesto_Documentos.CNPJ = linhaXml["CNPJDest"].ToString();
                            }
                        }
                        // The event name comes from xEvento when that column exists, otherwise
                        // from xMotivo.
                        objManifesto_Documentos.Nome_Evento = (linhaXml.Table.Columns.Contains("xEvento") ? linhaXml["xEvento"].ToString() : linhaXml["xMotivo"].ToString());
                        objManifesto_Documentos.Salvar();

                        // Only the first qualifying row of each document is saved.
                        break;
                    }
                }
                else if (sTabela == "nfeProc")
                {
                    objManifesto_Documentos = new clsManifesto_Documentos(mySessao, myConexao);
                    objManifesto_Documentos.Tipo_Documento = global::BriveVan.Objetos.Fiscal.Manifesto_Documentos.eTipo_Documento.NFe;
                    objManifesto_Documentos.Filial_ID = objFilial.ID;

                    // Full NF-e: the key comes from the id column of the third table, cleaned by
                    // Documentos.Limpar_Chave_Acesso.
                    objManifesto_Documentos.Chave_Acesso = Documentos.Limpar_Chave_Acesso(dsXml.Tables[2].Rows[0]["id"].ToString());
                    objManifesto_Documentos.Numero_NF = objManifesto_Documentos.Chave_Acesso.Substring(25, 9);

                    if (!objManifesto_Documentos.Carregar_Chave_Acesso("1")) // Se não foi encontrada a tag resNFe antes avisando a existência da nota por isso é necessário criar
                    {
                        objManifesto_Documentos.Tipo_Registro = "1";
                        objManifesto_Documentos.NSU = NSU;

                        // Each block takes its fields from the named DataSet table; when a table
                        // has several rows, the last row wins.
                        foreach (DataRow linhaNfe in dsXml.Tables["ide"].Rows)
                        {
                            objManifesto_Documentos.Data_Emissao = Convert.ToDateTime(linhaNfe["dhEmi"]);
                            objManifesto_Documentos.Tipo_NF = linhaNfe["tpNF"].ToString();
                        }
                        foreach (DataRow linhaNfe in dsXml.Tables["emit"].Rows)
                        {
                            try
                            {
                                objManifesto_Documentos.CNPJ = linhaNfe["CNPJ"].ToString();
                            }
                            catch
                            {
                                objManifesto_Documentos.CNPJ = linhaNfe["CPF"].ToString();
                            }
                            objManifesto_Documentos.Nome = linhaNfe["xNome"].ToString();
                            objManifesto_Documentos.IE = linhaNfe["IE"].ToString();
                        }
                        foreach (DataRow linhaNfe in dsXml.Tables["ICMSTot"].Rows)
                        {
                            objManifesto_Documentos.Valor_NF = Convert.ToDecimal(linhaNfe["vNF"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        foreach (DataRow linhaNfe in dsXml.Tables["infProt"].Rows)
                        {
                            objManifesto_Documentos.Protocolo = linhaNfe["nProt"].ToString();
                        }
                        // The stored path follows the same year/month/key rule that
                        // _Gravar_XML_Disco uses below, so the record and the file agree.
                        objManifesto_Documentos.Caminho_XML = _Montar_Caminho_XML(sPasta_Transferencia, objManifesto_Documentos.Data_Emissao, objManifesto_Documentos.Chave_Acesso);
                        objManifesto_Documentos.Salvar();
                    }
                    else
                    {
                        // Se já baixou o resumo a NF-e e depois é baixado o XML completo então não insere novamente o registro.
                        // Apenas atualiza o campo de Caminho_XML pois no processamento do resumo o XML completo não estava disponível ainda!
                        DateTime dtData_Emissao = objManifesto_Documentos.Data_Emissao;
                        string sChave_Acesso = objManifesto_Documentos.Chave_Acesso;
                        objManifesto_Documentos.Caminho_XML = _Montar_Caminho_XML(sPasta_Transferencia, dtData_Emissao, sChave_Acesso);
                        objManifesto_Documentos.Atualizar_Caminho_XML();

                        // Insere também um registro de evento para o XML completo recebido.
                        objManifesto_Documentos.ID = string.Empty;
                        objManifesto_Documentos.NSU = NSU;
                        objManifesto_Documentos.Tipo_Registro = "2";
                        objManifesto_Documentos.Data_Registro = myConexao.Pegar_Data_Servidor();
                        objManifesto_Documentos.Data_Emissao = dtData_Emissao;
                        objManifesto_Documentos.Salvar();
                    }

                    // The decompressed bytes are written as received, after the record is saved,
                    // whichever branch ran.
                    _Gravar_XML_Disco(sPasta_Transferencia, objManifesto_Documentos.Chave_Acesso, objManifesto_Documentos.Data_Emissao, xmlret);
                }
            }

            return true;
        }

        /// <summary>
        /// Builds base + yyyy\MM\ + key + -nfe.xml from the issue date; the base is concatenated
        /// directly, so it must end with a backslash.
        /// </summary>
        private string _Montar_Caminho_XML(string sPasta_Transferencia, DateTime dtData_Emissao, string sChave_Acesso)
        {
            return sPasta_Transferencia + dtData_Emissao.ToString("yyyy") + @"\" +
                                          dtData_Emissao.ToString("MM") + @"\" + sChave_Acesso + "-nfe.xml";
        }

        /// <summary>
        /// Creates the year and month folders as needed; File.WriteAllBytes overwrites any existing
        /// file with the same key.
        /// </summary>
        private void _Gravar_XML_Disco(string sPasta_Transferencia, string sChave_Acesso, DateTime dtData_Emissao, byte[] xmlret)
        {
            string sAno = dtData_Emissao.ToString("yyyy") + @"\";
            string sMes = dtData_Emissao.ToString("MM") + @"\";

            if (!Directory.Exists(sPasta_Transferencia + sAno + sMes))
            {
                Directory.CreateDirectory(sPasta_Transferencia + sAno + sMes);
            }

            System.IO.File.WriteAllBytes(sPasta_Transferencia + sAno + sMes + sChave_Acesso + "-nfe.xml", xmlret);
        }
    }
}
