/*
 * Provides two actions for the customer maintenance grid: opening one customer's record for
 * editing, and applying a bulk field change to the customers whose keys are passed in. The bulk
 * path runs in a fixed order: a permission check, the field dictionary declaration, a window where
 * the user picks fields and values, a second permission check for fields with their own directive,
 * a confirmation, and then the write. Each editable field is declared with a factory that builds
 * and loads its editor and a reader that turns the editor's selection into a Dicionario. Database
 * work goes through ConexaoSqlClient instances that are closed in finally blocks, and the write
 * step logs a before-and-after event for each customer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;
using static BriveVan._Componentes._Util;
using BriveVan._Util.Seguranca;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Eventos = BriveVan.Objetos.Eventos;
using Extensoes = BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    public static class clsManutencao_Clientes_Acoes
    {
        /// Abre o cadastro de Clientes no modo Editar para um cadastro ainda não setado
        public static void Abrir_Detalhes(string sCust_Pkey)
        {
            // A null or blank key returns without showing anything, so callers need not check the
            // grid selection first.
            if (string.IsNullOrWhiteSpace(sCust_Pkey))
                return;

            // The busy indicator covers only the record load; it is dismissed before ShowDialog,
            // so it does not stay up while the modal form waits for the user.
            Util.Trabalho.Iniciar();
            Cliente.frmCad_Cliente objFormCRUD = new Cliente.frmCad_Cliente();
            objFormCRUD.Carregar(sCust_Pkey, CALTARIXCadastroCRUD.eBotao.Editar);
            Util.Trabalho.Descansar();
            objFormCRUD.ShowDialog();
        }

        /// Aplica uma alteração em massa de campos para os clientes marcados na grid
        /// <returns>False caso a alteração não tenha ocorrido, como cancelamento ou falha de seleção</returns>
        public static bool Alteracao_Massa(Form objForm_Pai, List<string> chaves, string sFonte)
        {
            // A null or empty key list returns false before any permission prompt or window is
            // shown.
            if (chaves == null || chaves.Count == 0)
                return false;

            // Edição em massa: exige ao menos as permissões de editar e de alteração em massa
            clsRestricoes objRestricoes = new clsRestricoes();
            // Both directives go into one validator, so the user needs both; if Validar fails,
            // nothing is shown and false is returned.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADCLI_EDITAR");
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADCLI_ALTERACAO_MASSA");
            if (objRestricoes.Validar(string.Empty, string.Empty, sFonte) == false)
                return false;

            Componentes.CALTARIXAlteracaoMassa.CALTARIXAlteracaoMassa objAlteracao = new Componentes.CALTARIXAlteracaoMassa.CALTARIXAlteracaoMassa();
            // The dictionary is declared before the window opens, because the window offers only
            // declared fields.
            Declarar_Dicionario(objAlteracao);

            // Returns false when the user leaves the window without confirming; the count in the
            // message is the number of keys received, e.g. 12 keys give "nos 12 cliente(s)".
            if (objAlteracao.CALTARIX_Exibir_Janela("Alteração em Massa de Clientes", $"Os campos adicionados abaixo serão gravados nos {chaves.Count} cliente(s) marcado(s) no grid.") == false)
                return false;

            // Campos que exigem diretiva adicional de edição do campo sensível
            objRestricoes = new clsRestricoes();
            // Per-field directives can only be checked after the window, since only then is it
            // known which fields were chosen. A fresh validator is used, so the two general
            // directives are not asked again. Items with a blank directive add no restriction.
            foreach (var objItem in objAlteracao.CALTARIX_Itens)
            {
                if (string.IsNullOrWhiteSpace(objItem.Dicionario.Diretiva) == false)
                    objRestricoes.Adicionar("A alteração do campo \"" + objItem.Campo + "\" exige autorização.", objItem.Dicionario.Diretiva);
            }
            if (objRestricoes.Validar(string.Empty, string.Empty, sFonte) == false)
                return false;

            // This is the last chance to cancel; the plural and singular nouns are passed for the
            // confirmation message.
            if (objAlteracao.CALTARIX_Confirmar_Aplicacao(chaves.Count, "clientes", "cliente") == false)
                return false;

            // True is returned once Aplicar runs, even if some customers fail, because those
            // failures are reported only as entries in the batch progress window.
            Aplicar(objForm_Pai, chaves, objAlteracao, sFonte);
            return true;
        }

        private static void Declarar_Dicionario(Componentes.CALTARIXAlteracaoMassa.CALTARIXAlteracaoMassa objAlteracao)
        {
            // Status uses the list variant: its options come from the DataTable returned by
            // Pegar_Situacoes, with ID as the stored value and Descricao as the text.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Lista("Situação", "Situação cadastral. Para inativar os clientes marcados, escolha \"Inativo\".",
                "cust_status", SqlDbType.Char,
                delegate { return Com_Conexao(delegate (ConexaoSqlClient objConexao) { return clsCliente.Pegar_Situacoes(objConexao).Tables[0]; }); }, "ID", "Descricao", false);

            // The first seller column carries no number: i = 1 gives cust_sell_fkey and i = 3
            // gives cust_sell3_fkey. All four seller fields share one factory, one reader and the
            // directive DRTV_CADCLI_EDITAR_VENDEDOR, which brings them into the second permission
            // check.
            for (int i = 1; i <= 4; i++)
            {
                string sColuna = (i == 1) ? "cust_sell_fkey" : string.Format("cust_sell{0}_fkey", i);
                objAlteracao.CALTARIX_Adicionar_Dicionario_Controle(
                    string.Format("Vendedor {0}", i),
                    string.Format("Vendedor padrão {0} do cliente. Use o botão Aplicar Vazio para deixar os clientes sem vendedor {1}.", i, i),
                    sColuna, SqlDbType.Char, Criar_Vendedor, Ler_Vendedor,
                    Vazio_Igual_Nulo: true, Diretiva: "DRTV_CADCLI_EDITAR_VENDEDOR");
            }

            // Region, line of business, channel, payment condition, movement type, freight and OS
            // type pass Vazio_Igual_Nulo: true; the price list and both ABC fields do not.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Região", "Região do cliente. Use o botão Aplicar Vazio para deixar sem região.",
                "cust_regi_fkey", SqlDbType.Char,
                delegate { return Criar_Combo(delegate (ConexaoSqlClient objConexao, ComboBoxEdit objCombo) { _ComboBoxEdit.Carregar_Regiao(objConexao, objCombo, false, "<NÃO DEFINIDO>"); }); }, Ler_Combo, Vazio_Igual_Nulo: true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Ramo de Atividade", "Ramo de atividade do cliente. Use o botão Aplicar Vazio para deixar sem ramo.",
                "cust_ramo_fkey", SqlDbType.Char,
                delegate { return Criar_Combo(delegate (ConexaoSqlClient objConexao, ComboBoxEdit objCombo) { _ComboBoxEdit.Carregar_Ramo_Atividade(objConexao, objCombo, false, "<NÃO DEFINIDO>"); }); }, Ler_Combo, Vazio_Igual_Nulo: true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Canal (CRM)", "Canal de relacionamento do cliente. Use o botão Aplicar Vazio para deixar sem canal.",
                "cust_cana_fkey", SqlDbType.Char,
                delegate { return Criar_Combo(delegate (ConexaoSqlClient objConexao, ComboBoxEdit objCombo) { _ComboBoxEdit.Carregar_Canal(objConexao, objCombo, false); }); }, Ler_Combo, Vazio_Igual_Nulo: true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Condição de Pagamento", "Condição de pagamento padrão das vendas ao cliente. Use o botão Aplicar Vazio para deixar sem condição.",
                "cust_tall_fkey", SqlDbType.Char, Criar_Condicao_Pagamento, Ler_Condicao_Pagamento, Vazio_Igual_Nulo: true);

            // The editor built by Criar_Tipo_Movimento limits the choices to outgoing types that
            // generate an invoice, which matches this description.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Tipo de Movimento", "Tipo de movimento padrão das vendas do cliente (ativos, de saída e que geram nota, como no cadastro).",
                "cust_moty_fkey", SqlDbType.Char, Criar_Tipo_Movimento, Ler_Tipo_Movimento, Vazio_Igual_Nulo: true);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Frete Padrão", "Modalidade de frete padrão do cliente. Use o botão Aplicar Vazio para deixar sem frete padrão.",
                "cust_frete_padrao", SqlDbType.VarChar,
                delegate { return Criar_Combo(delegate (ConexaoSqlClient objConexao, ComboBoxEdit objCombo) { Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_SPED_Tipo_Frete(objCombo, objConexao, false, "<NÃO DEFINIDO>"); }); }, Ler_Combo, Vazio_Igual_Nulo: true);

            // The column is TinyInt; the combo values are the numbers 1 to 10 followed by prolp_id
            // values, all filled in by Carregar_Listas_Preco.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Lista de Preço Padrão", "Lista de preço usada por padrão nas vendas ao cliente.",
                "cust_lista_padrao", SqlDbType.TinyInt, delegate { return Criar_Combo(Carregar_Listas_Preco); }, Ler_Combo);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Tipo de OS Padrão", "Tipo de ordem de serviço padrão do cliente. Use o botão Aplicar Vazio para deixar sem tipo padrão.",
                "cust_osti_fkey", SqlDbType.Char,
                delegate { return Criar_Combo(delegate (ConexaoSqlClient objConexao, ComboBoxEdit objCombo) { Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_Tipo_OS(objCombo, objConexao, false, "<NÃO DEFINIDO>"); }); }, Ler_Combo, Vazio_Igual_Nulo: true);

            // Both ABC fields reuse Carregar_ABC, which does not use the connection it is handed.
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Classificação ABC", "Classificação ABC do cliente.",
                "cust__abc", SqlDbType.Char, delegate { return Criar_Combo(delegate (ConexaoSqlClient objConexao, ComboBoxEdit objCombo) { Carregar_ABC(objCombo); }); }, Ler_Combo);

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Potencial ABC", "Potencial ABC do cliente.",
                "cust_potencial_abc", SqlDbType.Char, delegate { return Criar_Combo(delegate (ConexaoSqlClient objConexao, ComboBoxEdit objCombo) { Carregar_ABC(objCombo); }); }, Ler_Combo);

            // Uses the plain dictionary overload with SqlDbType.Bit and no editor factory or
            // reader.
            objAlteracao.CALTARIX_Adicionar_Dicionario("Exige Certificado", "Indica se o cliente exige certificado de qualidade.",
                "cust_exige_certificado", SqlDbType.Bit, "", Componentes.CALTARIXAlteracaoMassa.CALTARIXAlteracaoMassa.eEditorTipado.Nenhum, false, 0);
        }

        #region Controles do dicionário

        private static Control Criar_Vendedor()
        {
            Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit objFiltro = new Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
            Com_Conexao(delegate (ConexaoSqlClient objConexao) { objFiltro.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos); return true; });
            return objFiltro;
        }

        /// <summary>
        /// The cast expects the control built by Criar_Vendedor. It returns null when no seller is
        /// selected; otherwise it returns the seller ID paired with the text shown in the lookup.
        /// </summary>
        private static Dicionario Ler_Vendedor(Control objControle)
        {
            Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit objFiltro = (Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit)objControle;
            clsVendedor objVendedor = objFiltro.CALTARIX_Vendedor;
            return (objVendedor == null) ? null : new Dicionario(objVendedor.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
        }

        private static Control Criar_Condicao_Pagamento()
        {
            Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit objFiltro = new Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
            // Loads only the payment conditions for sales.
            Com_Conexao(delegate (ConexaoSqlClient objConexao) { objFiltro.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Vendas, false); return true; });
            return objFiltro;
        }

        private static Dicionario Ler_Condicao_Pagamento(Control objControle)
        {
            Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit objFiltro = (Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit)objControle;
            clsCondicao_Pagamento objCondicao = objFiltro.Condicao_Pagamento;
            return (objCondicao == null) ? null : new Dicionario(objCondicao.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
        }

        private static Control Criar_Tipo_Movimento()
        {
            Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit objFiltro = new Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
            objFiltro.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            objFiltro.CALTARIX_Filtros.Gera_Nota = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
            Com_Conexao(delegate (ConexaoSqlClient objConexao) { objFiltro.CALTARIX_Carregar(objConexao, false); return true; });
            return objFiltro;
        }

        private static Dicionario Ler_Tipo_Movimento(Control objControle)
        {
            Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit objFiltro = (Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit)objControle;
            clsTipo_Movimento objMovimento = objFiltro.CALTARIX_Tipo_Movimento;
            // Unlike the other readers, this one stores the movement type's Pkey rather than an
            // ID.
            return (objMovimento == null) ? null : new Dicionario(objMovimento.Pkey, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
        }

        private static Control Criar_Combo(Action<ConexaoSqlClient, ComboBoxEdit> carregar)
        {
            ComboBoxEdit objCombo = new ComboBoxEdit();
            // HideTextEditor makes the combo selection-only, so only loaded items can be chosen.
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            Com_Conexao(delegate (ConexaoSqlClient objConexao) { carregar(objConexao, objCombo); return true; });
            return objCombo;
        }

        private static Dicionario Ler_Combo(Control objControle)
        {
            // Converting the selected item to a Dicionario is delegated to the combo extension.
            return Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item((ComboBoxEdit)objControle);
        }

        private static void Carregar_Listas_Preco(ConexaoSqlClient objConexao, ComboBoxEdit objCombo)
        {
            // BeginUpdate and EndUpdate bracket the fill, so the combo refreshes once after all
            // items are added.
            objCombo.Properties.BeginUpdate();

            // The ten fixed lists come first, with value i and a label holding the two-digit
            // number, e.g. i = 7 gives "07".
            for (int i = 1; i <= 10; i++)
            {
                Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(objCombo, i.ToString(), string.Format(Idiomas.Mensagens_Telas.uscCad_Cliente_Vendas_Faturamento__Lista_Fixa, i.ToString("00")));
            }

            // Registered lists follow in prolp_id order; each item's value is prolp_id and its
            // label is built from the id, code and name.
            foreach (DataRow objLinha in objConexao.Carregar_DataSet("SELECT * FROM Produto_Lista_Preco ORDER BY prolp_id ASC").Tables[0].Rows)
            {
                Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(objCombo, objLinha["prolp_id"].ToString(),
                    string.Format(Idiomas.Mensagens_Telas.uscCad_Cliente_Vendas_Faturamento__Lista_Cadastrada, objLinha["prolp_id"], objLinha["prolp_codigo"], objLinha["prolp_nome"]));
            }

            objCombo.Properties.EndUpdate();
        }

        private static void Carregar_ABC(ComboBoxEdit objCombo)
        {
            objCombo.Properties.BeginUpdate();

            // Five letters, each used as both the stored value and the displayed text.
            foreach (string sABC in new string[] { "A", "B", "C", "D", "E" })
            {
                Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(objCombo, sABC, sABC);
            }

            objCombo.Properties.EndUpdate();
        }

        #endregion Controles do dicionário

        /// <summary>
        /// Runs the delegate on a new connection and returns its result. Any exception still
        /// reaches the caller, but the finally block closes the connection first if it is open.
        /// </summary>
        private static T Com_Conexao<T>(Func<ConexaoSqlClient, T> executar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                return executar(objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// Grava os campos na Customer e registra o histórico de cada cliente afetado
        private static void Aplicar(Form objForm_Pai, List<string> chaves, Componentes.CALTARIXAlteracaoMassa.CALTARIXAlteracaoMassa objAlteracao, string sFonte)
        {
            // The observation is built once from the chosen items and shared by every customer's
            // event; e.g. two items give "Alteração em massa: Região = X; Situação = Y".
            List<string> alteracoes = new List<string>();
            foreach (var objItem in objAlteracao.CALTARIX_Itens)
            {
                alteracoes.Add(objItem.Campo + " = " + objItem.DisplayValue);
            }
            string sObservacao = "Alteração em massa: " + string.Join("; ", alteracoes);

            // The batch window is sized to the key count, and each customer adds exactly one OK or
            // error entry.
            Util.Trabalho.Lote.Iniciar(objForm_Pai, chaves.Count, "Alterando clientes, aguarde...");
            ConexaoSqlClient objConexao = null;

            try
            {
                // One connection serves all customers; if creating it throws, the outer catch
                // reports a single error and no customer is processed.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (string sChave in chaves)
                {
                    try
                    {
                        // Each customer gets its own transaction, so a failure rolls back only
                        // that customer and the loop moves on to the next.
                        objConexao.Transacao_Begin();

                        // Estado "de" do log
                        DataSet ds_De = Carregar_Cliente_Log(objConexao, sChave);

                        // UPDATE dinâmico sobre a linha do cliente
                        SQLEdit objEdit = new SQLEdit();
                        // Single quotes in the key are doubled before it goes into the WHERE text,
                        // e.g. O'X becomes 'O''X'.
                        objEdit.Edit("Customer", "WHERE cust_pkey = '" + (sChave ?? string.Empty).Replace("'", "''") + "'", SQLEdit.eType.Edit);
                        // Apart from the chosen fields, each update stamps the server's GETDATE()
                        // and the logged-in user's ID.
                        objEdit.Fd("cust_upda_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.Data_Hora_SP_Oracle, 0, false);
                        objEdit.Fd("cust_cuse_fkey", Util.Logon.Usuario_Logado.ID, SQLEdit.eSQLEdit_DataType.Tipo_String, 0, false);

                        // The chosen fields are appended after the two stamp fields; only then is
                        // the SQL generated and run.
                        objAlteracao.CALTARIX_Preencher_SQLEdit(objEdit);
                        objEdit.CreateSQL();
                        objConexao.Executar_Sql(objEdit.SQL);

                        // Estado "para" do log
                        DataSet ds_Para = Carregar_Cliente_Log(objConexao, sChave);
                        // The before and after snapshots are both read on the same connection
                        // inside the transaction, so the after snapshot already includes this
                        // update.
                        clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
                        objParams.Fonte = sFonte;
                        objParams.Info_Observacoes = sObservacao;
                        // Documento receives the key without its first two characters, e.g.
                        // "01123" gives "123"; the progress messages show the same trimmed form.
                        objParams.Documento = sChave.Substring(2);
                        objParams.Info_Chave = sChave;
                        // The event is written through the same connection before the commit.
                        clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Cliente_Alterado, objParams, null, ds_De, ds_Para);

                        objConexao.Transacao_Commit(false);

                        Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.OK, "Cliente " + sChave.Substring(2) + " alterado", true);
                    }
                    catch (Exception ex)
                    {
                        // Rollback runs only while a transaction is still open; the error entry
                        // carries the exception message, and the loop continues.
                        if (objConexao.Em_Transacao)
                            objConexao.Transacao_Rollback();

                        Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.Erro, "Cliente " + sChave.Substring(2) + ": " + ex.Message, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the per-customer try, such as creating the
                // connection.
                Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.Erro, ex.Message, true);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // The completion call comes after the finally block, so the batch window is closed
            // whether or not errors occurred.
            Util.Trabalho.Lote.Descansar("Alteração em massa concluída");
        }

        /// <summary>
        /// Loads the customer row through sp_clsCliente_Carregar_ID with the key as a Char
        /// parameter; the returned DataSet is the log snapshot passed to Registrar_Evento.
        /// </summary>
        private static DataSet Carregar_Cliente_Log(ConexaoSqlClient objConexao, string chave)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCliente_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, chave);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            return objSP.Retorno_DataSet;
        }
    }
}
