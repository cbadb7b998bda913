/*
 * Windows Forms ribbon dialog that builds FCI sheets, either for every composite product or for
 * products picked in a lookup or typed as codes. On load it attaches the ribbon and radio
 * handlers, fills the product lookup from a stored procedure and keeps the lookup disabled until
 * the specific option is chosen. Processar asks for confirmation and hands off to Gerar_FCI, which
 * branches on the radio index. The specific branch saves, checks and calculates one sheet per
 * product through Gerar_FCI_Especifico. The all-products branch deletes untransmitted sheets,
 * saves zeroed ones for each composite product and calculates them in bulk on one shared
 * connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan;
using BriveVan.Idiomas;

namespace BriveVan.Fiscal
{
    /// <summary>
    /// The dialog keeps no state beyond its controls, so Gerar_FCI reads the radio group, lookup
    /// and code box at the moment Processar is clicked.
    /// </summary>
    public class frmGerar_FCI : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_FCI;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Atualizar_CST;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Produto;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Origem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Free-text list of product codes separated by ';'. Under the specific option, any
        /// non-blank text here replaces the lookup selection.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Codigos;
        /// <summary>
        /// Designer container released in Dispose. InitializeComponent never assigns it, so it
        /// stays null and the Dispose check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The values match the item order in radioGroup_Origem. They are compared against
        /// SelectedIndex, so reordering the items requires changing these values too.
        /// </summary>
        private enum eOpcoes
        {
            Todos = 0,
            Novos = 1,
            Especifico = 2
        }

        /// <summary>
        /// Only the designer layout is built here. Handlers, images and the lookup data are set
        /// later in the Load handler, so code that runs between construction and Load sees an
        /// unfilled lookup.
        /// </summary>
        public frmGerar_FCI()
        {
            InitializeComponent();

            return;
        }

        /// <summary>
        /// Handlers are attached here rather than in InitializeComponent. The lookup starts
        /// disabled in Inicializar_Componentes and is enabled only when Especifico is chosen.
        /// </summary>
        private void frmGerar_FCI_Load(Object sender, EventArgs e)
        {
            barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(barButtonItem_Fechar_ItemClick);
            barButtonItem_Processar.ItemClick += new ItemClickEventHandler(barButtonItem_Processar_ItemClick);
            radioGroup_Origem.SelectedIndexChanged += new EventHandler(radioGroup_Origem_SelectedIndexChanged);

            Inicializar_Componentes();

            return;
        }

        /// <summary>
        /// The form closes only after the user confirms and Gerar_FCI returns true.
        /// </summary>
        private void barButtonItem_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Any answer other than Yes does nothing and leaves the form open.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Mensagens_Telas.frmGerar_FCI__Confirmar_Geracao) == DialogResult.Yes)
            {
                // A false result, such as a blocked empty selection or the all-products path,
                // keeps the form open so the user can change the options.
                if (Gerar_FCI())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }

            return;
        }

        /// <summary>
        /// Cancel lets a caller that opened the form with ShowDialog tell a closed dialog apart
        /// from a completed generation.
        /// </summary>
        private void barButtonItem_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();

            return;
        }

        /// <summary>
        /// Only the lookup is toggled. textEdit_Codigos stays enabled for every option, but it is
        /// read only under Especifico.
        /// </summary>
        private void radioGroup_Origem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both other options disable the lookup, but its selected value is kept. That value is
            // ignored because Gerar_FCI reads it only on the specific branch.
            if (radioGroup_Origem.SelectedIndex == (int)eOpcoes.Especifico)
            {
                searchLookUpEdit_Produto.Enabled = true;                
            }
            else
            {
                searchLookUpEdit_Produto.Enabled = false;      
            }

            return;
        }

        /// <summary>
        /// Runs once from Load, after the handlers are attached.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ribbon_FCI.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_FCI.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // These indexes point into the 32-pixel collection just assigned to LargeImages, so
            // that collection has to be set first for the buttons to show their icons.
            barButtonItem_Processar.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar;
            barButtonItem_Fechar.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar;

            // The lookup is bound to the first table the procedure returns. It displays the
            // "Produto" column and stores prod_pkey, which Gerar_FCI later passes to
            // Gerar_FCI_Especifico as a string.
            ConexaoSqlClient cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp_produto = new Stored_Procedure("sp_EVRANO_frmGerar_FCI_Carregar_Produto");
            cnn.Carregar_Stored_Procedure(sp_produto, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            searchLookUpEdit_Produto.Properties.NullText = "[Nenhum Produto Selecionado]";
            searchLookUpEdit_Produto.Properties.ShowClearButton = false;
            searchLookUpEdit_Produto.Properties.DisplayMember = "Produto";
            searchLookUpEdit_Produto.Properties.ValueMember = "prod_pkey";
            searchLookUpEdit_Produto.Properties.DataSource = sp_produto.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Produto.Enabled = false;


            // The lookup holds the DataTable already filled by the procedure call, so closing the
            // connection here does not empty the list.
            cnn.Fechar();

            return;
        }

        /// <summary>
        /// Returns true only on the specific branch once products were processed, and Processar
        /// uses that to close the form with OK. Every other path returns false.
        /// </summary>
        private bool Gerar_FCI()
        {
            if (radioGroup_Origem.SelectedIndex == (int)eOpcoes.Especifico)
            {
                // Both inputs must be empty to block processing. If only one of them is filled,
                // the form goes ahead.
                if (searchLookUpEdit_Produto.EditValue == null && string.IsNullOrWhiteSpace(textEdit_Codigos.Text))
                {
                    Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmGerar_FCI__Produto_Nao_Selecionado);

                    return false;
                }

                // A non-blank code list takes precedence over the lookup selection. The lookup
                // value is used only when the text box is empty.
                if (string.IsNullOrWhiteSpace(textEdit_Codigos.Text))
                {
                    // EditValue cannot be null here, because the check above returned when both
                    // inputs were empty and the text box is empty on this branch.
                    Gerar_FCI_Especifico(searchLookUpEdit_Produto.EditValue.ToString());

                    return true;
                }
                else
                {
                    // Codes are separated by ';'. Blank entries, such as those from a trailing ';'
                    // or ";;", are skipped, and a repeated code is processed once per occurrence.
                    string[] codigos = textEdit_Codigos.Text.Split(';');

                    // Entries are not trimmed. For "A; B" the loop sees "A" and " B", and " B" is
                    // assigned to Codigo with its leading space.
                    foreach (string item in codigos)
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            // A fresh product object is built for each code, so a failed lookup
                            // for one code leaves nothing behind for the next.
                            clsProduto p = new clsProduto(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                            p.Codigo = item;

                            if (p.Carregar_Por_Codigo())
                            {
                                // A product found by code but with a null Ficha_Tecnica gets a
                                // warning and is skipped, and its key never reaches
                                // Gerar_FCI_Especifico.
                                if (p.Ficha_Tecnica != null)
                                {
                                    Gerar_FCI_Especifico(p.Pkey);
                                }
                                else
                                {
                                    Util.Mensagem.Exibir_Aviso("Produto sem ficha técnica: " + p.Codigo);
                                }

                            }
                            else
                            {
                                Util.Mensagem.Exibir_Aviso("Produto não encontrado: " + p.Codigo);
                            }
                        }
                    }

                    // This message is shown even when every code produced a warning, because
                    // per-code failures do not stop the loop or change the result.
                    Util.Mensagem.Exibir_Informacao("Fichas geradas");

                    return true;
                }               
            }
            else if (radioGroup_Origem.SelectedIndex == (int)eOpcoes.Novos)
            {
                return false;
            }
            else if (radioGroup_Origem.SelectedIndex == (int)eOpcoes.Todos)
            {
                // After this call the method falls through to the final return false, so the form
                // stays open once processing ends.
                Gerar_FCI_Todos();
            }

            return false;

        }

        /// <summary>
        /// Opens its own connection for each call, loads the product by key and builds one sheet on
        /// that connection. In the code-list loop this runs once for each valid code.
        /// </summary>
        private void Gerar_FCI_Especifico(string sProd_Pkey)
        {
            ConexaoSqlClient cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto produto = new clsProduto(null, cnn);
            clsFCI fci = new clsFCI(null, cnn);

            produto.Pkey = sProd_Pkey;
            produto.Carregar();

            // A new sheet starts with zero values, an empty control number and the current date.
            // These values are filled in by the calculation steps that follow.
            fci.Conteudo_Importacao_NF = 0;
            fci.Conteudo_Importacao_Real = 0;
            fci.Data_Apuracao = DateTime.Now;
            fci.Numero_Controle_FCI = string.Empty;
            fci.Valor_Parcela_Importada = 0;
            fci.Valor_Saida_Interestadual = 0;
            fci.Produto = produto;
            // The sheet is saved before its content is checked, so fci.Conteudo is read after the
            // save. A product with no content leaves a saved record that Excluir removes.
            fci.Salvar();

            // An empty content list ends here without computing values. Otherwise the steps below
            // run in sequence: the imported portion is computed, then the interstate sale value is
            // computed and stored, and only then is the sheet calculated.
            if (fci.Conteudo.Count == 0)
            {
                fci.Excluir();

                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmGerar_FCI__Sem_Conteudo);

                return;
            }

            fci.Apurar_e_Atualizar_Parcela_Importada(DateTime.Now);
            fci.Apurar_Valor_Saida_Interestadual();
            fci.Atualizar_Valor_Saida_Interestadual();
            fci.Calcular_Ficha();

            return;
        }

        /// <summary>
        /// This path rebuilds sheets for every composite product. The order of the steps matters.
        /// Untransmitted sheets are deleted first, then a zeroed sheet is saved for each product
        /// returned by the procedure. Sheets without composition are then removed, and finally all
        /// pending sheets are calculated on the same connection.
        /// </summary>
        private void Gerar_FCI_Todos()
        {
            // One connection serves every step, including the static calls, and it is closed only
            // after the pending sheets are calculated.
            ConexaoSqlClient cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFCI fci = new clsFCI(null, cnn);


            Stored_Procedure sp = null;

            //Primeiro excluo todas que não estão transmitidas.
            clsFCI.Excluir_FCI_Nao_Enviadas(cnn);


            // The procedure's first table must have a prod_pkey column. Each of its rows produces
            // one saved sheet, and its row count sizes the progress bar.
            sp = new Stored_Procedure("sp_EVRANO_frmFCI_Fechamento_Pegar_Compostos");
            cnn.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            
            //Processa as fci's
            Util.Trabalho.Progresso.Iniciar(sp.Retorno_DataSet.Tables[0].Rows.Count, false);
            // The progress total was set to the row count just above and the loop increments once
            // per row, so the bar is full when every row has been saved.
            Util.Trabalho.Atualizar_Aviso("Analisando estrutura dos produtos industrializados e gerando FCI...", true);
            
            foreach (DataRow r in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // Each row gets its own sheet and product objects. Only the save happens here, and
                // the values are calculated later in bulk by Calcular_Fichas_Pendentes.
                fci = new clsFCI(null, cnn);
                // Products here use the shared connection, unlike the code-list path, which builds
                // them from the session and the connection string.
                clsProduto p = new clsProduto(null, cnn);
                p.Pkey = r["prod_pkey"].ToString();
                p.Carregar();
                
                fci.Conteudo_Importacao_NF = 0;
                fci.Conteudo_Importacao_Real = 0;
                fci.Data_Apuracao = DateTime.Now;
                fci.Numero_Controle_FCI = string.Empty;
                fci.Valor_Parcela_Importada = 0;
                fci.Valor_Saida_Interestadual = 0;
                fci.Produto = p;
                fci.Salvar();

                // Dropping the reference only affects this iteration, because the next row builds
                // a new sheet at the top of the loop.
                fci = null;

                Util.Trabalho.Progresso.Incrementar();
            }

            // Runs after all saves, so sheets that the loop just created for products without
            // composition are removed before the bulk calculation.
            clsFCI.Excluir_FCI_Sem_Composicao(cnn);

            //Agora atualiza as pendentes.
            Util.Trabalho.Descansar();
            // Starts a second working notice after Descansar ended the first phase, so the
            // calculation shows its own message.
            Util.Trabalho.Iniciar("Calculando conteúdo de importação...", true);
            // Values are calculated once for all pending sheets rather than per product. That is
            // why the loop above only saves zeroed sheets.
            clsFCI.Calcular_Fichas_Pendentes(cnn);
            // Closing comes after the bulk calculation because every step above shares this
            // connection.
            cnn.Fechar();

            cnn = null;
            // Ends the working notice started for the calculation phase.
            Util.Trabalho.Descansar();

            return;
        }        

        /// <summary>
        /// Releases the designer container when disposing from code, then lets the ribbon form
        /// release its controls.
        /// </summary>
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
            this.ribbon_FCI = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Atualizar_CST = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.searchLookUpEdit_Produto = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Origem = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Codigos = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_FCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atualizar_CST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_FCI
            // 
            this.ribbon_FCI.ExpandCollapseItem.Id = 0;
            this.ribbon_FCI.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_FCI.ExpandCollapseItem,
            this.barButtonItem_Processar,
            this.barButtonItem_Fechar});
            this.ribbon_FCI.Location = new System.Drawing.Point(0, 0);
            this.ribbon_FCI.MaxItemId = 4;
            this.ribbon_FCI.Name = "ribbon_FCI";
            this.ribbon_FCI.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_FCI.Size = new System.Drawing.Size(716, 143);
            this.ribbon_FCI.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Processar
            // 
            this.barButtonItem_Processar.Caption = "Processar";
            this.barButtonItem_Processar.Id = 1;
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 3;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "FCI";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "FCI";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 382);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_FCI;
            this.ribbonStatusBar.Size = new System.Drawing.Size(716, 31);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.checkEdit_Atualizar_CST);
            this.groupControl2.Location = new System.Drawing.Point(11, 297);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(694, 74);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Opções Adicionais";
            // 
            // checkEdit_Atualizar_CST
            // 
            this.checkEdit_Atualizar_CST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_Atualizar_CST.EditValue = true;
            this.checkEdit_Atualizar_CST.Location = new System.Drawing.Point(4, 22);
            this.checkEdit_Atualizar_CST.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEdit_Atualizar_CST.Name = "checkEdit_Atualizar_CST";
            this.checkEdit_Atualizar_CST.Properties.Caption = "Atualizar a CST de ORIGEM do ICMS para 3, 5 ou 8 onde se aplicar";
            this.checkEdit_Atualizar_CST.Size = new System.Drawing.Size(689, 19);
            this.checkEdit_Atualizar_CST.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.textEdit_Codigos);
            this.groupControl1.Controls.Add(this.searchLookUpEdit_Produto);
            this.groupControl1.Controls.Add(this.radioGroup_Origem);
            this.groupControl1.Location = new System.Drawing.Point(11, 151);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(694, 133);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Produtos que terão FCI calculada";
            // 
            // searchLookUpEdit_Produto
            // 
            this.searchLookUpEdit_Produto.Location = new System.Drawing.Point(28, 82);
            this.searchLookUpEdit_Produto.MenuManager = this.ribbon_FCI;
            this.searchLookUpEdit_Produto.Name = "searchLookUpEdit_Produto";
            this.searchLookUpEdit_Produto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Produto.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Produto.Size = new System.Drawing.Size(656, 20);
            this.searchLookUpEdit_Produto.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 323;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Produto";
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 1140;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 255;
            // 
            // radioGroup_Origem
            // 
            this.radioGroup_Origem.Location = new System.Drawing.Point(6, 22);
            this.radioGroup_Origem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioGroup_Origem.Name = "radioGroup_Origem";
            this.radioGroup_Origem.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_Origem.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Origem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Origem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos os Produtos Compostos (Reprocessa Todas as Fichas Técnicas)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Produtos Compostos Novos (Sem FCI no Período Atual)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Produto Específico (Reprocessa sua Ficha Técnica)")});
            this.radioGroup_Origem.Size = new System.Drawing.Size(481, 59);
            this.radioGroup_Origem.TabIndex = 1;
            // 
            // textEdit_Codigos
            // 
            this.textEdit_Codigos.Location = new System.Drawing.Point(28, 105);
            this.textEdit_Codigos.MenuManager = this.ribbon_FCI;
            this.textEdit_Codigos.Name = "textEdit_Codigos";
            this.textEdit_Codigos.Size = new System.Drawing.Size(656, 20);
            this.textEdit_Codigos.TabIndex = 3;
            // 
            // frmGerar_FCI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 413);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_FCI);
            this.Name = "frmGerar_FCI";
            this.Ribbon = this.ribbon_FCI;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Geração de FCI (Ficha de Conteúdo de Importação)";
            this.Load += new System.EventHandler(this.frmGerar_FCI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_FCI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atualizar_CST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigos.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
