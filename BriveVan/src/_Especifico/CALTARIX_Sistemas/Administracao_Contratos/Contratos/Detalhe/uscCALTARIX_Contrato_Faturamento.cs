/*
 * Edits one contract's billing overrides and saves them through a single
 * Cadastro_Fechamento_Parametro that Carregar and Salvar share. Carregar fills the option lists,
 * reads the contract's stored row and positions each editor. Salvar reads the editors back and
 * sends them to Gravar_Contrato. Each call opens its own ConexaoSqlClient, attaches it to
 * myCadastro for that call, then closes and detaches it in finally. Blank fields are stored as 0
 * or an empty key, which means the closing parameters apply.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
    /// <summary>
    /// Billing tab of one contract: loads and saves due day, slip account, payment type, series,
    /// product, export alias and invoice flag.
    /// </summary>
    [ToolboxItem(false)]
    public class uscCALTARIX_Contrato_Faturamento : UserControl
    {
        public uscCALTARIX_Contrato_Faturamento()
        {
            // Must run before the Click subscription, because simpleButton_Usar_Padrao is created
            // inside it; subscribing first would throw a NullReferenceException.
            InitializeComponent();

            //Click
            simpleButton_Usar_Padrao.Click += (s, e) =>
            {
                // Clears the account so the editor shows the cntPadrao null text; a null account
                // is saved as 0.
                this.caltarixFiltro_Conta_Boleto.CALTARIX_Limpar();
            };


        }
        /// <summary>
        /// The placeholder shown by every field that follows the closing parameters.
        /// </summary>
        const string cntPadrao = "<PADRÃO>"; //O PADRÃO significa que utiliza o contido nos Parâmetros de Fechamento


        /// <summary>
        /// Set by Carregar and read by Salvar; it stays null until Carregar runs, and Salvar passes
        /// it unchanged to Gravar_Contrato.
        /// </summary>
        string myContrato_ID = null;

        /// <summary>
        /// Reused by Carregar and Salvar; each call gives it its own connection.
        /// </summary>
        Cadastro_Fechamento_Parametro myCadastro = new Cadastro_Fechamento_Parametro(Sessao.Sessao_Atual);

        /// <summary>
        /// Fills the option lists first, then positions each field from the contract row.
        /// </summary>
        public void Carregar(string sContrato_ID)
        {
            // Stored before the try, so Salvar targets this contract even if a later loading step
            // throws.
            myContrato_ID = sContrato_ID;

            //Ajusto os campos
            this.textEdit_Dia_Vencimento.CALTARIX_Ajustar_Campo_Numerico(true, "##0");

            // The notice mirrors how Salvar stores blanks: a day of 0, an account of 0 and an
            // empty product key.
            labelControl_Aviso.Text = "Campo vazio segue os Parâmetros do Fechamento. Dia de vencimento zero também. Para voltar ao produto padrão, apague o código. " +
                                          "O apelido do arquivo não tem padrão: sem ele, a fatura não é exportada.";


            ConexaoSqlClient oConn = null;
            try
            {
                oConn = new ConexaoSqlClient(Logon.String_Conexao);
                // Attached before Carregar_Contrato below, which works through myCadastro rather
                // than receiving oConn directly.
                myCadastro.Conexao = oConn;

                // There is no "all" option, because the contract holds one account or none.
                caltarixFiltro_Conta_Boleto.CALTARIX_Permitir_Opcao_Todos = false;
                // Only accounts of type Corrente are offered for the slip.
                caltarixFiltro_Conta_Boleto.CALTARIX_Carregar(oConn, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                // Set after loading, so an empty selection shows cntPadrao instead of blank text.
                this.caltarixFiltro_Conta_Boleto.CALTARIX_Controle_SearchLookUpEdit.Properties.NullText = cntPadrao;

                // Both combos are later positioned and read by the helpers of the
                // closing-parameters control, so this tab follows that screen's key conventions.
                comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(oConn, clsTipo_Pagamento.eCarregar_Uso.Receber, true, cntPadrao, false);
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(oConn, true, cntPadrao);

                // Cleared first, so a second Carregar on the same control does not add I, S and N
                // twice.
                this.comboBoxEdit_Emite_Nota.Properties.Items.Clear();
                // Only the keys I, S and N reach the database; the second argument is display
                // text.
                comboBoxEdit_Emite_Nota.CALTARIX_Adicionar_Item("I", "INDEFINIDO (não gera fatura)");
                comboBoxEdit_Emite_Nota.CALTARIX_Adicionar_Item("S", "SIM");
                comboBoxEdit_Emite_Nota.CALTARIX_Adicionar_Item("N", "NÃO (a fatura não gera nota)");
                // "I" is selected before loading and stays when the contract has no row or the
                // stored key matches no option.
                comboBoxEdit_Emite_Nota.SelectedIndex = 0;

                // Returns null when the contract has no stored billing row.
                DataRow oDr = myCadastro.Carregar_Contrato(sContrato_ID);

                // With no stored row, the fields keep the defaults set above: the placeholders,
                // and "I" for Emite Nota. The finally block still closes the connection.
                if (oDr == null)
                    return;

                // A null day loads as 0, which the notice says means the closing day applies.
                textEdit_Dia_Vencimento.EditValue = oDr["conts_fech_dia_vencimento"] == DBNull.Value ? 0 : System.Convert.ToInt32(oDr["conts_fech_dia_vencimento"]);

                // The new clsConta_Bancaria carries only the ID; the editor resolves it against
                // the accounts loaded above.
                if (oDr["conts_fech_bacc_id"] != DBNull.Value)
                    this.caltarixFiltro_Conta_Boleto.Conta_Bancaria = new clsConta_Bancaria(Sessao.Sessao_Atual) { ID = System.Convert.ToInt32(oDr["conts_fech_bacc_id"]) };

                // DBNull.ToString() yields an empty string, so a missing key is passed as "".
                BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Parametros.uscCALTARIX_Fechamento_Parametros.
                    Posicionar_Combo(comboBoxEdit_Tipo_Pagamento, oDr["conts_fech_acpa_fkey"].ToString());

                BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Parametros.uscCALTARIX_Fechamento_Parametros.
                    Posicionar_Combo(comboBoxEdit_Serie, oDr["conts_fech_seri_fkey"].ToString());

                // Unlike the combos, product positioning needs the open connection, so it must
                // stay inside the try.
                BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Parametros.uscCALTARIX_Fechamento_Parametros.
                    Posicionar_Produto(caltarixFiltro_Produto, oDr["conts_fech_prod_fkey"].ToString(), oConn);

                // The alias is trimmed here as on save, so reloading shows the same text that was
                // stored.
                this.textEdit_Apelido.Text = oDr["conts_fech_apelido"].ToString().Trim();

                // Trimmed so that a stored key with surrounding spaces still matches the
                // one-letter keys added above.
                comboBoxEdit_Emite_Nota.CALTARIX_Posicionar_Item(oDr["conts_fech_emite_nota"].ToString().Trim());

            }
            finally
            {
                // The early return for a missing row also passes through here, so the connection
                // is closed on every path.
                if (oConn != null && oConn.Estado_Conexao == ConnectionState.Open)
                    oConn.Fechar();

                // The shared myCadastro is detached so it never keeps a closed connection between
                // calls.
                myCadastro.Conexao = null;
            }//conexão 
        }

        /// <summary>
        /// Saves the shown settings for the contract given to Carregar, so Carregar must run first.
        /// Any failure is passed to Erros.Processar_Erro and returns false; success returns true.
        /// </summary>
        public bool Salvar()
        {
            ConexaoSqlClient oConn = null;
            // Holds either the error returned by Gravar_Contrato or one thrown on the way, so both
            // reach one report path.
            Exception ex = null;

            try
            {
                // A new connection for each save; nothing from Carregar's connection is reused.
                oConn = new ConexaoSqlClient(Logon.String_Conexao);
                myCadastro.Conexao = oConn;

                // Gravar_Contrato returns its failure rather than throwing it. An empty account is
                // sent as 0 and an empty product as an empty key, both meaning the closing
                // default. If no option is selected, "I" is sent.
                ex = myCadastro.Gravar_Contrato(myContrato_ID,
                                                            textEdit_Dia_Vencimento.CALTARIX_ToInt32(0,""),
                                                            caltarixFiltro_Conta_Boleto.Conta_Bancaria == null ? 0 : caltarixFiltro_Conta_Boleto.Conta_Bancaria.ID,
                                                            BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.
                                                                                         Parametros.uscCALTARIX_Fechamento_Parametros.
                                                                                         Pegar_Combo(comboBoxEdit_Tipo_Pagamento),
                                                            BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.
                                                                                         Parametros.uscCALTARIX_Fechamento_Parametros.
                                                                                         Pegar_Combo(comboBoxEdit_Serie),
                                                            caltarixFiltro_Produto.CALTARIX_Produto == null ? string.Empty : caltarixFiltro_Produto.CALTARIX_Produto.Pkey,
                                                            this.textEdit_Apelido.Text.Trim(),
                                                            comboBoxEdit_Emite_Nota.SelectedIndex < 0 ? "I" : comboBoxEdit_Emite_Nota.CALTARIX_Pegar_Item().Chave);
            }
            catch (Exception erro)
            {
                // Catches exceptions from opening the connection or reading the editors, for
                // example an account picked as ID 12 is sent as 12, and after Usar Padrão clears
                // it, as 0.
                ex = erro;
            }
            finally
            {
                if (oConn != null && oConn.Estado_Conexao == ConnectionState.Open)
                    oConn.Fechar();

                myCadastro.Conexao = null;
            }//conexão

            // The error is reported only after the finally block, so the connection is already
            // closed and detached when the error is processed.
            if (ex != null)
            {
                // Callers see only true or false; the details go to Erros.Processar_Erro.
                Erros.Processar_Erro(ex);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only on explicit disposal, then lets the base class release the
        /// child controls.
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
        /// Builds the layout with BeginInit and SuspendLayout before the settings and EndInit and
        /// ResumeLayout after them. The alias editor accepts at most 60 characters before Salvar
        /// trims it. The Emite Nota combo hides its text editor, so only the listed keys can be
        /// chosen and no free text can be typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Dia_Vencimento = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Conta_Boleto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.comboBoxEdit_Tipo_Pagamento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Produto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Usar_Padrao = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Apelido = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Emite_Nota = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Dia_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Boleto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Usar_Padrao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Pagamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Apelido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emite_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dia_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Apelido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Emite_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Boleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar_Padrao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apelido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emite_Nota)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Dia_Vencimento);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Conta_Boleto);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Usar_Padrao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Apelido);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Emite_Nota);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 420);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Dia_Vencimento
            // 
            this.textEdit_Dia_Vencimento.Location = new System.Drawing.Point(112, 4);
            this.textEdit_Dia_Vencimento.Name = "textEdit_Dia_Vencimento";
            this.textEdit_Dia_Vencimento.Size = new System.Drawing.Size(684, 20);
            this.textEdit_Dia_Vencimento.StyleController = this.layoutControl_Principal;
            this.textEdit_Dia_Vencimento.TabIndex = 0;
            // 
            // caltarixFiltro_Conta_Boleto
            // 
            this.caltarixFiltro_Conta_Boleto.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Boleto.Location = new System.Drawing.Point(112, 28);
            this.caltarixFiltro_Conta_Boleto.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Boleto.Name = "caltarixFiltro_Conta_Boleto";
            this.caltarixFiltro_Conta_Boleto.Size = new System.Drawing.Size(684, 20);
            this.caltarixFiltro_Conta_Boleto.TabIndex = 1;
            // 
            // comboBoxEdit_Tipo_Pagamento
            // 
            this.comboBoxEdit_Tipo_Pagamento.Location = new System.Drawing.Point(112, 52);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Size = new System.Drawing.Size(784, 20);
            this.comboBoxEdit_Tipo_Pagamento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 6;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(112, 76);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(784, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Serie.TabIndex = 2;
            // 
            // caltarixFiltro_Produto
            // 
            this.caltarixFiltro_Produto.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto.Location = new System.Drawing.Point(112, 100);
            this.caltarixFiltro_Produto.Name = "caltarixFiltro_Produto";
            this.caltarixFiltro_Produto.Size = new System.Drawing.Size(784, 27);
            this.caltarixFiltro_Produto.TabIndex = 3;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Location = new System.Drawing.Point(4, 179);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(892, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl_Principal;
            this.labelControl_Aviso.TabIndex = 4;
            // 
            // simpleButton_Usar_Padrao
            // 
            this.simpleButton_Usar_Padrao.Location = new System.Drawing.Point(800, 4);
            this.simpleButton_Usar_Padrao.Name = "simpleButton_Usar_Padrao";
            this.simpleButton_Usar_Padrao.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Usar_Padrao.StyleController = this.layoutControl_Principal;
            this.simpleButton_Usar_Padrao.TabIndex = 5;
            this.simpleButton_Usar_Padrao.Text = "Usar Padrão";
            // 
            // textEdit_Apelido
            // 
            this.textEdit_Apelido.Location = new System.Drawing.Point(112, 131);
            this.textEdit_Apelido.Name = "textEdit_Apelido";
            this.textEdit_Apelido.Properties.MaxLength = 60;
            this.textEdit_Apelido.Size = new System.Drawing.Size(784, 20);
            this.textEdit_Apelido.StyleController = this.layoutControl_Principal;
            this.textEdit_Apelido.TabIndex = 7;
            // 
            // comboBoxEdit_Emite_Nota
            // 
            this.comboBoxEdit_Emite_Nota.Location = new System.Drawing.Point(112, 155);
            this.comboBoxEdit_Emite_Nota.Name = "comboBoxEdit_Emite_Nota";
            this.comboBoxEdit_Emite_Nota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Emite_Nota.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Emite_Nota.Size = new System.Drawing.Size(784, 20);
            this.comboBoxEdit_Emite_Nota.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Emite_Nota.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Dia_Vencimento,
            this.layoutControlItem_Conta_Boleto,
            this.layoutControlItem_Usar_Padrao,
            this.layoutControlItem_Tipo_Pagamento,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Produto,
            this.layoutControlItem_Aviso,
            this.emptySpaceItem1,
            this.layoutControlItem_Apelido,
            this.layoutControlItem_Emite_Nota});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(900, 420);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Dia_Vencimento
            // 
            this.layoutControlItem_Dia_Vencimento.Control = this.textEdit_Dia_Vencimento;
            this.layoutControlItem_Dia_Vencimento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Dia_Vencimento.Name = "layoutControlItem_Dia_Vencimento";
            this.layoutControlItem_Dia_Vencimento.Size = new System.Drawing.Size(796, 24);
            this.layoutControlItem_Dia_Vencimento.Text = "Dia de Vencimento:";
            this.layoutControlItem_Dia_Vencimento.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Conta_Boleto
            // 
            this.layoutControlItem_Conta_Boleto.Control = this.caltarixFiltro_Conta_Boleto;
            this.layoutControlItem_Conta_Boleto.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Conta_Boleto.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Boleto.MinSize = new System.Drawing.Size(212, 24);
            this.layoutControlItem_Conta_Boleto.Name = "layoutControlItem_Conta_Boleto";
            this.layoutControlItem_Conta_Boleto.Size = new System.Drawing.Size(796, 24);
            this.layoutControlItem_Conta_Boleto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Boleto.Text = "Conta do Boleto:";
            this.layoutControlItem_Conta_Boleto.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Usar_Padrao
            // 
            this.layoutControlItem_Usar_Padrao.Control = this.simpleButton_Usar_Padrao;
            this.layoutControlItem_Usar_Padrao.Location = new System.Drawing.Point(796, 0);
            this.layoutControlItem_Usar_Padrao.Name = "layoutControlItem_Usar_Padrao";
            this.layoutControlItem_Usar_Padrao.Size = new System.Drawing.Size(100, 48);
            this.layoutControlItem_Usar_Padrao.TextVisible = false;
            // 
            // layoutControlItem_Tipo_Pagamento
            // 
            this.layoutControlItem_Tipo_Pagamento.Control = this.comboBoxEdit_Tipo_Pagamento;
            this.layoutControlItem_Tipo_Pagamento.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Tipo_Pagamento.Name = "layoutControlItem_Tipo_Pagamento";
            this.layoutControlItem_Tipo_Pagamento.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Tipo_Pagamento.Text = "Tipo de Pagamento:";
            this.layoutControlItem_Tipo_Pagamento.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Serie.Text = "Série Fiscal:";
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.caltarixFiltro_Produto;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Produto.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem_Produto.MinSize = new System.Drawing.Size(212, 31);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(896, 31);
            this.layoutControlItem_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 175);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(896, 17);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(896, 224);
            // 
            // layoutControlItem_Apelido
            // 
            this.layoutControlItem_Apelido.Control = this.textEdit_Apelido;
            this.layoutControlItem_Apelido.Location = new System.Drawing.Point(0, 127);
            this.layoutControlItem_Apelido.Name = "layoutControlItem_Apelido";
            this.layoutControlItem_Apelido.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Apelido.Text = "Apelido do Arquivo:";
            this.layoutControlItem_Apelido.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem_Emite_Nota
            // 
            this.layoutControlItem_Emite_Nota.Control = this.comboBoxEdit_Emite_Nota;
            this.layoutControlItem_Emite_Nota.Location = new System.Drawing.Point(0, 151);
            this.layoutControlItem_Emite_Nota.Name = "layoutControlItem_Emite_Nota";
            this.layoutControlItem_Emite_Nota.Size = new System.Drawing.Size(896, 24);
            this.layoutControlItem_Emite_Nota.Text = "Emite Nota:";
            this.layoutControlItem_Emite_Nota.TextSize = new System.Drawing.Size(96, 13);
            // 
            // uscCALTARIX_Contrato_Faturamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCALTARIX_Contrato_Faturamento";
            this.Size = new System.Drawing.Size(900, 420);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dia_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Apelido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Emite_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Boleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar_Padrao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Pagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Apelido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emite_Nota)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Dia_Vencimento;
        /// <summary>
        /// A null Conta_Bancaria here is saved as account 0.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Boleto;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Pagamento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usar_Padrao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usar_Padrao;
        /// <summary>
        /// A null CALTARIX_Produto is saved as an empty product key.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto;
        /// <summary>
        /// Its text is assigned in Carregar, not in the designer.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Boleto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Blank after trimming means no alias is sent, and the notice says the invoice is then not
        /// exported.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Apelido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Apelido;
        /// <summary>
        /// Holds the I, S and N options added in Carregar; a negative SelectedIndex is saved as
        /// "I".
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Emite_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emite_Nota;
    }
}
