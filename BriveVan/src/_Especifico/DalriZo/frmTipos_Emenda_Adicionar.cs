/*
 * Shows one confeccao_Tipo_Emenda record for entry or editing, as the dialog that frmTipos_Emenda
 * opens from Novo with no id and from Detalhe with the focused row's id. The caller sets ID before
 * showing the form. Load wires Shown and the Salvar button. Shown then fills the editors from the
 * table when the id is not blank. Salvar writes all five fields at once, as an UPDATE keyed by
 * myID or as an INSERT under a new id from Pega_Id, and then closes the form. Salvar, Pega_Id and
 * Carregar_Tela each open their own connection.
 */
using System;
using System.Data;
using System.Text;
using DevExpress.XtraEditors.DXErrorProvider;
using CALTARIX;
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.DalriZo
{
    /// <summary>
    /// The editors map one to one onto the columns nome, grupo, sigla, descricao and
    /// adicao_comprimento. The form never shows cfcte_id, which comes only from ID or from Pega_Id.
    /// </summary>
    public class frmTipos_Emenda_Adicionar : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private RibbonControl ribbon_Confeccao;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private EVRANOCadastro evranoCadastro_Certificado;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit_Sigla;
        private DevExpress.XtraEditors.TextEdit textEdit_Grupo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Salvar reads this editor's Valor directly rather than an EditValue, so it is the one
        /// field that passes through no string conversion.
        /// </summary>
        private CALTARIXTextEditNumero evranoTextEditNumero_Adicao;

        /// <summary>
        /// This property is write-only. The caller sets it before ShowDialog and nothing outside
        /// reads it back, so the id generated for a new record stays inside the form.
        /// </summary>
        public string ID
        {
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// An empty value means a new record. Salvar fills it from Pega_Id before inserting.
        /// Limpa_tela and the ID setter are the only other places that write it.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// This container owns evranoCadastro_Certificado, which InitializeComponent creates with
        /// it, and the Dispose override releases both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmTipos_Emenda_Adicionar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent attaches this handler to Load as its last step. The handler only
        /// hooks events and sets up the ribbon, and the record itself is read later, on Shown.
        /// </summary>
        private void frmCertificado_Qualidade_Load(object sender, EventArgs e)
        {
            this.Shown += FrmConfeccao_Adicionar_Shown;
            barButtonItem_Salvar.ItemClick += barButtonItem_Salvar_ItemClick;
            Inicializar_Componentes();
        }

        private void FrmConfeccao_Adicionar_Shown(object sender, EventArgs e)
        {
            // Loading waits for Shown, so an ID set after construction but before the form appears
            // is still used. A blank or whitespace ID leaves the form empty for a new record.
            if (!string.IsNullOrWhiteSpace(myID))
                Carregar_Tela();
        }

        private void barButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The busy state opened here is ended after Salvar returns. The form may already be
            // closed by then.
            Util.Trabalho.Iniciar(true);
            // The bool that Salvar returns is not used here.
            Salvar();
            Util.Trabalho.Descansar();
        }

        private void Inicializar_Componentes()
        {
            Util.Trabalho.Iniciar(true);
            ribbon_Confeccao.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Confeccao.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            // Both image collections are assigned before these indexes, and the same index 4 is
            // used in the 16-pixel and the 32-pixel sets.
            barButtonItem_Salvar.ImageIndex = 4;
            barButtonItem_Salvar.LargeImageIndex = 4;
            evranoCadastro_Certificado.Setar_Form_Controlado(this);
            // Hooking ItemClick on the button returned by the helper is what gives the ribbon a
            // working Close action, since the form has no control box.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Confeccao.Pages[0]).ItemClick += FrmConfeccao_Adicionar_ItemClick;
            Util.Trabalho.Descansar();
        }

        private void FrmConfeccao_Adicionar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private bool Salvar()
        {
            // Only the update and insert branches use this connection. Pega_Id opens a separate
            // one to read the next id.
            CALTARIX.ConexaoSqlClient db = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Unlike the Shown check, a whitespace ID counts as existing here and leads to an
            // update.
            if (myID != string.Empty)
            {
                // The SQLEdit collects the fields given through Fd, and its SQL text is produced
                // only after CreateSQL.
                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                // The identifier is quoted and its single quotes doubled, so a value such as O'B
                // becomes 'O''B' inside the WHERE clause.
                sql.Edit("confeccao_Tipo_Emenda", string.Format("WHERE cfcte_id = '{0}'", myID.Replace("'", "''")), CALTARIX.SQLEdit.eType._Update);
                // EditValue is read with ToString on every field, so each editor must hold a
                // non-null value before saving. The designer starts the description as an empty
                // string.
                sql.Fd("cfcte_nome", textEdit_Nome.EditValue.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                sql.Fd("cfcte_grupo", textEdit_Grupo.EditValue.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                sql.Fd("cfcte_sigla", textEdit_Sigla.EditValue.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                sql.Fd("cfcte_descricao", memoEdit_Descricao.EditValue.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                // The length addition is written as a two-decimal value, matching the editor mask
                // #,###,##0.00.
                sql.Fd("cfcte_adicao_comprimento", evranoTextEditNumero_Adicao.Valor, CALTARIX.SQLEdit.eSQLEdit_DataType._Dec_2);
                sql.CreateSQL();

                db.Executar_Sql(sql.SQL);
                db.Fechar();
            }
            else
            {
                // The identifier is fixed here, before the insert is built, so myID is no longer
                // empty afterwards and any further call to Salvar on this form takes the update
                // branch.
                myID = Pega_Id();

                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                sql.AddNew("confeccao_Tipo_Emenda", CALTARIX.SQLEdit.eType._Update);
                // The id is sent as the text Pega_Id returned. With ids 1, 2 and 7 already stored,
                // that text is 8.
                sql.Fd("cfcte_id", myID.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                // This branch uses Convert.ToString instead, so an editor whose EditValue is still
                // null is saved as an empty string instead of throwing.
                sql.Fd("cfcte_nome", Convert.ToString(textEdit_Nome.EditValue), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                sql.Fd("cfcte_grupo", Convert.ToString(textEdit_Grupo.EditValue), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                sql.Fd("cfcte_sigla", Convert.ToString(textEdit_Sigla.EditValue), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                sql.Fd("cfcte_descricao", Convert.ToString(memoEdit_Descricao.EditValue), CALTARIX.SQLEdit.eSQLEdit_DataType._String);
                sql.Fd("cfcte_adicao_comprimento", evranoTextEditNumero_Adicao.Valor, CALTARIX.SQLEdit.eSQLEdit_DataType._Dec_2);
                sql.CreateSQL();

                db.Executar_Sql(sql.SQL);
                db.Fechar();
            }
            // Fechar is called again after each branch has already closed the connection, so a
            // second call must be harmless.
            db.Fechar();
            // The dialog closes right after saving and Salvar always returns true.
            Close();
            return true;
        }

        /// <summary>
        /// This puts every editor back to its designer starting state and clears myID, so the same
        /// form instance could take a fresh record. Valor returns to 0.
        /// </summary>
        private void Limpa_tela()
        {
            // Clearing myID sends the next save down the insert path with a new identifier.
            myID = string.Empty;            
            textEdit_Nome.EditValue = string.Empty;
            textEdit_Grupo.EditValue = string.Empty;
            textEdit_Sigla.EditValue = string.Empty;
            memoEdit_Descricao.EditValue = string.Empty;
            evranoTextEditNumero_Adicao.Valor = 0;

        }

        private string Pega_Id()
        {
            string strid = "";
            CALTARIX.ConexaoSqlClient db = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
            StringBuilder str = new StringBuilder();
            DataSet ds = new DataSet();
            // The next identifier is MAX(cfcte_id) + 1, or 1 on an empty table, because ISNULL
            // turns the NULL maximum into 0. With ids 1, 2 and 7 stored, the new record gets 8.
            // The value comes back as text and is stored through a string field.
            str.Append("SELECT (ISNULL(MAX(cfcte_id), 0) + 1) as ID FROM confeccao_Tipo_Emenda");
            ds = db.Carregar_DataSet(str.ToString());
            // Rows[0] is always present here, because an aggregate query without GROUP BY returns
            // exactly one row, even when the table is empty.
            strid = ds.Tables[0].Rows[0]["ID"].ToString();
            db.Fechar();
            return strid;
        }

        private void Carregar_Tela()
        {
            CALTARIX.ConexaoSqlClient db = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
            StringBuilder str = new StringBuilder();
            DataSet ds = new DataSet();
            // The id is matched as a quoted literal with its single quotes doubled, in the same
            // way that Salvar builds its WHERE clause.
            str.Append("select * from confeccao_Tipo_Emenda where cfcte_id='" + myID.Replace("'", "''") + "'");
            ds = db.Carregar_DataSet(str.ToString());
            // Only the first row is read. If no record matches the ID, Rows[0] throws before any
            // field is filled.
            textEdit_Nome.EditValue = ds.Tables[0].Rows[0]["cfcte_nome"].ToString();
            textEdit_Grupo.EditValue = ds.Tables[0].Rows[0]["cfcte_grupo"].ToString();
            textEdit_Sigla.EditValue = ds.Tables[0].Rows[0]["cfcte_sigla"].ToString();
            memoEdit_Descricao.EditValue = ds.Tables[0].Rows[0]["cfcte_descricao"].ToString();
            // Convert.ToDecimal throws on a database NULL, so the stored length addition must not
            // be null.
            evranoTextEditNumero_Adicao.Valor = Convert.ToDecimal(ds.Tables[0].Rows[0]["cfcte_adicao_comprimento"]);
            db.Fechar();

        }

        /// <summary>
        /// components stays null if InitializeComponent never ran, which is why the check comes
        /// before Dispose is called on it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This is the designer-built layout. The MaxLength values 60, 30 and 20 on nome, grupo and
        /// sigla equal the limits that ValidatingEditor in frmTipos_Emenda applies to the same
        /// columns in its grid, so both ways of editing accept the same lengths.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Confeccao = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoTextEditNumero_Adicao = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Sigla = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.evranoCadastro_Certificado = new EVRANOCadastro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Confeccao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sigla.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Confeccao
            // 
            this.ribbon_Confeccao.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Confeccao.ExpandCollapseItem.Id = 0;
            this.ribbon_Confeccao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Confeccao.ExpandCollapseItem,
            this.barButtonItem_Salvar,
            this.ribbon_Confeccao.SearchEditItem});
            this.ribbon_Confeccao.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Confeccao.MaxItemId = 2;
            this.ribbon_Confeccao.Name = "ribbon_Confeccao";
            this.ribbon_Confeccao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Confeccao.Size = new System.Drawing.Size(893, 158);
            this.ribbon_Confeccao.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.CausesValidation = true;
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 440);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Confeccao;
            this.ribbonStatusBar.Size = new System.Drawing.Size(893, 24);
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(121, 22);
            this.textEdit_Nome.MenuManager = this.ribbon_Confeccao;
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 60;
            this.textEdit_Nome.Size = new System.Drawing.Size(720, 20);
            this.textEdit_Nome.TabIndex = 0;
            this.textEdit_Nome.Tag = "#V#";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(84, 25);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(31, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Nome:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoTextEditNumero_Adicao);
            this.panelControl1.Controls.Add(this.textEdit_Sigla);
            this.panelControl1.Controls.Add(this.textEdit_Grupo);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.memoEdit_Descricao);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit_Nome);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(889, 281);
            this.panelControl1.TabIndex = 4;
            // 
            // evranoTextEditNumero_Adicao
            // 
            this.evranoTextEditNumero_Adicao.Location = new System.Drawing.Point(121, 171);
            this.evranoTextEditNumero_Adicao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Adicao.Mascara = "#,###,##0.00";
            this.evranoTextEditNumero_Adicao.Name = "evranoTextEditNumero_Adicao";
            this.evranoTextEditNumero_Adicao.Size = new System.Drawing.Size(68, 20);
            this.evranoTextEditNumero_Adicao.TabIndex = 4;
            this.evranoTextEditNumero_Adicao.Valor = 0;
            // 
            // textEdit_Sigla
            // 
            this.textEdit_Sigla.Location = new System.Drawing.Point(121, 79);
            this.textEdit_Sigla.MenuManager = this.ribbon_Confeccao;
            this.textEdit_Sigla.Name = "textEdit_Sigla";
            this.textEdit_Sigla.Properties.MaxLength = 20;
            this.textEdit_Sigla.Size = new System.Drawing.Size(186, 20);
            this.textEdit_Sigla.TabIndex = 2;
            this.textEdit_Sigla.Tag = "#V#";
            // 
            // textEdit_Grupo
            // 
            this.textEdit_Grupo.Location = new System.Drawing.Point(121, 51);
            this.textEdit_Grupo.MenuManager = this.ribbon_Confeccao;
            this.textEdit_Grupo.Name = "textEdit_Grupo";
            this.textEdit_Grupo.Properties.MaxLength = 30;
            this.textEdit_Grupo.Size = new System.Drawing.Size(400, 20);
            this.textEdit_Grupo.TabIndex = 1;
            this.textEdit_Grupo.Tag = "#V#";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(89, 82);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(26, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Sigla:";
            // 
            // memoEdit_Descricao
            // 
            this.memoEdit_Descricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Descricao.EditValue = "";
            this.memoEdit_Descricao.Location = new System.Drawing.Point(121, 111);
            this.memoEdit_Descricao.MenuManager = this.ribbon_Confeccao;
            this.memoEdit_Descricao.Name = "memoEdit_Descricao";
            this.memoEdit_Descricao.Size = new System.Drawing.Size(720, 48);
            this.memoEdit_Descricao.TabIndex = 3;
            this.memoEdit_Descricao.Tag = "#V#";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(65, 112);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(50, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Descrição:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 171);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(102, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Adição Comprimento:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(82, 54);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Grupo:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Controls.Add(this.panelControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 158);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(893, 282);
            this.panelControl3.TabIndex = 8;
            // 
            // panelControl4
            // 
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(2, 283);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(889, 0);
            this.panelControl4.TabIndex = 5;
            // 
            // evranoCadastro_Certificado
            // 
            this.evranoCadastro_Certificado.Chave = "";
            this.evranoCadastro_Certificado.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // 
            // frmTipos_Emenda_Adicionar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 464);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Confeccao);
            this.Name = "frmTipos_Emenda_Adicionar";
            this.Ribbon = this.ribbon_Confeccao;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Tipo de Emenda";
            this.Load += new System.EventHandler(this.frmCertificado_Qualidade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Confeccao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sigla.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
