/*
 * Builds the general header panel of a sales quote screen. It holds branch, series, movement type,
 * emission date, client, salespeople, CRM combos, export and currency fields, and read-only tax
 * and total fields. The constructor stores the editable flag before designer setup and
 * Inicializar_Componentes, because both read it. It then wires the handlers: a branch change
 * reloads dependent lists, a client load calls Carregar_Cliente, and the buttons open other
 * windows. myOrcamento and myCarregando are the shared state those handlers read, and they act on
 * the quote only when it is not null. In editable mode validation is registered and Ligar_Edicao
 * runs last; otherwise every editor is locked except the tax summary button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
  public partial class uscOrcamento_Geral_AZ : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Quote whose data is applied through Aplicar; the client-detail and export handlers do
    /// nothing to it while it is null.
    /// </summary>
    Negocios.Vendas.Orcamento.Orcamento myOrcamento;
    /// <summary>
    /// While true, unchecking the export box still adjusts the layout but does not reset the
    /// quote's currency.
    /// </summary>
    bool myCarregando;
    bool myEditavel;//true se for documento Novo ou em Edição, false se wxibindo pelo Navegaçao rapida
    //ID de contato que se encontra na tabela Contato que está atrelado ao cliente quando o documento esta sendo carregado na tela
    private string myContatos_Cliente_ID= null;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
    /// <summary>
    /// Branch lookup; its EditValueChanged handler, attached in the constructor, drives the series
    /// and movement type lists.
    /// </summary>
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
    private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente_Final;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Solicitacao;
    private DevExpress.XtraEditors.DateEdit dateEdit_Solicitacao;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Contato_Cliente;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contato_Cliente;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Contato_Cliente;
    /// <summary>
    /// Second client lookup, placed under the end-client layout item; the constructor only
    /// configures the main client lookup below.
    /// </summary>
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Final_Persistencia_Single;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
    /// <summary>
    /// Main client lookup; its loaded client's ID feeds the detail, central and credit limit
    /// buttons and the required-field validation.
    /// </summary>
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
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_Emitente;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_03;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_02;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emitente;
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
    /// Collects the required editors registered in Inicializar_Componentes, only when the control
    /// is editable.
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
    /// <summary>
    /// Export flag; its CheckedChanged handler re-runs Ajustar_Exportacao and can reset a
    /// foreign-currency quote back to national currency.
    /// </summary>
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
    /// <summary>
    /// Opens the tax summary; it stays enabled even when the control is in view-only mode.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton simpleButton_Resumo_Tributos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
    /// <summary>
    /// Total in the quote's currency, formatted with two decimals like the other monetary totals.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_Total_Moeda;
    private DevExpress.XtraEditors.LabelControl labelControl_Total_Moeda;

    public event EventHandler CALTARIX_Itens_Recalculados;

    /// <summary>
    /// bEditavel must be stored before InitializeComponent and Inicializar_Componentes, since the
    /// latter chooses between validation and locking from it.
    /// </summary>
    public uscOrcamento_Geral_AZ(bool bEditavel)
    {
      myEditavel = bEditavel;

      // Inicializar_Componentes runs before any handler below is attached, so preselecting the
      // logged-in branch there does not fire the branch-change handler.
      InitializeComponent();
      this.Inicializar_Componentes();

      // Series and movement types are reloaded before Trocar_Filial runs, so it sees lists that
      // already match the new branch.
      this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
      {
        this.Carregar_Serie();
        this.Carregar_Tipo_Movimento();
        this.Trocar_Filial();
      };
      // Each time the client lookup finishes loading a client, Carregar_Cliente runs so the rest
      // of the panel follows the selection.
      caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
      {
        Carregar_Cliente();
      };

      //Para orçamentos definitivos ele deve manter o cliente carregado
      caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Manter_Carregado = myEditavel;

      // The client search gets an extra WHERE filter built for the quote document type of the
      // salesperson restriction, limiting which clients can be found.
      caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Complemento_WHERE_Busca = Negocios.Vendas.Venda_Documento<Negocios.Vendas.Orcamento.Orcamento_Item>.Busca_Cliente_Complemento_WHERE(Negocios.Vendas.Restricao_Vendedor.eDocumento.Orcamento);

      //Adicionando navegacao rapida
      this.simpleButton_Cliente_Novo.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(); };
      // Uses the ID of the client currently loaded in the main lookup; the button starts disabled
      // in Inicializar_Componentes.
      this.simpleButton_Cliente_Detalhar.Click += (s, e) =>
      {
        Util.Navegacao_Rapida.Abrir_Cadastro_Cliente_Do_Documento(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);

        //Após o Retorno da janela, se for documento em edição e estiver carregado, recarrega o cliente
        if (myEditavel && myOrcamento is not null)
          this.Aplicar(() => this.myOrcamento.Recarregar_Cliente(), false);
      };

      // Opens the client information central for the loaded client ID; the two true flags are
      // passed through unchanged.
      this.simpleButton_Central.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true, true); };
      // Opens credit control for the loaded client ID; this button also starts disabled.
      this.simpleButton_Limite.Click += (s, e) => { Util.Navegacao_Rapida.Abrir_Controle_Credito(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID, true); };

      // Ajustar_Exportacao runs on every change, including changes made while loading; only the
      // currency reset below depends on the extra conditions.
      this.checkEdit_Exportacao.CheckedChanged += (s, e) =>
      {
        this.Ajustar_Exportacao();

        //Ao Desmarcar campo Exportação em orçamento com Moeda Estrangeira, Retorna ele ao estado inicial (Moeda Nacional)
        if(!myCarregando && myEditavel && !this.checkEdit_Exportacao.Checked)
          if(myOrcamento is not null && myOrcamento.Moeda_Ligada)
            Aplicar(() => myOrcamento.Definir_Moeda(string.Empty, 0, null), true);
      };

      // Called last, after every handler above is attached, and only for new or edited documents.
      if (myEditavel)
        this.Ligar_Edicao();
    }

    /// <summary>
    /// Loads all lookups and combos over one connection. If any step throws, Descansar and
    /// Processar_Erro run and the remaining lookups in the try are skipped. Field formatting,
    /// tooltips and the edit or lock setup after the finally still run.
    /// </summary>
    private void Inicializar_Componentes()
    {
      ConexaoSqlClient aoCon = null;
      try
      {
        // One connection is opened for every lookup below, and the finally block closes it only if
        // it is still open.
        aoCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

        //Filial
        caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
        // The branch list loads before the current branch is selected; with the "all" option off,
        // a branch must always be chosen.
        caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(aoCon);
        caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

        //Data de Emissao
        this.dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
        // Emission date comes from the database server clock rather than the local machine, so all
        // workstations share one date source.
        this.dateEdit_Emissao.DateTime = aoCon.Pegar_Data_Servidor();

        // When the parameter's value is exactly "1", the emission date becomes read-only and
        // leaves the tab order. The default passed is "", so a missing parameter leaves the date
        // editable.
        if (clsParametro.Pegar(aoCon, "SELO_SEBU_BLOCK_EMISSAO", "").Valor == "1")
        {
          this.dateEdit_Emissao.Properties.ReadOnly = true;
          this.dateEdit_Emissao.TabStop = false;
        }

        //Vendedor
        this.caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Permitir_Opcao_Todos = false;
        // Each of the four salesperson lookups disables "all" and loads its own list over the same
        // open connection.
        this.caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Carregar(aoCon);
        this.caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Permitir_Opcao_Todos = false;
        this.caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Carregar(aoCon);
        this.caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Permitir_Opcao_Todos = false;
        this.caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Carregar(aoCon);
        this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Permitir_Opcao_Todos = false;
        this.caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Carregar(aoCon);

        // Tipo, Canal, Previsao and Probabilidade load with true and the "<NÃO DEFINIDO>" text,
        // while Moeda loads with false.
        this.comboBoxEdit_Tipo.CALTARIX_Carregar_Tipo_Pedido_Venda(aoCon, true, "<NÃO DEFINIDO>");
        this.comboBoxEdit_Canal.CALTARIX_Carregar_Canal_de_Captacao(aoCon, true, "<NÃO DEFINIDO>");
        this.comboBoxEdit_Previsao.CALTARIX_Carregar_CRM_Previsao_Fechamento_Prazo(aoCon, true, "<NÃO DEFINIDO>");
        this.comboBoxEdit_Probabilidade.CALTARIX_Carregar_CRM_Previsao_Fechamento_Probabilidade(aoCon, true, "<NÃO DEFINIDO>");
        this.comboBoxEdit_Moeda.CALTARIX_Carregar_Moeda(aoCon, false, "<NÃO DEFINIDO>");
        // Currency is read-only here, so the user cannot pick it directly in this combo.
        this.comboBoxEdit_Moeda.ReadOnly = true;
        // Runs once so the export fields match the checkbox's initial state; its CheckedChanged
        // handler is not yet attached at this point.
        this.Ajustar_Exportacao();

        // Called explicitly because the branch-change handler is attached only after this method
        // returns, so preselecting the branch did not trigger these loads.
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
        if (aoCon is not null && aoCon.Estado_Conexao == System.Data.ConnectionState.Open)
          aoCon.Fechar();
      }

      // Set outside the try, so the movement type lookup disallows "all" even if loading failed.
      this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

      // The three client buttons start disabled, since each one reads the loaded client's ID.
      this.simpleButton_Cliente_Detalhar.Enabled = false;
      this.simpleButton_Central.Enabled = false;
      this.simpleButton_Limite.Enabled = false;

      // Exchange rate uses four decimals, for example 5.1234; every monetary field below uses two.
      this.textEdit_EX_Cotacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.0000");

      this.textEdit_EX_DA.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_EX_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_EX_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

      this.textEdit_ICMS_BC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_ICMS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_ICMS_ST_BC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_ICMS_ST_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_IPI_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_DA.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_Total_Produtos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_Total_Servicos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_Total_Geral.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_IBS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_CBS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_DIFAL_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_ISS_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_ISS_Retido_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
      this.textEdit_Total_Moeda.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

      // Every field returned by Campos_Totais is removed from the tab order, so tabbing skips the
      // computed totals.
      foreach (var oCampo in this.Campos_Totais())
        oCampo.TabStop = false;

      //Totais da reforma tributária e tributos não integrantes do total.
      this.textEdit_DIFAL_Valor.ToolTip = "Diferencial de alíquota do ICMS (ICMS e FCP da partilha) na venda a não contribuinte de outra UF. Não integra o total.";
      // IBS and CBS share the same tooltip wording; the DIFAL, ST and retained ISS tooltips each
      // explain how that value relates to the total.
      this.textEdit_IBS_Valor.ToolTip = "IBS da reforma tributária. Em 2026 não integra o total.";
      this.textEdit_CBS_Valor.ToolTip = "CBS da reforma tributária. Em 2026 não integra o total.";
      this.textEdit_ICMS_ST_Valor.ToolTip = "ICMS-ST com o FCP-ST somado.";
      this.textEdit_ISS_Retido_Valor.ToolTip = "ISSQN retido pelo cliente. Sai do valor das duplicatas.";

      // Opens the tax summary through Abrir_Resumo_Tributos; this button is re-enabled after
      // locking in view-only mode.
      this.simpleButton_Resumo_Tributos.Click += (s, e) => { this.Abrir_Resumo_Tributos(); };


      // Editable mode registers required fields for validation, while view-only mode locks every
      // editor type instead.
      if (myEditavel)
      {
        #region Validacao
        // Each required control is registered with its layout caption, so validation refers to the
        // field by its on-screen name.
        this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Emissao, this.layoutControlItem_Emissao.Text);
        this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Filial.Text);
        this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, this.layoutControlItem_Cliente.Text);
        this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Tipo_Movimento.Text);
        this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Serie, this.layoutControlItem_Serie.Text);
        this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Vendedor_01.Text);
        // Runs validation once right after registration, for emission, branch, client, movement
        // type, series and first salesperson.
        this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        #endregion

        // Observations stay read-only even in editable mode, and the memo is removed from the tab
        // order.
        this.memoEdit_Observacoes.ReadOnly = true;
        this.memoEdit_Observacoes.TabStop = false;
      }
      else
      {
        //Nao é editavel, bloqueia os controles
        this.CALTARIX_Bloquear_Controles_TextEdit(true);
        this.CALTARIX_Bloquear_Controles_MemoEdit(true);
        this.CALTARIX_Bloquear_Controles_DateEdit(true);
        this.CALTARIX_Bloquear_Controles_SimpleButton(true);
        this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
        this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
        this.CALTARIX_Bloquear_Controles_CheckEdit(true);
        this.CALTARIX_Bloquear_Controles_RadioGroup(true);
        this.CALTARIX_Bloquear_Controles_Persistencia(true);

        //Resumo dos Tributos é somente consulta, fica liberado mesmo no modo
        //de visualização da Central de Documentos.
        this.simpleButton_Resumo_Tributos.Enabled = true;
      }
    }

  }
}
