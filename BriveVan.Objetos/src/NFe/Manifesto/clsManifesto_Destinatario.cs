/*
 * Drives the recipient side of electronic invoice manifestation through a file exchange. Request
 * XML is produced into an Envio folder, and the code polls a Retorno folder, under the path from
 * the NFE_UNINFE_PATH parameter, for the matching response file. Responses are read into DataSets
 * and each document or event becomes a clsManifesto record, saved through the shared connection.
 * _Verificar pages the distribution query by NSU, calling _Ler_Retorno_Descompactar and
 * _Ler_Retorno_XML_Ultimo_NSU_Max_NSU on the same response file until ultNSU reaches maxNSU.
 * Envio_Manifestacao must run before Retorno_Evento for the same key and event type, as the batch
 * methods do. The objschManisfesto field is rebuilt at the start of each request-producing call.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions.DFe;
using CALTARIX.NFe.Schemas.Std.Manifesto;

namespace BriveVan.Objetos.NFe.Manifesto
{
    /// <summary>
    /// Each instance holds one session and one connection and is used for one branch (clsFilial)
    /// per call. Calls block the thread, since each response wait sleeps for at least two seconds.
    /// </summary>
    public class clsManifesto_Destinatario
    {
        /// <summary>
        /// Session whose ID is stamped as ID_Sessao on every record saved here.
        /// </summary>
        private clsSessao mySessao;
        /// <summary>
        /// Connection used for parameters, server time, stored procedures and every clsManifesto
        /// created here.
        /// </summary>
        private CALTARIX.ConexaoSqlClient myConexao;
        /// <summary>
        /// Rebuilt by _Verificar and Envio_Manifestacao with the Envio folder, CNPJ and UF code of
        /// the branch in use, so it never carries one branch's settings into the next call.
        /// </summary>
        private CALTARIX.NFe.Schemas.Std.Manifesto.schManifesto_Destinatario objschManisfesto;
        /// <summary>
        /// Set only by the string constructor. The connection-object constructor leaves it empty.
        /// </summary>
        private string myString_Conexao = string.Empty;

        #region [ Construtor ]

        /// <summary>
        /// Keeps the connection string and opens a connection on it, as ClasseBase does.
        /// </summary>
        public clsManifesto_Destinatario(
            clsSessao objSessao,
            string sString_Conexao)
        {
            mySessao = objSessao;
            myString_Conexao = sString_Conexao;
            myConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);
        }

        /// <summary>
        /// Reuses a connection owned by the caller instead of opening a new one. myString_Conexao
        /// stays empty with this constructor.
        /// </summary>
        public clsManifesto_Destinatario(
            clsSessao objSessao,
            CALTARIX.ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }
        #endregion

        #region [ Métodos Privados ]

        /// <summary>
        /// Passes 0, which _Verificar treats as normal paging mode starting from the last stored
        /// NSU.
        /// </summary>
        public void Verificar(clsFilial objFilial)
        {
            _Verificar(objFilial, 0);
        }

        /// <summary>
        /// A positive NSU_Especifico requests that one document and skips paging. Zero or a
        /// negative value behaves like the single-argument overload.
        /// </summary>
        public void Verificar(
            clsFilial objFilial,
            int NSU_Especifico)
        {
            _Verificar(objFilial, NSU_Especifico);
        }

        /// <summary>
        /// Stale response file removed, one query sent, its documents saved, then the loop
        /// re-queries from each returned ultNSU until it reaches maxNSU. Status-only responses
        /// (no-document, over-use or unknown) surface as exceptions from _Ler_Retorno_Descompactar
        /// and end the whole call. A timeout returns quietly.
        /// </summary>
        private void _Verificar(
            clsFilial objFilial,
            int NSU_Especifico)
        {
            Display("[LOG] ========== INÍCIO _Verificar ==========");
            Display($"[LOG] NSU_Especifico recebido: {NSU_Especifico}");

            // Folder names are appended directly to this value, so it must end with a separator. A
            // value of "C:\X\" gives "C:\X\Envio\" and "C:\X\Retorno\".
            string patch_Uninfe = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, string.Empty).Valor;
            string sCNPJ = objFilial.CNPJ;
            Display("[LOG] CNPJ da Filial: " + sCNPJ);

            string Diretorio_Unicidade_Emissao = patch_Uninfe + "Envio\\";
            string Diretorio_Retorno = patch_Uninfe + "Retorno\\";
            // The same CNPJ + "-dist-dfe.xml" name is rebuilt by both reader methods. A change
            // here must be made there too.
            string Nome_Arquivo_Retorno = patch_Uninfe + "Retorno\\" + sCNPJ + "-dist-dfe.xml";
            // Target folder for decompressed full-note XML. _Gravar_NFe_Disco adds year and month
            // subfolders under it.
            string Pasta_Transferencia = clsParametro.Pegar(myConexao, "ERP_FSCL_XML_NFE_REPOS_PATH", objFilial, string.Empty).Valor;

            //--> Deletar aquivo retorno de qualquer consulta realizada anterior
            System.IO.File.Delete(Nome_Arquivo_Retorno);
            // The delete just above keeps the readers, which poll only for existence, from picking
            // up the response to an earlier query. File.Delete does nothing when the file is
            // absent.
            Display("[LOG] Arquivo de retorno deletado (se existia)");

            // Both request generators in this method run on this object, so it must exist before
            // either mode branches.
            objschManisfesto = new CALTARIX.NFe.Schemas.Std.Manifesto.schManifesto_Destinatario(
                Diretorio_Unicidade_Emissao,
                sCNPJ,
                _Pegar_cUF_Autor(objFilial));

            //Buscar o maior valor de NSU já consultado...
            clsManifesto objManifesto = new clsManifesto(mySessao, myConexao);

            // The stored last NSU is converted to int. A value outside the int range throws
            // OverflowException before any request is produced.
            int Nsu = System.Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID));
            Display($"[LOG] Ultimo_NSU buscado do banco: {Nsu}");

            // Normal mode asks for documents after the stored NSU. Example: stored 1200 gives a
            // query from 1200.
            if (NSU_Especifico <= 0)
            {
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU(Nsu);
                Display($"[LOG] XML de consulta NSU gerado com valor: {Nsu}");
            }

            // Specific-NSU mode reads a single response and returns without the paging loop. No
            // query for the last stored NSU is written in this mode.
            if (NSU_Especifico > 0)
            {
                Display($"[LOG] Entrando em modo NSU_Especifico: {NSU_Especifico}");
                // Only the requested NSU is asked for. The response goes through the same reader
                // and dispatch as the paged case.
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU_Especifico(NSU_Especifico);

                //Validar o retorno do webservice.
                _Ler_Retorno_Descompactar(Pasta_Transferencia, Diretorio_Retorno, sCNPJ, myConexao, mySessao, objFilial);
                Display("[LOG] Retornando após processar NSU_Especifico");
                return;
            }

            //Validar o retorno do webservice.
            Display("[LOG] Chamando _Ler_Retorno_Descompactar pela primeira vez");
            // False here means the response file did not appear in time. Nothing is read from the
            // file, and the method ends without paging.
            if (!_Ler_Retorno_Descompactar(Pasta_Transferencia, Diretorio_Retorno, sCNPJ, myConexao, mySessao, objFilial))
            {
                Display("[LOG] _Ler_Retorno_Descompactar retornou FALSE - encerrando");
                return;
            }
            Display("[LOG] _Ler_Retorno_Descompactar primeira execução concluída com SUCESSO");

            // Both start at 0. If the following read times out it leaves them unchanged, so the
            // estimate is 0 and the loop never runs.
            int ultNSU_Retorno = 0;
            int maxNSU_Retorno = 0;

            Display("[LOG] Chamando _Ler_Retorno_XML_Ultimo_NSU_Max_NSU para obter valores iniciais");
            // Reads the response just processed, which is still in place because the file is
            // deleted only before a new query. The bool result is not checked.
            _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(
                Diretorio_Retorno,
                sCNPJ,
                ref ultNSU_Retorno,
                ref maxNSU_Retorno);
            Display($"[LOG] Após primeira leitura: ultNSU={ultNSU_Retorno}, maxNSU={maxNSU_Retorno}");

            //--> Verificar se havera sequenciamento de consulta!!
            //    Buscar somente 50 de cada vez, até atingir o valor que esta em maxhNSU para ultNSU
            //Verificar quantas vezes precisara pesquisar.
            decimal numIteracoesEstimadas = Math.Ceiling((decimal)(maxNSU_Retorno - ultNSU_Retorno) / 50);
            // The estimate above is the gap divided into pages of 50, rounded up. ultNSU 100 and
            // maxNSU 260 give 160 / 50 = 3.2, then Ceiling gives 4 iterations. It is computed
            // once, so a maxNSU that grows during the loop does not add iterations.
            Display($"=== INÍCIO DO LOOP ===");
            Display($"ultNSU inicial: {ultNSU_Retorno}, maxNSU: {maxNSU_Retorno}, iterações estimadas: {numIteracoesEstimadas}");
            for (int contVezes = 0; contVezes < numIteracoesEstimadas; contVezes++)
            {
                Display($"--- Iteração {contVezes} ---");
                Display($"ultNSU: {ultNSU_Retorno}, maxNSU: {maxNSU_Retorno}");

                // Ends paging as soon as the last returned ultNSU has caught up with maxNSU, which
                // can happen before the estimated count is used up.
                if (ultNSU_Retorno >= maxNSU_Retorno)
                {
                    Display($"[LOG] BREAK: ultNSU ({ultNSU_Retorno}) >= maxNSU ({maxNSU_Retorno}) - Finalizando loop");
                    break;
                }

                // Removed before each new query for the same reason as at the start: polling must
                // see only the new response.
                System.IO.File.Delete(Nome_Arquivo_Retorno);
                Display("[LOG] Arquivo de retorno deletado antes de nova consulta");
                Display($"[LOG] Gerando novo XML de consulta com ultNSU: {ultNSU_Retorno}");
                // Each page starts at the ultNSU returned by the previous response, which moves
                // the query window forward.
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU(ultNSU_Retorno);
                Display($"[LOG] Chamando _Ler_Retorno_Descompactar na iteração {contVezes}");

                //Validar o retorno do webservice.
                if (!_Ler_Retorno_Descompactar(Pasta_Transferencia, Diretorio_Retorno, sCNPJ, myConexao, mySessao, objFilial))
                {
                    // A timeout on a page ends paging. Records saved from earlier pages stay
                    // saved.
                    Display($"[LOG] _Ler_Retorno_Descompactar retornou FALSE na iteração {contVezes} - BREAK");
                    break;
                }
                Display($"[LOG] _Ler_Retorno_Descompactar concluído com SUCESSO na iteração {contVezes}");

                // Snapshot taken before the refresh so the checks below can tell whether this page
                // advanced. Example: 150 before and 200 after means progress of 50.
                int NSU_Anterior = ultNSU_Retorno;
                Display($"[LOG] NSU_Anterior salvo: {NSU_Anterior}");

                Display("[LOG] Chamando _Ler_Retorno_XML_Ultimo_NSU_Max_NSU para atualizar valores");
                // Overwrites both counters with the values from the page just read. maxNSU can
                // change between pages.
                _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(
                    Diretorio_Retorno,
                    sCNPJ,
                    ref ultNSU_Retorno,
                    ref maxNSU_Retorno);


                Display($"Após processar: ultNSU {NSU_Anterior} → {ultNSU_Retorno}");
                Display($"[LOG] Diferença NSU: {ultNSU_Retorno - NSU_Anterior}");
                Display($"[LOG] maxNSU atualizado: {maxNSU_Retorno}");
                Display($"[LOG] Faltam processar: {maxNSU_Retorno - ultNSU_Retorno} NSUs");

                // Detectar quando não está evoluindo
                if (ultNSU_Retorno == NSU_Anterior && ultNSU_Retorno >= maxNSU_Retorno)
                {
                    // Reached only when the page did not advance and nothing is left. A page that
                    // did advance up to maxNSU is instead stopped by the check at the top of the
                    // next iteration.
                    Display($"[LOG] BREAK: NSU não mudou ({ultNSU_Retorno}=={NSU_Anterior}) E ultNSU >= maxNSU - Finalizando");
                    break;
                }
                else if (ultNSU_Retorno == NSU_Anterior)
                {
                    // No advance while a gap remains is only logged. The next iteration queries
                    // the same NSU again, limited by the fixed iteration estimate.
                    Display($"[LOG] ⚠️ ALERTA: NSU não mudou mas maxNSU ainda é maior!");
                    Display($"[LOG] ultNSU={ultNSU_Retorno}, maxNSU={maxNSU_Retorno}, diferença={maxNSU_Retorno - ultNSU_Retorno}");
                }
            }
            Display("=== FIM DO LOOP ===");

            Display("[LOG] ========== FIM _Verificar ==========");

        }


        /// <summary>
        /// Produces the manifestation request for one access key and event type. The response is
        /// read separately by Retorno_Evento, which looks for a file named from the same key and
        /// event code. The third argument is always 1 here.
        /// </summary>
        public void Envio_Manifestacao(clsFilial objFilial,
                                       string sChave_Acesso,
                                       CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento Tipo_Evento,
                                       string sJustificativa)
        {
            string patch_Uninfe = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, string.Empty).Valor;
            // A separator is inserted before Envio here. A configured "C:\X" gives "C:\X\Envio\".
            string Diretorio_Unicidade_Emissao = patch_Uninfe + "\\Envio\\";
            objschManisfesto = new CALTARIX.NFe.Schemas.Std.Manifesto.schManifesto_Destinatario(
                Diretorio_Unicidade_Emissao,
                objFilial.CNPJ,
                _Pegar_cUF_Autor(objFilial));
            // Uses the object just built, so the request goes to this branch's Envio folder with
            // this branch's CNPJ and UF code.
            objschManisfesto.Gerar_Xml_Envio_De_Manisfesto(
                Tipo_Evento,
                sChave_Acesso,
                1,
                sJustificativa);
        }

        /// <summary>
        /// Any null along the branch, address, city or UF chain yields an empty string instead of
        /// an exception. A branch without an address passes "" as the UF code.
        /// </summary>
        private string _Pegar_cUF_Autor(clsFilial objFilial)
        {
            return (objFilial?.Endereco?.Cidade?.UF?.Codigo_IBGE) ?? string.Empty;
        }

        /// <summary>
        /// Waits for the response to a request from Envio_Manifestacao, then saves one event record
        /// per row of the response's third table when the root is retEnvEvento. It returns false on
        /// timeout, a missing file or too few tables. Otherwise it returns true, even when no row
        /// was saved.
        /// </summary>
        public bool Retorno_Evento(clsFilial objFilial, string sChave_Acesso, CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento sTipo_Evento)
        {
            Display("[LOG] ========== INÍCIO Retorno_Evento ==========");
            Display($"[LOG] Chave_Acesso: {sChave_Acesso}");
            Display($"[LOG] Tipo_Evento: {sTipo_Evento}");

            // Fixed delay before polling starts, so every call takes at least two seconds.
            System.Threading.Thread.Sleep(2000);
            Display("[LOG] Aguardou 2 segundos");

            string patch_Uninfe = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, string.Empty).Valor;
            string sCNPJ = objFilial.CNPJ;

            Display($"[LOG] CNPJ: {sCNPJ}");

            // The name joins the key, the event code and "-eve.xml". For tde_Ciencia_Operacao the
            // code from _Retorno_Tipo_Evento is "210210", so the name is the key followed by
            // "210210-eve.xml".
            string sNomeArquivo = sChave_Acesso + _Retorno_Tipo_Evento(sTipo_Evento) + "-eve.xml";
            string sPastaRetorno = patch_Uninfe + "\\Retorno\\";
            string sCaminho_Arquivo_Retorno = sPastaRetorno + sNomeArquivo;

            Display($"[LOG] Aguardando arquivo: {sCaminho_Arquivo_Retorno}");

            int Contador = 0;
            // Polls once a second while the file is absent. A file that appears after 4 seconds
            // leaves Contador at 4 and processing continues.
            while (!System.IO.File.Exists(sCaminho_Arquivo_Retorno) && Contador <= 30)
            {
                System.Threading.Thread.Sleep(1000);
                Contador++;
                if (Contador % 5 == 0) Display($"[LOG] Aguardando arquivo... {Contador} segundos");
            }

            // The loop can leave with Contador at 30 or 31 when the file is still missing. Both
            // count as a timeout here.
            if (Contador >= 30)
            {
                Display($"[LOG] TIMEOUT: Arquivo não encontrado após 30 segundos - retornando FALSE");
                return false;
            }
            Display($"[LOG] Arquivo encontrado após {Contador} segundos");

            string[] Arrays_Arquivos;
            // The exact file name is used as the search pattern, so the result is that file or
            // nothing. The check below covers a file removed after the existence test.
            Arrays_Arquivos = System.IO.Directory.GetFiles(sPastaRetorno,
                                                            sNomeArquivo,
                                                            System.IO.SearchOption.TopDirectoryOnly);

            if (Arrays_Arquivos.Length == 0)
            {
                Display($"[LOG] ERRO: Nenhum arquivo encontrado no diretório - retornando FALSE");
                return false;
            }

            Display($"[LOG] Total de arquivos encontrados: {Arrays_Arquivos.Length}");
            Display($"[LOG] Lendo arquivo: {Arrays_Arquivos[0]}");

            DataSet Dados = new DataSet();
            // ReadXml infers tables from the element nesting. The code relies on table 0 being the
            // root element and table 2 holding the per-event rows.
            Dados.ReadXml(Arrays_Arquivos[0]);
            Display($"[LOG] XML lido. Total de tabelas: {Dados.Tables.Count}");

            clsManifesto objManifesto = new clsManifesto(mySessao, myConexao);

            // Guard for a response that inferred fewer tables than the reads below expect.
            if (Dados.Tables.Count < 2)
            {
                Display($"[LOG] ERRO: Menos de 2 tabelas no DataSet - retornando FALSE");
                return false;
            }

            Display($"[LOG] Total de registros na tabela[2]: {Dados.Tables[2].Rows.Count}");

            // The root-name test is repeated for each row, so a response with another root saves
            // nothing but still returns true.
            foreach (DataRow row in Dados.Tables[2].Rows)
            {
                Display($"[LOG] Processando registro...");
                Display($"[LOG] Nome da tabela[0]: {Dados.Tables[0].TableName}");

                if (Dados.Tables[0].TableName == "retEnvEvento")
                {
                    Display($"[LOG] Tabela retEnvEvento identificada");

                    // A new object per row keeps values from a previous row from leaking into this
                    // record.
                    objManifesto = new clsManifesto(mySessao, myConexao);

                    //Pegar os dados do objeto de retorno do evento e inserir os dados no banco da Atmos.
                    objManifesto.ID_Sessao = mySessao.ID;
                    // Tipo_Registro "2" marks event records in this class. Records for notes
                    // themselves, from resNFe, nfeProc and the NSU placeholder, use "1".
                    objManifesto.Tipo_Registro = Convert.ToString(2);

                    // Dates not present in this response are stored as DateTime.MinValue.
                    objManifesto.Data_Evento = DateTime.MinValue;
                    objManifesto.Data_Recebimento = DateTime.MinValue;

                    //Pegar hora do servidor
                    objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                    //Horario do evento
                    objManifesto.Data_Reg_Evento = Convert.ToDateTime(row["dhRegEvento"]);

                    objManifesto.Valor_NF = decimal.Zero;
                    objManifesto.Numero_Sequencial_Evento = row["nSeqEvento"].ToString();
                    // A fixed fifteen-digit zero NSU is stored. It has the same width as the
                    // padded NSU written in the consumption-rejection path.
                    objManifesto.NSU = "000000000000000";
                    objManifesto.Codigo_Orgao = row["cOrgao"].ToString();

                    string strRetorno = row["cStat"].ToString();
                    Display($"[LOG] cStat: {strRetorno}");

                    // The outer switch separates status 999, where no key is read from the row,
                    // from every other status, which all need chNFe.
                    switch (strRetorno)
                    {
                        // For 999 the name and code come from the event type that was requested,
                        // not from the response. Tipo_Evento becomes the six-digit code from
                        // _Retorno_Tipo_Evento.
                        case "999":
                            Display($"[LOG] Status 999 - Erro não catalogado");
                            objManifesto.Motivo = row["xMotivo"].ToString();
                            objManifesto.Nome_Evento = _Retorno_Tipo_Evento_Nome(sTipo_Evento);
                            objManifesto.Tipo_Evento = _Retorno_Tipo_Evento(sTipo_Evento);
                            Display($"[LOG] Motivo: {objManifesto.Motivo}");
                            break;

                        default:
                            // Numero_NF is the nine characters starting at index 25 of chNFe. A
                            // key shorter than 34 characters throws ArgumentOutOfRangeException.
                            objManifesto.Chave_Acesso = row["chNFe"].ToString();
                            objManifesto.Numero_NF = row["chNFe"].ToString().Substring(25, 9);
                            Display($"[LOG] Chave NFe: {objManifesto.Chave_Acesso}");
                            Display($"[LOG] Número NF: {objManifesto.Numero_NF}");

                            switch (strRetorno)
                            {
                                // Only this status stores the protocol number from nProt.
                                case "135":
                                    Display($"[LOG] Status 135 - Evento registrado e vinculado");
                                    objManifesto.Motivo = row["xMotivo"].ToString();
                                    objManifesto.Tipo_Evento = row["tpEvento"].ToString();
                                    objManifesto.Nome_Evento = row["xEvento"].ToString();
                                    objManifesto.Protocolo = row["nProt"].ToString();
                                    Display($"[LOG] Protocolo: {objManifesto.Protocolo}");
                                    break;

                                default:
                                    Display($"[LOG] Status {strRetorno} - Outro status");
                                    objManifesto.Motivo = row["xMotivo"].ToString();
                                    objManifesto.Tipo_Evento = row["tpEvento"].ToString();
                                    objManifesto.Nome_Evento = row["xEvento"].ToString();
                                    Display($"[LOG] Motivo: {objManifesto.Motivo}");

                                    // Besides saving the event, a 650 response marks the note's
                                    // stored situation as "3" through Atualizar_Situacao_NFe.
                                    if (strRetorno == "650") //Nota Cancelada
                                    {
                                        Display($"[LOG] Status 650 - NFe cancelada/denegada - Atualizando situação");
                                        objManifesto.Atualizar_Situacao_NFe(row["chNFe"].ToString(), "3"); //Canceada
                                    }
                                    break;
                            }
                            break;
                    }
                    // Every row taken into the retEnvEvento branch is saved, whichever status it
                    // carried.
                    objManifesto.Filial = objFilial;
                    Display($"[LOG] Salvando manifesto no banco...");
                    objManifesto.Salvar();
                    Display($"[LOG] Manifesto salvo com sucesso");
                }
                else
                {
                    Display($"[LOG] Tabela[0] não é retEnvEvento - Nome: {Dados.Tables[0].TableName}");
                }
            }

            Display($"[LOG] ========== FIM Retorno_Evento - retornando TRUE ==========");
            return true;
        }

        /// <summary>
        /// The stored procedure returns pending notes for all branches, and rows are kept when
        /// manif_site matches the branch ID as text. Each match sends a request, then blocks in
        /// Retorno_Evento, whose result is ignored, so a timeout on one note does not stop the
        /// rest. Ten matches take at least twenty seconds.
        /// </summary>
        public void Enviar_Eventos_Ciencia_Operacao(clsFilial objFilial)
        {
            foreach (DataRow row in Consulta_Notas_Sem_Ciencia().Rows)
            {
                if (row["manif_site"].ToString() == objFilial.ID.ToString())
                {
                    Envio_Manifestacao(
                        objFilial,
                        row["manif_chNFe"].ToString(),
                        CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Ciencia_Operacao,
                        string.Empty);

                    Retorno_Evento(
                        objFilial,
                        row["manif_chNFe"].ToString(),
                        CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Ciencia_Operacao);
                }
            }
        }

        /// <summary>
        /// Same send-then-wait sequence as the science method, but over notes that already have
        /// science, sending the confirmation event type.
        /// </summary>
        public void Enviar_Eventos_Confirmacao_Operacao(clsFilial objFilial)
        {
            foreach (DataRow row in Consulta_Notas_Com_Ciencia().Rows)
            {
                if (row["manif_site"].ToString() == objFilial.ID.ToString())
                {
                    Envio_Manifestacao(
                        objFilial,
                        row["manif_chNFe"].ToString(),
                        CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Confirmacao_Operacao,
                        string.Empty);

                    Retorno_Evento(
                        objFilial,
                        row["manif_chNFe"].ToString(),
                        CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Confirmacao_Operacao);
                }
            }
        }

        /// <summary>
        /// Polls for the distribution response and copies ultNSU and maxNSU from its root table
        /// into the ref arguments. On timeout or a missing file it returns false and leaves both
        /// refs as they came in. With several root rows, the last one read wins.
        /// </summary>
        private bool _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(
            string sCaminho_Pasta,
            string sCNPJ,
            ref int Ultmo_NSU,
            ref int Maximo_NSU)
        {
            Display($"[LOG] ========== INÍCIO _Ler_Retorno_XML_Ultimo_NSU_Max_NSU ==========");
            Display($"[LOG] Valores de ENTRADA (ref): ultNSU={Ultmo_NSU}, maxNSU={Maximo_NSU}");
            Display($"[LOG] CNPJ: {sCNPJ}");
            Display($"[LOG] Pasta: {sCaminho_Pasta}");

            string sNomeArquivo = sCNPJ + "-dist-dfe.xml";
            string sCaminho_Arquivo = sCaminho_Pasta + sNomeArquivo;

            Display($"[LOG] Arquivo a buscar: {sCaminho_Arquivo}");

            // Same fixed two-second delay as the other readers before polling begins.
            System.Threading.Thread.Sleep(2000);
            Display($"[LOG] Aguardou 2 segundos");

            int Contador = 0;

            // Polling bound and timeout test match Retorno_Evento: about thirty one-second waits.
            while (!System.IO.File.Exists(sCaminho_Arquivo) && Contador <= 30)
            {
                System.Threading.Thread.Sleep(1000);
                //Aguardar o arquivo retorno, chegar por até 30 segundos
                Contador++;
                if (Contador % 5 == 0) Display($"[LOG] Aguardando arquivo... {Contador} segundos");
            }

            if (Contador >= 30)
            {
                Display($"[LOG] TIMEOUT: Arquivo não encontrado após 30 segundos - retornando FALSE");
                return false;
            }
            Display($"[LOG] Arquivo encontrado após {Contador} segundos");

            string[] Arrays_Arquivos;
            // The exact name used as the pattern gives either the one response file or an empty
            // array.
            Arrays_Arquivos = System.IO.Directory.GetFiles(sCaminho_Pasta,
                                                           sCNPJ + "-dist-dfe.xml",
                                                           System.IO.SearchOption.TopDirectoryOnly);

            if (Arrays_Arquivos.Length == 0)
            {
                Display($"[LOG] ERRO: Nenhum arquivo encontrado no diretório - retornando FALSE");
                return false;
            }

            Display($"[LOG] Total de arquivos encontrados: {Arrays_Arquivos.Length}");
            Display($"[LOG] Lendo arquivo: {Arrays_Arquivos[0]}");

            DataSet Dados = new DataSet();
            Dados.ReadXml(Arrays_Arquivos[0]);
            Display($"[LOG] XML lido. Total de tabelas: {Dados.Tables.Count}");

            if (Dados.Tables.Count > 0)
            {
                Display($"[LOG] Nome da tabela[0]: {Dados.Tables[0].TableName}");
                Display($"[LOG] Total de linhas na tabela[0]: {Dados.Tables[0].Rows.Count}");
            }

            // Each row overwrites both refs. Convert.ToInt32 throws FormatException on non-numeric
            // text and OverflowException on values beyond the int range.
            foreach (DataRow li in Dados.Tables[0].Rows)
            {
                Display($"[LOG] Processando linha do XML...");

                Ultmo_NSU = Convert.ToInt32(li["ultNSU"]);
                Maximo_NSU = Convert.ToInt32(li["maxNSU"]);

                Display($"[LOG] Valores LIDOS do XML: ultNSU={Ultmo_NSU}, maxNSU={Maximo_NSU}");
                Display($"[LOG] Diferença (maxNSU - ultNSU): {Maximo_NSU - Ultmo_NSU}");
            }

            Display($"[LOG] Valores de SAÍDA (ref): ultNSU={Ultmo_NSU}, maxNSU={Maximo_NSU}");
            Display($"[LOG] ========== FIM _Ler_Retorno_XML_Ultimo_NSU_Max_NSU - retornando TRUE ==========");
            return true;
        }

        /// <summary>
        /// Polls for the distribution response and handles it in one of two ways. A response with
        /// fewer than two inferred tables is status-only: the next allowed query time is stamped
        /// and an exception is thrown for that status. Otherwise each row of table 2 is one
        /// NSU-tagged, base64 gzip document. It is decompressed, parsed and saved according to its
        /// root element. The return value is false only on timeout or a missing file.
        /// </summary>
        private bool _Ler_Retorno_Descompactar(
            string Pasta_Tranferencia,
            string Pasta_Retorno_Unife,
            string sCNPJ,
            CALTARIX.ConexaoSqlClient objConexao,
            clsSessao objSessao,
            clsFilial objFilial)
        {
            Display($"[LOG] ========== INÍCIO _Ler_Retorno_Descompactar ==========");
            Display($"[LOG] CNPJ: {sCNPJ}");
            Display($"[LOG] Pasta Retorno: {Pasta_Retorno_Unife}");

            // Fixed delay before polling, as in the other readers.
            System.Threading.Thread.Sleep(2000);
            Display($"[LOG] Aguardou 2 segundos");

            // Nome_Arquivo is the full path used for the existence check, and sNomeArquivo is the
            // bare name used as the GetFiles pattern.
            string Nome_Arquivo = Pasta_Retorno_Unife + sCNPJ + "-dist-dfe.xml";
            string sNomeArquivo = sCNPJ + "-dist-dfe.xml";

            Display($"[LOG] Arquivo a buscar: {Nome_Arquivo}");

            int Contador = 0;
            // Polls once a second for up to about thirty seconds, counted in Contador.
            while (!System.IO.File.Exists(Nome_Arquivo) && Contador <= 30)
            {
                System.Threading.Thread.Sleep(1000);
                //Aguardar o arquivo retorno, chegar por até 30 segundos
                Contador++;
                if (Contador % 5 == 0) Display($"[LOG] Aguardando arquivo... {Contador} segundos");
            }

            if (Contador >= 30)
            {
                Display($"[LOG] TIMEOUT: Arquivo não encontrado após 30 segundos - retornando FALSE");
                return false;
            }
            Display($"[LOG] Arquivo encontrado após {Contador} segundos");

            string[] Arrays_Arquivos;
            // Exact-name search, so the result holds the response file or nothing.
            Arrays_Arquivos = System.IO.Directory.GetFiles(Pasta_Retorno_Unife,
                                                            sNomeArquivo,
                                                            System.IO.SearchOption.TopDirectoryOnly);

            if (Arrays_Arquivos.Length == 0)
            {
                Display($"[LOG] ERRO: Nenhum arquivo encontrado - retornando FALSE");
                return false;
            }

            Display($"[LOG] Lendo XML: {Arrays_Arquivos[0]}");

            DataSet Dados = new DataSet();
            Dados.ReadXml(Arrays_Arquivos[0]);

            Display($"[LOG] Total de tabelas no DataSet: {Dados.Tables.Count}");

            DateTime Data_Bloqueio_Next_Consulta = default(System.DateTime);
            // Created before the status check because the status-only path uses it for
            // Buscar_Ultimo_NSU and the placeholder record.
            clsManifesto objManifesto = new clsManifesto(objSessao, objConexao);

            DateTime dhAtual = objConexao.Pegar_Data_Servidor();
            Data_Bloqueio_Next_Consulta = dhAtual.AddMinutes(Convert.ToDouble(
                                                clsParametro.Pegar(
                                                    objConexao,
                                                    "ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO",
                                                    objFilial,
                                                    string.Empty)
                                                .Valor));

            // A response that inferred fewer than two tables has no document list, so it carries
            // only a status in its root row.
            if (Dados.Tables.Count < 2)
            {
                Display($"[LOG] ALERTA: DataSet tem menos de 2 tabelas - analisando situação");
                // The stored last NSU is read only for the comparison in the over-use case below.
                int Ultimo_NSU = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID));

                int Ultimo_NSU_Arquivo = Convert.ToInt32(Dados.Tables[0].Rows[0]["ultNSU"].ToString());
                int Maximo_NSU_Arquivo = Convert.ToInt32(Dados.Tables[0].Rows[0]["maxNSU"].ToString());

                Display($"[LOG] Ultimo_NSU_Banco: {Ultimo_NSU}");
                Display($"[LOG] Ultimo_NSU_Arquivo: {Ultimo_NSU_Arquivo}");
                Display($"[LOG] Maximo_NSU_Arquivo: {Maximo_NSU_Arquivo}");

                // Equal ultNSU and maxNSU means nothing is left to fetch. This test runs before
                // cStat is examined, so any status with equal values ends here.
                if (Ultimo_NSU_Arquivo == Maximo_NSU_Arquivo)
                {
                    Display($"[LOG] ultNSU == maxNSU - Lançando exceção RejeicaoNenhumDocumentoLocalizado");
                    objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(Data_Bloqueio_Next_Consulta, objFilial.ID);
                    throw new RejeicaoNenhumDocumentoLocalizado_Exception(Dados.Tables[0].Rows[0]["xMotivo"].ToString());
                }

                string retorno_cStat = Dados.Tables[0].Rows[0]["cStat"].ToString();
                Display($"[LOG] cStat: {retorno_cStat}");

                switch (retorno_cStat)
                {

                    // No documents: the block time is stamped, then the rejection exception
                    // carries xMotivo to the caller.
                    case "137": //Nenhum documento localizado
                        Display($"[LOG] Status 137 - Nenhum documento localizado - Lançando exceção");
                        objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(Data_Bloqueio_Next_Consulta, objFilial.ID);
                        throw new RejeicaoNenhumDocumentoLocalizado_Exception(Dados.Tables[0].Rows[0]["xMotivo"].ToString());

                    // Over-use rejection. The block time is always stamped and the exception
                    // always thrown. A placeholder record may be saved first.
                    case "656": //Consumo indevido
                        Display($"[LOG] Status 656 - Consumo indevido");

                        // When the database is behind the file, a placeholder record takes the
                        // file's ultNSU so the stored NSU catches up. Database 1200 and file 1350
                        // give a record with NSU "000000000001350".
                        if (Ultimo_NSU < Ultimo_NSU_Arquivo)
                        {
                            Display($"[LOG] ⚠️⚠️⚠️ SALTO DE NSU DETECTADO! ⚠️⚠️⚠️");
                            Display($"[LOG] Inserindo registro dummy para corrigir NSU");

                            // The object used for Buscar_Ultimo_NSU is reused for the placeholder,
                            // so its ID is cleared before the fields are filled.
                            objManifesto.ID = string.Empty;
                            objManifesto.Chave_Acesso = "00000000000000000000000000000000000000000000";
                            objManifesto.Numero_NF = "000000000";
                            objManifesto.ID_Sessao = objSessao.ID;
                            objManifesto.Tipo_Registro = Convert.ToString(1);
                            objManifesto.Data_Registro = objConexao.Pegar_Data_Servidor();

                            objManifesto.Valor_NF = decimal.Zero;
                            objManifesto.Numero_Sequencial_Evento = "1";
                            // The "000000000000000" format pads to fifteen digits: 1350 becomes
                            // "000000000001350".
                            objManifesto.NSU = Ultimo_NSU_Arquivo.ToString("000000000000000");
                            objManifesto.Protocolo = "000000000000000";
                            objManifesto.Codigo_Orgao = "91";
                            objManifesto.Motivo = "Registro inserido automaticamente para acerto do NSU";
                            objManifesto.Nome_Evento = string.Empty;
                            objManifesto.Tipo_Evento = string.Empty;
                            // A new branch object carrying only the ID is attached instead of the
                            // caller's objFilial.
                            objManifesto.Filial = new clsFilial(objSessao, objConexao) { ID = objFilial.ID };
                            objManifesto.Salvar();
                            Display($"[LOG] Registro dummy inserido com NSU: {Ultimo_NSU_Arquivo}");
                        }

                        Display($"[LOG] Lançando exceção RejeicaoConsumoIndevido");
                        objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(Data_Bloqueio_Next_Consulta, objFilial.ID);
                        throw new RejeicaoConsumoIndevido_Exception(Dados.Tables[0].Rows[0]["xMotivo"].ToString());

                    // Unhandled statuses throw ArgumentException with xMotivo and do not stamp the
                    // block time, unlike 137 and 656.
                    default:
                        Display($"[LOG] Status {retorno_cStat} - Lançando ArgumentException");
                        throw new ArgumentException(Dados.Tables[0].Rows[0]["xMotivo"].ToString());
                }
            }

            // Each row of table 2 is one returned document. The count is only logged.
            Display($"[LOG] Total de documentos (Tabela[2]): {Dados.Tables[2].Rows.Count}");

            int contador_doc = 0;
            foreach (DataRow row in Dados.Tables[2].Rows)
            {
                contador_doc++;
                // Columns are read by position: index 0 is taken as the NSU and index 2 as the
                // base64 payload. This depends on the column order the DataSet infers.
                string retorno_NSU = row[0].ToString();
                Display($"[LOG] ========== Documento {contador_doc}/{Dados.Tables[2].Rows.Count} - NSU: {retorno_NSU} ==========");

                objManifesto = new clsManifesto(objSessao, objConexao);

                // The payload is base64 text holding gzip data. xmlret keeps the decompressed
                // bytes for _Gravar_NFe_Disco.
                byte[] xmlret = GZip.Decompress(Convert.FromBase64String(row[2].ToString()));
                // The decompressed document is UTF-8 XML. This string is only parsed. The raw
                // bytes in xmlret are what is written to disk.
                string xmlDecompress = System.Text.Encoding.UTF8.GetString(xmlret);

                DataSet Dados_Docs = new DataSet();
                // Each document is parsed into its own DataSet. The name of its first table, the
                // document's root element, picks the branch below.
                Dados_Docs.ReadXml(new System.IO.StringReader(xmlDecompress), XmlReadMode.Auto);

                string Tipo_Docs = Dados_Docs.Tables[0].TableName;
                Display($"[LOG] Tipo de documento: {Tipo_Docs}");

                switch (Tipo_Docs)
                {
                    //Ciencia, ou desconhecimento da operação.
                    case "procEventoNFe":
                        Display($"[LOG] Processando procEventoNFe");
                        // Holds the event time from the row with infEvento_Id "0" until the row
                        // with "1" is saved. If "1" came first, Data_Evento would stay MinValue.
                        DateTime dtData_Evento = DateTime.MinValue;
                        foreach (DataRow item_interno in Dados_Docs.Tables[2].Rows)
                        {
                            //Para declarar o manifesto novamente!!!
                            objManifesto = new clsManifesto(objSessao, objConexao);

                            // The two infEvento rows are told apart by infEvento_Id, the
                            // parent-link value that DataSet inference assigns. Row "0" supplies
                            // only dhEvento.
                            if (item_interno["infEvento_Id"].ToString() == "0")
                            {
                                dtData_Evento = Convert.ToDateTime(item_interno["dhEvento"]);
                            }

                            // Row "1" supplies the registration data, and the loop stops after it
                            // is saved, so one record is stored per procEventoNFe.
                            if (item_interno["infEvento_Id"].ToString() == "1")
                            {
                                objManifesto.Data_Evento = dtData_Evento;
                                objManifesto.ID_Sessao = objSessao.ID;
                                objManifesto.Chave_Acesso = item_interno["chNFe"].ToString();
                                objManifesto.Numero_NF = item_interno["chNFe"].ToString().Substring(25, 9);
                                objManifesto.Tipo_Registro = Convert.ToString(2);
                                objManifesto.Data_Recebimento = DateTime.MinValue;
                                objManifesto.Data_Registro = DateTime.Now;
                                objManifesto.Data_Reg_Evento = Convert.ToDateTime(item_interno["dhRegEvento"]);
                                objManifesto.Tipo_Evento = item_interno["tpEvento"].ToString();
                                objManifesto.Valor_NF = decimal.Zero;
                                objManifesto.Numero_Sequencial_Evento = item_interno["nSeqEvento"].ToString();
                                // For this document type, Nome_Evento is filled from xMotivo, not
                                // from xEvento as in the other event branches.
                                objManifesto.Nome_Evento = item_interno["xMotivo"].ToString();
                                objManifesto.NSU = retorno_NSU;

                                Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, TipoEvento: {objManifesto.Tipo_Evento}");

                                // A missing CNPJDest column makes the DataRow indexer throw. The
                                // catch stores an empty CNPJ instead.
                                try
                                {
                                    objManifesto.CNPJ = item_interno["CNPJDest"].ToString();
                                }
                                catch (Exception)
                                {
                                    objManifesto.CNPJ = string.Empty;
                                }

                                objManifesto.Codigo_Orgao = item_interno["cOrgao"].ToString();
                                objManifesto.Protocolo = item_interno["nProt"].ToString();
                                objManifesto.Filial = objFilial;
                                objManifesto.Salvar();
                                Display($"[LOG] procEventoNFe salvo");

                                break; //Sair quando encontrar o infEvento_id 1
                            }
                        }
                        break;

                    //Ciencia, ou desconhecimento da operação.
                    case "resEvento":
                        Display($"[LOG] Processando resEvento");
                        // Only the first row of the root table is saved because of the break at
                        // the end of the loop body.
                        foreach (DataRow item_interno in Dados_Docs.Tables[0].Rows)
                        {
                            objManifesto = new clsManifesto(objSessao, objConexao);

                            objManifesto.ID_Sessao = objSessao.ID;
                            objManifesto.Chave_Acesso = item_interno["chNFe"].ToString();
                            objManifesto.Numero_NF = item_interno["chNFe"].ToString().Substring(25, 9);
                            objManifesto.Tipo_Registro = Convert.ToString(2);
                            objManifesto.Data_Evento = Convert.ToDateTime(item_interno["dhEvento"]);

                            objManifesto.Data_Recebimento = DateTime.MinValue;

                            //Pegar data gerando a mesma em .NET
                            objManifesto.Data_Registro = DateTime.Now;

                            objManifesto.Tipo_Evento = item_interno["tpEvento"].ToString();
                            objManifesto.Valor_NF = decimal.Zero;
                            objManifesto.Numero_Sequencial_Evento = item_interno["nSeqEvento"].ToString();
                            objManifesto.Nome_Evento = item_interno["xEvento"].ToString();
                            objManifesto.NSU = retorno_NSU;

                            Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, TipoEvento: {objManifesto.Tipo_Evento}");

                            //Nunca deve ocorrer de o cnpj se o cpf
                            try
                            {
                                objManifesto.CNPJ = item_interno["CNPJ"].ToString();
                            }
                            catch (Exception)
                            {
                                objManifesto.CNPJ = item_interno["CPF"].ToString();
                            }

                            objManifesto.Codigo_Orgao = item_interno["cOrgao"].ToString();
                            objManifesto.Protocolo = item_interno["nProt"].ToString();
                            objManifesto.Filial = objFilial;
                            objManifesto.Salvar();
                            Display($"[LOG] resEvento salvo");

                            //Para parar no primeiro registro!
                            break;
                        }
                        break;

                    //Resumo das notas emitidas para o cnpj informado!
                    case "resNFe":
                        Display($"[LOG] Processando resNFe");

                        // Like resEvento, only the first root row is read and saved.
                        foreach (DataRow item_interno in Dados_Docs.Tables[0].Rows)
                        {
                            objManifesto = new clsManifesto(objSessao, objConexao);

                            objManifesto.Chave_Acesso = item_interno["chNFe"].ToString();
                            objManifesto.Numero_NF = item_interno["chNFe"].ToString().Substring(25, 9);
                            objManifesto.ID_Sessao = objSessao.ID;
                            // A note summary is stored as Tipo_Registro "1", the same as a full
                            // note saved in the nfeProc branch.
                            objManifesto.Tipo_Registro = Convert.ToString(1);
                            objManifesto.Nome = item_interno["xNome"].ToString();
                            objManifesto.Data_Emissao = Convert.ToDateTime(item_interno["dhEmi"]);
                            objManifesto.Data_Evento = DateTime.MinValue;
                            objManifesto.Data_Reg_Evento = DateTime.MinValue;
                            objManifesto.Data_Recebimento = Convert.ToDateTime(item_interno["dhRecbto"]);
                            objManifesto.Data_Registro = DateTime.Now;
                            // vNF arrives with '.' as decimal separator, so it is parsed with the
                            // invariant culture: "1234.56" gives 1234.56 under any culture.
                            objManifesto.Valor_NF = Convert.ToDecimal(item_interno["vNF"].ToString(), System.Globalization.CultureInfo.InvariantCulture); ;
                            objManifesto.NSU = retorno_NSU;
                            objManifesto.IE = item_interno["IE"].ToString();

                            Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, Valor: {objManifesto.Valor_NF}");

                            //Nunca deve ocorrer de o cnpj se o cpf
                            try
                            {
                                objManifesto.CNPJ = item_interno["CNPJ"].ToString();
                            }
                            catch (Exception)
                            {
                                objManifesto.CNPJ = item_interno["CPF"].ToString();
                            }

                            objManifesto.Protocolo = item_interno["nProt"].ToString();
                            // cSitNFe and tpNF are stored as received, as text.
                            objManifesto.Situacao_NFE = item_interno["cSitNFe"].ToString();
                            objManifesto.Tipo_NF = item_interno["tpNF"].ToString();
                            objManifesto.Filial = objFilial;
                            objManifesto.Salvar();

                            Display($"[LOG] resNFe salvo");
                            //Para parar no primeiro registro!
                            break;
                        }

                        break;

                    //Manisfestação
                    case "retEnvEvento":
                        Display($"[LOG] Processando retEnvEvento");
                        // Unlike resEvento and resNFe, every root row is saved, since this loop
                        // has no break.
                        foreach (DataRow item_interno in Dados_Docs.Tables[0].Rows)
                        {
                            objManifesto = new clsManifesto(objSessao, objConexao);

                            objManifesto.ID_Sessao = objSessao.ID;
                            objManifesto.Chave_Acesso = item_interno["chNFe"].ToString();
                            objManifesto.Numero_NF = item_interno["chNFe"].ToString().Substring(25, 9);
                            objManifesto.Tipo_Registro = Convert.ToString(2);
                            objManifesto.Data_Evento = Convert.ToDateTime(item_interno["dhEvento"]);
                            objManifesto.Data_Recebimento = Convert.ToDateTime(item_interno["dhRecbto"]);
                            objManifesto.Data_Registro = DateTime.Now;
                            objManifesto.Tipo_Evento = item_interno["tpEvento"].ToString();
                            objManifesto.Valor_NF = decimal.Zero;
                            objManifesto.Numero_Sequencial_Evento = item_interno["nSeqEvento"].ToString();
                            objManifesto.Nome_Evento = item_interno["xEvento"].ToString();
                            objManifesto.NSU = retorno_NSU;

                            Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, TipoEvento: {objManifesto.Tipo_Evento}");

                            //Nunca deve ocorrer de o cnpj se o cpf
                            try
                            {
                                objManifesto.CNPJ = item_interno["CNPJ"].ToString();
                            }
                            catch (Exception)
                            {
                                objManifesto.CNPJ = item_interno["CPF"].ToString();
                            }

                            objManifesto.Codigo_Orgao = item_interno["cOrgao"].ToString();
                            objManifesto.Protocolo = item_interno["nProt"].ToString();
                            objManifesto.Filial = objFilial;
                            objManifesto.Salvar();
                            Display($"[LOG] retEnvEvento salvo");
                        }
                        break;

                    // A full note either creates a new type-1 record or, when the key is already
                    // stored, updates its XML path and adds a type-2 record for this NSU. Either
                    // way, the raw XML is then written to disk.
                    case "nfeProc":
                        Display($"[LOG] Processando nfeProc");

                        objManifesto = new clsManifesto(objSessao, objConexao);

                        // The key is read from the id column of table 2 and passed through
                        // Limpar_Chave_Acesso before any lookup.
                        objManifesto.Chave_Acesso = Documentos.Limpar_Chave_Acesso(Dados_Docs.Tables[2].Rows[0]["id"].ToString());
                        objManifesto.Numero_NF = objManifesto.Chave_Acesso.ToString().Substring(25, 9);
                        Display($"[LOG] Chave: {objManifesto.Chave_Acesso}");

                        // Lookup by key. When it returns true, the else branch reads Data_Emissao
                        // and Chave_Acesso back from the object, so those values come from the
                        // loaded record.
                        if (!objManifesto.Carregar_Chave_Acesso_NFe())
                        {
                            Display($"[LOG] NFe não existe no banco - criando novo registro");
                            objManifesto.ID_Sessao = objSessao.ID;
                            objManifesto.Tipo_Registro = Convert.ToString(1);
                            objManifesto.Data_Evento = DateTime.MinValue;
                            objManifesto.Data_Recebimento = DateTime.MinValue;
                            objManifesto.Data_Registro = DateTime.Now;
                            objManifesto.Tipo_Evento = string.Empty;
                            objManifesto.NSU = retorno_NSU;

                            // Each loop over a named inferred table leaves the values of its last
                            // row. A missing table name makes the Tables indexer return null, and
                            // the foreach then throws.
                            foreach (DataRow tabela in Dados_Docs.Tables["ide"].Rows)
                            {
                                objManifesto.Data_Emissao = Convert.ToDateTime(tabela["dhEmi"]);
                                objManifesto.Tipo_NF = tabela["tpNF"].ToString();
                            }

                            foreach (DataRow tabela in Dados_Docs.Tables["emit"].Rows)
                            {
                                try
                                {
                                    objManifesto.CNPJ = tabela["CNPJ"].ToString();
                                }
                                catch (Exception)
                                {
                                    objManifesto.CNPJ = tabela["CPF"].ToString();
                                }
                                objManifesto.Nome = tabela["xNome"].ToString();
                                objManifesto.IE = tabela["IE"].ToString();
                            }

                            foreach (DataRow tabela in Dados_Docs.Tables["ICMSTot"].Rows)
                            {
                                // The dot is turned into a comma before parsing with the current
                                // culture. "1234.56" becomes "1234,56", which gives 1234.56 where
                                // the culture uses a comma as decimal separator.
                                objManifesto.Valor_NF = Convert.ToDecimal(tabela["vNF"].ToString().Replace('.', ','));
                            }

                            foreach (DataRow tabela in Dados_Docs.Tables["infProt"].Rows)
                            {
                                objManifesto.Protocolo = tabela["nProt"].ToString();
                            }

                            // The path is built as Pasta_Tranferencia\yyyy\MM\<key>-nfe.xml, the
                            // same layout _Gravar_NFe_Disco writes to, so the stored path points
                            // at the file written below.
                            string sAno = objManifesto.Data_Emissao.ToString("yyyy") + "\\";
                            string sMes = objManifesto.Data_Emissao.ToString("MM") + "\\";

                            objManifesto.Caminho_XML = Pasta_Tranferencia + sAno + sMes + objManifesto.Chave_Acesso + "-nfe.xml";
                            objManifesto.Filial = objFilial;
                            objManifesto.Salvar();
                            Display($"[LOG] nfeProc salvo como NOVO");

                        }
                        else
                        {
                            // The existing record keeps its own NSU and only gets the new path.
                            // The same object is then reused to insert a second record with this
                            // response's NSU.
                            Display($"[LOG] NFe já existe no banco (resNFe) - atualizando Caminho_XML e criando registro Tipo 2 com NSU {retorno_NSU}");

                            // Saved before the object is reused, so the type-2 record and the disk
                            // folder use the emission date and key of the loaded record.
                            DateTime data_emissao = objManifesto.Data_Emissao;
                            string chave = objManifesto.Chave_Acesso;

                            string sAno = data_emissao.ToString("yyyy") + "\\";
                            string sMes = data_emissao.ToString("MM") + "\\";
                            objManifesto.Caminho_XML = Pasta_Tranferencia + sAno + sMes + chave + "-nfe.xml";

                            objManifesto.Atualizar_Caminho_XML();
                            Display($"[LOG] Registro Tipo 1 - Caminho_XML atualizado (NSU mantido original)");

                            // The ID is cleared so the second Salvar call works on a record
                            // without the loaded ID. Other loaded fields carry over into the
                            // type-2 record.
                            objManifesto.ID = string.Empty;
                            objManifesto.NSU = retorno_NSU;

                            objManifesto.Tipo_Registro = "2";
                            objManifesto.ID_Sessao = objSessao.ID;
                            objManifesto.Data_Registro = DateTime.Now;
                            objManifesto.Data_Emissao = data_emissao;

                            objManifesto.Caminho_XML = Pasta_Tranferencia + sAno + sMes + chave + "-nfe.xml";
                            objManifesto.Filial = objFilial;
                            objManifesto.Salvar();
                            Display($"[LOG] Registro Tipo 2 criado com NSU {retorno_NSU}");
                        }
                        // Runs for both new and existing notes, with the decompressed bytes as
                        // received, so the file on disk is byte-identical to the payload.
                        _Gravar_NFe_Disco(Pasta_Tranferencia, objManifesto.Chave_Acesso + "-nfe.xml", objManifesto.Data_Emissao, xmlret);
                        Display($"[LOG] Arquivo XML gravado em disco");
                        break;

                    default:
                        // Unknown root elements are logged and skipped. Their NSU is not saved
                        // here.
                        Display($"[LOG] ⚠️ ALERTA: Tipo de documento desconhecido: {Tipo_Docs}");
                        break;
                }
            }
            Display($"[LOG] Total de documentos processados: {contador_doc}");

            Display($"[LOG] ========== FIM _Ler_Retorno_Descompactar - retornando TRUE ==========");
            return true;
        }

        /// <summary>
        /// Writes the note under year and month subfolders of the transfer folder. The subfolders
        /// are created only when the base folder exists. Otherwise the write is attempted directly
        /// and WriteAllBytes throws DirectoryNotFoundException if the path is missing. An existing
        /// file with the same name is overwritten.
        /// </summary>
        private void _Gravar_NFe_Disco(
            string Pasta_Transferencia,
            string Nome_Arquivo,
            DateTime Data_Emissao,
            byte[] xmlret)
        {
            // Each format yields a folder segment with a trailing backslash, so year "yyyy" and
            // month "MM" give "yyyy\MM\" under the base folder.
            string sAno = Data_Emissao.ToString("yyyy") + "\\";
            string sMes = Data_Emissao.ToString("MM") + "\\";

            if (System.IO.Directory.Exists(Pasta_Transferencia))
            {
                // When the year folder is new, the month folder under it is created too. When the
                // year folder exists, only a missing month folder is created.
                if (!System.IO.Directory.Exists(Pasta_Transferencia + sAno))
                {
                    System.IO.Directory.CreateDirectory(Pasta_Transferencia + sAno);
                    if (!System.IO.Directory.Exists(Pasta_Transferencia + sAno + sMes))
                    {
                        System.IO.Directory.CreateDirectory(Pasta_Transferencia + sAno + sMes);
                    }
                }
                else
                {
                    if (!System.IO.Directory.Exists(Pasta_Transferencia + sAno + sMes))
                    {
                        System.IO.Directory.CreateDirectory(Pasta_Transferencia + sAno + sMes);
                    }
                }
                System.IO.File.WriteAllBytes(Pasta_Transferencia + sAno + sMes + Nome_Arquivo, xmlret);
            }
            else
            {
                System.IO.File.WriteAllBytes(Pasta_Transferencia + sAno + sMes + Nome_Arquivo, xmlret);
            }
        }

        /// <summary>
        /// Maps a six-digit event code to the matching enum member. Any other text, including null
        /// or empty, gives tde_Nenhum.
        /// </summary>
        private CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento _Retorno_Tipo_Evento(string sTipo_Evento)
        {
            if (sTipo_Evento == "210210")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Ciencia_Operacao;
            }
            else if (sTipo_Evento == "210200")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Confirmacao_Operacao;
            }
            else if (sTipo_Evento == "210220")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Desconhecimento_Operacao;
            }
            else if (sTipo_Evento == "210240")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Nao_Realizada;
            }
            else
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Nenhum;
            }
        }

        /// <summary>
        /// Reverse of the previous mapping for the same four members. Other members give "000000",
        /// which then becomes part of the response file name in Retorno_Evento.
        /// </summary>
        private string _Retorno_Tipo_Evento(CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Ciencia_Operacao)
            {
                return "210210";
            }
            else if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Confirmacao_Operacao)
            {
                return "210200";
            }
            else if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Desconhecimento_Operacao)
            {
                return "210220";
            }
            else if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Nao_Realizada)
            {
                return "210240";
            }
            else
            {
                return "000000";
            }
        }

        /// <summary>
        /// Display names stored as Nome_Evento when a 999 response carries no event name of its
        /// own. Unmapped members give "Não Identificado".
        /// </summary>
        private string _Retorno_Tipo_Evento_Nome(CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Ciencia_Operacao)
            {
                return "Ciência da Operação";
            }
            else if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Confirmacao_Operacao)
            {
                return "Confirmação da Operação";
            }
            else if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Desconhecimento_Operacao)
            {
                return "Desconhecimento da Operação";
            }
            else if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.tde_Nao_Realizada)
            {
                return "Operação não Realizada";
            }
            else
            {
                return "Não Identificado";
            }
        }
        #endregion

        #region [ Consultas ao Banco ]
        /// <summary>
        /// Runs the stored procedure for notes without science, with failures converted by
        /// Traduzir_Erro. The DataSet load after the try is not wrapped. Only the first result
        /// table is returned, and it still holds rows for every branch.
        /// </summary>
        private DataTable Consulta_Notas_Sem_Ciencia()
        {
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsManifesto_Destinatario_Consulta_Notas_Sem_Ciencia");

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return sp.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same pattern as Consulta_Notas_Sem_Ciencia, using the stored procedure for notes that
        /// already have science.
        /// </summary>
        private DataTable Consulta_Notas_Com_Ciencia()
        {
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsManifesto_Destinatario_Consulta_Notas_Com_Ciencia");

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return sp.Retorno_DataSet.Tables[0];
        }
        #endregion

        #region Colocar em Uninfe
        /// <summary>
        /// Logging is switched on only by a flag file in the log folder, so with no flag file every
        /// call returns after a single existence check. Each message becomes one line with a
        /// millisecond timestamp, appended to LOG.txt in the same folder. Any exception during
        /// logging is swallowed, so logging never interrupts processing.
        /// </summary>
        public void Display(string sMsn)
        {
            try
            {
                if (!System.IO.File.Exists(@"C:\TEMP\MANIFESTACAO\LOG_ATIVADO.txt"))
                {
                    return;
                }

                if (!System.IO.Directory.Exists(@"C:\TEMP\MANIFESTACAO\"))
                {
                    System.IO.Directory.CreateDirectory(@"C:\TEMP\MANIFESTACAO\");
                }

                string linha = string.Format("LOG: {0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, sMsn, Environment.NewLine);
                System.IO.File.AppendAllText(@"C:\TEMP\MANIFESTACAO\LOG.txt", linha);
            }
            catch { }
        }
        #endregion
    }
}
