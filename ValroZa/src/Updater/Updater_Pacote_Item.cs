/*
 * A DevExpress user control that shows and edits one update package item: an ignore-error flag, an
 * optional "only this contract" filter, an optional "except this contract" filter and the item's
 * T-SQL text. Carregar_Contratos gives both contract lookups the same table of rows. Carregar and
 * Limpar fill the editors while myCarregando is set, reset Alterado and switch read-only mode.
 * After that, user edits pass through Marcar_Alterado, which sets Alterado and raises
 * CALTARIX_Alterado. Marcar_Salvo clears the flag once the owner has stored the item, and the
 * getters read the current values back, with contract ids as nullable ints.
 */
using BriveVan.Componentes.SQL_Editor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FastColoredTextBoxNS;
using System;

namespace ValroZa.Updater
{
    /// <summary>
    /// Event data holding an optional item number, where null means no item; it is set once in the
    /// constructor and cannot be changed afterwards.
    /// </summary>
    internal class clsUpdater_Pacote_Alterado_EventArgs : EventArgs
    {
        internal int? Item_Foco { get; }

        internal clsUpdater_Pacote_Alterado_EventArgs(int? iItem_Foco)
        {
            Item_Foco = iItem_Foco;
        }
    }

    /// <summary>
    /// Controle do Item
    /// </summary>
    public class uscUpdater_Pacote_Item : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Item;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ignorar_Erro;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Especifico;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Ignorado;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ignorar_Erro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Especifico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ignorado;
        private BriveVan.Componentes.SQL_Editor.uscSQL_Editor_Query_TSQL uscSQL_Editor_Query_TSQL1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True only while Carregar or Limpar write into the editors, so the EditValueChanged and
        /// text events those writes raise are ignored by Marcar_Alterado.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Starts true and is kept equal to the editors' ReadOnly state by Aplicar_Somente_Leitura;
        /// Marcar_Alterado and Limpar_Contrato check this field rather than the editors.
        /// </summary>
        private bool mySomente_Leitura = true;

        //*********************************************************************************
        //  Eventos e Métodos Públicos
        //*********************************************************************************
        #region "Eventos e Métodos Públicos"

        /// <summary>
        /// Ocorre quando um campo do Item é alterado pelo usuário
        /// </summary>
        public event EventHandler CALTARIX_Alterado;

        /// <summary>
        /// ID do Item no Banco de Dados (null em Item novo, ainda não salvo)
        /// </summary>
        internal int? Item_ID { get; private set; } = null;

        /// <summary>
        /// Erro neste item não para o pacote
        /// </summary>
        internal bool Ignorar_Erro { get => checkEdit_Ignorar_Erro.Checked; }

        /// <summary>
        /// Roda este item só na base deste contrato (null: em todas)
        /// </summary>
        internal int? Especifico { get => Pegar_Contrato(lookUpEdit_Especifico); }

        /// <summary>
        /// Pula este item na base deste contrato (null: não pula nenhuma)
        /// </summary>
        internal int? Ignorado { get => Pegar_Contrato(lookUpEdit_Ignorado); }

        /// <summary>
        /// SQL do item
        /// </summary>
        internal string SQL { get => uscSQL_Editor_Query_TSQL1.TSQL; }

        /// <summary>
        /// Houve alteração não salva nos dados do Item?
        /// </summary>
        internal bool Alterado { get; private set; } = false;

        public uscUpdater_Pacote_Item()
        {
            InitializeComponent();

            // Every editor change, including text typed into the SQL editor, goes to
            // Marcar_Alterado, while the buttons of both lookups go to Limpar_Contrato.
            checkEdit_Ignorar_Erro.EditValueChanged += (s, e) => Marcar_Alterado();
            lookUpEdit_Especifico.EditValueChanged += (s, e) => Marcar_Alterado();
            lookUpEdit_Ignorado.EditValueChanged += (s, e) => Marcar_Alterado();
            lookUpEdit_Especifico.ButtonClick += Limpar_Contrato;
            lookUpEdit_Ignorado.ButtonClick += Limpar_Contrato;
            uscSQL_Editor_Query_TSQL1.CALTARIX_TextChanged += (object s, TextChangedEventArgs e) => Marcar_Alterado();

            // Until Carregar is called, the control stays empty, with Item_ID null and every
            // editor read-only.
            Limpar();
        }

        /// <summary>
        /// Carrega a lista de contratos nos combos (Descricao + conts_id)
        /// </summary>
        internal void Carregar_Contratos(System.Data.DataTable dtContratos)
        {
            // The lookups store the conts_id column and show Descricao, as set in
            // InitializeComponent, so the table needs both columns.
            lookUpEdit_Especifico.Properties.DataSource = dtContratos;
            lookUpEdit_Ignorado.Properties.DataSource = dtContratos;
        }

        /// <summary>
        /// Mostra os dados de um Item
        /// </summary>
        internal void Carregar(int iItem, bool bIgnorar_Erro, object objEspecifico, object objIgnorado, string sSQL, bool bSomente_Leitura)
        {
            myCarregando = true;
            try
            {
                checkEdit_Ignorar_Erro.Checked = bIgnorar_Erro;
                // Database nulls arrive as DBNull.Value and become null, so the lookup shows its
                // empty NullText and Pegar_Contrato returns null.
                lookUpEdit_Especifico.EditValue = objEspecifico == DBNull.Value ? null : objEspecifico;
                lookUpEdit_Ignorado.EditValue = objIgnorado == DBNull.Value ? null : objIgnorado;
                uscSQL_Editor_Query_TSQL1.TSQL = sSQL;
                // Clearing the undo history keeps Ctrl+Z from stepping back into the previous
                // item's SQL.
                uscSQL_Editor_Query_TSQL1.CALTARIX_Controle_FastColoredTextBox.ClearUndo();
            }
            finally
            {
                // The flag is reset even if a setter throws; if it stayed true, every later user
                // edit would be silently ignored.
                myCarregando = false;
            }

            Item_ID = iItem;
            // Earlier edits to another item may have left Alterado true, so it is reset here; the
            // writes above could not have set it.
            Alterado = false;

            Aplicar_Somente_Leitura(bSomente_Leitura);
        }

        /// <summary>
        /// Limpa o Item (nenhum item selecionado)
        /// </summary>
        internal void Limpar()
        {
            myCarregando = true;
            try
            {
                checkEdit_Ignorar_Erro.Checked = false;
                lookUpEdit_Especifico.EditValue = null;
                lookUpEdit_Ignorado.EditValue = null;
                uscSQL_Editor_Query_TSQL1.TSQL = string.Empty;
                uscSQL_Editor_Query_TSQL1.CALTARIX_Controle_FastColoredTextBox.ClearUndo();
            }
            finally
            {
                myCarregando = false;
            }

            Item_ID = null;
            Alterado = false;

            // A cleared control is always read-only, so nothing can be typed while no item is
            // selected.
            Aplicar_Somente_Leitura(true);
        }

        /// <summary>
        /// Marca o Item como salvo
        /// </summary>
        internal void Marcar_Salvo()
        {
            // Only the flag changes; the fields and Item_ID stay as they are.
            Alterado = false;
        }

        #endregion
        //*********************************************************************************
        //  Métodos Privados
        //*********************************************************************************
        #region "Métodos Privados"

        /// <summary>
        /// Aplica, ou não, o modo somente leitura ao Item
        /// </summary>
        private void Aplicar_Somente_Leitura(bool bSomente_Leitura)
        {
            // Stored first so that the handlers, which check this field, agree with the ReadOnly
            // state set below.
            mySomente_Leitura = bSomente_Leitura;

            checkEdit_Ignorar_Erro.Properties.ReadOnly = bSomente_Leitura;
            lookUpEdit_Especifico.Properties.ReadOnly = bSomente_Leitura;
            lookUpEdit_Ignorado.Properties.ReadOnly = bSomente_Leitura;
            uscSQL_Editor_Query_TSQL1.CALTARIX_Controle_FastColoredTextBox.ReadOnly = bSomente_Leitura;
        }

        /// <summary>
        /// Marca o Item como alterado e avisa a janela
        /// </summary>
        private void Marcar_Alterado()
        {
            // Edits are ignored while Carregar or Limpar fill the fields and while the item is
            // read-only, so loading data never marks the item as changed or raises
            // CALTARIX_Alterado.
            if (myCarregando || mySomente_Leitura) return;

            Alterado = true;

            CALTARIX_Alterado?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Limpa o contrato (apaga o filtro)
        /// </summary>
        private void Limpar_Contrato(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button added to each lookup clears it, and the Combo button keeps
            // its normal dropdown behaviour. Setting EditValue to null raises EditValueChanged, so
            // clearing a filter also marks the item as changed.
            if (e.Button.Kind != ButtonPredefines.Delete || mySomente_Leitura) return;

            ((LookUpEdit)sender).EditValue = null;
        }

        /// <summary>
        /// Pega o conts_id do contrato do combo (null: não filtra)
        /// </summary>
        private static int? Pegar_Contrato(LookUpEdit objCampo)
        {
            // Both null and DBNull mean no filter. Otherwise, for example, a chosen row whose
            // conts_id is 7 returns 7, whatever numeric type the column uses.
            if (objCampo.EditValue == null || objCampo.EditValue == DBNull.Value) return null;

            return Convert.ToInt32(objCampo.EditValue);
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base
        /// control dispose itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 44-pixel layout docked at the top, holding the check box and the two lookups
        /// side by side, with the SQL editor filling the space below. The editor is added to
        /// Controls before the layout, so WinForms docks the layout first and the Fill editor takes
        /// only what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Item = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Ignorar_Erro = new DevExpress.XtraEditors.CheckEdit();
            this.lookUpEdit_Especifico = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEdit_Ignorado = new DevExpress.XtraEditors.LookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Ignorar_Erro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Especifico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ignorado = new DevExpress.XtraLayout.LayoutControlItem();
            this.uscSQL_Editor_Query_TSQL1 = new BriveVan.Componentes.SQL_Editor.uscSQL_Editor_Query_TSQL();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Item)).BeginInit();
            this.layoutControl_Item.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ignorar_Erro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Especifico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Ignorado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ignorar_Erro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especifico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ignorado)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Item
            // 
            this.layoutControl_Item.Controls.Add(this.checkEdit_Ignorar_Erro);
            this.layoutControl_Item.Controls.Add(this.lookUpEdit_Especifico);
            this.layoutControl_Item.Controls.Add(this.lookUpEdit_Ignorado);
            this.layoutControl_Item.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Item.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Item.Name = "layoutControl_Item";
            this.layoutControl_Item.Root = this.Root;
            this.layoutControl_Item.Size = new System.Drawing.Size(640, 44);
            this.layoutControl_Item.TabIndex = 0;
            this.layoutControl_Item.Text = "layoutControl_Item";
            // 
            // checkEdit_Ignorar_Erro
            // 
            this.checkEdit_Ignorar_Erro.Location = new System.Drawing.Point(12, 12);
            this.checkEdit_Ignorar_Erro.Name = "checkEdit_Ignorar_Erro";
            this.checkEdit_Ignorar_Erro.Properties.Caption = "Ignorar erro";
            this.checkEdit_Ignorar_Erro.Size = new System.Drawing.Size(116, 20);
            this.checkEdit_Ignorar_Erro.StyleController = this.layoutControl_Item;
            this.checkEdit_Ignorar_Erro.TabIndex = 0;
            this.checkEdit_Ignorar_Erro.ToolTip = "Erro neste item não para o pacote: o updater registra e segue para o próximo item";
            // 
            // lookUpEdit_Especifico
            // 
            this.lookUpEdit_Especifico.Location = new System.Drawing.Point(242, 12);
            this.lookUpEdit_Especifico.Name = "lookUpEdit_Especifico";
            this.lookUpEdit_Especifico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEdit_Especifico.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Contrato")});
            this.lookUpEdit_Especifico.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Especifico.Properties.NullText = "";
            this.lookUpEdit_Especifico.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lookUpEdit_Especifico.Properties.ShowHeader = false;
            this.lookUpEdit_Especifico.Properties.ValueMember = "conts_id";
            this.lookUpEdit_Especifico.Size = new System.Drawing.Size(140, 20);
            this.lookUpEdit_Especifico.StyleController = this.layoutControl_Item;
            this.lookUpEdit_Especifico.TabIndex = 1;
            this.lookUpEdit_Especifico.ToolTip = "Roda este item só na base deste contrato. Vazio: em todas";
            // 
            // lookUpEdit_Ignorado
            // 
            this.lookUpEdit_Ignorado.Location = new System.Drawing.Point(496, 12);
            this.lookUpEdit_Ignorado.Name = "lookUpEdit_Ignorado";
            this.lookUpEdit_Ignorado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEdit_Ignorado.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Contrato")});
            this.lookUpEdit_Ignorado.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Ignorado.Properties.NullText = "";
            this.lookUpEdit_Ignorado.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lookUpEdit_Ignorado.Properties.ShowHeader = false;
            this.lookUpEdit_Ignorado.Properties.ValueMember = "conts_id";
            this.lookUpEdit_Ignorado.Size = new System.Drawing.Size(140, 20);
            this.lookUpEdit_Ignorado.StyleController = this.layoutControl_Item;
            this.lookUpEdit_Ignorado.TabIndex = 2;
            this.lookUpEdit_Ignorado.ToolTip = "Pula este item na base deste contrato. Vazio: não pula nenhuma";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Ignorar_Erro,
                this.layoutControlItem_Especifico,
                this.layoutControlItem_Ignorado});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 44);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Ignorar_Erro
            // 
            this.layoutControlItem_Ignorar_Erro.Control = this.checkEdit_Ignorar_Erro;
            this.layoutControlItem_Ignorar_Erro.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Ignorar_Erro.Name = "layoutControlItem_Ignorar_Erro";
            this.layoutControlItem_Ignorar_Erro.Size = new System.Drawing.Size(120, 24);
            this.layoutControlItem_Ignorar_Erro.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Ignorar_Erro.TextVisible = false;
            // 
            // layoutControlItem_Especifico
            // 
            this.layoutControlItem_Especifico.Control = this.lookUpEdit_Especifico;
            this.layoutControlItem_Especifico.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItem_Especifico.Name = "layoutControlItem_Especifico";
            this.layoutControlItem_Especifico.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem_Especifico.Text = "Só no contrato:";
            this.layoutControlItem_Especifico.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Especifico.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem_Especifico.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ignorado
            // 
            this.layoutControlItem_Ignorado.Control = this.lookUpEdit_Ignorado;
            this.layoutControlItem_Ignorado.Location = new System.Drawing.Point(370, 0);
            this.layoutControlItem_Ignorado.Name = "layoutControlItem_Ignorado";
            this.layoutControlItem_Ignorado.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem_Ignorado.Text = "Exceto no contrato:";
            this.layoutControlItem_Ignorado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ignorado.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem_Ignorado.TextToControlDistance = 5;
            // 
            // uscSQL_Editor_Query_TSQL1
            // 
            this.uscSQL_Editor_Query_TSQL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscSQL_Editor_Query_TSQL1.Location = new System.Drawing.Point(0, 44);
            this.uscSQL_Editor_Query_TSQL1.Name = "uscSQL_Editor_Query_TSQL1";
            this.uscSQL_Editor_Query_TSQL1.Size = new System.Drawing.Size(640, 356);
            this.uscSQL_Editor_Query_TSQL1.TabIndex = 1;
            // 
            // uscUpdater_Pacote_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uscSQL_Editor_Query_TSQL1);
            this.Controls.Add(this.layoutControl_Item);
            this.Name = "uscUpdater_Pacote_Item";
            this.Size = new System.Drawing.Size(640, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Item)).EndInit();
            this.layoutControl_Item.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ignorar_Erro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Especifico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Ignorado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ignorar_Erro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especifico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ignorado)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
