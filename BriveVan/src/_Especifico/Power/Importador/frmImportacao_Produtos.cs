/*
 * Collects the options for a product spreadsheet import and returns them as a
 * Parametros_Importacao_Produtos. The constructor that takes earlier options copies them, shows
 * the target server and base and the balance rules, and ticks the check boxes; OnLoad then loads
 * the warehouse list from the database and unlocks the loading flag. The confirm action,
 * Confirmar, checks the file and, when balances are posted, the warehouse. Only after those checks
 * pass does it write the screen into myParametros, set DialogResult to OK and close, so Parametros
 * is meant to be read only after an OK result.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

using Mensagem = BriveVan.Util.Mensagem;
using Erros = BriveVan.Util.Erros;
using Logon = BriveVan.Util.Logon;

namespace BriveVan._Especifico.Power.Importador
{
    /// <summary>
    /// Dialog that gathers the options for a product spreadsheet import. The caller reads
    /// Parametros after the dialog closes with OK.
    /// </summary>
    public class frmImportacao_Produtos : XtraForm
    {
        /// <summary>
        /// Designer container; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblBanco;
        private DevExpress.XtraEditors.LabelControl lblArquivo;
        private DevExpress.XtraEditors.TextEdit txtArquivo;
        private DevExpress.XtraEditors.SimpleButton btnEscolherArquivo;
        private DevExpress.XtraEditors.LabelControl lblAlmoxarifado;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado;
        private DevExpress.XtraEditors.GroupControl grpCadastro;
        private DevExpress.XtraEditors.CheckEdit chkAtualizarDescricao;
        private DevExpress.XtraEditors.CheckEdit chkAtualizarNcm;
        private DevExpress.XtraEditors.CheckEdit chkAtualizarPeso;
        private DevExpress.XtraEditors.CheckEdit chkAtualizarOrigem;
        private DevExpress.XtraEditors.CheckEdit chkAtualizarUnidade;
        private DevExpress.XtraEditors.CheckEdit chkAtualizarPreco;
        private DevExpress.XtraEditors.GroupControl grpEstoque;
        private DevExpress.XtraEditors.CheckEdit chkAtualizarSaldo;
        private DevExpress.XtraEditors.CheckEdit chkUsarCustoPlanilha;
        private DevExpress.XtraEditors.CheckEdit chkCriarProdutos;
        private DevExpress.XtraEditors.LabelControl lblRegras;

        /// <summary>
        /// Returns the same instance that Confirmar fills. Before OK it still holds either the copy
        /// of the earlier options or a fresh default object.
        /// </summary>
        public Parametros_Importacao_Produtos Parametros
        {
            get { return myParametros; }
        }

        /// <summary>
        /// Holds a new instance so the screen always has values to show, even when the caller
        /// passes no earlier options.
        /// </summary>
        private Parametros_Importacao_Produtos myParametros = new Parametros_Importacao_Produtos();
        /// <summary>
        /// Stays true until OnLoad finishes. While the constructor sets the check boxes, their
        /// CheckedChanged handlers run, and this flag keeps the cost warning from popping up then.
        /// </summary>
        private bool myCarregando = true;

        public frmImportacao_Produtos()
        {
            // Builds the controls with the designer defaults. This constructor does no other
            // setup; the one below adds the labels, the confirm action and the option values.
            InitializeComponent();
        }

        public frmImportacao_Produtos(Parametros_Importacao_Produtos objAnteriores)
            : this()
        {
            // With null the default instance from the field initializer is kept, so Preencher_Tela
            // shows the default values of Parametros_Importacao_Produtos.
            if (objAnteriores != null)
            {
                // Confirmar writes into myParametros, so the form edits the result of Copiar
                // rather than objAnteriores itself.
                myParametros = objAnteriores.Copiar();
            }

            // Confirmar is handed to this call together with eTP_Conf.Ok, which ties it to the
            // form's confirm action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar);

            ((LabelControl)lblBanco).CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta);
            ((LabelControl)lblRegras).CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao);

            Exibir_Banco();
            Exibir_Regras();
            // The check boxes are filled here, but the warehouse is picked in OnLoad, because it
            // needs a database connection to load the list first.
            Preencher_Tela();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs the base first so the Load event fires before the warehouse list is queried.
            base.OnLoad(e);

            Carregar_Almoxarifados();

            // Called here as well as from the balance box handler, so the enabled state follows
            // the loaded value even if setting it raised no CheckedChanged.
            Ajustar_Opcoes();

            // From here on, unticking the cost box is taken as the user's own action and shows the
            // warning.
            myCarregando = false;
        }

        private void Carregar_Almoxarifados()
        {
            // Starts as null so the finally block can tell whether the connection object was ever
            // created.
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                // Uses the same Logon.String_Conexao that Exibir_Banco shows, so the warning label
                // names the base this list is read from.
                myConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                // The balance goes to one warehouse, so the "all" option is turned off.
                caltarixFiltro_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;

                caltarixFiltro_Almoxarifado.CALTARIX_Carregar(myConexao, (clsFilial)null);

                // Set after CALTARIX_Carregar has filled the choices. With no saved warehouse, it
                // falls back to the current branch's default.
                caltarixFiltro_Almoxarifado.Almoxarifado = myParametros.Almoxarifado ?? Logon.Filial_Atual.Almoxarifado_Padrao;
            }
            catch (Exception ex)
            {
                // On failure the error is reported and the form stays open. Confirmar then asks
                // for a warehouse only if the balance box is ticked.
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes only a connection that is still open; a failed constructor leaves null,
                // and a closed one is left alone.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }

        private void Exibir_Banco()
        {
            // Placeholders that stay in the label if the builder throws.
            string myServidor = "?";
            string myBase = "?";

            // If the connection string cannot be parsed, the label still shows, with "?" for the
            // server and the base.
            try
            {
                // SqlConnectionStringBuilder parses the string into its keys; DataSource and
                // InitialCatalog are read from it without opening a connection.
                System.Data.SqlClient.SqlConnectionStringBuilder myBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(Logon.String_Conexao);

                myServidor = myBuilder.DataSource;
                myBase     = myBuilder.InitialCatalog;
            }
            catch
            {
            }

            // lblBanco has AllowHtmlString set, so the <b> tags render the base and server in
            // bold.
            lblBanco.Text = "A importação vai gravar na base <b>" + myBase + "</b> do servidor <b>" + myServidor + "</b>. Confira antes de continuar.";
        }

        private void Exibir_Regras()
        {
            // The list of piece units is taken from Regras_Saldo_Power.Lista_Pecas when the text
            // is built, not typed into it; lblRegras also allows HTML, so <b> and <br> format the
            // text.
            lblRegras.Text =
                "<b>Como o saldo é tratado</b> (o produto é achado só pelo SKU idêntico ao código do cadastro):<br>" +
                "• <b>Peça</b> (" + Regras_Saldo_Power.Lista_Pecas() + "): a quantidade da planilha <b>soma</b> ao saldo atual (tinha 2, entraram 5, fica 7).<br>" +
                "• <b>Medida</b> (MM, FR, MT e as demais unidades): se o produto já tem saldo, <b>não sobrescreve</b>; sem saldo, grava o da planilha.<br>" +
                "• <b>Produto novo</b>: é criado com o SKU inteiro como código e recebe o saldo da planilha.<br>" +
                "• Quantidade vazia ou 0 não mexe no saldo. A mesma planilha não pode lançar saldo duas vezes.";
        }

        private void Preencher_Tela()
        {
            // txtArquivo is read-only, so after this the path changes only through
            // BtnEscolherArquivo_Click.
            txtArquivo.Text = myParametros.Arquivo;

            chkAtualizarDescricao.Checked = myParametros.Atualizar_Descricao;
            chkAtualizarNcm.Checked       = myParametros.Atualizar_Ncm;
            chkAtualizarPeso.Checked      = myParametros.Atualizar_Peso;
            chkAtualizarOrigem.Checked    = myParametros.Atualizar_Origem;
            chkAtualizarUnidade.Checked   = myParametros.Atualizar_Unidade;
            chkAtualizarPreco.Checked     = myParametros.Atualizar_Preco;

            // Setting the balance box may raise its CheckedChanged and run Ajustar_Opcoes early;
            // that only changes the Enabled state of the cost box.
            chkAtualizarSaldo.Checked       = myParametros.Atualizar_Saldo;
            chkUsarCustoPlanilha.Checked    = myParametros.Usar_Custo_Planilha;
            chkCriarProdutos.Checked        = myParametros.Criar_Produtos;
        }

        private void Ajustar_Opcoes()
        {
            // The cost option only matters when balances are posted. When disabled, it keeps its
            // ticked state, and Confirmar saves that state anyway.
            chkUsarCustoPlanilha.Enabled = chkAtualizarSaldo.Checked;
        }

        private void Confirmar()
        {
            // Trimming makes a path of spaces count as empty.
            string myArquivo = txtArquivo.Text.Trim();

            if (myArquivo == string.Empty)
            {
                Mensagem.Exibir_Aviso("Escolha a planilha de produtos.");

                // Returning without setting DialogResult keeps the dialog open so the user can fix
                // the input.
                return;
            }

            // File.Exists returns false rather than throwing on a missing file, a malformed path
            // or a path it may not read, so all of these get the same message.
            if (!File.Exists(myArquivo))
            {
                Mensagem.Exibir_Aviso("Arquivo não encontrado:" + "\n\n" + myArquivo);

                return;
            }

            var myAlmoxarifado = caltarixFiltro_Almoxarifado.Almoxarifado;

            // A warehouse with a blank Pkey counts as none.
            bool myTemAlmoxarifado = myAlmoxarifado != null && !myAlmoxarifado.Pkey.IsNullOrWhiteSpace();

            // A warehouse is required only for posting balances. Without one, the other updates
            // still go ahead, and a null is saved.
            if (chkAtualizarSaldo.Checked && !myTemAlmoxarifado)
            {
                Mensagem.Exibir_Aviso("Escolha o almoxarifado do saldo de estoque.");

                return;
            }

            myParametros.Arquivo                 = myArquivo;
            // Stores null rather than a warehouse with a blank Pkey.
            myParametros.Almoxarifado            = myTemAlmoxarifado ? myAlmoxarifado : null;

            myParametros.Atualizar_Descricao     = chkAtualizarDescricao.Checked;
            myParametros.Atualizar_Ncm           = chkAtualizarNcm.Checked;
            myParametros.Atualizar_Peso          = chkAtualizarPeso.Checked;
            myParametros.Atualizar_Origem        = chkAtualizarOrigem.Checked;
            myParametros.Atualizar_Unidade       = chkAtualizarUnidade.Checked;
            myParametros.Atualizar_Preco         = chkAtualizarPreco.Checked;
            myParametros.Atualizar_Saldo         = chkAtualizarSaldo.Checked;
            myParametros.Usar_Custo_Planilha     = chkUsarCustoPlanilha.Checked;
            myParametros.Criar_Produtos          = chkCriarProdutos.Checked;

            // This must be set before Close so the caller sees OK and reads Parametros.
            DialogResult = DialogResult.OK;

            Close();
        }

        private void BtnEscolherArquivo_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not a file is chosen.
            using (OpenFileDialog myDialogo = new OpenFileDialog())
            {
                // Two filter entries: Excel workbooks in either format, or any file.
                myDialogo.Filter = "Planilhas Excel (*.xlsx;*.xls)|*.xlsx;*.xls|Todos os arquivos (*.*)|*.*";
                myDialogo.Title  = "Selecione a planilha de produtos";

                // When a path is already shown, the dialog opens in that file's folder.
                if (txtArquivo.Text.Trim() != string.Empty)
                {
                    try
                    {
                        // A path that GetDirectoryName rejects is ignored, and the dialog opens in
                        // its default folder.
                        myDialogo.InitialDirectory = Path.GetDirectoryName(txtArquivo.Text.Trim());
                    }
                    catch
                    {
                    }
                }

                // With this form as owner the dialog is modal to it. Cancel leaves the current
                // path unchanged.
                if (myDialogo.ShowDialog(this) == DialogResult.OK)
                {
                    txtArquivo.Text = myDialogo.FileName;
                }
            }
        }

        private void ChkAtualizarSaldo_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for user clicks and for Preencher_Tela alike, keeping the cost box enabled only
            // while balances are posted.
            Ajustar_Opcoes();
        }

        private void ChkUsarCustoPlanilha_CheckedChanged(object sender, EventArgs e)
        {
            // Only the user unticking the box warns. Ticking it, or the constructor filling it in,
            // stays silent.
            if (!myCarregando && !chkUsarCustoPlanilha.Checked)
            {
                Mensagem.Exibir_Aviso("Sem o custo da planilha, as entradas de saldo vão usar o custo médio do produto no almoxarifado, se existir." + "\n\n" +
                                      "Produto sem movimento (por exemplo, produto novo) entra com custo zero.");
            }
        }

        /// <summary>
        /// Disposes components only when called with disposing true; the base class then releases
        /// the form and its child controls.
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
        /// Designer layout and defaults. Description, NCM, weight, balance, cost and product
        /// creation start ticked, and origin, unit and price start unticked. In the constructor
        /// that takes earlier options, Preencher_Tela overwrites all of these with the values of
        /// Parametros. The button Click and both CheckedChanged handlers are attached here. Each
        /// CheckedChanged handler is attached after the initial value of its box is set, so that
        /// first value does not raise it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBanco = new DevExpress.XtraEditors.LabelControl();
            this.lblArquivo = new DevExpress.XtraEditors.LabelControl();
            this.txtArquivo = new DevExpress.XtraEditors.TextEdit();
            this.btnEscolherArquivo = new DevExpress.XtraEditors.SimpleButton();
            this.lblAlmoxarifado = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Almoxarifado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.grpCadastro = new DevExpress.XtraEditors.GroupControl();
            this.chkAtualizarPreco = new DevExpress.XtraEditors.CheckEdit();
            this.chkAtualizarUnidade = new DevExpress.XtraEditors.CheckEdit();
            this.chkAtualizarOrigem = new DevExpress.XtraEditors.CheckEdit();
            this.chkAtualizarPeso = new DevExpress.XtraEditors.CheckEdit();
            this.chkAtualizarNcm = new DevExpress.XtraEditors.CheckEdit();
            this.chkAtualizarDescricao = new DevExpress.XtraEditors.CheckEdit();
            this.grpEstoque = new DevExpress.XtraEditors.GroupControl();
            this.chkUsarCustoPlanilha = new DevExpress.XtraEditors.CheckEdit();
            this.chkAtualizarSaldo = new DevExpress.XtraEditors.CheckEdit();
            this.chkCriarProdutos = new DevExpress.XtraEditors.CheckEdit();
            this.lblRegras = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtArquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCadastro)).BeginInit();
            this.grpCadastro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarPreco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarUnidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarOrigem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarPeso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarNcm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarDescricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEstoque)).BeginInit();
            this.grpEstoque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsarCustoPlanilha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarSaldo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCriarProdutos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBanco
            // 
            this.lblBanco.AllowHtmlString = true;
            this.lblBanco.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBanco.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBanco.Location = new System.Drawing.Point(12, 12);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Size = new System.Drawing.Size(576, 13);
            this.lblBanco.TabIndex = 0;
            this.lblBanco.Text = "Base de dados";
            // 
            // lblArquivo
            // 
            this.lblArquivo.Location = new System.Drawing.Point(12, 54);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Size = new System.Drawing.Size(41, 13);
            this.lblArquivo.TabIndex = 1;
            this.lblArquivo.Text = "Arquivo:";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArquivo.Location = new System.Drawing.Point(100, 51);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.Properties.ReadOnly = true;
            this.txtArquivo.Size = new System.Drawing.Size(380, 20);
            this.txtArquivo.TabIndex = 2;
            this.txtArquivo.TabStop = false;
            // 
            // btnEscolherArquivo
            // 
            this.btnEscolherArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEscolherArquivo.Location = new System.Drawing.Point(486, 49);
            this.btnEscolherArquivo.Name = "btnEscolherArquivo";
            this.btnEscolherArquivo.Size = new System.Drawing.Size(102, 24);
            this.btnEscolherArquivo.TabIndex = 3;
            this.btnEscolherArquivo.Text = "Escolher...";
            this.btnEscolherArquivo.Click += new System.EventHandler(this.BtnEscolherArquivo_Click);
            // 
            // lblAlmoxarifado
            // 
            this.lblAlmoxarifado.Location = new System.Drawing.Point(12, 85);
            this.lblAlmoxarifado.Name = "lblAlmoxarifado";
            this.lblAlmoxarifado.Size = new System.Drawing.Size(67, 13);
            this.lblAlmoxarifado.TabIndex = 4;
            this.lblAlmoxarifado.Text = "Almoxarifado:";
            // 
            // caltarixFiltro_Almoxarifado
            // 
            this.caltarixFiltro_Almoxarifado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixFiltro_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Almoxarifado.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado.Location = new System.Drawing.Point(100, 82);
            this.caltarixFiltro_Almoxarifado.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado.Name = "caltarixFiltro_Almoxarifado";
            this.caltarixFiltro_Almoxarifado.Size = new System.Drawing.Size(488, 20);
            this.caltarixFiltro_Almoxarifado.TabIndex = 5;
            // 
            // grpCadastro
            // 
            this.grpCadastro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCadastro.Controls.Add(this.chkAtualizarPreco);
            this.grpCadastro.Controls.Add(this.chkAtualizarUnidade);
            this.grpCadastro.Controls.Add(this.chkAtualizarOrigem);
            this.grpCadastro.Controls.Add(this.chkAtualizarPeso);
            this.grpCadastro.Controls.Add(this.chkAtualizarNcm);
            this.grpCadastro.Controls.Add(this.chkAtualizarDescricao);
            this.grpCadastro.Location = new System.Drawing.Point(12, 114);
            this.grpCadastro.Name = "grpCadastro";
            this.grpCadastro.Size = new System.Drawing.Size(576, 80);
            this.grpCadastro.TabIndex = 6;
            this.grpCadastro.Text = "Atualizar no cadastro do produto que já existe";
            // 
            // chkAtualizarDescricao
            // 
            this.chkAtualizarDescricao.EditValue = true;
            this.chkAtualizarDescricao.Location = new System.Drawing.Point(12, 27);
            this.chkAtualizarDescricao.Name = "chkAtualizarDescricao";
            this.chkAtualizarDescricao.Properties.Caption = "Descrição";
            this.chkAtualizarDescricao.Size = new System.Drawing.Size(180, 20);
            this.chkAtualizarDescricao.TabIndex = 0;
            this.chkAtualizarDescricao.ToolTip = "Compara sem diferenciar maiúscula de minúscula e grava em maiúsculas.";
            // 
            // chkAtualizarNcm
            // 
            this.chkAtualizarNcm.EditValue = true;
            this.chkAtualizarNcm.Location = new System.Drawing.Point(200, 27);
            this.chkAtualizarNcm.Name = "chkAtualizarNcm";
            this.chkAtualizarNcm.Properties.Caption = "NCM";
            this.chkAtualizarNcm.Size = new System.Drawing.Size(180, 20);
            this.chkAtualizarNcm.TabIndex = 1;
            // 
            // chkAtualizarPeso
            // 
            this.chkAtualizarPeso.EditValue = true;
            this.chkAtualizarPeso.Location = new System.Drawing.Point(388, 27);
            this.chkAtualizarPeso.Name = "chkAtualizarPeso";
            this.chkAtualizarPeso.Properties.Caption = "Peso bruto / líquido";
            this.chkAtualizarPeso.Size = new System.Drawing.Size(180, 20);
            this.chkAtualizarPeso.TabIndex = 2;
            // 
            // chkAtualizarOrigem
            // 
            this.chkAtualizarOrigem.Location = new System.Drawing.Point(12, 51);
            this.chkAtualizarOrigem.Name = "chkAtualizarOrigem";
            this.chkAtualizarOrigem.Properties.Caption = "Origem";
            this.chkAtualizarOrigem.Size = new System.Drawing.Size(180, 20);
            this.chkAtualizarOrigem.TabIndex = 3;
            this.chkAtualizarOrigem.ToolTip = "Origem da mercadoria (0 a 8) para o ICMS.";
            // 
            // chkAtualizarUnidade
            // 
            this.chkAtualizarUnidade.Location = new System.Drawing.Point(200, 51);
            this.chkAtualizarUnidade.Name = "chkAtualizarUnidade";
            this.chkAtualizarUnidade.Properties.Caption = "Unidade de medida";
            this.chkAtualizarUnidade.Size = new System.Drawing.Size(180, 20);
            this.chkAtualizarUnidade.TabIndex = 4;
            this.chkAtualizarUnidade.ToolTip = "Troca a unidade do produto. A regra do saldo (peça soma, medida não sobrescreve) usa a unidade do cadastro de ANTES da troca.";
            // 
            // chkAtualizarPreco
            // 
            this.chkAtualizarPreco.Location = new System.Drawing.Point(388, 51);
            this.chkAtualizarPreco.Name = "chkAtualizarPreco";
            this.chkAtualizarPreco.Properties.Caption = "Preço de venda 1";
            this.chkAtualizarPreco.Size = new System.Drawing.Size(180, 20);
            this.chkAtualizarPreco.TabIndex = 5;
            // 
            // grpEstoque
            // 
            this.grpEstoque.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEstoque.Controls.Add(this.chkUsarCustoPlanilha);
            this.grpEstoque.Controls.Add(this.chkAtualizarSaldo);
            this.grpEstoque.Location = new System.Drawing.Point(12, 200);
            this.grpEstoque.Name = "grpEstoque";
            this.grpEstoque.Size = new System.Drawing.Size(576, 56);
            this.grpEstoque.TabIndex = 7;
            this.grpEstoque.Text = "Estoque (no almoxarifado escolhido acima)";
            // 
            // chkAtualizarSaldo
            // 
            this.chkAtualizarSaldo.EditValue = true;
            this.chkAtualizarSaldo.Location = new System.Drawing.Point(12, 27);
            this.chkAtualizarSaldo.Name = "chkAtualizarSaldo";
            this.chkAtualizarSaldo.Properties.Caption = "Saldo de estoque";
            this.chkAtualizarSaldo.Size = new System.Drawing.Size(180, 20);
            this.chkAtualizarSaldo.TabIndex = 0;
            this.chkAtualizarSaldo.CheckedChanged += new System.EventHandler(this.ChkAtualizarSaldo_CheckedChanged);
            // 
            // chkUsarCustoPlanilha
            // 
            this.chkUsarCustoPlanilha.EditValue = true;
            this.chkUsarCustoPlanilha.Location = new System.Drawing.Point(200, 27);
            this.chkUsarCustoPlanilha.Name = "chkUsarCustoPlanilha";
            this.chkUsarCustoPlanilha.Properties.Caption = "Usar custo da planilha";
            this.chkUsarCustoPlanilha.Size = new System.Drawing.Size(250, 20);
            this.chkUsarCustoPlanilha.TabIndex = 1;
            this.chkUsarCustoPlanilha.ToolTip = "Usa o custo da planilha nas entradas de saldo. Linha com custo zero ou vazio tem o" +
    " produto gravado, mas o saldo não é lançado. Desmarcado, usa o custo médio do pr" +
    "oduto, se existir.";
            this.chkUsarCustoPlanilha.CheckedChanged += new System.EventHandler(this.ChkUsarCustoPlanilha_CheckedChanged);
            // 
            // chkCriarProdutos
            // 
            this.chkCriarProdutos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCriarProdutos.EditValue = true;
            this.chkCriarProdutos.Location = new System.Drawing.Point(12, 264);
            this.chkCriarProdutos.Name = "chkCriarProdutos";
            this.chkCriarProdutos.Properties.Caption = "Criar os produtos que não existem no cadastro";
            this.chkCriarProdutos.Size = new System.Drawing.Size(576, 20);
            this.chkCriarProdutos.TabIndex = 8;
            this.chkCriarProdutos.ToolTip = "Cadastra o produto quando o SKU não existe. O código do produto novo é o SKU intei" +
    "ro. Nome, família, fabricante e tipo de produto vêm da planilha (obrigatórios); " +
    "a tributação nasce com o padrão da Power.";
            // 
            // lblRegras
            // 
            this.lblRegras.AllowHtmlString = true;
            this.lblRegras.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegras.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRegras.Location = new System.Drawing.Point(12, 294);
            this.lblRegras.Name = "lblRegras";
            this.lblRegras.Size = new System.Drawing.Size(576, 13);
            this.lblRegras.TabIndex = 9;
            this.lblRegras.Text = "Regras";
            // 
            // frmImportacao_Produtos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 410);
            this.Controls.Add(this.lblRegras);
            this.Controls.Add(this.chkCriarProdutos);
            this.Controls.Add(this.grpEstoque);
            this.Controls.Add(this.grpCadastro);
            this.Controls.Add(this.caltarixFiltro_Almoxarifado);
            this.Controls.Add(this.lblAlmoxarifado);
            this.Controls.Add(this.btnEscolherArquivo);
            this.Controls.Add(this.txtArquivo);
            this.Controls.Add(this.lblArquivo);
            this.Controls.Add(this.lblBanco);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportacao_Produtos";
            this.ShowInTaskbar = false;
            this.Text = "Importar Planilha de Produtos - Power";
            ((System.ComponentModel.ISupportInitialize)(this.txtArquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCadastro)).EndInit();
            this.grpCadastro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarPreco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarUnidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarOrigem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarPeso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarNcm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarDescricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEstoque)).EndInit();
            this.grpEstoque.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkUsarCustoPlanilha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAtualizarSaldo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCriarProdutos.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
