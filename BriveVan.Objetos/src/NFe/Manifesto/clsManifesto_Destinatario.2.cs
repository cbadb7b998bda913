/*
 * Downloads documents addressed to a branch from the NF-e distribution service and records
 * manifestation events by exchanging XML files through a folder pair read from the NFE_UNINFE_PATH
 * parameter. schManifesto_Destinatario writes requests under Envio, and the code polls for replies
 * under Retorno. _Verificar pages through NSUs, starting from the last NSU stored by clsManifesto.
 * For each reply it calls _Ler_Retorno_Descompactar to decode the Base64 GZip payloads into
 * clsManifesto rows and files, then _Ler_Retorno_XML_Ultimo_NSU_Max_NSU to learn how far the
 * paging got. Envio_Manifestacao writes an event request and Retorno_Evento must follow it to wait
 * for and store the reply; the two Enviar_Eventos methods pair these calls for each pending note.
 * The session and connection given to the constructor are shared by every query and saved record,
 * and Display appends a trace only while a flag file exists.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

using CALTARIX;
using CALTARIX.NFe.Schemas.Std.Manifesto;
using CALTARIX.Funcoes;
using System.IO;
using System.Threading;

namespace BriveVan.Objetos.NFe.Manifesto
{
    /// <summary>
    /// Holds one session and one database connection for its lifetime; every method that reads a
    /// parameter or builds a clsManifesto uses myConexao, so a connection passed in by a caller is
    /// shared with that caller.
    /// </summary>
    public class clsManifesto_Destinatario
    {
        /// <summary>
        /// Session whose ID is stamped as ID_Sessao on the clsManifesto records saved here.
        /// </summary>
        private clsSessao mySessao;
        /// <summary>
        /// Used for parameter lookups, server time and stored procedures, and passed to each
        /// clsManifesto created here.
        /// </summary>
        private CALTARIX.ConexaoSqlClient myConexao;
        /// <summary>
        /// Request writer rebuilt by _Verificar and Envio_Manifestacao with the Envio folder, the
        /// branch CNPJ and the state IBGE code; the field keeps the last one built.
        /// </summary>
        private CALTARIX.NFe.Schemas.Std.Manifesto.schManifesto_Destinatario objschManisfesto;

        /// <summary>
        /// Filled only by the string constructor; the other constructor leaves it empty.
        /// </summary>
        private string myString_Conexao = string.Empty;

        /// <summary>
        /// Opens its own ConexaoSqlClient from the given string rather than reusing one from a
        /// caller.
        /// </summary>
        public clsManifesto_Destinatario(clsSessao objSessao, string sString_Conexao)
        {
            mySessao = objSessao;
            myString_Conexao = sString_Conexao;
            myConexao = new CALTARIX.ConexaoSqlClient(sString_Conexao);
        }

        /// <summary>
        /// Reuses the caller's connection object; myString_Conexao stays empty in this case.
        /// </summary>
        public clsManifesto_Destinatario(clsSessao objSessao, ConexaoSqlClient objConexao)
        {
            mySessao = objSessao;
            myConexao = objConexao;
        }

        /// <summary>
        /// Full download: passing 0 makes _Verificar page from the stored last NSU until the reply
        /// reports no gap.
        /// </summary>
        public void Verificar(clsFilial objFilial)
        {
            _Verificar(objFilial, 0);
        }

        /// <summary>
        /// Any value above 0 asks for that single NSU and processes one reply; 0 or a negative
        /// value behaves like the one-argument overload.
        /// </summary>
        public void Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            _Verificar(objFilial, NSU_Especifico);
        }

        /// <summary>
        /// Drives the download. It deletes any old reply file, writes a query, then waits for and
        /// processes the reply. It repeats with the ultNSU the reply reported until ultNSU reaches
        /// maxNSU, a read fails or the estimated round count runs out. Exceptions from
        /// _Ler_Retorno_Descompactar (no document found, improper use, other rejections) are not
        /// caught here and reach the caller of Verificar.
        /// </summary>
        private void _Verificar(clsFilial objFilial, int NSU_Especifico)
        {
            Display("[LOG] ========== INÍCIO _Verificar ==========");
            Display($"[LOG] NSU_Especifico recebido: {NSU_Especifico}");
            // The parameter is joined to folder names with no separator added, so a value of C:\X\
            // gives C:\X\Envio\ and C:\X\Retorno\; it has to end with a backslash for these paths.
            string _sUNINFE_Caminho = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
            string _sCNPJ = objFilial.CNPJ;
            Display($"[LOG] CNPJ da Filial: {_sCNPJ}");

            // Caminho onde os XMLs são salvos pra SEFAZ via UNINFE.
            string _sCaminho_Envio = _sUNINFE_Caminho + @"Envio\";
            // The distribution reply is read under the fixed name <CNPJ>-dist-dfe.xml, so it is
            // deleted before each new query; otherwise the wait loops would find the previous
            // reply at once and process it again.
            string _sCaminho_Retorno = _sUNINFE_Caminho + @"Retorno\";
            // Ultimo arquivo que a SEFAZ retorna
            string _sArquivo_retorno = _sUNINFE_Caminho + @"Retorno\" + _sCNPJ + "-dist-dfe.xml";
            // Caminho onde os PDs são salvos.
            string _sCaminho_Tranferencia_NFe = clsParametro.Pegar(myConexao, "ERP_FSCL_XML_NFE_REPOS_PATH", objFilial, "").Valor;
            // apagando arquivos de retorno se existir
            File.Delete(_sArquivo_retorno);
            Display("[LOG] Arquivo de retorno deletado (se existia)");

            // The state code comes from _Pegar_cUF_Autor and is an empty string when the branch
            // has no complete address chain.
            objschManisfesto = new CALTARIX.NFe.Schemas.Std.Manifesto.schManifesto_Destinatario(_sCaminho_Envio,
                                                                                           _sCNPJ,
                                                                                           _Pegar_cUF_Autor(objFilial));
            clsManifesto objManifesto = new clsManifesto(mySessao, myConexao);
            // Starting point of the paging, read from the records already stored for this branch.
            int _iNSU_Anterior = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID));
            Display($"[LOG] Ultimo_NSU buscado do banco: {_iNSU_Anterior}");
            // The general query file is written only when no specific NSU was requested; in that
            // mode only the specific query is written into the exchange folder.
            if (NSU_Especifico <= 0)
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU(_iNSU_Anterior);
            Display($"[LOG] XML de consulta NSU gerado com valor: {_iNSU_Anterior}");
            // Single-NSU mode: the reply is processed once and its result is not checked; ultNSU
            // and maxNSU are not read and no paging follows.
            if (NSU_Especifico > 0)
            {
                Display($"[LOG] Entrando em modo NSU_Especifico: {NSU_Especifico}");
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU_Especifico(NSU_Especifico);
                _Ler_Retorno_Descompactar(_sCaminho_Tranferencia_NFe, _sCaminho_Retorno, _sCNPJ, myConexao, mySessao, objFilial);
                Display("[LOG] Retornando após processar NSU_Especifico");
                return;
            }
            Display("[LOG] Chamando _Ler_Retorno_Descompactar pela primeira vez");
            // False means the reply never appeared within the wait or could not be listed; nothing
            // further is queried in that case.
            if (!_Ler_Retorno_Descompactar(_sCaminho_Tranferencia_NFe, _sCaminho_Retorno, _sCNPJ, myConexao, mySessao, objFilial))
            {
                Display("[LOG] _Ler_Retorno_Descompactar retornou FALSE - encerrando");
                return;
            }
            Display("[LOG] _Ler_Retorno_Descompactar primeira execução concluída com SUCESSO");
            int _iUltimo_NSU = 0;
            int _iMaximo_NSU = 0;
            Display("[LOG] Chamando _Ler_Retorno_XML_Ultimo_NSU_Max_NSU para obter valores iniciais");
            // Reads the same reply file again, now for its ultNSU and maxNSU. The return value is
            // ignored; if the read times out, both values stay 0 and the loop below does not run.
            _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(_sCaminho_Retorno, _sCNPJ, ref _iUltimo_NSU, ref _iMaximo_NSU);
            Display($"[LOG] Após primeira leitura: ultNSU={_iUltimo_NSU}, maxNSU={_iMaximo_NSU}");
            // Estimated number of further queries: the remaining gap divided by 50 and rounded up.
            // Example: ultNSU 120 and maxNSU 275 give 155 / 50 = 3.1, so 4 rounds; a gap of 0 or
            // less gives no round. The count is fixed here, so a maxNSU that grows during the loop
            // does not add rounds.
            decimal _iNro_De_Vezes = Math.Ceiling((decimal)(_iMaximo_NSU - _iUltimo_NSU) / 50);
            Display("=== INÍCIO DO LOOP ===");
            Display($"ultNSU inicial: {_iUltimo_NSU}, maxNSU: {_iMaximo_NSU}, iterações estimadas: {_iNro_De_Vezes}");
            for (int i = 0; i < _iNro_De_Vezes; i++)
            {
                Display($"--- Iteração {i} ---");
                Display($"ultNSU: {_iUltimo_NSU}, maxNSU: {_iMaximo_NSU}");
                // Stops as soon as the last reply leaves nothing to fetch, even if estimated
                // rounds remain.
                if (!(_iUltimo_NSU < _iMaximo_NSU))
                {
                    Display($"[LOG] BREAK: ultNSU ({_iUltimo_NSU}) >= maxNSU ({_iMaximo_NSU}) - Finalizando loop");
                    break;
                }
                // apagando arquivos de retorno se existir
                File.Delete(_sArquivo_retorno);
                Display("[LOG] Arquivo de retorno deletado antes de nova consulta");
                Display($"[LOG] Gerando novo XML de consulta com ultNSU: {_iUltimo_NSU}");
                // Each round resumes from the ultNSU of the previous reply, which is what moves
                // the paging forward; the reply file was deleted just before, so the wait below
                // sees only the new answer.
                objschManisfesto.Gerar_Xml_Envio_De_Consulta_NSU(_iUltimo_NSU);
                Display($"[LOG] Chamando _Ler_Retorno_Descompactar na iteração {i}");
                // A missing reply ends the loop without an error; documents saved in earlier
                // rounds stay saved.
                if (!_Ler_Retorno_Descompactar(_sCaminho_Tranferencia_NFe, _sCaminho_Retorno, _sCNPJ, myConexao, mySessao, objFilial))
                {
                    Display($"[LOG] _Ler_Retorno_Descompactar retornou FALSE na iteração {i} - BREAK");
                    break;
                }
                Display($"[LOG] _Ler_Retorno_Descompactar concluído com SUCESSO na iteração {i}");
                // Kept to detect a reply that did not advance ultNSU.
                int _NSU_Anterior = _iUltimo_NSU;
                Display($"[LOG] NSU_Anterior salvo: {_NSU_Anterior}");
                Display("[LOG] Chamando _Ler_Retorno_XML_Ultimo_NSU_Max_NSU para atualizar valores");
                _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(_sCaminho_Retorno, _sCNPJ, ref _iUltimo_NSU, ref _iMaximo_NSU);
                Display($"Após processar: ultNSU {_NSU_Anterior} → {_iUltimo_NSU}");
                Display($"[LOG] Diferença NSU: {_iUltimo_NSU - _NSU_Anterior}");
                Display($"[LOG] maxNSU atualizado: {_iMaximo_NSU}");
                Display($"[LOG] Faltam processar: {_iMaximo_NSU - _iUltimo_NSU} NSUs");
                // No progress and no gap left: stop. When ultNSU did advance, the check at the top
                // of the next round handles the end.
                if (_iUltimo_NSU == _NSU_Anterior && !(_iUltimo_NSU < _iMaximo_NSU))
                {
                    Display($"[LOG] BREAK: NSU não mudou ({_iUltimo_NSU}=={_NSU_Anterior}) E ultNSU >= maxNSU - Finalizando");
                    break;
                }
                // Log de alerta: se o NSU não mudou mas ainda faltam documentos
                if (_iUltimo_NSU == _NSU_Anterior)
                {
                    Display("[LOG] ⚠️ ALERTA: NSU não mudou mas maxNSU ainda é maior!");
                    Display($"[LOG] ultNSU={_iUltimo_NSU}, maxNSU={_iMaximo_NSU}, diferença={_iMaximo_NSU - _iUltimo_NSU}");
                }
            }
            Display("=== FIM DO LOOP ===");
            Display("[LOG] ========== FIM _Verificar ==========");
        }

        /// <summary>
        /// Only writes the event request file for one access key, with sequence number 1 and the
        /// given justification; the answer has to be collected with Retorno_Evento. Here the folder
        /// is built as parameter + \Envio\, with a leading separator, which differs from the path
        /// built in _Verificar.
        /// </summary>
        public void Envio_Manifestacao(clsFilial objFilial, string sChave_Acesso, eTipo_De_Evento Tipo_Evento, string sJustificativa)
        {
            string _sCaminho_Envio = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, "").Valor + @"\Envio\";
            objschManisfesto = new CALTARIX.NFe.Schemas.Std.Manifesto.schManifesto_Destinatario(_sCaminho_Envio,
                                                                                           objFilial.CNPJ,
                                                                                           _Pegar_cUF_Autor(objFilial));
            objschManisfesto.Gerar_Xml_Envio_De_Manisfesto(Tipo_Evento, sChave_Acesso, 1, sJustificativa);
        }

        /// <summary>
        /// Follows filial, address, city and state with null-conditional access; any null link or a
        /// null code yields an empty string instead of an exception.
        /// </summary>
        private string _Pegar_cUF_Autor(clsFilial objFilial)
        {
            return objFilial?.Endereco?.Cidade?.UF?.Codigo_IBGE ?? string.Empty;
        }

        /// <summary>
        /// Waits for the reply to an event written by Envio_Manifestacao and saves one clsManifesto
        /// record for each event row. The reply is looked up as &lt;access key&gt;&lt;event
        /// code&gt;-eve.xml; for example, key K with Ciencia_da_Operacao gives K210210-eve.xml.
        /// Returns false on a timeout or when the reply infers too few tables. Otherwise it returns
        /// true, even when nothing was saved because the root table had another name.
        /// </summary>
        public bool Retorno_Evento(clsFilial objFilial, string sChave_Acesso, eTipo_De_Evento sTipo_Evento)
        {
            Display("[LOG] ========== INÍCIO Retorno_Evento ==========");
            Display($"[LOG] Chave_Acesso: {sChave_Acesso}");
            Display($"[LOG] Tipo_Evento: {sTipo_Evento}");
            Thread.Sleep(2000);
            Display("[LOG] Aguardou 2 segundos");

            string _sUNINFE_Caminho = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
            string _sCNPJ = objFilial.CNPJ;
            Display($"[LOG] CNPJ: {_sCNPJ}");

            string _sIdentificador_Do_Registro = sChave_Acesso + _Retorno_Tipo_Evento(sTipo_Evento) + "-eve.xml";
            string _Caminho_Retorno = _sUNINFE_Caminho + @"\Retorno\";
            string _Nome_Documento = _Caminho_Retorno + _sIdentificador_Do_Registro;
            Display($"[LOG] Aguardando arquivo: {_Nome_Documento}");
            int _iTempo = 0;
            // Polls once a second while the file is missing and the counter is at most 30, so the
            // wait is the initial 2 seconds plus up to 31 one-second sleeps.
            while (!File.Exists(_Nome_Documento) && !(_iTempo > 30))
            {
                Thread.Sleep(1000);
                _iTempo++;
                if (_iTempo % 5 == 0) // Log a cada 5 segundos
                {
                    Display($"[LOG] Aguardando arquivo... {_iTempo} segundos");
                }
            }
            // The counter is compared with < 30, so a final count of 30 or 31 is reported as a
            // timeout.
            if (!(_iTempo < 30))
            {
                Display("[LOG] TIMEOUT: Arquivo não encontrado após 30 segundos - retornando FALSE");
                return false;
            }
            Display($"[LOG] Arquivo encontrado após {_iTempo} segundos");

            // The search pattern is the exact file name, so at most that one file is listed; the
            // empty check covers a file removed between the poll and this call.
            string[] Arquivos = Directory.GetFiles(_Caminho_Retorno, _sIdentificador_Do_Registro, SearchOption.TopDirectoryOnly);
            if (Arquivos.Length == 0)
            {
                Display("[LOG] ERRO: Nenhum arquivo encontrado no diretório - retornando FALSE");
                return false;
            }
            Display($"[LOG] Total de arquivos encontrados: {Arquivos.Length}");
            Display($"[LOG] Lendo arquivo: {Arquivos[0]}");
            DataSet _oDS_XML = new DataSet();
            // ReadXml with Auto infers one table per nested element; the code expects the root
            // element in Tables[0] and the per-event rows, with cStat, xMotivo, chNFe and
            // dhRegEvento, in Tables[2].
            _oDS_XML.ReadXml(Arquivos[0], XmlReadMode.Auto);
            Display($"[LOG] XML lido. Total de tabelas: {_oDS_XML.Tables.Count}");
            clsManifesto objManifesto = new clsManifesto(mySessao, myConexao);
            // A reply that infers fewer than 2 tables is treated as unusable, and nothing is
            // saved.
            if (_oDS_XML.Tables.Count < 2)
            {
                Display("[LOG] ERRO: Menos de 2 tabelas no DataSet - retornando FALSE");
                return false;
            }
            Display($"[LOG] Total de registros na tabela[2]: {_oDS_XML.Tables[2].Rows.Count}");
            foreach (DataRow dr in _oDS_XML.Tables[2].Rows)
            {
                Display("[LOG] Processando registro...");
                Display($"[LOG] Nome da tabela[0]: {_oDS_XML.Tables[0].TableName}");
                // Only replies whose root is retEnvEvento are stored; the check is repeated for
                // every row, though it depends only on the root table.
                if (_oDS_XML.Tables[0].TableName == "retEnvEvento")
                {
                    Display("[LOG] Tabela retEnvEvento identificada");
                    objManifesto = new clsManifesto(mySessao, myConexao);
                    // Every row gets a fresh record; event records use Tipo_Registro "2", the same
                    // value used for event documents in _Ler_Retorno_Descompactar.
                    objManifesto.ID_Sessao = mySessao.ID;
                    objManifesto.Tipo_Registro = "2";
                    objManifesto.Data_Evento = DateTime.MinValue;
                    objManifesto.Data_Recebimento = DateTime.MinValue;
                    // Registration time comes from the database server, while the event
                    // registration time comes from the reply row.
                    objManifesto.Data_Registro = myConexao.Pegar_Data_Servidor();
                    objManifesto.Data_Reg_Evento = Convert.ToDateTime(dr["dhRegEvento"]);
                    objManifesto.Valor_NF = 0.0m;
                    objManifesto.Numero_Sequencial_Evento = dr["nSeqEvento"].ToString();
                    // No NSU is read from an event reply here, so a 15-digit zero NSU is stored.
                    objManifesto.NSU = "000000000000000";
                    objManifesto.Codigo_Orgao = dr["cOrgao"].ToString();
                    string sStatus = dr["cStat"].ToString();
                    Display($"[LOG] cStat: {sStatus}");
                    // For status 999, chNFe is not read, so Chave_Acesso and Numero_NF stay unset.
                    // The event name and code come from the requested type through the two
                    // helpers; for example, Confirmacao_da_Operacao gives "210200".
                    if (sStatus == "999")
                    {
                        Display("[LOG] Status 999 - Erro não catalogado");
                        objManifesto.Motivo = dr["xMotivo"].ToString();
                        objManifesto.Nome_Evento = _Retorno_Tipo_Evento_Nome(sTipo_Evento);
                        objManifesto.Tipo_Evento = _Retorno_Tipo_Evento(sTipo_Evento);
                        Display($"[LOG] Motivo: {objManifesto.Motivo}");
                    }
                    else
                    {
                        objManifesto.Chave_Acesso = dr["chNFe"].ToString();
                        // Characters 26 to 34 of the 44-digit access key form the invoice number;
                        // a key shorter than 34 characters makes Substring throw.
                        objManifesto.Numero_NF = dr["chNFe"].ToString().Substring(25, 9);
                        Display($"[LOG] Chave NFe: {objManifesto.Chave_Acesso}");
                        Display($"[LOG] Número NF: {objManifesto.Numero_NF}");
                        // Status 135 is the only case that stores the protocol number nProt.
                        if (sStatus == "135")
                        {
                            Display("[LOG] Status 135 - Evento registrado e vinculado");
                            objManifesto.Motivo = dr["xMotivo"].ToString();
                            objManifesto.Tipo_Evento = dr["tpEvento"].ToString();
                            objManifesto.Nome_Evento = dr["xEvento"].ToString();
                            objManifesto.Protocolo = dr["nProt"].ToString();
                            Display($"[LOG] Protocolo: {objManifesto.Protocolo}");
                        }
                        else
                        {
                            Display($"[LOG] Status {sStatus} - Outro status");
                            objManifesto.Motivo = dr["xMotivo"].ToString();
                            objManifesto.Tipo_Evento = dr["tpEvento"].ToString();
                            objManifesto.Nome_Evento = dr["xEvento"].ToString();
                            Display($"[LOG] Motivo: {objManifesto.Motivo}");
                            // For 650, the invoice situation is set to "3" for the key before the
                            // event record itself is saved.
                            if (sStatus == "650")
                            {
                                Display("[LOG] Status 650 - NFe cancelada/denegada - Atualizando situação");
                                objManifesto.Atualizar_Situacao_NFe(dr["chNFe"].ToString(), "3");
                            }
                        }
                    }
                    // Reached for every row of a retEnvEvento reply whatever its status, so
                    // rejections are stored as well.
                    objManifesto.Filial = objFilial;
                    Display("[LOG] Salvando manifesto no banco...");
                    objManifesto.Salvar();
                    Display("[LOG] Manifesto salvo com sucesso");
                }
                else
                {
                    Display($"[LOG] Tabela[0] não é retEnvEvento - Nome: {_oDS_XML.Tables[0].TableName}");
                }
            }
            Display("[LOG] ========== FIM Retorno_Evento - retornando TRUE ==========");
            return true;
        }

        /// <summary>
        /// The stored procedure returns pending notes for all branches; only rows whose manif_site
        /// equals this branch ID are handled. Each note is sent and then waited for in turn, so one
        /// note can take over 30 seconds. A false from Retorno_Evento does not stop the loop.
        /// </summary>
        public void Enviar_Eventos_Ciencia_Operacao(clsFilial objFilial)
        {
            DataTable _oNotas_Sem_Ciencia = Consulta_Notas_Sem_Ciencia();
            foreach (DataRow dr in _oNotas_Sem_Ciencia.Rows)
            {
                if (dr["manif_site"].ToString() == objFilial.ID.ToString())
                {
                    Envio_Manifestacao(objFilial, dr["manif_chNFe"].ToString(), eTipo_De_Evento.Ciencia_da_Operacao, "");
                    Retorno_Evento(objFilial, dr["manif_chNFe"].ToString(), eTipo_De_Evento.Ciencia_da_Operacao);
                }
            }
        }

        /// <summary>
        /// Same flow as Enviar_Eventos_Ciencia_Operacao, sending Confirmacao_da_Operacao for the
        /// notes returned by the second procedure.
        /// </summary>
        public void Enviar_Eventos_Confirmacao_Operacao(clsFilial objFilial)
        {
            DataTable _oNotas_Com_Ciencia = Consulta_Notas_Com_Ciencia();
            foreach (DataRow dr in _oNotas_Com_Ciencia.Rows)
            {
                if (dr["manif_site"].ToString() == objFilial.ID.ToString())
                {
                    Envio_Manifestacao(objFilial, dr["manif_chNFe"].ToString(), eTipo_De_Evento.Confirmacao_da_Operacao, "");
                    Retorno_Evento(objFilial, dr["manif_chNFe"].ToString(), eTipo_De_Evento.Confirmacao_da_Operacao);
                }
            }
        }

        /// <summary>
        /// Waits for the distribution reply like the other readers and copies ultNSU and maxNSU
        /// from the rows of Tables[0] into the ref arguments; with several rows, the last one wins.
        /// On a timeout or a missing file it returns false and leaves both arguments as they came
        /// in.
        /// </summary>
        private bool _Ler_Retorno_XML_Ultimo_NSU_Max_NSU(string sCaminho_Pasta, string sCNPJ, ref int Ultmo_NSU, ref int Maximo_NSU)
        {
            Display("[LOG] ========== INÍCIO _Ler_Retorno_XML_Ultimo_NSU_Max_NSU ==========");
            Display($"[LOG] Valores de ENTRADA (ref): ultNSU={Ultmo_NSU}, maxNSU={Maximo_NSU}");
            Display($"[LOG] CNPJ: {sCNPJ}");
            Display($"[LOG] Pasta: {sCaminho_Pasta}");
            string _Caminho_Arquivo = sCaminho_Pasta + sCNPJ + "-dist-dfe.xml";
            Display($"[LOG] Arquivo a buscar: {_Caminho_Arquivo}");
            // Fixed 2-second pause before polling, then up to 31 one-second polls; a final counter
            // of 30 or more returns false.
            Thread.Sleep(2000);
            Display("[LOG] Aguardou 2 segundos");
            int _iTempo = 0;
            while (!File.Exists(_Caminho_Arquivo) && !(_iTempo > 30))
            {
                Thread.Sleep(1000);
                _iTempo++;
                if (_iTempo % 5 == 0) // Log a cada 5 segundos
                {
                    Display($"[LOG] Aguardando arquivo... {_iTempo} segundos");
                }
            }
            if (!(_iTempo < 30))
            {
                Display("[LOG] TIMEOUT: Arquivo não encontrado após 30 segundos - retornando FALSE");
                return false;
            }
            Display($"[LOG] Arquivo encontrado após {_iTempo} segundos");
            string[] Arquivos = Directory.GetFiles(sCaminho_Pasta, sCNPJ + "-dist-dfe.xml", SearchOption.TopDirectoryOnly);
            if (Arquivos.Length == 0)
            {
                Display("[LOG] ERRO: Nenhum arquivo encontrado no diretório - retornando FALSE");
                return false;
            }
            Display($"[LOG] Total de arquivos encontrados: {Arquivos.Length}");
            Display($"[LOG] Lendo arquivo: {Arquivos[0]}");
            DataSet _oDS_XML = new DataSet();
            _oDS_XML.ReadXml(Arquivos[0], XmlReadMode.Auto);
            Display($"[LOG] XML lido. Total de tabelas: {_oDS_XML.Tables.Count}");

            if (_oDS_XML.Tables.Count > 0)
            {
                Display($"[LOG] Nome da tabela[0]: {_oDS_XML.Tables[0].TableName}");
                Display($"[LOG] Total de linhas na tabela[0]: {_oDS_XML.Tables[0].Rows.Count}");
            }
            // With no row, Ultmo_NSU and Maximo_NSU keep their incoming values and the method
            // still returns true.
            foreach (DataRow dr in _oDS_XML.Tables[0].Rows)
            {
                Display($"[LOG] Processando linha do XML...");
                Ultmo_NSU = Convert.ToInt32(dr["ultNSU"]);
                Maximo_NSU = Convert.ToInt32(dr["maxNSU"]);
                Display($"[LOG] Valores LIDOS do XML: ultNSU={Ultmo_NSU}, maxNSU={Maximo_NSU}");
                Display($"[LOG] Diferença (maxNSU - ultNSU): {(Maximo_NSU - Ultmo_NSU)}");
            }
            Display($"[LOG] Valores de SAÍDA (ref): ultNSU={Ultmo_NSU}, maxNSU={Maximo_NSU}");
            Display("[LOG] ========== FIM _Ler_Retorno_XML_Ultimo_NSU_Max_NSU - retornando TRUE ==========");
            return true;
        }

        /// <summary>
        /// Waits for the distribution reply. A reply without documents is handled by storing when
        /// the next check may run and then throwing. Otherwise each document is decoded and saved
        /// according to its root element: procEventoNFe, resEvento, resNFe, retEnvEvento or
        /// nfeProc; unknown types are only logged. Returns false only when the reply file never
        /// appears or is not listed; every other outcome is true or an exception.
        /// </summary>
        private bool _Ler_Retorno_Descompactar(string Pasta_Tranferencia, 
                                               string Pasta_Retorno_Unife,
                                               string sCNPJ, 
                                               ConexaoSqlClient objConexao,
                                               clsSessao objSessao, 
                                               clsFilial objFilial)
        {
            Display("[LOG] ========== INÍCIO _Ler_Retorno_Descompactar ==========");
            Display($"[LOG] CNPJ: {sCNPJ}");
            Display($"[LOG] Pasta Retorno: {Pasta_Retorno_Unife}");
            Thread.Sleep(2000); // Pausa para o retorno do documento
            Display("[LOG] Aguardou 2 segundos");
            string Caminho_Nome_Documento = Pasta_Retorno_Unife + sCNPJ + "-dist-dfe.xml";
            string Nome_Documento = sCNPJ + "-dist-dfe.xml";
            Display($"[LOG] Arquivo a buscar: {Caminho_Nome_Documento}");
            int iTempo = 0;
            while (!File.Exists(Caminho_Nome_Documento) && !(iTempo > 30))
            {
                Thread.Sleep(1000); // esperar 1 segundo
                iTempo++;
                if (iTempo % 5 == 0) // Log a cada 5 segundos
                {
                    Display($"[LOG] Aguardando arquivo... {iTempo} segundos");
                }
            }
            // As in the other readers, a final counter of 30 or 31 means a timeout.
            if (!(iTempo < 30))
            {
                Display("[LOG] TIMEOUT: Arquivo não encontrado após 30 segundos - retornando FALSE");
                return false;
            }
            Display($"[LOG] Arquivo encontrado após {iTempo} segundos");
            string[] Arquivos = Directory.GetFiles(Pasta_Retorno_Unife, Nome_Documento, SearchOption.TopDirectoryOnly);// Cria a lista de arquivos de retorno
            if (Arquivos.Length == 0)
            {
                Display("[LOG] ERRO: Nenhum arquivo encontrado - retornando FALSE");
                return false;
            }
            Display($"[LOG] Lendo XML: {Arquivos[0]}");
            DataSet _oDS_XML = new DataSet();
            _oDS_XML.ReadXml(Arquivos[0], XmlReadMode.Auto); // Carrega o arquivo xml no formato dataset
            Display($"[LOG] Total de tabelas no DataSet: {_oDS_XML.Tables.Count}");
            DateTime _dExecutar_Manifesto_Em = DateTime.MinValue;
            _dExecutar_Manifesto_Em = objConexao.Pegar_Data_Servidor().AddMinutes(Convert.ToDouble(clsParametro.Pegar(objConexao, "ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO", objFilial, "").Valor));

            clsManifesto objManifesto = new clsManifesto(objSessao, objConexao);
            // A reply without document entries infers fewer than 2 tables. Its status fields are
            // then read from the first row of Tables[0], and every path below ends in an
            // exception.
            if (_oDS_XML.Tables.Count < 2)
            {
                Display("[LOG] ALERTA: DataSet tem menos de 2 tabelas - analisando situação");
                // apenas update na data para efetivar verificação do manifesto.
                // que nesse caso é sem NFe para ser tratado
                int _Ultimo_NSU_DB = Convert.ToInt32(objManifesto.Buscar_Ultimo_NSU(objFilial.ID));
                int _Ultimo_NSU_Arquivo = Convert.ToInt32(_oDS_XML.Tables[0].Rows[0]["ultNSU"].ToString());
                int _Max_NSU_Arquivo = Convert.ToInt32(_oDS_XML.Tables[0].Rows[0]["maxNSU"].ToString());
                Display($"[LOG] Ultimo_NSU_Banco: {_Ultimo_NSU_DB}");
                Display($"[LOG] Ultimo_NSU_Arquivo: {_Ultimo_NSU_Arquivo}");
                Display($"[LOG] Maximo_NSU_Arquivo: {_Max_NSU_Arquivo}");
                // Checked before cStat, so a reply whose ultNSU equals maxNSU throws the
                // no-document exception whatever its status, after the next allowed run time is
                // saved.
                if (_Ultimo_NSU_Arquivo == _Max_NSU_Arquivo)
                {
                    Display("[LOG] ultNSU == maxNSU - Lançando exceção RejeicaoNenhumDocumentoLocalizado");
                    objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(_dExecutar_Manifesto_Em, objFilial.ID);
                    throw new CALTARIX.Exceptions.DFe.RejeicaoNenhumDocumentoLocalizado_Exception(_oDS_XML.Tables[0].Rows[0]["xMotivo"].ToString());
                }
                string _cStat = _oDS_XML.Tables[0].Rows[0]["cStat"].ToString();
                Display($"[LOG] cStat: {_cStat}");
                if (_cStat == "137") // Nenhum documento localizado - Não existe mais notas para consulta
                {
                    Display("[LOG] Status 137 - Nenhum documento localizado - Lançando exceção");
                    objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(_dExecutar_Manifesto_Em, objFilial.ID);
                    throw new CALTARIX.Exceptions.DFe.RejeicaoNenhumDocumentoLocalizado_Exception(_oDS_XML.Tables[0].Rows[0]["xMotivo"].ToString());
                }
                if (_cStat == "656") // Rejeição: consumo indevido
                {
                    Display("[LOG] Status 656 - Consumo indevido");
                    // ALERTA: Pode haver um salto de NSU causado pelo lançamento de uma NFe pelo
                    // próprio emitente, neste caso é necessário inserir um registro fictício para
                    // se evitar um erro de consumo indevido.
                    if (_Ultimo_NSU_DB < _Ultimo_NSU_Arquivo)
                    {
                        Display("[LOG] ⚠️⚠️⚠️ SALTO DE NSU DETECTADO! ⚠️⚠️⚠️");
                        Display("[LOG] Inserindo registro dummy para corrigir NSU");
                        // ID is emptied here, the same step used before the second save in the
                        // nfeProc branch. The NSU from the reply is padded to 15 digits, so 42
                        // becomes "000000000000042".
                        objManifesto.ID = "";
                        objManifesto.Chave_Acesso = "00000000000000000000000000000000000000000000";
                        objManifesto.Numero_NF = "000000000";
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Tipo_Registro = "1";
                        objManifesto.Data_Registro = objConexao.Pegar_Data_Servidor();
                        objManifesto.Valor_NF = 0.0m;
                        objManifesto.Numero_Sequencial_Evento = "1";
                        objManifesto.NSU = _Ultimo_NSU_Arquivo.ToString("000000000000000");
                        objManifesto.Protocolo = "000000000000000";
                        objManifesto.Codigo_Orgao = "91";
                        objManifesto.Motivo = "Registro inserido automaticamente para acerto do NSU";
                        objManifesto.Nome_Evento = "";
                        objManifesto.Tipo_Evento = "";
                        // The record gets a new clsFilial that carries only the branch ID, not the
                        // objFilial passed in.
                        objManifesto.Filial = new clsFilial(objSessao, objConexao);
                        objManifesto.Filial.ID = objFilial.ID;
                        objManifesto.Salvar();
                        Display($"[LOG] Registro dummy inserido com NSU: {_Ultimo_NSU_Arquivo}");
                    }
                    Display("[LOG] Lançando exceção RejeicaoConsumoIndevido");
                    // The next run time is stored whether or not a placeholder record was
                    // inserted.
                    objManifesto.Atualizar_Data_Ultima_Consulta_Parametro(_dExecutar_Manifesto_Em, objFilial.ID);
                    throw new CALTARIX.Exceptions.DFe.RejeicaoConsumoIndevido_Exception(_oDS_XML.Tables[0].Rows[0]["xMotivo"].ToString());
                }
                Display($"[LOG] Status {_cStat} - Lançando ArgumentException");
                // Any other status throws ArgumentException with the reply's xMotivo and does not
                // store a next run time.
                throw new ArgumentException(_oDS_XML.Tables[0].Rows[0]["xMotivo"].ToString());
            }
            Display($"[LOG] Total de documentos (Tabela[2]): {_oDS_XML.Tables[2].Rows.Count}");
            int iDocumentos = 0;
            // Each row of Tables[2] is one document entry: column 0 is taken as its NSU and column
            // 2 as its Base64 GZip payload, by position in the columns that ReadXml inferred. A
            // payload that is not valid Base64 makes Convert.FromBase64String throw. That ends
            // processing of the whole reply, and documents saved before it stay saved.
            foreach (DataRow dr in _oDS_XML.Tables[2].Rows)
            {
                iDocumentos++;
                string nsu = dr[0].ToString();
                Display($"[LOG] ========== Documento {iDocumentos}/{_oDS_XML.Tables[2].Rows.Count} - NSU: {nsu} ==========");
                objManifesto = new clsManifesto(objSessao, objConexao);
                // capturando conteúdo do xml
                string _sChaveConteudo = dr[2].ToString();

                // Converter a string base64 em uma matriz de bytes
                byte[] _sBuffer = Convert.FromBase64String(_sChaveConteudo);

                // Descompactar array de bytes e transformar em array de bytes
                byte[] xmlret = GZip.Decompress(_sBuffer);

                // Transformar o array de bytes em string
                string getString = Encoding.UTF8.GetString(xmlret);
                // gerando xml a partir de strin
                DataSet _oDS_XML_Tipo = new DataSet();
                // carregando XML em um DataSet
                _oDS_XML_Tipo.ReadXml(new StringReader(getString), XmlReadMode.Auto);

                // gravando informações do XML
                string ArquivoX = _oDS_XML_Tipo.Tables[0].TableName;
                Display($"[LOG] Tipo de documento: {ArquivoX}");
                // The root table name of the decoded document selects how it is stored; only the
                // retEnvEvento branch saves every row, and the other row-based branches stop after
                // one saved record.
                if (ArquivoX == "procEventoNFe")
                {
                    Display("[LOG] Processando procEventoNFe");
                    // In procEventoNFe only the row with infEvento_Id "1" is saved, and the loop
                    // stops after it. The date from row "0" is kept and set on the saved row.
                    DateTime dtData_Evento = DateTime.MinValue;
                    foreach (DataRow dr1 in _oDS_XML_Tipo.Tables[2].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);
                        if (dr1["infEvento_Id"].ToString() == "0")
                        {
                            dtData_Evento = Convert.ToDateTime(dr1["dhEvento"]);
                        }
                        if (dr1["infEvento_Id"].ToString() == "1")
                        {
                            objManifesto.Data_Evento = dtData_Evento;
                            objManifesto.ID_Sessao = objSessao.ID;
                            objManifesto.Chave_Acesso = dr1["chNFe"].ToString();
                            objManifesto.Numero_NF = dr1["chNFe"].ToString().Substring(25, 9);
                            objManifesto.Tipo_Registro = "2";
                            objManifesto.Data_Recebimento = DateTime.MinValue;
                            objManifesto.Data_Registro = DateTime.Now;
                            objManifesto.Data_Reg_Evento = Convert.ToDateTime(dr1["dhRegEvento"]);
                            objManifesto.Tipo_Evento = dr1["tpEvento"].ToString();
                            objManifesto.Valor_NF = 0.0m;
                            objManifesto.Numero_Sequencial_Evento = dr1["nSeqEvento"].ToString();
                            objManifesto.Nome_Evento = dr1["xMotivo"].ToString();
                            objManifesto.NSU = nsu;
                            Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, TipoEvento: {objManifesto.Tipo_Evento}");
                            // A missing CNPJDest column makes the DataRow indexer throw
                            // ArgumentException, which turns into an empty CNPJ.
                            try
                            {
                                objManifesto.CNPJ = dr1["CNPJDest"].ToString();
                            }
                            catch (Exception)
                            {
                                objManifesto.CNPJ = "";
                            }
                            objManifesto.Codigo_Orgao = dr1["cOrgao"].ToString();
                            objManifesto.Protocolo = dr1["nProt"].ToString();
                            objManifesto.Filial = objFilial;
                            objManifesto.Salvar();
                            Display("[LOG] procEventoNFe salvo");
                            break;
                        }
                    }
                }
                else if (_oDS_XML_Tipo.Tables[0].TableName == "resEvento")
                {
                    Display("[LOG] Processando resEvento");
                    // Only the first row is used, because the loop breaks after one Salvar.
                    foreach (DataRow dr1 in _oDS_XML_Tipo.Tables[0].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Chave_Acesso = dr1["chNFe"].ToString();
                        objManifesto.Numero_NF = dr1["chNFe"].ToString().Substring(25, 9);
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.Data_Evento = Convert.ToDateTime(dr1["dhEvento"]);
                        objManifesto.Data_Recebimento = DateTime.MinValue;
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Tipo_Evento = dr1["tpEvento"].ToString();
                        objManifesto.Valor_NF = 0.0m;
                        objManifesto.Numero_Sequencial_Evento = dr1["nSeqEvento"].ToString();
                        objManifesto.Nome_Evento = dr1["xEvento"].ToString();
                        objManifesto.NSU = nsu;
                        Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, TipoEvento: {objManifesto.Tipo_Evento}");
                        // Falls back to the CPF column when CNPJ is absent; if both are absent,
                        // the second lookup throws and ends the whole call.
                        try
                        {
                            objManifesto.CNPJ = dr1["CNPJ"].ToString();
                        }
                        catch (Exception)
                        {
                            objManifesto.CNPJ = dr1["CPF"].ToString();
                        }
                        objManifesto.Codigo_Orgao = dr1["cOrgao"].ToString();
                        objManifesto.Protocolo = dr1["nProt"].ToString();
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();
                        Display("[LOG] resEvento salvo");
                        break;
                    }
                }
                else if (_oDS_XML_Tipo.Tables[0].TableName == "resNFe")
                {
                    Display("[LOG] Processando resNFe");
                    foreach (DataRow dr1 in _oDS_XML_Tipo.Tables[0].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);
                        objManifesto.Chave_Acesso = dr1["chNFe"].ToString();
                        objManifesto.Numero_NF = dr1["chNFe"].ToString().Substring(25, 9);
                        objManifesto.ID_Sessao = objSessao.ID;
                        // Invoice summaries are stored as Tipo_Registro "1"; the nfeProc branch
                        // looks records up by key and may find one saved here.
                        objManifesto.Tipo_Registro = "1";
                        objManifesto.Nome = dr1["xNome"].ToString();
                        objManifesto.Data_Emissao = Convert.ToDateTime(dr1["dhEmi"]);
                        objManifesto.Data_Evento = DateTime.MinValue;
                        objManifesto.Data_Reg_Evento = DateTime.MinValue;
                        objManifesto.Data_Recebimento = Convert.ToDateTime(dr1["dhRecbto"]);
                        objManifesto.Data_Registro = DateTime.Now;
                        // The dot in the value text is turned into a comma before
                        // Convert.ToDecimal, which uses the current culture. For example,
                        // "1234.56" becomes "1234,56" and parses as 1234.56 only where the comma
                        // is the decimal separator.
                        objManifesto.Valor_NF = Convert.ToDecimal(dr1["vNF"].ToString().Replace('.', ','));
                        objManifesto.NSU = nsu;
                        objManifesto.IE = dr1["IE"].ToString();
                        Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, Valor: {objManifesto.Valor_NF}");
                        try
                        {
                            objManifesto.CNPJ = dr1["CNPJ"].ToString();
                        }
                        catch (Exception)
                        {
                            objManifesto.CNPJ = dr1["CPF"].ToString();
                        }
                        objManifesto.Protocolo = dr1["nProt"].ToString();
                        objManifesto.Situacao_NFE = dr1["cSitNFe"].ToString();
                        objManifesto.Tipo_NF = dr1["tpNF"].ToString();
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();
                        Display("[LOG] resNFe salvo");
                        break;
                    }
                }
                else if (_oDS_XML_Tipo.Tables[0].TableName == "retEnvEvento")
                {
                    Display("[LOG] Processando retEnvEvento");
                    // Unlike the other row loops this one has no break, so every row is saved with
                    // the same NSU.
                    foreach (DataRow dr1 in _oDS_XML_Tipo.Tables[0].Rows)
                    {
                        objManifesto = new clsManifesto(objSessao, objConexao);
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Chave_Acesso = dr1["chNFe"].ToString();
                        objManifesto.Numero_NF = dr1["chNFe"].ToString().Substring(25, 9);
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.Data_Evento = Convert.ToDateTime(dr1["dhEvento"]);
                        objManifesto.Data_Recebimento = Convert.ToDateTime(dr1["dhRecbto"]);
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Tipo_Evento = dr1["tpEvento"].ToString();
                        objManifesto.Valor_NF = 0.0m;
                        objManifesto.Numero_Sequencial_Evento = dr1["nSeqEvento"].ToString();
                        objManifesto.Nome_Evento = dr1["xEvento"].ToString();
                        objManifesto.NSU = nsu;
                        Display($"[LOG] Chave: {objManifesto.Chave_Acesso}, TipoEvento: {objManifesto.Tipo_Evento}");
                        try
                        {
                            objManifesto.CNPJ = dr1["CNPJ"].ToString();
                        }
                        catch (Exception)
                        {
                            objManifesto.CNPJ = dr1["CPF"].ToString();
                        }
                        objManifesto.Codigo_Orgao = dr1["cOrgao"].ToString();
                        objManifesto.Protocolo = dr1["nProt"].ToString();
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();
                        Display("[LOG] retEnvEvento salvo");
                    }
                }
                else if (_oDS_XML_Tipo.Tables[0].TableName == "nfeProc") // grava o xml no repositório do ERP/PD
                {
                    Display("[LOG] Processando nfeProc");
                    objManifesto = new clsManifesto(objSessao, objConexao);
                    // The key comes from the id column of the first row of Tables[2] and goes
                    // through Limpar_Chave_Acesso before the invoice number is cut out of it.
                    objManifesto.Chave_Acesso = CALTARIX.Funcoes.Documentos.Limpar_Chave_Acesso(_oDS_XML_Tipo.Tables[2].Rows[0]["id"].ToString());
                    objManifesto.Numero_NF = objManifesto.Chave_Acesso.ToString().Substring(25, 9);
                    Display($"[LOG] Chave: {objManifesto.Chave_Acesso}");
                    // Verifica se NFe existe no banco para atualizar o Caminho_XML ou salvar como NOVO.
                    if (!objManifesto.Carregar_Chave_Acesso_NFe())
                    {
                        Display("[LOG] NFe não existe no banco - criando novo registro");
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Tipo_Registro = "1";
                        objManifesto.Data_Evento = DateTime.MinValue;
                        objManifesto.Data_Recebimento = DateTime.MinValue;
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Tipo_Evento = "";
                        // NSU of this document. The fields below are filled from the ide, emit,
                        // ICMSTot and infProt tables, and in each table the last row wins.
                        objManifesto.NSU = nsu;
                        // Infos gerais da NFE
                        foreach (DataRow dr1 in _oDS_XML_Tipo.Tables["ide"].Rows)
                        {
                            objManifesto.Data_Emissao = Convert.ToDateTime(dr1["dhEmi"]);
                            objManifesto.Tipo_NF = dr1["tpNF"].ToString();
                        }
                        // Infos do emitente
                        foreach (DataRow dr1 in _oDS_XML_Tipo.Tables["emit"].Rows)
                        {
                            try
                            {
                                objManifesto.CNPJ = dr1["CNPJ"].ToString();
                            }
                            catch (Exception)
                            {
                                objManifesto.CNPJ = dr1["CPF"].ToString();
                            }
                            objManifesto.Nome = dr1["xNome"].ToString();
                            objManifesto.IE = dr1["IE"].ToString();
                        }
                        // Informações sobre totais da nota
                        foreach (DataRow dr1 in _oDS_XML_Tipo.Tables["ICMSTot"].Rows)
                        {
                            objManifesto.Valor_NF = Convert.ToDecimal(dr1["vNF"].ToString().Replace('.', ','));
                        }
                        // Infos gerais da NFE
                        foreach (DataRow dr1 in _oDS_XML_Tipo.Tables["infProt"].Rows)
                        {
                            objManifesto.Protocolo = dr1["nProt"].ToString();
                        }
                        // The stored path uses the emission year and month, so an emission in
                        // March goes under <year>\03\. These are the same folders
                        // _Gravar_NFe_Disco writes to, so Caminho_XML names the file saved below.
                        string pasta_ano = objManifesto.Data_Emissao.ToString("yyyy") + "\\";
                        string pasta_mes = objManifesto.Data_Emissao.ToString("MM") + "\\";
                        objManifesto.Caminho_XML = Pasta_Tranferencia + pasta_ano + pasta_mes + objManifesto.Chave_Acesso + "-nfe.xml";
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();
                        Display("[LOG] nfeProc salvo como NOVO");
                    }
                    else
                    {
                        Display($"[LOG] NFe já existe no banco (resNFe) - atualizando Caminho_XML e criando registro Tipo 2 com NSU {nsu}");
                        // Atualizar o Caminho_XML do registro Tipo 1 existente (do resNFe)
                        DateTime dataEmissao = objManifesto.Data_Emissao;
                        // Emission date and key come from the record that
                        // Carregar_Chave_Acesso_NFe loaded; they are kept in locals because the
                        // same object is reused for the second save.
                        string chaveAcesso = objManifesto.Chave_Acesso;
                        string pasta_ano = dataEmissao.ToString("yyyy") + "\\";
                        string pasta_mes = dataEmissao.ToString("MM") + "\\";
                        objManifesto.Caminho_XML = Pasta_Tranferencia + pasta_ano + pasta_mes + chaveAcesso + "-nfe.xml";
                        objManifesto.Atualizar_Caminho_XML();
                        Display("[LOG] Registro Tipo 1 - Caminho_XML atualizado (NSU mantido original)");

                        // Criar novo registro Tipo 2 com o NSU do nfeProc
                        objManifesto.ID = "";
                        objManifesto.NSU = nsu;  // NSU do nfeProc
                        // With ID emptied and Tipo_Registro set to "2", the loaded fields are
                        // saved again as a second record. The first record keeps its original NSU,
                        // and this one gets the nfeProc NSU.
                        objManifesto.Tipo_Registro = "2";
                        objManifesto.ID_Sessao = objSessao.ID;
                        objManifesto.Data_Registro = DateTime.Now;
                        objManifesto.Data_Emissao = dataEmissao;
                        objManifesto.Caminho_XML = Pasta_Tranferencia + pasta_ano + pasta_mes + chaveAcesso + "-nfe.xml";
                        objManifesto.Filial = objFilial;
                        objManifesto.Salvar();
                        Display($"[LOG] Registro Tipo 2 criado com NSU {nsu}");
                    }
                    // Database work happens first in both branches; then the decompressed bytes
                    // are written to the same year\month path stored in Caminho_XML.
                    _Gravar_NFe_Disco(Pasta_Tranferencia, objManifesto.Chave_Acesso + "-nfe.xml", objManifesto.Data_Emissao, xmlret);
                    Display("[LOG] Arquivo XML gravado em disco");
                }
                else
                {
                    Display($"[LOG] ⚠️ ALERTA: Tipo de documento desconhecido: {ArquivoX}");
                }
            }
            Display($"[LOG] Total de documentos processados: {iDocumentos}");
            Display("[LOG] ========== FIM _Ler_Retorno_Descompactar - retornando TRUE ==========");
            return true;
        }

        /// <summary>
        /// Saves the decompressed XML under &lt;base&gt;&lt;yyyy&gt;\&lt;MM&gt;\&lt;name&gt;. When
        /// the base folder exists, the year and month folders are created as needed; when it does
        /// not, no folder is created and the write goes straight to the composed path.
        /// File.WriteAllBytes replaces an existing file of the same name.
        /// </summary>
        private void _Gravar_NFe_Disco(string Pasta_Transferencia,
                                       string Nome_Arquivo,
                                       DateTime Data_Emissao,
                                       byte[] xmlret)
        {
            // Folder names end with a backslash and are appended directly to the base, which must
            // end with one too.
            string Pasta_Ano = Data_Emissao.ToString("yyyy") + "\\";
            string Pasta_Mes = Data_Emissao.ToString("MM") + "\\";
            // Grava o arquivo em disco
            if (Directory.Exists(Pasta_Transferencia))  // Caso a Pasta exista, salva o arquivo
            {
                if (!Directory.Exists(Pasta_Transferencia + Pasta_Ano))
                {
                    Directory.CreateDirectory(Pasta_Transferencia + Pasta_Ano);
                    if (!Directory.Exists(Pasta_Transferencia + Pasta_Ano + Pasta_Mes))
                    {
                        Directory.CreateDirectory(Pasta_Transferencia + Pasta_Ano + Pasta_Mes);
                    }
                }
                else
                {
                    if (!Directory.Exists(Pasta_Transferencia + Pasta_Ano + Pasta_Mes))
                    {
                        Directory.CreateDirectory(Pasta_Transferencia + Pasta_Ano + Pasta_Mes);
                    }
                }


                File.WriteAllBytes(Pasta_Transferencia + Pasta_Ano + Pasta_Mes + Nome_Arquivo, xmlret);
            }
            else
            {
                File.WriteAllBytes(Pasta_Transferencia + Pasta_Ano + Pasta_Mes + Nome_Arquivo, xmlret);
            }
        }

        /// <summary>
        /// Maps an event code string to the enum, the reverse of the string-returning overload; any
        /// other code gives Nao_Especificado.
        /// </summary>
        private eTipo_De_Evento _Retorno_Tipo_Evento(string sTipo_Evento)
        {
            if (sTipo_Evento == "210210")
            {
                return eTipo_De_Evento.Ciencia_da_Operacao;
            }
            else if (sTipo_Evento == "210200")
            {
                return eTipo_De_Evento.Confirmacao_da_Operacao;
            }
            else if (sTipo_Evento == "210220")
            {
                return eTipo_De_Evento.Desconhecimento_da_Operacao;
            }
            else if (sTipo_Evento == "210240")
            {
                return eTipo_De_Evento.Operacao_nao_Realizada;
            }
            else
            {
                return eTipo_De_Evento.Nao_Especificado;
            }
        }

        /// <summary>
        /// Event code used in reply file names and stored as Tipo_Evento for status 999. A type
        /// outside the four listed gives "000000", which Retorno_Evento would then look for as
        /// &lt;key&gt;000000-eve.xml.
        /// </summary>
        private string _Retorno_Tipo_Evento(eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == eTipo_De_Evento.Ciencia_da_Operacao)
            {
                return "210210";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Confirmacao_da_Operacao)
            {
                return "210200";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Desconhecimento_da_Operacao)
            {
                return "210220"; 
            }
            else if (sTipo_Evento == eTipo_De_Evento.Operacao_nao_Realizada)
            {
                return "210240";
            }
            else
            {
                return "000000";
            }
        }

        /// <summary>
        /// Readable event name, stored only for status 999 replies, where xEvento is not read from
        /// the reply row.
        /// </summary>
        private string _Retorno_Tipo_Evento_Nome(eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == eTipo_De_Evento.Ciencia_da_Operacao)
            {
                return "Ciência da Operação";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Confirmacao_da_Operacao)
            {
                return "Confirmação da Operação";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Desconhecimento_da_Operacao)
            {
                return "Desconhecimento da Operação";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Operacao_nao_Realizada)
            {
                return "Operação não Realizada";
            }
            else
            {
                return "Não Identificado";
            }
        }

        /// <summary>
        /// Returns the first result table of a procedure called with no parameters, so rows for
        /// every branch come back and the callers filter by manif_site. Errors from the execute
        /// step are rethrown through Traduzir_Erro; the load step is outside the try, so its
        /// exceptions pass unchanged.
        /// </summary>
        private DataTable Consulta_Notas_Sem_Ciencia()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifesto_Destinatario_Consulta_Notas_Sem_Ciencia");
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.somente_DataSet);
            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same pattern as Consulta_Notas_Sem_Ciencia, for the procedure whose rows feed the
        /// confirmation events.
        /// </summary>
        private DataTable Consulta_Notas_Com_Ciencia()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifesto_Destinatario_Consulta_Notas_Com_Ciencia");
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.somente_DataSet);
            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Trace writer that does nothing unless the flag file LOG_ATIVADO.txt exists. The flag is
        /// checked on every call, so tracing can be switched on or off while running. Each message
        /// is appended with a millisecond timestamp in the form "LOG: yyyy-MM-dd HH:mm:ss.fff
        /// text", and any exception is swallowed so tracing never stops processing.
        /// </summary>
        public void Display(string sMsn)
        {
            try
            {
                if (!File.Exists("C:\\TEMP\\MANIFESTACAO\\LOG_ATIVADO.txt"))
                {
                    return;
                }
                if (!Directory.Exists("C:\\TEMP\\MANIFESTACAO\\"))
                {
                    Directory.CreateDirectory("C:\\TEMP\\MANIFESTACAO\\");
                }
                string _sMsn = string.Format("LOG: {0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, sMsn, Environment.NewLine);
                File.AppendAllText("C:\\TEMP\\MANIFESTACAO\\LOG.txt", _sMsn);
            }
            catch
            {
            }
        }
    }
}
