namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    partial class uscOrcamento_CRM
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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton_Novo_Historico = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Editar_Historico = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Imprimir_Historico = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Historico = new DevExpress.XtraGrid.GridControl();
            gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Posicao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Proxima_Acao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
            textEdit_Concorrente = new DevExpress.XtraEditors.TextEdit();
            textEdit_Motivo_Perda = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Historico = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Novo_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Editar_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Imprimir_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Historico = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Email = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Concorrente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Motivo_Perda = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Email.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Telefone.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Concorrente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motivo_Perda.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Novo_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Editar_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Imprimir_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Historico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Email).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Telefone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Concorrente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Motivo_Perda).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(simpleButton_Novo_Historico);
            layoutControl1.Controls.Add(simpleButton_Editar_Historico);
            layoutControl1.Controls.Add(simpleButton_Imprimir_Historico);
            layoutControl1.Controls.Add(gridControl_Historico);
            layoutControl1.Controls.Add(memoEdit_Observacoes);
            layoutControl1.Controls.Add(textEdit_Email);
            layoutControl1.Controls.Add(textEdit_Telefone);
            layoutControl1.Controls.Add(textEdit_Concorrente);
            layoutControl1.Controls.Add(textEdit_Motivo_Perda);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1040, 416);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Novo_Historico
            // 
            simpleButton_Novo_Historico.Enabled = false;
            simpleButton_Novo_Historico.Location = new System.Drawing.Point(7, 25);
            simpleButton_Novo_Historico.Name = "simpleButton_Novo_Historico";
            simpleButton_Novo_Historico.Size = new System.Drawing.Size(126, 22);
            simpleButton_Novo_Historico.StyleController = layoutControl1;
            simpleButton_Novo_Historico.TabIndex = 4;
            simpleButton_Novo_Historico.Text = "Novo Histórico";
            // 
            // simpleButton_Editar_Historico
            // 
            simpleButton_Editar_Historico.Enabled = false;
            simpleButton_Editar_Historico.Location = new System.Drawing.Point(137, 25);
            simpleButton_Editar_Historico.Name = "simpleButton_Editar_Historico";
            simpleButton_Editar_Historico.Size = new System.Drawing.Size(106, 22);
            simpleButton_Editar_Historico.StyleController = layoutControl1;
            simpleButton_Editar_Historico.TabIndex = 5;
            simpleButton_Editar_Historico.Text = "Editar";
            // 
            // simpleButton_Imprimir_Historico
            // 
            simpleButton_Imprimir_Historico.Enabled = false;
            simpleButton_Imprimir_Historico.Location = new System.Drawing.Point(247, 25);
            simpleButton_Imprimir_Historico.Name = "simpleButton_Imprimir_Historico";
            simpleButton_Imprimir_Historico.Size = new System.Drawing.Size(106, 22);
            simpleButton_Imprimir_Historico.StyleController = layoutControl1;
            simpleButton_Imprimir_Historico.TabIndex = 6;
            simpleButton_Imprimir_Historico.Text = "Imprimir";
            // 
            // gridControl_Historico
            // 
            gridControl_Historico.Location = new System.Drawing.Point(7, 51);
            gridControl_Historico.MainView = gridView_Historico;
            gridControl_Historico.Name = "gridControl_Historico";
            gridControl_Historico.Size = new System.Drawing.Size(1026, 236);
            gridControl_Historico.TabIndex = 7;
            gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Historico });
            // 
            // gridView_Historico
            // 
            gridView_Historico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Data, gridColumn_Posicao, gridColumn_Proxima_Acao, gridColumn_Usuario, gridColumn_Observacoes });
            gridView_Historico.GridControl = gridControl_Historico;
            gridView_Historico.Name = "gridView_Historico";
            gridView_Historico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Data
            // 
            gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.Caption = "Data";
            gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data.FieldName = "Data";
            gridColumn_Data.Name = "gridColumn_Data";
            gridColumn_Data.Visible = true;
            gridColumn_Data.VisibleIndex = 0;
            gridColumn_Data.Width = 130;
            // 
            // gridColumn_Posicao
            // 
            gridColumn_Posicao.Caption = "Posição";
            gridColumn_Posicao.FieldName = "Posicao";
            gridColumn_Posicao.Name = "gridColumn_Posicao";
            gridColumn_Posicao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Posicao", "{0} Registros encontrados") });
            gridColumn_Posicao.Visible = true;
            gridColumn_Posicao.VisibleIndex = 1;
            gridColumn_Posicao.Width = 260;
            // 
            // gridColumn_Proxima_Acao
            // 
            gridColumn_Proxima_Acao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Proxima_Acao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Proxima_Acao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Proxima_Acao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Proxima_Acao.Caption = "Próxima Ação";
            gridColumn_Proxima_Acao.FieldName = "Proxima_Acao_Texto";
            gridColumn_Proxima_Acao.Name = "gridColumn_Proxima_Acao";
            gridColumn_Proxima_Acao.Visible = true;
            gridColumn_Proxima_Acao.VisibleIndex = 2;
            gridColumn_Proxima_Acao.Width = 100;
            // 
            // gridColumn_Usuario
            // 
            gridColumn_Usuario.Caption = "Usuário";
            gridColumn_Usuario.FieldName = "Usuario";
            gridColumn_Usuario.Name = "gridColumn_Usuario";
            gridColumn_Usuario.Visible = true;
            gridColumn_Usuario.VisibleIndex = 3;
            gridColumn_Usuario.Width = 130;
            // 
            // gridColumn_Observacoes
            // 
            gridColumn_Observacoes.Caption = "Observação";
            gridColumn_Observacoes.FieldName = "Observacoes";
            gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            gridColumn_Observacoes.Visible = true;
            gridColumn_Observacoes.VisibleIndex = 4;
            gridColumn_Observacoes.Width = 390;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(7, 307);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Properties.ReadOnly = true;
            memoEdit_Observacoes.Size = new System.Drawing.Size(1026, 50);
            memoEdit_Observacoes.StyleController = layoutControl1;
            memoEdit_Observacoes.TabIndex = 8;
            memoEdit_Observacoes.TabStop = false;
            // 
            // textEdit_Email
            // 
            textEdit_Email.Location = new System.Drawing.Point(7, 361);
            textEdit_Email.Name = "textEdit_Email";
            textEdit_Email.Properties.ReadOnly = true;
            textEdit_Email.Size = new System.Drawing.Size(511, 22);
            textEdit_Email.StyleController = layoutControl1;
            textEdit_Email.TabIndex = 9;
            textEdit_Email.TabStop = false;
            // 
            // textEdit_Telefone
            // 
            textEdit_Telefone.Location = new System.Drawing.Point(522, 361);
            textEdit_Telefone.Name = "textEdit_Telefone";
            textEdit_Telefone.Properties.ReadOnly = true;
            textEdit_Telefone.Size = new System.Drawing.Size(511, 22);
            textEdit_Telefone.StyleController = layoutControl1;
            textEdit_Telefone.TabIndex = 10;
            textEdit_Telefone.TabStop = false;
            // 
            // textEdit_Concorrente
            // 
            textEdit_Concorrente.Location = new System.Drawing.Point(7, 387);
            textEdit_Concorrente.Name = "textEdit_Concorrente";
            textEdit_Concorrente.Properties.ReadOnly = true;
            textEdit_Concorrente.Size = new System.Drawing.Size(511, 22);
            textEdit_Concorrente.StyleController = layoutControl1;
            textEdit_Concorrente.TabIndex = 11;
            textEdit_Concorrente.TabStop = false;
            // 
            // textEdit_Motivo_Perda
            // 
            textEdit_Motivo_Perda.Location = new System.Drawing.Point(522, 387);
            textEdit_Motivo_Perda.Name = "textEdit_Motivo_Perda";
            textEdit_Motivo_Perda.Properties.ReadOnly = true;
            textEdit_Motivo_Perda.Size = new System.Drawing.Size(511, 22);
            textEdit_Motivo_Perda.StyleController = layoutControl1;
            textEdit_Motivo_Perda.TabIndex = 12;
            textEdit_Motivo_Perda.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Historico });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1040, 416);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Historico
            // 
            layoutControlGroup_Historico.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Historico.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Historico.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Novo_Historico, layoutControlItem_Editar_Historico, layoutControlItem_Imprimir_Historico, emptySpaceItem_Historico, layoutControlItem_Historico, layoutControlItem_Observacoes, layoutControlItem_Email, layoutControlItem_Telefone, layoutControlItem_Concorrente, layoutControlItem_Motivo_Perda });
            layoutControlGroup_Historico.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Historico.Name = "layoutControlGroup_Historico";
            layoutControlGroup_Historico.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Historico.Size = new System.Drawing.Size(1040, 416);
            layoutControlGroup_Historico.Text = "Histórico de Evolução da Posição do Orçamento";
            // 
            // layoutControlItem_Novo_Historico
            // 
            layoutControlItem_Novo_Historico.Control = simpleButton_Novo_Historico;
            layoutControlItem_Novo_Historico.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Novo_Historico.MaxSize = new System.Drawing.Size(130, 26);
            layoutControlItem_Novo_Historico.MinSize = new System.Drawing.Size(130, 26);
            layoutControlItem_Novo_Historico.Name = "layoutControlItem_Novo_Historico";
            layoutControlItem_Novo_Historico.Size = new System.Drawing.Size(130, 26);
            layoutControlItem_Novo_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Novo_Historico.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Novo_Historico.TextVisible = false;
            // 
            // layoutControlItem_Editar_Historico
            // 
            layoutControlItem_Editar_Historico.Control = simpleButton_Editar_Historico;
            layoutControlItem_Editar_Historico.Location = new System.Drawing.Point(130, 0);
            layoutControlItem_Editar_Historico.MaxSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Editar_Historico.MinSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Editar_Historico.Name = "layoutControlItem_Editar_Historico";
            layoutControlItem_Editar_Historico.Size = new System.Drawing.Size(110, 26);
            layoutControlItem_Editar_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Editar_Historico.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Editar_Historico.TextVisible = false;
            // 
            // layoutControlItem_Imprimir_Historico
            // 
            layoutControlItem_Imprimir_Historico.Control = simpleButton_Imprimir_Historico;
            layoutControlItem_Imprimir_Historico.Location = new System.Drawing.Point(240, 0);
            layoutControlItem_Imprimir_Historico.MaxSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Imprimir_Historico.MinSize = new System.Drawing.Size(110, 26);
            layoutControlItem_Imprimir_Historico.Name = "layoutControlItem_Imprimir_Historico";
            layoutControlItem_Imprimir_Historico.Size = new System.Drawing.Size(110, 26);
            layoutControlItem_Imprimir_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Imprimir_Historico.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Imprimir_Historico.TextVisible = false;
            // 
            // emptySpaceItem_Historico
            // 
            emptySpaceItem_Historico.Location = new System.Drawing.Point(350, 0);
            emptySpaceItem_Historico.Name = "emptySpaceItem_Historico";
            emptySpaceItem_Historico.Size = new System.Drawing.Size(680, 26);
            // 
            // layoutControlItem_Historico
            // 
            layoutControlItem_Historico.Control = gridControl_Historico;
            layoutControlItem_Historico.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            layoutControlItem_Historico.Size = new System.Drawing.Size(1030, 240);
            layoutControlItem_Historico.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Historico.TextVisible = false;
            // 
            // layoutControlItem_Observacoes
            // 
            layoutControlItem_Observacoes.Control = memoEdit_Observacoes;
            layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 266);
            layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            layoutControlItem_Observacoes.Size = new System.Drawing.Size(1030, 70);
            layoutControlItem_Observacoes.Text = "Observações da Posição ou Descrição do Evento:";
            layoutControlItem_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Observacoes.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Email
            // 
            layoutControlItem_Email.Control = textEdit_Email;
            layoutControlItem_Email.Location = new System.Drawing.Point(0, 336);
            layoutControlItem_Email.Name = "layoutControlItem_Email";
            layoutControlItem_Email.Size = new System.Drawing.Size(515, 26);
            layoutControlItem_Email.Text = "E-mail Contatado:";
            layoutControlItem_Email.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Telefone
            // 
            layoutControlItem_Telefone.Control = textEdit_Telefone;
            layoutControlItem_Telefone.Location = new System.Drawing.Point(515, 336);
            layoutControlItem_Telefone.Name = "layoutControlItem_Telefone";
            layoutControlItem_Telefone.Size = new System.Drawing.Size(515, 26);
            layoutControlItem_Telefone.Text = "Telefone Contatado:";
            layoutControlItem_Telefone.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Concorrente
            // 
            layoutControlItem_Concorrente.Control = textEdit_Concorrente;
            layoutControlItem_Concorrente.Location = new System.Drawing.Point(0, 362);
            layoutControlItem_Concorrente.Name = "layoutControlItem_Concorrente";
            layoutControlItem_Concorrente.Size = new System.Drawing.Size(515, 26);
            layoutControlItem_Concorrente.Text = "Concorrente:";
            layoutControlItem_Concorrente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // layoutControlItem_Motivo_Perda
            // 
            layoutControlItem_Motivo_Perda.Control = textEdit_Motivo_Perda;
            layoutControlItem_Motivo_Perda.Location = new System.Drawing.Point(515, 362);
            layoutControlItem_Motivo_Perda.Name = "layoutControlItem_Motivo_Perda";
            layoutControlItem_Motivo_Perda.Size = new System.Drawing.Size(515, 26);
            layoutControlItem_Motivo_Perda.Text = "Motivo da Perda:";
            layoutControlItem_Motivo_Perda.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            // 
            // uscOrcamento_CRM
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscOrcamento_CRM";
            Size = new System.Drawing.Size(1040, 416);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Email.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Telefone.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Concorrente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Motivo_Perda.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Novo_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Editar_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Imprimir_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Historico).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Email).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Telefone).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Concorrente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Motivo_Perda).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo_Historico;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Editar_Historico;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir_Historico;
        private DevExpress.XtraGrid.GridControl gridControl_Historico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Posicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Proxima_Acao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
        private DevExpress.XtraEditors.TextEdit textEdit_Concorrente;
        private DevExpress.XtraEditors.TextEdit textEdit_Motivo_Perda;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Novo_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Editar_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imprimir_Historico;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Telefone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Concorrente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motivo_Perda;
    }
}
