/*
 * A DevExpress user control that edits the secondary fields of a pre-NFe: collection type, gate
 * and receiving notes, the critical flag and three levels of attention tags. The constructor fills
 * every list from the database and then wires the editors. Carregar binds a Pre_DFe_NFe_Validador
 * and positions each editor while myCarregando is set. After that, each user change goes straight
 * to the validator: combos and the checkbox on change, memos on focus loss. Carregar therefore has
 * to come before any user input, and Habilitar_Somente_Leitura can follow it to lock the editors.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public class uscPre_NFe_Outros : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned only in Carregar, and replaced on each later Carregar. Every edit made in this
        /// control is written through this object rather than into Pre_DFe_NFe directly.
        /// </summary>
        private Pre_DFe_NFe_Validador myPre_DFe_NFe_Validador;

        /// <summary>
        /// Set by Habilitar_Somente_Leitura. Nothing in this control sets it back to false.
        /// </summary>
        private bool mySomente_Leitura = false;

        /// <summary>
        /// True only while Carregar runs. The combo and memo handlers return early while it is set.
        /// The Critico checkbox handler does not read it.
        /// </summary>
        private bool myCarregando = false;

        public uscPre_NFe_Outros()
        {
            // Must run first, because Inicializar_Componentes and the handler wiring below use the
            // editors created here.
            InitializeComponent();

            Inicializar_Componentes();

            // Handlers are attached only after the lists are filled, so the selection changes made
            // while loading the items reach no handler. The handlers use myPre_DFe_NFe_Validador,
            // which is assigned only in Carregar.
            this.comboBoxEdit_Tipo_Coleta.SelectedIndexChanged += ComboBoxEdit_Tipo_Coleta_SelectedIndexChanged;

            // Each combo passes its own level, 1 to 3, to the shared handler.
            comboBoxEdit_Etiqueta_Atencao_N1.SelectedIndexChanged += (s, e) => Alterar_Etiqueta_Atencao(s as DevExpress.XtraEditors.ComboBoxEdit, 1);
            comboBoxEdit_Etiqueta_Atencao_N2.SelectedIndexChanged += (s, e) => Alterar_Etiqueta_Atencao(s as DevExpress.XtraEditors.ComboBoxEdit, 2);
            comboBoxEdit_Etiqueta_Atencao_N3.SelectedIndexChanged += (s, e) => Alterar_Etiqueta_Atencao(s as DevExpress.XtraEditors.ComboBoxEdit, 3);

            // Notes are saved when the memo loses focus, not on each keystroke. These handlers
            // also skip saving when the memo is read-only.
            memoEdit_Portaria.LostFocus += MemoEdit_Portaria_LostFocus;
            memoEdit_Recebimento.LostFocus += MemoEdit_Recebimento_LostFocus;

            // Writes the flag at once. This needs Carregar to have been called, because the
            // validator is null until then.
            checkEdit_Critico.CheckedChanged += (s, e) => myPre_DFe_NFe_Validador.Alterar_Criticidade(checkEdit_Critico.Checked);

            // Each button opens the tag list for the same level as the combo beside it.
            simpleButton_Nova_Tag_Atencao_N1.Click += (s, e) => Nova_Tag_Atencao(1);
            simpleButton_Nova_Tag_Atencao_N2.Click += (s, e) => Nova_Tag_Atencao(2);
            simpleButton_Nova_Tag_Atencao_N3.Click += (s, e) => Nova_Tag_Atencao(3);
        }

        /// <summary>
        /// Reads the key of the selected item through CALTARIX_Pegar_Item and forwards it for one
        /// level. For example, picking an item with key "7" in the level-2 combo sends a marker
        /// object with ID "7" and nivel 2.
        /// </summary>
        private void Alterar_Etiqueta_Atencao(DevExpress.XtraEditors.ComboBoxEdit sender, Int32 nivel)
        {
            if (this.myCarregando)
                return;

            var chave = sender.CALTARIX_Pegar_Item().Chave;

            // The key "-1" stands for no tag. It is sent as null so that this level is cleared.
            // Otherwise only the ID is filled in on the new object.
            if (chave != "-1")
                myPre_DFe_NFe_Validador.Alterar_TAG_Atencao(new clsPre_DFe_NFe_Marcacoes(Sessao.Sessao_Atual) { ID = chave }, nivel);
            else
                myPre_DFe_NFe_Validador.Alterar_TAG_Atencao(null, nivel);
        }

        /// <summary>
        /// Opens the tag list for this level as a modal dialog and blocks until it is closed.
        /// </summary>
        private void Nova_Tag_Atencao(Int32 nivel)
        {
            FrmTag_Atencao_Grid frmEditar = new FrmTag_Atencao_Grid(nivel);

            // When the dialog closes, the combo lists are not reloaded. They were filled once in
            // the constructor, so a tag added in the dialog does not appear in the combos.
            frmEditar.ShowDialog();
        }

        /// <summary>
        /// Saves the receiving note. The read-only check matters because LostFocus still fires on a
        /// locked memo.
        /// </summary>
        private void MemoEdit_Recebimento_LostFocus(object sender, EventArgs e)
        {
            if (this.myCarregando || this.memoEdit_Recebimento.ReadOnly)
                return;

            // Leading and trailing blanks are never stored.
            myPre_DFe_NFe_Validador.Alterar_Observacoes_Recebimento(this.memoEdit_Recebimento.Text.Trim());
        }

        /// <summary>
        /// Follows the same rules as the receiving memo: the text is trimmed, and nothing is saved
        /// while loading or when the memo is read-only.
        /// </summary>
        private void MemoEdit_Portaria_LostFocus(object sender, EventArgs e)
        {
            if (this.myCarregando || this.memoEdit_Portaria.ReadOnly)
                return;

            myPre_DFe_NFe_Validador.Alterar_Observacoes_Portaria(this.memoEdit_Portaria.Text.Trim());
        }

        /// <summary>
        /// Forwards the chosen collection type to the validator. The new object carries only the ID
        /// taken from the selected item's key.
        /// </summary>
        private void ComboBoxEdit_Tipo_Coleta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.myCarregando)
                return;

            var chave = comboBoxEdit_Tipo_Coleta.CALTARIX_Pegar_Item().Chave;

            // As with the tags, the key "-1" clears the collection type instead of setting one.
            if (chave != "-1")
                myPre_DFe_NFe_Validador.Alterar_Tipo_de_Coleta(new clsPre_DFe_NFe_Tipo_Coleta(Sessao.Sessao_Atual) { ID = chave });
            else
                myPre_DFe_NFe_Validador.Alterar_Tipo_de_Coleta(null);
        }

        /// <summary>
        /// One connection serves all four list loads and is closed after them. Each list gets a
        /// "&lt;NÃO DEFINIDO&gt;" entry for "nothing chosen".
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Fills whatever container hosts the control. The designer size is only a starting
            // size.
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // The database is queried every time the control is constructed, before Carregar is
            // ever called.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Logon.String_Conexao);

            this.comboBoxEdit_Tipo_Coleta.CALTARIX_Carregar_DFe_NFe_Tipo_Coleta(myConexao, true, "<NÃO DEFINIDO>");

            // The number passed (1 to 3) is the tag level, and it must match the level sent by
            // that combo's handler.
            this.comboBoxEdit_Etiqueta_Atencao_N1.CALTARIX_Carregar_Pre_DFe_Marcacoes(myConexao, 1, true, "<NÃO DEFINIDO>");
            this.comboBoxEdit_Etiqueta_Atencao_N2.CALTARIX_Carregar_Pre_DFe_Marcacoes(myConexao, 2, true, "<NÃO DEFINIDO>");
            this.comboBoxEdit_Etiqueta_Atencao_N3.CALTARIX_Carregar_Pre_DFe_Marcacoes(myConexao, 3, true, "<NÃO DEFINIDO>");

            myConexao.Fechar();
        }

        /// <summary>
        /// Can be called again for another document. Every editor is repositioned, including the
        /// "-1" fallbacks, so nothing from the previous document stays on screen.
        /// </summary>
        public void Carregar(Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador)
        {
            // Set before any control is filled so the guarded change handlers do not write the
            // values being loaded back into the validator. It is cleared only after the last
            // control is set.
            this.myCarregando = true;

            this.myPre_DFe_NFe_Validador = objPre_DFe_NFe_Validador;

            // A document that already has a type is positioned by its ID, so the parameter default
            // below applies only when the type is null.
            if (this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Tipo_Coleta != null)
                this.comboBoxEdit_Tipo_Coleta.CALTARIX_Posicionar_Item(this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Tipo_Coleta.ID);
            else
            {
                // This separate connection is opened only on the default path and closed right
                // after the parameter is read.
                var myConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // The parameter value is used as a list position, not as a type ID. For example,
                // "2" selects the third entry, and with the "<NÃO DEFINIDO>" entry loaded this may
                // be a real type. Because myCarregando is still true, this default only changes
                // the combo and is not sent to the validator.
                this.comboBoxEdit_Tipo_Coleta.SelectedIndex = clsParametro.Pegar(myConexao, "ERP_RECEB_PRENOTA_TIPO_COLETA", "0").Valor.CALTARIX_ToInt32();

                // A value of -1 would leave nothing selected, so the first entry is used instead.
                if (this.comboBoxEdit_Tipo_Coleta.SelectedIndex == -1)
                    this.comboBoxEdit_Tipo_Coleta.SelectedIndex = 0;

                myConexao.Fechar();
            }

            // Assigning Text raises no LostFocus, so the notes are not written back here.
            this.memoEdit_Portaria.Text = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Observacoes_Internas_Portaria;
            this.memoEdit_Recebimento.Text = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Observacoes_Internas_Recebimento;

            // Setting Checked raises CheckedChanged. That handler sends the loaded Critico value
            // back to the validator.
            this.checkEdit_Critico.Checked = this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Critico;

            // With no tag, the combo is set to "-1" so that a tag from an earlier load is not left
            // selected when the control is loaded again.
            if (this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.TAG_Atencao_01 != null)
                this.comboBoxEdit_Etiqueta_Atencao_N1.CALTARIX_Posicionar_Item(this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.TAG_Atencao_01.ID);
            else
                this.comboBoxEdit_Etiqueta_Atencao_N1.CALTARIX_Posicionar_Item("-1");

            // Level 2 follows the same rule as level 1.
            if (this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.TAG_Atencao_02 != null)
                this.comboBoxEdit_Etiqueta_Atencao_N2.CALTARIX_Posicionar_Item(this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.TAG_Atencao_02.ID);
            else
                this.comboBoxEdit_Etiqueta_Atencao_N2.CALTARIX_Posicionar_Item("-1");

            // Level 3 follows the same rule as level 1.
            if (this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.TAG_Atencao_03 != null)
                this.comboBoxEdit_Etiqueta_Atencao_N3.CALTARIX_Posicionar_Item(this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.TAG_Atencao_03.ID);
            else
                this.comboBoxEdit_Etiqueta_Atencao_N3.CALTARIX_Posicionar_Item("-1");

            // From here on, user changes reach the validator again.
            this.myCarregando = false;
        }

        /// <summary>
        /// This is one-way, because nothing here turns read-only off again.
        /// </summary>
        public void Habilitar_Somente_Leitura()
        {
            // Only the editors are locked. The three TAGs buttons stay usable, so the tag dialog
            // can still be opened.
            this.mySomente_Leitura = true;
            this.comboBoxEdit_Tipo_Coleta.ReadOnly = true;
            this.memoEdit_Portaria.ReadOnly = true;
            this.memoEdit_Recebimento.ReadOnly = true;
            this.checkEdit_Critico.ReadOnly = true;
            this.comboBoxEdit_Etiqueta_Atencao_N1.ReadOnly = true;
            this.comboBoxEdit_Etiqueta_Atencao_N2.ReadOnly = true;
            this.comboBoxEdit_Etiqueta_Atencao_N3.ReadOnly = true;
        }

#region Designer

        #region DevExpress

        /// <summary>
        /// Hosts every editor. The layoutControlItem and emptySpaceItem fields below position them
        /// inside layoutControlGroup1.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;

        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Coleta;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        private DevExpress.XtraEditors.MemoEdit memoEdit_Recebimento;

        private DevExpress.XtraEditors.MemoEdit memoEdit_Portaria;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraEditors.CheckEdit checkEdit_Critico;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Nova_Tag_Atencao_N1;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Etiqueta_Atencao_N1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Nova_Tag_Atencao_N2;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Etiqueta_Atencao_N2;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Nova_Tag_Atencao_N3;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Etiqueta_Atencao_N3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        #endregion

        #region Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Because components is null, this branch is skipped and only base.Dispose runs. The
            // child editors are disposed through the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors and the layout tree. The BeginInit/EndInit and Suspend/ResumeLayout
        /// pairs hold off layout until all properties are set. The button icons are loaded from the
        /// control's resource file by key. Handlers are not attached here; the constructor attaches
        /// them after the lists are filled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPre_NFe_Outros));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Nova_Tag_Atencao_N1 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Etiqueta_Atencao_N1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Critico = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Recebimento = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Portaria = new DevExpress.XtraEditors.MemoEdit();
            this.comboBoxEdit_Tipo_Coleta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEdit_Etiqueta_Atencao_N2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton_Nova_Tag_Atencao_N2 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEdit_Etiqueta_Atencao_N3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton_Nova_Tag_Atencao_N3 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta_Atencao_N1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Critico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Recebimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Portaria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Coleta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta_Atencao_N2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta_Atencao_N3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Nova_Tag_Atencao_N3);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Etiqueta_Atencao_N3);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Nova_Tag_Atencao_N2);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Etiqueta_Atencao_N2);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Nova_Tag_Atencao_N1);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Etiqueta_Atencao_N1);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Critico);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Recebimento);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Portaria);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Coleta);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(480, 411, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1038, 434);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // simpleButton_Nova_Tag_Atencao_N1
            // 
            this.simpleButton_Nova_Tag_Atencao_N1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Nova_Tag_Atencao_N1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Nova_Tag_Atencao.ImageOptions.SvgImage")));
            this.simpleButton_Nova_Tag_Atencao_N1.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Nova_Tag_Atencao_N1.Location = new System.Drawing.Point(587, 207);
            this.simpleButton_Nova_Tag_Atencao_N1.Name = "simpleButton_Nova_Tag_Atencao_N1";
            this.simpleButton_Nova_Tag_Atencao_N1.Size = new System.Drawing.Size(81, 22);
            this.simpleButton_Nova_Tag_Atencao_N1.StyleController = this.layoutControl_Principal;
            this.simpleButton_Nova_Tag_Atencao_N1.TabIndex = 9;
            this.simpleButton_Nova_Tag_Atencao_N1.Text = "TAGs";
            // 
            // comboBoxEdit_Etiqueta_Atencao_N1
            // 
            this.comboBoxEdit_Etiqueta_Atencao_N1.Location = new System.Drawing.Point(116, 207);
            this.comboBoxEdit_Etiqueta_Atencao_N1.Name = "comboBoxEdit_Etiqueta_Atencao_N1";
            this.comboBoxEdit_Etiqueta_Atencao_N1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Etiqueta_Atencao_N1.Size = new System.Drawing.Size(467, 20);
            this.comboBoxEdit_Etiqueta_Atencao_N1.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Etiqueta_Atencao_N1.TabIndex = 8;
            // 
            // checkEdit_Critico
            // 
            this.checkEdit_Critico.Location = new System.Drawing.Point(7, 183);
            this.checkEdit_Critico.Name = "checkEdit_Critico";
            this.checkEdit_Critico.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_Critico.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.checkEdit_Critico.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Critico.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Critico.Properties.Caption = "Este documento possui um nível de criticidade elevado (Exibe em destaque na Portar" +
    "ia e no Recebimento. Se sobressai a qualquer cor existente na TAG de Atenção)";
            this.checkEdit_Critico.Size = new System.Drawing.Size(1024, 20);
            this.checkEdit_Critico.StyleController = this.layoutControl_Principal;
            this.checkEdit_Critico.TabIndex = 7;
            // 
            // memoEdit_Recebimento
            // 
            this.memoEdit_Recebimento.Location = new System.Drawing.Point(521, 70);
            this.memoEdit_Recebimento.Name = "memoEdit_Recebimento";
            this.memoEdit_Recebimento.Size = new System.Drawing.Size(510, 109);
            this.memoEdit_Recebimento.StyleController = this.layoutControl_Principal;
            this.memoEdit_Recebimento.TabIndex = 6;
            // 
            // memoEdit_Portaria
            // 
            this.memoEdit_Portaria.Location = new System.Drawing.Point(7, 70);
            this.memoEdit_Portaria.Name = "memoEdit_Portaria";
            this.memoEdit_Portaria.Size = new System.Drawing.Size(510, 109);
            this.memoEdit_Portaria.StyleController = this.layoutControl_Principal;
            this.memoEdit_Portaria.TabIndex = 5;
            // 
            // comboBoxEdit_Tipo_Coleta
            // 
            this.comboBoxEdit_Tipo_Coleta.Location = new System.Drawing.Point(92, 28);
            this.comboBoxEdit_Tipo_Coleta.Name = "comboBoxEdit_Tipo_Coleta";
            this.comboBoxEdit_Tipo_Coleta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Coleta.Size = new System.Drawing.Size(263, 20);
            this.comboBoxEdit_Tipo_Coleta.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo_Coleta.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1038, 434);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1038, 434);
            this.layoutControlGroup1.Text = "Outras Informações";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Tipo_Coleta;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(352, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(352, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Tipo de Coleta:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(352, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(676, 24);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEdit_Portaria;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 131);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(181, 131);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(514, 131);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Observações Internas para Portaria:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignInChildWithoutTextControl;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(177, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit_Recebimento;
            this.layoutControlItem3.Location = new System.Drawing.Point(514, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(514, 131);
            this.layoutControlItem3.Text = "Observações Internas para Recebimento:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignInChildWithoutTextControl;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(201, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 257);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1028, 146);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit_Critico;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 155);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1028, 24);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEdit_Etiqueta_Atencao_N1;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 179);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(580, 26);
            this.layoutControlItem5.Text = "TAG de Atenção - 01:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignInChildWithoutTextControl;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(665, 179);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(363, 78);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_Nova_Tag_Atencao_N1;
            this.layoutControlItem6.Location = new System.Drawing.Point(580, 179);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // comboBoxEdit_Etiqueta_Atencao_N2
            // 
            this.comboBoxEdit_Etiqueta_Atencao_N2.Location = new System.Drawing.Point(116, 233);
            this.comboBoxEdit_Etiqueta_Atencao_N2.Name = "comboBoxEdit_Etiqueta_Atencao_N2";
            this.comboBoxEdit_Etiqueta_Atencao_N2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Etiqueta_Atencao_N2.Size = new System.Drawing.Size(467, 20);
            this.comboBoxEdit_Etiqueta_Atencao_N2.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Etiqueta_Atencao_N2.TabIndex = 10;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Etiqueta_Atencao_N2;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 205);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(580, 26);
            this.layoutControlItem7.Text = "TAG de Atenção - 02:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignInChildWithoutTextControl;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // simpleButton_Nova_Tag_Atencao_N2
            // 
            this.simpleButton_Nova_Tag_Atencao_N2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Nova_Tag_Atencao_N2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage1")));
            this.simpleButton_Nova_Tag_Atencao_N2.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Nova_Tag_Atencao_N2.Location = new System.Drawing.Point(587, 233);
            this.simpleButton_Nova_Tag_Atencao_N2.Name = "simpleButton_Nova_Tag_Atencao_N2";
            this.simpleButton_Nova_Tag_Atencao_N2.Size = new System.Drawing.Size(81, 22);
            this.simpleButton_Nova_Tag_Atencao_N2.StyleController = this.layoutControl_Principal;
            this.simpleButton_Nova_Tag_Atencao_N2.TabIndex = 11;
            this.simpleButton_Nova_Tag_Atencao_N2.Text = "TAGs";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton_Nova_Tag_Atencao_N2;
            this.layoutControlItem8.Location = new System.Drawing.Point(580, 205);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextVisible = false;
            // 
            // comboBoxEdit_Etiqueta_Atencao_N3
            // 
            this.comboBoxEdit_Etiqueta_Atencao_N3.Location = new System.Drawing.Point(116, 259);
            this.comboBoxEdit_Etiqueta_Atencao_N3.Name = "comboBoxEdit_Etiqueta_Atencao_N3";
            this.comboBoxEdit_Etiqueta_Atencao_N3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Etiqueta_Atencao_N3.Size = new System.Drawing.Size(467, 20);
            this.comboBoxEdit_Etiqueta_Atencao_N3.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Etiqueta_Atencao_N3.TabIndex = 12;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Etiqueta_Atencao_N3;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 231);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(580, 26);
            this.layoutControlItem9.Text = "TAG de Atenção - 03:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AlignInChildWithoutTextControl;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // simpleButton_Nova_Tag_Atencao_N3
            // 
            this.simpleButton_Nova_Tag_Atencao_N3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Nova_Tag_Atencao_N3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton_Nova_Tag_Atencao_N3.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Nova_Tag_Atencao_N3.Location = new System.Drawing.Point(587, 259);
            this.simpleButton_Nova_Tag_Atencao_N3.Name = "simpleButton_Nova_Tag_Atencao_N3";
            this.simpleButton_Nova_Tag_Atencao_N3.Size = new System.Drawing.Size(81, 22);
            this.simpleButton_Nova_Tag_Atencao_N3.StyleController = this.layoutControl_Principal;
            this.simpleButton_Nova_Tag_Atencao_N3.TabIndex = 13;
            this.simpleButton_Nova_Tag_Atencao_N3.Text = "TAGs";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButton_Nova_Tag_Atencao_N3;
            this.layoutControlItem10.Location = new System.Drawing.Point(580, 231);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(85, 28);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // uscPre_NFe_Outros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscPre_NFe_Outros";
            this.Size = new System.Drawing.Size(1038, 434);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta_Atencao_N1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Critico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Recebimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Portaria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Coleta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta_Atencao_N2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta_Atencao_N3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

#endregion
    }
}
