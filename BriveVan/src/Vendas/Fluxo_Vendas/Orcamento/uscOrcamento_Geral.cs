/*
 * Builds the general tab for an Orcamento document. It holds header fields (filial, series,
 * movement type, emission date, client, four sellers and the CRM combos), the export and currency
 * fields, and formatted fields for the tax and total values. The constructor first stores the
 * editability flag and creates the designer controls. It then loads every lookup over one SQL
 * connection and only after that attaches the event handlers. In editable mode the required fields
 * are registered with caltarixValidacao; in read-only mode every input is locked except the
 * tax-summary button. Handlers that change the document pass their change through Aplicar, and
 * only when myOrcamento is set.
 */
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.IO;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The flag is stored before InitializeComponent and Inicializar_Componentes because
        /// Inicializar_Componentes branches on myEditavel to choose between setting up validation
        /// and locking every control.
        /// </summary>
        public uscOrcamento_Geral(Boolean bEditavel)
        {
            this.myEditavel = bEditavel;
            InitializeComponent();
            Inicializar_Componentes();

            // This handler is attached after Inicializar_Componentes has already set Filial, so
            // that first assignment does not run it; that is why Inicializar_Componentes calls
            // Carregar_Serie and Carregar_Tipo_Movimento itself. On later changes both lists are
            // reloaded before Trocar_Filial runs.
            this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                Carregar_Serie();
                Carregar_Tipo_Movimento();

                Trocar_Filial();
            };

            // Carregar_Cliente runs each time the persistence control raises CALTARIX_Carregou, so
            // the form reacts to every client the user picks or loads.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => { Carregar_Cliente(); };
            // Keeping the client loaded follows editability: true when the tab can be edited,
            // false when it is read-only.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Manter_Carregado = myEditavel;
            // The client search gets an extra WHERE clause built for the Orcamento document kind,
            // so the search is narrowed by the same seller restriction that applies to quotes.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Complemento_WHERE_Busca = BriveVan.Negocios.Vendas.Venda_Documento<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>.Busca_Cliente_Complemento_WHERE(Restricao_Vendedor.eDocumento.Orcamento);

            this.simpleButton_Cliente_Novo.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(); };
            // The client record opens first. Afterwards, only in editable mode and only with a
            // document loaded, the document reloads its client data, so edits made in that record
            // reach the quote. In read-only mode, or before a document exists, only the record is
            // opened.
            this.simpleButton_Cliente_Detalhar.Click += (s, e) =>
            {
                Util.Navegacao_Rapida.Abrir_Cadastro_Cliente_Do_Documento(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);

                if (myEditavel && this.myOrcamento != null)
                {
                    this.Aplicar(() =>
                    {
                        // Recarregar_Cliente receives null and its result is returned to Aplicar;
                        // the second argument passed to Aplicar is false here, unlike in the
                        // currency handler.
                        return (this.myOrcamento.Recarregar_Cliente(null));
                    }, false);
                }
            };

            // Both buttons pass the ID of the client currently held by the persistence control.
            // They start disabled in Inicializar_Componentes.
            this.simpleButton_Central.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true, true); };
            this.simpleButton_Limite.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Controle_Credito(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true); };

            // Ajustar_Exportacao runs on every toggle, in either direction. The document is
            // changed only when the flag is switched off.
            this.checkEdit_Exportacao.CheckedChanged += (s, e) =>
            {
                this.Ajustar_Exportacao();

                // Desligou o flag estando a operação em outra moeda: limpa a moeda do documento.
                if (!this.myCarregando && this.myEditavel && !checkEdit_Exportacao.Checked && this.myOrcamento != null && this.myOrcamento.Moeda_Ligada)
                {
                    // The currency code is passed as an empty string with a zero value and null,
                    // and Aplicar receives true as its second argument.
                    this.Aplicar(() => this.myOrcamento.Definir_Moeda(string.Empty, 0, null), true);
                }
            };

            // Ligar_Edicao runs only in editable mode and after all the handlers above are
            // attached.
            if (myEditavel)
            {
                Ligar_Edicao();
            }
        }

        /// <summary>
        /// The document shown on this tab. The handlers test it for null before calling
        /// Recarregar_Cliente or Definir_Moeda, so a null value simply skips those updates.
        /// </summary>
        BriveVan.Negocios.Vendas.Orcamento.Orcamento myOrcamento;
        /// <summary>
        /// myCarregando is read by the export-flag handler to ignore changes while it is true.
        /// myEditavel is fixed by the constructor argument and decides how the tab is set up.
        /// </summary>
        Boolean myCarregando, myEditavel;

        /// <summary>
        /// Designer controls follow. The LayoutControl groups and items position the editors, and
        /// their captions are reused as field names when registering validation.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cliente_Detalhar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cliente_Novo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Central;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_01;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_01;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_04;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_03;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_02;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Contato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Canal;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Receives the required header controls in editable mode; nothing is registered with it
        /// when the tab is read-only.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Probabilidade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Previsao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Criacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exportacao;
        private DevExpress.XtraEditors.LabelControl labelControl_EX_Frete;
        private DevExpress.XtraEditors.LabelControl labelControl_EX_DA;
        private DevExpress.XtraEditors.LabelControl labelControl_EX_Cotacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Moeda;
        private DevExpress.XtraEditors.TextEdit textEdit_EX_DA;
        private DevExpress.XtraEditors.TextEdit textEdit_EX_Cotacao;
        private DevExpress.XtraEditors.TextEdit textEdit_EX_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_ST_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_ST_BC;
        private DevExpress.XtraEditors.TextEdit textEdit_DA;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Seguro;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_BC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Geral;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Produtos;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Servicos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl labelControl_EX_Seguro;
        private DevExpress.XtraEditors.TextEdit textEdit_EX_Seguro;
        private DevExpress.XtraEditors.TextEdit textEdit_DIFAL_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.TextEdit textEdit_ISS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.TextEdit textEdit_ISS_Retido_Valor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.TextEdit textEdit_IBS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraEditors.TextEdit textEdit_CBS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Resumo_Tributos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Moeda;
        private DevExpress.XtraEditors.LabelControl labelControl_Total_Moeda;

        /// <summary>
        /// Opens one connection for all lookups and closes it in the finally block. Any exception
        /// is passed to Util.Erros after Descansar. The remaining lookups in the try are then
        /// skipped, but the formatting, tooltips and validation or locking below still run.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient myCon = null;

            try
            {
                myCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(myCon);
                // The filial is preset to the logged-in filial. The option-all flag is switched
                // off first, so the list offers only real filials.
                this.caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

                // Null input is turned off and the date is taken from the server, not the local
                // clock, so a new quote always starts with a server date.
                this.dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                this.dateEdit_Emissao.DateTime = myCon.Pegar_Data_Servidor();

                // Only the parameter value "1" locks the emission date. Any other value, including
                // the default empty string when the parameter is missing, leaves it editable.
                // TabStop is cleared as well, so tabbing skips the locked field.
                if (BriveVan.Objetos.clsParametro.Pegar(myCon, "SELO_SEBU_BLOCK_EMISSAO", "").Valor == "1")
                {
                    this.dateEdit_Emissao.Properties.ReadOnly = true;
                    this.dateEdit_Emissao.TabStop = false;
                }

                // The four seller lookups are set up the same way. Each disallows the option-all
                // entry before loading, because the setting has to be in place when the list is
                // filled.
                this.caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Carregar(myCon);

                this.caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Carregar(myCon);

                this.caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Carregar(myCon);

                this.caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Carregar(myCon);

                // Type, channel and both CRM forecast combos get the same placeholder text for the
                // not-defined choice, with true as the second argument.
                this.comboBoxEdit_Tipo.CALTARIX_Carregar_Tipo_Pedido_Venda(myCon, true, "<NÃO DEFINIDO>");
                this.comboBoxEdit_Canal.CALTARIX_Carregar_Canal_de_Captacao(myCon, true, "<NÃO DEFINIDO>");
                this.comboBoxEdit_Previsao.CALTARIX_Carregar_CRM_Previsao_Fechamento_Prazo(myCon, true, "<NÃO DEFINIDO>");
                this.comboBoxEdit_Probabilidade.CALTARIX_Carregar_CRM_Previsao_Fechamento_Probabilidade(myCon, true, "<NÃO DEFINIDO>");

                this.comboBoxEdit_Moeda.CALTARIX_Carregar_Moeda(myCon, false, "<NÃO DEFINIDO>", BriveVan.Objetos.clsMoeda.eCarregarTodosOpt.Todos, true);
                // A moeda não é editada à mão.
                this.comboBoxEdit_Moeda.ReadOnly = true;

                // Ajustar_Exportacao runs once here so the export fields match the initial check
                // state, since CheckedChanged has not fired yet. Carregar_Serie and
                // Carregar_Tipo_Movimento follow because the filial handler is not attached yet.
                this.Ajustar_Exportacao();
                this.Carregar_Serie();
                this.Carregar_Tipo_Movimento();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only when it reports Open, so a failed constructor call
                // (myCon null) or a connection that never opened does not cause a second exception
                // in finally.
                if (myCon != null && myCon.Estado_Conexao == ConnectionState.Open)
                {
                    myCon.Fechar();
                }
            }

            // This is set outside the try, so it applies even if loading failed. The movement-type
            // list itself is filled by Carregar_Tipo_Movimento.
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            // The three client buttons start disabled because each reads the current client's ID.
            this.simpleButton_Cliente_Detalhar.Enabled = false;
            this.simpleButton_Central.Enabled = false;
            this.simpleButton_Limite.Enabled = false;

            // The exchange rate shows four decimals with group separators, for example 5.1234 as
            // "5.1234". Every other field uses two decimals, so 1234567.5 shows as "1,234,567.50";
            // the separators follow the current culture.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_EX_Cotacao, true, "#,##0.0000");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_EX_DA, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_EX_Frete, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_EX_Seguro, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_ICMS_BC, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_ICMS_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_ICMS_ST_BC, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_ICMS_ST_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_IPI_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Frete, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Desconto, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_DA, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Seguro, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Total_Produtos, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Total_Servicos, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Total_Geral, true, "#,###,###,##0.00");

            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_IBS_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_CBS_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_DIFAL_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_ISS_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_ISS_Retido_Valor, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Total_Moeda, true, "#,###,###,##0.00");

            // Each field returned by Campos_Totais loses its tab stop, so keyboard navigation
            // moves between input fields and skips the total fields.
            foreach (DevExpress.XtraEditors.TextEdit myTxt in this.Campos_Totais())
            {
                myTxt.TabStop = false;
            }

            // These tooltips explain which tax values are left out of the total and how ICMS-ST
            // and the withheld ISSQN are presented.
            this.textEdit_DIFAL_Valor.ToolTip = "Diferencial de alíquota do ICMS (ICMS e FCP da partilha) na venda a não contribuinte de outra UF. Não integra o total.";
            this.textEdit_IBS_Valor.ToolTip = "IBS da reforma tributária. Em 2026 não integra o total.";
            this.textEdit_CBS_Valor.ToolTip = "CBS da reforma tributária. Em 2026 não integra o total.";
            this.textEdit_ICMS_ST_Valor.ToolTip = "ICMS-ST com o FCP-ST somado.";
            this.textEdit_ISS_Retido_Valor.ToolTip = "ISSQN retido pelo cliente. Sai do valor das duplicatas.";

            // The summary button is wired in both modes. The read-only branch re-enables it, so
            // the summary opens even when everything else is locked.
            this.simpleButton_Resumo_Tributos.Click += (s, e) => { Abrir_Resumo_Tributos(); };

            // Emission date, filial, client, movement type, series and the first seller are
            // registered as required fields, each labelled with its layout caption. The other
            // three sellers are not registered. Validation then runs once with false as its
            // argument.
            if (myEditavel)
            {
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Emissao, this.layoutControlItem_Emissao.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Filial.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, this.layoutControlItem_Cliente.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Tipo_Movimento.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Serie, this.layoutControlItem_Serie.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Vendedor_01.Text);
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

                // Observations stay read-only and out of the tab order even in editable mode.
                this.memoEdit_Observacoes.ReadOnly = true;
                this.memoEdit_Observacoes.TabStop = false;
            }
            else
            {
                // Every editor type inside this control is locked, including buttons, check edits,
                // radio groups and the persistence control.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_TextEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_MemoEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_DateEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SimpleButton(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_ComboBoxEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SearchLookUpEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_CheckEdit(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_RadioGroup(this, true);
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_Persistencia(this, true);

                // This must come after the SimpleButton lock above, which disables all buttons
                // including this one; the reverse order would leave it disabled.
                this.simpleButton_Resumo_Tributos.Enabled = true;
            }
        }

        /// <summary>
        /// Being a field-like event, it is null until a handler subscribes, so code that raises it
        /// must check for null first.
        /// </summary>
        public event EventHandler CALTARIX_Itens_Recalculados;
    }
}
