namespace BriveVan.Cadastros.Financeiro.Manutencao_Cartao
{
    partial class frmCartao
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Final;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_Ativo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Bandeira;
        private DevExpress.XtraEditors.DateEdit dateEdit_Validade;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dia_Fechamento;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dia_Vencimento;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Melhor_Dia_Compra;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Limite;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;

        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Final;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Funcionario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bandeira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Validade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia_Fechamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Melhor_Dia_Compra;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Conta = new global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            textEdit_Final = new DevExpress.XtraEditors.TextEdit();
            toggleSwitch_Ativo = new DevExpress.XtraEditors.ToggleSwitch();
            caltarixFiltro_Funcionario = new global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            comboBoxEdit_Bandeira = new DevExpress.XtraEditors.ComboBoxEdit();
            dateEdit_Validade = new DevExpress.XtraEditors.DateEdit();
            spinEdit_Dia_Fechamento = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Dia_Vencimento = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Melhor_Dia_Compra = new DevExpress.XtraEditors.SpinEdit();
            caltarixTextEditNumero_Limite = new global::CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Final = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Funcionario = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Bandeira = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Validade = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Dia_Fechamento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Dia_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Melhor_Dia_Compra = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Limite = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new global::BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Final.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_Ativo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Bandeira.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Validade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Validade.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Dia_Fechamento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Dia_Vencimento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Melhor_Dia_Compra.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Final).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ativo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Funcionario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bandeira).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Validade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Dia_Fechamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Dia_Vencimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Melhor_Dia_Compra).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Limite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(caltarixFiltro_Conta);
            layoutControl_Principal.Controls.Add(textEdit_Final);
            layoutControl_Principal.Controls.Add(toggleSwitch_Ativo);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Funcionario);
            layoutControl_Principal.Controls.Add(comboBoxEdit_Bandeira);
            layoutControl_Principal.Controls.Add(dateEdit_Validade);
            layoutControl_Principal.Controls.Add(spinEdit_Dia_Fechamento);
            layoutControl_Principal.Controls.Add(spinEdit_Dia_Vencimento);
            layoutControl_Principal.Controls.Add(spinEdit_Melhor_Dia_Compra);
            layoutControl_Principal.Controls.Add(caltarixTextEditNumero_Limite);
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(640, 292);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Conta
            // 
            caltarixFiltro_Conta.Conta_Bancaria = null;
            caltarixFiltro_Conta.Location = new System.Drawing.Point(110, 4);
            caltarixFiltro_Conta.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Conta.Name = "caltarixFiltro_Conta";
            caltarixFiltro_Conta.Size = new System.Drawing.Size(526, 20);
            caltarixFiltro_Conta.TabIndex = 0;
            // 
            // textEdit_Final
            // 
            textEdit_Final.Location = new System.Drawing.Point(110, 28);
            textEdit_Final.Name = "textEdit_Final";
            textEdit_Final.Properties.MaxLength = 4;
            textEdit_Final.Size = new System.Drawing.Size(208, 20);
            textEdit_Final.StyleController = layoutControl_Principal;
            textEdit_Final.TabIndex = 1;
            // 
            // toggleSwitch_Ativo
            // 
            toggleSwitch_Ativo.EditValue = true;
            toggleSwitch_Ativo.Location = new System.Drawing.Point(322, 28);
            toggleSwitch_Ativo.Name = "toggleSwitch_Ativo";
            toggleSwitch_Ativo.Properties.OffText = "Cartão Cancelado";
            toggleSwitch_Ativo.Properties.OnText = "Cartão Ativo";
            toggleSwitch_Ativo.Size = new System.Drawing.Size(314, 18);
            toggleSwitch_Ativo.StyleController = layoutControl_Principal;
            toggleSwitch_Ativo.TabIndex = 2;
            // 
            // caltarixFiltro_Funcionario
            // 
            caltarixFiltro_Funcionario.Funcionario = null;
            caltarixFiltro_Funcionario.Location = new System.Drawing.Point(110, 52);
            caltarixFiltro_Funcionario.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Funcionario.Name = "caltarixFiltro_Funcionario";
            caltarixFiltro_Funcionario.Size = new System.Drawing.Size(526, 20);
            caltarixFiltro_Funcionario.TabIndex = 3;
            // 
            // comboBoxEdit_Bandeira
            // 
            comboBoxEdit_Bandeira.Location = new System.Drawing.Point(110, 76);
            comboBoxEdit_Bandeira.Name = "comboBoxEdit_Bandeira";
            comboBoxEdit_Bandeira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Bandeira.Size = new System.Drawing.Size(329, 20);
            comboBoxEdit_Bandeira.StyleController = layoutControl_Principal;
            comboBoxEdit_Bandeira.TabIndex = 4;
            // 
            // dateEdit_Validade
            // 
            dateEdit_Validade.EditValue = null;
            dateEdit_Validade.Location = new System.Drawing.Point(492, 76);
            dateEdit_Validade.Name = "dateEdit_Validade";
            dateEdit_Validade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Validade.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Validade.Size = new System.Drawing.Size(144, 20);
            dateEdit_Validade.StyleController = layoutControl_Principal;
            dateEdit_Validade.TabIndex = 5;
            // 
            // spinEdit_Dia_Fechamento
            // 
            spinEdit_Dia_Fechamento.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Dia_Fechamento.Location = new System.Drawing.Point(110, 100);
            spinEdit_Dia_Fechamento.Name = "spinEdit_Dia_Fechamento";
            spinEdit_Dia_Fechamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit_Dia_Fechamento.Properties.IsFloatValue = false;
            spinEdit_Dia_Fechamento.Properties.MaxValue = new decimal(new int[] { 31, 0, 0, 0 });
            spinEdit_Dia_Fechamento.Size = new System.Drawing.Size(102, 20);
            spinEdit_Dia_Fechamento.StyleController = layoutControl_Principal;
            spinEdit_Dia_Fechamento.TabIndex = 6;
            // 
            // spinEdit_Dia_Vencimento
            // 
            spinEdit_Dia_Vencimento.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Dia_Vencimento.Location = new System.Drawing.Point(313, 100);
            spinEdit_Dia_Vencimento.Name = "spinEdit_Dia_Vencimento";
            spinEdit_Dia_Vencimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit_Dia_Vencimento.Properties.IsFloatValue = false;
            spinEdit_Dia_Vencimento.Properties.MaxValue = new decimal(new int[] { 31, 0, 0, 0 });
            spinEdit_Dia_Vencimento.Size = new System.Drawing.Size(111, 20);
            spinEdit_Dia_Vencimento.StyleController = layoutControl_Principal;
            spinEdit_Dia_Vencimento.TabIndex = 7;
            // 
            // spinEdit_Melhor_Dia_Compra
            // 
            spinEdit_Melhor_Dia_Compra.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Melhor_Dia_Compra.Location = new System.Drawing.Point(539, 100);
            spinEdit_Melhor_Dia_Compra.Name = "spinEdit_Melhor_Dia_Compra";
            spinEdit_Melhor_Dia_Compra.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit_Melhor_Dia_Compra.Properties.IsFloatValue = false;
            spinEdit_Melhor_Dia_Compra.Properties.MaxValue = new decimal(new int[] { 31, 0, 0, 0 });
            spinEdit_Melhor_Dia_Compra.Size = new System.Drawing.Size(97, 20);
            spinEdit_Melhor_Dia_Compra.StyleController = layoutControl_Principal;
            spinEdit_Melhor_Dia_Compra.TabIndex = 8;
            // 
            // caltarixTextEditNumero_Limite
            // 
            caltarixTextEditNumero_Limite.Location = new System.Drawing.Point(110, 124);
            caltarixTextEditNumero_Limite.Margin = new System.Windows.Forms.Padding(2);
            caltarixTextEditNumero_Limite.Name = "caltarixTextEditNumero_Limite";
            caltarixTextEditNumero_Limite.Size = new System.Drawing.Size(208, 20);
            caltarixTextEditNumero_Limite.TabIndex = 9;
            caltarixTextEditNumero_Limite.Valor = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(110, 148);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(526, 140);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 10;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Conta, layoutControlItem_Final, layoutControlItem_Ativo, layoutControlItem_Funcionario, layoutControlItem_Bandeira, layoutControlItem_Validade, layoutControlItem_Dia_Fechamento, layoutControlItem_Dia_Vencimento, layoutControlItem_Melhor_Dia_Compra, layoutControlItem_Limite, emptySpaceItem1, layoutControlItem_Observacoes });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(640, 292);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Conta
            // 
            layoutControlItem_Conta.Control = caltarixFiltro_Conta;
            layoutControlItem_Conta.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            layoutControlItem_Conta.Size = new System.Drawing.Size(636, 24);
            layoutControlItem_Conta.Text = "Conta corrente:";
            layoutControlItem_Conta.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Final
            // 
            layoutControlItem_Final.Control = textEdit_Final;
            layoutControlItem_Final.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Final.Name = "layoutControlItem_Final";
            layoutControlItem_Final.Size = new System.Drawing.Size(318, 24);
            layoutControlItem_Final.Text = "Final do cartão:";
            layoutControlItem_Final.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Ativo
            // 
            layoutControlItem_Ativo.Control = toggleSwitch_Ativo;
            layoutControlItem_Ativo.Location = new System.Drawing.Point(318, 24);
            layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
            layoutControlItem_Ativo.Size = new System.Drawing.Size(318, 24);
            layoutControlItem_Ativo.TextVisible = false;
            // 
            // layoutControlItem_Funcionario
            // 
            layoutControlItem_Funcionario.Control = caltarixFiltro_Funcionario;
            layoutControlItem_Funcionario.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Funcionario.Name = "layoutControlItem_Funcionario";
            layoutControlItem_Funcionario.Size = new System.Drawing.Size(636, 24);
            layoutControlItem_Funcionario.Text = "Titular:";
            layoutControlItem_Funcionario.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Bandeira
            // 
            layoutControlItem_Bandeira.Control = comboBoxEdit_Bandeira;
            layoutControlItem_Bandeira.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Bandeira.Name = "layoutControlItem_Bandeira";
            layoutControlItem_Bandeira.Size = new System.Drawing.Size(439, 24);
            layoutControlItem_Bandeira.Text = "Bandeira:";
            layoutControlItem_Bandeira.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Validade
            // 
            layoutControlItem_Validade.Control = dateEdit_Validade;
            layoutControlItem_Validade.Location = new System.Drawing.Point(439, 72);
            layoutControlItem_Validade.Name = "layoutControlItem_Validade";
            layoutControlItem_Validade.Size = new System.Drawing.Size(197, 24);
            layoutControlItem_Validade.Text = "Validade:";
            layoutControlItem_Validade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Validade.TextSize = new System.Drawing.Size(44, 13);
            layoutControlItem_Validade.TextToControlDistance = 5;
            // 
            // layoutControlItem_Dia_Fechamento
            // 
            layoutControlItem_Dia_Fechamento.Control = spinEdit_Dia_Fechamento;
            layoutControlItem_Dia_Fechamento.Location = new System.Drawing.Point(0, 96);
            layoutControlItem_Dia_Fechamento.Name = "layoutControlItem_Dia_Fechamento";
            layoutControlItem_Dia_Fechamento.Size = new System.Drawing.Size(212, 24);
            layoutControlItem_Dia_Fechamento.Text = "Dia de fechamento:";
            layoutControlItem_Dia_Fechamento.TextSize = new System.Drawing.Size(94, 13);
            // 
            // layoutControlItem_Dia_Vencimento
            // 
            layoutControlItem_Dia_Vencimento.Control = spinEdit_Dia_Vencimento;
            layoutControlItem_Dia_Vencimento.Location = new System.Drawing.Point(212, 96);
            layoutControlItem_Dia_Vencimento.Name = "layoutControlItem_Dia_Vencimento";
            layoutControlItem_Dia_Vencimento.Size = new System.Drawing.Size(212, 24);
            layoutControlItem_Dia_Vencimento.Text = "Dia de vencimento:";
            layoutControlItem_Dia_Vencimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Dia_Vencimento.TextSize = new System.Drawing.Size(92, 13);
            layoutControlItem_Dia_Vencimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Melhor_Dia_Compra
            // 
            layoutControlItem_Melhor_Dia_Compra.Control = spinEdit_Melhor_Dia_Compra;
            layoutControlItem_Melhor_Dia_Compra.Location = new System.Drawing.Point(424, 96);
            layoutControlItem_Melhor_Dia_Compra.Name = "layoutControlItem_Melhor_Dia_Compra";
            layoutControlItem_Melhor_Dia_Compra.Size = new System.Drawing.Size(212, 24);
            layoutControlItem_Melhor_Dia_Compra.Text = "Melhor dia de compra:";
            layoutControlItem_Melhor_Dia_Compra.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Melhor_Dia_Compra.TextSize = new System.Drawing.Size(106, 13);
            layoutControlItem_Melhor_Dia_Compra.TextToControlDistance = 5;
            // 
            // layoutControlItem_Limite
            // 
            layoutControlItem_Limite.Control = caltarixTextEditNumero_Limite;
            layoutControlItem_Limite.Location = new System.Drawing.Point(0, 120);
            layoutControlItem_Limite.Name = "layoutControlItem_Limite";
            layoutControlItem_Limite.Size = new System.Drawing.Size(318, 24);
            layoutControlItem_Limite.Text = "Limite:";
            layoutControlItem_Limite.TextSize = new System.Drawing.Size(94, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(318, 120);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(318, 24);
            // 
            // layoutControlItem_Observacoes
            // 
            layoutControlItem_Observacoes.Control = memoEdit_Observacoes;
            layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 144);
            layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            layoutControlItem_Observacoes.Size = new System.Drawing.Size(636, 144);
            layoutControlItem_Observacoes.Text = "Observações:";
            layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(94, 13);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmCartao
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(640, 292);
            Controls.Add(layoutControl_Principal);
            Name = "frmCartao";
            Text = "Cartão";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Final.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_Ativo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Bandeira.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Validade.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Validade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Dia_Fechamento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Dia_Vencimento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Melhor_Dia_Compra.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Final).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Ativo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Funcionario).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bandeira).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Validade).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Dia_Fechamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Dia_Vencimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Melhor_Dia_Compra).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Limite).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).EndInit();
            ResumeLayout(false);
        }
    }
}
