/*
 * A DevExpress user control that shows, in a read-only grid, the products one customer bought,
 * loaded from a stored procedure. The constructor stores the customer, builds the designer
 * controls, configures the grid and the options bar, and wires the product button. The host first
 * calls CALTARIX_Aplicar_Contexto to store a period and a branch, then CALTARIX_Atualizar to run
 * the query with the customer, dates and branch held in fields and bind the result. The product
 * button reads the product key from the focused row and opens that product's information panel.
 */
#region ★ USINGs

using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#endregion

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    /// <summary>
    /// Panel listing the products one customer bought, filtered by the period and branch supplied
    /// through IInfo_Contexto.
    /// </summary>
    public class uscInfo_Cliente_Produtos_Comprados : XtraUserControl, IInfo_Contexto
    {
        #region ★ ATRIBUTOS

        /// <summary>
        /// Both properties are always true, which tells the host that this panel takes both a
        /// period and a branch.
        /// </summary>
        public bool CALTARIX_Usa_Periodo
        {
            get { return true; }
        }

        public bool CALTARIX_Usa_Filial
        {
            get { return true; }
        }

        #endregion

        #region ★ CONSTRUTOR

        BriveVan.Objetos.clsCliente myCliente;

        public uscInfo_Cliente_Produtos_Comprados(BriveVan.Objetos.clsCliente cliente)
        {
            myCliente = cliente;

            // The designer fields must exist before Inicializar_Componentes configures the grid
            // and the options bar. Keep these two calls in this order.
            InitializeComponent();
            Inicializar_Componentes();

            // produto
            this.simpleButton_Info_Produto.Click += delegate
            {
                // A negative handle means no data row is focused, for example on an empty grid, a
                // group row or the auto-filter row, so there is no product to open.
                if (gridView_Consulta.FocusedRowHandle < 0) return;

                // Reads the product key from the result row by field name, so it still works when
                // the user hides that column in the grid. A DBNull key turns into an empty string
                // here.
                string Produto_ID = gridView_Consulta.GetFocusedRowCellValue("fiot_prod_fkey").ToString();

                // The focused row is read at click time, so the product opened follows the user's
                // current sorting, grouping and filtering.
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(Produto_ID, false);
            };
        }

        #endregion

        #region ★ INICIALIZAÇÃO DOS COMPONENTES

        /// <summary>
        /// Turns the designer grid into a read-only list with an auto-filter row, a grouping panel,
        /// a footer and zebra rows, and links the options bar to it. It depends on the controls
        /// created by InitializeComponent.
        /// </summary>
        private void Inicializar_Componentes()
        {
            GridView_Atributos gridView_Atributos = new GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,

                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };
            // The extension applies the whole attribute set to the view in one call, after the
            // columns and their footer summaries already exist from the designer.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, gridView_Atributos);

            // The options bar starts with no controlled grid in the designer. Its export, print
            // and column buttons act on the grid only after this link is set.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            // Only the column, export and print buttons end up visible. Some of the buttons turned
            // off here were already turned off by the designer, so this code gives the final
            // state.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }

        #endregion

        #region ★ INTERFACE - IInfo_Contexto

        /// <summary>
        /// MinValue stays in place until CALTARIX_Aplicar_Contexto runs. Calling CALTARIX_Atualizar
        /// before that sends MinValue as both dates.
        /// </summary>
        DateTime myData_Inicial = DateTime.MinValue;
        DateTime myData_Final = DateTime.MinValue;
        /// <summary>
        /// Null is the state before any context is applied and whenever the host passes no branch.
        /// </summary>
        BriveVan.Objetos.clsFilial myFilial = null;

        /// <summary>
        /// This only stores the period and branch; the grid keeps its old rows until
        /// CALTARIX_Atualizar is called.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial objFilial)
        {
            this.myData_Inicial = dtData_Inicial;
            this.myData_Final = dtData_Final;
            this.myFilial = objFilial;
        }

        #endregion

        #region ★ INTERFACE - IInfo_Contexto - ATUALIZAR

        /// <summary>
        /// Reloads the grid from the stored procedure using the customer, period and branch
        /// currently held. Errors go to Util.Erros instead of being rethrown.
        /// </summary>
        public void CALTARIX_Atualizar()
        {
            // Puts the grid into its busy state before the query. The finally block always takes
            // it out again, whatever the outcome.
            ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Consulta);

            CALTARIX.ConexaoSqlClient cnn = null;
            try
            {
                // A new connection is created on each refresh and released in finally, so no
                // connection is held between refreshes.
                cnn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The dates go to the procedure unchecked. A start after the end, or the MinValue
                // defaults, reach the database as they are, and the procedure decides which
                // purchases fall inside the period.
                CALTARIX.Stored_Procedure stpCarregarConsulta = new CALTARIX.Stored_Procedure("sp_uscInfo_Cliente_Produtos_Comprados_Atualiza_Grid");
                stpCarregarConsulta.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, myCliente.ID, false);
                stpCarregarConsulta.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
                stpCarregarConsulta.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);
                // With no branch chosen, DBNull is sent so the procedure receives SQL NULL instead
                // of an empty branch ID.
                stpCarregarConsulta.Adicionar_Parametro("@site", SqlDbType.Char, (myFilial == null ? DBNull.Value : (object)myFilial.ID), false);
                // After this call the rows are read from the procedure object's Retorno_DataSet,
                // not from the connection.
                cnn.Carregar_Stored_Procedure(stpCarregarConsulta);
                // Binds the first result table directly. The grid columns match by FieldName, so
                // renaming a column in the procedure's result blanks that grid column without
                // raising an error.
                this.gridControl_Consulta.DataSource = stpCarregarConsulta.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // When anything in the try fails, DataSource is not reassigned, so the grid keeps
                // showing the rows of the last successful load.
                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Only close a connection that actually opened; if the constructor threw, cnn is
                // still null, and a failed open leaves it in a non-open state.
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open) cnn.Fechar();
                // This runs on success and failure alike, so the grid always leaves its busy
                // state. On failure the catch block has already called it once, so it must
                // tolerate a second call.
                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Consulta);
            }
        }

        #endregion

        /// <summary>
        /// Stays null unless the designer adds non-visual components. Dispose releases it only when
        /// it exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is released only on explicit disposal, when disposing is true.
        /// The base call then disposes the child controls, including the grid and the options bar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Produtos_Comprados));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Info_Produto = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Participacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Notas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Preco_Medio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Preco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultima_Compra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Familia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Interno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_prod_pkey = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Produto);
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
            // simpleButton_Info_Produto
            // 
            this.simpleButton_Info_Produto.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Produto.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.simpleButton_Info_Produto, "simpleButton_Info_Produto");
            this.simpleButton_Info_Produto.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Produto.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Produto.Name = "simpleButton_Info_Produto";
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
            this.gridColumn_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Qtde,
            this.gridColumn_Valor,
            this.gridColumn_Participacao,
            this.gridColumn_Qtde_Notas,
            this.gridColumn_Preco_Medio,
            this.gridColumn_Ultimo_Preco,
            this.gridColumn_Ultima_Compra,
            this.gridColumn_Dias,
            this.gridColumn_Unidade,
            this.gridColumn_Familia,
            this.gridColumn_Fabricante,
            this.gridColumn_Codigo_Interno,
            this.gridColumn_prod_pkey});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Codigo
            // 
            resources.ApplyResources(this.gridColumn_Codigo, "gridColumn_Codigo");
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Produto
            // 
            resources.ApplyResources(this.gridColumn_Produto, "gridColumn_Produto");
            this.gridColumn_Produto.FieldName = "Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.OptionsColumn.AllowEdit = false;
            this.gridColumn_Produto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Produto.Summary"))), resources.GetString("gridColumn_Produto.Summary1"), resources.GetString("gridColumn_Produto.Summary2"))});
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Qtde, "gridColumn_Qtde");
            this.gridColumn_Qtde.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde.FieldName = "Qtde";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Qtde.Summary"))), resources.GetString("gridColumn_Qtde.Summary1"), resources.GetString("gridColumn_Qtde.Summary2"))});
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
            this.gridColumn_Valor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Valor.Summary"))), resources.GetString("gridColumn_Valor.Summary1"), resources.GetString("gridColumn_Valor.Summary2"))});
            // 
            // gridColumn_Participacao
            // 
            this.gridColumn_Participacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Participacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Participacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Participacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Participacao, "gridColumn_Participacao");
            this.gridColumn_Participacao.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Participacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Participacao.FieldName = "Participacao";
            this.gridColumn_Participacao.Name = "gridColumn_Participacao";
            this.gridColumn_Participacao.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Qtde_Notas
            // 
            this.gridColumn_Qtde_Notas.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Notas.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Notas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Notas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Qtde_Notas, "gridColumn_Qtde_Notas");
            this.gridColumn_Qtde_Notas.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Notas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Notas.FieldName = "Qtde_Notas";
            this.gridColumn_Qtde_Notas.Name = "gridColumn_Qtde_Notas";
            this.gridColumn_Qtde_Notas.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Preco_Medio
            // 
            this.gridColumn_Preco_Medio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Preco_Medio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Preco_Medio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Preco_Medio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Preco_Medio, "gridColumn_Preco_Medio");
            this.gridColumn_Preco_Medio.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Preco_Medio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Preco_Medio.FieldName = "Preco_Medio";
            this.gridColumn_Preco_Medio.Name = "gridColumn_Preco_Medio";
            this.gridColumn_Preco_Medio.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Ultimo_Preco
            // 
            this.gridColumn_Ultimo_Preco.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Preco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Ultimo_Preco.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Preco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Ultimo_Preco, "gridColumn_Ultimo_Preco");
            this.gridColumn_Ultimo_Preco.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Ultimo_Preco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ultimo_Preco.FieldName = "Ultimo_Preco";
            this.gridColumn_Ultimo_Preco.Name = "gridColumn_Ultimo_Preco";
            this.gridColumn_Ultimo_Preco.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Ultima_Compra
            // 
            this.gridColumn_Ultima_Compra.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Compra.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Compra.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Compra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Ultima_Compra, "gridColumn_Ultima_Compra");
            this.gridColumn_Ultima_Compra.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultima_Compra.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultima_Compra.FieldName = "Ultima_Compra";
            this.gridColumn_Ultima_Compra.Name = "gridColumn_Ultima_Compra";
            this.gridColumn_Ultima_Compra.OptionsColumn.AllowEdit = false;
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
            this.gridColumn_Dias.FieldName = "Dias_Ultima_Compra";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Unidade
            // 
            resources.ApplyResources(this.gridColumn_Unidade, "gridColumn_Unidade");
            this.gridColumn_Unidade.FieldName = "Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Familia
            // 
            resources.ApplyResources(this.gridColumn_Familia, "gridColumn_Familia");
            this.gridColumn_Familia.FieldName = "Familia";
            this.gridColumn_Familia.Name = "gridColumn_Familia";
            this.gridColumn_Familia.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Fabricante
            // 
            resources.ApplyResources(this.gridColumn_Fabricante, "gridColumn_Fabricante");
            this.gridColumn_Fabricante.FieldName = "Fabricante";
            this.gridColumn_Fabricante.Name = "gridColumn_Fabricante";
            this.gridColumn_Fabricante.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_Codigo_Interno
            // 
            resources.ApplyResources(this.gridColumn_Codigo_Interno, "gridColumn_Codigo_Interno");
            this.gridColumn_Codigo_Interno.FieldName = "Codigo_Interno";
            this.gridColumn_Codigo_Interno.Name = "gridColumn_Codigo_Interno";
            this.gridColumn_Codigo_Interno.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn_prod_pkey
            // 
            resources.ApplyResources(this.gridColumn_prod_pkey, "gridColumn_prod_pkey");
            this.gridColumn_prod_pkey.FieldName = "fiot_prod_fkey";
            this.gridColumn_prod_pkey.Name = "gridColumn_prod_pkey";
            this.gridColumn_prod_pkey.OptionsColumn.AllowEdit = false;
            // 
            // uscInfo_Cliente_Produtos_Comprados
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Cliente_Produtos_Comprados";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fields filled by InitializeComponent. The rest of the class works through the grid
        /// control, its view, the options bar and the product button.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Produto;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Participacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Notas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Preco_Medio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Preco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Compra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fabricante;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Interno;
        /// <summary>
        /// Bound to fiot_prod_fkey, the same field name the product button reads from the focused
        /// row. Renaming it here or in the procedure breaks that lookup.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_prod_pkey;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        #endregion
    }
}
