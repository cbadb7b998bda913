/*
 * A DevExpress user control that shows and edits a project's general data: type, print language,
 * responsible employee, other participants, client and a free-text description. Inicializar fills
 * the type combo, the collaborator tokens and the four culture items, then attaches the culture
 * handler. Carregar copies a clsProjeto into those controls. The read-only properties read the
 * current values back, building new objects from the control state on each read. Changes to the
 * print language reach the host only through CALTARIX_Cultura_Alterada.
 */
using DevExpress.XtraEditors;

using System;
using System.Collections.Generic;

using System.Windows.Forms;

using System.Drawing;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    /// <summary>
    /// Tab with the project's general data; Inicializar must run before Carregar so the combos and
    /// token list already hold the items to select.
    /// </summary>
    public class uscProjeto_Geral : XtraUserControl
    {
        #region " Evento(s) "

        /// <summary>
        /// Raised with the selected culture key (such as "pt-BR") whenever the print language
        /// changes.
        /// </summary>
        public event EventHandler<string> CALTARIX_Cultura_Alterada;

        #endregion

        #region " Propriedade(s) "

        /// <summary>
        /// Returns the inner control of the responsible filter rather than the filter itself, so a
        /// caller gets the control that actually takes the input.
        /// </summary>
        public Control Controle_Validacao_Responsavel
        {
            get
            {
                return this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Controle_Persistencia_Simples;
            }
        }

        /// <summary>
        /// Each read builds a new clsTipo_Projeto that carries only the ID of the selected item; no
        /// other field is filled.
        /// </summary>
        public clsTipo_Projeto Tipo_Projeto
        {
            get
            {
                // Index 0 is the "<NÃO DEFINIDO>" placeholder added in Inicializar, so it counts
                // as no type, the same as no selection.
                if (this.comboBoxEdit_Tipo_Projeto.SelectedIndex != -1 && this.comboBoxEdit_Tipo_Projeto.SelectedIndex != 0)
                    return new clsTipo_Projeto(Util.Sessao.Sessao_Atual) { ID = this.comboBoxEdit_Tipo_Projeto.CALTARIX_Pegar_Item().Chave };
                else
                    return null;
            }
        }

        public clsCultura Cultura
        {
            get
            {
                // Always returns an object, even if no item is selected; the key comes from
                // whatever SelectedItem holds.
                return new clsCultura(Util.Sessao.Sessao_Atual) { ID = Dicionario.Pegar_Chave(this.comboBoxEdit_Cultura_Rotulos.SelectedItem) };
            }
        }

        /// <summary>
        /// Reads straight through to the filter control, so it reflects whatever the user last
        /// picked, not a copy kept by this tab.
        /// </summary>
        public clsFuncionario Responsavel
        {
            get
            {
                return this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Funcionario;
            }
        }

        public clsCliente Cliente
        {
            get
            {
                return this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente;
            }
        }

        public string Descricao
        {
            get
            {
                // Trimmed, so a description of only spaces comes back as an empty string.
                return this.memoEdit_Descricao.Text.Trim();
            }
        }

        /// <summary>
        /// Builds a new list on every read, in SelectedItems order; with no tokens selected it is
        /// empty, not null.
        /// </summary>
        public List<string> Participantes_IDs
        {
            get
            {
                List<string> xParticipantes_IDs = new List<string>();
                // Only the tokens in SelectedItems are read, so participant IDs that were not
                // found among the loaded collaborators are left out.
                for (int i = 0; i < this.tokenEdit_Participantes.Properties.SelectedItems.Count; i++) xParticipantes_IDs.Add(this.tokenEdit_Participantes.Properties.SelectedItems[i].Value.ToString());

                return xParticipantes_IDs;
            }
        }

        #endregion

        #region " Método(s) "

        /// <summary>
        /// InitializeComponent only builds the layout; the combos and token list stay empty until
        /// Inicializar runs.
        /// </summary>
        public uscProjeto_Geral()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Run once per instance: each call appends the four culture items again and attaches
        /// another handler, so a second call would duplicate the items and raise the event twice
        /// per change.
        /// </summary>
        public void Inicializar(ConexaoSqlClient objConexao)
        {
            this.comboBoxEdit_Tipo_Projeto.CALTARIX_Carregar_Tipo_Projeto(objConexao, true, "<NÃO DEFINIDO>");
            // Start on the placeholder so a new project has no type until the user picks one.
            this.comboBoxEdit_Tipo_Projeto.SelectedIndex = 0;

            // Carregar_Participantes loads the collaborators again, so a tab used only for a new
            // project still gets its token list from this call.
            this.tokenEdit_Participantes.CALTARIX_Carregar_Colaboradores(objConexao);

            this.comboBoxEdit_Cultura_Rotulos.Properties.BeginUpdate();
            // Each item pairs the culture key with a display text; the key is what Cultura and the
            // event return.
            this.comboBoxEdit_Cultura_Rotulos.CALTARIX_Adicionar_Item("pt-BR", "pt-BR | Portuguese (Brazil)");
            this.comboBoxEdit_Cultura_Rotulos.CALTARIX_Adicionar_Item("en", "en | English");
            this.comboBoxEdit_Cultura_Rotulos.CALTARIX_Adicionar_Item("es", "es | Spanish");
            this.comboBoxEdit_Cultura_Rotulos.CALTARIX_Adicionar_Item("de", "de | German");
            this.comboBoxEdit_Cultura_Rotulos.Properties.EndUpdate();

            // Positioned before the handler is attached, so this default does not raise
            // CALTARIX_Cultura_Alterada.
            this.comboBoxEdit_Cultura_Rotulos.CALTARIX_Posicionar_Item("pt-BR");

            // Index -1 (selection cleared) is skipped. Carregar positions the culture after this
            // handler is attached, so loading a project can raise the event.
            this.comboBoxEdit_Cultura_Rotulos.SelectedIndexChanged += (s, e) =>
            {
                if (this.comboBoxEdit_Cultura_Rotulos.SelectedIndex != -1) this.CALTARIX_Cultura_Alterada?.Invoke(this, this.comboBoxEdit_Cultura_Rotulos.CALTARIX_Pegar_Item().Chave);
            };
        }

        /// <summary>
        /// objProjeto must not be null. Responsavel and Cliente are passed on as they are, so a
        /// null one leaves the matching filter empty.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao, clsProjeto objProjeto)
        {
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Funcionario = objProjeto.Responsavel;
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = objProjeto.Cliente;

            // A project with no type falls back to the placeholder at index 0.
            if (objProjeto.Tipo_Projeto != null)
                this.comboBoxEdit_Tipo_Projeto.CALTARIX_Posicionar_Item(objProjeto.Tipo_Projeto.ID);
            else
                this.comboBoxEdit_Tipo_Projeto.SelectedIndex = 0;

            // Stored untrimmed; the Descricao property trims only when reading.
            this.memoEdit_Descricao.Text = objProjeto.Descricao;
            // Cultura must not be null here; it is read without a check.
            this.comboBoxEdit_Cultura_Rotulos.CALTARIX_Posicionar_Item(objProjeto.Cultura.ID);

            // participantes must not be null, because the foreach in Carregar_Participantes would
            // throw on it.
            this.Carregar_Participantes(objConexao, objProjeto.Participantes);
        }

        /// <summary>
        /// Reloads the collaborator list, then selects participants by writing their IDs into
        /// EditValue as one string.
        /// </summary>
        private void Carregar_Participantes(ConexaoSqlClient objConexao, List<clsFuncionario> participantes)
        {
            // The collaborators are loaded before EditValue is written, so the IDs can match
            // tokens.
            this.tokenEdit_Participantes.CALTARIX_Carregar_Colaboradores(objConexao);

            // With an empty list this stays "", so EditValue is cleared and no participant is
            // selected.
            String xParticipantes = string.Empty;

            this.tokenEdit_Participantes.Properties.BeginUpdate();

            // Example: IDs 12 and 40 give "12|40|"; the trailing separator leaves an empty last
            // piece.
            foreach (clsFuncionario xItem in participantes)
                xParticipantes = xParticipantes + xItem.ID + "|";


            // The designer set "," as separator; it is swapped for "|" to match the string built
            // above, and Manual mode keeps the control from creating tokens while typing.
            this.tokenEdit_Participantes.Properties.EditMode = TokenEditMode.Manual;
            this.tokenEdit_Participantes.Properties.Separators.Clear();
            this.tokenEdit_Participantes.Properties.Separators.Add("|");

            // Assigned only after the separator swap, so the string is split on "|". For "12|40|"
            // that gives 12, 40 and an empty trailing piece.
            this.tokenEdit_Participantes.EditValue = xParticipantes;

            // Ends the update opened before the loop, so the control applies the new separator and
            // value together.
            this.tokenEdit_Participantes.Properties.EndUpdate();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Nothing in InitializeComponent assigns this field, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only when called from Dispose(true); the base call then releases
        /// the child controls.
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
        /// Builds one LayoutControl. The first row holds the type combo, the culture combo and an
        /// empty space item. Below it come the responsible, participants and client rows, then a
        /// titled group with the description memo. Each LayoutControlItem is tied to its editor
        /// through Control.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Geral = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.tokenEdit_Participantes = new DevExpress.XtraEditors.TokenEdit();
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel = new BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples();
            this.comboBoxEdit_Cultura_Rotulos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Tipo_Projeto = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Tipo_Projeto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cultura_Rotulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Responsavel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Participantes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Geral)).BeginInit();
            this.layoutControl_Geral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Participantes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cultura_Rotulos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Projeto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Projeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cultura_Rotulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Responsavel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Participantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Geral
            // 
            this.layoutControl_Geral.Controls.Add(this.memoEdit_Descricao);
            this.layoutControl_Geral.Controls.Add(this.uscFiltro_Cliente_Persistencia_Simples_Cliente);
            this.layoutControl_Geral.Controls.Add(this.tokenEdit_Participantes);
            this.layoutControl_Geral.Controls.Add(this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel);
            this.layoutControl_Geral.Controls.Add(this.comboBoxEdit_Cultura_Rotulos);
            this.layoutControl_Geral.Controls.Add(this.comboBoxEdit_Tipo_Projeto);
            this.layoutControl_Geral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Geral.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Geral.Name = "layoutControl_Geral";
            this.layoutControl_Geral.Root = this.Root;
            this.layoutControl_Geral.Size = new System.Drawing.Size(1019, 389);
            this.layoutControl_Geral.TabIndex = 0;
            this.layoutControl_Geral.Text = "layoutControl_Geral";
            // 
            // memoEdit_Descricao
            // 
            this.memoEdit_Descricao.Location = new System.Drawing.Point(8, 125);
            this.memoEdit_Descricao.Name = "memoEdit_Descricao";
            this.memoEdit_Descricao.Size = new System.Drawing.Size(1003, 256);
            this.memoEdit_Descricao.StyleController = this.layoutControl_Geral;
            this.memoEdit_Descricao.TabIndex = 5;
            // 
            // uscFiltro_Cliente_Persistencia_Simples_Cliente
            // 
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = null;
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Location = new System.Drawing.Point(155, 77);
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Name = "uscFiltro_Cliente_Persistencia_Simples_Cliente";
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Size = new System.Drawing.Size(859, 20);
            this.uscFiltro_Cliente_Persistencia_Simples_Cliente.TabIndex = 4;
            // 
            // tokenEdit_Participantes
            // 
            this.tokenEdit_Participantes.Location = new System.Drawing.Point(155, 53);
            this.tokenEdit_Participantes.Name = "tokenEdit_Participantes";
            this.tokenEdit_Participantes.Properties.Separators.AddRange(new string[] {
            ","});
            this.tokenEdit_Participantes.Size = new System.Drawing.Size(859, 20);
            this.tokenEdit_Participantes.StyleController = this.layoutControl_Geral;
            this.tokenEdit_Participantes.TabIndex = 3;
            // 
            // uscFiltro_Funcionario_Persistencia_Simples_Responsavel
            // 
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Funcionario = null;
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Location = new System.Drawing.Point(155, 29);
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Name = "uscFiltro_Funcionario_Persistencia_Simples_Responsavel";
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Size = new System.Drawing.Size(859, 20);
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.TabIndex = 2;
            this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel.Tag = "";
            // 
            // comboBoxEdit_Cultura_Rotulos
            // 
            this.comboBoxEdit_Cultura_Rotulos.Location = new System.Drawing.Point(502, 5);
            this.comboBoxEdit_Cultura_Rotulos.Name = "comboBoxEdit_Cultura_Rotulos";
            this.comboBoxEdit_Cultura_Rotulos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Cultura_Rotulos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Cultura_Rotulos.Size = new System.Drawing.Size(191, 20);
            this.comboBoxEdit_Cultura_Rotulos.StyleController = this.layoutControl_Geral;
            this.comboBoxEdit_Cultura_Rotulos.TabIndex = 1;
            // 
            // comboBoxEdit_Tipo_Projeto
            // 
            this.comboBoxEdit_Tipo_Projeto.Location = new System.Drawing.Point(155, 5);
            this.comboBoxEdit_Tipo_Projeto.Name = "comboBoxEdit_Tipo_Projeto";
            this.comboBoxEdit_Tipo_Projeto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Projeto.Size = new System.Drawing.Size(218, 20);
            this.comboBoxEdit_Tipo_Projeto.StyleController = this.layoutControl_Geral;
            this.comboBoxEdit_Tipo_Projeto.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Tipo_Projeto,
            this.layoutControlItem_Cultura_Rotulos,
            this.layoutControlItem_Responsavel,
            this.layoutControlItem_Participantes,
            this.layoutControlItem_Cliente,
            this.emptySpaceItem1,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(1019, 389);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Tipo_Projeto
            // 
            this.layoutControlItem_Tipo_Projeto.Control = this.comboBoxEdit_Tipo_Projeto;
            this.layoutControlItem_Tipo_Projeto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Tipo_Projeto.Name = "layoutControlItem_Tipo_Projeto";
            this.layoutControlItem_Tipo_Projeto.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Tipo_Projeto.Text = "Tipo de Projeto:";
            this.layoutControlItem_Tipo_Projeto.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem_Cultura_Rotulos
            // 
            this.layoutControlItem_Cultura_Rotulos.Control = this.comboBoxEdit_Cultura_Rotulos;
            this.layoutControlItem_Cultura_Rotulos.CustomizationFormText = "Cultura dos Rótulos (p/ impressão):";
            this.layoutControlItem_Cultura_Rotulos.Location = new System.Drawing.Point(372, 0);
            this.layoutControlItem_Cultura_Rotulos.Name = "layoutControlItem_Cultura_Rotulos";
            this.layoutControlItem_Cultura_Rotulos.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItem_Cultura_Rotulos.Text = "Idioma (para impressão):";
            this.layoutControlItem_Cultura_Rotulos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cultura_Rotulos.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Cultura_Rotulos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Responsavel
            // 
            this.layoutControlItem_Responsavel.Control = this.uscFiltro_Funcionario_Persistencia_Simples_Responsavel;
            this.layoutControlItem_Responsavel.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Responsavel.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Responsavel.MinSize = new System.Drawing.Size(254, 24);
            this.layoutControlItem_Responsavel.Name = "layoutControlItem_Responsavel";
            this.layoutControlItem_Responsavel.Size = new System.Drawing.Size(1013, 24);
            this.layoutControlItem_Responsavel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Responsavel.Text = "Responsável:";
            this.layoutControlItem_Responsavel.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem_Participantes
            // 
            this.layoutControlItem_Participantes.Control = this.tokenEdit_Participantes;
            this.layoutControlItem_Participantes.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Participantes.Name = "layoutControlItem_Participantes";
            this.layoutControlItem_Participantes.Size = new System.Drawing.Size(1013, 24);
            this.layoutControlItem_Participantes.Text = "Demais Participantes:";
            this.layoutControlItem_Participantes.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.uscFiltro_Cliente_Persistencia_Simples_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(254, 24);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(1013, 24);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Cliente Vinculado ao Projeto:";
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem_Descricao
            // 
            this.layoutControlItem_Descricao.Control = this.memoEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(1007, 260);
            this.layoutControlItem_Descricao.Text = "Descrição ou Observações:";
            this.layoutControlItem_Descricao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Descricao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Descricao.TextToControlDistance = 0;
            this.layoutControlItem_Descricao.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(692, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(321, 24);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Descricao});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1013, 287);
            this.layoutControlGroup1.Text = "Descrição ou Observações:";
            // 
            // uscProjeto_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Geral);
            this.Name = "uscProjeto_Geral";
            this.Size = new System.Drawing.Size(1019, 389);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Geral)).EndInit();
            this.layoutControl_Geral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Participantes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Cultura_Rotulos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Projeto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Projeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cultura_Rotulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Responsavel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Participantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer fields. The editors are read and written by the members above; the layout items
        /// only position them.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Geral;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Projeto;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Cultura_Rotulos;
        private BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples uscFiltro_Funcionario_Persistencia_Simples_Responsavel;
        private DevExpress.XtraEditors.TokenEdit tokenEdit_Participantes;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente_Persistencia_Simples_Cliente;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Projeto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cultura_Rotulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Responsavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Participantes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        #endregion
    }

}
