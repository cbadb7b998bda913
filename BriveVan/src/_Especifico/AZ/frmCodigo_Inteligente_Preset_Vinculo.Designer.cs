namespace BriveVan._Especifico.AZ
{
    partial class frmCodigo_Inteligente_Preset_Vinculo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Novo_Manter = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            xtraUserControl_Produtos = new DevExpress.XtraEditors.XtraUserControl();
            xtraUserControl_Atributos = new DevExpress.XtraEditors.XtraUserControl();
            xtraUserControl_Preset = new DevExpress.XtraEditors.XtraUserControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem_Selecao_Simples = new DevExpress.XtraLayout.LayoutControlItem();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Multiplo_Novo = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Multiplo_Alterar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Fechar2 = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem_Selecao_Multipla = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Selecao_Simples).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Selecao_Multipla).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(panelControl2);
            layoutControl_Principal.Controls.Add(panelControl1);
            layoutControl_Principal.Controls.Add(xtraUserControl_Produtos);
            layoutControl_Principal.Controls.Add(xtraUserControl_Atributos);
            layoutControl_Principal.Controls.Add(xtraUserControl_Preset);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(580, 207, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(1194, 714);
            layoutControl_Principal.TabIndex = 1;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(simpleButton_Novo_Manter);
            panelControl1.Controls.Add(simpleButton_Novo);
            panelControl1.Controls.Add(simpleButton_Alterar);
            panelControl1.Controls.Add(simpleButton_Fechar);
            panelControl1.Location = new System.Drawing.Point(2, 626);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1190, 40);
            panelControl1.TabIndex = 11;
            // 
            // simpleButton_Novo_Manter
            // 
            simpleButton_Novo_Manter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Novo_Manter.Location = new System.Drawing.Point(686, 5);
            simpleButton_Novo_Manter.Name = "simpleButton_Novo_Manter";
            simpleButton_Novo_Manter.Size = new System.Drawing.Size(145, 32);
            simpleButton_Novo_Manter.TabIndex = 3;
            simpleButton_Novo_Manter.Text = "&Criar Novo e Manter";
            // 
            // simpleButton_Novo
            // 
            simpleButton_Novo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Novo.Location = new System.Drawing.Point(837, 5);
            simpleButton_Novo.Name = "simpleButton_Novo";
            simpleButton_Novo.Size = new System.Drawing.Size(150, 32);
            simpleButton_Novo.TabIndex = 2;
            simpleButton_Novo.Text = "&Criar Novo e Fechar";
            // 
            // simpleButton_Alterar
            // 
            simpleButton_Alterar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Alterar.Location = new System.Drawing.Point(993, 5);
            simpleButton_Alterar.Name = "simpleButton_Alterar";
            simpleButton_Alterar.Size = new System.Drawing.Size(98, 32);
            simpleButton_Alterar.TabIndex = 1;
            simpleButton_Alterar.Text = "&Alterar Atual";
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.Location = new System.Drawing.Point(1097, 5);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(88, 32);
            simpleButton_Fechar.TabIndex = 0;
            simpleButton_Fechar.Text = "Desistir";
            // 
            // xtraUserControl_Produtos
            // 
            xtraUserControl_Produtos.Location = new System.Drawing.Point(588, 108);
            xtraUserControl_Produtos.Name = "xtraUserControl_Produtos";
            xtraUserControl_Produtos.Size = new System.Drawing.Size(604, 514);
            xtraUserControl_Produtos.TabIndex = 10;
            // 
            // xtraUserControl_Atributos
            // 
            xtraUserControl_Atributos.Location = new System.Drawing.Point(2, 108);
            xtraUserControl_Atributos.Name = "xtraUserControl_Atributos";
            xtraUserControl_Atributos.Size = new System.Drawing.Size(572, 514);
            xtraUserControl_Atributos.TabIndex = 9;
            // 
            // xtraUserControl_Preset
            // 
            xtraUserControl_Preset.Location = new System.Drawing.Point(2, 2);
            xtraUserControl_Preset.Name = "xtraUserControl_Preset";
            xtraUserControl_Preset.Size = new System.Drawing.Size(1190, 102);
            xtraUserControl_Preset.TabIndex = 8;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, splitterItem1, layoutControlItem_Selecao_Simples, layoutControlItem_Selecao_Multipla });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1194, 714);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xtraUserControl_Preset;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 106);
            layoutControlItem1.MinSize = new System.Drawing.Size(5, 106);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(1194, 106);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xtraUserControl_Atributos;
            layoutControlItem2.Location = new System.Drawing.Point(0, 106);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(576, 518);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = xtraUserControl_Produtos;
            layoutControlItem3.Location = new System.Drawing.Point(586, 106);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(608, 518);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(576, 106);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 518);
            // 
            // layoutControlItem_Selecao_Simples
            // 
            layoutControlItem_Selecao_Simples.Control = panelControl1;
            layoutControlItem_Selecao_Simples.Location = new System.Drawing.Point(0, 624);
            layoutControlItem_Selecao_Simples.MaxSize = new System.Drawing.Size(0, 44);
            layoutControlItem_Selecao_Simples.MinSize = new System.Drawing.Size(5, 44);
            layoutControlItem_Selecao_Simples.Name = "layoutControlItem_Selecao_Simples";
            layoutControlItem_Selecao_Simples.Size = new System.Drawing.Size(1194, 44);
            layoutControlItem_Selecao_Simples.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Selecao_Simples.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Selecao_Simples.TextVisible = false;
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(simpleButton_Multiplo_Novo);
            panelControl2.Controls.Add(simpleButton_Multiplo_Alterar);
            panelControl2.Controls.Add(simpleButton_Fechar2);
            panelControl2.Location = new System.Drawing.Point(2, 670);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(1190, 42);
            panelControl2.TabIndex = 12;
            // 
            // simpleButton_Multiplo_Novo
            // 
            simpleButton_Multiplo_Novo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Multiplo_Novo.Location = new System.Drawing.Point(807, 5);
            simpleButton_Multiplo_Novo.Name = "simpleButton_Multiplo_Novo";
            simpleButton_Multiplo_Novo.Size = new System.Drawing.Size(150, 32);
            simpleButton_Multiplo_Novo.TabIndex = 2;
            simpleButton_Multiplo_Novo.Text = "&Duplicar Selecionados";
            // 
            // simpleButton_Multiplo_Alterar
            // 
            simpleButton_Multiplo_Alterar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Multiplo_Alterar.Location = new System.Drawing.Point(963, 5);
            simpleButton_Multiplo_Alterar.Name = "simpleButton_Multiplo_Alterar";
            simpleButton_Multiplo_Alterar.Size = new System.Drawing.Size(129, 32);
            simpleButton_Multiplo_Alterar.TabIndex = 1;
            simpleButton_Multiplo_Alterar.Text = "&Alterar Selecionados";
            // 
            // simpleButton_Fechar2
            // 
            simpleButton_Fechar2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar2.Location = new System.Drawing.Point(1097, 5);
            simpleButton_Fechar2.Name = "simpleButton_Fechar2";
            simpleButton_Fechar2.Size = new System.Drawing.Size(88, 32);
            simpleButton_Fechar2.TabIndex = 0;
            simpleButton_Fechar2.Text = "Desistir";
            // 
            // layoutControlItem_Selecao_Multipla
            // 
            layoutControlItem_Selecao_Multipla.Control = panelControl2;
            layoutControlItem_Selecao_Multipla.Location = new System.Drawing.Point(0, 668);
            layoutControlItem_Selecao_Multipla.MaxSize = new System.Drawing.Size(0, 46);
            layoutControlItem_Selecao_Multipla.MinSize = new System.Drawing.Size(5, 46);
            layoutControlItem_Selecao_Multipla.Name = "layoutControlItem_Selecao_Multipla";
            layoutControlItem_Selecao_Multipla.Size = new System.Drawing.Size(1194, 46);
            layoutControlItem_Selecao_Multipla.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Selecao_Multipla.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Selecao_Multipla.TextVisible = false;
            // 
            // frmCodigo_Inteligente_Preset_Vinculo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1194, 714);
            Controls.Add(layoutControl_Principal);
            Name = "frmCodigo_Inteligente_Preset_Vinculo";
            Text = "Preset de Código Inteligente - Associação de TAG com Atributos";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Selecao_Simples).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Selecao_Multipla).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Atributos;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Preset;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Selecao_Simples;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo_Manter;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Multiplo_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Multiplo_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Selecao_Multipla;
    }
}
