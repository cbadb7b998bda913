/*
 * Lists one salesperson's invoices for a chosen period and branch in a read-only DevExpress grid,
 * with a button to open the focused invoice and a button to open its customer's information. The
 * constructor fixes the salesperson, builds the controls and wires both buttons. The host screen
 * passes the period and branch through CALTARIX_Aplicar_Contexto, which only keeps them in fields.
 * CALTARIX_Atualizar reads those fields and the salesperson's ID, calls a stored procedure, and
 * binds the first returned table to the grid. Both buttons read hidden key columns of the focused
 * row of that bound table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public class uscInfo_Vendedor_Notas_Periodo : XtraUserControl, IInfo_Contexto
    {
        clsVendedor myVendedor;
        DateTime myData_Inicial = DateTime.MinValue;
        DateTime myData_Final = DateTime.MinValue;
        clsFilial myFilial = null;
        /// <summary>
        /// This panel declares that it uses both the period and the branch from the screen context.
        /// </summary>
        public bool CALTARIX_Usa_Periodo => true;
        public bool CALTARIX_Usa_Filial => true;
        PanelControl panelControl_Opcoes;
        SimpleButton simpleButton_Info_Cliente;
        SimpleButton simpleButton_Detalhar_Nota;
        CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        DevExpress.XtraGrid.GridControl gridControl_Consulta;
        DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        GridColumn gridColumn_Nota;
        GridColumn gridColumn_Serie;
        GridColumn gridColumn_Emissao;
        GridColumn gridColumn_Tipo;
        GridColumn gridColumn_Cliente;
        GridColumn gridColumn_Cidade;
        GridColumn gridColumn_Valor;
        GridColumn gridColumn_Valor_Produtos;
        GridColumn gridColumn_Dias;
        GridColumn gridColumn_Filial;
        GridColumn gridColumn_Tipo_Movimento;
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl2;
        GridColumn gridColumn_Codigo_Cliente;
        GridColumn gridColumn_Valor_Bruto;
        GridColumn gridColumn_Valor_Produtos_Bruto;
        /// <summary>
        /// Like gridColumn_cust_pkey, this column never gets Visible set in InitializeComponent, so
        /// it stays hidden while still naming the field that the buttons read.
        /// </summary>
        GridColumn gridColumn_fiou_id;
        GridColumn gridColumn_cust_pkey;

        public uscInfo_Vendedor_Notas_Periodo(clsVendedor vendedor)
        {
            myVendedor = vendedor;
            // InitializeComponent must run first because it creates the controls that
            // Inicializar_Componentes and the click handlers use.
            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Detalhar_Nota.Click += (s, e) =>
            {
                // A negative handle means no data row is focused, such as an empty grid or a
                // focused group row. The button then does nothing.
                if (gridView_Consulta.FocusedRowHandle < 0) return;
                // fiou_id is not a visible column, but the detail screen needs it to find the
                // invoice.
                int fiouId = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("fiou_id"));
                // The helper returns the failure instead of throwing it. Null means the screen
                // opened, and anything else goes to the shared error handler.
                Exception objException = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(FindForm(), fiouId, false);
                if (objException != null)
                    Util.Erros.Processar_Erro(objException, null);
            };

            simpleButton_Info_Cliente.Click += (s, e) =>
            {
                if (gridView_Consulta.FocusedRowHandle < 0) return;
                // cust_pkey stays hidden. It is the key passed to the customer information view,
                // not the code shown to the user.
                string custPkey = gridView_Consulta.GetFocusedRowCellValue("cust_pkey").ToString();
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(custPkey, false);
            };
        }

        void Inicializar_Componentes()
        {
            // Makes the grid read-only with an auto-filter row, group panel, zebra rows and
            // footer, without a search panel or selection checkboxes.
            GridView_Atributos oGridView_Atributos = new GridView_Atributos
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
            gridView_Consulta.CALTARIX_Ajustar_UI(oGridView_Atributos);

            // The designer leaves the controlled view null, so the options bar only acts on the
            // grid after this assignment.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            // Some of these flags repeat the values set in InitializeComponent. Columns, Export
            // and Print are switched on only here.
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

        /// <summary>
        /// Only stores the context and does not reload. A caller must call CALTARIX_Atualizar afterwards
        /// for the grid to reflect the new period or branch.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        /// <summary>
        /// Reloads the grid from the stored procedure. CALTARIX_Aplicar_Contexto must run first: both
        /// dates start as DateTime.MinValue, which is outside the range of SqlDbType.DateTime, so
        /// the call would fail.
        /// </summary>
        public void CALTARIX_Atualizar()
        {
            // Paired with CALTARIX_Trabalho_Descansar in the finally block, so the busy state ends
            // after both a load and a failure.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscInfo_Vendedor_Notas_Periodo_Atualiza_Grid");
                // Sends the salesperson key as Char. A null myVendedor would throw here and be
                // reported by the catch block.
                objStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, myVendedor.ID);
                objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial);
                objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final);
                // With no branch chosen, the parameter is sent as DBNull.Value, because ADO.NET
                // sends no SQL NULL for a plain null value.
                objStored_Procedure.Adicionar_Parametro("@site", SqlDbType.Char, myFilial == null ? (object)DBNull.Value : myFilial.ID);
                // The procedure result is read from Retorno_DataSet right after this call, so it
                // must have filled at least one table, or Tables[0] throws.
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // The grid binds to the first result table. Its column names must match the
                // FieldName values set in InitializeComponent, including the hidden fiou_id and
                // cust_pkey that the buttons read.
                gridControl_Consulta.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            catch (Exception exception)
            {
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(exception, null);
            }
            finally
            {
                // The connection is closed only when it is still open, so a failure while opening
                // it leaves nothing to close.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose runs. That call disposes the child controls through the Controls
            // collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Each column's FieldName must match a column name in the stored procedure result, for
        /// example fiou_docu_numb for Nota and Dias_Desde_Emissao for Dias. Footer summaries count
        /// the Nota values and sum Valor and Valor_Produtos. Valor_Bruto and Valor_Produtos_Bruto
        /// have no Visible setting, so they start hidden. The BeginInit and EndInit pairs keep the
        /// grid and panel from laying out before all of their properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Vendedor_Notas_Periodo));
            panelControl_Opcoes = new PanelControl();
            labelControl2 = new LabelControl();
            simpleButton_Info_Cliente = new SimpleButton();
            simpleButton_Detalhar_Nota = new SimpleButton();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Nota = new GridColumn();
            gridColumn_Serie = new GridColumn();
            gridColumn_Emissao = new GridColumn();
            gridColumn_Tipo = new GridColumn();
            gridColumn_Cliente = new GridColumn();
            gridColumn_Cidade = new GridColumn();
            gridColumn_Valor = new GridColumn();
            gridColumn_Valor_Produtos = new GridColumn();
            gridColumn_Dias = new GridColumn();
            gridColumn_Filial = new GridColumn();
            gridColumn_Tipo_Movimento = new GridColumn();
            gridColumn_Codigo_Cliente = new GridColumn();
            gridColumn_Valor_Bruto = new GridColumn();
            gridColumn_Valor_Produtos_Bruto = new GridColumn();
            gridColumn_fiou_id = new GridColumn();
            gridColumn_cust_pkey = new GridColumn();
            ((ISupportInitialize)panelControl_Opcoes).BeginInit();
            panelControl_Opcoes.SuspendLayout();
            ((ISupportInitialize)gridControl_Consulta).BeginInit();
            ((ISupportInitialize)gridView_Consulta).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            panelControl_Opcoes.Controls.Add(labelControl2);
            panelControl_Opcoes.Controls.Add(simpleButton_Info_Cliente);
            panelControl_Opcoes.Controls.Add(simpleButton_Detalhar_Nota);
            panelControl_Opcoes.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes.Dock = DockStyle.Top;
            panelControl_Opcoes.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes.Name = "panelControl_Opcoes";
            panelControl_Opcoes.Size = new System.Drawing.Size(1011, 36);
            panelControl_Opcoes.TabIndex = 0;
            // 
            // labelControl2
            // 
            labelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            labelControl2.Appearance.Options.UseBackColor = true;
            labelControl2.Appearance.Options.UseTextOptions = true;
            labelControl2.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl2.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControl2.ImageOptions.SvgImage = (SvgImage)resources.GetObject("labelControl2.ImageOptions.SvgImage");
            labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            labelControl2.Location = new System.Drawing.Point(328, 3);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(537, 30);
            labelControl2.TabIndex = 24;
            labelControl2.Text = "Notas fiscais próprias do vendedor no período e na filial selecionados. O valor da devolução entra negativo, então o total do rodapé é o faturamento líquido.";
            // 
            // simpleButton_Info_Cliente
            // 
            simpleButton_Info_Cliente.Appearance.Options.UseTextOptions = true;
            simpleButton_Info_Cliente.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            simpleButton_Info_Cliente.Dock = DockStyle.Left;
            simpleButton_Info_Cliente.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Info_Cliente.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Info_Cliente.ImageOptions.SvgImage");
            simpleButton_Info_Cliente.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Info_Cliente.Location = new System.Drawing.Point(162, 2);
            simpleButton_Info_Cliente.Name = "simpleButton_Info_Cliente";
            simpleButton_Info_Cliente.Size = new System.Drawing.Size(160, 32);
            simpleButton_Info_Cliente.TabIndex = 2;
            simpleButton_Info_Cliente.Text = "Abrir Centro de Informações do Cliente";
            // 
            // simpleButton_Detalhar_Nota
            // 
            simpleButton_Detalhar_Nota.Appearance.Options.UseTextOptions = true;
            simpleButton_Detalhar_Nota.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            simpleButton_Detalhar_Nota.Dock = DockStyle.Left;
            simpleButton_Detalhar_Nota.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Detalhar_Nota.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Detalhar_Nota.ImageOptions.SvgImage");
            simpleButton_Detalhar_Nota.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Detalhar_Nota.Location = new System.Drawing.Point(2, 2);
            simpleButton_Detalhar_Nota.Name = "simpleButton_Detalhar_Nota";
            simpleButton_Detalhar_Nota.Size = new System.Drawing.Size(160, 32);
            simpleButton_Detalhar_Nota.TabIndex = 1;
            simpleButton_Detalhar_Nota.Text = "Detalhar a Nota Fiscal";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(871, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = DockStyle.Fill;
            gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.Size = new System.Drawing.Size(1011, 424);
            gridControl_Consulta.TabIndex = 1;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new GridColumn[] { gridColumn_Nota, gridColumn_Serie, gridColumn_Emissao, gridColumn_Tipo, gridColumn_Cliente, gridColumn_Cidade, gridColumn_Valor, gridColumn_Valor_Produtos, gridColumn_Dias, gridColumn_Filial, gridColumn_Tipo_Movimento, gridColumn_Codigo_Cliente, gridColumn_Valor_Bruto, gridColumn_Valor_Produtos_Bruto, gridColumn_fiou_id, gridColumn_cust_pkey });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Nota
            // 
            gridColumn_Nota.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Nota.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Nota.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Nota.Caption = "Nota";
            gridColumn_Nota.FieldName = "fiou_docu_numb";
            gridColumn_Nota.Name = "gridColumn_Nota";
            gridColumn_Nota.OptionsColumn.FixedWidth = true;
            gridColumn_Nota.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fiou_docu_numb", "{0:N0} notas") });
            gridColumn_Nota.Visible = true;
            gridColumn_Nota.VisibleIndex = 0;
            gridColumn_Nota.Width = 80;
            // 
            // gridColumn_Serie
            // 
            gridColumn_Serie.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Serie.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Serie.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Serie.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Serie.Caption = "Série";
            gridColumn_Serie.FieldName = "Serie";
            gridColumn_Serie.Name = "gridColumn_Serie";
            gridColumn_Serie.OptionsColumn.FixedWidth = true;
            gridColumn_Serie.Visible = true;
            gridColumn_Serie.VisibleIndex = 1;
            gridColumn_Serie.Width = 100;
            // 
            // gridColumn_Emissao
            // 
            gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Emissao.Caption = "Emissão";
            gridColumn_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Emissao.FieldName = "fiou_date";
            gridColumn_Emissao.Name = "gridColumn_Emissao";
            gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            gridColumn_Emissao.Visible = true;
            gridColumn_Emissao.VisibleIndex = 2;
            gridColumn_Emissao.Width = 90;
            // 
            // gridColumn_Tipo
            // 
            gridColumn_Tipo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Tipo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Tipo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Tipo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Tipo.Caption = "Tipo";
            gridColumn_Tipo.FieldName = "Tipo";
            gridColumn_Tipo.Name = "gridColumn_Tipo";
            gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            gridColumn_Tipo.Visible = true;
            gridColumn_Tipo.VisibleIndex = 3;
            gridColumn_Tipo.Width = 90;
            // 
            // gridColumn_Cliente
            // 
            gridColumn_Cliente.Caption = "Cliente";
            gridColumn_Cliente.FieldName = "Cliente";
            gridColumn_Cliente.Name = "gridColumn_Cliente";
            gridColumn_Cliente.Visible = true;
            gridColumn_Cliente.VisibleIndex = 4;
            // 
            // gridColumn_Cidade
            // 
            gridColumn_Cidade.Caption = "Cidade";
            gridColumn_Cidade.FieldName = "Cidade";
            gridColumn_Cidade.Name = "gridColumn_Cidade";
            gridColumn_Cidade.OptionsColumn.FixedWidth = true;
            gridColumn_Cidade.Visible = true;
            gridColumn_Cidade.VisibleIndex = 5;
            gridColumn_Cidade.Width = 150;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:C2}") });
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 6;
            gridColumn_Valor.Width = 100;
            // 
            // gridColumn_Valor_Produtos
            // 
            gridColumn_Valor_Produtos.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_Produtos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Produtos.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Produtos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Produtos.Caption = "Total dos Produtos";
            gridColumn_Valor_Produtos.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor_Produtos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Produtos.FieldName = "Valor_Produtos";
            gridColumn_Valor_Produtos.Name = "gridColumn_Valor_Produtos";
            gridColumn_Valor_Produtos.OptionsColumn.FixedWidth = true;
            gridColumn_Valor_Produtos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Produtos", "{0:C2}") });
            gridColumn_Valor_Produtos.Visible = true;
            gridColumn_Valor_Produtos.VisibleIndex = 7;
            gridColumn_Valor_Produtos.Width = 110;
            // 
            // gridColumn_Dias
            // 
            gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Dias.Caption = "Dias";
            gridColumn_Dias.DisplayFormat.FormatString = "{0:N0}";
            gridColumn_Dias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Dias.FieldName = "Dias_Desde_Emissao";
            gridColumn_Dias.Name = "gridColumn_Dias";
            gridColumn_Dias.OptionsColumn.FixedWidth = true;
            gridColumn_Dias.Visible = true;
            gridColumn_Dias.VisibleIndex = 8;
            gridColumn_Dias.Width = 60;
            // 
            // gridColumn_Filial
            // 
            gridColumn_Filial.Caption = "Filial";
            gridColumn_Filial.FieldName = "Filial";
            gridColumn_Filial.Name = "gridColumn_Filial";
            gridColumn_Filial.OptionsColumn.FixedWidth = true;
            gridColumn_Filial.Visible = true;
            gridColumn_Filial.VisibleIndex = 9;
            gridColumn_Filial.Width = 120;
            // 
            // gridColumn_Tipo_Movimento
            // 
            gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            gridColumn_Tipo_Movimento.FieldName = "Tipo_Movimento";
            gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            gridColumn_Tipo_Movimento.OptionsColumn.FixedWidth = true;
            gridColumn_Tipo_Movimento.Visible = true;
            gridColumn_Tipo_Movimento.VisibleIndex = 10;
            gridColumn_Tipo_Movimento.Width = 140;
            // 
            // gridColumn_Codigo_Cliente
            // 
            gridColumn_Codigo_Cliente.Caption = "Código do Cliente";
            gridColumn_Codigo_Cliente.FieldName = "cust_code";
            gridColumn_Codigo_Cliente.Name = "gridColumn_Codigo_Cliente";
            gridColumn_Codigo_Cliente.OptionsColumn.FixedWidth = true;
            gridColumn_Codigo_Cliente.Visible = true;
            gridColumn_Codigo_Cliente.VisibleIndex = 11;
            gridColumn_Codigo_Cliente.Width = 100;
            // 
            // gridColumn_Valor_Bruto
            // 
            gridColumn_Valor_Bruto.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_Bruto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Bruto.Caption = "Valor Bruto";
            gridColumn_Valor_Bruto.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Bruto.FieldName = "Valor_Bruto";
            gridColumn_Valor_Bruto.Name = "gridColumn_Valor_Bruto";
            gridColumn_Valor_Bruto.OptionsColumn.FixedWidth = true;
            gridColumn_Valor_Bruto.Width = 120;
            // 
            // gridColumn_Valor_Produtos_Bruto
            // 
            gridColumn_Valor_Produtos_Bruto.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_Produtos_Bruto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Produtos_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Produtos_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Produtos_Bruto.Caption = "Total dos Produtos Bruto";
            gridColumn_Valor_Produtos_Bruto.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor_Produtos_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Produtos_Bruto.FieldName = "Valor_Produtos_Bruto";
            gridColumn_Valor_Produtos_Bruto.Name = "gridColumn_Valor_Produtos_Bruto";
            gridColumn_Valor_Produtos_Bruto.OptionsColumn.FixedWidth = true;
            gridColumn_Valor_Produtos_Bruto.Width = 130;
            // 
            // gridColumn_fiou_id
            // 
            gridColumn_fiou_id.Caption = "fiou_id";
            gridColumn_fiou_id.FieldName = "fiou_id";
            gridColumn_fiou_id.Name = "gridColumn_fiou_id";
            // 
            // gridColumn_cust_pkey
            // 
            gridColumn_cust_pkey.Caption = "cust_pkey";
            gridColumn_cust_pkey.FieldName = "cust_pkey";
            gridColumn_cust_pkey.Name = "gridColumn_cust_pkey";
            // 
            // uscInfo_Vendedor_Notas_Periodo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Consulta);
            Controls.Add(panelControl_Opcoes);
            Name = "uscInfo_Vendedor_Notas_Periodo";
            Size = new System.Drawing.Size(1011, 460);
            ((ISupportInitialize)panelControl_Opcoes).EndInit();
            panelControl_Opcoes.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Consulta).EndInit();
            ((ISupportInitialize)gridView_Consulta).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
