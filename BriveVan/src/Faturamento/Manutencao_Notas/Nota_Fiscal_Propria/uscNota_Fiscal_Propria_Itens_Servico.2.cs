/*
 * Shows the NFS-e service description of a note in a read-only memo, next to a drop-down button
 * that offers three text-generation choices. Inicializar_Componentes fills the popup menu and
 * binds it to the button. Carregar copies the note's description into the memo. The button starts
 * disabled and all three menu items start disabled, and no code here enables them or attaches
 * Click handlers to the items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using CALTARIX;
using Util;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Itens_Servico : XtraUserControl
    {
        DevExpress.XtraLayout.LayoutControl layoutControl1;
        DevExpress.XtraLayout.LayoutControlGroup Root;
        DevExpress.XtraEditors.MemoEdit memoEdit_Discriminacao;
        DevExpress.XtraEditors.DropDownButton dropDownButton_Gerar_Texto;
        /// <summary>
        /// The menu is created empty and filled in Inicializar_Componentes, so the order of the Add
        /// calls there sets the order of the entries.
        /// </summary>
        DevExpress.Utils.Menu.DXPopupMenu myMenu_Gerar_Texto = new DevExpress.Utils.Menu.DXPopupMenu(null);
        DevExpress.Utils.Menu.DXMenuItem myMenuItem_Itens_Sem_Valores = new DevExpress.Utils.Menu.DXMenuItem("Somar Descrição dos Itens - Sem Valores") { Enabled = false };
        DevExpress.Utils.Menu.DXMenuItem myMenuItem_Itens_Com_Valores = new DevExpress.Utils.Menu.DXMenuItem("Somar Descrição dos Itens - Com Valores") { Enabled = false };
        /// <summary>
        /// BeginGroup draws a separator above this entry, which sets it apart from the two
        /// item-summing choices.
        /// </summary>
        DevExpress.Utils.Menu.DXMenuItem myMenuItem_Texto_Customizado = new DevExpress.Utils.Menu.DXMenuItem("Texto Customizado") { Enabled = false, BeginGroup = true };
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Servico;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Discriminacao;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Gerar_Texto;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Gerar_Texto;
        private System.ComponentModel.IContainer components = null;
        public uscNota_Fiscal_Propria_Itens_Servico()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        void Inicializar_Componentes()
        {
            myMenu_Gerar_Texto.Items.Add(myMenuItem_Itens_Sem_Valores);
            myMenu_Gerar_Texto.Items.Add(myMenuItem_Itens_Com_Valores);
            myMenu_Gerar_Texto.Items.Add(myMenuItem_Texto_Customizado);

            dropDownButton_Gerar_Texto.DropDownControl = myMenu_Gerar_Texto;
            // Showing the drop-down on Click means a click on the main part of the button opens
            // the same menu as the arrow does.
            dropDownButton_Gerar_Texto.Click += (s, e) => dropDownButton_Gerar_Texto.ShowDropDown();
        }
        /// <summary>
        /// Replaces the memo text with the note's description. The memo is read-only, so this is
        /// the only place that fills it. A null note throws here.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            memoEdit_Discriminacao.Text = objNota_Fiscal_Propria.NFSE_Discriminacao_Servicos;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The empty space item fills the column under the fixed 160x36 button: 172 - 36 = 136
        /// pixels high. This keeps the button at the top while the memo spans the full height.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Discriminacao = new DevExpress.XtraEditors.MemoEdit();
            this.dropDownButton_Gerar_Texto = new DevExpress.XtraEditors.DropDownButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Servico = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Discriminacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Gerar_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Gerar_Texto = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Discriminacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Servico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Discriminacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gerar_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Gerar_Texto)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_Discriminacao);
            this.layoutControl1.Controls.Add(this.dropDownButton_Gerar_Texto);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 200);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Discriminacao
            // 
            this.memoEdit_Discriminacao.Location = new System.Drawing.Point(7, 25);
            this.memoEdit_Discriminacao.Name = "memoEdit_Discriminacao";
            this.memoEdit_Discriminacao.Properties.ReadOnly = true;
            this.memoEdit_Discriminacao.Size = new System.Drawing.Size(826, 168);
            this.memoEdit_Discriminacao.StyleController = this.layoutControl1;
            this.memoEdit_Discriminacao.TabIndex = 4;
            this.memoEdit_Discriminacao.TabStop = false;
            // 
            // dropDownButton_Gerar_Texto
            // 
            this.dropDownButton_Gerar_Texto.Enabled = false;
            this.dropDownButton_Gerar_Texto.Location = new System.Drawing.Point(837, 25);
            this.dropDownButton_Gerar_Texto.Name = "dropDownButton_Gerar_Texto";
            this.dropDownButton_Gerar_Texto.Size = new System.Drawing.Size(156, 32);
            this.dropDownButton_Gerar_Texto.StyleController = this.layoutControl1;
            this.dropDownButton_Gerar_Texto.TabIndex = 5;
            this.dropDownButton_Gerar_Texto.Text = "Gerar Texto Automático";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Servico});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 200);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Servico
            // 
            this.layoutControlGroup_Servico.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Servico.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Servico.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Discriminacao,
            this.layoutControlItem_Gerar_Texto,
            this.emptySpaceItem_Gerar_Texto});
            this.layoutControlGroup_Servico.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Servico.Name = "layoutControlGroup_Servico";
            this.layoutControlGroup_Servico.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Servico.Size = new System.Drawing.Size(1000, 200);
            this.layoutControlGroup_Servico.Text = "Discriminação dos Serviços (Campo Único na NFS-e)";
            // 
            // layoutControlItem_Discriminacao
            // 
            this.layoutControlItem_Discriminacao.Control = this.memoEdit_Discriminacao;
            this.layoutControlItem_Discriminacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Discriminacao.Name = "layoutControlItem_Discriminacao";
            this.layoutControlItem_Discriminacao.Size = new System.Drawing.Size(830, 172);
            this.layoutControlItem_Discriminacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Discriminacao.TextVisible = false;
            // 
            // layoutControlItem_Gerar_Texto
            // 
            this.layoutControlItem_Gerar_Texto.Control = this.dropDownButton_Gerar_Texto;
            this.layoutControlItem_Gerar_Texto.Location = new System.Drawing.Point(830, 0);
            this.layoutControlItem_Gerar_Texto.MaxSize = new System.Drawing.Size(160, 36);
            this.layoutControlItem_Gerar_Texto.MinSize = new System.Drawing.Size(160, 36);
            this.layoutControlItem_Gerar_Texto.Name = "layoutControlItem_Gerar_Texto";
            this.layoutControlItem_Gerar_Texto.Size = new System.Drawing.Size(160, 36);
            this.layoutControlItem_Gerar_Texto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Gerar_Texto.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Gerar_Texto.TextVisible = false;
            // 
            // emptySpaceItem_Gerar_Texto
            // 
            this.emptySpaceItem_Gerar_Texto.Location = new System.Drawing.Point(830, 36);
            this.emptySpaceItem_Gerar_Texto.Name = "emptySpaceItem_Gerar_Texto";
            this.emptySpaceItem_Gerar_Texto.Size = new System.Drawing.Size(160, 136);
            // 
            // uscNota_Fiscal_Propria_Itens_Servico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Itens_Servico";
            this.Size = new System.Drawing.Size(1000, 200);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Discriminacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Servico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Discriminacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gerar_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Gerar_Texto)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
