/*
 * Drives the general tab of a sales budget. The constructor builds the designer controls and fills
 * the lookups and combos from the database through Inicializar_Componentes. It then wires events
 * so that changing the branch reloads series and movement types, changing the client refreshes
 * observations and vendors, and toggling the foreign-currency box shows or hides the export
 * fields. Novo prepares a blank budget, while Carregar copies an existing budget header into the
 * controls, with myCarregando raised around that copy. Each database step opens its own connection
 * and closes it if it is still open.
 */
using System;
using System.Data;
using CALTARIX.Extensions;
using DevExpress.XtraEditors.DXErrorProvider;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variáveis

        /// <summary>
        /// Budget currently shown, set by Novo or Carregar; _Carregar reads its Cabecalho and
        /// Cotacao directly, so it must be assigned before that runs.
        /// </summary>
        private BriveVan.Negocios.Vendas.Orcamento.Orcamento myOrcamento;

        /// <summary>
        /// True while _Carregar is copying a budget into the controls; Carregar_Cliente checks it
        /// to skip its database query and leave the loaded values in place.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Fixed at construction: true registers the required fields for validation, false locks
        /// every editor kind instead.
        /// </summary>
        private bool myEditavel = false;

        #endregion

        #region Construtores
        /// <summary>
        /// bEditavel chooses between an editable form with validation and a read-only view; the
        /// order of the three steps below matters.
        /// </summary>
        public uscOrcamento_Geral(bool bEditavel)
        {
            myEditavel = bEditavel;
            // Must run first, because every control used below is created here.
            InitializeComponent();

            // Runs before the event handlers are attached, so setting the branch during
            // initialization does not reach the branch handler; that is why
            // Inicializar_Componentes calls Carregar_Serie and Carregar_Tipo_Movimento itself.
            Inicializar_Componentes();

            //----------------------------------------------------------------------- FILIAL
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                //Carregar as séries
                Carregar_Serie();

                //Carregar os tipos do movimento
                Carregar_Tipo_Movimento();
            };

            //----------------------------------------------------------------------- CLIENTE
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => Carregar_Cliente();
            // Unloading the client runs the same method, which takes its null branch and clears
            // the dependent fields.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) => Carregar_Cliente();
            // The new-client button calls the navigation helper without an ID, unlike the detail
            // button below, which passes the selected client's ID.
            simpleButton_Cliente_Novo.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(); };
            // The detail button starts disabled and is enabled only while a client is selected, so
            // CALTARIX_Cliente is expected to be non-null when this runs.
            simpleButton_Cliente_Detalhar.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID); };

            //----------------------------------------------------------------------- EXPORTAÇÃO
            checkEdit_Exportacao.CheckedChanged += (s, e) => Ajustar_Exportacao();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Fills every lookup and combo over one shared connection, then sets numeric formats and
        /// either validation or locking according to myEditavel. An exception in the database part
        /// goes to the error component and is not rethrown, so formats, validation or locking are
        /// still applied afterwards.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Objetos
            CALTARIX.ConexaoSqlClient cn = null;
            try
            {
                cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                //----------------------------------------------------- FILIAL
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(cn);
                // Preselects the logged-in user's current branch; the series and movement types
                // for it are loaded explicitly at the end of this block.
                caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

                //----------------------------------------------------- DATA
                dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                // Uses the server date rather than the local clock; null input was disallowed just
                // above, so the user cannot clear the field.
                dateEdit_Emissao.DateTime = cn.Pegar_Data_Servidor();

                //Bloquear a data de emissão conforme parâmetro
                if (BriveVan.Objetos.clsParametro.Pegar(cn, "SELO_SEBU_BLOCK_EMISSAO", "").Valor == "1")
                    dateEdit_Emissao.Enabled = false;

                //----------------------------------------------------- VENDEDOR
                //Principal
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Permitir_Opcao_Todos = false;
                // The four vendor lookups are filled the same way with the Vendedores load type,
                // but only the first is registered as required later on.
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Carregar(cn, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Vendedores);

                //Outros
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Carregar(cn, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Vendedores);

                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Carregar(cn, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Vendedores);

                caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Carregar(cn, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Vendedores);

                //----------------------------------------------------- CRM
                comboBoxEdit_Tipo.CALTARIX_Carregar_Tipo_Pedido_Venda(cn, true, "<NÃO DEFINIDO>");
                comboBoxEdit_Canal.CALTARIX_Carregar_Canal_de_Captacao(cn, true, "<NÃO DEFINIDO>");
                comboBoxEdit_Previsao.CALTARIX_Carregar_CRM_Previsao_Fechamento_Prazo(cn, true, "<NÃO DEFINIDO>");
                // The CRM combos pass true with the "<NÃO DEFINIDO>" caption, while the currency
                // combo below passes false; _Carregar falls back to index 0 on these four combos
                // when the budget has no ID.
                comboBoxEdit_Probabilidade.CALTARIX_Carregar_CRM_Previsao_Fechamento_Probabilidade(cn, true, "<NÃO DEFINIDO>");

                //----------------------------------------------------- EXPORTAÇÃO
                comboBoxEdit_Moeda.CALTARIX_Carregar_Moeda(cn, false, "<NÃO DEFINIDO>", BriveVan.Objetos.clsMoeda.eCarregarTodosOpt.Todos);
                // Starts read-only. Ajustar_Exportacao then sets ReadOnly from the check box,
                // which is unchecked at this point, and hides the export fields.
                comboBoxEdit_Moeda.ReadOnly = true;
                Ajustar_Exportacao();

                //----------------------------------------------------- Série
                Carregar_Serie();

                //----------------------------------------------------- Tipo do Movimento
                Carregar_Tipo_Movimento();
            }
            catch (Exception ex)
            {
                // Errors are passed to the error component along with this control and are not
                // rethrown, so the constructor still finishes.
                new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                //Finalizar
                if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
                    cn.Fechar();
            }

            //Tipo do movimento
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            //Desbloqueios
            simpleButton_Cliente_Detalhar.Enabled = false;

            //TextEdits
            textEdit_EX_Cotacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.0000");
            // Money fields share a two-decimal pattern: with invariant separators, 1234567.891
            // reads 1,234,567.89. The exchange rate above keeps four decimals, so 5.1 reads
            // 5.1000.
            textEdit_EX_DA.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_EX_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_EX_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_BC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_ST_BC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_ICMS_ST_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_IPI_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_DA.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Produtos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Servicos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Total_Geral.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            //Validações
            if (myEditavel)
            {
                // Each required control is registered with the caption text of its layout item.
                caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao, layoutControlItem_Emissao.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Filial.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, layoutControlItem_Cliente.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Tipo_Movimento.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Serie, layoutControlItem_Serie.Text);
                // Only the first vendor is registered; vendors 2 to 4 are not checked.
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Vendedor_01.Text);

                //Executar Validação
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                //Bloquear controles
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                // Together with the TextEdit call above, this locks each kind of editor in turn:
                // buttons, combos, lookups, check boxes, radio groups and the persistence control
                // holding the client.
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
                this.CALTARIX_Bloquear_Controles_RadioGroup(true);
                this.CALTARIX_Bloquear_Controles_Persistencia(true);
            }
        }
        /// <summary>
        /// Prepares a new budget. It stores the budget, clears the number and stamps the server
        /// date. It does not touch myCarregando or the other fields.
        /// </summary>
        public void Novo(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            //Instanciar
            myOrcamento = orcamento;

            //Objetos
            CALTARIX.ConexaoSqlClient cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            //Controles
            textEdit_Codigo.Text = string.Empty;
            // The number becomes editable only when parameter ALVANIX_ALLOW_DOC_EDIT equals "1";
            // any other value keeps it read-only.
            textEdit_Codigo.ReadOnly = !(BriveVan.Objetos.clsParametro.Pegar(cn, "ALVANIX_ALLOW_DOC_EDIT", "").Valor == "1");

            dateEdit_Emissao.DateTime = cn.Pegar_Data_Servidor();

            //Fechar
            cn.Fechar();
        }

        /// <summary>
        /// Returns null on success and the caught exception on failure instead of throwing, so
        /// callers must check the result.
        /// </summary>
        public Exception Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            try
            {
                //Instanciar
                myOrcamento = orcamento;

                //Indicar que está carregando
                myCarregando = true;

                //Carregar no controle
                _Carregar();

                //Indicar que carregou
                myCarregando = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        /// <summary>
        /// Copies the header of myOrcamento into every control. It raises myCarregando itself as
        /// well, so the client handler stays quiet even when called directly.
        /// </summary>
        private void _Carregar()
        {
            //Indicar que está carregando
            myCarregando = true;

            //Objeto
            BriveVan.Negocios.Vendas.Orcamento.Orcamento_Cabecalho orcamentoCabe = myOrcamento.Cabecalho;

            //Dados do Pedido
            textEdit_Codigo.Text = orcamentoCabe.Orcamento.Numero;
            // A loaded budget keeps its number, so the code field is locked regardless of
            // ALVANIX_ALLOW_DOC_EDIT.
            textEdit_Codigo.ReadOnly = true;
            // The branch is set before the movement type and series, so that if its change handler
            // fires, the lists it reloads already belong to this branch when the saved values are
            // selected.
            caltarixFiltro_Filial_searchLookUpEdit.Filial = orcamentoCabe.Orcamento.Filial;
            dateEdit_Emissao.DateTime = orcamentoCabe.Orcamento.Data_Emissao;

            //Tipo do Movimento
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = orcamentoCabe.Orcamento.Tipo_Movimento;

            //Série
            comboBoxEdit_Serie.CALTARIX_Posicionar_Item(orcamentoCabe.Orcamento.Serie_Fiscal_ID, -1);

            //Cliente
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = orcamentoCabe.Orcamento.Cliente;
            // Observations and vendors are taken from the saved budget. With myCarregando set,
            // Carregar_Cliente skips its query and does not replace them with the client's
            // registered values.
            memoEdit_Observacoes.Text = orcamentoCabe.Orcamento.Cliente.Observacoes_Gerais;

            //Vendedores
            caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Vendedor = orcamentoCabe.Orcamento.Vendedor_1;
            caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Vendedor = orcamentoCabe.Orcamento.Vendedor_2;
            caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Vendedor = orcamentoCabe.Orcamento.Vendedor_3;
            caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Vendedor = orcamentoCabe.Orcamento.Vendedor_4;

            //CRM
            memoEdit_Contato.Text = orcamentoCabe.Orcamento.Contato_Cliente;
            // A blank ID selects the first item instead of leaving the combo empty; the same rule
            // repeats for channel, forecast and probability.
            if (!orcamentoCabe.Orcamento.Tipo_Pedido_Venda_ID.IsNullOrWhiteSpace())
                comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(orcamentoCabe.Orcamento.Tipo_Pedido_Venda_ID, -1);
            else
                comboBoxEdit_Tipo.SelectedIndex = 0;

            if (!orcamentoCabe.Orcamento.CRM_Canal_Relacionamento_ID.IsNullOrWhiteSpace())
                comboBoxEdit_Canal.CALTARIX_Posicionar_Item(orcamentoCabe.Orcamento.CRM_Canal_Relacionamento_ID, -1);
            else
                comboBoxEdit_Canal.SelectedIndex = 0;

            if (!orcamentoCabe.Orcamento.CRM_Previsao_Fechamento_Prazo_ID.IsNullOrWhiteSpace())
                comboBoxEdit_Previsao.CALTARIX_Posicionar_Item(orcamentoCabe.Orcamento.CRM_Previsao_Fechamento_Prazo_ID, -1);
            else
                comboBoxEdit_Previsao.SelectedIndex = 0;

            if (!orcamentoCabe.Orcamento.CRM_Previsao_Fechamento_Probabilidade_ID.IsNullOrWhiteSpace())
                comboBoxEdit_Probabilidade.CALTARIX_Posicionar_Item(orcamentoCabe.Orcamento.CRM_Previsao_Fechamento_Probabilidade_ID, -1);
            else
                comboBoxEdit_Probabilidade.SelectedIndex = 0;

            //Exportação
            if (!orcamentoCabe.Orcamento.Moeda_Estrangeira_ID.IsNullOrWhiteSpace())
            {
                // Any non-blank foreign currency ID marks the budget as foreign-currency. Changing
                // Checked runs Ajustar_Exportacao, which shows the export fields and makes the
                // currency combo editable.
                checkEdit_Exportacao.Checked = true;
                comboBoxEdit_Moeda.CALTARIX_Posicionar_Item(orcamentoCabe.Orcamento.Moeda_Estrangeira_ID, -1);
                // The exchange rate comes from the budget object itself, while freight, insurance
                // and accessory expenses in foreign currency come from its header.
                textEdit_EX_Cotacao.EditValue = myOrcamento.Cotacao;
                textEdit_EX_Frete.EditValue = orcamentoCabe.Orcamento.Frete_Valor_Moeda_Estrangeira;
                textEdit_EX_Seguro.EditValue = orcamentoCabe.Orcamento.Seguro_Valor_Moeda_Estrangeira;
                textEdit_EX_DA.EditValue = orcamentoCabe.Orcamento.Despesa_Acessoria_Valor_Moeda_Estrangeira;
            }
            else
            {
                checkEdit_Exportacao.Checked = false;
                // Without a currency, the combo is emptied and all four export values are zeroed,
                // so no figures from a budget shown earlier remain.
                comboBoxEdit_Moeda.SelectedIndex = -1;
                textEdit_EX_Cotacao.EditValue = decimal.Zero;
                textEdit_EX_Frete.EditValue = decimal.Zero;
                textEdit_EX_Seguro.EditValue = decimal.Zero;
                textEdit_EX_DA.EditValue = decimal.Zero;
            }

            //Alteração
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = new BriveVan.Objetos.clsSessao(orcamentoCabe.Orcamento.Usuario_Ultima_Alteracao);

            //Executar a validação
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            //Indicar que carregou
            myCarregando = false;
        }
        /// <summary>
        /// Rebuilds the series list for the selected branch; with no branch, it empties the list
        /// and clears the value. Items are cleared before reloading, so entries from a previous
        /// branch do not mix with the new ones.
        /// </summary>
        private void Carregar_Serie()
        {
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                comboBoxEdit_Serie.Properties.Items.Clear();
                comboBoxEdit_Serie.EditValue = null;
            }
            else
            {
                //Objetos
                CALTARIX.ConexaoSqlClient cn = null;
                try
                {
                    //Conexão
                    cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    //Carregar as séries
                    comboBoxEdit_Serie.Properties.Items.Clear();
                    comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(cn, caltarixFiltro_Filial_searchLookUpEdit.Filial, false, "<NÃO DEFINIDO>");
                }
                catch (Exception ex)
                {
                    new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
                }
                finally
                {
                    //Finalizar
                    if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
                        cn.Fechar();
                }
            }
        }
        /// <summary>
        /// Reloads movement types limited to outgoing ones of the selected branch; with no branch,
        /// the lookup is cleared instead.
        /// </summary>
        private void Carregar_Tipo_Movimento()
        {
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Limpar();
            else
            {
                //Objetos
                CALTARIX.ConexaoSqlClient cn = null;
                try
                {
                    //Conexão
                    cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    //Tipo do Movimento
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saída;
                    // Both filters are assigned before the load call, so it runs with this branch
                    // and the outgoing type.
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(cn, false);
                }
                catch (Exception ex)
                {
                    new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
                }
                finally
                {
                    //Finalizar
                    if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
                        cn.Fechar();
                }
            }
        }
        /// <summary>
        /// Syncs the client-dependent fields. With no client, the detail button is disabled and the
        /// observations and all four vendors are cleared. With a client, the button is enabled and,
        /// outside a load, the client record is read again to fill the observations and vendors.
        /// </summary>
        private void Carregar_Cliente()
        {
            if (caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null)
            {
                simpleButton_Cliente_Detalhar.Enabled = false;
                memoEdit_Observacoes.Text = string.Empty;

                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Limpar();
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Limpar();
                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Limpar();
                caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Limpar();
            }
            else
            {
                simpleButton_Cliente_Detalhar.Enabled = true;

                if (!myCarregando)
                {
                    //1===================================== Carregar o registro da persistência
                    CALTARIX.ConexaoSqlClient cn = null;
                    try
                    {
                        //Abrir
                        cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                        //Consultar
                        BriveVan.Objetos.clsCliente cliente = new BriveVan.Objetos.clsCliente(Util.Sessao.Sessao_Atual, cn);
                        cliente.ID = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID;
                        // If the record does not load, the observations and vendors keep whatever
                        // they held before.
                        if (cliente.Carregar())
                        {
                            //Observações cadastrais
                            memoEdit_Observacoes.Text = cliente.Observacoes_Gerais;

                            //Passar os vendedores
                            caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Vendedor = cliente.Vendedor_1;
                            caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Vendedor = cliente.Vendedor_2;
                            caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Vendedor = cliente.Vendedor_3;
                            caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Vendedor = cliente.Vendedor_4;
                        }
                    }
                    catch (Exception ex)
                    {
                        new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
                    }
                    finally
                    {
                        //Finalizar
                        if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
                            cn.Fechar();
                    }
                }
            }
        }
        /// <summary>
        /// Shows the four export labels and fields only while the box is checked, and makes the
        /// currency combo editable only then. Checking adds the currency combo to validation.
        /// Unchecking clears its selection and removes it. Validation is rerun in both cases.
        /// </summary>
        private void Ajustar_Exportacao()
        {
            labelControl_EX_Cotacao.Visible = checkEdit_Exportacao.Checked;
            labelControl_EX_DA.Visible = checkEdit_Exportacao.Checked;
            labelControl_EX_Frete.Visible = checkEdit_Exportacao.Checked;
            labelControl_EX_Seguro.Visible = checkEdit_Exportacao.Checked;

            textEdit_EX_Cotacao.Visible = checkEdit_Exportacao.Checked;
            textEdit_EX_DA.Visible = checkEdit_Exportacao.Checked;
            textEdit_EX_Frete.Visible = checkEdit_Exportacao.Checked;
            textEdit_EX_Seguro.Visible = checkEdit_Exportacao.Checked;

            comboBoxEdit_Moeda.ReadOnly = !checkEdit_Exportacao.Checked;

            if (checkEdit_Exportacao.Checked)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Moeda, labelControl_EX_Cotacao.Text);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                // The selection is cleared before the combo leaves validation, so an unchecked
                // budget holds no currency.
                comboBoxEdit_Moeda.SelectedIndex = -1;
                caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_Moeda);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
        }
        #endregion
    }
}
