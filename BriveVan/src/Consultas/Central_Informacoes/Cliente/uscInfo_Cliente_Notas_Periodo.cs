/*
 * Shows a customer's own-issued invoices for a period and branch in a grid inside the customer
 * info panel. CALTARIX_Aplicar_Contexto only stores the dates and branch; CALTARIX_Atualizar then
 * opens a new connection, runs one stored procedure with those values and binds its first result
 * table to the grid. When the salesperson restriction returns a list, that list goes to the
 * procedure and a second result table feeds the notice about invoices left out. Otherwise the
 * notice gets back the designer text saved at construction. The detail button opens the focused
 * invoice through its fiou_id cell.
 */
namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using CALTARIX;
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Vendas;
    using BriveVan.Objetos;
    using static BriveVan.Util;
    using DevExpress.Utils;

    /// <summary>
    /// Info panel screen listing the customer's own-issued invoices for the chosen period and
    /// branch, with salesperson restriction applied.
    /// </summary>
    public class uscInfo_Cliente_Notas_Periodo : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        #region ===== Objetos e Lista =====

        /// <summary>
        /// Set once in the constructor and read only for its ID during a refresh.
        /// </summary>
        private clsCliente myCliente = null;
        private clsFilial myFilial = null;

        /// <summary>
        /// Always true, since the query filters by both the period and the branch received in
        /// CALTARIX_Aplicar_Contexto.
        /// </summary>
        public bool CALTARIX_Usa_Periodo { get { return true; } }

        public bool CALTARIX_Usa_Filial { get { return true; } }

        #endregion

        #region ===== Declaração de Variáveis =====

        /// <summary>
        /// Stays DateTime.MinValue until a context is applied.
        /// </summary>
        DateTime myData_Inicial = DateTime.MinValue;

        DateTime myData_Final = DateTime.MinValue;

        /// <summary>
        /// Filled once in Inicializar_Componentes and written back to labelControl2 on every
        /// refresh that has no salesperson restriction.
        /// </summary>
        String myAviso_Lista = string.Empty;

        #endregion

        #region ===== Componentes =====

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Nota;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Produtos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Bruto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Produtos_Bruto;
        /// <summary>
        /// The detail button reads the focused row through this column's FieldName, so this binding
        /// decides which result column supplies the invoice id.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_fiou_id;
        /// <summary>
        /// Notice label whose text switches between the saved designer text and the restriction
        /// summary on each refresh.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl2;

        #endregion

        #region ===== Construtor =====

        /// <summary>
        /// The client is not checked here; a null client only fails later in CALTARIX_Atualizar,
        /// where the error is caught and processed.
        /// </summary>
        public uscInfo_Cliente_Notas_Periodo(clsCliente cliente)
        {
            this.myCliente = cliente;

            // Init
            this.InitializeComponent();
            // Has to run after InitializeComponent, because it reads labelControl2.Text and
            // configures gridView_Consulta, and both are created there.
            this.Inicializar_Componentes();

            // Eventos
            this.simpleButton_Detalhar_Nota.Click += delegate
            {
                // A negative handle means no data row is focused (empty grid or a group row), so
                // there is no invoice id to open.
                if (this.gridView_Consulta.FocusedRowHandle < 0)
                {
                    return;
                }

                // Reads the focused row's fiou_id cell, which has no visible caption of its own,
                // and converts it to the id that the details screen expects.
                int fiou_id = Convert.ToInt32(this.gridView_Consulta.GetFocusedRowCellValue(this.gridColumn_fiou_id.FieldName));

                // Failures come back as a returned exception rather than a throw; null means the
                // details screen opened.
                Exception ex = Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this.FindForm(), fiou_id, false);

                if (ex != null)
                {
                    Erros.Processar_Erro(ex, null);
                }
            };
        }

        #endregion

        #region ===== Métodos =====

        /// <summary>
        /// Keeps the designer text of the notice so a refresh without restriction can restore it
        /// after a restricted refresh replaced it.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Armazena a aviso das notas para uso posterior
            this.myAviso_Lista = this.labelControl2.Text;

            // Atributos
            var atr = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,

                // Header e conteudo
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                // Rodape e auto filtro
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,

                // Opcoes de grupo e selecao
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,

                // Busca
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };

            // Applied after InitializeComponent, so these settings win over the designer. For
            // example, the grid becomes read-only and shows its footer, auto filter and group
            // panel.
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, atr);

            // CALTARIXOpcoesGridView_Principal
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            // Of the button flags, only columns, export and print are turned on. The controlled
            // grid is assigned on the line above, because the designer leaves it null.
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

        /// <summary>
        /// Only stores the context; nothing is queried until CALTARIX_Atualizar. It must be called
        /// first, because DateTime.MinValue lies below the SQL datetime range and the query would
        /// fail.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            this.myData_Inicial = dtData_Inicial;
            this.myData_Final = dtData_Final;
            this.myFilial = objFilial;
        }

        public void CALTARIX_Atualizar()
        {
            // Puts the grid in its working state. The finally block always returns it to rest,
            // whichever path the refresh takes.
            this.gridControl_Consulta.CALTARIX_Trabalho_Iniciar();

            // Declared outside the try so the finally block can see it and close it.
            ConexaoSqlClient conexao = null;

            try
            {
                // Conexão
                conexao = new ConexaoSqlClient(Logon.String_Conexao);

                // Objeto de banco
                Stored_Procedure sp = new Stored_Procedure("sp_uscInfo_Cliente_Notas_Periodo_Atualiza_Grid");

                // Parametros da consulta
                sp.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, this.myCliente.ID, false);
                // Dates are passed through unchanged. Any time part in them reaches the procedure
                // as given.
                sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, this.myData_Inicial, false);
                sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, this.myData_Final, false);
                // With no branch chosen the parameter is still sent, as DBNull. The Object cast
                // gives both branches of the conditional one type.
                sp.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, (this.myFilial == null ? DBNull.Value : (Object)this.myFilial.ID), false);

                // Retorna a lista de vendedores se o usuario tiver restricao
                String lista_vendedor = BriveVan.Negocios.Vendas.Restricao_Vendedor.Vendedor_Documentos_Restrito(Restricao_Vendedor.eDocumento.Nota);

                // Without restriction the parameter is left out entirely, so the procedure
                // receives no value for it.
                if (lista_vendedor != String.Empty)
                {
                    // The list is sent as VarChar exactly as the restriction returned it, with no
                    // parsing on this side.
                    sp.Adicionar_Parametro("@vendedor_documento", System.Data.SqlDbType.VarChar, lista_vendedor, false);
                }

                // Executa
                conexao.Carregar_Stored_Procedure(sp);

                // Atualiza grid
                this.gridControl_Consulta.DataSource = sp.Retorno_DataSet.Tables[0];

                // Com restricao de vendedor, o aviso resume as notas que nao sao exibidas
                if (lista_vendedor == string.Empty)
                {
                    // Restores the saved text so that the summary from an earlier restricted
                    // refresh does not stay on screen.
                    this.labelControl2.Text = this.myAviso_Lista;
                }
                else
                {
                    // The second result set is read only under restriction. Its first row holds
                    // the count and total of the invoices left out of the grid. If it is missing,
                    // the index fails and the error goes to the catch.
                    DataRow item = sp.Retorno_DataSet.Tables[1].Rows[0];

                    // For example, 3 hidden invoices totaling 1500.00 arrive as Outros_Qtde = 3
                    // and Outros_Valor = 1500.00 and are summarized in the notice.
                    this.labelControl2.Text = Restricao_Vendedor.Aviso_Lista_Central("as notas", Convert.ToInt32(item["Outros_Qtde"]), Convert.ToDecimal(item["Outros_Valor"]));
                }
            }
            catch (Exception ex)
            {
                // There is no return here, so control still reaches the finally block and
                // Descansar runs a second time. If the failure came before binding, the grid keeps
                // its previous DataSource.
                this.gridControl_Consulta.CALTARIX_Trabalho_Descansar();

                // The error is handled here and not rethrown, so the caller of CALTARIX_Atualizar
                // sees a normal return even when loading failed.
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Desconecta
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Closed only when the connection is open. If the ConexaoSqlClient constructor
                    // threw, conexao is still null and this step is skipped.
                    conexao.Fechar();
                }

                // Libera o form
                this.gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }

        #endregion

        #region ===== Designer =====

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the button, notice and grid-options bar in the options panel, with
        /// the grid beside it. Each column binds to a result field such as fiou_docu_numb,
        /// fiou_date, Valor or Dias_Desde_Emissao. Captions, sizes and the summary types on Nota,
        /// Valor and Valor_Produtos come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Notas_Periodo));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Detalhar_Nota = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Produtos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Bruto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Produtos_Bruto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_fiou_id = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Detalhar_Nota);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            resources.ApplyResources(this.panelControl_Opcoes, "panelControl_Opcoes");
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Name = "labelControl2";
            // 
            // simpleButton_Detalhar_Nota
            // 
            this.simpleButton_Detalhar_Nota.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Detalhar_Nota.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.simpleButton_Detalhar_Nota, "simpleButton_Detalhar_Nota");
            this.simpleButton_Detalhar_Nota.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhar_Nota.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhar_Nota.ImageOptions.SvgImage")));
            this.simpleButton_Detalhar_Nota.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Detalhar_Nota.Name = "simpleButton_Detalhar_Nota";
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
            resources.ApplyResources(this.caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            // 
            // gridControl_Consulta
            // 
            resources.ApplyResources(this.gridControl_Consulta, "gridControl_Consulta");
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nota,
            this.gridColumn_Serie,
            this.gridColumn_Emissao,
            this.gridColumn_Tipo,
            this.gridColumn_Vendedor,
            this.gridColumn_Valor,
            this.gridColumn_Valor_Produtos,
            this.gridColumn_Dias,
            this.gridColumn_Filial,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_Valor_Bruto,
            this.gridColumn_Valor_Produtos_Bruto,
            this.gridColumn_fiou_id});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Nota
            // 
            this.gridColumn_Nota.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Nota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Nota, "gridColumn_Nota");
            this.gridColumn_Nota.FieldName = "fiou_docu_numb";
            this.gridColumn_Nota.Name = "gridColumn_Nota";
            this.gridColumn_Nota.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nota.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Nota.Summary"))), resources.GetString("gridColumn_Nota.Summary1"), resources.GetString("gridColumn_Nota.Summary2"))});
            // 
            // gridColumn_Serie
            // 
            this.gridColumn_Serie.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Serie.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Serie.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Serie.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Serie, "gridColumn_Serie");
            this.gridColumn_Serie.FieldName = "Serie";
            this.gridColumn_Serie.Name = "gridColumn_Serie";
            this.gridColumn_Serie.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Emissao, "gridColumn_Emissao");
            this.gridColumn_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "fiou_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Tipo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tipo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tipo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Tipo, "gridColumn_Tipo");
            this.gridColumn_Tipo.FieldName = "Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Vendedor
            // 
            resources.ApplyResources(this.gridColumn_Vendedor, "gridColumn_Vendedor");
            this.gridColumn_Vendedor.FieldName = "Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor, "gridColumn_Valor");
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Valor.Summary"))), resources.GetString("gridColumn_Valor.Summary1"), resources.GetString("gridColumn_Valor.Summary2"))});
            // 
            // gridColumn_Valor_Produtos
            // 
            this.gridColumn_Valor_Produtos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Produtos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Produtos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Produtos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor_Produtos, "gridColumn_Valor_Produtos");
            this.gridColumn_Valor_Produtos.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Produtos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Produtos.FieldName = "Valor_Produtos";
            this.gridColumn_Valor_Produtos.Name = "gridColumn_Valor_Produtos";
            this.gridColumn_Valor_Produtos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Produtos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Valor_Produtos.Summary"))), resources.GetString("gridColumn_Valor_Produtos.Summary1"), resources.GetString("gridColumn_Valor_Produtos.Summary2"))});
            // 
            // gridColumn_Dias
            // 
            this.gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Dias, "gridColumn_Dias");
            this.gridColumn_Dias.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias.FieldName = "Dias_Desde_Emissao";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Filial
            // 
            resources.ApplyResources(this.gridColumn_Filial, "gridColumn_Filial");
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Tipo_Movimento
            // 
            resources.ApplyResources(this.gridColumn_Tipo_Movimento, "gridColumn_Tipo_Movimento");
            this.gridColumn_Tipo_Movimento.FieldName = "Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Valor_Bruto
            // 
            this.gridColumn_Valor_Bruto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Bruto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor_Bruto, "gridColumn_Valor_Bruto");
            this.gridColumn_Valor_Bruto.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Bruto.FieldName = "Valor_Bruto";
            this.gridColumn_Valor_Bruto.Name = "gridColumn_Valor_Bruto";
            this.gridColumn_Valor_Bruto.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Valor_Produtos_Bruto
            // 
            this.gridColumn_Valor_Produtos_Bruto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Produtos_Bruto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Produtos_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Produtos_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor_Produtos_Bruto, "gridColumn_Valor_Produtos_Bruto");
            this.gridColumn_Valor_Produtos_Bruto.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Produtos_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Produtos_Bruto.FieldName = "Valor_Produtos_Bruto";
            this.gridColumn_Valor_Produtos_Bruto.Name = "gridColumn_Valor_Produtos_Bruto";
            this.gridColumn_Valor_Produtos_Bruto.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_fiou_id
            // 
            resources.ApplyResources(this.gridColumn_fiou_id, "gridColumn_fiou_id");
            this.gridColumn_fiou_id.FieldName = "fiou_id";
            this.gridColumn_fiou_id.Name = "gridColumn_fiou_id";
            // 
            // uscInfo_Cliente_Notas_Periodo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Cliente_Notas_Periodo";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
