using System.Windows.Forms;

 namespace BriveVan._Util.Formularios_Busca
 {
     partial class frmBuscar_Nota_Fiscal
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
            components = new System.ComponentModel.Container();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            simpleButton_Nota_Propria_Buscar = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Nota_Fiscal_Propria_Numero = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            textEdit_Serie = new DevExpress.XtraEditors.TextEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Nota_Fiscal_Terceiros_Numero = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            simpleButton_Nota_Terceiros_Buscar = new DevExpress.XtraEditors.SimpleButton();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(components);
            textEdit_Chave_Acesso = new DevExpress.XtraEditors.TextEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl_Destinatario = new DevExpress.XtraEditors.LabelControl();
            textEdit_Destinatario = new DevExpress.XtraEditors.TextEdit();
            textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            groupBox1 = new System.Windows.Forms.GroupBox();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Selecionar = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Modelo = new DevExpress.XtraEditors.TextEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            groupBox2 = new System.Windows.Forms.GroupBox();
            searchLookUpEdit_Item = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor = new Consultas.Filtros.uscFiltro_Fornecedor_Persistencia_Simples();
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie = new Consultas.Filtros.uscFiltro_Serie_Interna_ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nota_Fiscal_Propria_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Serie.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nota_Fiscal_Terceiros_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Chave_Acesso.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Destinatario.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emissao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Modelo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Item.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            SuspendLayout();
            // 
            // groupControl1
            // 
            groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(simpleButton_Nota_Propria_Buscar);
            groupControl1.Controls.Add(textEdit_Nota_Fiscal_Propria_Numero);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Controls.Add(uscFiltro_Serie_Interna_ComboBoxEdit_Serie);
            groupControl1.Location = new System.Drawing.Point(12, 12);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(859, 76);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Buscar Nota Fiscal Própria";
            // 
            // simpleButton_Nota_Propria_Buscar
            // 
            simpleButton_Nota_Propria_Buscar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Nota_Propria_Buscar.Location = new System.Drawing.Point(713, 29);
            simpleButton_Nota_Propria_Buscar.Name = "simpleButton_Nota_Propria_Buscar";
            simpleButton_Nota_Propria_Buscar.Size = new System.Drawing.Size(135, 33);
            simpleButton_Nota_Propria_Buscar.TabIndex = 3;
            simpleButton_Nota_Propria_Buscar.Text = "Localizar Nota Fiscal";
            // 
            // textEdit_Nota_Fiscal_Propria_Numero
            // 
            textEdit_Nota_Fiscal_Propria_Numero.Location = new System.Drawing.Point(427, 35);
            textEdit_Nota_Fiscal_Propria_Numero.Name = "textEdit_Nota_Fiscal_Propria_Numero";
            textEdit_Nota_Fiscal_Propria_Numero.Properties.MaxLength = 10;
            textEdit_Nota_Fiscal_Propria_Numero.Size = new System.Drawing.Size(126, 20);
            textEdit_Nota_Fiscal_Propria_Numero.TabIndex = 2;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(350, 39);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(71, 13);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "N° Nota Fiscal:";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(15, 39);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(67, 13);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Série Interna:";
            // 
            // groupControl2
            // 
            groupControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupControl2.AppearanceCaption.Options.UseFont = true;
            groupControl2.Controls.Add(textEdit_Serie);
            groupControl2.Controls.Add(labelControl5);
            groupControl2.Controls.Add(textEdit_Nota_Fiscal_Terceiros_Numero);
            groupControl2.Controls.Add(labelControl4);
            groupControl2.Controls.Add(uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor);
            groupControl2.Controls.Add(simpleButton_Nota_Terceiros_Buscar);
            groupControl2.Controls.Add(labelControl3);
            groupControl2.Location = new System.Drawing.Point(12, 103);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(859, 95);
            groupControl2.TabIndex = 0;
            groupControl2.Text = "Buscar Nota Fiscal de Terceiros";
            // 
            // textEdit_Serie
            // 
            textEdit_Serie.Location = new System.Drawing.Point(597, 26);
            textEdit_Serie.Name = "textEdit_Serie";
            textEdit_Serie.Properties.MaxLength = 6;
            textEdit_Serie.Size = new System.Drawing.Size(52, 20);
            textEdit_Serie.TabIndex = 8;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(563, 29);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(28, 13);
            labelControl5.TabIndex = 7;
            labelControl5.Text = "Série:";
            // 
            // textEdit_Nota_Fiscal_Terceiros_Numero
            // 
            textEdit_Nota_Fiscal_Terceiros_Numero.Location = new System.Drawing.Point(597, 59);
            textEdit_Nota_Fiscal_Terceiros_Numero.Name = "textEdit_Nota_Fiscal_Terceiros_Numero";
            textEdit_Nota_Fiscal_Terceiros_Numero.Properties.MaxLength = 10;
            textEdit_Nota_Fiscal_Terceiros_Numero.Size = new System.Drawing.Size(97, 20);
            textEdit_Nota_Fiscal_Terceiros_Numero.TabIndex = 6;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(575, 62);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(16, 13);
            labelControl4.TabIndex = 5;
            labelControl4.Text = "N°:";
            // 
            // simpleButton_Nota_Terceiros_Buscar
            // 
            simpleButton_Nota_Terceiros_Buscar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Nota_Terceiros_Buscar.Location = new System.Drawing.Point(713, 29);
            simpleButton_Nota_Terceiros_Buscar.Name = "simpleButton_Nota_Terceiros_Buscar";
            simpleButton_Nota_Terceiros_Buscar.Size = new System.Drawing.Size(135, 53);
            simpleButton_Nota_Terceiros_Buscar.TabIndex = 3;
            simpleButton_Nota_Terceiros_Buscar.Text = "Localizar Nota Fiscal";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(15, 33);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(46, 13);
            labelControl3.TabIndex = 1;
            labelControl3.Text = "Emitente:";
            // 
            // evranoCadastro_Validar
            // 
            evranoCadastro_Validar.Chave = "";
            evranoCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            evranoCadastro_Validar.Form_Posicao_Zero = true;
            evranoCadastro_Validar.Permitir_Alterar_Codigo = false;
            evranoCadastro_Validar.RibbonControl_Controlado = null;
            evranoCadastro_Validar.Tamanho_Codigo = 0;
            evranoCadastro_Validar.Tecla_Atalho_Buscar = Keys.F3;
            evranoCadastro_Validar.TextEdit_Codigo = null;
            // 
            // textEdit_Chave_Acesso
            // 
            textEdit_Chave_Acesso.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Chave_Acesso.Location = new System.Drawing.Point(105, 258);
            textEdit_Chave_Acesso.Name = "textEdit_Chave_Acesso";
            textEdit_Chave_Acesso.Properties.ReadOnly = true;
            textEdit_Chave_Acesso.Size = new System.Drawing.Size(766, 20);
            textEdit_Chave_Acesso.TabIndex = 2;
            // 
            // labelControl6
            // 
            labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelControl6.Location = new System.Drawing.Point(12, 261);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(87, 13);
            labelControl6.TabIndex = 1;
            labelControl6.Text = "Chave de Acesso:";
            // 
            // labelControl_Destinatario
            // 
            labelControl_Destinatario.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelControl_Destinatario.Location = new System.Drawing.Point(12, 287);
            labelControl_Destinatario.Name = "labelControl_Destinatario";
            labelControl_Destinatario.Size = new System.Drawing.Size(62, 13);
            labelControl_Destinatario.TabIndex = 1;
            labelControl_Destinatario.Text = "Destinatário:";
            // 
            // textEdit_Destinatario
            // 
            textEdit_Destinatario.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Destinatario.Location = new System.Drawing.Point(105, 284);
            textEdit_Destinatario.Name = "textEdit_Destinatario";
            textEdit_Destinatario.Properties.ReadOnly = true;
            textEdit_Destinatario.Size = new System.Drawing.Size(766, 20);
            textEdit_Destinatario.TabIndex = 2;
            // 
            // textEdit_Emissao
            // 
            textEdit_Emissao.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            textEdit_Emissao.Location = new System.Drawing.Point(105, 310);
            textEdit_Emissao.Name = "textEdit_Emissao";
            textEdit_Emissao.Properties.ReadOnly = true;
            textEdit_Emissao.Size = new System.Drawing.Size(141, 20);
            textEdit_Emissao.TabIndex = 2;
            // 
            // labelControl7
            // 
            labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelControl7.Location = new System.Drawing.Point(12, 313);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(42, 13);
            labelControl7.TabIndex = 1;
            labelControl7.Text = "Emissão:";
            // 
            // textEdit_Total
            // 
            textEdit_Total.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Total.Location = new System.Drawing.Point(705, 310);
            textEdit_Total.Name = "textEdit_Total";
            textEdit_Total.Properties.ReadOnly = true;
            textEdit_Total.Size = new System.Drawing.Size(166, 20);
            textEdit_Total.TabIndex = 2;
            // 
            // labelControl8
            // 
            labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            labelControl8.Location = new System.Drawing.Point(663, 313);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(36, 13);
            labelControl8.TabIndex = 1;
            labelControl8.Text = "TOTAL:";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Location = new System.Drawing.Point(12, 335);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(859, 8);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.Location = new System.Drawing.Point(769, 358);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(102, 33);
            simpleButton_Fechar.TabIndex = 3;
            simpleButton_Fechar.Text = "&Fechar";
            // 
            // simpleButton_Selecionar
            // 
            simpleButton_Selecionar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Selecionar.Location = new System.Drawing.Point(663, 358);
            simpleButton_Selecionar.Name = "simpleButton_Selecionar";
            simpleButton_Selecionar.Size = new System.Drawing.Size(102, 33);
            simpleButton_Selecionar.TabIndex = 3;
            simpleButton_Selecionar.Text = "&Selecionar";
            // 
            // textEdit_Modelo
            // 
            textEdit_Modelo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            textEdit_Modelo.Location = new System.Drawing.Point(389, 310);
            textEdit_Modelo.Name = "textEdit_Modelo";
            textEdit_Modelo.Properties.ReadOnly = true;
            textEdit_Modelo.Size = new System.Drawing.Size(141, 20);
            textEdit_Modelo.TabIndex = 2;
            // 
            // labelControl9
            // 
            labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelControl9.Location = new System.Drawing.Point(345, 313);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(38, 13);
            labelControl9.TabIndex = 1;
            labelControl9.Text = "Modelo:";
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.Location = new System.Drawing.Point(12, 240);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(859, 8);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            // 
            // searchLookUpEdit_Item
            // 
            searchLookUpEdit_Item.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            searchLookUpEdit_Item.Location = new System.Drawing.Point(99, 214);
            searchLookUpEdit_Item.Name = "searchLookUpEdit_Item";
            searchLookUpEdit_Item.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookUpEdit_Item.Properties.NullText = "[Nenhum Item Selecionado]";
            searchLookUpEdit_Item.Properties.View = searchLookUpEdit1View;
            searchLookUpEdit_Item.Size = new System.Drawing.Size(772, 20);
            searchLookUpEdit_Item.TabIndex = 4;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5 });
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(12, 217);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(67, 13);
            labelControl10.TabIndex = 1;
            labelControl10.Text = "Item da Nota:";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "Codigo";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 256;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Item";
            gridColumn2.FieldName = "Item";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 739;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Qtde";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "Qtde";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 209;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Unitário";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "Unitario";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 209;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Total";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "Total";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 219;
            // 
            // uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor
            // 
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.Fornecedor = null;
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.Location = new System.Drawing.Point(87, 29);
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.Name = "uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor";
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.Size = new System.Drawing.Size(466, 53);
            uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor.TabIndex = 4;
            // 
            // uscFiltro_Serie_Interna_ComboBoxEdit_Serie
            // 
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Location = new System.Drawing.Point(87, 35);
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Margin = new System.Windows.Forms.Padding(2);
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Name = "uscFiltro_Serie_Interna_ComboBoxEdit_Serie";
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Opcao_Selecionada = Consultas.Filtros.uscFiltro_Serie_Interna_ComboBoxEdit.eOpcao_Selecionada.Nao_Selecionado;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Permitir_Opcao_Todos = true;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Serie_Fiscal = null;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Size = new System.Drawing.Size(228, 20);
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.TabIndex = 0;
            // 
            // frmBuscar_Nota_Fiscal
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(883, 406);
            ControlBox = false;
            Controls.Add(searchLookUpEdit_Item);
            Controls.Add(simpleButton_Selecionar);
            Controls.Add(simpleButton_Fechar);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(groupControl2);
            Controls.Add(labelControl10);
            Controls.Add(textEdit_Total);
            Controls.Add(textEdit_Modelo);
            Controls.Add(textEdit_Emissao);
            Controls.Add(textEdit_Destinatario);
            Controls.Add(textEdit_Chave_Acesso);
            Controls.Add(labelControl8);
            Controls.Add(labelControl9);
            Controls.Add(labelControl7);
            Controls.Add(labelControl_Destinatario);
            Controls.Add(labelControl6);
            Controls.Add(groupControl1);
            Name = "frmBuscar_Nota_Fiscal";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Localizar Nota Fiscal Própria ou de Terceiros";
            Load += frmBuscar_Nota_Fiscal_Load;
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nota_Fiscal_Propria_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Serie.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nota_Fiscal_Terceiros_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Chave_Acesso.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Destinatario.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Emissao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Modelo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Item.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private Consultas.Filtros.uscFiltro_Serie_Interna_ComboBoxEdit uscFiltro_Serie_Interna_ComboBoxEdit_Serie;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Nota_Propria_Buscar;
        private DevExpress.XtraEditors.TextEdit textEdit_Nota_Fiscal_Propria_Numero;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Nota_Terceiros_Buscar;
        private Consultas.Filtros.uscFiltro_Fornecedor_Persistencia_Simples uscFiltro_Fornecedor_Persistencia_Simples_Fornecedor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_Serie;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit_Nota_Fiscal_Terceiros_Numero;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
        private DevExpress.XtraEditors.TextEdit textEdit_Chave_Acesso;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl_Destinatario;
        private DevExpress.XtraEditors.TextEdit textEdit_Destinatario;
        private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Selecionar;
        private DevExpress.XtraEditors.TextEdit textEdit_Modelo;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    } // Fim Class
 } // Fim NameSpace BriveVan._Util.Formularios_Busca
