/*
 * Runs the customer actions used by the customer maintenance screen: it opens one customer's
 * record form, and it runs a bulk edit over a list of customer keys. The bulk edit runs as a chain
 * of checks: a general permission check, a field window, a per-field directive check, and a final
 * confirmation. Returning false at any step writes nothing. `Aplicar` then updates each key in its
 * own transaction on one shared connection. It logs before and after snapshots and an audit event,
 * and reports each key to the batch progress window. The field helpers return delegates that build
 * and read editor controls, and each opens its own short-lived connection through `Com_Conexao`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using BriveVan._Componentes._Util;
using BriveVan.Componentes.CALTARIXAlteracaoMassa;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;
using BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    public static class clsManutencao_Clientes_Acoes
    {
        #region Detalhes

        /// <summary>
        /// Abre os detalhes (ficha) de um cliente a partir da chave ("A.0000000123").
        /// </summary>
        public static void Abrir_Detalhes(string sCust_Pkey)
        {
            // A blank or whitespace key returns before the busy indicator starts, so there is
            // nothing to stop.
            if (string.IsNullOrWhiteSpace(sCust_Pkey))
                return;

            // The busy indicator covers only the loading of the record. It is stopped before
            // `ShowDialog`, so it is not left running while the modal form is open.
            Util.Trabalho.Iniciar(true);

            frmCad_Cliente frmFicha = new frmCad_Cliente();
            frmFicha.Carregar(sCust_Pkey, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.none);

            Util.Trabalho.Descansar();

            // Blocks until the user closes the record form.
            frmFicha.ShowDialog();
        }

        #endregion

        #region Alteração em Massa

        /// <summary>
        /// Abre a janela de alteração em massa de clientes e, após a confirmação do
        /// usuário, aplica os campos preenchidos em todas as chaves informadas.
        /// </summary>
        /// <param name="objForm_Pai">Formulário pai (usado para os emblemas da etapa de trabalho).</param>
        /// <param name="chaves">Chaves dos clientes no formato "A.0000000123".</param>
        /// <param name="sFonte">Diretiva da fonte (auditoria).</param>
        /// <returns>True caso a alteração tenha sido executada.</returns>
        public static bool Alteracao_Massa(Form objForm_Pai, List<string> chaves, string sFonte)
        {
            // A null or empty list returns false before any permission check or window, so callers
            // read it as "nothing was done".
            if (chaves == null || chaves.Count == 0)
                return false;

            //Restrição genérica de edição.
            clsRestricoes objRestricoes_Pre = new clsRestricoes();
            // Both edit directives go into one restriction set and are checked in one `Validar`
            // call before the field window opens. A user who fails the check never sees the field
            // list.
            objRestricoes_Pre.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADCLI_EDITAR");
            objRestricoes_Pre.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADCLI_ALTERACAO_MASSA");
            if (!objRestricoes_Pre.Validar(string.Empty, string.Empty, sFonte))
                return false;

            CALTARIXAlteracaoMassa objAlteracao = new CALTARIXAlteracaoMassa();
            // The fields must be declared before the window is shown, because the window offers
            // only declared fields.
            Declarar_Dicionario(objAlteracao);

            // Cancelling the window returns false. The prompt shows the key count; for example, 3
            // keys gives "nos 3 cliente(s)".
            if (!objAlteracao.CALTARIX_Exibir_Janela("Alteração em Massa de Clientes",
                string.Format("Os campos adicionados abaixo serão gravados nos {0} cliente(s) marcado(s) no grid.", chaves.Count)))
                return false;

            //Checagem de diretiva de sensíveis, apenas para os campos que foram marcados.
            clsRestricoes objRestricoes = new clsRestricoes();
            // `CALTARIX_Itens` holds only the fields the user added, so only their directives are
            // checked. For example, if the user picks Vendedor 2 and Região, only
            // `DRTV_CADCLI_EDITAR_VENDEDOR` is added, because Região declares no directive.
            foreach (CALTARIXAlteracaoMassa.ItemValor item in objAlteracao.CALTARIX_Itens)
            {
                if (!string.IsNullOrWhiteSpace(item.Dicionario.Diretiva))
                    objRestricoes.Adicionar(string.Format("A alteração do campo \"{0}\" exige autorização.", item.Campo),
                        item.Dicionario.Diretiva);
            }

            // This check must come after the window closes, because the set of directives depends
            // on which fields the user chose.
            if (!objRestricoes.Validar(string.Empty, string.Empty, sFonte))
                return false;

            // The last chance to back out. The count and the plural and singular nouns go into the
            // confirmation text, and declining writes nothing.
            if (!objAlteracao.CALTARIX_Confirmar_Aplicacao(chaves.Count, "clientes", "cliente"))
                return false;

            // Returns true once `Aplicar` has run, even if some customers failed. `Aplicar`
            // reports each failure to the batch window and returns no status.
            Aplicar(objForm_Pai, chaves, objAlteracao, sFonte);
            return true;
        }

        /// <summary>
        /// Declara os campos disponíveis para alteração em massa. Apenas campos simples
        /// (lookups, listas curtas, booleanos e combos estáticos).
        /// </summary>
        private static void Declarar_Dicionario(CALTARIXAlteracaoMassa objAlteracao)
        {
            // The status table is fetched inside a delegate, so the query runs when the bulk edit
            // component calls it, not here. "ID" is the value that gets stored and "Descricao" is
            // the text shown.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Lista("Situação",
                "Situação cadastral. Para inativar os clientes marcados, escolha \"Inativo\".",
                "cust_status", SqlDbType.Char,
                () => Com_Conexao(objConexao => clsCliente.Pegar_Situacoes(objConexao).Tables[0]),
                "ID", "Descricao");

            //Os quatro vendedores: filtro de vendedor, com opção de deixar vazio.
            string[] sVendedores = { "cust_sell_fkey", "cust_sell2_fkey", "cust_sell3_fkey", "cust_sell4_fkey" };
            // Declares four fields from one loop. For example, i = 0 gives "Vendedor 1" for
            // `cust_sell_fkey` and i = 3 gives "Vendedor 4" for `cust_sell4_fkey`. All four share
            // `Criar_Vendedor`, `Ler_Vendedor` and the salesperson directive that
            // `Alteracao_Massa` checks for each field.
            for (int i = 0; i < sVendedores.Length; i++)
            {
                int numero = i + 1;
                objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(string.Format("Vendedor {0}", numero),
                    string.Format("Vendedor padrão {0} do cliente. Use o botão Aplicar Vazio para deixar os clientes sem vendedor {1}.", numero, numero),
                    sVendedores[i], SqlDbType.Char, Criar_Vendedor, Ler_Vendedor,
                    aceitaVazio: true, diretiva: "DRTV_CADCLI_EDITAR_VENDEDOR");
            }

            // Región, branch of activity, channel, freight and OS type all use the same pattern.
            // `Criar_Combo` gets a loader delegate and `Ler_Combo` reads the chosen item back.
            // `aceitaVazio` lets the user apply a blank value.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Região",
                "Região do cliente. Use o botão Aplicar Vazio para deixar sem região.",
                "cust_regi_fkey", SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => _ComboBoxEdit.Carregar_Regiao(objConexao, objCombo, false, "<NÃO DEFINIDO>")), Ler_Combo,
                aceitaVazio: true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Ramo de Atividade",
                "Ramo de atividade do cliente. Use o botão Aplicar Vazio para deixar sem ramo.",
                "cust_ramo_fkey", SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => _ComboBoxEdit.Carregar_Ramo_Atividade(objConexao, objCombo, false, "<NÃO DEFINIDO>")), Ler_Combo,
                aceitaVazio: true);

            // Unlike the region and branch combos, the channel loader is called without the "<NÃO
            // DEFINIDO>" text argument.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Canal (CRM)",
                "Canal de relacionamento do cliente. Use o botão Aplicar Vazio para deixar sem canal.",
                "cust_cana_fkey", SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => _ComboBoxEdit.Carregar_Canal(objConexao, objCombo, false)), Ler_Combo,
                aceitaVazio: true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Condição de Pagamento",
                "Condição de pagamento padrão das vendas ao cliente. Use o botão Aplicar Vazio para deixar sem condição.",
                "cust_tall_fkey", SqlDbType.Char,
                () =>
                {
                    // The "all" option is turned off so that the editor yields a single concrete
                    // payment condition.
                    CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit objFiltro = new CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
                    objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
                    Com_Conexao(objConexao =>
                    {
                        objFiltro.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Pegar, false);
                        // Returning true only satisfies the `Func` return type of `Com_Conexao`;
                        // the value is ignored.
                        return true;
                    });
                    return objFiltro;
                },
                objControle =>
                {
                    // The cast only works on the control built by the factory above, because the
                    // component passes back the control that the factory created.
                    CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit objFiltro = (CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit)objControle;
                    clsCondicao_Pagamento objCondicao = objFiltro.Condicao_Pagamento;
                    // No condition selected gives null, meaning no value. Otherwise the condition
                    // `ID` is stored and the editor's visible text is used as its display value.
                    return objCondicao == null ? null :
                        new Dicionario(objCondicao.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
                },
                aceitaVazio: true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Tipo de Movimento",
                "Tipo de movimento padrão das vendas do cliente (ativos, de saída e que geram nota, como no cadastro).",
                "cust_moty_fkey", SqlDbType.Char,
                () =>
                {
                    CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit objFiltro = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
                    objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
                    // These filters must be set before `CALTARIX_Carregar`, so that the loaded
                    // list holds only outgoing movement types that generate an invoice.
                    objFiltro.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
                    objFiltro.CALTARIX_Filtros.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
                    Com_Conexao(objConexao =>
                    {
                        objFiltro.CALTARIX_Carregar(objConexao, false);
                        return true;
                    });
                    return objFiltro;
                },
                objControle =>
                {
                    CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit objFiltro = (CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit)objControle;
                    clsTipo_Movimento objTipo = objFiltro.CALTARIX_Tipo_Movimento;
                    // The stored value for movement types is `Pkey`; other lookups use `ID`.
                    return objTipo == null ? null :
                        new Dicionario(objTipo.Pkey, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
                },
                aceitaVazio: true);

            // This column is declared as `VarChar`, while the other lookup keys are `Char`.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Frete Padrão",
                "Modalidade de frete padrão do cliente. Use o botão Aplicar Vazio para deixar sem frete padrão.",
                "cust_frete_padrao", SqlDbType.VarChar,
                () => Criar_Combo((objConexao, objCombo) => objCombo.CALTARIX_Carregar_SPED_Tipo_Frete(objConexao, false, "<NÃO DEFINIDO>")), Ler_Combo,
                aceitaVazio: true);

            // This field passes no `aceitaVazio`, unlike the neighboring lookups. Its keys are the
            // texts "1" to "10" and the `prolp_id` values, stored as `TinyInt`.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Lista de Preço Padrão",
                "Lista de preço usada por padrão nas vendas ao cliente.",
                "cust_lista_padrao", SqlDbType.TinyInt,
                () => Criar_Combo(Carregar_Listas_Preco), Ler_Combo);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Tipo de OS Padrão",
                "Tipo de ordem de serviço padrão do cliente. Use o botão Aplicar Vazio para deixar sem tipo padrão.",
                "cust_osti_fkey", SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => objCombo.CALTARIX_Carregar_Tipo_OS(objConexao, false, "<NÃO DEFINIDO>")), Ler_Combo,
                aceitaVazio: true);

            // Both ABC fields use the fixed A–E loader. A connection is still opened through
            // `Criar_Combo`, even though `Carregar_ABC` does not use it.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Classificação ABC",
                "Classificação ABC do cliente.",
                "cust__abc", SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => Carregar_ABC(objCombo)), Ler_Combo);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Potencial ABC",
                "Potencial ABC do cliente.",
                "cust_potencial_abc", SqlDbType.Char,
                () => Criar_Combo((objConexao, objCombo) => Carregar_ABC(objCombo)), Ler_Combo);

            // A plain boolean column edited with the typed Boolean editor, with no lookup control.
            objAlteracao.CALTARIX_Adicionar_Dicionario("Exige Certificado",
                "Indica se o cliente exige certificado de qualidade.",
                "cust_exige_certificado", SqlDbType.Bit, "", CALTARIXAlteracaoMassa.eEditorTipado.Boolean);
        }

        /// <summary>
        /// Builds a new salesperson lookup on each call, with "all" turned off, and loads it on a
        /// connection that closes as soon as loading ends.
        /// </summary>
        private static System.Windows.Forms.Control Criar_Vendedor()
        {
            CALTARIXFiltro_Vendedor_searchLookUpEdit objFiltro = new CALTARIXFiltro_Vendedor_searchLookUpEdit();
            objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
            Com_Conexao(objConexao =>
            {
                objFiltro.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Pegar);
                return true;
            });
            return objFiltro;
        }

        private static Dicionario Ler_Vendedor(System.Windows.Forms.Control objControle)
        {
            CALTARIXFiltro_Vendedor_searchLookUpEdit objFiltro = (CALTARIXFiltro_Vendedor_searchLookUpEdit)objControle;
            clsVendedor objVendedor = objFiltro.CALTARIX_Vendedor;
            // Null when no salesperson is chosen. Otherwise the salesperson `ID` is stored and the
            // editor text is shown.
            return objVendedor == null ? null : new Dicionario(objVendedor.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
        }

        private static System.Windows.Forms.Control Criar_Combo(Action<ConexaoSqlClient, ComboBoxEdit> carregar)
        {
            ComboBoxEdit objCombo = new ComboBoxEdit();
            // Hiding the text editor lets the user only pick from the list, not type free text.
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            Com_Conexao(objConexao =>
            {
                carregar(objConexao, objCombo);
                return true;
            });
            return objCombo;
        }

        private static Dicionario Ler_Combo(System.Windows.Forms.Control objControle)
        {
            return ((ComboBoxEdit)objControle).CALTARIX_Pegar_Item();
        }

        private static void Carregar_Listas_Preco(ConexaoSqlClient objConexao, ComboBoxEdit objCombo)
        {
            // `BeginUpdate` and `EndUpdate` batch the item inserts into a single refresh.
            objCombo.Properties.BeginUpdate();
            // Fixed lists come first. For example, i = 7 gets key "7" and number text "07" in the
            // label.
            for (int i = 1; i <= 10; i++)
                objCombo.CALTARIX_Adicionar_Item(i.ToString(),
                    string.Format(Idiomas.Mensagens_Telas.uscCad_Cliente_Vendas_Faturamento__Lista_Fixa, i.ToString("00")));

            // Registered price lists follow, keyed by `prolp_id` and ordered by it.
            DataSet objDTS_ListaPreco = objConexao.Carregar_DataSet(
                @"SELECT * FROM Produto_Lista_Preco ORDER BY prolp_id ASC");
            foreach (DataRow linha in objDTS_ListaPreco.Tables[0].Rows)
                objCombo.CALTARIX_Adicionar_Item(linha["prolp_id"].ToString(),
                    string.Format(Idiomas.Mensagens_Telas.uscCad_Cliente_Vendas_Faturamento__Lista_Cadastrada,
                        linha["prolp_id"], linha["prolp_codigo"], linha["prolp_nome"]));
            objCombo.Properties.EndUpdate();
        }

        private static void Carregar_ABC(ComboBoxEdit objCombo)
        {
            objCombo.Properties.BeginUpdate();
            // Fixed bands A to E, where each item's key and text are the same letter.
            string[] faixas = { "A", "B", "C", "D", "E" };
            foreach (string sFaixa in faixas)
                objCombo.CALTARIX_Adicionar_Item(sFaixa, sFaixa);
            objCombo.Properties.EndUpdate();
        }

        /// <summary>
        /// Abre uma conexão, executa o comando e fecha (os filtros e carregadores de
        /// combo recebem a conexão pronta).
        /// </summary>
        private static T Com_Conexao<T>(Func<ConexaoSqlClient, T> executar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // Each call creates its own connection from the logon string. The `finally` closes
                // it even when the delegate throws, and the exception still reaches the caller.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                return executar(objConexao);
            }
            finally
            {
                // Closes only a connection that is open, so a connection that was never opened is
                // left alone.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private static void Aplicar(Form objForm_Pai, List<string> chaves, CALTARIXAlteracaoMassa objAlteracao, string sFonte)
        {
            //Resumo dos campos alterados, gravado no log de cada cliente.
            List<string> campos = new List<string>();
            // The summary is built once and reused in every customer's event. For example, two
            // fields give "Alteração em massa: Região = X; Vendedor 1 = Y".
            foreach (CALTARIXAlteracaoMassa.ItemValor item in objAlteracao.CALTARIX_Itens)
                campos.Add(item.Campo + " = " + item.DisplayValue);
            string sObservacoes = "Alteração em massa: " + string.Join("; ", campos);

            // The batch window is sized to the key count. Each key then adds exactly one OK or
            // Erro line.
            Util.Trabalho.Lote.Iniciar(objForm_Pai, chaves.Count, "Alterando clientes, aguarde...");

            ConexaoSqlClient objConexao = null;
            try
            {
                // One connection is shared by every key, and the transactions are opened and
                // closed on it one key at a time.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Uma transação por cliente: a falha em um não desfaz os demais nem aborta a lista inteira.
                foreach (string chave in chaves)
                {
                    try
                    {
                        // The "before" snapshot is read inside the transaction, so it matches the
                        // row that is about to be updated.
                        objConexao.Transacao_Begin();

                        //Snapshot anterior para o log.
                        DataSet objDTS_Before = Carregar_Cliente_Log(objConexao, chave);

                        SQLEdit objUpdate = new SQLEdit();
                        // Single quotes in the key are doubled so that the key stays inside the
                        // SQL string literal.
                        objUpdate.Edit("Customer", "WHERE cust_pkey = '" + chave.Replace("'", "''") + "'", SQLEdit.eType.Alteracao);
                        // `GETDATE()` is sent as a SQL function, not as text, so the server sets
                        // the update time.
                        objUpdate.Fd("cust_upda_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.Funcao_SQL);
                        objUpdate.Fd("cust_cuse_fkey", Util.Logon.Usuario_Logado.ID, SQLEdit.eSQLEdit_DataType.Text);
                        // The user's chosen fields are added after the two audit columns, and then
                        // `CreateSQL` builds the statement text.
                        objAlteracao.CALTARIX_Preencher_SQLEdit(objUpdate);
                        objUpdate.CreateSQL();

                        objConexao.Executar_Sql(objUpdate.SQL);

                        //Snapshot posterior e evento na auditoria.
                        DataSet objDTS_After = Carregar_Cliente_Log(objConexao, chave);

                        clsCALTARIX_Evento_Params_Full objEvento_Params = new clsCALTARIX_Evento_Params_Full();
                        objEvento_Params.Fonte = sFonte;
                        objEvento_Params.Info_Observacoes = sObservacoes;
                        // Drops the two-character prefix. For example, "A.0000000123" gives
                        // "0000000123".
                        objEvento_Params.Documento = chave.Substring(2);
                        objEvento_Params.Info_Chave = chave;

                        clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao,
                            BriveVan.Objetos.Eventos.eEventos.Cliente_Alterado,
                            objEvento_Params, null, objDTS_Before, objDTS_After);

                        // The commit comes after the event is registered, so a failure while
                        // logging also rolls back that customer's update.
                        objConexao.Transacao_Commit();

                        Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.OK, "Cliente " + chave.Substring(2) + " alterado", true);
                    }
                    catch (Exception error)
                    {
                        // Rolls back only when a transaction is still open. The loop then goes on
                        // to the next key.
                        if (objConexao.Em_Transacao)
                            objConexao.Transacao_Rollback();

                        Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.Erro, "Cliente " + chave.Substring(2) + ": " + error.Message, true);
                    }
                }
            }
            catch (Exception error)
            {
                // Catches failures outside the per-key block, such as creating the connection. In
                // that case one error line is reported and the remaining keys are not processed.
                Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.Erro, error.Message, true);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Closes the batch window after the loop, whether the keys succeeded or failed.
            Util.Trabalho.Lote.Descansar("Alteração em massa concluída");
        }

        private static DataSet Carregar_Cliente_Log(ConexaoSqlClient objConexao, string chave)
        {
            // The same procedure is used for both the before and after snapshots, with the full
            // key as `@ID`, so the two DataSets can be compared in the event.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsCliente_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Char, chave, false);
            objConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objStored.Retorno_DataSet;
        }

        #endregion
    }
}
