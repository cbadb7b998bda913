/*
 * Lets the user choose a destination competitor from a searchable list that excludes the
 * competitor given in ID, and returns the choice in ID_Selecionado. The caller sets ID, then calls
 * Carregar to fill the list, then shows the form modally. Carregar loads every competitor, drops
 * the rows for ID and binds the rest to the lookup. Salvar rejects an empty selection, and
 * otherwise copies the chosen value and closes with OK. Fechar closes with Cancel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;

using System.Data;
using System.Data.Common;

using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.CRM.Manutencao_Concorrentes
{
    public class frmConcorrente_Migracao : XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Concorrente;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Concorrente;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Identifier of the competitor being migrated. Carregar uses it to leave that competitor
        /// out of the destination list.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Filled only by Salvar, and only when a value is chosen. It keeps its empty default when
        /// the dialog is cancelled.
        /// </summary>
        public string ID_Selecionado { get; set; } = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public frmConcorrente_Migracao()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Passes Salvar and Fechar as the callbacks for the confirm and cancel actions.
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Confirmacao.Salvar, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);
        }

        public void Carregar()
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            DataTable myConcorrentes = BriveVan.Objetos.clsConcorrente.Carregar_Todos(myConexao).Tables[0];
            // The filter is built by concatenation, so ID must form a valid expression. For
            // example, ID "7" gives cconc_id=7.
            DataRow[] myRows = myConcorrentes.Select("cconc_id=" + this.ID);
            foreach (DataRow myRow in myRows)
            {
                myRow.Delete();
            }
            // Deleted rows stay in the table as Deleted until AcceptChanges removes them, so this
            // must run before the table is bound.
            myConcorrentes.AcceptChanges();

            BriveVan._Componentes._Util._SearchLookUpEdit.Carregar_Concorrentes(myConexao, this.searchLookUpEdit_Concorrente, myConcorrentes);

            myConexao.Fechar();
            myConexao = null;
        }

        private void Salvar()
        {
            // EditValue stays null until a row is picked. Returning here keeps the dialog open.
            if(searchLookUpEdit_Concorrente.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um concorrente de destino primeiro.");
                return;
            }

            this.ID_Selecionado = searchLookUpEdit_Concorrente.EditValue.ToString();
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl_Concorrente = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.searchLookUpEdit_Concorrente = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Concorrente)).BeginInit();
            this.layoutControl_Concorrente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Concorrente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Concorrente
            // 
            this.layoutControl_Concorrente.Controls.Add(this.searchLookUpEdit_Concorrente);
            this.layoutControl_Concorrente.Controls.Add(this.evranoPainelInfo1);
            this.layoutControl_Concorrente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Concorrente.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Concorrente.Name = "layoutControl_Concorrente";
            this.layoutControl_Concorrente.Root = this.Root;
            this.layoutControl_Concorrente.Size = new System.Drawing.Size(778, 111);
            this.layoutControl_Concorrente.TabIndex = 0;
            this.layoutControl_Concorrente.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(778, 111);
            this.Root.TextVisible = false;
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.Location = new System.Drawing.Point(12, 12);
            this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Este concorrente já foi utilizado em um ou mais registros";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            this.evranoPainelInfo1.Size = new System.Drawing.Size(754, 63);
            this.evranoPainelInfo1.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.evranoPainelInfo1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(758, 67);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // searchLookUpEdit_Concorrente
            // 
            this.searchLookUpEdit_Concorrente.Location = new System.Drawing.Point(118, 79);
            this.searchLookUpEdit_Concorrente.Name = "searchLookUpEdit_Concorrente";
            this.searchLookUpEdit_Concorrente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Concorrente.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Concorrente.Size = new System.Drawing.Size(648, 20);
            this.searchLookUpEdit_Concorrente.StyleController = this.layoutControl_Concorrente;
            this.searchLookUpEdit_Concorrente.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.searchLookUpEdit_Concorrente;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(758, 24);
            this.layoutControlItem2.Text = "Concorrente Destino:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(103, 13);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // frmConcorrente_Migracao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 111);
            this.Controls.Add(this.layoutControl_Concorrente);
            this.Name = "frmConcorrente_Migracao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Migração de Registros";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Concorrente)).EndInit();
            this.layoutControl_Concorrente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Concorrente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
