/*
 * A WinForms user control that reads parent/child product code pairs with a quantity from the
 * first worksheet of an XLSX file, lists them in a grid, and on request writes each pair into the
 * database as an item of the parent's technical sheet. Opening a file rebuilds the shared myItens
 * list, and importing walks that same list, so Importar works on whatever was last loaded; before
 * any load the list is empty and the import loop does nothing. The spreadsheet control is hidden
 * and serves only to parse the file.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.Alrera.Importador_Estrutura
{
    using DocumentFormat = DevExpress.Spreadsheet.DocumentFormat;
    public class uscImportador_Estrutura : UserControl
    {
        /// <summary>
        /// One spreadsheet row: parent code from column A, child code from column D, and the
        /// linking quantity from column G.
        /// </summary>
        private class clsRow
        {
            /// <summary>
            /// Zero-based worksheet row index, so the first sheet row is 0.
            /// </summary>
            public int Linha { get; set; } = 0;
            public string Codigo_Pai { get; set; } = string.Empty;
            public string Codigo_Filho { get; set; } = string.Empty;
            decimal qtde_Ligacao = 0;
            /// <summary>
            /// Holds column G rounded to three decimals when it parsed, and stays 0 otherwise.
            /// </summary>
            public decimal Qtde_Ligacao { get => qtde_Ligacao; set => qtde_Ligacao = value; }
        }
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Dados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dados;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;
        /// <summary>
        /// Replaced on every successful Abrir and read by Importar; it is also the grid's data
        /// source.
        /// </summary>
        List<clsRow> myItens = new List<clsRow>();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes and the handler
        /// subscriptions use the controls it creates.
        /// </summary>
        public uscImportador_Estrutura()
        {
            InitializeComponent();
            Inicializar_Componentes();
            this.barButtonItem_Abrir.ItemClick += BarButtonItem_Abrir_ItemClick;
            this.barButtonItem_Importar.ItemClick += BarButtonItem_Importar_ItemClick;
        }
        /// <summary>
        /// Loads the chosen file, keeps the rows whose column G parses as a decimal, sorts them by
        /// parent code and binds them to the grid; the busy state is ended on both the success and
        /// the error path.
        /// </summary>
        private void BarButtonItem_Abrir_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.xtraOpenFileDialog.Filter = "Arquivos XLSX (*.xlsx)|*.xlsx|Todos os Arquivos (*.*)|*.*";
            this.xtraOpenFileDialog.FilterIndex = 1;
            this.xtraOpenFileDialog.RestoreDirectory = true;

            if (this.xtraOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // INICIAR TRABALHO:
                    this.gridControl_Dados.CALTARIX_Trabalho_Iniciar();
                    // CARREGAR ARQUIVO SELECIONADO:
                    this.spreadsheetControl.LoadDocument(this.xtraOpenFileDialog.FileName, DocumentFormat.Xlsx);
                    // Only Worksheets[0] is read; any other sheets are ignored.
                    IWorkbook wb = this.spreadsheetControl.Document;
                    myItens = new List<clsRow>();
                    // Counts consecutive rows whose column G did not parse, and is reset to 0 by
                    // any row that does parse.
                    int colunas_vazias_na_linha = 0;
                    int iRow = 0;
                    decimal nCell_QtdeLigacao = 0;
                    RowCollection rwCollection = wb.Worksheets[0].Rows;
                    // Stops after ten unparseable rows in a row. Example: a text header in row 0
                    // gives count 1 and is skipped, row 1 with 2.5 resets it to 0 and is kept, and
                    // rows 5 to 14 all blank end the loop after row 14.
                    do
                    {
                        clsRow myRow = new clsRow();
                        Row iRows = rwCollection[iRow];
                        myRow.Linha = iRow;
                        myRow.Codigo_Pai = ((CellRange)iRows["A"]).Value.ToString();
                        myRow.Codigo_Filho = ((CellRange)iRows["D"]).Value.ToString();
                        // Column G decides whether a row is kept; columns A and D are not checked
                        // here, so blank codes can still enter the list.
                        if (Decimal.TryParse(((CellRange)iRows["G"]).Value.ToString(), out nCell_QtdeLigacao))
                        {
                            // Math.Round on decimal uses round-half-to-even, so 2.0125 becomes
                            // 2.012 and 1.23456 becomes 1.235.
                            myRow.Qtde_Ligacao = Math.Round(nCell_QtdeLigacao, 3);
                            colunas_vazias_na_linha = 0;
                        }
                        else
                        {
                            colunas_vazias_na_linha++;
                        }
                        // Zero here means the current row parsed, because a failed row has just
                        // made the count at least 1.
                        if (colunas_vazias_na_linha == 0)
                        {
                            myItens.Add(myRow);
                        }
                        iRow++;
                    }
                    while (colunas_vazias_na_linha < 10);
                    // OrderBy is stable, so rows sharing a parent code keep their sheet order, and
                    // that order becomes the insertion order during import.
                    myItens = myItens.OrderBy(o => o.Codigo_Pai).ToList();
                    this.gridControl_Dados.DataSource = myItens;
                    this.gridControl_Dados.RefreshDataSource();
                    // PARAR AGUARDO.
                    this.gridControl_Dados.CALTARIX_Trabalho_Descansar();
                }
                catch (Exception ex)
                {
                    // PARAR AGUARDO.
                    this.gridControl_Dados.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }
        /// <summary>
        /// Imports each loaded row inside its own transaction, so rows committed before a failure
        /// remain, while progress advances once per row, including rows that are skipped.
        /// </summary>
        private void BarButtonItem_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Importação?") == DialogResult.No) { return; }
            CALTARIX.ConexaoSqlClient myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The progress maximum is the full list count, matching the single Incrementar call
            // per row.
            Util.Trabalho.Progresso.Iniciar(this.myItens.Count, true);
            try
            {
            foreach (clsRow itens in myItens)
            {
                // Rows with a blank code on either side, or a parent equal to its child, are
                // skipped without touching the database.
                if (!string.IsNullOrWhiteSpace(itens.Codigo_Pai) &&
                    !string.IsNullOrWhiteSpace(itens.Codigo_Filho))
                {
                    if (itens.Codigo_Pai != itens.Codigo_Filho)
                    {
                        BriveVan.Objetos.clsProduto myProdutoPai = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, myBanco);
                        myProdutoPai.Codigo = itens.Codigo_Pai;
                        // Both products must be found by code; if either is missing the row is
                        // skipped and no transaction is opened.
                        if (myProdutoPai.Carregar_Por_Codigo())
                        {
                            BriveVan.Objetos.clsProduto myProdutoFilho = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, myBanco);
                            myProdutoFilho.Codigo = itens.Codigo_Filho;
                            if (myProdutoFilho.Carregar_Por_Codigo())
                            {
                                // The transaction covers creating the sheet, the duplicate check
                                // and the item insert, so a new sheet and its first item are
                                // committed together.
                                myBanco.Transacao_Begin(); // BEGIN
                                BriveVan.Objetos.clsProduto_Ficha_Tecnica myProdutoPaiFicha;
                                // EXISTE FICHA?
                                if (myProdutoPai.Ficha_Tecnica != null)
                                {
                                    myProdutoPaiFicha = myProdutoPai.Ficha_Tecnica;
                                }
                                else
                                {
                                    // NÃO EXISTE FICHA: INSERIR UMA.
                                    myProdutoPaiFicha = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, myBanco);
                                    myProdutoPaiFicha.Fantasma = false;
                                    myProdutoPaiFicha.Bloqueado = false;
                                    myProdutoPaiFicha.Inserir();
                                    myProdutoPai.Associar_Ficha_Tecnica(myProdutoPaiFicha);
                                }
                                // VERIFICAR SE O FILHO JÁ NÃO FOI ADICIONADO. (CUIDADO COM A FICHA FANTASMA!!!)
                                StringBuilder myItemVerificar = new StringBuilder();
                                // Counts existing links between this sheet and this child product,
                                // so importing the same pair twice adds it only once, and the
                                // first quantity is kept.
                                myItemVerificar.Append("SELECT COUNT(0) AS Total ");
                                myItemVerificar.Append("FROM Product_Mount_Iten ");
                                myItemVerificar.Append("WHERE ");
                                myItemVerificar.Append("prmi_prmo_fkey = '" + myProdutoPaiFicha.ID + "' ");
                                myItemVerificar.Append("AND prmi_prod_fkey = '" + myProdutoFilho.Pkey + "'");
                                int nExisteItemFabricado = Convert.ToInt32(myBanco.Pegar_Campo(myItemVerificar.ToString()));
                                if (nExisteItemFabricado == 0)
                                {
                                    // The sheet's current item count sets the new item's position.
                                    // Example: three existing items give Ordem 4.
                                    int nTotalItensExistentes = Convert.ToInt32(myBanco.Pegar_Campo("SELECT COUNT(0) FROM Product_Mount_Iten WHERE prmi_prmo_fkey = '" + myProdutoPaiFicha.ID + "'"));
                                    // ADICIONAR PRODUTO NA ESTRUTURA. (FICHA DE UMA)
                                    BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item myProdutoPaiFichaItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, myBanco);
                                    myProdutoPaiFichaItem.Produto_Ficha_Tecnica = myProdutoPaiFicha;
                                    myProdutoPaiFichaItem.Produto = myProdutoFilho;
                                    myProdutoPaiFichaItem.Quantidade = itens.Qtde_Ligacao;
                                    myProdutoPaiFichaItem.Offline_Produto_Ficha_Tecnica = null;
                                    myProdutoPaiFichaItem.Ordem = nTotalItensExistentes + 1;
                                    myProdutoPaiFichaItem.Inserir();
                                }
                                myBanco.Transacao_Commit(false); // END
                            }
                        }
                    }
                }
                // Runs for every row, whether or not anything was written.
                Util.Trabalho.Progresso.Incrementar();
            }
            }
            finally
            {
            // The database connection is closed once after all rows, or when a row fails, after
            // the progress indicator is stopped. Fechar_e_Rollback first undoes the transaction a
            // failed row left open.
            Util.Trabalho.Descansar();
            myBanco.Fechar_e_Rollback();
            }
        }
        /// <summary>
        /// Applies a read-only grid layout with header wrapping, zebra rows and a footer, and no
        /// filter, grouping or search panels.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var myGridViewAttributes = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            this.gridView_Dados.CALTARIX_Ajustar_UI(myGridViewAttributes);
        }
        /// <summary>
        /// Disposes the designer's component container, which holds the open-file dialog, then the
        /// base control.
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
        /// Builds a ribbon with Abrir XLSX and Importar buttons, a grid filling the control, and
        /// the spreadsheet control docked at the bottom but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscImportador_Estrutura));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Abrir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Dados = new DevExpress.XtraGrid.GridControl();
            this.gridView_Dados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraOpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.spreadsheetControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barButtonItem_Abrir,
            this.barButtonItem_Importar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 20;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(797, 31);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Abrir
            // 
            this.barButtonItem_Abrir.Caption = "Abrir XLSX";
            this.barButtonItem_Abrir.Id = 16;
            this.barButtonItem_Abrir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // 
            // barButtonItem_Importar
            // 
            this.barButtonItem_Importar.Caption = "Importar";
            this.barButtonItem_Importar.Id = 19;
            this.barButtonItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage")));
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Dados
            // 
            this.gridControl_Dados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Dados.Location = new System.Drawing.Point(0, 31);
            this.gridControl_Dados.MainView = this.gridView_Dados;
            this.gridControl_Dados.MenuManager = this.ribbonControl1;
            this.gridControl_Dados.Name = "gridControl_Dados";
            this.gridControl_Dados.Size = new System.Drawing.Size(797, 337);
            this.gridControl_Dados.TabIndex = 2;
            this.gridControl_Dados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Dados});
            // 
            // gridView_Dados
            // 
            this.gridView_Dados.GridControl = this.gridControl_Dados;
            this.gridView_Dados.Name = "gridView_Dados";
            // 
            // xtraOpenFileDialog
            // 
            this.xtraOpenFileDialog.FileName = "xtraOpenFileDialog1";
            // 
            // spreadsheetControl
            // 
            this.spreadsheetControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.spreadsheetControl.Location = new System.Drawing.Point(0, 368);
            this.spreadsheetControl.MenuManager = this.ribbonControl1;
            this.spreadsheetControl.Name = "spreadsheetControl";
            this.spreadsheetControl.Size = new System.Drawing.Size(797, 200);
            this.spreadsheetControl.TabIndex = 3;
            this.spreadsheetControl.Text = "spreadsheetControl1";
            this.spreadsheetControl.Visible = false;
            // 
            // uscImportador_Estrutura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Dados);
            this.Controls.Add(this.spreadsheetControl);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscImportador_Estrutura";
            this.Size = new System.Drawing.Size(797, 568);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
