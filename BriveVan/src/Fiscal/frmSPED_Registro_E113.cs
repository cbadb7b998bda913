/*
 * Edits one row of the SPED_Registro_E113 table, which ties an adjustment value to either an
 * own-issued invoice item or a third-party invoice item under a parent E111 id. Load wires the
 * handlers and sets up validation. Shown calls _Carregar when ID is set, and Buscar lets the user
 * pick an invoice item. Both fill the read-only display fields and exactly one of the two item-key
 * fields, clearing the other. Salvar validates, writes an UPDATE when ID is set or an INSERT
 * otherwise, runs it and closes with DialogResult.OK.
 */
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;

using BriveVan.Objetos;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Fiscal
{
    public class frmSPED_Registro_E113 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region ### Formulário - Atributos e Construtores ###

        #region ### Propriedades ###

        /// <summary>
        /// Write-only; the caller sets it before showing the form. Salvar reads it only on the
        /// insert path, so it has no effect when editing an existing row.
        /// </summary>
        public string Se113_se111_id
        {
            set { mySe113_se111_id = value; }
        }

        /// <summary>
        /// Empty means a new record. A value makes Shown load that row and makes Salvar update it
        /// instead of inserting.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region ### Cadastro ###

        private string myID = string.Empty;
        
        #endregion

        #region ### SPED ####

        private string mySe113_se111_id = string.Empty;

        /// <summary>
        /// Key of an own-invoice item; set by Buscar or _Carregar, and always emptied when the
        /// third-party key is set.
        /// </summary>
        private string mySe113_fiot_fkey = string.Empty;

        /// <summary>
        /// Key of a third-party invoice item; mutually exclusive with mySe113_fiot_fkey in the same
        /// way.
        /// </summary>
        private string mySe113_fiit_fkey = string.Empty;

        #endregion

        #region ### Construtores ###

        public frmSPED_Registro_E113()
        {
            InitializeComponent();
        }
        #endregion

        #endregion

        #region ### Formulário - Eventos ###

        #region ### Load ###
        /// <summary>
        /// Handlers are attached here rather than in InitializeComponent, so they exist only after
        /// the form has loaded.
        /// </summary>
        private void frmSPED_Registro_E113_Load(object sender, EventArgs e)
        {
            this.Shown += new EventHandler(frmSPED_Registro_E113_Shown);
            simpleButton_Buscar.Click += new EventHandler(simpleButton_Buscar_Click);
            barButtonItem_Salvar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Salvar_ItemClick);
            Inicializar_Componentes();
        }

        /// <summary>
        /// With an empty ID nothing is loaded and the form stays blank for a new entry.
        /// </summary>
        private void frmSPED_Registro_E113_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(myID)) _Carregar();
        }
        #endregion

        #region ### Ribbon ###

        /// <summary>
        /// Nothing is written unless validation with true passes; the form then closes with OK, so
        /// the caller can tell a save from a plain close.
        /// </summary>
        private void barButtonItem_Salvar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            //Validações
            if(evranoCadastro_Validacao.Executar_Validar_Cadastro(true))
            {
                //Salvar
                SQLEdit sql = new SQLEdit();

                if (!string.IsNullOrWhiteSpace(myID))
                {
                    long se113_id;
                    // If myID is not numeric, TryParse leaves 0 and the WHERE clause becomes
                    // se113_id = 0.
                    long.TryParse(myID, out se113_id);
                    sql.Edit("SPED_Registro_E113", string.Format("WHERE se113_id = {0}", se113_id), SQLEdit.eType.Principal);
                }
                else
                {
                    // The parent E111 id is written only here, so an existing row keeps its parent
                    // link on later edits.
                    sql.AddNew("SPED_Registro_E113", SQLEdit.eType.Principal);

                    sql.Fd("se113_se111_id", mySe113_se111_id, SQLEdit.eSQLEdit_DataType.Numerico);
                }

                // Each key is sent as an integer when present, otherwise as the literal expression
                // NULL. If Buscar was cancelled, both columns become NULL.
                if (!string.IsNullOrWhiteSpace(mySe113_fiot_fkey)) sql.Fd("se113_fiot_fkey", mySe113_fiot_fkey, SQLEdit.eSQLEdit_DataType.Inteiro);
                else sql.Fd("se113_fiot_fkey", "NULL", SQLEdit.eSQLEdit_DataType.Numerico_Exp);

                if (!string.IsNullOrWhiteSpace(mySe113_fiit_fkey)) sql.Fd("se113_fiit_fkey", mySe113_fiit_fkey, SQLEdit.eSQLEdit_DataType.Inteiro);
                else sql.Fd("se113_fiit_fkey", "NULL", SQLEdit.eSQLEdit_DataType.Numerico_Exp);

                // The adjustment value always comes from the numeric editor, on both the insert
                // and the update path.
                sql.Fd("se113_valor", evranoTextEditNumero_Valor.Valor, SQLEdit.eSQLEdit_DataType.Numerico);

                // CreateSQL must run after every Fd call, because sql.SQL is read only after it.
                sql.CreateSQL();

                // A fresh connection is opened for this one statement and closed right after it.
                ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                conexao.Executar_Sql(sql.SQL);
                conexao.Fechar();
                conexao = null;

                this.DialogResult = DialogResult.OK;
                Close();

            }
           
        }
        #endregion

        #region ### Controles ###
        /// <summary>
        /// Fills the display fields from the invoice item the user picks, and records which kind it
        /// is through the two key fields.
        /// </summary>
        private void simpleButton_Buscar_Click(object sender, EventArgs e)
        {
            clsNota_Fiscal_Propria propria;
            clsNota_Fiscal_Propria_Item propria_item;

            clsNota_Fiscal_Terceiros terceiros;
            clsNota_Fiscal_Terceiros_Item terceiros_item;

            // The search dialog returns one pair, own or third-party. A non-null propria chooses
            // the own-invoice branch; otherwise the terceiros pair is used.
            if (Util.Formularios.Exibir_Buscar_Nota_Fiscal(out propria, out propria_item, out terceiros, out terceiros_item))
            {

                ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                if (propria != null)
                {
                    // The header and the item share one connection, and both must be loaded before
                    // their properties are read below.
                    propria.Conexao = conexao;
                    propria.Carregar();

                    propria_item.Conexao = conexao;
                    propria_item.Carregar();

                    textEdit_Codigo.Text = propria_item.Codigo;
                    // Setting one key and clearing the other keeps the rule that only one item key
                    // is saved.
                    mySe113_fiot_fkey = propria_item.Pkey;
                    mySe113_fiit_fkey = string.Empty;
                    textEdit_Descricao.Text = propria_item.Descricao;
                    textEdit_Destinatario.Text =  propria.Destinatario.Razao_Social;
                    textEdit_Emissao.Text = propria.Data_Emissao.ToString("dd/MM/yyyy");
                    textEdit_Nota_Fiscal.Text = propria.Numero;
                    textEdit_Nota_Fiscal.Tag = propria.Pkey;
                    textEdit_Tipo.Text = "Nota Fiscal Própria";
                    textEdit_Total.Text = propria.Total_Nota.ToString();
                }
                else
                {
                    terceiros.Conexao = conexao;
                    terceiros.Carregar();

                    terceiros_item.Conexao = conexao;
                    terceiros_item.Carregar();

                    textEdit_Codigo.Text = terceiros_item.Codigo;
                    mySe113_fiot_fkey = string.Empty;
                    mySe113_fiit_fkey = terceiros_item.Pkey;
                    textEdit_Descricao.Text = terceiros_item.Descricao;

                    // For third-party invoices the party field shows the issuer's name, from its
                    // client record when Eh_Cliente is true, else from its supplier record.
                    if (terceiros.Emitente.Eh_Cliente) textEdit_Destinatario.Text =  terceiros.Emitente.Cliente.Razao_Social;
                    else textEdit_Destinatario.Text = terceiros.Emitente.Fornecedor.Razao_Social;

                    textEdit_Emissao.Text = terceiros.Data_Emissao.ToString("dd/MM/yyyy");
                    textEdit_Nota_Fiscal.Text = terceiros.Numero;
                    textEdit_Nota_Fiscal.Tag = terceiros.Pkey;
                    textEdit_Tipo.Text = "Nota Fiscal Terceiros";
                    textEdit_Total.Text = terceiros.Total_Nota.ToString();
                }

                conexao.Fechar();
                conexao = null;
            }
            else
            {
                // On cancel everything is cleared, including both keys, so a save right after
                // writes NULL into both key columns.
                textEdit_Codigo.Text = string.Empty;
                mySe113_fiot_fkey = string.Empty;
                mySe113_fiit_fkey = string.Empty;
                textEdit_Descricao.Text = string.Empty;
                textEdit_Destinatario.Text = string.Empty;
                textEdit_Emissao.Text = string.Empty;
                textEdit_Nota_Fiscal.Text = string.Empty;
                textEdit_Nota_Fiscal.Tag = string.Empty;
                textEdit_Tipo.Text = string.Empty;
                textEdit_Total.Text = string.Empty;
            }
        }
        #endregion

        #endregion  

        #region ### Formulário - Metodos ###

        #region ### Inicializar Componentes ###
        /// <summary>
        /// Called from Load: sets the image collections, adds a close button to the first ribbon
        /// page, and hands the form to the validation component.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Imagens
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();


            simpleButton_Buscar.Image = CALTARIX.Resources.Icones_16.Buscar;

            //Ribbon
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(frmSPED_Registro_E113_ItemClick);
            
            // Index into the 16 and 32 pixel collections assigned above.
            barButtonItem_Salvar.ImageIndex = 4;
            barButtonItem_Salvar.LargeImageIndex = 4;

            //Controles
            evranoCadastro_Validacao.Setar_Form_Controlado(this);

            //Validações
            evranoCadastro_Validacao.Executar_Validar_Cadastro(false);
        }

        /// <summary>
        /// Handler for the close button created in Inicializar_Componentes.
        /// </summary>
        private void frmSPED_Registro_E113_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region ### Carregar ###
        private void _Carregar()
        {

            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmSPED_Registro_E113_Carregar");
            sp.Adicionar_Parametro("@se113_id", System.Data.SqlDbType.Int, myID, false);

            conexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // A NULL column turns into an empty string through DBNull.ToString, so a NULL
                // own-invoice key falls through to the third-party branch.
                if (sp.Retorno_DataSet.Tables[0].Rows[0]["se113_fiot_fkey"].ToString() != string.Empty)
                {
                    clsNota_Fiscal_Propria_Item p = new clsNota_Fiscal_Propria_Item(Util.Sessao.Sessao_Atual, conexao);
                    // The item is loaded on the same connection passed to its constructor, before
                    // that connection is closed at the end.
                    p.Pkey = sp.Retorno_DataSet.Tables[0].Rows[0]["se113_fiot_fkey"].ToString();
                    p.Carregar();

                    textEdit_Codigo.Text = p.Codigo;
                    mySe113_fiot_fkey = p.Pkey;
                    mySe113_fiit_fkey = string.Empty;
                    textEdit_Descricao.Text = p.Descricao;
                    textEdit_Destinatario.Text = p.Nota_Fiscal_Propria.Destinatario.Razao_Social;
                    textEdit_Emissao.Text = p.Nota_Fiscal_Propria.Data_Emissao.ToString("dd/MM/yyyy");
                    textEdit_Nota_Fiscal.Text = p.Nota_Fiscal_Propria.Numero;
                    textEdit_Nota_Fiscal.Tag = p.Nota_Fiscal_Propria.Pkey;
                    textEdit_Tipo.Text = "Nota Fiscal Própria";
                    textEdit_Total.Text = p.Nota_Fiscal_Propria.Total_Nota.ToString();

                    // The saved adjustment value is copied back into the editor in both branches.
                    evranoTextEditNumero_Valor.Valor = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["se113_valor"]);

                    p = null;
                }
                else
                {
                    clsNota_Fiscal_Terceiros_Item t = new clsNota_Fiscal_Terceiros_Item(Util.Sessao.Sessao_Atual, conexao);
                    t.Pkey = sp.Retorno_DataSet.Tables[0].Rows[0]["se113_fiit_fkey"].ToString();
                    t.Carregar();

                    textEdit_Codigo.Text = t.Codigo;
                    mySe113_fiot_fkey = string.Empty;
                    mySe113_fiit_fkey = t.Pkey;
                    textEdit_Descricao.Text = t.Descricao;

                    if (t.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente) textEdit_Destinatario.Text = t.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
                    else textEdit_Destinatario.Text = t.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                    textEdit_Emissao.Text = t.Nota_Fiscal_Terceiros.Data_Emissao.ToString("dd/MM/yyyy");
                    textEdit_Nota_Fiscal.Text = t.Nota_Fiscal_Terceiros.Numero;
                    textEdit_Nota_Fiscal.Tag = t.Nota_Fiscal_Terceiros.Pkey;
                    textEdit_Tipo.Text = "Nota Fiscal Terceiros";
                    textEdit_Total.Text = t.Nota_Fiscal_Terceiros.Total_Nota.ToString();

                    evranoTextEditNumero_Valor.Valor = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["se113_valor"]);
                    t = null;
                }
            }

            // Runs whether or not a row was found.
            conexao.Fechar();
            conexao = null;
        }
        #endregion

        #endregion

        #region ### Designer ###

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        /// <summary>
        /// Validation component; its state is set in InitializeComponent, and the form is attached
        /// to it in Inicializar_Componentes.
        /// </summary>
        private EVRANOCadastro evranoCadastro_Validacao;
        private CALTARIXTextEditNumero evranoTextEditNumero_Valor;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Destinatario;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_Nota_Fiscal;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then the base form.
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
        /// Builds the ribbon, the status bar and the panel of read-only fields plus the value
        /// editor. Only the Buscar button and the value editor are meant for input. It also
        /// attaches the Load handler that starts the rest of the wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.evranoCadastro_Validacao = new EVRANOCadastro(this.components);
            this.evranoTextEditNumero_Valor = new CALTARIXTextEditNumero();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Destinatario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tipo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nota_Fiscal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nota_Fiscal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Salvar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(653, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Principal
            // 
            this.ribbonPageGroup_Principal.AllowTextClipping = false;
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 307);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(653, 31);
            // 
            // evranoCadastro_Validacao
            // 
            this.evranoCadastro_Validacao.Chave = "";
            this.evranoCadastro_Validacao.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Novo;
            this.evranoCadastro_Validacao.Form_Posicao_Zero = true;
            this.evranoCadastro_Validacao.Permitir_Alterar_Codigo = false;
            this.evranoCadastro_Validacao.RibbonControl_Controlado = null;
            this.evranoCadastro_Validacao.Tamanho_Codigo = 0;
            this.evranoCadastro_Validacao.Tecla_Atalho_Buscar = System.Windows.Forms.Keys.F3;
            this.evranoCadastro_Validacao.TextEdit_Codigo = null;
            // 
            // evranoTextEditNumero_Valor
            // 
            this.evranoTextEditNumero_Valor.Location = new System.Drawing.Point(106, 132);
            this.evranoTextEditNumero_Valor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Valor.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Valor.Name = "evranoTextEditNumero_Valor";
            this.evranoTextEditNumero_Valor.ReadOnly = false;
            this.evranoTextEditNumero_Valor.Size = new System.Drawing.Size(126, 20);
            this.evranoTextEditNumero_Valor.TabIndex = 6;
            this.evranoTextEditNumero_Valor.Tag = "#V#";
            this.evranoTextEditNumero_Valor.Valor = decimal.Zero;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 136);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(77, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Valor do Ajuste:";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(106, 107);
            this.textEdit_Codigo.MenuManager = this.ribbon_Principal;
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Codigo.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 110);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Produto:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Buscar);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit_Descricao);
            this.panelControl1.Controls.Add(this.textEdit_Destinatario);
            this.panelControl1.Controls.Add(this.textEdit_Total);
            this.panelControl1.Controls.Add(this.textEdit_Tipo);
            this.panelControl1.Controls.Add(this.textEdit_Nota_Fiscal);
            this.panelControl1.Controls.Add(this.textEdit_Emissao);
            this.panelControl1.Controls.Add(this.textEdit_Codigo);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Valor);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 143);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(653, 164);
            this.panelControl1.TabIndex = 10;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Location = new System.Drawing.Point(523, 13);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(118, 31);
            this.simpleButton_Buscar.TabIndex = 10;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Descricao.Location = new System.Drawing.Point(238, 107);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.ReadOnly = true;
            this.textEdit_Descricao.Size = new System.Drawing.Size(399, 20);
            this.textEdit_Descricao.TabIndex = 9;
            // 
            // textEdit_Destinatario
            // 
            this.textEdit_Destinatario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Destinatario.Location = new System.Drawing.Point(106, 81);
            this.textEdit_Destinatario.Name = "textEdit_Destinatario";
            this.textEdit_Destinatario.Properties.ReadOnly = true;
            this.textEdit_Destinatario.Size = new System.Drawing.Size(531, 20);
            this.textEdit_Destinatario.TabIndex = 9;
            // 
            // textEdit_Total
            // 
            this.textEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Total.Location = new System.Drawing.Point(511, 55);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.ReadOnly = true;
            this.textEdit_Total.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Total.TabIndex = 9;
            // 
            // textEdit_Tipo
            // 
            this.textEdit_Tipo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Tipo.Location = new System.Drawing.Point(268, 55);
            this.textEdit_Tipo.Name = "textEdit_Tipo";
            this.textEdit_Tipo.Properties.ReadOnly = true;
            this.textEdit_Tipo.Size = new System.Drawing.Size(203, 20);
            this.textEdit_Tipo.TabIndex = 9;
            // 
            // textEdit_Nota_Fiscal
            // 
            this.textEdit_Nota_Fiscal.Location = new System.Drawing.Point(106, 19);
            this.textEdit_Nota_Fiscal.Name = "textEdit_Nota_Fiscal";
            this.textEdit_Nota_Fiscal.Properties.ReadOnly = true;
            this.textEdit_Nota_Fiscal.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Nota_Fiscal.TabIndex = 9;
            // 
            // textEdit_Emissao
            // 
            this.textEdit_Emissao.Location = new System.Drawing.Point(106, 55);
            this.textEdit_Emissao.Name = "textEdit_Emissao";
            this.textEdit_Emissao.Properties.ReadOnly = true;
            this.textEdit_Emissao.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Emissao.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl6.Location = new System.Drawing.Point(477, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(28, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Total:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(238, 58);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 13);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Tipo:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(20, 22);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(56, 13);
            this.labelControl7.TabIndex = 5;
            this.labelControl7.Text = "Nota Fiscal:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 58);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Emissão:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 84);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Destinatário:";
            // 
            // frmSPED_Registro_E113
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 338);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmSPED_Registro_E113";
            this.Ribbon = this.ribbon_Principal;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Registro E113";
            this.Load += new System.EventHandler(this.frmSPED_Registro_E113_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nota_Fiscal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
