using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BriveVan.Qualidade.Modelos
{
    partial class frmModelo
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo desse método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Cotas = new DevExpress.XtraTab.XtraTabPage();
            simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Cota = new DevExpress.XtraGrid.GridControl();
            gridView_Cota = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            xtraTabPage_Midias = new DevExpress.XtraTab.XtraTabPage();
            panelControl_Drag = new DevExpress.XtraEditors.PanelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            simpleButton_Midia_Remover_Todos = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Midia_Remover = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Midia_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Midias = new DevExpress.XtraGrid.GridControl();
            gridView_Midias = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(components);
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            xtraOpenFileDialog_Abrir = new DevExpress.XtraEditors.XtraOpenFileDialog(components);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage_Cotas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Cota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Cota).BeginInit();
            xtraTabPage_Midias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Drag).BeginInit();
            panelControl_Drag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Midias).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Midias).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.AllowDrop = true;
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 54);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage_Cotas;
            xtraTabControl1.Size = new System.Drawing.Size(621, 276);
            xtraTabControl1.TabIndex = 6;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Cotas, xtraTabPage_Midias });
            // 
            // xtraTabPage_Cotas
            // 
            xtraTabPage_Cotas.Controls.Add(simpleButton_Remover);
            xtraTabPage_Cotas.Controls.Add(simpleButton_Adicionar);
            xtraTabPage_Cotas.Controls.Add(gridControl_Cota);
            xtraTabPage_Cotas.Name = "xtraTabPage_Cotas";
            xtraTabPage_Cotas.Size = new System.Drawing.Size(615, 248);
            xtraTabPage_Cotas.Text = "Cotas";
            // 
            // simpleButton_Remover
            // 
            simpleButton_Remover.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Remover.Location = new System.Drawing.Point(521, 34);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new System.Drawing.Size(91, 28);
            simpleButton_Remover.TabIndex = 4;
            simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Adicionar
            // 
            simpleButton_Adicionar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Adicionar.Location = new System.Drawing.Point(521, 3);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new System.Drawing.Size(91, 28);
            simpleButton_Adicionar.TabIndex = 3;
            simpleButton_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Cota
            // 
            gridControl_Cota.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControl_Cota.Location = new System.Drawing.Point(0, 0);
            gridControl_Cota.MainView = gridView_Cota;
            gridControl_Cota.Name = "gridControl_Cota";
            gridControl_Cota.Size = new System.Drawing.Size(517, 248);
            gridControl_Cota.TabIndex = 2;
            gridControl_Cota.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Cota });
            // 
            // gridView_Cota
            // 
            gridView_Cota.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gridView_Cota.GridControl = gridControl_Cota;
            gridView_Cota.Name = "gridView_Cota";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Identificação";
            gridColumn1.FieldName = "id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 258;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn2.Caption = "Limite Inferior";
            gridColumn2.DisplayFormat.FormatString = "{0:N3}";
            gridColumn2.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn2.FieldName = "limite_inferior";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn3.Caption = "Limite Superior";
            gridColumn3.DisplayFormat.FormatString = "{0:N3}";
            gridColumn3.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn3.FieldName = "limite_superior";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 100;
            // 
            // xtraTabPage_Midias
            // 
            xtraTabPage_Midias.AllowDrop = true;
            xtraTabPage_Midias.Controls.Add(panelControl_Drag);
            xtraTabPage_Midias.Controls.Add(simpleButton_Midia_Remover_Todos);
            xtraTabPage_Midias.Controls.Add(simpleButton_Midia_Remover);
            xtraTabPage_Midias.Controls.Add(simpleButton_Midia_Adicionar);
            xtraTabPage_Midias.Controls.Add(gridControl_Midias);
            xtraTabPage_Midias.Name = "xtraTabPage_Midias";
            xtraTabPage_Midias.Size = new System.Drawing.Size(615, 248);
            xtraTabPage_Midias.Text = "Mídias";
            // 
            // panelControl_Drag
            // 
            panelControl_Drag.AllowDrop = true;
            panelControl_Drag.Controls.Add(labelControl3);
            panelControl_Drag.Location = new System.Drawing.Point(0, 0);
            panelControl_Drag.Name = "panelControl_Drag";
            panelControl_Drag.Size = new System.Drawing.Size(517, 49);
            panelControl_Drag.TabIndex = 7;
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Options.UseTextOptions = true;
            labelControl3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl3.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl3.Location = new System.Drawing.Point(2, 2);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(513, 13);
            labelControl3.TabIndex = 0;
            labelControl3.Text = "Arraste um ou mais Arquivos Aqui";
            // 
            // simpleButton_Midia_Remover_Todos
            // 
            simpleButton_Midia_Remover_Todos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Midia_Remover_Todos.Location = new System.Drawing.Point(521, 66);
            simpleButton_Midia_Remover_Todos.Name = "simpleButton_Midia_Remover_Todos";
            simpleButton_Midia_Remover_Todos.Size = new System.Drawing.Size(91, 28);
            simpleButton_Midia_Remover_Todos.TabIndex = 6;
            simpleButton_Midia_Remover_Todos.Text = "Remover Todos";
            // 
            // simpleButton_Midia_Remover
            // 
            simpleButton_Midia_Remover.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Midia_Remover.Location = new System.Drawing.Point(521, 34);
            simpleButton_Midia_Remover.Name = "simpleButton_Midia_Remover";
            simpleButton_Midia_Remover.Size = new System.Drawing.Size(91, 28);
            simpleButton_Midia_Remover.TabIndex = 6;
            simpleButton_Midia_Remover.Text = "Remover";
            // 
            // simpleButton_Midia_Adicionar
            // 
            simpleButton_Midia_Adicionar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Midia_Adicionar.Location = new System.Drawing.Point(521, 3);
            simpleButton_Midia_Adicionar.Name = "simpleButton_Midia_Adicionar";
            simpleButton_Midia_Adicionar.Size = new System.Drawing.Size(91, 28);
            simpleButton_Midia_Adicionar.TabIndex = 5;
            simpleButton_Midia_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Midias
            // 
            gridControl_Midias.AllowDrop = true;
            gridControl_Midias.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControl_Midias.Location = new System.Drawing.Point(0, 50);
            gridControl_Midias.MainView = gridView_Midias;
            gridControl_Midias.Name = "gridControl_Midias";
            gridControl_Midias.Size = new System.Drawing.Size(517, 198);
            gridControl_Midias.TabIndex = 3;
            gridControl_Midias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Midias });
            // 
            // gridView_Midias
            // 
            gridView_Midias.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn4, gridColumn5, gridColumn6, gridColumn9, gridColumn7, gridColumn8 });
            gridView_Midias.GridControl = gridControl_Midias;
            gridView_Midias.Name = "gridView_Midias";
            gridView_Midias.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Grupo";
            gridColumn4.FieldName = "Grupo";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 0;
            gridColumn4.Width = 112;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Nome";
            gridColumn5.FieldName = "Nome";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 1;
            gridColumn5.Width = 112;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Arquivo";
            gridColumn6.FieldName = "Arquivo";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 2;
            gridColumn6.Width = 141;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "EXT";
            gridColumn9.FieldName = "EXT";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 3;
            gridColumn9.Width = 50;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Caminho";
            gridColumn7.FieldName = "Caminho";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 4;
            gridColumn7.Width = 469;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "ID";
            gridColumn8.FieldName = "ID";
            gridColumn8.Name = "gridColumn8";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(6, 31);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(50, 13);
            labelControl1.TabIndex = 7;
            labelControl1.Text = "Descriçao:";
            // 
            // textEdit_Descricao
            // 
            textEdit_Descricao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Descricao.Location = new System.Drawing.Point(64, 28);
            textEdit_Descricao.Name = "textEdit_Descricao";
            textEdit_Descricao.Size = new System.Drawing.Size(552, 20);
            textEdit_Descricao.TabIndex = 8;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(6, 7);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(41, 13);
            labelControl2.TabIndex = 7;
            labelControl2.Text = "Número:";
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new System.Drawing.Point(64, 6);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Size = new System.Drawing.Size(164, 20);
            textEdit_Numero.TabIndex = 8;
            // 
            // evranoCadastro_Validar
            // 
            evranoCadastro_Validar.Chave = "";
            evranoCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // 
            // panelControl1
            // 
            panelControl1.AllowDrop = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(xtraTabControl1);
            panelControl1.Controls.Add(panelControl2);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(621, 330);
            panelControl1.TabIndex = 9;
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(textEdit_Numero);
            panelControl2.Controls.Add(labelControl2);
            panelControl2.Controls.Add(textEdit_Descricao);
            panelControl2.Controls.Add(labelControl1);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(0, 0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(621, 54);
            panelControl2.TabIndex = 9;
            // 
            // xtraOpenFileDialog_Abrir
            // 
            xtraOpenFileDialog_Abrir.FileName = "xtraOpenFileDialog_Abrir";
            // 
            // frmModelo
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(621, 330);
            Controls.Add(panelControl1);
            Name = "frmModelo";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Modelo";
            Load += frmModelo_Load;
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage_Cotas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Cota).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Cota).EndInit();
            xtraTabPage_Midias.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Drag).EndInit();
            panelControl_Drag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Midias).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Midias).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Cotas;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.GridControl gridControl_Cota;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Midias;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Midias;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Midias;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Midia_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Midia_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.PanelControl panelControl_Drag;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Midia_Remover_Todos;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog_Abrir;
    }
}
