/*
 * A dialog that shows one fabricante record in text boxes and writes the user's edits back through
 * clsFabricante. A caller sets ID and calls Carregar, which loads the record into the editors. On
 * Load, Inicializar_Componentes binds the Salvar and Fechar actions and registers the name and
 * trade name editors with the validation component. Salvar validates, copies the editors into a
 * new object with the same ID, saves it, and closes with OK. Fechar closes with Cancel. The ID
 * property and the editors are the only state the methods share.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using static BriveVan.Util;

namespace BriveVan._Especifico.Dorvevia.Moldes
{
    public class frmMoldes : DevExpress.XtraEditors.XtraForm
    {
        #region "Declarações"

        private DevExpress.XtraLayout.LayoutControl layoutControl_Fabricante;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Built in InitializeComponent with the components container, so Dispose releases it along
        /// with that container.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo1;
        private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo2;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo3;
        private DevExpress.XtraEditors.TextEdit textEdit_Fax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo4;
        private DevExpress.XtraEditors.TextEdit textEdit_Internet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo5;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo7;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo8;
        /// <summary>
        /// Carregar reads this value to choose the record, and Salvar reads it to choose the record
        /// to write.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Construtor"

        public frmMoldes()
        {
            InitializeComponent();
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// InitializeComponent subscribes this handler to the form's Load event, so it runs once,
        /// when the form is first shown.
        /// </summary>
        private void frmFabricante_Load(object sender, System.EventArgs e)
        {
            Inicializar_Componentes();
        }

        #endregion

        #region "Metodos"

        private void Inicializar_Componentes()
        {
            // Save and close actions are wired here, on Load, not in the constructor.
            Guidelines.Ajustar_UI_Tela_Alreraa(
                this,
                Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                Guidelines.eTipo_Acao_Confirmacao.Salvar,
                Guidelines.eTipo_Acao_Desistencia.Fechar,
                Salvar,
                Fechar
            );

            // Only these two editors are registered, so the validation call in Salvar checks name
            // and trade name and no other field.
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Fantasia, "");

            // Name and trade name are registered before this first validation pass; a control
            // added after it is not covered by this pass.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public void Carregar()
        {
            // This object gets the connection string directly. Salvar instead passes a
            // ConexaoSqlClient built from the same Logon.String_Conexao.
            var objFabricante = new BriveVan.Objetos.clsFabricante(Sessao.Sessao_Atual, Logon.String_Conexao);
            objFabricante.ID = ID;
            // ID must be set before this call, since Carregar reads it into the object before
            // loading; it starts as an empty string.
            objFabricante.Carregar();

            // textEdit_Codigo is read-only and skipped by Tab, and Salvar never copies it back, so
            // the code is shown but not edited here.
            this.textEdit_Codigo.Text = objFabricante.Codigo;
            this.textEdit_Nome.Text = objFabricante.Razao_Social;
            this.textEdit_Fantasia.Text = objFabricante.Fantasia;
            this.textEdit_Telefone.Text = objFabricante.Telefone;
            this.textEdit_Fax.Text = objFabricante.Fax;
            this.textEdit_Internet.Text = objFabricante.Internet;
            this.textEdit_Email.Text = objFabricante.Email;

            // The fields were filled from code, so validation runs again with false to match the
            // loaded values.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // Constrõe a conexão.
            var conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            // The connection is built before this try, so an exception from its constructor is not
            // caught by the catch below.
            try
            {
                // Validation runs with true here, unlike the false calls on load; nothing is
                // saved, and the form stays open, while name or trade name fail.
                if (caltarixValidacao.CALTARIX_Executar_Validacao(true))
                {
                    //Cria o objeto.
                    var objFabricante = new BriveVan.Objetos.clsFabricante(Sessao.Sessao_Atual, conexao);
                    // The same ID given to Carregar goes back into the object, so the save targets
                    // that record.
                    objFabricante.ID = ID;
                    // Each editor maps to one property, matching the fields Carregar fills, except
                    // Codigo, which is left out.
                    objFabricante.Razao_Social = this.textEdit_Nome.Text;
                    objFabricante.Fantasia = this.textEdit_Fantasia.Text;
                    objFabricante.Telefone = this.textEdit_Telefone.Text;
                    objFabricante.Fax = this.textEdit_Fax.Text;
                    objFabricante.Internet = this.textEdit_Internet.Text;
                    objFabricante.Email = this.textEdit_Email.Text;
                    // Razao_Social is assigned twice; this trimmed value replaces the untrimmed
                    // one from a few lines above, so only the trimmed name reaches Salvar.
                    objFabricante.Razao_Social = this.textEdit_Nome.Text.Trim();
                    objFabricante.Salvar();

                    // DialogResult is set to OK only after Salvar returns, so a caller of
                    // ShowDialog sees OK only when the save did not throw.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }

            catch (System.Exception ex)
            {
                // A failure in validation or in Salvar is handed to Erros.Processar_Erro, leaving
                // the form open and its DialogResult unset.
                Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Fechar is passed to Guidelines.Ajustar_UI_Tela_Alreraa as the cancel action, next to
        /// Salvar as the confirm action.
        /// </summary>
        private void Fechar()
        {
            // Closing without saving always reports Cancel to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region "Windows Forms Designer generated code"

        /// <summary>
        /// When disposing is true, the components container is disposed, which also releases
        /// caltarixValidacao. Base disposal always runs afterwards.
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
        /// Designer-built layout: one row per field, each 42 pixels high, with Telefone and Fax
        /// sharing a row. MaxLength caps input at 120 for name and code, 60 for trade name, 50 for
        /// site and e-mail, and 20 for phone and fax. The BeginInit and EndInit calls and
        /// SuspendLayout and ResumeLayout bracket the setup so layout is applied once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Fabricante = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fax = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Internet = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Codigo2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Codigo8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Fabricante)).BeginInit();
            this.layoutControl_Fabricante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Internet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo8)).BeginInit();
            this.SuspendLayout();
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Email);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Telefone);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Fax);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Internet);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Fabricante.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Fabricante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Fabricante.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Fabricante.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.layoutControl_Fabricante.Name = "layoutControl_Fabricante";
            this.layoutControl_Fabricante.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(512, 285, 650, 400);
            this.layoutControl_Fabricante.Root = this.Root;
            this.layoutControl_Fabricante.Size = new System.Drawing.Size(913, 292);
            this.layoutControl_Fabricante.TabIndex = 0;
            this.layoutControl_Fabricante.Text = "layoutControl1";
            this.textEdit_Email.Location = new System.Drawing.Point(123, 232);
            this.textEdit_Email.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEdit_Email.Name = "textEdit_Email";
            this.textEdit_Email.Properties.MaxLength = 50;
            this.textEdit_Email.Size = new System.Drawing.Size(770, 38);
            this.textEdit_Email.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Email.TabIndex = 1;
            this.textEdit_Fantasia.Location = new System.Drawing.Point(123, 106);
            this.textEdit_Fantasia.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEdit_Fantasia.Name = "textEdit_Fantasia";
            this.textEdit_Fantasia.Properties.MaxLength = 60;
            this.textEdit_Fantasia.Size = new System.Drawing.Size(770, 38);
            this.textEdit_Fantasia.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Fantasia.TabIndex = 1;
            this.textEdit_Telefone.Location = new System.Drawing.Point(123, 148);
            this.textEdit_Telefone.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEdit_Telefone.Name = "textEdit_Telefone";
            this.textEdit_Telefone.Properties.MaxLength = 20;
            this.textEdit_Telefone.Size = new System.Drawing.Size(330, 38);
            this.textEdit_Telefone.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Telefone.TabIndex = 1;
            this.textEdit_Fax.Location = new System.Drawing.Point(549, 148);
            this.textEdit_Fax.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEdit_Fax.Name = "textEdit_Fax";
            this.textEdit_Fax.Properties.MaxLength = 20;
            this.textEdit_Fax.Size = new System.Drawing.Size(344, 38);
            this.textEdit_Fax.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Fax.TabIndex = 1;
            this.textEdit_Internet.Location = new System.Drawing.Point(123, 190);
            this.textEdit_Internet.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEdit_Internet.Name = "textEdit_Internet";
            this.textEdit_Internet.Properties.MaxLength = 50;
            this.textEdit_Internet.Size = new System.Drawing.Size(770, 38);
            this.textEdit_Internet.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Internet.TabIndex = 1;
            this.textEdit_Nome.Location = new System.Drawing.Point(123, 64);
            this.textEdit_Nome.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 120;
            this.textEdit_Nome.Size = new System.Drawing.Size(770, 38);
            this.textEdit_Nome.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Nome.TabIndex = 1;
            this.textEdit_Codigo.Location = new System.Drawing.Point(123, 22);
            this.textEdit_Codigo.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.MaxLength = 120;
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(121, 38);
            this.textEdit_Codigo.StyleController = this.layoutControl_Fabricante;
            this.textEdit_Codigo.TabIndex = 1;
            this.textEdit_Codigo.TabStop = false;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.emptySpaceItem2, this.layoutControlItem_Codigo2, this.layoutControlItem_Codigo3, this.layoutControlItem_Codigo4, this.layoutControlItem_Codigo5, this.layoutControlItem_Codigo1, this.layoutControlItem_Codigo7, this.layoutControlItem_Codigo8});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(913, 292);
            this.Root.TextVisible = false;
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(230, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(649, 42);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Codigo2.Control = this.textEdit_Fantasia;
            this.layoutControlItem_Codigo2.CustomizationFormText = "Fantasia:";
            this.layoutControlItem_Codigo2.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Codigo2.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Codigo2.MinSize = new System.Drawing.Size(198, 42);
            this.layoutControlItem_Codigo2.Name = "layoutControlItem_Codigo2";
            this.layoutControlItem_Codigo2.Size = new System.Drawing.Size(879, 42);
            this.layoutControlItem_Codigo2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo2.Text = "Fantasia:";
            this.layoutControlItem_Codigo2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem_Codigo2.TextSize = new System.Drawing.Size(100, 23);
            this.layoutControlItem_Codigo2.TextToControlDistance = 3;
            this.layoutControlItem_Codigo3.Control = this.textEdit_Telefone;
            this.layoutControlItem_Codigo3.CustomizationFormText = "Telefone:";
            this.layoutControlItem_Codigo3.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem_Codigo3.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Codigo3.MinSize = new System.Drawing.Size(198, 42);
            this.layoutControlItem_Codigo3.Name = "layoutControlItem_Codigo3";
            this.layoutControlItem_Codigo3.Size = new System.Drawing.Size(439, 42);
            this.layoutControlItem_Codigo3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo3.Text = "Telefone:";
            this.layoutControlItem_Codigo3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem_Codigo3.TextSize = new System.Drawing.Size(100, 23);
            this.layoutControlItem_Codigo3.TextToControlDistance = 3;
            this.layoutControlItem_Codigo4.Control = this.textEdit_Fax;
            this.layoutControlItem_Codigo4.CustomizationFormText = "Fax";
            this.layoutControlItem_Codigo4.Location = new System.Drawing.Point(439, 126);
            this.layoutControlItem_Codigo4.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Codigo4.MinSize = new System.Drawing.Size(198, 42);
            this.layoutControlItem_Codigo4.Name = "layoutControlItem_Codigo4";
            this.layoutControlItem_Codigo4.Size = new System.Drawing.Size(440, 42);
            this.layoutControlItem_Codigo4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo4.Text = "Fax:";
            this.layoutControlItem_Codigo4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem_Codigo4.TextSize = new System.Drawing.Size(87, 23);
            this.layoutControlItem_Codigo4.TextToControlDistance = 3;
            this.layoutControlItem_Codigo5.Control = this.textEdit_Internet;
            this.layoutControlItem_Codigo5.CustomizationFormText = "Site:";
            this.layoutControlItem_Codigo5.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Codigo5.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Codigo5.MinSize = new System.Drawing.Size(198, 42);
            this.layoutControlItem_Codigo5.Name = "layoutControlItem_Codigo5";
            this.layoutControlItem_Codigo5.Size = new System.Drawing.Size(879, 42);
            this.layoutControlItem_Codigo5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo5.Text = "Site:";
            this.layoutControlItem_Codigo5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem_Codigo5.TextSize = new System.Drawing.Size(100, 23);
            this.layoutControlItem_Codigo5.TextToControlDistance = 3;
            this.layoutControlItem_Codigo1.Control = this.textEdit_Email;
            this.layoutControlItem_Codigo1.CustomizationFormText = "E-Mail:";
            this.layoutControlItem_Codigo1.Location = new System.Drawing.Point(0, 210);
            this.layoutControlItem_Codigo1.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Codigo1.MinSize = new System.Drawing.Size(198, 42);
            this.layoutControlItem_Codigo1.Name = "layoutControlItem_Codigo1";
            this.layoutControlItem_Codigo1.Size = new System.Drawing.Size(879, 46);
            this.layoutControlItem_Codigo1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo1.Text = "E-Mail:";
            this.layoutControlItem_Codigo1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem_Codigo1.TextSize = new System.Drawing.Size(100, 23);
            this.layoutControlItem_Codigo1.TextToControlDistance = 3;
            this.layoutControlItem_Codigo7.Control = this.textEdit_Nome;
            this.layoutControlItem_Codigo7.CustomizationFormText = "Nome:";
            this.layoutControlItem_Codigo7.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_Codigo7.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Codigo7.MinSize = new System.Drawing.Size(198, 42);
            this.layoutControlItem_Codigo7.Name = "layoutControlItem_Codigo7";
            this.layoutControlItem_Codigo7.Size = new System.Drawing.Size(879, 42);
            this.layoutControlItem_Codigo7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo7.Text = "Nome:";
            this.layoutControlItem_Codigo7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem_Codigo7.TextSize = new System.Drawing.Size(100, 23);
            this.layoutControlItem_Codigo7.TextToControlDistance = 3;
            this.layoutControlItem_Codigo8.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo8.CustomizationFormText = "Código";
            this.layoutControlItem_Codigo8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo8.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Codigo8.MinSize = new System.Drawing.Size(198, 42);
            this.layoutControlItem_Codigo8.Name = "layoutControlItem_Codigo8";
            this.layoutControlItem_Codigo8.Size = new System.Drawing.Size(230, 42);
            this.layoutControlItem_Codigo8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo8.Text = "Código:";
            this.layoutControlItem_Codigo8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this.layoutControlItem_Codigo8.TextSize = new System.Drawing.Size(100, 23);
            this.layoutControlItem_Codigo8.TextToControlDistance = 3;
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 292);
            this.Controls.Add(this.layoutControl_Fabricante);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "frmMoldes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Moldes";
            this.Load += new System.EventHandler(this.frmFabricante_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Fabricante)).EndInit();
            this.layoutControl_Fabricante.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Internet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo8)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
