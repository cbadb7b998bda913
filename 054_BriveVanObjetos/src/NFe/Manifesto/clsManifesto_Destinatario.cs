/*
 * Runs the recipient-side NF-e manifest workflow through Envio and Retorno folders configured per
 * branch. Requests are written into Envio by schManifesto_Destinatario; each reader then polls
 * Retorno for the matching reply, parses it with DataSet.ReadXml and saves clsManifesto records.
 * Verificar pages through distribution replies by NSU, decompressing each document and writing
 * full NF-e XML into a year/month tree. Envio_Manifestacao sends events, Retorno_Evento reads
 * their replies, and the two Enviar_Eventos methods chain both for notes picked by stored
 * procedures.
 */
#region Referencias
using System;
using System.IO;
using System.Data;
using System.Threading;

using EVRANO;
using EVRANO.Funcoes;
using EVRANO.Funcoes.Identificadores;
using EVRANO.Funcoes.Seriais;

using CALTARIX.Std;
using CALTARIX.NFe;
using CALTARIX.NFe.Schemas;
using CALTARIX.NFSe.Schemas;

using CALTARIX.Exceptions;
using CALTARIX.Exceptions.DFe;
#endregion

namespace BriveVan.Objetos.NFe.Manifesto
{
    using Manifesto = CALTARIX.NFe.Schemas.Manifesto;

    public class clsManifesto_Destinatario
    {
        #region Variaveis
        private clsSessao mySessao;
        private ConexaoSqlClient myConexao;
        private string myString_Conexao = string.Empty;

        /// <summary>
        /// Rebuilt by each request method, so the latest Verificar or Envio_Manifestacao call
        /// decides its folder and CNPJ.
        /// </summary>
        private Manifesto.schManifesto_Destinatario objschManisfesto;
        #endregion

        #region Construtores    
        /// <summary>
        /// Opens its own connection from the string; the other constructor reuses the caller's
        /// connection and leaves myString_Conexao empty.
        /// </summary>
        public clsManifesto_Destinatario(clsSessao objSessao, string sString_Conexao)
        {
            this.mySessao = objSessao;

            this.myString_Conexao = sString_Conexao;
            this.myConexao = new ConexaoSqlClient(sString_Conexao);
        }

        public clsManifesto_Destinatario(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            this.mySessao = objSessao;

            this.myConexao = objConexao;
        }
        #endregion

        #region Métodos NFE2

        /// <summary>
        /// Metódo que verifica as notas fiscais associadas ao fornecedor. Gerado o XML de envio para a 
        /// consulta das notas fiscais associadas, depois do envio e a resposta é percorrido os retornos
        /// e inserido em um XML.
        /// Este XML é colocado na pasta com suas respectivas datas para poder importar depois no ERP Fiscal.
        /// </summary>
        /// <param name="objFilial"></param>
        public void Verificar(clsFilial objFilial)
        {
            _Verificar(objFilial, 0);
        }

        /// <summary>
        /// Metódo que verifica a nota fiscal associadas ao fornecedor. Gerado o XML de envio para a 
        /// consulta da nota fiscal associada, depois do envio e a resposta é percorrido os retornos
        /// e inserido em um XML.
        /// Este XML é colocado na pasta com suas respectivas datas para poder importar depois no ERP Fiscal.
        /// </summary>
        /// <param name="objFilial"></param>
        public void Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            _Verificar(objFilial, NSU_Especifico);
        }

        /// <summary>
        /// With NSU_Especifico above zero it asks for that one document and reads one reply. With
        /// zero or less it starts from the last stored NSU and keeps asking in blocks of 50 until
        /// the reported maximum is passed, a reply times out or a rejection is thrown.
        /// </summary>
        private void _Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            string Pasta_Raiz_Unife = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
            string CNPJ = objFilial.CNPJ;

            // Paths are joined by plain concatenation, so NFE_UNINFE_PATH must end with a
            // backslash for Envio and Retorno to fall inside it.
            string Pasta_Envio = Pasta_Raiz_Unife + @"Envio\";
            string Pasta_Retorno_Unife = Pasta_Raiz_Unife + @"Retorno\";

            string Arquivo_Retorno_XML_Distribuicao = Pasta_Raiz_Unife + @"Retorno\" + CNPJ + "-dist-dfe.xml";

            string Pasta_Transferência = clsParametro.Pegar(myConexao, "ERP_FSCL_XML_NFE_REPOS_PATH", objFilial, "").Valor;

            // Removing the previous reply first means the wait in _Ler_Retorno_Descompactar can
            // only succeed on a file written for this request; File.Delete does nothing when the
            // file is absent.
            System.IO.File.Delete(Arquivo_Retorno_XML_Distribuicao);

            objschManisfesto = new Manifesto.schManifesto_Destinatario(Pasta_Envio, CNPJ);

            clsManifesto objManifesto = new clsManifesto(mySessao, myConexao);

            //Busca o útimo NSU,
            int NSU = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID));

            // This request is written from the last stored NSU only when no specific NSU is asked for.
            if (NSU_Especifico <= 0)
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU(NSU);

            if (NSU_Especifico > 0)
            {
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU_Especifico(NSU_Especifico);

                _Ler_Retorno_Descompactar(Pasta_Transferência, Pasta_Retorno_Unife, CNPJ, this.myConexao, this.mySessao, objFilial);
            }
            else
            {
                // A timeout or missing reply ends the run quietly; rejections from the service
                // come out as exceptions instead.
                if (!_Ler_Retorno_Descompactar(Pasta_Transferência, Pasta_Retorno_Unife, CNPJ, this.myConexao, this.mySessao, objFilial))
                    return;

                int i_Ultimo_NSU_Encontrado = 0;
                int i_Maximo_NSU_Encontrado = 0;

                // Its bool result is not checked; if the file cannot be read both values stay 0
                // and the loop below runs zero times.
                _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(Pasta_Retorno_Unife, CNPJ, ref i_Ultimo_NSU_Encontrado, ref i_Maximo_NSU_Encontrado);

                // Number of further 50-NSU requests. Example: ultNSU 100 and maxNSU 230 give
                // ceil(130 / 50.0) = 3, so requests start at 100, 150 and 200.
                double dbx_Quantidade_Consulta = Math.Ceiling((i_Maximo_NSU_Encontrado - i_Ultimo_NSU_Encontrado) / 50.0D);

                for (int i = 0; i < dbx_Quantidade_Consulta; i++)
                {
                    // Stops early once the running start passes the maximum.
                    if (i_Ultimo_NSU_Encontrado > i_Maximo_NSU_Encontrado)
                        return;

                    // Cleared again so the next wait only picks up the new reply.
                    System.IO.File.Delete(Arquivo_Retorno_XML_Distribuicao);

                    objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU(i_Ultimo_NSU_Encontrado);

                    if (!_Ler_Retorno_Descompactar(Pasta_Transferência, Pasta_Retorno_Unife, CNPJ, this.myConexao, this.mySessao, objFilial))
                        return;

                    // Advances by a fixed 50 rather than rereading ultNSU from each reply.
                    i_Ultimo_NSU_Encontrado += 50;
                }
            }
        }

        /// <summary>
        /// Only writes the event request into Envio; the reply is read separately by
        /// Retorno_Evento. The sequence number passed is the literal 1 and the justification goes
        /// through as given.
        /// </summary>
        public void Envio_Manifestacao(clsFilial objFilial, string sChave_Acesso, Manifesto.eTipo_De_Evento Tipo_Evento, string sJustificativa)
        {
            string Pasta_Raiz_Unife = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, "").Valor + @"\Envio\";

            objschManisfesto = new Manifesto.schManifesto_Destinatario(Pasta_Raiz_Unife, objFilial.CNPJ);

            objschManisfesto.Gerar_Xml_Envio_De_Manisfesto(Tipo_Evento, sChave_Acesso, 1, sJustificativa);
        }

        /// <summary>
        /// Waits for the event reply for one access key and saves one record per row of its third
        /// table when the first table is retEnvEvento. Returns false on timeout, a missing file or
        /// a reply with fewer than two tables, and true otherwise, even when nothing was saved.
        /// </summary>
        public bool Retorno_Evento(clsFilial objFilial, string sChave_Acesso, Manifesto.eTipo_De_Evento sTipo_Evento)
        {
            // Gives the outside process time before polling starts; with the loop below the wait
            // is 2 seconds plus up to 31 one-second checks.
            Thread.Sleep(2000);

            string Pasta_Raiz_Unife = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
            string CNPJ = objFilial.CNPJ;

            // The reply name is the key, the six-digit event code and -eve.xml; for
            // CienciaDaOperacao a key K gives K210210-eve.xml.
            string Nome_Evento = sChave_Acesso + _Retorno_Tipo_Evento(sTipo_Evento) + "-eve.xml";
            string Pasta_Retorno_Unife = Pasta_Raiz_Unife + @"\Retorno\";
            string Caminho_Evento = Pasta_Retorno_Unife + @"" + Nome_Evento;

            int i = 0;
            // Polls once a second; after 31 misses i is 31 and the method gives up.
            while (!File.Exists(Caminho_Evento) && i <= 30)
            {
                Thread.Sleep(1000);
                i++;
            }

            if (i >= 30)
                return false;

            // Lists the folder by exact name to get the path to read; an empty list is treated
            // like a timeout.
            string[] Arquivo = Directory.GetFiles(Pasta_Retorno_Unife, Nome_Evento, SearchOption.TopDirectoryOnly);
            if (Arquivo.Length == 0)
                return false;

            DataSet dsRetorno = new DataSet();

            dsRetorno.ReadXml(Arquivo[0], XmlReadMode.Auto);

            clsManifesto objManifesto = new clsManifesto(mySessao, myConexao);

            if (dsRetorno.Tables.Count < 2)
                return false;

            // Table 2 holds the per-event rows, while table 0's name identifies the message, so
            // other reply types save nothing.
            foreach (DataRow dmRetornoManifesto in dsRetorno.Tables[2].Rows)
            {
                if (dsRetorno.Tables[0].TableName == "retEnvEvento")
                {
                    objManifesto = new clsManifesto(mySessao, myConexao);

                    objManifesto.ID_Sessao = mySessao.ID;
                    // Event records use Tipo_Registro 2 with a 15-digit zero NSU; note summaries
                    // and full notes use 1.
                    objManifesto.Tipo_Registro = "2";
                    objManifesto.Data_Evento = DateTime.MinValue;
                    objManifesto.Data_Recebimento = DateTime.MinValue;
                    objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                    objManifesto.Data_Reg_Evento = Convert.ToDateTime(dmRetornoManifesto["dhRegEvento"]);
                    objManifesto.Valor_NF = 0;
                    objManifesto.Numero_Sequencial_Evento = dmRetornoManifesto["nSeqEvento"].ToString();
                    objManifesto.NSU = "000000000000000";
                    objManifesto.Codigo_Orgao = dmRetornoManifesto["cOrgao"].ToString();

                    // Status 999 keeps the requested event type and name and reads no key from the
                    // reply; every other status takes key, type and name from the reply row.
                    if (dmRetornoManifesto["cStat"].ToString() == "999")
                    {
                        objManifesto.Motivo = dmRetornoManifesto["xMotivo"].ToString();
                        objManifesto.Nome_Evento = _Retorno_Tipo_Evento_Nome(sTipo_Evento);
                        objManifesto.Tipo_Evento = _Retorno_Tipo_Evento(sTipo_Evento);
                    }
                    else
                    {
                        objManifesto.Chave_Acesso = dmRetornoManifesto["chNFe"].ToString();
                        // In the 44-digit access key, the nine characters from index 25 are the
                        // note number.
                        objManifesto.Numero_NF = dmRetornoManifesto["chNFe"].ToString().Substring(25, 9);

                        // Only status 135 stores a protocol number.
                        if (dmRetornoManifesto["cStat"].ToString() == "135")
                        {
                            objManifesto.Motivo = dmRetornoManifesto["xMotivo"].ToString();
                            objManifesto.Tipo_Evento = dmRetornoManifesto["tpEvento"].ToString();
                            objManifesto.Nome_Evento = dmRetornoManifesto["xEvento"].ToString();
                            objManifesto.Protocolo = dmRetornoManifesto["nProt"].ToString();
                        }
                        else
                        {
                            objManifesto.Motivo = dmRetornoManifesto["xMotivo"].ToString();
                            objManifesto.Tipo_Evento = dmRetornoManifesto["tpEvento"].ToString();
                            objManifesto.Nome_Evento = dmRetornoManifesto["xEvento"].ToString();

                            //Denegada - Registrar situação da nota fiscal como denegada/inutilizada.
                            if (dmRetornoManifesto["cStat"].ToString() == "650")
                            {
                                // Besides saving the event, status 650 sets the note's situation
                                // to 3 through clsManifesto.
                                objManifesto.Atualizar_Situacao_NFe(dmRetornoManifesto["chNFe"].ToString(), "3");
                            }
                        }
                    }
                    objManifesto.Filial = objFilial;
                    objManifesto.Salvar();
                }
            }

            return true;
        }

        /// <summary>
        /// Metódo para enviar o evento de ciência da operação para a notas fiscais em aberto.
        /// </summary>
        /// <param name="objFilial"></param>
        public void Enviar_Eventos_Ciencia_Operacao(clsFilial objFilial)
        {
            // The procedure returns notes for every branch; only rows whose manif_site equals this
            // branch's ID are sent.
            DataTable dtEnvios = Consulta_Notas_Sem_Ciencia();

            foreach (DataRow dr_Manifesto in dtEnvios.Rows)
            {
                if (dr_Manifesto["manif_site"].ToString() == objFilial.ID.ToString())
                {
                    Envio_Manifestacao(objFilial, dr_Manifesto["manif_chNFe"].ToString(), Manifesto.eTipo_De_Evento.CienciaDaOperacao, "");
                    // Each send waits for its own reply before the next, so every note can take
                    // about 33 seconds; the bool result is not checked.
                    Retorno_Evento(objFilial, dr_Manifesto["manif_chNFe"].ToString(), Manifesto.eTipo_De_Evento.CienciaDaOperacao);
                }
            }
        }

        /// <summary>
        /// Metódo para enviar o evento de confirmação de operação das notas fiscais com 
        /// ciência da operação.
        /// </summary>
        /// <param name="objFilial"></param>
        public void Enviar_Eventos_Confirmacao_Operacao(clsFilial objFilial)
        {
            // Same send-then-wait sequence as the ciência batch, using the rows from
            // sp_clsManifesto_Destinatario_Consulta_Notas_Com_Ciencia and the confirmation event.
            DataTable dtEnvios = Consulta_Notas_Com_Ciencia();

            foreach (DataRow dr_Manifesto in dtEnvios.Rows)
            {
                if (dr_Manifesto["manif_site"].ToString() == objFilial.ID.ToString())
                {
                    Envio_Manifestacao(objFilial, dr_Manifesto["manif_chNFe"].ToString(), Manifesto.eTipo_De_Evento.ConfirmacaoDaOperacao, "");
                    Retorno_Evento(objFilial, dr_Manifesto["manif_chNFe"].ToString(), Manifesto.eTipo_De_Evento.ConfirmacaoDaOperacao);
                }
            }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Reads ultNSU and maxNSU from the distribution reply into the ref arguments, after the
        /// same 2-second pause and one-second polling used elsewhere. Returns false and leaves both
        /// values untouched when the file never appears.
        /// </summary>
        private bool _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(string sCaminho_Pasta, string sCNPJ, ref int Ultmo_NSU, ref int Maximo_NSU)
        {
            string Arquivo_Envio_XML = sCaminho_Pasta + sCNPJ + "-dist-dfe.xml";

            Thread.Sleep(2000);
            int i = 0;
            while (!File.Exists(Arquivo_Envio_XML) && i <= 30)
            {
                Thread.Sleep(1000);
                i++;
            }

            if (i >= 30)
                return false;

            string[] Arquivo = Directory.GetFiles(sCaminho_Pasta, sCNPJ + "-dist-dfe.xml", SearchOption.TopDirectoryOnly);
            if (Arquivo.Length == 0)
                return false;

            DataSet dsRetorno = new DataSet();

            dsRetorno.ReadXml(Arquivo[0], XmlReadMode.Auto);

            // With several rows in table 0, the last row's values win.
            foreach (DataRow drConteudo in dsRetorno.Tables[0].Rows)
            {
                Ultmo_NSU = Convert.ToInt32(drConteudo["ultNSU"]);
                Maximo_NSU = Convert.ToInt32(drConteudo["maxNSU"]);
            }

            return true;
        }

        /// <summary>
        /// Reads one distribution reply. With only a status table it records the consultation time
        /// and throws for each status; otherwise it handles each returned document by its root
        /// element, saving clsManifesto records and writing full NF-e XML to disk. Returns false
        /// only on timeout or a missing file.
        /// </summary>
        private bool _Ler_Retorno_Descompactar(string Pasta_Tranferencia, string Pasta_Retorno_Unife, string sCNPJ, ConexaoSqlClient objConexao, clsSessao objSessao, clsFilial objFilial)
        {
            Thread.Sleep(2000);

            string Arquivo_Envio_XML = Pasta_Retorno_Unife + sCNPJ + "-dist-dfe.xml";

            /* Feito dessa forma para garantir que o Arquivo de todas as filiais estejam sendo 
             * pesquisados*/
            string sArquivo = sCNPJ + "-dist-dfe.xml";

            int i = 0;
            while (!File.Exists(Arquivo_Envio_XML) && i <= 30)
            {
                Thread.Sleep(1000);
                i++;
            }

            if (i >= 30)
                return false;

            string[] Arquivo = Directory.GetFiles(Pasta_Retorno_Unife, sArquivo, SearchOption.TopDirectoryOnly);
            if (Arquivo.Length == 0)
                return false;

            DataSet dsRetorno = new DataSet();

            dsRetorno.ReadXml(Arquivo[0], XmlReadMode.Auto);

            DateTime myDataUltimoAcesso = DateTime.MinValue;
            // The stored consultation time is server time plus the minutes in
            // ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO; at 10:00 with 60 it becomes 11:00.
            myDataUltimoAcesso = objConexao.Pegar_Data_Servidor().AddMinutes(Convert.ToDouble(clsParametro.Pegar(objConexao, "ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO", objFilial, "").Valor));

            clsManifesto objManifesto = new clsManifesto(objSessao, objConexao);

            // Fewer than two tables means the reply carried no documents, only the status in table
            // 0, so every path in this block ends in an exception.
            if (dsRetorno.Tables.Count < 2)
            {
                Int32 NSU_DeConsulta = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID));
                Int32 NSU_RetornoDaConsulta = Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["ultNSU"].ToString());
                Int32 NSU_Maximo = Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["maxNSU"].ToString());

                // ultNSU equal to maxNSU is handled the same way as status 137.
                if (NSU_RetornoDaConsulta == NSU_Maximo)
                {
                    objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(myDataUltimoAcesso, objFilial.ID);
                    throw new RejeicaoNenhumDocumentoLocalizado_Exception(dsRetorno.Tables[0].Rows[0]["xMotivo"].ToString());
                }

                if (dsRetorno.Tables[0].Rows[0]["cStat"].ToString() == "137")
                {
                    objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(myDataUltimoAcesso, objFilial.ID);
                    throw new RejeicaoNenhumDocumentoLocalizado_Exception(dsRetorno.Tables[0].Rows[0]["xMotivo"].ToString());
                }
                else if (dsRetorno.Tables[0].Rows[0]["cStat"].ToString() == "656")
                {
                    // When the service reports an NSU beyond the stored one, a placeholder record
                    // with zeroed key and note number saves the returned NSU padded to 15 digits
                    // (1234 becomes 000000000001234) before the rejection is thrown.
                    if (NSU_DeConsulta < NSU_RetornoDaConsulta)//RegisrarSkip
                    {
                        objManifesto.ID = "";
                        objManifesto.Chave_Acesso = "00000000000000000000000000000000000000000000";
                        objManifesto.Numero_NF = "000000000";

                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Tipo_Registro = "1";
                        objManifesto.Data_Registro = objConexao.Pegar_Data_Servidor();

                        objManifesto.Valor_NF = 0.0;

                        objManifesto.Numero_Sequencial_Evento = "1";
                        objManifesto.NSU = NSU_RetornoDaConsulta.ToString("000000000000000");
                        objManifesto.Protocolo = "000000000000000";
                        objManifesto.Codigo_Orgao = "91";
                        objManifesto.Motivo = "Registro inserido automaticamente para acerto do NSU";
                        objManifesto.Nome_Evento = "";
                        objManifesto.Tipo_Evento = "";
                        objManifesto.Filial = new clsFilial(objSessao, objConexao);
                        objManifesto.Filial.ID = objFilial.ID;
                        objManifesto.Salvar();
                    }

                    objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(myDataUltimoAcesso, objFilial.ID);
                    throw new RejeicaoConsumoIndevido_Exception(dsRetorno.Tables[0].Rows[0]["xMotivo"].ToString());
                }

                // Any other status becomes an ArgumentException carrying the service's reason.
                throw new ArgumentException(dsRetorno.Tables[0].Rows[0]["xMotivo"].ToString());
            }

            // Each row of table 2 is one document: column 0 is read as its NSU and column 2 as
            // base64 of gzip-compressed XML.
            foreach (DataRow dmRetornoManifesto in dsRetorno.Tables[2].Rows)
            {
                string sNSU = dmRetornoManifesto[0].ToString();

                objManifesto = new clsManifesto(objSessao, objConexao);
                objManifesto.Excluir_NSU(sNSU);

                string sChaveNFe = dmRetornoManifesto[2].ToString();

                Byte[] Retorno_Temp = Convert.FromBase64String(sChaveNFe);

                Byte[] NFe_Bit = CALTARIX.Std.Funcoes.GZip.Decompress(Retorno_Temp);
                string NFe_string = System.Text.Encoding.UTF8.GetString(NFe_Bit);

                DataSet dsLeitura_NFe = new DataSet();
                dsLeitura_NFe.ReadXml(new StringReader(NFe_string), XmlReadMode.Auto);

                // The first table's name is the XML root element and picks one of five handlers;
                // any other root is skipped.
                if (dsLeitura_NFe.Tables[0].TableName == "procEventoNFe")
                {
                    DateTime dtData_Evento = DateTime.MinValue;
                    // Relies on row order: the row with infEvento_Id 0 supplies dhEvento, then the
                    // row with id 1 builds and saves the record with that date and ends the loop.
                    foreach (DataRow dmNFe2 in dsLeitura_NFe.Tables[2].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);

                        if (dmNFe2["infEvento_Id"].ToString() == "0")
                        {
                            dtData_Evento = Convert.ToDateTime(dmNFe2["dhEvento"]);
                        }


                        if (dmNFe2["infEvento_Id"].ToString() == "1")
                        {
                            objManifesto.Data_Evento = dtData_Evento;
                            objManifesto.ID_Sessao = objSessao.ID;
                            objManifesto.Chave_Acesso = dmNFe2["chNFe"].ToString();
                            objManifesto.Numero_NF = dmNFe2["chNFe"].ToString().Substring(25, 9);
                            objManifesto.Tipo_Registro = "2";
                            objManifesto.Data_Recebimento = DateTime.MinValue;
                            objManifesto.Data_Registro = DateTime.Now;
                            objManifesto.Data_Reg_Evento = Convert.ToDateTime(dmNFe2["dhRegEvento"]);
                            objManifesto.Tipo_Evento = dmNFe2["tpEvento"].ToString();

                            objManifesto.Valor_NF = 0.0;

                            objManifesto.Numero_Sequencial_Evento = dmNFe2["nSeqEvento"].ToString();
                            objManifesto.Nome_Evento = dmNFe2["xMotivo"].ToString();
                            objManifesto.NSU = sNSU;

                            try
                            {
                                // Indexing a column the DataSet did not create throws, which is
                                // how a missing CNPJDest becomes an empty CNPJ; the later handlers
                                // use the same pattern to fall back to CPF.
                                objManifesto.CNPJ = dmNFe2["CNPJDest"].ToString();
                            }
                            catch (Exception)
                            {
                                objManifesto.CNPJ = string.Empty;
                            }

                            objManifesto.Codigo_Orgao = dmNFe2["cOrgao"].ToString();
                            objManifesto.Protocolo = dmNFe2["nProt"].ToString();
                            objManifesto.Filial = objFilial;
                            objManifesto.Salvar();

                            break;
                        }
                    }
                }
                else if (dsLeitura_NFe.Tables[0].TableName == "resEvento")
                {
                    // Only the first row is saved, because of the break below.
                    foreach (DataRow dr in dsLeitura_NFe.Tables[0].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);

                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Chave_Acesso = dr["chNFe"].ToString();
                        objManifesto.Numero_NF = dr["chNFe"].ToString().Substring(25, 9);
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.Data_Evento = Convert.ToDateTime(dr["dhEvento"]);
                        objManifesto.Data_Recebimento = Convert.ToDateTime(dr["dhRecbto"]);
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Tipo_Evento = dr["tpEvento"].ToString();

                        objManifesto.Valor_NF = 0.0;

                        objManifesto.Numero_Sequencial_Evento = dr["nSeqEvento"].ToString();
                        objManifesto.Nome_Evento = dr["xEvento"].ToString();
                        objManifesto.NSU = sNSU;

                        try
                        {
                            objManifesto.CNPJ = dr["CNPJ"].ToString();
                        }
                        catch (Exception)
                        {
                            objManifesto.CNPJ = dr["CPF"].ToString();
                        }

                        objManifesto.Codigo_Orgao = dr["cOrgao"].ToString();
                        objManifesto.Protocolo = dr["nProt"].ToString();
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();

                        break;
                    }
                }
                else if (dsLeitura_NFe.Tables[0].TableName == "resNFe")
                {
                    foreach (DataRow dr in dsLeitura_NFe.Tables[0].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);

                        objManifesto.Chave_Acesso = dr["chNFe"].ToString();
                        objManifesto.Numero_NF = dr["chNFe"].ToString().Substring(25, 9);
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Tipo_Registro = "1";
                        // A resNFe summary is stored as Tipo_Registro 1, with emitter name, value,
                        // situation and note type.
                        objManifesto.Nome = dr["xNome"].ToString();
                        objManifesto.Data_Emissao = Convert.ToDateTime(dr["dhEmi"]);
                        objManifesto.Data_Evento = DateTime.MinValue;
                        objManifesto.Data_Reg_Evento = DateTime.MinValue;
                        objManifesto.Data_Recebimento = Convert.ToDateTime(dr["dhRecbto"]);
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Valor_NF = Convert.ToDouble(dr["vNF"].ToString().Replace('.', ','));
                        objManifesto.NSU = sNSU;
                        objManifesto.IE = dr["IE"].ToString();

                        try
                        {
                            objManifesto.CNPJ = dr["CNPJ"].ToString();
                        }
                        catch (Exception)
                        {
                            objManifesto.CNPJ = dr["CPF"].ToString();
                        }

                        objManifesto.Protocolo = dr["nProt"].ToString();
                        objManifesto.Situacao_NFE = dr["cSitNFe"].ToString();
                        objManifesto.Tipo_NF = dr["tpNF"].ToString();
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();

                        break;
                    }
                }
                else if (dsLeitura_NFe.Tables[0].TableName == "retEnvEvento")
                {
                    // Unlike the two summary handlers, every row is saved here.
                    foreach (DataRow dr in dsLeitura_NFe.Tables[0].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Chave_Acesso = dr["chNFe"].ToString();
                        objManifesto.Numero_NF = dr["chNFe"].ToString().Substring(25, 9);
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.Data_Evento = Convert.ToDateTime(dr["dhEvento"]);
                        objManifesto.Data_Recebimento = Convert.ToDateTime(dr["dhRecbto"]);
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Tipo_Evento = dr["tpEvento"].ToString();

                        objManifesto.Valor_NF = 0.0;

                        objManifesto.Numero_Sequencial_Evento = dr["nSeqEvento"].ToString();
                        objManifesto.Nome_Evento = dr["xEvento"].ToString();
                        objManifesto.NSU = sNSU;

                        try
                        {
                            objManifesto.CNPJ = dr["CNPJ"].ToString();
                        }
                        catch (Exception)
                        {
                            objManifesto.CNPJ = dr["CPF"].ToString();
                        }

                        objManifesto.Codigo_Orgao = dr["cOrgao"].ToString();
                        objManifesto.Protocolo = dr["nProt"].ToString();
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();
                    }
                }
                else if (dsLeitura_NFe.Tables[0].TableName == "nfeProc")
                {
                    objManifesto = new clsManifesto(objSessao, objConexao);
                    // The key comes from the id of the first row of table 2, reduced by
                    // Texto.Pegar_Numeros.
                    objManifesto.Chave_Acesso = Texto.Pegar_Numeros(dsLeitura_NFe.Tables[2].Rows[0]["id"].ToString());
                    objManifesto.Numero_NF = objManifesto.Chave_Acesso.ToString().Substring(25, 9);

                    // A new key gets a full record built from the ide, emit, ICMSTot and infProt
                    // tables; a known key only has its NSU and XML path updated.
                    if (!objManifesto.Carregar_Chave_Acesso_NFe())
                    {
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Tipo_Registro = "1";
                        objManifesto.Data_Evento = DateTime.MinValue;
                        objManifesto.Data_Recebimento = DateTime.MinValue;
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Tipo_Evento = "";
                        objManifesto.NSU = sNSU;

                        foreach (DataRow dmNFe2 in dsLeitura_NFe.Tables["ide"].Rows)
                        {
                            objManifesto.Data_Emissao = Convert.ToDateTime(dmNFe2["dhEmi"]);
                            objManifesto.Tipo_NF = dmNFe2["tpNF"].ToString();
                        }

                        foreach (DataRow dmNFe5 in dsLeitura_NFe.Tables["emit"].Rows)
                        {
                            try
                            {
                                objManifesto.CNPJ = dmNFe5["CNPJ"].ToString();
                            }
                            catch (Exception)
                            {
                                objManifesto.CNPJ = dmNFe5["CPF"].ToString();
                            }

                            objManifesto.Nome = dmNFe5["xNome"].ToString();
                            objManifesto.IE = dmNFe5["IE"].ToString();
                        }

                        foreach (DataRow dmNFe6 in dsLeitura_NFe.Tables["ICMSTot"].Rows)
                        {
                            objManifesto.Valor_NF = Convert.ToDouble(dmNFe6["vNF"].ToString().Replace('.', ','));
                        }

                        foreach (DataRow dmNFe in dsLeitura_NFe.Tables["infProt"].Rows)
                        {
                            objManifesto.Protocolo = dmNFe["nProt"].ToString();
                        }

                        // The path is the transfer folder, then yyyy and MM from the emission
                        // date, then key-nfe.xml, matching where _Gravar_NFe_Disco writes the
                        // file.
                        string Ano_XML = objManifesto.Data_Emissao.ToString("yyyy") + @"\";
                        string Mes_XML = objManifesto.Data_Emissao.ToString("MM") + @"\";
                        objManifesto.Caminho_XML = Pasta_Tranferencia + Ano_XML + Mes_XML + objManifesto.Chave_Acesso + "-nfe.xml";
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();
                    }
                    else
                    {
                        // Data_Emissao here is whatever Carregar_Chave_Acesso_NFe left in it.
                        string Ano_XML = objManifesto.Data_Emissao.ToString("yyyy") + @"\";
                        string Mes_XML = objManifesto.Data_Emissao.ToString("MM") + @"\";

                        objManifesto.NSU = sNSU;
                        objManifesto.Caminho_XML = Pasta_Tranferencia + Ano_XML + Mes_XML + objManifesto.Chave_Acesso + "-nfe.xml";
                        objManifesto.Atualizar_NSU();
                    }

                    // The decompressed bytes are written unchanged, for new and known keys alike.
                    _Gravar_NFe_Disco(Pasta_Tranferencia, objManifesto.Chave_Acesso + "-nfe.xml", objManifesto.Data_Emissao, NFe_Bit);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the XML to Pasta_Transferencia, yyyy, MM and Nome_Arquivo, creating the year and
        /// month folders when the root exists; an emission in March gives the month part 03. When
        /// the root is missing, the write is tried with no folders created. Pasta_Transferencia
        /// must end with a backslash.
        /// </summary>
        private void _Gravar_NFe_Disco(string Pasta_Transferencia, string Nome_Arquivo, DateTime Data_Emissao, byte[] xmlret)
        {
            string Ano_XML = Data_Emissao.ToString("yyyy") + @"\";
            string Mes_XML = Data_Emissao.ToString("MM") + @"\";

            if (Directory.Exists(Pasta_Transferencia))
            {
                if (!Directory.Exists(Pasta_Transferencia + Ano_XML))
                {
                    Directory.CreateDirectory(Pasta_Transferencia + Ano_XML);

                    if (!Directory.Exists(Pasta_Transferencia + Ano_XML + Mes_XML))
                    {
                        Directory.CreateDirectory(Pasta_Transferencia + Ano_XML + Mes_XML);
                    }
                }
                else
                {
                    if (!Directory.Exists(Pasta_Transferencia + Ano_XML + Mes_XML))
                    {
                        Directory.CreateDirectory(Pasta_Transferencia + Ano_XML + Mes_XML);
                    }
                }

                File.WriteAllBytes(Pasta_Transferencia + Ano_XML + Mes_XML + Nome_Arquivo, xmlret);
            }
            else           
                File.WriteAllBytes(Pasta_Transferencia + Ano_XML + Mes_XML + Nome_Arquivo, xmlret);
        }

        /// <summary>
        /// Maps a six-digit event code to its enum value; any other string gives Nenhum.
        /// </summary>
        private Manifesto.eTipo_De_Evento _Retorno_Tipo_Evento(string sTipo_Evento)
        {
            if (sTipo_Evento == "210210")
            {
                return Manifesto.eTipo_De_Evento.CienciaDaOperacao;
            }
            else if (sTipo_Evento == "210200")
            {
                return Manifesto.eTipo_De_Evento.ConfirmacaoDaOperacao;
            }
            else if (sTipo_Evento == "210220")
            {
                return Manifesto.eTipo_De_Evento.DesconhecimentoDaOperacao;
            }
            else if (sTipo_Evento == "210240")
            {
                return Manifesto.eTipo_De_Evento.OperacaoNaoRealizada;
            }
            else
            {
                return Manifesto.eTipo_De_Evento.Nenhum;
            }
        }

        /// <summary>
        /// Reverse mapping used for reply file names and saved event types; Nenhum or any value not
        /// listed gives 000000.
        /// </summary>
        private string _Retorno_Tipo_Evento(Manifesto.eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == Manifesto.eTipo_De_Evento.CienciaDaOperacao)
            {
                return "210210";
            }
            else if (sTipo_Evento == Manifesto.eTipo_De_Evento.ConfirmacaoDaOperacao)
            {
                return "210200";
            }
            else if (sTipo_Evento == Manifesto.eTipo_De_Evento.DesconhecimentoDaOperacao)
            {
                return "210220";
            }
            else if (sTipo_Evento == Manifesto.eTipo_De_Evento.OperacaoNaoRealizada)
            {
                return "210240";
            }
            else
            {
                return "000000";
            }
        }

        /// <summary>
        /// Display name saved with events from a 999 status; values not listed give Não
        /// Identificado.
        /// </summary>
        private string _Retorno_Tipo_Evento_Nome(Manifesto.eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == Manifesto.eTipo_De_Evento.CienciaDaOperacao)
            {
                return "Ciência da Operação";
            }
            else if (sTipo_Evento == Manifesto.eTipo_De_Evento.ConfirmacaoDaOperacao)
            {
                return "Confirmação da Operação";
            }
            else if (sTipo_Evento == Manifesto.eTipo_De_Evento.DesconhecimentoDaOperacao)
            {
                return "Desconhecimento da Operação";
            }
            else if (sTipo_Evento == Manifesto.eTipo_De_Evento.OperacaoNaoRealizada)
            {
                return "Operação não Realizada";
            }
            else
            {
                return "Não Identificado";
            }
        }
        #endregion

        #region Métodos BD
        /// <summary>
        /// The procedure is executed and then loaded into a DataSet, and table 0 of that load is
        /// returned; only the first call's errors pass through Erros.Traduzir_Erro.
        /// </summary>
        private DataTable Consulta_Notas_Sem_Ciencia()
        {
            Stored_Procedure mySP = new Stored_Procedure("sp_clsManifesto_Destinatario_Consulta_Notas_Sem_Ciencia");
            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return mySP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same execute-then-load pattern for
        /// sp_clsManifesto_Destinatario_Consulta_Notas_Com_Ciencia.
        /// </summary>
        private DataTable Consulta_Notas_Com_Ciencia()
        {
            Stored_Procedure mySP = new Stored_Procedure("sp_clsManifesto_Destinatario_Consulta_Notas_Com_Ciencia");
            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return mySP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Appends one timestamped line to Log_OPERADOR.txt under C:\TEMP\OPERADOR, creating the
        /// folders when needed; any exception is swallowed, so logging never interrupts the caller.
        /// </summary>
        public void Display(string sMsn)
        {
            try
            {
                if (!Directory.Exists(@"C:\TEMP\"))
                {
                    Directory.CreateDirectory(@"C:\TEMP\");
                }
                if (!Directory.Exists(@"C:\TEMP\OPERADOR\"))
                {
                    Directory.CreateDirectory(@"C:\TEMP\OPERADOR\");                
                }
                
                StreamWriter sw;
                // Opens in append mode when the file exists and creates it otherwise.
                if (File.Exists(@"C:\TEMP\OPERADOR\Log_OPERADOR.txt"))
                    sw = new StreamWriter(@"C:\TEMP\OPERADOR\Log_OPERADOR.txt", true);
                else
                {
                    sw = new StreamWriter(@"C:\TEMP\OPERADOR\Log_OPERADOR.txt", false);
                }

                sw.WriteLine(string.Format("LOG: {0} {1}", DateTime.Now, sMsn));
                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
                
            }

        }

        #endregion 


    }
}
