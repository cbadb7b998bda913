/*
 * Lists the products whose bill of materials contains the current product, loaded from one stored
 * procedure. The constructor builds the designer controls, applies a read-only grid style and sets
 * the starting column layout. The host assigns Produto and then calls Carregar, which passes the
 * product key and the checkbox state to the procedure and binds the first returned table to the
 * grid. Toggling the checkbox adjusts the columns and reloads, while Limpar uses the myLimpando
 * flag so the reset does not query. Double-clicking a row opens that product's own record.
 */
using CALTARIX;
using BriveVan.Cadastros.Produto;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Tab listing the products that use the current product in their bill of materials. The
    /// checkbox switches between direct parents only and the whole structure up to the finished
    /// products.
    /// </summary>
    public class uscCad_Produto_Ficha_Tecnica_Onde_Usado : UserControl, I_uscCad_Produto
    {
        /// <summary>
        /// True only while Limpar resets the checkbox, so that CheckedChanged updates the columns
        /// without reloading.
        /// </summary>
        private Boolean myLimpando;

        /// <summary>
        /// Holds designer components such as caltarixValidacao, which Dispose releases together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Mascara;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Acumulada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ficha;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Final;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Caminho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ciclo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Todos_Niveis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Must be set before Carregar, which reads Produto.Pkey.
        /// </summary>
        public clsProduto Produto { private get; set; }

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes styles
        /// gridView_Consulta and reads the checkbox, and both exist only after it.
        /// </summary>
        public uscCad_Produto_Ficha_Tecnica_Onde_Usado()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The grid is read-only, with a search panel and footer but no auto-filter row or
            // grouping panel.
            ExtGridView.GridView_Atributos AtrGridView = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, AtrGridView);

            // Estado inicial: apenas os produtos onde o produto é componente diretamente
            Ajustar_Colunas_Niveis();

            // Duplo-clique: navega para o cadastro do produto pai/final
            gridView_Consulta.DoubleClick += (s, e) =>
            {
                // A negative handle means no data row is focused, so there is nothing to open.
                if (gridView_Consulta.FocusedRowHandle < 0) return;

                // No grid column has prod_pkey as its FieldName, so the value is read from the
                // bound row by field name and the procedure's result must include that field.
                Object xProdPkey = gridView_Consulta.GetFocusedRowCellValue("prod_pkey");
                // A row with a null or blank key is ignored rather than opening an empty product
                // record.
                if (xProdPkey == null || String.IsNullOrWhiteSpace(xProdPkey.ToString())) return;

                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(xProdPkey.ToString());
            };

            // Alternar modo de busca: mostra/oculta colunas de níveis e recarrega
            checkEdit_Todos_Niveis.CheckedChanged += (s, e) =>
            {
                // The columns must match the mode before the reload. There is no reload while
                // clearing or before a product is assigned.
                Ajustar_Colunas_Niveis();
                if (!myLimpando && Produto != null) Carregar();
            };
        }

        /// <summary>
        /// Unchecking only hides the level columns and leaves the other indices as they are. The
        /// Situacao column is never made visible here.
        /// </summary>
        private void Ajustar_Colunas_Niveis()
        {
            // The five level columns share one visibility flag, so they always appear or disappear
            // together.
            Boolean xTodosNiveis = checkEdit_Todos_Niveis.Checked;
            gridColumn_Nivel.Visible = xTodosNiveis;
            gridColumn_Qtde_Acumulada.Visible = xTodosNiveis;
            gridColumn_Produto_Final.Visible = xTodosNiveis;
            gridColumn_Caminho.Visible = xTodosNiveis;
            gridColumn_Ciclo.Visible = xTodosNiveis;

            // When checked, ten columns show in this order: Nível, Código, Descrição, UN,
            // Quantidade, Qtde Acumulada, Ficha Técnica, Produto Final, Ciclo, Caminho.
            if (xTodosNiveis)
            {
                // Level comes first and Caminho last, because it is the widest column at 300.
                gridColumn_Nivel.VisibleIndex = 0;
                gridColumn1.VisibleIndex = 1;
                gridColumn2.VisibleIndex = 2;
                gridColumn3.VisibleIndex = 3;
                gridColumn4.VisibleIndex = 4;
                gridColumn_Qtde_Acumulada.VisibleIndex = 5;
                gridColumn_Ficha.VisibleIndex = 6;
                gridColumn_Produto_Final.VisibleIndex = 7;
                gridColumn_Ciclo.VisibleIndex = 8;
                gridColumn_Caminho.VisibleIndex = 9;
            }
        }

        /// <summary>
        /// Precondition: Produto is set. Its key is read inside the try, so an unset product is
        /// passed to Processar_Erro like any other failure.
        /// </summary>
        public void Carregar()
        {
            // The mode is read once, so the start and end of the busy indicator use the same value
            // even if the box changes meanwhile.
            Boolean xTodosNiveis = checkEdit_Todos_Niveis.Checked;
            // The busy indicator is used only for the all-levels query. Each path below must end
            // it.
            if (xTodosNiveis) ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Consulta);

            // Declared outside the try so the catch block can close a connection left open.
            ConexaoSqlClient xConexao = null;

            try
            {
                xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure xStoredProcedure = new Stored_Procedure("sp_uscCad_Produto_Ficha_Tecnica_Onde_Usado_Carregar_Niveis");
                xStoredProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Produto.Pkey, false);
                xStoredProcedure.Adicionar_Parametro("@todos_niveis", SqlDbType.Bit, xTodosNiveis, false);

                xConexao.Carregar_Stored_Procedure(xStoredProcedure);
                // The results stay in Retorno_DataSet, so the connection is closed before binding.
                xConexao.Fechar();

                // The grid binds to the first result table. Its columns must match the FieldNames
                // set in InitializeComponent.
                gridControl_Consulta.DataSource = xStoredProcedure.Retorno_DataSet.Tables[0];

                // The success path ends the indicator only after the grid is bound.
                if (xTodosNiveis) ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Consulta);
            }
            catch (Exception ex)
            {
                // The error is handled here and not rethrown, so the grid keeps whatever it showed
                // before.
                if (xConexao != null && xConexao.Estado_Conexao == ConnectionState.Open) xConexao.Fechar();
                // Mirrors the success path, so an indicator started above is always ended.
                if (xTodosNiveis) ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Consulta);
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Returns the tab to direct-parents mode and empties the grid. Produto is kept, so a later
        /// Carregar still queries the same product.
        /// </summary>
        public void Limpar()
        {
            // The flag wraps the checkbox reset so it does not start a query. If the box is
            // already unchecked, no event fires.
            myLimpando = true;
            // When the box was checked, this fires CheckedChanged, which hides the level columns
            // but skips Carregar because the flag is set.
            checkEdit_Todos_Niveis.Checked = false;
            myLimpando = false;

            gridControl_Consulta.DataSource = null;
            // Clearing DataSource alone may leave rows drawn, so the grid is refreshed.
            gridControl_Consulta.RefreshDataSource();
        }

        /// <summary>
        /// Does nothing. The grid is set non-editable, so this tab has no data to save.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// The validation runs before the component is added to objRestricoes, so the restrictions
        /// receive its current result.
        /// </summary>
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao();
            objRestricoes.Adicionar(caltarixValidacao);
        }

        /// <summary>
        /// Adds a single "Fechar" group to the given ribbon page, holding a close button.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var xRibbonPageGroup_Fechar = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            xRibbonPageGroup_Fechar.Tag = "##";

            var xButton_Close = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(xRibbonPageGroup_Fechar);
            xButton_Close.ItemClick += (e, s) =>
            {
                // Closes the whole form that contains this control, not just this tab.
                ParentForm.Close();
            };
        }

        /// <summary>
        /// Releases the components container along with everything registered in it.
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
        /// The checkbox fills the top 24-pixel row and the grid fills the rest. Of the eleven
        /// columns, only Código, Descrição, UN, Quantidade and Ficha Técnica start visible. Every
        /// FieldName here must match a column returned by the stored procedure.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Mascara = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Acumulada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ficha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Final = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Caminho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ciclo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit_Todos_Niveis = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Mascara)).BeginInit();
            this.layoutControl_Mascara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Todos_Niveis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Mascara
            // 
            this.layoutControl_Mascara.Controls.Add(this.checkEdit_Todos_Niveis);
            this.layoutControl_Mascara.Controls.Add(this.gridControl_Consulta);
            this.layoutControl_Mascara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Mascara.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Mascara.Name = "layoutControl_Mascara";
            this.layoutControl_Mascara.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(123, 258, 650, 400);
            this.layoutControl_Mascara.Root = this.Root;
            this.layoutControl_Mascara.Size = new System.Drawing.Size(807, 375);
            this.layoutControl_Mascara.TabIndex = 0;
            this.layoutControl_Mascara.Text = "layoutControl1";
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Location = new System.Drawing.Point(5, 29);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(797, 341);
            this.gridControl_Consulta.TabIndex = 4;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn_Nivel,
            this.gridColumn_Qtde_Acumulada,
            this.gridColumn_Ficha,
            this.gridColumn_Produto_Final,
            this.gridColumn_Caminho,
            this.gridColumn_Ciclo,
            this.gridColumn_Situacao});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(807, 375);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Consulta;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(801, 345);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 482;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 60;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Quantidade";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "prmi_qty";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 110;
            // 
            // gridColumn_Nivel
            // 
            this.gridColumn_Nivel.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Nivel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nivel.Caption = "Nível";
            this.gridColumn_Nivel.FieldName = "Nivel";
            this.gridColumn_Nivel.Name = "gridColumn_Nivel";
            this.gridColumn_Nivel.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nivel.Width = 55;
            // 
            // gridColumn_Qtde_Acumulada
            // 
            this.gridColumn_Qtde_Acumulada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Acumulada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Acumulada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Acumulada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Acumulada.Caption = "Qtde Acumulada";
            this.gridColumn_Qtde_Acumulada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Acumulada.FieldName = "Qtde_Acumulada";
            this.gridColumn_Qtde_Acumulada.Name = "gridColumn_Qtde_Acumulada";
            this.gridColumn_Qtde_Acumulada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Acumulada.Width = 120;
            // 
            // gridColumn_Ficha
            // 
            this.gridColumn_Ficha.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ficha.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ficha.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ficha.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ficha.Caption = "Ficha Técnica";
            this.gridColumn_Ficha.FieldName = "Ficha";
            this.gridColumn_Ficha.Name = "gridColumn_Ficha";
            this.gridColumn_Ficha.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ficha.Visible = true;
            this.gridColumn_Ficha.VisibleIndex = 4;
            this.gridColumn_Ficha.Width = 90;
            // 
            // gridColumn_Produto_Final
            // 
            this.gridColumn_Produto_Final.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Produto_Final.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Produto_Final.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Produto_Final.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Produto_Final.Caption = "Produto Final";
            this.gridColumn_Produto_Final.FieldName = "Produto_Final";
            this.gridColumn_Produto_Final.Name = "gridColumn_Produto_Final";
            this.gridColumn_Produto_Final.OptionsColumn.FixedWidth = true;
            this.gridColumn_Produto_Final.Width = 90;
            // 
            // gridColumn_Caminho
            // 
            this.gridColumn_Caminho.Caption = "Caminho";
            this.gridColumn_Caminho.FieldName = "Caminho";
            this.gridColumn_Caminho.Name = "gridColumn_Caminho";
            this.gridColumn_Caminho.Width = 300;
            // 
            // gridColumn_Ciclo
            // 
            this.gridColumn_Ciclo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ciclo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ciclo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ciclo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ciclo.Caption = "Ciclo";
            this.gridColumn_Ciclo.FieldName = "Ciclo";
            this.gridColumn_Ciclo.Name = "gridColumn_Ciclo";
            this.gridColumn_Ciclo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ciclo.Width = 60;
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
            this.gridColumn_Situacao.Width = 80;
            // 
            // checkEdit_Todos_Niveis
            // 
            this.checkEdit_Todos_Niveis.Location = new System.Drawing.Point(5, 5);
            this.checkEdit_Todos_Niveis.Name = "checkEdit_Todos_Niveis";
            this.checkEdit_Todos_Niveis.Properties.Caption = "Todos os níveis: subir a estrutura até os produtos finais";
            this.checkEdit_Todos_Niveis.Size = new System.Drawing.Size(797, 20);
            this.checkEdit_Todos_Niveis.StyleController = this.layoutControl_Mascara;
            this.checkEdit_Todos_Niveis.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit_Todos_Niveis;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(801, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // uscCad_Produto_Ficha_Tecnica_Onde_Usado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Mascara);
            this.Name = "uscCad_Produto_Ficha_Tecnica_Onde_Usado";
            this.Size = new System.Drawing.Size(807, 375);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Mascara)).EndInit();
            this.layoutControl_Mascara.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Todos_Niveis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
