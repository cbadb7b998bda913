using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Carteira_Titulo
{
    partial class frmCarteira_Titulo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            colorPickEdit_Cor = new DevExpress.XtraEditors.ColorPickEdit();
            checkEdit_Sem_Cor = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Descontados = new DevExpress.XtraEditors.CheckEdit();
            caltarixFiltro_Financeira = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            checkEdit_Isolada = new DevExpress.XtraEditors.CheckEdit();
            textEdit_Dias_Fluxo = new DevExpress.XtraEditors.TextEdit();
            checkEdit_Ignorar_Fluxo = new DevExpress.XtraEditors.CheckEdit();
            memoEdit_Divergencias = new DevExpress.XtraEditors.MemoEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Sem_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Descontados = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Financeira = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Isolada = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Dias_Fluxo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Ignorar_Fluxo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Divergencias = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Desconto = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Baixas_Fluxo = new DevExpress.XtraLayout.LayoutControlGroup();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEdit_Cor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Sem_Cor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Descontados.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Isolada.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Dias_Fluxo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Fluxo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Divergencias.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Codigo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nome).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Sem_Cor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Descontados).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Financeira).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Isolada).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Dias_Fluxo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_Fluxo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Divergencias).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Desconto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Baixas_Fluxo).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(textEdit_Codigo);
            layoutControl_Principal.Controls.Add(textEdit_Nome);
            layoutControl_Principal.Controls.Add(colorPickEdit_Cor);
            layoutControl_Principal.Controls.Add(checkEdit_Sem_Cor);
            layoutControl_Principal.Controls.Add(checkEdit_Descontados);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Financeira);
            layoutControl_Principal.Controls.Add(checkEdit_Isolada);
            layoutControl_Principal.Controls.Add(textEdit_Dias_Fluxo);
            layoutControl_Principal.Controls.Add(checkEdit_Ignorar_Fluxo);
            layoutControl_Principal.Controls.Add(memoEdit_Divergencias);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(600, 332);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new System.Drawing.Point(166, 4);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Properties.ReadOnly = true;
            textEdit_Codigo.Size = new System.Drawing.Size(430, 20);
            textEdit_Codigo.StyleController = layoutControl_Principal;
            textEdit_Codigo.TabIndex = 0;
            textEdit_Codigo.TabStop = false;
            // 
            // textEdit_Nome
            // 
            textEdit_Nome.Location = new System.Drawing.Point(166, 28);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Properties.MaxLength = 40;
            textEdit_Nome.Size = new System.Drawing.Size(430, 20);
            textEdit_Nome.StyleController = layoutControl_Principal;
            textEdit_Nome.TabIndex = 1;
            // 
            // colorPickEdit_Cor
            // 
            colorPickEdit_Cor.EditValue = System.Drawing.Color.Empty;
            colorPickEdit_Cor.Location = new System.Drawing.Point(166, 52);
            colorPickEdit_Cor.Name = "colorPickEdit_Cor";
            colorPickEdit_Cor.Properties.AutomaticColor = System.Drawing.Color.Black;
            colorPickEdit_Cor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEdit_Cor.Size = new System.Drawing.Size(132, 20);
            colorPickEdit_Cor.StyleController = layoutControl_Principal;
            colorPickEdit_Cor.TabIndex = 2;
            // 
            // checkEdit_Sem_Cor
            // 
            checkEdit_Sem_Cor.Location = new System.Drawing.Point(302, 52);
            checkEdit_Sem_Cor.Name = "checkEdit_Sem_Cor";
            checkEdit_Sem_Cor.Properties.Caption = "Sem cor";
            checkEdit_Sem_Cor.Size = new System.Drawing.Size(294, 20);
            checkEdit_Sem_Cor.StyleController = layoutControl_Principal;
            checkEdit_Sem_Cor.TabIndex = 3;
            // 
            // checkEdit_Descontados
            // 
            checkEdit_Descontados.Location = new System.Drawing.Point(16, 109);
            checkEdit_Descontados.Name = "checkEdit_Descontados";
            checkEdit_Descontados.Properties.Caption = "Carteira de títulos descontados (já recebidos da financeira e ainda não pagos pelo cliente)";
            checkEdit_Descontados.Size = new System.Drawing.Size(568, 20);
            checkEdit_Descontados.StyleController = layoutControl_Principal;
            checkEdit_Descontados.TabIndex = 4;
            // 
            // caltarixFiltro_Financeira
            // 
            caltarixFiltro_Financeira.Location = new System.Drawing.Point(178, 133);
            caltarixFiltro_Financeira.Name = "caltarixFiltro_Financeira";
            caltarixFiltro_Financeira.Size = new System.Drawing.Size(406, 20);
            caltarixFiltro_Financeira.TabIndex = 5;
            // 
            // checkEdit_Isolada
            // 
            checkEdit_Isolada.Location = new System.Drawing.Point(16, 202);
            checkEdit_Isolada.Name = "checkEdit_Isolada";
            checkEdit_Isolada.Properties.Caption = "Impedir que os títulos desta carteira sejam agrupados ou baixados junto com títulos de outra carteira";
            checkEdit_Isolada.Size = new System.Drawing.Size(568, 20);
            checkEdit_Isolada.StyleController = layoutControl_Principal;
            checkEdit_Isolada.TabIndex = 6;
            // 
            // textEdit_Dias_Fluxo
            // 
            textEdit_Dias_Fluxo.Location = new System.Drawing.Point(178, 226);
            textEdit_Dias_Fluxo.Name = "textEdit_Dias_Fluxo";
            textEdit_Dias_Fluxo.Size = new System.Drawing.Size(120, 20);
            textEdit_Dias_Fluxo.StyleController = layoutControl_Principal;
            textEdit_Dias_Fluxo.TabIndex = 7;
            // 
            // checkEdit_Ignorar_Fluxo
            // 
            checkEdit_Ignorar_Fluxo.Location = new System.Drawing.Point(302, 226);
            checkEdit_Ignorar_Fluxo.Name = "checkEdit_Ignorar_Fluxo";
            checkEdit_Ignorar_Fluxo.Properties.Caption = "Ignorar esta carteira no fluxo de caixa";
            checkEdit_Ignorar_Fluxo.Size = new System.Drawing.Size(282, 20);
            checkEdit_Ignorar_Fluxo.StyleController = layoutControl_Principal;
            checkEdit_Ignorar_Fluxo.TabIndex = 8;
            // 
            // memoEdit_Divergencias
            // 
            memoEdit_Divergencias.Location = new System.Drawing.Point(166, 262);
            memoEdit_Divergencias.Name = "memoEdit_Divergencias";
            memoEdit_Divergencias.Properties.ReadOnly = true;
            memoEdit_Divergencias.Size = new System.Drawing.Size(430, 66);
            memoEdit_Divergencias.StyleController = layoutControl_Principal;
            memoEdit_Divergencias.TabIndex = 9;
            memoEdit_Divergencias.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Codigo, layoutControlItem_Nome, layoutControlItem_Cor, layoutControlItem_Sem_Cor, layoutControlGroup_Desconto, layoutControlGroup_Baixas_Fluxo, layoutControlItem_Divergencias });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(600, 332);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            layoutControlItem_Codigo.Control = textEdit_Codigo;
            layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            layoutControlItem_Codigo.Size = new System.Drawing.Size(596, 24);
            layoutControlItem_Codigo.Text = "Código:";
            layoutControlItem_Codigo.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Nome
            // 
            layoutControlItem_Nome.Control = textEdit_Nome;
            layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            layoutControlItem_Nome.Size = new System.Drawing.Size(596, 24);
            layoutControlItem_Nome.Text = "Nome:";
            layoutControlItem_Nome.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Cor
            // 
            layoutControlItem_Cor.Control = colorPickEdit_Cor;
            layoutControlItem_Cor.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Cor.Name = "layoutControlItem_Cor";
            layoutControlItem_Cor.Size = new System.Drawing.Size(298, 24);
            layoutControlItem_Cor.Text = "Cor na Manutenção de Títulos:";
            layoutControlItem_Cor.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Sem_Cor
            // 
            layoutControlItem_Sem_Cor.Control = checkEdit_Sem_Cor;
            layoutControlItem_Sem_Cor.Location = new System.Drawing.Point(298, 48);
            layoutControlItem_Sem_Cor.Name = "layoutControlItem_Sem_Cor";
            layoutControlItem_Sem_Cor.Size = new System.Drawing.Size(298, 24);
            layoutControlItem_Sem_Cor.TextVisible = false;
            // 
            // layoutControlItem_Descontados
            // 
            layoutControlItem_Descontados.Control = checkEdit_Descontados;
            layoutControlItem_Descontados.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Descontados.Name = "layoutControlItem_Descontados";
            layoutControlItem_Descontados.Size = new System.Drawing.Size(572, 24);
            layoutControlItem_Descontados.TextVisible = false;
            // 
            // layoutControlItem_Financeira
            // 
            layoutControlItem_Financeira.Control = caltarixFiltro_Financeira;
            layoutControlItem_Financeira.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Financeira.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Financeira.MinSize = new System.Drawing.Size(272, 24);
            layoutControlItem_Financeira.Name = "layoutControlItem_Financeira";
            layoutControlItem_Financeira.Size = new System.Drawing.Size(572, 24);
            layoutControlItem_Financeira.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Financeira.Text = "Financeira:";
            layoutControlItem_Financeira.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Isolada
            // 
            layoutControlItem_Isolada.Control = checkEdit_Isolada;
            layoutControlItem_Isolada.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Isolada.Name = "layoutControlItem_Isolada";
            layoutControlItem_Isolada.Size = new System.Drawing.Size(572, 24);
            layoutControlItem_Isolada.TextVisible = false;
            // 
            // layoutControlItem_Dias_Fluxo
            // 
            layoutControlItem_Dias_Fluxo.Control = textEdit_Dias_Fluxo;
            layoutControlItem_Dias_Fluxo.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Dias_Fluxo.Name = "layoutControlItem_Dias_Fluxo";
            layoutControlItem_Dias_Fluxo.Size = new System.Drawing.Size(286, 24);
            layoutControlItem_Dias_Fluxo.Text = "Dias somados ao vencimento:";
            layoutControlItem_Dias_Fluxo.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Ignorar_Fluxo
            // 
            layoutControlItem_Ignorar_Fluxo.Control = checkEdit_Ignorar_Fluxo;
            layoutControlItem_Ignorar_Fluxo.Location = new System.Drawing.Point(286, 24);
            layoutControlItem_Ignorar_Fluxo.Name = "layoutControlItem_Ignorar_Fluxo";
            layoutControlItem_Ignorar_Fluxo.Size = new System.Drawing.Size(286, 24);
            layoutControlItem_Ignorar_Fluxo.TextVisible = false;
            // 
            // layoutControlItem_Divergencias
            // 
            layoutControlItem_Divergencias.Control = memoEdit_Divergencias;
            layoutControlItem_Divergencias.Location = new System.Drawing.Point(0, 258);
            layoutControlItem_Divergencias.Name = "layoutControlItem_Divergencias";
            layoutControlItem_Divergencias.Size = new System.Drawing.Size(596, 70);
            layoutControlItem_Divergencias.Text = "Fora da regra:";
            layoutControlItem_Divergencias.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlGroup_Desconto
            // 
            layoutControlGroup_Desconto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Descontados, layoutControlItem_Financeira });
            layoutControlGroup_Desconto.Location = new System.Drawing.Point(0, 72);
            layoutControlGroup_Desconto.Name = "layoutControlGroup_Desconto";
            layoutControlGroup_Desconto.Size = new System.Drawing.Size(596, 93);
            layoutControlGroup_Desconto.Text = "Desconto de títulos";
            // 
            // layoutControlGroup_Baixas_Fluxo
            // 
            layoutControlGroup_Baixas_Fluxo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Isolada, layoutControlItem_Dias_Fluxo, layoutControlItem_Ignorar_Fluxo });
            layoutControlGroup_Baixas_Fluxo.Location = new System.Drawing.Point(0, 165);
            layoutControlGroup_Baixas_Fluxo.Name = "layoutControlGroup_Baixas_Fluxo";
            layoutControlGroup_Baixas_Fluxo.Size = new System.Drawing.Size(596, 93);
            layoutControlGroup_Baixas_Fluxo.Text = "Baixas e fluxo de caixa";
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmCarteira_Titulo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(600, 332);
            Controls.Add(layoutControl_Principal);
            Name = "frmCarteira_Titulo";
            Text = "Carteira de Títulos";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEdit_Cor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Sem_Cor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Descontados.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Isolada.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Dias_Fluxo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Fluxo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Divergencias.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Codigo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nome).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cor).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Sem_Cor).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Descontados).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Financeira).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Isolada).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Dias_Fluxo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ignorar_Fluxo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Divergencias).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Desconto).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Baixas_Fluxo).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private TextEdit textEdit_Codigo;
        private TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_Cor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sem_Cor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Descontados;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Financeira;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Isolada;
        private DevExpress.XtraEditors.TextEdit textEdit_Dias_Fluxo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ignorar_Fluxo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Divergencias;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sem_Cor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descontados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Financeira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Isolada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dias_Fluxo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ignorar_Fluxo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Divergencias;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Desconto;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Baixas_Fluxo;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
