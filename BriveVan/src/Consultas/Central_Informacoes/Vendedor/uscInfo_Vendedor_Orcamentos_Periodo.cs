/*
 * A user control that lists one salesperson's quotes in a grid, filtered by a period and a branch
 * supplied from outside. The host first calls CALTARIX_Aplicar_Contexto, which only stores the
 * dates and branch in fields. It then calls CALTARIX_Atualizar, which runs a stored procedure with
 * the salesperson from the constructor plus those stored values, and binds the first returned
 * table to the grid. The two buttons read key columns of the focused row and open the quote or
 * customer view through Util.Navegacao_Rapida. The grid look and the options bar are configured
 * once in the constructor, after InitializeComponent has built the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    /// <summary>
    /// Tab listing the salesperson's quotes for the period and branch set by the Central. Only the
    /// grid and the two navigation buttons run at runtime; the data comes from one stored
    /// procedure.
    /// </summary>
    public class uscInfo_Vendedor_Orcamentos_Periodo : XtraUserControl, IInfo_Contexto
    {
        #region Atributos

        private BriveVan.Objetos.clsVendedor myVendedor;

        #endregion

        #region Windows Form Designer generated code

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Cliente;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Orcamento;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private GridColumn gridColumn_Orcamento;
        private GridColumn gridColumn_Emissao;
        private GridColumn gridColumn_Cliente;
        private GridColumn gridColumn_Cidade;
        private GridColumn gridColumn_Posicao;
        private GridColumn gridColumn_Classificacao;
        private GridColumn gridColumn_Valor_Orcado;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Pedido;
        private GridColumn gridColumn_Valor_Pedido;
        private GridColumn gridColumn_Dias_Converter;
        private GridColumn gridColumn_Revisoes;
        /// <summary>
        /// This column and every column after it gets no Visible = true in InitializeComponent, so
        /// all of them start hidden. The first twelve columns are shown, at VisibleIndex 0 to 11.
        /// </summary>
        private GridColumn gridColumn_Qtde_Pedidos;
        private GridColumn gridColumn_Dias_Emissao;
        private GridColumn gridColumn_Validade;
        private GridColumn gridColumn_Contato;
        private GridColumn gridColumn_Filial;
        private GridColumn gridColumn_Codigo_Cliente;
        private GridColumn gridColumn_sebu_id;
        private GridColumn gridColumn_cust_pkey;

        #endregion

        #region Propriedades

        /// <summary>Este controle aceita um período de filtro.</summary>
        public bool CALTARIX_Usa_Periodo
        {
            get { return true; }
        }

        /// <summary>Este controle aceita um filtro de filial.</summary>
        public bool CALTARIX_Usa_Filial
        {
            get { return true; }
        }

        #endregion

        #region Variáveis

        /// <summary>
        /// These stay at DateTime.MinValue until CALTARIX_Aplicar_Contexto stores a period.
        /// CALTARIX_Atualizar sends whatever is stored.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        /// <summary>
        /// Null until a context with a branch is applied, and a later context can set it back to
        /// null.
        /// </summary>
        private BriveVan.Objetos.clsFilial myFilial = null;

        #endregion

        #region Construtor

        /// <summary>
        /// Builds and configures the control and wires the buttons, but loads no data. The grid
        /// stays empty until the host calls CALTARIX_Atualizar.
        /// </summary>
        public uscInfo_Vendedor_Orcamentos_Periodo(BriveVan.Objetos.clsVendedor vendedor)
        {
            myVendedor = vendedor;

            // The controls must exist before Inicializar_Componentes and the Click handlers touch
            // them.
            InitializeComponent();

            Inicializar_Componentes();

            // Both handlers read the focused row at click time, so they follow whatever row the
            // user last focused, including after filtering or grouping.
            this.simpleButton_Info_Orcamento.Click += (s, e) =>
            {
                // Negative handles mean no data row is focused (no focus, or a group row), so
                // there is no quote to open.
                if (this.gridView_Consulta.FocusedRowHandle < 0)
                    return;

                // Reads the hidden sebu_id column, which must be present in the row bound to the
                // grid.
                int iID = Convert.ToInt32(this.gridView_Consulta.GetFocusedRowCellValue("sebu_id"));
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Orcamento(iID);
            };

            this.simpleButton_Info_Cliente.Click += (s, e) =>
            {
                if (this.gridView_Consulta.FocusedRowHandle < 0)
                    return;

                // Reads the hidden cust_pkey column as the customer key.
                string sCliente = this.gridView_Consulta.GetFocusedRowCellValue("cust_pkey").ToString();
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(sCliente, false);
            };
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            // Exibir_Rodape is True so the footer can show the summaries defined in the designer:
            // the count of quotes, the sums of both value columns and the average days to convert.
            // Editavel False keeps every cell read-only.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };

            // The look and behaviour flags are applied to the view before the options bar takes
            // control of it.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, gridView_Atributos);

            // The designer leaves this link null, so the options bar controls the grid only from
            // this point on.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            // Only the columns, export and print buttons are switched on. Several of the false
            // settings repeat values the designer already assigned, so the final state does not
            // depend on the designer values.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }

        /// <summary>Recebe período e filial da Central.</summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final,
            BriveVan.Objetos.clsFilial objFilial)
        {
            // Only stores the context. The grid changes only when CALTARIX_Atualizar runs next.
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        /// <summary>
        /// Reloads the grid from the stored procedure with the stored salesperson, period and
        /// branch. The grid shows a busy state during the call, which is cleared on both success
        /// and failure.
        /// </summary>
        public void CALTARIX_Atualizar()
        {
            // The busy state starts before the connection is created, so it covers connecting,
            // running the procedure and binding the result.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Consulta);

            CALTARIX.ConexaoSqlClient cnnSqlClient = null;

            try
            {
                // The connection string comes from Util.Logon, so every refresh connects with the
                // current logon's settings.
                cnnSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The procedure name and the four parameter names must match the database exactly,
                // because they are passed as plain strings.
                CALTARIX.Stored_Procedure spProcedure = new CALTARIX.Stored_Procedure("sp_uscInfo_Vendedor_Orcamentos_Periodo_Atualiza_Grid");
                spProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, this.myVendedor.ID);
                spProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.myData_Inicial);
                spProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.myData_Final);
                // A null branch is sent as SQL NULL. The cast to object gives both branches of the
                // conditional one type.
                spProcedure.Adicionar_Parametro("@site", SqlDbType.Char, this.myFilial == null ? DBNull.Value : (object)this.myFilial.ID);

                // Runs the procedure. Its results are read in the next step through
                // spProcedure.Retorno_DataSet.
                cnnSqlClient.Carregar_Stored_Procedure(spProcedure);

                // The grid columns bind by FieldName, so the procedure's first result set must
                // keep these names, including the hidden sebu_id and cust_pkey that the buttons
                // read.
                this.gridControl_Consulta.DataSource = spProcedure.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // Clears the busy state before the error is shown, so the grid is not left busy
                // behind the error dialog. The finally block repeats the call on every path.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
                // The DataSource is assigned only after the procedure succeeds, so on any failure
                // the grid keeps the rows from the previous successful refresh, or stays empty if
                // none has succeeded yet.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is null if its constructor threw. It is closed only when it is
                // still open.
                if (cnnSqlClient != null && cnnSqlClient.Estado_Conexao == ConnectionState.Open) cnnSqlClient.Fechar();

                // On success this is the only call that clears the busy state started at the top
                // of the method.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
            }
        }

        #endregion

        #region Componentes

        /// <summary>
        /// Holds the components the designer registers. It stays null unless the designer creates
        /// it, which the Dispose override checks.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Limpar os recursos que estão sendo usados. </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when Dispose is called explicitly (disposing true),
            // not when the finalizer runs. Base disposal always follows and frees the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Builds every control, column and summary. Each column's FieldName must match a column
        /// name in the procedure's result table. The grid is added before the panel, so the
        /// Top-docked panel is laid out first and the Fill-docked grid takes the remaining 424
        /// pixels of height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Orcamentos_Periodo));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Info_Cliente = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Info_Orcamento = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Orcamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Posicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Orcado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Converter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Revisoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Pedidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Validade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_sebu_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_cust_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Opcoes.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Cliente);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Orcamento);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(1011, 36);
            this.panelControl_Opcoes.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Location = new System.Drawing.Point(328, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(537, 30);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Orçamentos lançados pelo vendedor no período e na filial selecionados. Entra só a" +
    " revisão final de cada orçamento; a coluna Revisões diz quantas versões vieram a" +
    "ntes.";
            // 
            // simpleButton_Info_Cliente
            // 
            this.simpleButton_Info_Cliente.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Cliente.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Info_Cliente.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Info_Cliente.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Cliente.ImageOptions.SvgImage")));
            this.simpleButton_Info_Cliente.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Cliente.Location = new System.Drawing.Point(167, 2);
            this.simpleButton_Info_Cliente.Name = "simpleButton_Info_Cliente";
            this.simpleButton_Info_Cliente.Size = new System.Drawing.Size(157, 32);
            this.simpleButton_Info_Cliente.TabIndex = 2;
            this.simpleButton_Info_Cliente.Text = "Abrir Centro de Informações do Cliente";
            // 
            // simpleButton_Info_Orcamento
            // 
            this.simpleButton_Info_Orcamento.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Orcamento.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Info_Orcamento.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Info_Orcamento.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Orcamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Orcamento.ImageOptions.SvgImage")));
            this.simpleButton_Info_Orcamento.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Orcamento.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Info_Orcamento.Name = "simpleButton_Info_Orcamento";
            this.simpleButton_Info_Orcamento.Size = new System.Drawing.Size(165, 32);
            this.simpleButton_Info_Orcamento.TabIndex = 1;
            this.simpleButton_Info_Orcamento.Text = "Abrir Centro de Informações do Orçamento";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(871, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1011, 424);
            this.gridControl_Consulta.TabIndex = 1;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Orcamento,
            this.gridColumn_Emissao,
            this.gridColumn_Cliente,
            this.gridColumn_Cidade,
            this.gridColumn_Posicao,
            this.gridColumn_Classificacao,
            this.gridColumn_Valor_Orcado,
            this.gridColumn_Situacao,
            this.gridColumn_Pedido,
            this.gridColumn_Valor_Pedido,
            this.gridColumn_Dias_Converter,
            this.gridColumn_Revisoes,
            this.gridColumn_Qtde_Pedidos,
            this.gridColumn_Dias_Emissao,
            this.gridColumn_Validade,
            this.gridColumn_Contato,
            this.gridColumn_Filial,
            this.gridColumn_Codigo_Cliente,
            this.gridColumn_sebu_id,
            this.gridColumn_cust_pkey});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn_Orcamento
            // 
            this.gridColumn_Orcamento.Caption = "Orçamento";
            this.gridColumn_Orcamento.FieldName = "Orcamento";
            this.gridColumn_Orcamento.Name = "gridColumn_Orcamento";
            this.gridColumn_Orcamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Orcamento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Orcamento", "{0:N0} orçamentos")});
            this.gridColumn_Orcamento.Visible = true;
            this.gridColumn_Orcamento.VisibleIndex = 0;
            this.gridColumn_Orcamento.Width = 110;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "sebu_regi_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 1;
            this.gridColumn_Emissao.Width = 90;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 2;
            this.gridColumn_Cliente.Width = 240;
            // 
            // gridColumn_Cidade
            // 
            this.gridColumn_Cidade.Caption = "Cidade";
            this.gridColumn_Cidade.FieldName = "Cidade";
            this.gridColumn_Cidade.Name = "gridColumn_Cidade";
            this.gridColumn_Cidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cidade.Visible = true;
            this.gridColumn_Cidade.VisibleIndex = 3;
            this.gridColumn_Cidade.Width = 130;
            // 
            // gridColumn_Posicao
            // 
            this.gridColumn_Posicao.Caption = "Posição";
            this.gridColumn_Posicao.FieldName = "Posicao";
            this.gridColumn_Posicao.Name = "gridColumn_Posicao";
            this.gridColumn_Posicao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Posicao.Visible = true;
            this.gridColumn_Posicao.VisibleIndex = 4;
            this.gridColumn_Posicao.Width = 170;
            // 
            // gridColumn_Classificacao
            // 
            this.gridColumn_Classificacao.Caption = "Classificação";
            this.gridColumn_Classificacao.FieldName = "Classificacao";
            this.gridColumn_Classificacao.Name = "gridColumn_Classificacao";
            this.gridColumn_Classificacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Classificacao.Visible = true;
            this.gridColumn_Classificacao.VisibleIndex = 5;
            this.gridColumn_Classificacao.Width = 100;
            // 
            // gridColumn_Valor_Orcado
            // 
            this.gridColumn_Valor_Orcado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Orcado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Orcado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Orcado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Orcado.Caption = "Valor Orçado";
            this.gridColumn_Valor_Orcado.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Orcado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Orcado.FieldName = "Valor_Orcado";
            this.gridColumn_Valor_Orcado.Name = "gridColumn_Valor_Orcado";
            this.gridColumn_Valor_Orcado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Orcado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Orcado", "{0:C2}")});
            this.gridColumn_Valor_Orcado.Visible = true;
            this.gridColumn_Valor_Orcado.VisibleIndex = 6;
            this.gridColumn_Valor_Orcado.Width = 130;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 7;
            this.gridColumn_Situacao.Width = 95;
            // 
            // gridColumn_Pedido
            // 
            this.gridColumn_Pedido.Caption = "Pedido";
            this.gridColumn_Pedido.FieldName = "Pedido";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido.Visible = true;
            this.gridColumn_Pedido.VisibleIndex = 8;
            this.gridColumn_Pedido.Width = 110;
            // 
            // gridColumn_Valor_Pedido
            // 
            this.gridColumn_Valor_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Pedido.Caption = "Valor do Pedido";
            this.gridColumn_Valor_Pedido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Pedido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Pedido.FieldName = "Valor_Pedido";
            this.gridColumn_Valor_Pedido.Name = "gridColumn_Valor_Pedido";
            this.gridColumn_Valor_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Pedido", "{0:C2}")});
            this.gridColumn_Valor_Pedido.Visible = true;
            this.gridColumn_Valor_Pedido.VisibleIndex = 9;
            this.gridColumn_Valor_Pedido.Width = 130;
            // 
            // gridColumn_Dias_Converter
            // 
            this.gridColumn_Dias_Converter.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Converter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Converter.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Converter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Converter.Caption = "Dias p/ Converter";
            this.gridColumn_Dias_Converter.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Converter.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Converter.FieldName = "Dias_Para_Converter";
            this.gridColumn_Dias_Converter.Name = "gridColumn_Dias_Converter";
            this.gridColumn_Dias_Converter.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Converter.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, "Dias_Para_Converter", "{0:N1}")});
            this.gridColumn_Dias_Converter.Visible = true;
            this.gridColumn_Dias_Converter.VisibleIndex = 10;
            this.gridColumn_Dias_Converter.Width = 100;
            // 
            // gridColumn_Revisoes
            // 
            this.gridColumn_Revisoes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Revisoes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Revisoes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Revisoes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Revisoes.Caption = "Revisões";
            this.gridColumn_Revisoes.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Revisoes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Revisoes.FieldName = "Revisoes";
            this.gridColumn_Revisoes.Name = "gridColumn_Revisoes";
            this.gridColumn_Revisoes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Revisoes.Visible = true;
            this.gridColumn_Revisoes.VisibleIndex = 11;
            this.gridColumn_Revisoes.Width = 80;
            // 
            // gridColumn_Qtde_Pedidos
            // 
            this.gridColumn_Qtde_Pedidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pedidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Pedidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pedidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Pedidos.Caption = "Qtde de Pedidos";
            this.gridColumn_Qtde_Pedidos.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Pedidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Pedidos.FieldName = "Qtde_Pedidos";
            this.gridColumn_Qtde_Pedidos.Name = "gridColumn_Qtde_Pedidos";
            this.gridColumn_Qtde_Pedidos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Pedidos.Width = 100;
            // 
            // gridColumn_Dias_Emissao
            // 
            this.gridColumn_Dias_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Emissao.Caption = "Dias desde a Emissão";
            this.gridColumn_Dias_Emissao.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Emissao.FieldName = "Dias_Desde_Emissao";
            this.gridColumn_Dias_Emissao.Name = "gridColumn_Dias_Emissao";
            this.gridColumn_Dias_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Emissao.Width = 110;
            // 
            // gridColumn_Validade
            // 
            this.gridColumn_Validade.Caption = "Validade";
            this.gridColumn_Validade.FieldName = "Validade";
            this.gridColumn_Validade.Name = "gridColumn_Validade";
            this.gridColumn_Validade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Validade.Width = 110;
            // 
            // gridColumn_Contato
            // 
            this.gridColumn_Contato.Caption = "Contato";
            this.gridColumn_Contato.FieldName = "Contato";
            this.gridColumn_Contato.Name = "gridColumn_Contato";
            this.gridColumn_Contato.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contato.Width = 180;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Width = 150;
            // 
            // gridColumn_Codigo_Cliente
            // 
            this.gridColumn_Codigo_Cliente.Caption = "Código do Cliente";
            this.gridColumn_Codigo_Cliente.FieldName = "cust_code";
            this.gridColumn_Codigo_Cliente.Name = "gridColumn_Codigo_Cliente";
            this.gridColumn_Codigo_Cliente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo_Cliente.Width = 110;
            // 
            // gridColumn_sebu_id
            // 
            this.gridColumn_sebu_id.Caption = "sebu_id";
            this.gridColumn_sebu_id.FieldName = "sebu_id";
            this.gridColumn_sebu_id.Name = "gridColumn_sebu_id";
            // 
            // gridColumn_cust_pkey
            // 
            this.gridColumn_cust_pkey.Caption = "cust_pkey";
            this.gridColumn_cust_pkey.FieldName = "cust_pkey";
            this.gridColumn_cust_pkey.Name = "gridColumn_cust_pkey";
            // 
            // uscInfo_Vendedor_Orcamentos_Periodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Vendedor_Orcamentos_Periodo";
            this.Size = new System.Drawing.Size(1011, 460);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
