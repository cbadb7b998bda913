using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario {
    partial class uscManutencao_Extrato_Bancario_Saldos_Filtro {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            radioGroup_Posicao = new DevExpress.XtraEditors.RadioGroup();
            dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Posicao = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Posicao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            checkedComboBoxEdit_Contas = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            layoutControlGroup_Contas = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Contas = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Posicao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Posicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Posicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Data).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEdit_Contas.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Contas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Contas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Contas).BeginInit();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(layoutControl_Principal);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(916, 101);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1015, 105);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(916, 101);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1015, 105);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(radioGroup_Posicao);
            layoutControl_Principal.Controls.Add(dateEdit_Data);
            layoutControl_Principal.Controls.Add(checkedComboBoxEdit_Contas);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(916, 101);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // radioGroup_Posicao
            // 
            radioGroup_Posicao.EditValue = "ATUAL";
            radioGroup_Posicao.Location = new System.Drawing.Point(5, 26);
            radioGroup_Posicao.Name = "radioGroup_Posicao";
            radioGroup_Posicao.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioGroup_Posicao.Properties.Columns = 1;
            radioGroup_Posicao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            radioGroup_Posicao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("ATUAL", "Saldo atual"), new DevExpress.XtraEditors.Controls.RadioGroupItem("DATA", "Saldo no fim do dia") });
            radioGroup_Posicao.Size = new System.Drawing.Size(170, 44);
            radioGroup_Posicao.StyleController = layoutControl_Principal;
            radioGroup_Posicao.TabIndex = 0;
            // 
            // dateEdit_Data
            // 
            dateEdit_Data.EditValue = null;
            dateEdit_Data.Enabled = false;
            dateEdit_Data.Location = new System.Drawing.Point(5, 72);
            dateEdit_Data.Name = "dateEdit_Data";
            dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data.Size = new System.Drawing.Size(170, 20);
            dateEdit_Data.StyleController = layoutControl_Principal;
            dateEdit_Data.TabIndex = 1;
            // 
            // checkedComboBoxEdit_Contas
            // 
            checkedComboBoxEdit_Contas.Location = new System.Drawing.Point(191, 26);
            checkedComboBoxEdit_Contas.Name = "checkedComboBoxEdit_Contas";
            checkedComboBoxEdit_Contas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            checkedComboBoxEdit_Contas.Size = new System.Drawing.Size(290, 20);
            checkedComboBoxEdit_Contas.StyleController = layoutControl_Principal;
            checkedComboBoxEdit_Contas.TabIndex = 2;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Posicao, layoutControlGroup_Contas, emptySpaceItem_Direita });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(916, 101);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Posicao
            // 
            layoutControlGroup_Posicao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Posicao.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Posicao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Posicao, layoutControlItem_Data });
            layoutControlGroup_Posicao.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Posicao.Name = "layoutControlGroup_Posicao";
            layoutControlGroup_Posicao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Posicao.Size = new System.Drawing.Size(186, 101);
            layoutControlGroup_Posicao.Text = "Posição";
            // 
            // layoutControlItem_Posicao
            // 
            layoutControlItem_Posicao.Control = radioGroup_Posicao;
            layoutControlItem_Posicao.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Posicao.MaxSize = new System.Drawing.Size(174, 48);
            layoutControlItem_Posicao.MinSize = new System.Drawing.Size(174, 48);
            layoutControlItem_Posicao.Name = "layoutControlItem_Posicao";
            layoutControlItem_Posicao.Size = new System.Drawing.Size(180, 50);
            layoutControlItem_Posicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Posicao.TextVisible = false;
            // 
            // layoutControlItem_Data
            // 
            layoutControlItem_Data.Control = dateEdit_Data;
            layoutControlItem_Data.Location = new System.Drawing.Point(0, 50);
            layoutControlItem_Data.Name = "layoutControlItem_Data";
            layoutControlItem_Data.Size = new System.Drawing.Size(180, 24);
            layoutControlItem_Data.TextVisible = false;
            // 
            // emptySpaceItem_Direita
            // 
            emptySpaceItem_Direita.Location = new System.Drawing.Point(486, 0);
            emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            emptySpaceItem_Direita.Size = new System.Drawing.Size(430, 101);
            // 
            // layoutControlGroup_Contas
            // 
            layoutControlGroup_Contas.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Contas.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Contas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Contas, emptySpaceItem_Contas });
            layoutControlGroup_Contas.Location = new System.Drawing.Point(186, 0);
            layoutControlGroup_Contas.Name = "layoutControlGroup_Contas";
            layoutControlGroup_Contas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Contas.Size = new System.Drawing.Size(300, 101);
            layoutControlGroup_Contas.Text = "Contas";
            // 
            // layoutControlItem_Contas
            // 
            layoutControlItem_Contas.Control = checkedComboBoxEdit_Contas;
            layoutControlItem_Contas.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Contas.Name = "layoutControlItem_Contas";
            layoutControlItem_Contas.Size = new System.Drawing.Size(294, 24);
            layoutControlItem_Contas.TextVisible = false;
            // 
            // emptySpaceItem_Contas
            // 
            emptySpaceItem_Contas.Location = new System.Drawing.Point(0, 24);
            emptySpaceItem_Contas.Name = "emptySpaceItem_Contas";
            emptySpaceItem_Contas.Size = new System.Drawing.Size(294, 50);
            // 
            // uscManutencao_Extrato_Bancario_Saldos_Filtro
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Extrato_Bancario_Saldos_Filtro";
            Size = new System.Drawing.Size(1015, 105);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup_Posicao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Posicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Posicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Data).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEdit_Contas.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Contas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Contas).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Contas).EndInit();
            ResumeLayout(false);
        }
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Posicao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Posicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_Contas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Contas;
    }
}
