using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX.Extensions;
using static CALTARIX.SQLEdit;
using BriveVan.Componentes.Extensoes;
namespace BriveVan.Integracoes.Paytrack
{
    public class uscManutencao_Paytrack_RDV11_Importador : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private DevExpress.XtraBars.BarButtonItem myBotao_Importar;

        private List<clsLayout> myLayout;

        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Fonte;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Resultado;
        private DevExpress.XtraGrid.GridControl gridControl_Resultado;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resultado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.GridControl gridControl_Layout;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private System.ComponentModel.IContainer components = null;
        public uscManutencao_Paytrack_RDV11_Importador()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos myGridAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Resultado, myGridAtributos);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Layout, myGridAtributos);
        }

        public void Carregar()
        {
            myLayout = new List<clsLayout>()
            {
                new clsLayout("A", "#", "paytrack_id_registro", eSQLEdit_DataType.pDecimal) ,
                new clsLayout("B", "Descrição", "paytrack_descricao",eSQLEdit_DataType.pString),
                new clsLayout("C", "Situação", "paytrack_situacao", eSQLEdit_DataType.pString),
                new clsLayout("D", "Data prestação de contas", "paytrack_data_prestacao_contas", eSQLEdit_DataType.pDate),
                new clsLayout("E", "Conferente", "paytrack_conferente", eSQLEdit_DataType.pString),
                new clsLayout("F", "Data conferência", "paytrack_data_conferencia", eSQLEdit_DataType.pDate),
                new clsLayout("G", "Aprovador", "paytrack_aprovador", eSQLEdit_DataType.pString),
                new clsLayout("H", "Data finalização", "paytrack_data_finalizacao", eSQLEdit_DataType.pDate),
                new clsLayout("I", "Colaborador", "paytrack_colaborador", eSQLEdit_DataType.pString),
                new clsLayout("J", "Participantes", "paytrack_participantes", eSQLEdit_DataType.pString),
                new clsLayout("K", "Matricula", "paytrack_matricula", eSQLEdit_DataType.pString),
                new clsLayout("L", "CPF", "paytrack_CPF", eSQLEdit_DataType.pString),
                new clsLayout("M", "Fornecedor", "paytrack_fornecedor", eSQLEdit_DataType.pString),
                new clsLayout("N", "Tipo despesa", "paytrack_tipo_despesa", eSQLEdit_DataType.pString),
                new clsLayout("O", "Data despesa", "paytrack_data_despesa", eSQLEdit_DataType.pDate),
                new clsLayout("P", "Identificador", "paytrack_identificador", eSQLEdit_DataType.pString),
                new clsLayout("Q", "Centro de custo", "paytrack_centro_de_custo", eSQLEdit_DataType.pString),
                new clsLayout("R", "Percentual", "paytrack_percentual", eSQLEdit_DataType.pDecimal),
                new clsLayout("S", "Quantidade", "paytrack_quantidade", eSQLEdit_DataType.pDecimal),
                new clsLayout("T", "Moeda", "paytrack_moeda", eSQLEdit_DataType.pString),
                new clsLayout("U", "Valor", "paytrack_valor", eSQLEdit_DataType.pDecimal),
                new clsLayout("V", "Justificativa", "paytrack_justificativa", eSQLEdit_DataType.pString),
                new clsLayout("W", "Projeto", "paytrack_projeto", eSQLEdit_DataType.pString),
                new clsLayout("X", "Unidade de negócio", "paytrack_unidade_negocio", eSQLEdit_DataType.pString),
                new clsLayout("Y", "Fluxo", "paytrack_fluxo", eSQLEdit_DataType.pString),
                new clsLayout("Z", "Conta contábil", "paytrack_conta_contabil", eSQLEdit_DataType.pString),
                new clsLayout("AA", "Conta financeira", "paytrack_conta_financeira", eSQLEdit_DataType.pString),
                new clsLayout("AB", "Tipo de pagamento", "paytrack_tipo_pagamento", eSQLEdit_DataType.pString),
                new clsLayout("AC", "Data de criação", "paytrack_data_criacao", eSQLEdit_DataType.pDate),
                new clsLayout("AD", "Número da nota", "paytrack_numero_nota", eSQLEdit_DataType.pString),
                new clsLayout("AF", "Url imagem", "paytrack_url_imagem", eSQLEdit_DataType.pString) ,
            };

            gridControl_Layout.DataSource = myLayout;

            gridControl_Layout.RefreshDataSource();

            spreadsheetControl.CreateNewDocument();
            this.myBotao_Importar.Enabled = false;

            xtraTabControl1.SelectedTabPage = xtraTabPage_Fonte;

            xtraTabPage_Resultado.PageEnabled = false;
        }
        private class clsRowResult
        {
            public int Linha { get; set; } = 0;
            public string Resultado { get; set; } = string.Empty;
        }
        private void _Importar()
        {
            Util.Trabalho.Iniciar("Iniciando importação...", true);

            var workbook = spreadsheetControl.Document;
            
            int nLinhas_Importadas = 0;
            int rowIndex = 1;

            List<clsRowResult> myResultado = new List<clsRowResult>();

            var worksheet = workbook.Worksheets[0];
            DevExpress.Spreadsheet.RowCollection spreadsheetRows = worksheet.Rows;

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            while (true)
            {
                Util.Trabalho.Atualizar_Aviso($"Importando Linha {rowIndex}", true);

                var row = spreadsheetRows[rowIndex];

                if (row["A"].Value.IsEmpty)
                    break;

                Dictionary<string, DevExpress.Spreadsheet.CellValue> mapping = new Dictionary<string, DevExpress.Spreadsheet.CellValue>();

                foreach (var item in myLayout)
                {
                    mapping.Add(item.Fieldname, row[item.Coluna_Excel].Value);
                }

                BriveVan.Negocios.Integracao.Paytrack.RDV11 documents = new Negocios.Integracao.Paytrack.RDV11(Util.Sessao.Sessao_Atual, myConexao);

                Popula_Atributos(documents, mapping);

                Exception erro = documents.Importar_Registro(false);

                if (erro == null)
                {
                    nLinhas_Importadas++;

                    myResultado.Add(new clsRowResult()
                    {
                        Linha = rowIndex,
                        Resultado = "OK: Registro Importado",
                    });
                }
                else
                {
                    myResultado.Add(new clsRowResult()
                    {
                        Linha = rowIndex,
                        Resultado = $"ERRO: {erro.ToString()}",
                    });
                }

                rowIndex++;
            }

            gridControl_Resultado.DataSource = myResultado;
            gridControl_Resultado.RefreshDataSource();

            xtraTabPage_Resultado.PageEnabled = true;

            xtraTabControl1.SelectedTabPage = xtraTabPage_Resultado;
            
            Util.Trabalho.Descansar();
            myConexao.Fechar();
        }

        private void Popula_Atributos(BriveVan.Negocios.Integracao.Paytrack.RDV11 instance, Dictionary<string, DevExpress.Spreadsheet.CellValue> values)
        {
            Type type = typeof(BriveVan.Negocios.Integracao.Paytrack.RDV11);
            //Propriedades do tipo passado	

            foreach (var item in values)
            {   //Captura a propriedade //
                var method = type.GetProperty(item.Key);

                if (method != null)
                { //Verifica se a propiedade existe e pode ser gravada.	
                    if (method.CanWrite)
                    {
                        Type property_type = method.PropertyType;
                        TypeCode property_type_code = Type.GetTypeCode(property_type);

                        //Atribui o valor //					

                        if (!item.Value.IsEmpty)
                        {
                            if (property_type_code == TypeCode.DateTime && item.Value.DateTimeValue != DateTime.MinValue)
                            {
                                method.SetValue(instance, item.Value.DateTimeValue);
                            }
                            else if (property_type_code == TypeCode.String)
                            if (item.Key.ToUpper() == "paytrack_CPF".ToUpper()) method.SetValue(instance, item.Value.TextValue.CALTARIX_Pegar_Numeros()); else method.SetValue(instance, item.Value.TextValue);
                            else if (property_type_code == TypeCode.Boolean)
                            {
                                method.SetValue(instance, item.Value.BooleanValue);
                            }
                            else if (item.Value.IsNumeric)
                            {
                                if (property_type_code == TypeCode.Decimal) method.SetValue(instance, Convert.ToDecimal(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.Double) method.SetValue(instance, Convert.ToDouble(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.Single) method.SetValue(instance, Convert.ToSingle(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.Int16) method.SetValue(instance, Convert.ToInt16(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.Int32) method.SetValue(instance, Convert.ToInt32(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.Int64) method.SetValue(instance, Convert.ToInt64(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.UInt16) method.SetValue(instance, Convert.ToUInt16(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.UInt32) method.SetValue(instance, Convert.ToUInt32(item.Value.NumericValue));
                                else if (property_type_code == TypeCode.UInt64) method.SetValue(instance, Convert.ToUInt64(item.Value.NumericValue));

                            }
                        }
                    }
                }
            }
        }

        private class clsLayout
        {
            public string Coluna_Excel { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string Fieldname { get; set; } = string.Empty;
            private eSQLEdit_DataType DataType { get; set; } = eSQLEdit_DataType.pUndefined;
            public clsLayout(string Excel, string Descricao, string Fieldname, eSQLEdit_DataType DataType)
            {
                Coluna_Excel = Excel;
                this.Descricao = Descricao;
                this.Fieldname = Fieldname;
                this.DataType = DataType;
            }
        }
        #region Components

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroupImportacao = objRibbonPage.CALTARIX_Criar_Grupo("Importação", "ribbonPageGroup_Importacao");

            objRibbonPageGroupImportacao.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Abrir = objRibbonPageGroupImportacao.CALTARIX_Criar_Botao("Abrir XLSX", "barButtonIten_Abrir", this.svgImageCollection["open"]);
            objBotao_Abrir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Abrir_ItemClick);

            myBotao_Importar = objRibbonPageGroupImportacao.CALTARIX_Criar_Botao("Importar Dados", "barButtonIten_Importar", this.svgImageCollection["moveup"]);
            myBotao_Importar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MyBotao_Importar_ItemClick);

            // Fechar //
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroupFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objRibbonPageGroupFechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objRibbonPageGroupFechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s) { this.ParentForm.Close(); };

        }
        #endregion

        #region Events
        private void MyBotao_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação dos registros RDV11?") == System.Windows.Forms.DialogResult.No) return;

            _Importar();
        }
        private void ObjBotao_Abrir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xtraOpenFileDialog.Filter = "Arquivos XLSX do Excel (*.xlsx)|*.xlsx";
            xtraOpenFileDialog.FilterIndex = 1;
            xtraOpenFileDialog.RestoreDirectory = true;

            if (xtraOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.CALTARIX_Trabalho_Iniciar();

                    spreadsheetControl.LoadDocument(xtraOpenFileDialog.FileName, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                    this.myBotao_Importar.Enabled = true;

                    this.CALTARIX_Trabalho_Descansar();
                }
                catch (Exception ex)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }
        #endregion

        #region VS Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Paytrack_RDV11_Importador));
            this.xtraOpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Fonte = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.spreadsheetControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.gridControl_Layout = new DevExpress.XtraGrid.GridControl();
            this.gridView_Layout = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.xtraTabPage_Resultado = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Resultado = new DevExpress.XtraGrid.GridControl();
            this.gridView_Resultado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_Fonte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            this.xtraTabPage_Resultado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraOpenFileDialog
            // 
            this.xtraOpenFileDialog.FileName = "xtraOpenFileDialog1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Fonte;
            this.xtraTabControl1.Size = new System.Drawing.Size(989, 471);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Fonte,
            this.xtraTabPage_Resultado});
            // 
            // xtraTabPage_Fonte
            // 
            this.xtraTabPage_Fonte.Controls.Add(this.layoutControl_Main);
            this.xtraTabPage_Fonte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Fonte.ImageOptions.SvgImage")));
            this.xtraTabPage_Fonte.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Fonte.Name = "xtraTabPage_Fonte";
            this.xtraTabPage_Fonte.Size = new System.Drawing.Size(987, 439);
            this.xtraTabPage_Fonte.Text = "Fonte de Dados";
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.spreadsheetControl);
            this.layoutControl_Main.Controls.Add(this.gridControl_Layout);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(667, 1505, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(987, 439);
            this.layoutControl_Main.TabIndex = 6;
            this.layoutControl_Main.Text = "layoutControl1";
            // 
            // spreadsheetControl
            // 
            this.spreadsheetControl.Location = new System.Drawing.Point(222, 12);
            this.spreadsheetControl.Name = "spreadsheetControl";
            this.spreadsheetControl.Size = new System.Drawing.Size(763, 425);
            this.spreadsheetControl.TabIndex = 2;
            this.spreadsheetControl.Text = "spreadsheetControl1";
            this.spreadsheetControl.Visible = false;
            // 
            // gridControl_Layout
            // 
            this.gridControl_Layout.Location = new System.Drawing.Point(2, 12);
            this.gridControl_Layout.MainView = this.gridView_Layout;
            this.gridControl_Layout.Name = "gridControl_Layout";
            this.gridControl_Layout.Size = new System.Drawing.Size(206, 425);
            this.gridControl_Layout.TabIndex = 9;
            this.gridControl_Layout.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Layout});
            // 
            // gridView_Layout
            // 
            this.gridView_Layout.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView_Layout.GridControl = this.gridControl_Layout;
            this.gridView_Layout.Name = "gridView_Layout";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descricao";
            this.gridColumn3.FieldName = "Descricao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 31;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Col Excel";
            this.gridColumn4.FieldName = "Coluna_Excel";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Fieldname";
            this.gridColumn5.FieldName = "Fieldname";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.splitterItem1,
            this.layoutControlItem7,
            this.splitterItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(987, 439);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.spreadsheetControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(220, 10);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(767, 429);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(987, 10);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gridControl_Layout;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(210, 429);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(210, 10);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(10, 429);
            // 
            // xtraTabPage_Resultado
            // 
            this.xtraTabPage_Resultado.Controls.Add(this.gridControl_Resultado);
            this.xtraTabPage_Resultado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Resultado.ImageOptions.SvgImage")));
            this.xtraTabPage_Resultado.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.xtraTabPage_Resultado.Name = "xtraTabPage_Resultado";
            this.xtraTabPage_Resultado.Size = new System.Drawing.Size(795, 536);
            this.xtraTabPage_Resultado.Text = "Resultado";
            // 
            // gridControl_Resultado
            // 
            this.gridControl_Resultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Resultado.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Resultado.MainView = this.gridView_Resultado;
            this.gridControl_Resultado.Name = "gridControl_Resultado";
            this.gridControl_Resultado.Size = new System.Drawing.Size(795, 536);
            this.gridControl_Resultado.TabIndex = 0;
            this.gridControl_Resultado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Resultado});
            // 
            // gridView_Resultado
            // 
            this.gridView_Resultado.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Resultado.GridControl = this.gridControl_Resultado;
            this.gridView_Resultado.Name = "gridView_Resultado";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Linha";
            this.gridColumn1.FieldName = "Linha";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 65;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Resultado";
            this.gridColumn2.FieldName = "Resultado";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 705;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("open", "image://svgimages/actions/open.svg");
            this.svgImageCollection.Add("moveup", "image://svgimages/arrows/moveup.svg");
            // 
            // uscManutencao_Paytrack_RDV11_Importador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "uscManutencao_Paytrack_RDV11_Importador";
            this.Size = new System.Drawing.Size(989, 471);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage_Fonte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            this.xtraTabPage_Resultado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
