/*
 * Represents a named profile that splits revenue across cost centers by percentage. Its items live
 * in Itens and are persisted through stored procedures on the shared connection. Carregar and
 * Carregar_Por_Nome fill the header fields first, then rebuild Itens. Salvar runs in a fixed
 * order: it validates everything, opens a transaction if none is open, snapshots the prior state,
 * writes the header, deletes removed items, upserts the rest and records an audit event. On
 * failure it restores the in-memory IDs. Excluir deletes and logs in one transaction, and
 * Conferir_Uso blocks use of a profile whose centers the procedure reports as inactive.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Salvar refuses to write unless Itens is non-empty, has no repeated center, and its
    /// percentages have at most two decimals each and add up to exactly 100.
    /// </summary>
    public class clsCentro_Custo_Receita_Perfil : ClasseBase
    {
        #region " CAMPOS DA CLASSE "

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// The private setter means only _Carregar_Itens swaps the whole list. Callers edit its
        /// contents, and Salvar writes database IDs back into its elements.
        /// </summary>
        public List<clsCentro_Custo_Receita_Perfil_Item> Itens { get; private set; } = new List<clsCentro_Custo_Receita_Perfil_Item>();

        #endregion

        #region " CONSTRUTORES DA CLASSE "

        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao) : base(objSessao) { }

        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region " FUNÇÕES PRIVADAS "

        /// <summary>
        /// Reads only the first row of the first table, so callers must check that at least one row
        /// exists. It also marks the object as loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cctpl_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cctpl_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cctpl_memo"].ToString();
        }

        /// <summary>
        /// Fetches only the item IDs for this profile, then loads each item through its own
        /// Carregar call, so each item costs one extra query.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure objSql = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Carregar_Itens");
            objSql.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);
            this.myConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

            // The list is replaced before the loop, so in-memory edits are discarded, and a
            // profile with no item rows ends with an empty list instead of the old one.
            this.Itens = new List<clsCentro_Custo_Receita_Perfil_Item>();

            foreach (DataRow item in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita_Perfil_Item objItem = new clsCentro_Custo_Receita_Perfil_Item(this.mySessao, this.myConexao);
                objItem.ID = item["cctpi_id"].ToString();
                objItem.Carregar();
                this.Itens.Add(objItem);
            }

            objSql = null;
        }

        #endregion

        #region " FUNÇÕES PÚBLICAS "

        /// <summary>
        /// Every check runs before any transaction or write, so a rejected profile leaves the
        /// database untouched. The first failing check throws a message meant for the user.
        /// </summary>
        public void Salvar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Trimming first makes a whitespace-only name fail the check below, and the name is
            // stored without surrounding spaces.
            Nome = (Nome ?? string.Empty).Trim();

            if (Nome.IsNullOrWhiteSpace())
            {
                throw new MensagemInformativa_Exception(
                    "O nome do perfil não foi informado. " +
                    "Para resolver, preencha o nome e salve de novo.");
            }

            if (Itens.Count == 0)
            {
                throw new MensagemInformativa_Exception(
                    "O perfil está sem centros de custo. " +
                    "Para resolver, adicione pelo menos um centro e salve de novo.");
            }

            // Groups on the trimmed center key, so "A1" and "A1 " count as the same center and are
            // rejected together.
            var duplicados = Itens
                .GroupBy(i => i.Centro_ID.Trim())
                .Where(g => g.Count() > 1)
                .Select(g => g.Key)
                .FirstOrDefault();

            if (duplicados != null)
            {
                throw new MensagemInformativa_Exception(
                    "Um centro de custo aparece mais de uma vez no perfil. " +
                    "Para resolver, deixe o centro uma vez só, com a soma dos percentuais.");
            }

            // Each percentage must lie between 0.01 and 100 and equal its own two-decimal
            // rounding. For example, 0.005 is above zero but rounds to a different value, so it
            // fails.
            if (Itens.Any(i => i.Percentual <= 0 || i.Percentual > 100 || i.Percentual != decimal.Round(i.Percentual, 2)))
            {
                throw new MensagemInformativa_Exception(
                    "Há centro com percentual fora da faixa de 0,01 a 100,00 ou com mais " +
                    "de duas casas. Para resolver, corrija o percentual na lista.");
            }

            // Compared as an exact decimal: 33.33 + 33.33 + 33.33 gives 99.99 and is rejected,
            // while 33.34 + 33.33 + 33.33 gives 100 and passes.
            decimal percentual_total = Itens.Sum(i => i.Percentual);

            if (percentual_total != 100)
            {
                throw new MensagemInformativa_Exception(
                    $"A soma dos percentuais é {percentual_total:N2}% e precisa ser 100,00%. " +
                    "Para resolver, ajuste os percentuais até a soma dar 100,00%.");
            }

            // Only items not yet saved (blank ID) are checked against the center registry. Items
            // already stored are not rechecked here.
            foreach (var objCusto in Itens.Where(i => i.ID.IsNullOrWhiteSpace()))
            {
                var classeAux = new clsCentro_Custo_Receita(this.mySessao, this.myConexao)
                {
                    ID = objCusto.Centro_ID,
                };

                if (!classeAux.Carregar())
                {
                    throw new MensagemInformativa_Exception(
                        "Um dos centros adicionados não existe mais no cadastro. " +
                        "Para resolver, tire o centro do perfil e escolha de novo.");
                }
            }

            // Snapshots taken so the catch blocks can undo the IDs assigned during a save whose
            // transaction is rolled back. Without this, a retry would try to update rows that no
            // longer exist.
            var id_antes = ID;
            var itensNovos = Itens
                .Where(i => i.ID.IsNullOrWhiteSpace())
                .ToList();

            bool bNovo = this.ID.IsNullOrWhiteSpace();
            // The transaction is begun, committed or rolled back here only when none was already
            // open; otherwise the caller's transaction decides the outcome.
            bool bTransacao_Iniciada_Aqui = !this.myConexao.Em_Transacao;

            try
            {
                if (bTransacao_Iniciada_Aqui)
                {
                    this.myConexao.Transacao_Begin();
                }

                string sNome_Antes = string.Empty;
                DataTable dtItens_Antes = null;

                // For an existing profile, the stored name and item rows are read inside the
                // transaction before any write, to serve as the "before" side of the audit diff.
                if (!bNovo)
                {
                    var classeAntes = new clsCentro_Custo_Receita_Perfil(this.mySessao, this.myConexao)
                    {
                        ID = this.ID,
                    };

                    if (!classeAntes.Carregar())
                    {
                        throw new MensagemInformativa_Exception(
                            "O perfil não existe mais no cadastro. " +
                            "Para resolver, feche a tela e atualize a lista de perfis.");
                    }

                    sNome_Antes = classeAntes.Nome.Trim();
                    dtItens_Antes = Listar_Itens(this.myConexao, this.ID);
                }

                Stored_Procedure objSql = new Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Salvar");

                // A new profile sends no ID. The procedure answers with an Erro column, where any
                // text aborts the save, and with cctpl_id, the profile's ID for both insert and
                // update.
                if (!ID.IsNullOrWhiteSpace())
                {
                    objSql.Adicionar_Parametro("@cctpl_id", SqlDbType.Int, Convert.ToInt32(ID), false);
                }

                objSql.Adicionar_Parametro("@cctpl_nome", SqlDbType.VarChar, Nome, false);

                this.myConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                DataRow objRow = objSql.Retorno_DataSet.Tables[0].Rows[0];

                string sErr = objRow["Erro"].ToString();
                if (!sErr.IsNullOrWhiteSpace())
                {
                    throw new MensagemInformativa_Exception(sErr);
                }

                ID = objRow["cctpl_id"].ToString();

                // IDs of items still in memory. A new item has a blank ID, so it is left out here
                // and inserted by the upsert loop below.
                HashSet<string> itensAtuais = new HashSet<string>(
                    Itens.Where(i => !i.ID.IsNullOrWhiteSpace())
                        .Select(i => i.ID.Trim()));

                // Removes stored items no longer in memory. For example, with rows 10, 11 and 12
                // in the database and items 10 and 12 in Itens, only 11 is deleted.
                foreach (DataRow itemBanco in Listar_Itens(this.myConexao, ID).Rows)
                {
                    if (!itensAtuais.Contains(itemBanco["cctpi_id"].ToString().Trim()))
                    {
                        Stored_Procedure objSql_ExcluirItem = new Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Item_Excluir");
                        objSql_ExcluirItem.Adicionar_Parametro("@cctpi_id", SqlDbType.Int, Convert.ToInt32(itemBanco["cctpi_id"]), false);
                        objSql_ExcluirItem.Adicionar_Parametro("@cctpi_cctpl_id", SqlDbType.Int, Convert.ToInt32(ID), false);
                        this.myConexao.Executar_Stored_Procedure(objSql_ExcluirItem);
                    }
                }

                // Each item is upserted: those with an ID are updated and those without are
                // inserted. An Erro value from any item aborts the whole save.
                foreach (var objCusto in Itens)
                {
                    Stored_Procedure objSql_Item = new Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Item_Salvar");

                    if (!objCusto.ID.IsNullOrWhiteSpace())
                    {
                        objSql_Item.Adicionar_Parametro("@cctpi_id", SqlDbType.Int, Convert.ToInt32(objCusto.ID), false);
                    }

                    objSql_Item.Adicionar_Parametro("@cctpi_cctpl_id", SqlDbType.Int, Convert.ToInt32(ID), false);
                    objSql_Item.Adicionar_Parametro("@cctpi_acco_fkey", SqlDbType.Char, objCusto.Centro_ID, false);
                    objSql_Item.Adicionar_Parametro("@cctpi_percentual", SqlDbType.Decimal, objCusto.Percentual, false);

                    this.myConexao.Carregar_Stored_Procedure(objSql_Item, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                    DataRow objRow_Item = objSql_Item.Retorno_DataSet.Tables[0].Rows[0];

                    string sErr_Item = objRow_Item["Erro"].ToString();
                    if (!sErr_Item.IsNullOrWhiteSpace())
                    {
                        throw new MensagemInformativa_Exception(sErr_Item);
                    }

                    // Writing back the returned ID makes the next Salvar update this row instead
                    // of inserting a duplicate.
                    objCusto.ID = objRow_Item["cctpi_id"].ToString();
                }

                // Logging runs before the commit, so an exception raised while logging reaches the
                // catch blocks and rolls back the save.
                _Registrar_Salvar(Log_Params, bNovo, sNome_Antes, dtItens_Antes);

                if (bTransacao_Iniciada_Aqui)
                {
                    this.myConexao.Transacao_Commit(false);
                }
            }
            catch (MensagemInformativa_Exception)
            {
                // User-facing messages are rethrown unchanged after rolling back and restoring the
                // profile ID and the blank IDs of new items.
                if (bTransacao_Iniciada_Aqui && this.myConexao.Em_Transacao)
                {
                    this.myConexao.Transacao_Rollback();
                }

                ID = id_antes;
                itensNovos.ForEach(i => i.ID = string.Empty);
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception gets the same rollback and restore, then is rethrown through
                // Traduzir_Erro.
                if (bTransacao_Iniciada_Aqui && this.myConexao.Em_Transacao)
                {
                    this.myConexao.Transacao_Rollback();
                }

                ID = id_antes;
                itensNovos.ForEach(i => i.ID = string.Empty);
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Reached only after a successful save, which also marks a newly created profile as
            // loaded.
            this.myCarregado = true;
        }

        /// <summary>
        /// Rereads the saved items and records one audit event. A new profile produces an
        /// "incluído" event listing every center. An existing profile produces an "alterado" event
        /// describing the name change, added centers, removed centers and percentage changes. If
        /// nothing differs, no event is recorded.
        /// </summary>
        private void _Registrar_Salvar(
            clsCALTARIX_Evento_Params_Simples Log_Params,
            bool bNovo,
            string sNome_Antes,
            DataTable dtItens_Antes)
        {
            var dtItens_Depois = Listar_Itens(this.myConexao, ID);

            // Label for a center row. For example, Classificacao "1.2" with Centro "Vendas"
            // becomes "1.2 - Vendas", and a blank classification gives just "Vendas".
            Func<DataRow, string> funCentro = r =>
                (r["Classificacao"].ToString().Trim() == string.Empty
                    ? string.Empty
                    : r["Classificacao"].ToString().Trim() + " - ")
                + r["Centro"].ToString().Trim();

            // Keyed by trimmed center key, keeping the first row per key so a repeated key cannot
            // make ToDictionary throw.
            var dicDepois = dtItens_Depois.Rows.Cast<DataRow>()
                .GroupBy(r => r["cctpi_acco_fkey"].ToString().Trim())
                .ToDictionary(g => g.Key, g => g.First());

            var objEvento_Full = new clsCALTARIX_Evento_Params_Full
            {
                Fonte = Log_Params.Fonte,
                Documento = Nome,
                Info_Chave = ID,
            };

            if (bNovo)
            {
                string centros = string.Join(", ", dtItens_Depois.Rows.Cast<DataRow>()
                    .Select(r => $"{funCentro(r)} {Convert.ToDecimal(r["cctpi_percentual"]):N2}%"));

                objEvento_Full.Info_Observacoes = "Perfil de rateio incluído: " + Nome + ". Centros: " + centros;
                objEvento_Full.Info_Observacoes_XML.Add("Centros", centros);

                clsCALTARIX_Evento.Registrar_Evento(
                    this.mySessao,
                    this.myConexao,
                    eEventos.Financeiro_Centro_Custo_Perfil_Incluido,
                    objEvento_Full);

                return;
            }

            // Filled by Salvar whenever bNovo is false, so it is not null on this path.
            var dicAntes = dtItens_Antes.Rows.Cast<DataRow>()
                .GroupBy(r => r["cctpi_acco_fkey"].ToString().Trim())
                .ToDictionary(g => g.Key, g => g.First());

            Dictionary<string, string> mudancas = new Dictionary<string, string>();

            // Both sides are trimmed: Salvar trims Nome and the stored name before calling here.
            if (sNome_Antes != Nome)
            {
                mudancas.Add("Nome", sNome_Antes + " → " + Nome);
            }

            // Centers present after the save but not before. An empty result adds no entry.
            string incluidos = string.Join(", ", dicDepois.Where(d => !dicAntes.ContainsKey(d.Key))
                .Select(d => $"{funCentro(d.Value)} {Convert.ToDecimal(d.Value["cctpi_percentual"]):N2}%"));
            if (incluidos != string.Empty) mudancas.Add("Incluidos", incluidos);

            string removidos = string.Join(", ", dicAntes.Where(a => !dicDepois.ContainsKey(a.Key))
                .Select(a => $"{funCentro(a.Value)} {Convert.ToDecimal(a.Value["cctpi_percentual"]):N2}%"));
            if (removidos != string.Empty) mudancas.Add("Removidos", removidos);

            // Centers present on both sides whose percentage changed, shown as old → new. For
            // example, a center moving from 40 to 60 is listed with both values.
            string percentualAlterado = string.Join(", ", dicDepois
                .Where(d => dicAntes.ContainsKey(d.Key) &&
                            Convert.ToDecimal(dicAntes[d.Key]["cctpi_percentual"]) != Convert.ToDecimal(d.Value["cctpi_percentual"]))
                .Select(d => $"{funCentro(d.Value)} {Convert.ToDecimal(dicAntes[d.Key]["cctpi_percentual"]):N2}% → {Convert.ToDecimal(d.Value["cctpi_percentual"]):N2}%"));
            if (percentualAlterado != string.Empty) mudancas.Add("Percentual_Alterado", percentualAlterado);

            if (mudancas.Count == 0)
            {
                return;
            }

            // Keys become readable titles, such as "Percentual Alterado: …", and the entries are
            // joined with ". ".
            objEvento_Full.Info_Observacoes = string.Join(". ", mudancas.Select(m => m.Key.Replace('_', ' ') + ": " + m.Value));

            foreach (var mudanca in mudancas)
            {
                objEvento_Full.Info_Observacoes_XML.Add(mudanca.Key, mudanca.Value);
            }

            clsCALTARIX_Evento.Registrar_Evento(
                this.mySessao,
                this.myConexao,
                eEventos.Financeiro_Centro_Custo_Perfil_Alterado,
                objEvento_Full);
        }

        /// <summary>
        /// Looks up by ID when one is given, otherwise by trimmed name, and returns the first
        /// result table. Conferir_Uso reads its Classificacao and Centro columns.
        /// </summary>
        public static DataTable Pegar_Centros_Inativos(ConexaoSqlClient objConexao, string sID, string sNome = "")
        {
            Stored_Procedure objSql = new Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Centros_Inativos");

            if (!sID.IsNullOrWhiteSpace())
            {
                objSql.Adicionar_Parametro("@cctpl_id", SqlDbType.Int, Convert.ToInt32(sID), false);
            }
            else
            {
                objSql.Adicionar_Parametro("@cctpl_nome", SqlDbType.VarChar, (sNome ?? string.Empty).Trim(), false);
            }

            try
            {
                objConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception exp)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exp);
            }

            return objSql.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Returns silently when no rows come back; otherwise always throws a message naming the
        /// profile and its centers.
        /// </summary>
        public static void Conferir_Uso(ConexaoSqlClient objConexao, string sID, string sNome = "")
        {
            DataTable dt = Pegar_Centros_Inativos(objConexao, sID, sNome);

            if (dt.Rows.Count == 0)
            {
                return;
            }

            // The profile is named by its trimmed name, or "de código" plus the ID when the name
            // is blank.
            string perfil = (sNome ?? string.Empty).Trim();
            if (perfil == string.Empty)
            {
                perfil = "de código " + sID.Trim();
            }

            List<string> centros = dt.Rows.Cast<DataRow>()
                .Select(r => r["Classificacao"].ToString().Trim() == string.Empty
                    ? r["Centro"].ToString().Trim()
                    : r["Classificacao"].ToString().Trim() + " - " + r["Centro"].ToString().Trim())
                .ToList();

            // Lists at most five centers. With seven, the first five are shown followed by " e
            // mais 2".
            string lista = string.Join(", ", centros.Take(5)) + (centros.Count > 5 ? $" e mais {centros.Count - 5}" : string.Empty);
            string quantidade = centros.Count == 1
                ? "1 centro de custo inativo"
                : $"{centros.Count} centros de custo inativos";

            throw new MensagemInformativa_Exception(
                "O perfil " + perfil + " usa " + quantidade + " (" + lista + ") e não pode ser aplicado. " +
                "Para resolver, tire esses centros do perfil em Perfis de Rateio, na manutenção de centros de custo, ou reative os centros.");
        }

        /// <summary>
        /// Passes both ID and Nome. Because the lookup prefers the ID, the name here only labels
        /// the message when an ID is set.
        /// </summary>
        public void Conferir_Uso()
        {
            Conferir_Uso(this.myConexao, this.ID, this.Nome);
        }

        /// <summary>
        /// Requires an ID. The delete and its audit event share one transaction, and every
        /// exception, including informative ones, passes through Traduzir_Erro after any rollback.
        /// </summary>
        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Built from the in-memory Itens before deleting, using raw center keys without
            // classification. If Itens was never loaded, the list is empty.
            string centrosExcluidos = string.Join(", ",
                Itens.Select(i => $"{i.Centro_ID.Trim()} {i.Percentual:N2}%"));

            // As in Salvar, an outer transaction is left for the caller to commit or roll back.
            bool bTransacao_Iniciada_Aqui = !this.myConexao.Em_Transacao;

            try
            {
                if (bTransacao_Iniciada_Aqui)
                {
                    this.myConexao.Transacao_Begin();
                }

                Stored_Procedure objSql = new Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Excluir");
                objSql.Adicionar_Parametro("@cctpl_id", SqlDbType.Int, Convert.ToInt32(this.ID), false);

                this.myConexao.Executar_Stored_Procedure(objSql);

                var objEvento_Full = new clsCALTARIX_Evento_Params_Full
                {
                    Fonte = Log_Params.Fonte,
                    Documento = Nome.Trim(),
                    Info_Chave = ID,
                    Info_Observacoes = "Perfil de rateio excluído: " + Nome.Trim() + ". Centros: " + centrosExcluidos,
                };

                objEvento_Full.Info_Observacoes_XML.Add("Centros", centrosExcluidos);

                clsCALTARIX_Evento.Registrar_Evento(
                    this.mySessao,
                    this.myConexao,
                    eEventos.Financeiro_Centro_Custo_Perfil_Excluido,
                    objEvento_Full);

                if (bTransacao_Iniciada_Aqui)
                {
                    this.myConexao.Transacao_Commit(false);
                }
            }
            catch (Exception exp)
            {
                if (bTransacao_Iniciada_Aqui && this.myConexao.Em_Transacao)
                {
                    this.myConexao.Transacao_Rollback();
                }

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exp);
            }
        }

        /// <summary>
        /// Returns the first result table of the profile listing procedure, with no parameters.
        /// </summary>
        public static DataTable Listar(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objSql = new CALTARIX.Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Listar");

            try
            {
                objConexao.Carregar_Stored_Procedure(objSql, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception exp)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exp);
            }

            return objSql.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Used by Salvar and _Registrar_Salvar for the before and after snapshots. sID must parse
        /// as an integer, and that conversion runs before the try block.
        /// </summary>
        public static DataTable Listar_Itens(CALTARIX.ConexaoSqlClient objConexao, string sID)
        {
            CALTARIX.Stored_Procedure objSql = new CALTARIX.Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Itens_Listar");
            objSql.Adicionar_Parametro("@cctpl_id", SqlDbType.Int, Convert.ToInt32(sID), false);

            try
            {
                objConexao.Carregar_Stored_Procedure(objSql, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception exp)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exp);
            }

            return objSql.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Returns true and fills the fields and Itens when a row is found. Returns false and
        /// leaves the object unchanged when none is found. A blank ID throws.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSql = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Carregar");

            objSql.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSql, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception exp)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exp);
            }

            // Fields must load before items because _Carregar_Itens queries with the ID just read.
            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSql.Retorno_DataSet);
                _Carregar_Itens();
            }

            bool retorno = objSql.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is captured before disposing, and the loaders have already copied the
            // values they need.
            objSql.Retorno_DataSet.Dispose();
            objSql = null;

            return retorno;
        }

        /// <summary>
        /// Same flow as Carregar, but looks the profile up by Nome. The ID comes from the returned
        /// row, so a later Salvar updates that profile.
        /// </summary>
        public bool Carregar_Por_Nome()
        {
            if (string.IsNullOrWhiteSpace(this.Nome))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            }

            CALTARIX.Stored_Procedure objSql = new CALTARIX.Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Carregar_Por_Nome");

            objSql.Adicionar_Parametro("@cctpl_nome", SqlDbType.Char, this.Nome, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSql, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception exp)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exp);
            }

            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSql.Retorno_DataSet);
                _Carregar_Itens();
            }

            bool retorno = objSql.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSql.Retorno_DataSet.Dispose();
            objSql = null;

            return retorno;
        }

        #endregion
    }
}
