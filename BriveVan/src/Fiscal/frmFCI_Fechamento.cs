/*
 * Windows Forms ribbon window that runs a closing pass for import content sheets (FCI) against the
 * database. On load it wires the process button and builds the ribbon images and close button.
 * Processing opens one connection, picks a stored procedure from the radio option, saves one
 * zero-valued sheet per returned product row, then runs a static cleanup and a static calculation
 * on that same connection before closing it. Each phase is wrapped in a Util.Trabalho
 * Iniciar/Descansar pair, and a separate button exports through its own sheet object.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using CALTARIX;
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Fiscal
{
    public partial class frmFCI_Fechamento : RibbonForm
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        CALTARIX.Winforms.Util.Funcoes_GridView.AutoHeightHelper GridHelper;

        CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper objGridOpcoes;

        /// <summary>
        /// Cria o frmFCI_Fechamento.
        /// </summary>
        public frmFCI_Fechamento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after the constructor's InitializeComponent, so every control and ribbon page
        /// already exists when it is wired here.
        /// </summary>
        void frmFCI_Fechamento_Load(object sender, EventArgs e)
        {
            // The click handler is attached at load time, not in the designer code, so it is bound
            // only once the form loads.
            barButtonItem_Processar.ItemClick += new ItemClickEventHandler(barButtonItem_Processar_ItemClick);

            // Needs the ribbon page created by the designer code, because the close button is
            // placed on Pages[0].
            Inicializar_Ribbon();

          }

        /// <summary>
        /// Runs the closing in a fixed order: drop unsent sheets, create one sheet per composite
        /// product, delete sheets without a composition, then calculate import content. Each step
        /// works on what the step before it left in place.
        /// </summary>
        void barButtonItem_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cria Objeto de Conexão Padrão
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Objetos.clsFCI objFCI = new Objetos.clsFCI(null, conexao);
            DataSet dsRetorno = new DataSet();
            // Chosen by the radio option below; its DataSet result drives the product loop.
            Stored_Procedure stp = null;

            // Identificar o Método de Preenchimento
            Util.Trabalho.Iniciar("Selecionando produtos...", true);

            // The designer adds three radio items in order, so SelectedIndex 0, 1 and 2 match the
            // three captions shown to the user.
            if (radioGroup_Origem.SelectedIndex == 0)
            {
                // Index 0 is the "all composite products" option. Only that option deletes every
                // unsent sheet before regenerating.
                stp = new Stored_Procedure("sp_EVRANO_frmFCI_Fechamento_Pegar_Compostos");

                //
                // Excluir Todas as FCI não Enviadas
                Objetos.clsFCI.Excluir_FCI_Nao_Enviadas(conexao);
            }
            else 
            {
                if (radioGroup_Origem.SelectedIndex == 1)
                    stp = new Stored_Procedure("");
                else if (radioGroup_Origem.SelectedIndex == 2)
                    stp = new Stored_Procedure("");
            }

            // Loads the procedure result as a DataSet, which must happen before the row count is
            // read for the progress bar and before the loop reads Tables[0].
            conexao.Carregar_Stored_Procedure(stp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Preparar e carregar produtos
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.Append("SELECT prod_pkey, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, prod_desc,  prod_fisc_clas, ");
            sbSQL.Append("prod_codigo_gtin, prod_unit, prod_prmo_fkey ");
            sbSQL.Append("FROM Product ");
            sbSQL.Append("WHERE prod_bar__code IN ('695.800.175-1')");
            sbSQL.Append(" AND NOT prod_prmo_fkey IS NULL ");

            // Processar Lista
            Util.Trabalho.Progresso.Iniciar(stp.Retorno_DataSet.Tables[0].Rows.Count, false);

            // Changes the message of the progress session started by Iniciar above, without
            // starting a new one.
            Util.Trabalho.Atualizar_Aviso("Analisando estrutura dos produtos industrializados e gerando FCI...", true);

            // Each row must carry a prod_pkey column, since it is the only field read from the
            // row.
            foreach (DataRow dr in stp.Retorno_DataSet.Tables[0].Rows)
            {
                // A new sheet object is built for every row, so no field or key from the previous
                // product carries over into the next save.
                objFCI = new Objetos.clsFCI(null, conexao);

                // Gera Ficha com Produto + Fórmula Cadastrada
                Objetos.clsProduto objProduto = new Objetos.clsProduto(null, conexao);

                // The key is set before Carregar so that the load uses this product's key.
                objProduto.Pkey = dr["prod_pkey"].ToString();
                objProduto.Carregar();

                // The sheet is saved with zero values and an empty control number. The
                // import-content figures are filled in later by the calculation step.
                objFCI.Conteudo_Importacao_NF = 0.0m;
                objFCI.Conteudo_Importacao_Real = 0.0m;
                // The assessment date is the local clock time when each row is processed, so rows
                // in one run can differ by a few seconds.
                objFCI.Data_Apuracao = DateTime.Now;
                objFCI.Numero_Controle_FCI = string.Empty;
                objFCI.Valor_Parcela_Importada = 0.0m;
                objFCI.Valor_Saida_Interestadual = 0.0m;
                // All fields and the product are assigned before Salvar, so the save sees a
                // complete sheet.
                objFCI.Produto = objProduto;

                objFCI.Salvar();

                // The reference is dropped here; the next iteration constructs a fresh object at
                // its top.
                objFCI = null;

                // Called once per row, matching the count passed to Progresso.Iniciar, so with 40
                // rows the bar reaches 40 of 40.
                Util.Trabalho.Progresso.Incrementar();
            }

            // This must run after the loop so that it also removes sheets created just now for
            // products with no composition.
            Objetos.clsFCI.Excluir_FCI_Sem_Composicao(conexao);

            // Ends the first progress session before the next Iniciar opens the second; each
            // Iniciar in this method is paired with a Descansar.
            Util.Trabalho.Descansar();

            Util.Trabalho.Iniciar("Calculando conteúdo de importação...", true);

            // Reprocessar Conteúdo de Acordo com as NFS
            Objetos.clsFCI.Calcular_Fichas_Pendentes(conexao);

            // Closed only after the cleanup and calculation calls, which all share this one
            // connection.
            conexao.Fechar();
            conexao = null;

            Util.Trabalho.Descansar();
        }

        // INICIO: Tratamento dos Botões da Barra
        void Inicializar_Ribbon()
        {
            // Small and large image sets are loaded before any index is set, since LargeImageIndex
            // picks from LargeImages.
            ribbonControl_FCI.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_FCI.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Ajusta Imagens dos itens Largos
            barButtonItem_Processar.LargeImageIndex = 10;

            // The close button is added to the first ribbon page, so at least one page must exist.
            BarButtonItem barButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbonControl_FCI.Pages[0]);
            // The created button gets this form's close handler, so clicking it closes only this
            // window.
            barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(Fechar_ItemClick);
        }

        /// <summary>
        /// Manipulador do botão Fechar - Fecha o frmFCI_Fechamento atual.
        /// </summary>
        void Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired to the button's Click event in InitializeComponent.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The export builds its own sheet object from the current session and the connection
            // string, separate from the processing connection.
            Objetos.clsFCI objFCI = new Objetos.clsFCI(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            // The target is passed as a folder path that ends in a backslash.
            objFCI.Gerar_Arquivo(@"c:\temp\");
        }

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base call runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para o suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonControl_FCI = new RibbonControl();
            barButtonItem_Processar = new BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            ribbonStatusBar = new RibbonStatusBar();
            panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            simpleButton1 = new SimpleButton();
            groupControl3 = new GroupControl();
            groupControl2 = new GroupControl();
            checkEdit2 = new CheckEdit();
            checkEdit_Atualizar_CST = new CheckEdit();
            groupControl1 = new GroupControl();
            radioGroup_Origem = new RadioGroup();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_FCI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Cabecalho).BeginInit();
            panelControl_Cabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Atualizar_CST.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Origem.Properties).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl_FCI
            // 
            ribbonControl_FCI.ExpandCollapseItem.Id = 0;
            ribbonControl_FCI.Items.AddRange(new BarItem[] { ribbonControl_FCI.ExpandCollapseItem, barButtonItem_Processar });
            ribbonControl_FCI.Location = new System.Drawing.Point(0, 0);
            ribbonControl_FCI.Margin = new Padding(3, 2, 3, 2);
            ribbonControl_FCI.MaxItemId = 3;
            ribbonControl_FCI.Name = "ribbonControl_FCI";
            ribbonControl_FCI.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
            ribbonControl_FCI.Size = new System.Drawing.Size(891, 144);
            ribbonControl_FCI.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Processar
            // 
            barButtonItem_Processar.Caption = "Processar Fechamento";
            barButtonItem_Processar.Hint = "Processa os Produtos Compostos e gera FCI quando aplicável";
            barButtonItem_Processar.Id = 1;
            barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "FCI";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Processar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "FCI";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 505);
            ribbonStatusBar.Margin = new Padding(3, 2, 3, 2);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbonControl_FCI;
            ribbonStatusBar.Size = new System.Drawing.Size(891, 31);
            // 
            // panelControl_Cabecalho
            // 
            panelControl_Cabecalho.Controls.Add(simpleButton1);
            panelControl_Cabecalho.Controls.Add(groupControl3);
            panelControl_Cabecalho.Controls.Add(groupControl2);
            panelControl_Cabecalho.Controls.Add(groupControl1);
            panelControl_Cabecalho.Dock = DockStyle.Top;
            panelControl_Cabecalho.Location = new System.Drawing.Point(0, 144);
            panelControl_Cabecalho.Margin = new Padding(3, 2, 3, 2);
            panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            panelControl_Cabecalho.Size = new System.Drawing.Size(891, 215);
            panelControl_Cabecalho.TabIndex = 5;
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new System.Drawing.Point(349, 187);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(75, 23);
            simpleButton1.TabIndex = 3;
            simpleButton1.Text = "simpleButton1";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // groupControl3
            // 
            groupControl3.Location = new System.Drawing.Point(595, 102);
            groupControl3.Margin = new Padding(3, 2, 3, 2);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(292, 91);
            groupControl3.TabIndex = 2;
            groupControl3.Text = "groupControl3";
            // 
            // groupControl2
            // 
            groupControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupControl2.Controls.Add(checkEdit2);
            groupControl2.Controls.Add(checkEdit_Atualizar_CST);
            groupControl2.Location = new System.Drawing.Point(501, 5);
            groupControl2.Margin = new Padding(3, 2, 3, 2);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(386, 93);
            groupControl2.TabIndex = 1;
            groupControl2.Text = "Opções Adicionais";
            // 
            // checkEdit2
            // 
            checkEdit2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            checkEdit2.Location = new System.Drawing.Point(4, 37);
            checkEdit2.Margin = new Padding(3, 2, 3, 2);
            checkEdit2.MenuManager = ribbonControl_FCI;
            checkEdit2.Name = "checkEdit2";
            checkEdit2.Properties.Caption = "checkEdit2";
            checkEdit2.Size = new System.Drawing.Size(381, 19);
            checkEdit2.TabIndex = 2;
            // 
            // checkEdit_Atualizar_CST
            // 
            checkEdit_Atualizar_CST.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            checkEdit_Atualizar_CST.EditValue = true;
            checkEdit_Atualizar_CST.Location = new System.Drawing.Point(4, 22);
            checkEdit_Atualizar_CST.Margin = new Padding(3, 2, 3, 2);
            checkEdit_Atualizar_CST.MenuManager = ribbonControl_FCI;
            checkEdit_Atualizar_CST.Name = "checkEdit_Atualizar_CST";
            checkEdit_Atualizar_CST.Properties.Caption = "Atualizar a CST de ORIGEM do ICMS para 3 ou 5 onde se aplicar";
            checkEdit_Atualizar_CST.Size = new System.Drawing.Size(381, 19);
            checkEdit_Atualizar_CST.TabIndex = 1;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(radioGroup_Origem);
            groupControl1.Location = new System.Drawing.Point(4, 5);
            groupControl1.Margin = new Padding(3, 2, 3, 2);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(491, 136);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Produtos que terão FCI calculada";
            // 
            // radioGroup_Origem
            // 
            radioGroup_Origem.Location = new System.Drawing.Point(6, 22);
            radioGroup_Origem.Margin = new Padding(3, 2, 3, 2);
            radioGroup_Origem.MenuManager = ribbonControl_FCI;
            radioGroup_Origem.Name = "radioGroup_Origem";
            radioGroup_Origem.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            radioGroup_Origem.Properties.Appearance.Options.UseBackColor = true;
            radioGroup_Origem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioGroup_Origem.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Gerar para Todos os Produtos Compostos (Reprocessa Todas as Fichas Técnicas)"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente Produtos Compostos Novos (Sem FCI no Período Atual)"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Para um Produto Específico (Reprocessa sua Ficha Técnica)") });
            radioGroup_Origem.Size = new System.Drawing.Size(481, 59);
            radioGroup_Origem.TabIndex = 1;
            // 
            // frmFCI_Fechamento
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(891, 536);
            Controls.Add(panelControl_Cabecalho);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbonControl_FCI);
            Margin = new Padding(3, 2, 3, 2);
            Name = "frmFCI_Fechamento";
            Ribbon = ribbonControl_FCI;
            StatusBar = ribbonStatusBar;
            Text = "Fechamento FCI (Ficha de Conteúdo de Importação)";
            Load += new EventHandler(frmFCI_Fechamento_Load);
            ((System.ComponentModel.ISupportInitialize)ribbonControl_FCI).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Cabecalho).EndInit();
            panelControl_Cabecalho.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Atualizar_CST.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup_Origem.Properties).EndInit();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// All of these controls are created and laid out in InitializeComponent.
        /// </summary>
        private RibbonControl ribbonControl_FCI;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private GroupControl groupControl3;
        /// <summary>
        /// Starts checked because the designer sets EditValue to true.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Atualizar_CST;
        /// <summary>
        /// Its item order defines the indices tested in barButtonItem_Processar_ItemClick, so
        /// reordering the items changes which procedure runs.
        /// </summary>
        private RadioGroup radioGroup_Origem;
        private CheckEdit checkEdit2;
        private SimpleButton simpleButton1;
    }
}
