namespace BriveVan.Financeiro
{
    partial class uscImportacao_Extrato_Acao_Transferir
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscImportacao_Extrato_Acao_Transferir));
            evranoPainelInfo2 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            evranoTextEditNumero_Valor = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta = new BriveVan.Consultas.Filtros.uscFiltro_Conta_Bancaria_searchLookUpEdit();
            textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixValidacao_Validar_Transferir = new Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Documento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // evranoPainelInfo2
            // 
            evranoPainelInfo2.BackColor = System.Drawing.SystemColors.Info;
            evranoPainelInfo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            evranoPainelInfo2.CALTARIX_Mensagem = " Uma transferência entre duas contas será gerada, tendo esta como origem ou destino conforme o tipo de movimento (crédito ou débito).";
            evranoPainelInfo2.Location = new System.Drawing.Point(4, 4);
            evranoPainelInfo2.Margin = new System.Windows.Forms.Padding(2);
            evranoPainelInfo2.Name = "evranoPainelInfo2";
            evranoPainelInfo2.Size = new System.Drawing.Size(667, 41);
            evranoPainelInfo2.TabIndex = 8;
            // 
            // evranoTextEditNumero_Valor
            // 
            evranoTextEditNumero_Valor.Location = new System.Drawing.Point(539, 121);
            evranoTextEditNumero_Valor.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_Valor.Mascara = "C2";
            evranoTextEditNumero_Valor.Name = "evranoTextEditNumero_Valor";
            evranoTextEditNumero_Valor.Size = new System.Drawing.Size(132, 20);
            evranoTextEditNumero_Valor.TabIndex = 7;
            evranoTextEditNumero_Valor.Valor = 0M;
            // 
            // textEdit_Descricao
            // 
            textEdit_Descricao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Descricao.Location = new System.Drawing.Point(102, 97);
            textEdit_Descricao.Name = "textEdit_Descricao";
            textEdit_Descricao.Size = new System.Drawing.Size(569, 20);
            textEdit_Descricao.StyleController = layoutControl_Principal;
            textEdit_Descricao.TabIndex = 5;
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(panelControl1);
            layoutControl_Principal.Controls.Add(evranoTextEditNumero_Valor);
            layoutControl_Principal.Controls.Add(uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta);
            layoutControl_Principal.Controls.Add(textEdit_Descricao);
            layoutControl_Principal.Controls.Add(textEdit_Documento);
            layoutControl_Principal.Controls.Add(evranoPainelInfo2);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(618, 449, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(687, 426);
            layoutControl_Principal.TabIndex = 9;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(simpleButton_Salvar);
            panelControl1.Location = new System.Drawing.Point(4, 145);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(667, 41);
            panelControl1.TabIndex = 28;
            // 
            // simpleButton_Salvar
            // 
            simpleButton_Salvar.Dock = System.Windows.Forms.DockStyle.Right;
            simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Salvar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Salvar.ImageOptions.SvgImage");
            simpleButton_Salvar.Location = new System.Drawing.Point(519, 2);
            simpleButton_Salvar.Name = "simpleButton_Salvar";
            simpleButton_Salvar.Size = new System.Drawing.Size(146, 37);
            simpleButton_Salvar.StyleController = layoutControl_Principal;
            simpleButton_Salvar.TabIndex = 26;
            simpleButton_Salvar.Text = "&Salvar e Próximo";
            // 
            // uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta
            // 
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Conta_Bancaria = null;
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Location = new System.Drawing.Point(102, 49);
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Margin = new System.Windows.Forms.Padding(2);
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Name = "uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta";
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.Size = new System.Drawing.Size(569, 20);
            uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta.TabIndex = 1;
            // 
            // textEdit_Documento
            // 
            textEdit_Documento.Location = new System.Drawing.Point(102, 73);
            textEdit_Documento.Name = "textEdit_Documento";
            textEdit_Documento.Size = new System.Drawing.Size(211, 20);
            textEdit_Documento.StyleController = layoutControl_Principal;
            textEdit_Documento.TabIndex = 3;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem_Conta, layoutControlItem3, emptySpaceItem2, layoutControlItem4, layoutControlItem5, emptySpaceItem3, layoutControlItem6, emptySpaceItem4, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(687, 426);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = evranoPainelInfo2;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 45);
            layoutControlItem1.MinSize = new System.Drawing.Size(104, 45);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(671, 45);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Conta
            // 
            layoutControlItem_Conta.Control = uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta;
            layoutControlItem_Conta.Location = new System.Drawing.Point(0, 45);
            layoutControlItem_Conta.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Conta.MinSize = new System.Drawing.Size(194, 24);
            layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            layoutControlItem_Conta.Size = new System.Drawing.Size(671, 24);
            layoutControlItem_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Conta.Text = "Conta Debitada:";
            layoutControlItem_Conta.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Documento;
            layoutControlItem3.Location = new System.Drawing.Point(0, 69);
            layoutControlItem3.MaxSize = new System.Drawing.Size(313, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(313, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(313, 24);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Documento:";
            layoutControlItem3.TextSize = new System.Drawing.Size(86, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(313, 69);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(358, 24);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Descricao;
            layoutControlItem4.Location = new System.Drawing.Point(0, 93);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(671, 24);
            layoutControlItem4.Text = "Descrição:";
            layoutControlItem4.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = evranoTextEditNumero_Valor;
            layoutControlItem5.Location = new System.Drawing.Point(437, 117);
            layoutControlItem5.MaxSize = new System.Drawing.Size(234, 24);
            layoutControlItem5.MinSize = new System.Drawing.Size(234, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(234, 24);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Valor Transferido:";
            layoutControlItem5.TextSize = new System.Drawing.Size(86, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(0, 117);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(437, 24);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = panelControl1;
            layoutControlItem6.Location = new System.Drawing.Point(0, 141);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 45);
            layoutControlItem6.MinSize = new System.Drawing.Size(5, 45);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(671, 45);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(0, 186);
            emptySpaceItem4.MaxSize = new System.Drawing.Size(671, 236);
            emptySpaceItem4.MinSize = new System.Drawing.Size(671, 236);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(671, 236);
            emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(671, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(12, 422);
            // 
            // caltarixValidacao_Validar_Transferir
            // 
            caltarixValidacao_Validar_Transferir.CALTARIX_ParentForm = null;
            // 
            // uscImportacao_Extrato_Acao_Transferir
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscImportacao_Extrato_Acao_Transferir";
            Size = new System.Drawing.Size(687, 426);
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Documento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo2;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private Consultas.Filtros.uscFiltro_Conta_Bancaria_searchLookUpEdit uscFiltro_Conta_Bancaria_searchLookUpEdit_Conta;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private Componentes.CALTARIXValidacao caltarixValidacao_Validar_Transferir;
    }
}
