/*
 * Saves and deletes third-party incoming invoices through one database connection, which the
 * caller may pass in or each public method opens itself and closes in its finally block. Gravar
 * validates the entry description and returns early on rejected or unauthorized restrictions. It
 * then writes the header, items, purchase order receipts, payables, references, table adjustments,
 * lots, receipt and costs in a single transaction, and runs the post-entry routine after the
 * commit. Conferir_Exclusao and Excluir both build their result from _Conferir_Exclusao, which
 * runs the deletion procedure in check-only mode. Excluir repeats that check inside its own
 * transaction before it logs events, handles payables and runs the procedure for real.
 * Montar_Energia copies utility consumption codes into the note's SPED fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Microsoft.Data.SqlClient;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.SPED;

using BriveVan.Negocios.Comum;
using BriveVan.Negocios.Comum.Produto;
using BriveVan.Negocios.Financeiro;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    /// <summary>
    /// Grava a entrada de uma nota de terceiros a partir da <b>descrição</b> da nota (<see cref="Entrada_Documento"/>).
    /// </summary>
    public static partial class Motor_Entrada_Documentos
    {
        /// <summary>
        /// Codifica os dados específicos de energia/gás/água nos campos SPED únicos reaproveitados pela nota de terceiros.
        /// </summary>
        private static void Montar_Energia(Entrada_Documento objEntrada, clsNota_Fiscal_Terceiros objNota, ConexaoSqlClient objConexao)
        {
            // An entry with no energy block returns at once and leaves every SPED field on the
            // note as it was.
            Entrada_Documento_Energia objEnergia = objEntrada.Energia;
            if (objEnergia == null)
            {
                return;
            }

            // The current session is read once and shared, together with the caller's connection,
            // by every SPED object built below.
            clsSessao objSessao = GlobalUtil.Sessao.Sessao_Atual;
            // The three model checks are separate ifs, so a model that matches more than one
            // predicate fills each matching group. Within the electric group, each code is set
            // only when its ID is not blank, and it is set trimmed.
            if (Modelo_Energia_Eletrica(objEntrada.Modelo))
            {
                if (!string.IsNullOrWhiteSpace(objEnergia.Classe_Energia_ID))
                {
                    // Only the ID is assigned to the new SPED object; nothing is loaded or
                    // validated here.
                    objNota.SPED_Classe_Consumo_Energia_Eletrica = new clsSPED_Classe_Consumo_Energia_Eletrica(objSessao, objConexao) { ID = objEnergia.Classe_Energia_ID.Trim() };
                }
                if (!string.IsNullOrWhiteSpace(objEnergia.Tipo_Ligacao_ID))
                {
                    objNota.SPED_Codigo_Tipo_Ligacao_Eletrica = new clsSPED_Codigo_Tipo_Ligacao_Eletrica(objSessao, objConexao) { ID = objEnergia.Tipo_Ligacao_ID.Trim() };
                }
                if (!string.IsNullOrWhiteSpace(objEnergia.Grupo_Tensao_ID))
                {
                    objNota.SPED_Codigo_Grupo_Tensao = new clsSPED_Codigo_Grupo_Tensao(objSessao, objConexao) { ID = objEnergia.Grupo_Tensao_ID.Trim() };
                }
            }
            // Gas and water each need a matching model and a non-blank ID; a blank ID leaves the
            // existing field untouched.
            if (Modelo_Gas(objEntrada.Modelo) && !string.IsNullOrWhiteSpace(objEnergia.Classe_Gas_ID))
            {
                objNota.SPED_Classe_Consumo_Gas = new clsSPED_Classe_Consumo_Gas(objSessao, objConexao) { ID = objEnergia.Classe_Gas_ID.Trim() };
            }
            if (Modelo_Agua(objEntrada.Modelo) && !string.IsNullOrWhiteSpace(objEnergia.Classe_Agua_ID))
            {
                objNota.SPED_Classe_Consumo_Agua = new clsSPED_Classe_Consumo_Agua(objSessao, objConexao) { ID = objEnergia.Classe_Agua_ID.Trim() };
            }
        }

        /// <summary>
        /// Apura o que excluir a nota traria, sem alterar dado nenhum (funciona dentro de rodada em andamento).
        /// Quem quer excluir <b>usa isto para avisar</b> antes de chamar <see cref="Excluir"/>;
        /// o que impede de fato exclusão indevida é a própria <see cref="Excluir"/> revalidar na hora, numa transação a sério.
        /// </summary>
        public static System.Exception Conferir_Exclusao(int iFiin_ID, out Entrada_Documento_Exclusao objExclusao, ConexaoSqlClient objConexao = null)
        {
            // Records whether the connection was opened here, so that the finally block closes
            // only that one and a caller's connection stays open.
            bool blnConexao_Interna = false;
            // The out value is cleared before any step that can fail, so callers see null whenever
            // an exception escapes.
            objExclusao = null;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnConexao_Interna = true;
                }

                // On success the returned exception is null, and objExclusao carries the
                // impediments, warnings and linked payables that the caller can show.
                objExclusao = _Conferir_Exclusao(iFiin_ID, objConexao);
                return null;
            }
            catch (SqlException objSQL_Exception) when (cntERROS_EXCLUSAO.Contains(objSQL_Exception.Number))
            {
                // Only SQL errors whose numbers are listed in cntERROS_EXCLUSAO are turned into a
                // returned informative message. Every other exception, including a title load
                // error thrown by _Conferir_Exclusao, propagates to the caller.
                return new MensagemInformativa_Exception(objSQL_Exception.Message);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Closes only a connection that is still open and was created in this method.
                    if (blnConexao_Interna) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Exclui uma nota de entrada de terceiros por inteiro: movimento de estoque, título do financeiro (se configurado),
        /// recebimento, itens e cabeçalho, numa única transação.
        /// <para>Registra o evento de exclusão com o resumo da nota.</para>
        /// </summary>
        public static System.Exception Excluir(int iFiin_ID, string sFonte, ConexaoSqlClient objConexao = null)
        {
            // blnConexao_Interna controls closing, and blnTransacao tells the catch block whether
            // this method still owns an open transaction to roll back.
            bool blnConexao_Interna = false;
            bool blnTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnConexao_Interna = true;
                }

                // The transaction starts before the check, so the check and the deletion see the
                // same data. An earlier result from Conferir_Exclusao is never reused.
                objConexao.Transacao_Begin();
                blnTransacao = true;

                Entrada_Documento_Exclusao objExclusao = _Conferir_Exclusao(iFiin_ID, objConexao);
                // A blocked deletion rolls back and returns, rather than throws, a message that
                // lists each impediment on its own line below the note number.
                if (!objExclusao.Pode_Excluir)
                {
                    objConexao.Transacao_Rollback();
                    // Cleared right after the rollback so that the catch block cannot roll back a
                    // second time.
                    blnTransacao = false;
                    return new MensagemInformativa_Exception("A nota " + objExclusao.Numero + " não pode ser excluída:" + Environment.NewLine +
                        Environment.NewLine + string.Join(Environment.NewLine, objExclusao.Impedimentos));
                }

                // The event is written through the same connection, after the check passes and
                // before anything is deleted. Dates equal to DateTime.MinValue, which
                // _Conferir_Exclusao uses for database nulls, are logged as empty text. For two
                // payables the title field reads "2 excluído(s) junto" when deletion is on and "2
                // mantido(s) no financeiro" when it is off; with none it reads "Nenhum".
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Terceiros_Excluida, sFonte,
                    objExclusao.Numero, objExclusao.Fiin_Pkey, "Nota de entrada " + objExclusao.Numero + " excluída",
                    null,
                    new KeyValuePair<string, string>("Nota_ID", objExclusao.Fiin_ID.ToString()),
                    new KeyValuePair<string, string>("Numero", objExclusao.Numero),
                    new KeyValuePair<string, string>("Emitente", objExclusao.Emitente),
                    new KeyValuePair<string, string>("Emissao", objExclusao.Emissao == DateTime.MinValue ? string.Empty : objExclusao.Emissao.ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Entrada", objExclusao.Entrada == DateTime.MinValue ? string.Empty : objExclusao.Entrada.ToString("dd/MM/yyyy HH:mm")),
                    new KeyValuePair<string, string>("Itens", objExclusao.Itens.ToString()),
                    new KeyValuePair<string, string>("Movimentos_Estoque_Estornados", objExclusao.Movimentos_Estoque.ToString()),
                    new KeyValuePair<string, string>("Titulos_a_Pagar", objExclusao.Titulos.Count == 0 ? "Nenhum" : objExclusao.Excluir_Titulos
                        ? string.Format("{0} excluído(s) junto", objExclusao.Titulos.Count)
                        : string.Format("{0} mantido(s) no financeiro", objExclusao.Titulos.Count)),
                    new KeyValuePair<string, string>("Avisos", string.Join(" ", objExclusao.Avisos)));

                // The payables are loaded as titles to pay and deleted inside this transaction. A
                // load or delete error is thrown, so the catch block rolls back the whole
                // deletion.
                if (objExclusao.Excluir_Titulos && objExclusao.Titulos.Count > 0)
                {
                    Exclusao_Titulo objTitulos = new(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    System.Exception objErro = objTitulos.Carregar(objExclusao.Titulos, eNatureza_Titulo.Pagar);
                    if (objErro == null) objErro = objTitulos.Excluir_Na_Transacao(sFonte);
                    if (objErro != null) throw objErro;
                }
                else if (objExclusao.Titulos.Count > 0)
                {
                    // Mantido no financeiro: cada título registra o elo com a nota de origem que se perde.
                    string sExcluidaEm = objConexao.Pegar_Data_Servidor().ToString("dd/MM/yyyy HH:mm");
                    // The server date is read once before the loop, so every kept title logs the
                    // same deletion timestamp.
                    foreach (string sTitulo in objExclusao.Titulos)
                    {
                        // TryGetValue leaves sDocumento null when a title has no document entry,
                        // and the ?? turns that into an empty string for the event.
                        objExclusao.Titulos_Documento.TryGetValue(sTitulo, out string sDocumento);
                        GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Financeiro_Titulo_Pagar_Nota_Origem_Excluida, sFonte,
                            sDocumento ?? string.Empty, sTitulo, "Nota de entrada de origem " + objExclusao.Numero + " (" + objExclusao.Emitente + ") excluída em " + sExcluidaEm + ". O título foi mantido no financeiro, sem nota de origem.",
                            null,
                            new KeyValuePair<string, string>("Nota_ID", objExclusao.Fiin_ID.ToString()),
                            new KeyValuePair<string, string>("Nota_Numero", objExclusao.Numero),
                            new KeyValuePair<string, string>("Emitente", objExclusao.Emitente),
                            new KeyValuePair<string, string>("Excluida_Em", sExcluidaEm));
                    }
                }

                // Same procedure as the check, now with @Somente_Conferir off and the logged
                // user's ID. It runs only after the events and the payables have been handled.
                Stored_Procedure objProcedure = new("sp_Negocios_Motor_Entrada_Documentos_Excluir");
                objProcedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
                objProcedure.Adicionar_Parametro("@Somente_Conferir", SqlDbType.Bit, false);
                objProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
                objConexao.Executar_Stored_Procedure(objProcedure);

                objConexao.Transacao_Commit(false);
                blnTransacao = false;
                return null;
            }
            catch (System.Exception objException)
            {
                // Rolls back only when this method began a transaction that is still open. A
                // failing rollback is swallowed so that the original exception still decides the
                // outcome below.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnTransacao && objConexao.Em_Transacao)
                    {
                        try { objConexao.Transacao_Rollback(); }
                        catch { }
                    }
                }

                // Listed SQL error numbers become a returned message, and deadlock 1205 becomes a
                // retry message.
                SqlException objSQL_Exception = objException as SqlException;
                if (objSQL_Exception != null && cntERROS_EXCLUSAO.Contains(objSQL_Exception.Number))
                    return new MensagemInformativa_Exception(objSQL_Exception.Message);

                // 1205: outra rotina movimentava o estoque ao mesmo tempo, e o SQL Server escolheu esta como vítima do deadlock. Nada foi alterado.
                if (objSQL_Exception != null && objSQL_Exception.Number == 1205)
                    return new MensagemInformativa_Exception("Outra rotina estava movimentando o estoque ao mesmo tempo, e a exclusão foi desfeita. Nada foi excluído. Tente de novo.");

                // Any MensagemInformativa_Exception raised in the try block, such as one thrown
                // after a title load, is returned instead of rethrown.
                if (objException is MensagemInformativa_Exception)
                    return objException;

                // Every other exception is rethrown with its original stack, after the rollback
                // above.
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnConexao_Interna) objConexao.Fechar();
                }
            }
        }

        /// <summary>Carrega impedimentos, avisos e o que a exclusão levaria junto. Não escreve nada.</summary>
        private static Entrada_Documento_Exclusao _Conferir_Exclusao(int iFiin_ID, ConexaoSqlClient objConexao)
        {
            // The check-only call expects four result tables in a fixed order: impediment texts,
            // warning texts, payables with topa_pkey and documento, and a one-row header.
            Stored_Procedure objProcedure = new("sp_Negocios_Motor_Entrada_Documentos_Excluir");
            objProcedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
            objProcedure.Adicionar_Parametro("@Somente_Conferir", SqlDbType.Bit, true);
            objConexao.Carregar_Stored_Procedure(objProcedure);
            DataSet objRetorno = objProcedure.Retorno_DataSet;

            // ToDictionary throws if two payable rows share the same trimmed topa_pkey.
            // Excluir_Titulos comes from the cntERP_FIIN_DROP_TOPA parameter and decides whether
            // the payables are deleted with the note or kept.
            Entrada_Documento_Exclusao objExclusao = new()
            {
                Fiin_ID = iFiin_ID,
                Impedimentos = objRetorno.Tables[0].Rows.Cast<DataRow>().Select(r => r["texto"].ToString()).ToList(),
                Avisos = objRetorno.Tables[1].Rows.Cast<DataRow>().Select(r => r["texto"].ToString()).ToList(),
                Titulos = objRetorno.Tables[2].Rows.Cast<DataRow>().Select(r => r["topa_pkey"].ToString().Trim()).ToList(),
                Titulos_Documento = objRetorno.Tables[2].Rows.Cast<DataRow>().ToDictionary(r => r["topa_pkey"].ToString().Trim(), r => r["documento"].ToString().Trim()),
                Excluir_Titulos = Parametro_Ligado(objConexao, cntERP_FIIN_DROP_TOPA)
            };

            // With an empty header table, the number, issuer, dates and counts are left unset on
            // objExclusao.
            if (objRetorno.Tables[3].Rows.Count > 0)
            {
                DataRow objCabecalho = objRetorno.Tables[3].Rows[0];
                objExclusao.Fiin_Pkey = objCabecalho["fiin_pkey"].ToString();
                objExclusao.Numero = objCabecalho["Numero"].ToString().Trim();
                objExclusao.Emitente = objCabecalho["Emitente"].ToString().Trim();
                // Null dates become DateTime.MinValue, which Excluir writes to the event log as
                // empty text.
                objExclusao.Emissao = objCabecalho["Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objCabecalho["Emissao"]);
                objExclusao.Entrada = objCabecalho["Entrada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objCabecalho["Entrada"]);
                objExclusao.Itens = Convert.ToInt32(objCabecalho["Itens"]);
                objExclusao.Movimentos_Estoque = Convert.ToInt32(objCabecalho["Movimentos_Estoque"]);
            }

            // Payables change the result only when they exist. With deletion on, each title that
            // Exclusao_Titulo bars adds its blocking reason to Impedimentos, and the warning is
            // added only when none is barred. For example, three clear titles give "Os 3 títulos a
            // pagar da nota saem junto com ela.", and a single one gives the singular text.
            if (objExclusao.Titulos.Count > 0)
            {
                if (objExclusao.Excluir_Titulos)
                {
                    Exclusao_Titulo objTitulos = new(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    System.Exception objErro = objTitulos.Carregar(objExclusao.Titulos, eNatureza_Titulo.Pagar);
                    // A load error is thrown, not added as an impediment. Conferir_Exclusao lets
                    // it escape, and Excluir returns or rethrows it after rolling back.
                    if (objErro != null) throw objErro;

                    objExclusao.Impedimentos.AddRange(objTitulos.Barrados.Select(t => t.Motivo_Bloqueio));
                    if (objTitulos.Barrados.Count == 0)
                        objExclusao.Avisos.Add((objExclusao.Titulos.Count == 1 ? "O título a pagar da nota sai" : string.Format("Os {0} títulos a pagar da nota saem", objExclusao.Titulos.Count)) + " junto com ela.");
                }
                else
                {
                    // With deletion off, the payables never block the deletion; they only add a
                    // warning that tells the user to inform the finance team.
                    objExclusao.Avisos.Add((objExclusao.Titulos.Count == 1 ? "O título a pagar da nota não é excluído" : string.Format("Os {0} títulos a pagar da nota não são excluídos", objExclusao.Titulos.Count)) + " junto com ela, por causa da configuração da empresa. Informe o financeiro.");
                }
            }

            return objExclusao;
        }

        /// <summary>
        /// Grava a entrada na única transação de estoque + financeiro + fiscal.
        /// Pode ser chamada sem conexão: abre, usa e fecha. Em lote use a mesma conexão.
        /// <para>Inconsistências rejeitam a nota; restrições resolvíveis precisam vir autorizadas em <paramref name="listRestricoes_Resolvidas"/>.</para>
        /// </summary>
        public static System.Exception Gravar(Entrada_Documento objEntrada, List<clsRestricoes_Item> listRestricoes_Resolvidas, out int iFiin_ID, ConexaoSqlClient objConexao = null)
        {
            bool blnConexao_Interna = false;
            bool blnTransacao = false;
            // iFiin_ID stays int.MinValue until the commit succeeds and is reset to it on any
            // exception, so a real ID means the note was committed.
            iFiin_ID = int.MinValue;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnConexao_Interna = true;
                }

                // 1) Tudo que dá para apurar até aqui ainda não tocou no banco.
                List<clsRestricoes_Item> listRestricoes;
                List<string> listOrigem_F028;
                Entrada_Documento_Contexto objContexto;
                // Validation runs before any transaction, so a returned error, a rejection or a
                // missing authorization leaves the database untouched.
                System.Exception objErro = Validar(objEntrada, out listRestricoes, out listOrigem_F028, out objContexto, objConexao);
                if (objErro != null) return objErro;

                // Any restriction marked Nao_Permitido rejects the note outright, and the message
                // lists every description.
                List<clsRestricoes_Item> listInconsistencias = listRestricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();
                if (listInconsistencias.Count > 0)
                {
                    return new MensagemInformativa_Exception("A nota não pode ser gravada:" + Environment.NewLine + Environment.NewLine +
                        string.Join(Environment.NewLine, listInconsistencias.Select(r => r.Descricao)));
                }

                // A null list of resolved restrictions counts as empty. A Requer_Autorizacao
                // restriction with Diretiva X passes only if the resolved list holds an item with
                // Diretiva X marked Autorizado. X present with any other status still blocks the
                // note.
                List<clsRestricoes_Item> listResolvidas = listRestricoes_Resolvidas ?? new List<clsRestricoes_Item>();
                List<clsRestricoes_Item> listBarradas = listRestricoes
                    .Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                    .Where(r => !listResolvidas.Any(a => a.Diretiva == r.Diretiva && a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado))
                    .ToList();
                if (listBarradas.Count > 0)
                {
                    return new MensagemInformativa_Exception("A nota precisa de autorização antes de ser gravada:" + Environment.NewLine + Environment.NewLine +
                        string.Join(Environment.NewLine, listBarradas.Select(r => r.Descricao)));
                }

                // 2) Data de entrada registrada no backend pela trava de usabilidade.
                if (objEntrada.Origem == Entrada_Documento.eOrigem.Entrada_Manual && Parametro_Ligado(objConexao, cntSTOCK_LOCK_RETR))
                {
                    // For manual entries with cntSTOCK_LOCK_RETR on, the server clock replaces the
                    // entry date. That date is also the one sent with the last-entry cost in step
                    // 9.
                    objEntrada.Data_Entrada = objConexao.Pegar_Data_Servidor();
                }

                // A blank parameter value falls back to cntTipo_Movimento_Financeiro_Padrao. This
                // value and the inspection flag are both read before the transaction and used
                // later by the payables and by the adjustment procedure.
                string sTipos_Movimento_Financeiro_Padrao = clsParametro.Pegar(objConexao, cntSELLER_CODFIN_EMISSAO_TOPA, cntTipo_Movimento_Financeiro_Padrao).Valor.Trim();
                if (sTipos_Movimento_Financeiro_Padrao == string.Empty) sTipos_Movimento_Financeiro_Padrao = cntTipo_Movimento_Financeiro_Padrao;
                bool blnObrigar_Inspecao = Parametro_Ligado(objConexao, cntERP_FIIN_OBRIGAR_INSPECAO);

                // 3) A partir daqui a nota, os itens, o estoque ligado, os títulos e o recebimento gravam na mesma transação:
                // ou tudo fecha ou nada fica.
                objConexao.Transacao_Begin();
                // From here on, any exception is caught below and rolls back every write made
                // since this point.
                blnTransacao = true;

                // The header is saved first, because the items, payables, adjustment procedure and
                // receipt all use the saved note.
                clsNota_Fiscal_Terceiros objNota = Montar_Nota(objEntrada, objConexao);
                objNota.Salvar();

                // Itens na ordem em que vieram
                List<Entrada_Documento_Item> listItens = objEntrada.Itens.OrderBy(i => i.Sequencia).ToList();
                // Maps each input item to its saved row. Quality releases, lot keys and both cost
                // steps look up the saved item through this map.
                Dictionary<Entrada_Documento_Item, clsNota_Fiscal_Terceiros_Item> dicItens = new();

                foreach (Entrada_Documento_Item objEntrada_Item in listItens)
                {
                    clsNota_Fiscal_Terceiros_Item objItem = Montar_Item(objEntrada_Item, objNota, objConexao);
                    objItem.Salvar();
                    dicItens[objEntrada_Item] = objItem;

                    // Pedido de compra recebido na mesma transação da nota.
                    foreach (Entrada_Documento_Item_Pedido objPedido in objEntrada_Item.Pedidos ?? new List<Entrada_Documento_Item_Pedido>())
                    {
                        // A null Pedidos list is treated as empty. A purchase order item that
                        // cannot be loaded by its trimmed key throws, which rolls back the whole
                        // entry; otherwise Receber ties the quantity to the saved item.
                        clsPedido_Compra_Item objPedido_Item_A = new(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objPedido.Pedido_Item_Pkey.Trim() };
                        if (!objPedido_Item_A.Carregar()) throw new MensagemInformativa_Exception(string.Format("Item {0}: o item de pedido de compra informado não foi encontrado.", objEntrada_Item.Sequencia));

                        objPedido_Item_A.Receber(objItem, objPedido.Quantidade);
                    }
                }

                // Runs after every item is saved, inside the same transaction.
                Vincular_Pre_Nota(objEntrada, objNota, objConexao);

                // 4) Títulos a pagar, só quando o emitente é fornecedor.
                if (objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Fornecedor)
                {
                    // Payables are created only for supplier issuers, one per duplicate in
                    // installment order. A null duplicate list creates none.
                    foreach (Entrada_Documento_Duplicata objDuplicata in (objEntrada.Duplicatas ?? new List<Entrada_Documento_Duplicata>()).OrderBy(d => d.Parcela))
                    {
                        Montar_Titulo(objEntrada, objDuplicata, objNota, sTipos_Movimento_Financeiro_Padrao, objConexao).Salvar();
                    }
                }

                // 5) Referências, serviços e CTe
                Gravar_Referencias(objEntrada, objNota, objConexao);
                Gravar_Servico(objEntrada, objNota, objConexao);
                Gravar_CTe(objEntrada, objNota, objConexao);

                // 6) Ajustes de tabela
                Stored_Procedure objProcedure = new("sp_Negocios_Motor_Entrada_Documentos_Gravar_Ajustes");
                objProcedure.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, objNota.Pkey);
                // CFOP is trimmed without a null check, so the entry must carry a CFOP. The
                // procedure also gets the client-issuer flag, the inspection flag read earlier and
                // the user ID.
                objProcedure.Adicionar_Parametro("@fiin_clas_fkey", SqlDbType.Char, objEntrada.CFOP.Trim());
                objProcedure.Adicionar_Parametro("@Emitente_Cliente", SqlDbType.Bit, objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente);
                objProcedure.Adicionar_Parametro("@Obrigar_Inspecao", SqlDbType.Bit, blnObrigar_Inspecao);
                objProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
                objConexao.Executar_Stored_Procedure(objProcedure);

                // 6.1) Liberações de qualidade informadas na entrada.
                Gravar_Liberacoes(objEntrada, dicItens, objConexao);

                // 7) Lotes de controle e recebimento
                Dictionary<string, List<Nota_Fiscal_Terceiros_Recebimento_Lote>> dicLotes_Por_Item = Resolver_Lotes(objEntrada, objConexao)
                    .ToDictionary(p => dicItens[p.Key].Pkey.Trim(), p => p.Value, StringComparer.OrdinalIgnoreCase);

                // Lots are re-keyed from input items to the trimmed Pkey of each saved item, with
                // case-insensitive lookup; an item missing from dicItens throws
                // KeyNotFoundException. The keys of context types marked Quarentena_Desligada are
                // passed to Receber along with the lots.
                List<string> listTipos_Quarentena_Desligada = objContexto.Tipos.Values.Where(t => t.Quarentena_Desligada).Select(t => t.Pkey).ToList();
                Nota_Fiscal_Terceiros_Recebimento objRecebimento = new(GlobalUtil.Sessao.Sessao_Atual, objConexao, objNota);
                objErro = objRecebimento.Receber(listTipos_Quarentena_Desligada, dicLotes_Por_Item);
                // A receipt error is thrown, so the catch block rolls back the note and everything
                // saved with it.
                if (objErro != null) throw objErro;

                Conferir_Recebimento(objNota, objConexao);

                // 8) Custo e preço de reposição, só se a operação pede e o custo veio informado
                List<FormacaoPrecoItem> listPrecos = new();
                // Only items with the flag set and a positive cost are included; an item with cost
                // 0 is skipped even when the flag is on. Each saved item is reloaded before its ID
                // is read, and its product is loaded by trimmed key.
                foreach (Entrada_Documento_Item objEntrada_Item in listItens.Where(i => i.Atualizar_Custo_Reposicao && i.Custo_Unitario > decimal.Zero))
                {
                    clsNota_Fiscal_Terceiros_Item objItem = dicItens[objEntrada_Item];
                    objItem.Carregar();

                    clsProduto objProduto = new(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objEntrada_Item.Produto_Pkey.Trim() };
                    objProduto.Carregar();

                    listPrecos.Add(new FormacaoPrecoItem(objProduto)
                    {
                        Fiit_ID = objItem.ID,
                        Atualizar_Custo_Reposicao = true,
                        Atualizar_Preco_Venda = objEntrada_Item.Atualizar_Preco_Venda,
                        Novo_Custo_Reposicao = objEntrada_Item.Custo_Unitario
                    });
                }
                if (listPrecos.Count > 0)
                {
                    // All price changes go in one call, logged with a text such as "Entrada da
                    // nota 123 série 1" built from the trimmed number and series.
                    objErro = Produto.Atualizar_Custos_e_Precos(objConexao, listPrecos, cntLOG_Fonte, "Entrada da nota " + objEntrada.Numero.Trim() + " série " + objEntrada.Serie.Trim());
                    if (objErro != null) throw objErro;
                }

                // 9) Custo de última entrada, por item cujo tipo de movimento movimenta estoque
                foreach (Entrada_Documento_Item objEntrada_Item in listItens.Where(i => i.Custo_Unitario > decimal.Zero))
                {
                    // This step covers every item with a positive cost, whether or not
                    // Atualizar_Custo_Reposicao is set. It runs only when the item's movement type
                    // is found in the context and moves stock; an unknown type is skipped.
                    Entrada_Documento_Contexto.Tipo objTipo = objContexto.Pegar_Tipo(objEntrada_Item.Tipo_Movimento_Pkey);
                    if (objTipo != null && objTipo.Movimenta_Estoque)
                    {
                        Stored_Procedure objProcedure_Custo = new("sp_Negocios_Custo_Preco_Entrada_Ultima_Entrada");
                        objProcedure_Custo.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objEntrada_Item.Produto_Pkey.Trim());
                        objProcedure_Custo.Adicionar_Parametro("@Custo", SqlDbType.Decimal, objEntrada_Item.Custo_Unitario);
                        objProcedure_Custo.Adicionar_Parametro("@Data", SqlDbType.DateTime, objEntrada.Data_Entrada);
                        objConexao.Executar_Stored_Procedure(objProcedure_Custo);
                    }
                }

                // The out ID is assigned only after the commit succeeds.
                objConexao.Transacao_Commit(false);
                blnTransacao = false;
                iFiin_ID = objNota.ID;

                // 10) Interceptação/complemento: o que a rede acrescentar depois da entrada.
                // Fica fora da transação de propósito — a entrada está gravada e não se desfaz por regra de terceiro.
                objErro = Executar_Interceptacao_Apos(objNota.ID, objConexao);
                // A failing post-entry routine returns a message with the ID of the note already
                // saved. The out ID stays set, because the committed entry is not undone.
                if (objErro != null)
                    return new MensagemInformativa_Exception(string.Format("A nota foi gravada (ID {0}), mas a rotina complementar configurada para depois da entrada falhou: {1}", objNota.ID, objErro.Message));

                return null;
            }
            catch
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Rolls back only a transaction this method began that is still open. Unlike
                    // Excluir, this catch rethrows every exception, informative ones included, and
                    // clears the out ID first.
                    if (blnTransacao && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                }
                iFiin_ID = int.MinValue;
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Closes only a connection that was opened in this method.
                    if (blnConexao_Interna) objConexao.Fechar();
                }
            }
        }
    }
}
