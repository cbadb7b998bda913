using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Qualidade.Manutencao_Defeitos
{
    partial class frmDefeito : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Defeito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RQ_Desc;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Memo;
        private DevExpress.XtraEditors.TextEdit textEdit_Grupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Defeito = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            memoEdit_Memo = new DevExpress.XtraEditors.MemoEdit();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEdit_RQ_Desc = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Defeito.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Grupo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Memo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RQ_Desc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(checkEdit_RQ_Desc);
            layoutControl_Principal.Controls.Add(memoEdit_Memo);
            layoutControl_Principal.Controls.Add(textEdit_Grupo);
            layoutControl_Principal.Controls.Add(textEdit_Defeito);
            layoutControl_Principal.Controls.Add(textEdit_ID);
            layoutControl_Principal.Controls.Add(textEdit_Codigo);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1000, 1100, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(669, 300);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem3, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(669, 300);
            Root.TextVisible = false;
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new System.Drawing.Point(86, 7);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Properties.MaxLength = 10;
            textEdit_Codigo.Size = new System.Drawing.Size(170, 20);
            textEdit_Codigo.StyleController = layoutControl_Principal;
            textEdit_Codigo.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Codigo;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(253, 24);
            layoutControlItem1.Text = "Código:";
            layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(253, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(294, 24);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // textEdit_ID
            // 
            textEdit_ID.Location = new System.Drawing.Point(574, 7);
            textEdit_ID.Name = "textEdit_ID";
            textEdit_ID.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_ID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_ID.Properties.ReadOnly = true;
            textEdit_ID.Size = new System.Drawing.Size(88, 20);
            textEdit_ID.StyleController = layoutControl_Principal;
            textEdit_ID.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_ID;
            layoutControlItem2.Location = new System.Drawing.Point(547, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(112, 24);
            layoutControlItem2.MinSize = new System.Drawing.Size(112, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(112, 24);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "ID:";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem2.TextSize = new System.Drawing.Size(15, 13);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // textEdit_Defeito
            // 
            textEdit_Defeito.Location = new System.Drawing.Point(86, 31);
            textEdit_Defeito.Name = "textEdit_Defeito";
            textEdit_Defeito.Properties.MaxLength = 240;
            textEdit_Defeito.Size = new System.Drawing.Size(576, 20);
            textEdit_Defeito.StyleController = layoutControl_Principal;
            textEdit_Defeito.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Defeito;
            layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(659, 24);
            layoutControlItem3.Text = "Defeito:";
            layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            // 
            // textEdit_Grupo
            // 
            textEdit_Grupo.Location = new System.Drawing.Point(86, 55);
            textEdit_Grupo.Name = "textEdit_Grupo";
            textEdit_Grupo.Properties.MaxLength = 60;
            textEdit_Grupo.Size = new System.Drawing.Size(576, 20);
            textEdit_Grupo.StyleController = layoutControl_Principal;
            textEdit_Grupo.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Grupo;
            layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(659, 24);
            layoutControlItem4.Text = "Grupo:";
            layoutControlItem4.TextSize = new System.Drawing.Size(67, 13);
            // 
            // memoEdit_Memo
            // 
            memoEdit_Memo.Location = new System.Drawing.Point(86, 79);
            memoEdit_Memo.Name = "memoEdit_Memo";
            memoEdit_Memo.Size = new System.Drawing.Size(576, 190);
            memoEdit_Memo.StyleController = layoutControl_Principal;
            memoEdit_Memo.TabIndex = 8;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = memoEdit_Memo;
            layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(659, 194);
            layoutControlItem5.Text = "Observações:";
            layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            // 
            // checkEdit_RQ_Desc
            // 
            checkEdit_RQ_Desc.Location = new System.Drawing.Point(7, 273);
            checkEdit_RQ_Desc.Name = "checkEdit_RQ_Desc";
            checkEdit_RQ_Desc.Properties.Caption = "Este defeito obriga o preenchimento do campo [Descrição da Ocorrência] ao ser utilizado em um Registro da Qualidade";
            checkEdit_RQ_Desc.Size = new System.Drawing.Size(655, 20);
            checkEdit_RQ_Desc.StyleController = layoutControl_Principal;
            checkEdit_RQ_Desc.TabIndex = 9;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = checkEdit_RQ_Desc;
            layoutControlItem6.Location = new System.Drawing.Point(0, 266);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(659, 24);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmDefeito
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(669, 300);
            Controls.Add(layoutControl_Principal);
            Name = "frmDefeito";
            Text = "Defeito e Não Conformidade";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Defeito.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Grupo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Memo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RQ_Desc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
