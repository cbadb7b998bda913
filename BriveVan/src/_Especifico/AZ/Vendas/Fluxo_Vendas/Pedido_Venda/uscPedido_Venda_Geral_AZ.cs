/*
 * Shows and edits the header of a sales order (branch, customer, sellers, type, channel, currency,
 * export fields, taxes and totals), without the item grid. The constructor stores editability,
 * lets the designer build the controls and runs Inicializar_Componentes. That method loads the
 * lookups over one database connection, then either registers required-field validation or locks
 * every editor. Only after that does the constructor attach the branch, customer, shortcut-button
 * and export-checkbox handlers, and it calls Ligar_Edicao only when editable. Order changes shown
 * here go through Aplicar with a delegate, and myCarregando keeps the export handler from editing
 * the order during loads.
 */
#region Imports
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Vendas.Pedidos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using AZVen = BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda;
#endregion

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda
{
    /// <summary>
    /// Dados gerais do Pedido de Venda: cabeçalho do documento
    /// (filtros, comboboxes, memos, encargos e totais), sem o grid de itens.
    /// </summary>
    public partial class uscPedido_Venda_Geral_AZ : XtraUserControl
    {
        /// <summary>Pedido corrente.</summary>
        private BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda myPedido;

        /// <summary>Guarda contra execução de handlers ao carregar campos via código (SetValue etc.).</summary>
        private bool myCarregando = false;

        /// <summary>Quando false, todos os campos ficam bloqueados.</summary>
        private bool myEditavel = false;

        private string myContatos_Cliente_ID;

        private System.ComponentModel.IContainer components;

		public event EventHandler CALTARIX_Itens_Recalculados;

		/// <summary>
		/// bEditavel is stored before Inicializar_Componentes runs because that method reads
		/// myEditavel to choose between validation and locking.
		/// </summary>
		public uscPedido_Venda_Geral_AZ(bool bEditavel)
        {
            myEditavel = bEditavel;

            InitializeComponent();

            Inicializar_Componentes();

            // Filial dispara carregar da série/tipo e troca da filial.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Reloads the series and movement-type lists and then calls Trocar_Filial whenever
                // the branch changes. This handler is attached after Inicializar_Componentes, so
                // the Filial default set there does not trigger it.
                Carregar_Serie();
                Carregar_Tipo_Movimento();
                Trocar_Filial();
            };

			// Cliente: ao carregar, puxa os dados.
			caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                // Runs every time the customer persistence control raises CALTARIX_Carregou, so
                // choosing another customer reloads its data.
                Carregar_Cliente();
            };

            // The customer stays loaded only in editable mode, and the customer search is narrowed
            // by a WHERE complement built for the Pedido document kind.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Manter_Carregado = myEditavel;
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Complemento_WHERE_Busca = BriveVan.Negocios.Vendas.Venda_Documento<BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Item>.Busca_Cliente_Complemento_WHERE(BriveVan.Negocios.Vendas.Restricao_Vendedor.eDocumento.Pedido);

            // Atalhos Cliente
            simpleButton_Cliente_Novo.Click += (s, e) =>
            {
                Util.Navegacao_Rapida.Abrir_Cadastro_Cliente();
            };
            simpleButton_Cliente_Detalhar.Click += (s, e) =>
            {
                // Opens the record of the currently loaded customer. Afterwards, if the control is
                // editable and an order is bound, it pulls the possibly edited customer back into
                // the order through Aplicar, passing false rather than the true used by the export
                // handler.
                Util.Navegacao_Rapida.Abrir_Cadastro_Cliente_Do_Documento(
                    caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);

                if (myEditavel && myPedido != null)
                {
                    Aplicar(() => myPedido.Recarregar_Cliente(), false);
                }
            };
			simpleButton_Central.Click += ( s, e ) =>
			{
				Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente( caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true, true );
			};
			simpleButton_Limite.Click += ( s, e ) =>
			{
				Util.Navegacao_Rapida.Abrir_Controle_Credito( caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true );
			};

			checkEdit_Exportacao.CheckedChanged += ( s, e ) =>
			{
				// Runs on every change, including changes made while loading, so the
				// export-dependent layout always follows the checkbox.
				Ajustar_Exportacao();

				// Clears the currency (empty code, zero value) only when the user unchecks export
				// outside a load, the control is editable, an order is bound and it has a currency
				// linked. Checking the box never sets a currency here.
				if (!myCarregando && myEditavel && !checkEdit_Exportacao.Checked && myPedido != null && myPedido.Moeda_Ligada)
				{
					Aplicar( () => myPedido.Definir_Moeda( string.Empty, 0m ), true );
				}
			};

            // Ligar_Edicao runs last, after every handler above is attached, and only for editable
            // instances.
            if (myEditavel)
            {
                Ligar_Edicao();
            }
        }

        private void Inicializar_Componentes()
        {
            // Declared outside the try block so the finally block can close the connection even
            // when loading fails midway.
            ConexaoSqlClient myCx = null;
            try
            {
                myCx = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Carrega filtros (filial, vendedores, funcionário administrador) e aplica
                // defaults visuais (filial do logon, data do servidor).
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(myCx);
                // The branch defaults to the logon's current branch once the lookup list has been
                // loaded.
                caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

                // The emission date cannot be left empty and starts at the database server's date,
                // not the local clock.
                dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                dateEdit_Emissao.DateTime = myCx.Pegar_Data_Servidor();

                // Only the value "1" locks the emission date and removes it from the tab order.
                // Any other value leaves it editable.
                if (BriveVan.Objetos.clsParametro.Pegar(myCx, "SELO_SEBU_BLOCK_EMISSAO", "").Valor == "1")
                {
                    dateEdit_Emissao.Properties.ReadOnly = true;
                    dateEdit_Emissao.TabStop = false;
                }

                // All four seller lookups (three sellers plus the issuer) list only active sellers
                // and offer no "all" option.
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Carregar(myCx, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Carregar(myCx, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Carregar(myCx, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

                caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Carregar(myCx, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

                caltarixFiltro_Funcionario_Administrador.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Funcionario_Administrador.CALTARIX_Carregar_Ativos(myCx);

                // The type and channel combos get a "<NÃO DEFINIDO>" entry, so "not set" is a
                // selectable value.
                comboBoxEdit_Tipo.CALTARIX_Carregar_Tipo_Pedido_Venda(myCx, true, "<NÃO DEFINIDO>");
                comboBoxEdit_Canal.CALTARIX_Carregar_Canal_de_Captacao(myCx, true, "<NÃO DEFINIDO>");

                comboBoxEdit_Moeda.CALTARIX_Carregar_Moeda(myCx, false, "<NÃO DEFINIDO>", BriveVan.Objetos.clsMoeda.eCarregarTodosOpt.Todos, true);
                // The currency is read-only here, so it can change only through code such as the
                // export handler's Definir_Moeda call.
                comboBoxEdit_Moeda.Properties.ReadOnly = true;

				// Called directly because the CheckedChanged handler that normally runs it is
				// attached only after this method returns.
				Ajustar_Exportacao();

				// Loads the series and movement types for the default branch, since the
				// branch-change handler is not attached yet.
				Carregar_Serie();
                Carregar_Tipo_Movimento();
            }
            catch (Exception myErro)
            {
                // On failure the error is reported, and setup continues after the try block, so
                // the control is still built with whatever lookups did load.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(myErro, null);
            }
            finally
            {
                // The connection is closed only if it is open, so a failure in the constructor
                // call or before opening does not cause a second error here.
                if (myCx != null && myCx.Estado_Conexao == ConnectionState.Open)
                {
                    myCx.Fechar();
                }
            }

            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;


            // The customer shortcut buttons start disabled because they all read
            // CALTARIX_Cliente.ID, which needs a loaded customer.
            simpleButton_Cliente_Detalhar.Enabled = false;
            simpleButton_Central.Enabled = false;
            simpleButton_Limite.Enabled = false;

	        // The exchange rate is shown with four decimals, for example 5.1234. Every money field
	        // below uses two decimals with thousands separators.
	        textEdit_EX_Cotacao.CALTARIX_Ajustar_Campo_Numerico( true, "#,##0.0000");
            textEdit_EX_DA.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_EX_Frete.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_EX_Seguro.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_ICMS_BC.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_ICMS_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_ICMS_ST_BC.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_ICMS_ST_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_IPI_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_DA.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_Seguro.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_Total_Produtos.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_Total_Servicos.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_Total_Geral.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");

            textEdit_IBS_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_CBS_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_DIFAL_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_ISS_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_ISS_Retido_Valor.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");
            textEdit_Total_Moeda.CALTARIX_Ajustar_Campo_Numerico( true, "#,###,###,##0.00");

            // Totals are display fields, so Tab skips them, as it does the source-quote field.
            foreach (var myCampo in Campos_Totais())
            {
                myCampo.TabStop = false;
            }
            textEdit_Orcamento_Origem.TabStop = false;

            textEdit_DIFAL_Valor.ToolTip = "Diferencial de alíquota do ICMS (ICMS e FCP da partilha) na venda a não contribuinte de outra UF. Não integra o total.";
            textEdit_IBS_Valor.ToolTip = "IBS da reforma tributária. Em 2026 não integra o total.";
            textEdit_CBS_Valor.ToolTip = "CBS da reforma tributária. Em 2026 não integra o total.";
            textEdit_ICMS_ST_Valor.ToolTip = "ICMS-ST com o FCP-ST somado.";
            textEdit_ISS_Retido_Valor.ToolTip = "ISSQN retido pelo cliente. Sai do valor das duplicatas.";
            dateEdit_Faturamento_Programado.ToolTip = "Data a partir da qual o pedido pode ser faturado. Vazio fatura quando estiver liberado.";

            simpleButton_Resumo_Tributos.Click += (s, e) => Abrir_Resumo_Tributos();

            // In editable mode, six controls are registered as required (emission, branch,
            // customer, movement type, series and first seller), labelled with their layout
            // captions, and validation is run once with false. Observations stay read-only even
            // then.
            if (myEditavel)
            {
                // Validação dos campos obrigatórios.
                caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao, layoutControlItem_Emissao.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Filial.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, layoutControlItem_Cliente.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Tipo_Movimento.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Serie, layoutControlItem_Serie.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Vendedor_01.Text);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);

                memoEdit_Observacoes.ReadOnly = true;
                memoEdit_Observacoes.TabStop = false;
            }
            else
            {
                // In read-only mode, every editor kind is locked, including persistence controls
                // and buttons.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_TextEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_MemoEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_DateEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SimpleButton(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_ComboBoxEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SearchLookUpEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_CheckEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_RadioGroup(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_Persistencia(this, true);

                // Detalhamento tributário continua utilizável.
                simpleButton_Resumo_Tributos.Enabled = true;
            }
        }
    }
}
