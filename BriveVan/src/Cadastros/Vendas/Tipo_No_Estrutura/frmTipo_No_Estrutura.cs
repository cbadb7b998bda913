/*
 * Edits one clsEstrutura_Comercial_Tipo_No record in a dialog. The caller sets ID and then calls
 * Carregar, which reads the record and fills the code, name, order and inactive editors. Salvar
 * checks that code and name pass validation and asks for confirmation. It then copies the editor
 * values into a new object and saves it. Each of the two methods builds its own connection from
 * Util.Logon.String_Conexao and closes it when done, so no connection is kept between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Vendas.Tipo_No_Estrutura {
    /// <summary>
    /// Dialog that edits one node kind; it returns DialogResult.OK only after a successful save.
    /// </summary>
    public class frmTipo_No_Estrutura : XtraForm {
        #region Campos
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private TextEdit textEdit_Codigo;
        private TextEdit textEdit_Nome;
        private SpinEdit spinEdit_Ordem;
        private CheckEdit checkEdit_Inativo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ordem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Ordem;
        /// <summary>
        /// Created with this.components, so it is disposed with the form; only the code and name
        /// editors are registered with it.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Propriedades
        /// <summary>
        /// int.MinValue means a new record; set ID before Carregar to edit an existing one.
        /// </summary>
        public int ID { private get; set; } = int.MinValue;
        #endregion
        #region Construtores
        public frmTipo_No_Estrutura() {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the editors and the validator
            // that InitializeComponent creates.
            Inicializar_Componentes();
            // Focus is set on Shown because the control is not yet visible in the constructor.
            this.Shown += (s, e) => textEdit_Codigo.Focus();
        }
        #endregion

        #region Métodos

        #region Privados
        private void Inicializar_Componentes() {
            // Hands Salvar to the form extension as the action for the eTP_Conf.Salvar button
            // kind, so that button is the only path shown here into saving.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome);
            // Passing false presumably runs the validation silently so required fields are marked
            // from the start.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar() {
            // Code and name are the fields registered for validation; saving stops here if either
            // fails.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
            // An empty string is passed for a new record, otherwise the ID is shown in the
            // confirmation.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID == int.MinValue ? string.Empty : ID.ToString()) == DialogResult.No) return;

            CALTARIX.ConexaoSqlClient cn = null;

            try {
                // Created inside the try, so a failure to build the connection is passed to
                // Processar_Erro like any other save error instead of escaping the handler.
                cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsEstrutura_Comercial_Tipo_No myEstrutura_Comercial_Tipo_No = new clsEstrutura_Comercial_Tipo_No(Util.Sessao.Sessao_Atual, cn);
                // A new record keeps int.MinValue here, and the same value chooses the empty text
                // in the confirmation above.
                myEstrutura_Comercial_Tipo_No.ID = ID;
                myEstrutura_Comercial_Tipo_No.Codigo = textEdit_Codigo.Text;
                myEstrutura_Comercial_Tipo_No.Nome = textEdit_Nome.Text;
                // The spin editor is limited to integers 0 to 999, so the conversion cannot
                // overflow.
                myEstrutura_Comercial_Tipo_No.Ordem = Convert.ToInt32(spinEdit_Ordem.Value);
                myEstrutura_Comercial_Tipo_No.Inativo = checkEdit_Inativo.Checked;

                myEstrutura_Comercial_Tipo_No.Salvar();
                // Set only after Salvar returns without throwing; on error the dialog stays open
                // with the entered values.
                this.DialogResult = DialogResult.OK;
                this.Close();
            } catch (Exception ex) {
                Util.Erros.Processar_Erro(ex);
            } finally {
                // Closed only if open; cn stays null when the constructor throws.
                if (cn?.Estado_Conexao == ConnectionState.Open) cn.Fechar();
            }
        }
        #endregion

        #region Públicos
        public void Carregar() {
            // Nothing here catches exceptions, so an error while loading reaches the caller and
            // the Fechar call below is not reached.
            CALTARIX.ConexaoSqlClient cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsEstrutura_Comercial_Tipo_No myEstrutura_Comercial_Tipo_No = new clsEstrutura_Comercial_Tipo_No(Util.Sessao.Sessao_Atual, cn);

            myEstrutura_Comercial_Tipo_No.ID = ID;
            // When no record loads (for example a new ID) the fields keep their defaults and the
            // code stays editable.
            if (myEstrutura_Comercial_Tipo_No.Carregar()) {
                textEdit_Codigo.Text = myEstrutura_Comercial_Tipo_No.Codigo;
                textEdit_Nome.Text = myEstrutura_Comercial_Tipo_No.Nome;
                // Ordem goes straight into the spin editor, whose designer range is 0 to 999.
                spinEdit_Ordem.Value = myEstrutura_Comercial_Tipo_No.Ordem;
                checkEdit_Inativo.Checked = myEstrutura_Comercial_Tipo_No.Inativo;

                // The code of an existing record is locked and skipped by Tab so it cannot change
                // after creation.
                textEdit_Codigo.Properties.ReadOnly = true;
                textEdit_Codigo.TabStop = false;
            }

            cn.Fechar();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposing components also disposes caltarixValidacao, which was added to that container,
        /// before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer settings limit the code to 20 upper-cased characters, the name to 40
        /// characters and the order to whole numbers from 0 to 999. Tab order runs code, name,
        /// order, inactive. The rows are 24 px high and 553 px wide: the code row is 233 + 320
        /// spacer, and the order row is 233 + 114 spacer + 206 for the check box.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Inativo = new CheckEdit();
            this.spinEdit_Ordem = new SpinEdit();
            this.textEdit_Nome = new TextEdit();
            this.textEdit_Codigo = new TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ordem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Ordem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ordem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ordem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Ordem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Ordem);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(557, 100);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(83, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.CharacterCasing = CharacterCasing.Upper;
            this.textEdit_Codigo.Properties.MaxLength = 20;
            this.textEdit_Codigo.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 0;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(83, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 40;
            this.textEdit_Nome.Size = new System.Drawing.Size(470, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // spinEdit_Ordem
            // 
            this.spinEdit_Ordem.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Ordem.Location = new System.Drawing.Point(83, 52);
            this.spinEdit_Ordem.Name = "spinEdit_Ordem";
            this.spinEdit_Ordem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Ordem.Properties.IsFloatValue = false;
            this.spinEdit_Ordem.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.spinEdit_Ordem.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Ordem.Size = new System.Drawing.Size(150, 20);
            this.spinEdit_Ordem.StyleController = this.layoutControl_Principal;
            this.spinEdit_Ordem.TabIndex = 2;
            // 
            // checkEdit_Inativo
            // 
            this.checkEdit_Inativo.Location = new System.Drawing.Point(351, 52);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Caption = "Inativo";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(202, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Inativo.TabIndex = 3;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Ordem,
            this.layoutControlItem_Inativo,
            this.emptySpaceItem_Codigo,
            this.emptySpaceItem_Ordem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(557, 100);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.MaxSize = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Codigo.MinSize = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Codigo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem_Codigo
            // 
            this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(233, 0);
            this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
            this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(320, 24);
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Ordem
            // 
            this.layoutControlItem_Ordem.Control = this.spinEdit_Ordem;
            this.layoutControlItem_Ordem.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Ordem.MaxSize = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Ordem.MinSize = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Ordem.Name = "layoutControlItem_Ordem";
            this.layoutControlItem_Ordem.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Ordem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ordem.Text = "Ordem:";
            this.layoutControlItem_Ordem.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem_Ordem
            // 
            this.emptySpaceItem_Ordem.Location = new System.Drawing.Point(233, 48);
            this.emptySpaceItem_Ordem.Name = "emptySpaceItem_Ordem";
            this.emptySpaceItem_Ordem.Size = new System.Drawing.Size(114, 24);
            // 
            // layoutControlItem_Inativo
            // 
            this.layoutControlItem_Inativo.Control = this.checkEdit_Inativo;
            this.layoutControlItem_Inativo.Location = new System.Drawing.Point(347, 48);
            this.layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            this.layoutControlItem_Inativo.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem_Inativo.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmTipo_No_Estrutura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 100);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmTipo_No_Estrutura";
            this.Text = "Tipo de Nó da Estrutura Comercial";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ordem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ordem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Ordem)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
