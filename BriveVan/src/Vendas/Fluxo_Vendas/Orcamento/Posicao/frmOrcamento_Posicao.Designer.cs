namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento.Posicao
{
    partial class frmOrcamento_Posicao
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Orcamento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Posicao_Atual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Aprovacao = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacao_Aprovacao = new DevExpress.XtraEditors.MemoEdit();
            this.comboBoxEdit_Posicao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Proxima_Acao = new DevExpress.XtraEditors.DateEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Concorrente = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Novo_Concorrente = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Incluir_Concorrente = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Motivo_Perda = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Orcamento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Orcamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Posicao_Atual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aprovacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Aprovacao = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Observacao_Aprovacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Posicao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Posicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Proxima_Acao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Proxima_Acao = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Email = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Perda = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Concorrente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Novo_Concorrente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Incluir_Concorrente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Motivo_Perda = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Orcamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Posicao_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aprovacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao_Aprovacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Posicao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Proxima_Acao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Proxima_Acao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Concorrente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Novo_Concorrente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Motivo_Perda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Orcamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orcamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aprovacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Aprovacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao_Aprovacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Posicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Acao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Proxima_Acao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Perda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Concorrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Novo_Concorrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir_Concorrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo_Perda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Orcamento);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Posicao_Atual);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Aprovacao);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacao_Aprovacao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Posicao);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Proxima_Acao);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Telefone);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Concorrente);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Novo_Concorrente);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Incluir_Concorrente);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Motivo_Perda);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(927, 342, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(620, 470);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Orcamento
            // 
            this.textEdit_Orcamento.Location = new System.Drawing.Point(90, 31);
            this.textEdit_Orcamento.Name = "textEdit_Orcamento";
            this.textEdit_Orcamento.Properties.ReadOnly = true;
            this.textEdit_Orcamento.Size = new System.Drawing.Size(211, 20);
            this.textEdit_Orcamento.StyleController = this.layoutControl_Principal;
            this.textEdit_Orcamento.TabIndex = 100;
            this.textEdit_Orcamento.TabStop = false;
            // 
            // textEdit_Posicao_Atual
            // 
            this.textEdit_Posicao_Atual.Location = new System.Drawing.Point(390, 31);
            this.textEdit_Posicao_Atual.Name = "textEdit_Posicao_Atual";
            this.textEdit_Posicao_Atual.Properties.ReadOnly = true;
            this.textEdit_Posicao_Atual.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Posicao_Atual.StyleController = this.layoutControl_Principal;
            this.textEdit_Posicao_Atual.TabIndex = 101;
            this.textEdit_Posicao_Atual.TabStop = false;
            // 
            // textEdit_Aprovacao
            // 
            this.textEdit_Aprovacao.Location = new System.Drawing.Point(90, 55);
            this.textEdit_Aprovacao.Name = "textEdit_Aprovacao";
            this.textEdit_Aprovacao.Properties.ReadOnly = true;
            this.textEdit_Aprovacao.Size = new System.Drawing.Size(211, 20);
            this.textEdit_Aprovacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Aprovacao.TabIndex = 102;
            this.textEdit_Aprovacao.TabStop = false;
            // 
            // memoEdit_Observacao_Aprovacao
            // 
            this.memoEdit_Observacao_Aprovacao.Location = new System.Drawing.Point(90, 79);
            this.memoEdit_Observacao_Aprovacao.Name = "memoEdit_Observacao_Aprovacao";
            this.memoEdit_Observacao_Aprovacao.Properties.ReadOnly = true;
            this.memoEdit_Observacao_Aprovacao.Size = new System.Drawing.Size(520, 40);
            this.memoEdit_Observacao_Aprovacao.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacao_Aprovacao.TabIndex = 103;
            this.memoEdit_Observacao_Aprovacao.TabStop = false;
            // 
            // comboBoxEdit_Posicao
            // 
            this.comboBoxEdit_Posicao.Location = new System.Drawing.Point(90, 157);
            this.comboBoxEdit_Posicao.Name = "comboBoxEdit_Posicao";
            this.comboBoxEdit_Posicao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Posicao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Posicao.Size = new System.Drawing.Size(520, 20);
            this.comboBoxEdit_Posicao.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Posicao.TabIndex = 0;
            // 
            // dateEdit_Proxima_Acao
            // 
            this.dateEdit_Proxima_Acao.EditValue = null;
            this.dateEdit_Proxima_Acao.Location = new System.Drawing.Point(90, 181);
            this.dateEdit_Proxima_Acao.Name = "dateEdit_Proxima_Acao";
            this.dateEdit_Proxima_Acao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Proxima_Acao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Proxima_Acao.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_Proxima_Acao.StyleController = this.layoutControl_Principal;
            this.dateEdit_Proxima_Acao.TabIndex = 1;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(90, 205);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(520, 80);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 2;
            // 
            // textEdit_Email
            // 
            this.textEdit_Email.Location = new System.Drawing.Point(90, 289);
            this.textEdit_Email.Name = "textEdit_Email";
            this.textEdit_Email.Properties.MaxLength = 60;
            this.textEdit_Email.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Email.StyleController = this.layoutControl_Principal;
            this.textEdit_Email.TabIndex = 3;
            // 
            // textEdit_Telefone
            // 
            this.textEdit_Telefone.Location = new System.Drawing.Point(399, 289);
            this.textEdit_Telefone.Name = "textEdit_Telefone";
            this.textEdit_Telefone.Properties.MaxLength = 60;
            this.textEdit_Telefone.Size = new System.Drawing.Size(211, 20);
            this.textEdit_Telefone.StyleController = this.layoutControl_Principal;
            this.textEdit_Telefone.TabIndex = 4;
            // 
            // comboBoxEdit_Concorrente
            // 
            this.comboBoxEdit_Concorrente.Location = new System.Drawing.Point(90, 347);
            this.comboBoxEdit_Concorrente.Name = "comboBoxEdit_Concorrente";
            this.comboBoxEdit_Concorrente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Concorrente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Concorrente.Size = new System.Drawing.Size(520, 20);
            this.comboBoxEdit_Concorrente.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Concorrente.TabIndex = 5;
            // 
            // textEdit_Novo_Concorrente
            // 
            this.textEdit_Novo_Concorrente.Location = new System.Drawing.Point(90, 371);
            this.textEdit_Novo_Concorrente.Name = "textEdit_Novo_Concorrente";
            this.textEdit_Novo_Concorrente.Properties.MaxLength = 120;
            this.textEdit_Novo_Concorrente.Properties.NullValuePrompt = "Nome de um concorrente que ainda não está na lista";
            this.textEdit_Novo_Concorrente.Size = new System.Drawing.Size(390, 20);
            this.textEdit_Novo_Concorrente.StyleController = this.layoutControl_Principal;
            this.textEdit_Novo_Concorrente.TabIndex = 6;
            // 
            // simpleButton_Incluir_Concorrente
            // 
            this.simpleButton_Incluir_Concorrente.Location = new System.Drawing.Point(484, 371);
            this.simpleButton_Incluir_Concorrente.Name = "simpleButton_Incluir_Concorrente";
            this.simpleButton_Incluir_Concorrente.Size = new System.Drawing.Size(126, 22);
            this.simpleButton_Incluir_Concorrente.StyleController = this.layoutControl_Principal;
            this.simpleButton_Incluir_Concorrente.TabIndex = 7;
            this.simpleButton_Incluir_Concorrente.Text = "Incluir Concorrente";
            // 
            // comboBoxEdit_Motivo_Perda
            // 
            this.comboBoxEdit_Motivo_Perda.Location = new System.Drawing.Point(90, 397);
            this.comboBoxEdit_Motivo_Perda.Name = "comboBoxEdit_Motivo_Perda";
            this.comboBoxEdit_Motivo_Perda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Motivo_Perda.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Motivo_Perda.Size = new System.Drawing.Size(520, 20);
            this.comboBoxEdit_Motivo_Perda.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Motivo_Perda.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Orcamento,
            this.layoutControlGroup_Posicao,
            this.layoutControlGroup_Perda,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(620, 470);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Orcamento
            // 
            this.layoutControlGroup_Orcamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Orcamento,
            this.layoutControlItem_Posicao_Atual,
            this.layoutControlItem_Aprovacao,
            this.emptySpaceItem_Aprovacao,
            this.layoutControlItem_Observacao_Aprovacao});
            this.layoutControlGroup_Orcamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Orcamento.Name = "layoutControlGroup_Orcamento";
            this.layoutControlGroup_Orcamento.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup_Orcamento.Size = new System.Drawing.Size(616, 126);
            this.layoutControlGroup_Orcamento.Text = "Orçamento";
            // 
            // layoutControlItem_Orcamento
            // 
            this.layoutControlItem_Orcamento.Control = this.textEdit_Orcamento;
            this.layoutControlItem_Orcamento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Orcamento.Name = "layoutControlItem_Orcamento";
            this.layoutControlItem_Orcamento.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_Orcamento.Text = "Número:";
            this.layoutControlItem_Orcamento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Orcamento.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Orcamento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Posicao_Atual
            // 
            this.layoutControlItem_Posicao_Atual.Control = this.textEdit_Posicao_Atual;
            this.layoutControlItem_Posicao_Atual.Location = new System.Drawing.Point(295, 0);
            this.layoutControlItem_Posicao_Atual.Name = "layoutControlItem_Posicao_Atual";
            this.layoutControlItem_Posicao_Atual.Size = new System.Drawing.Size(309, 24);
            this.layoutControlItem_Posicao_Atual.Text = "Posição atual:";
            this.layoutControlItem_Posicao_Atual.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Posicao_Atual.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Posicao_Atual.TextToControlDistance = 5;
            // 
            // layoutControlItem_Aprovacao
            // 
            this.layoutControlItem_Aprovacao.Control = this.textEdit_Aprovacao;
            this.layoutControlItem_Aprovacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Aprovacao.Name = "layoutControlItem_Aprovacao";
            this.layoutControlItem_Aprovacao.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_Aprovacao.Text = "Aprovação:";
            this.layoutControlItem_Aprovacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Aprovacao.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Aprovacao.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Aprovacao
            // 
            this.emptySpaceItem_Aprovacao.Location = new System.Drawing.Point(295, 24);
            this.emptySpaceItem_Aprovacao.Name = "emptySpaceItem_Aprovacao";
            this.emptySpaceItem_Aprovacao.Size = new System.Drawing.Size(309, 24);
            // 
            // layoutControlItem_Observacao_Aprovacao
            // 
            this.layoutControlItem_Observacao_Aprovacao.Control = this.memoEdit_Observacao_Aprovacao;
            this.layoutControlItem_Observacao_Aprovacao.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Observacao_Aprovacao.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem_Observacao_Aprovacao.MinSize = new System.Drawing.Size(94, 44);
            this.layoutControlItem_Observacao_Aprovacao.Name = "layoutControlItem_Observacao_Aprovacao";
            this.layoutControlItem_Observacao_Aprovacao.Size = new System.Drawing.Size(604, 44);
            this.layoutControlItem_Observacao_Aprovacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacao_Aprovacao.Text = "Obs. aprovação:";
            this.layoutControlItem_Observacao_Aprovacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Observacao_Aprovacao.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Observacao_Aprovacao.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Posicao
            // 
            this.layoutControlGroup_Posicao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Posicao,
            this.layoutControlItem_Proxima_Acao,
            this.emptySpaceItem_Proxima_Acao,
            this.layoutControlItem_Observacoes,
            this.layoutControlItem_Email,
            this.layoutControlItem_Telefone});
            this.layoutControlGroup_Posicao.Location = new System.Drawing.Point(0, 126);
            this.layoutControlGroup_Posicao.Name = "layoutControlGroup_Posicao";
            this.layoutControlGroup_Posicao.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup_Posicao.Size = new System.Drawing.Size(616, 190);
            this.layoutControlGroup_Posicao.Text = "Nova posição";
            // 
            // layoutControlItem_Posicao
            // 
            this.layoutControlItem_Posicao.Control = this.comboBoxEdit_Posicao;
            this.layoutControlItem_Posicao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Posicao.Name = "layoutControlItem_Posicao";
            this.layoutControlItem_Posicao.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Posicao.Text = "Posição:";
            this.layoutControlItem_Posicao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Posicao.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Posicao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Proxima_Acao
            // 
            this.layoutControlItem_Proxima_Acao.Control = this.dateEdit_Proxima_Acao;
            this.layoutControlItem_Proxima_Acao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Proxima_Acao.Name = "layoutControlItem_Proxima_Acao";
            this.layoutControlItem_Proxima_Acao.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem_Proxima_Acao.Text = "Próxima ação:";
            this.layoutControlItem_Proxima_Acao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Proxima_Acao.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Proxima_Acao.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Proxima_Acao
            // 
            this.emptySpaceItem_Proxima_Acao.Location = new System.Drawing.Point(204, 24);
            this.emptySpaceItem_Proxima_Acao.Name = "emptySpaceItem_Proxima_Acao";
            this.emptySpaceItem_Proxima_Acao.Size = new System.Drawing.Size(400, 24);
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Observacoes.MinSize = new System.Drawing.Size(94, 84);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(604, 84);
            this.layoutControlItem_Observacoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Observacoes.TextToControlDistance = 5;
            // 
            // layoutControlItem_Email
            // 
            this.layoutControlItem_Email.Control = this.textEdit_Email;
            this.layoutControlItem_Email.Location = new System.Drawing.Point(0, 132);
            this.layoutControlItem_Email.Name = "layoutControlItem_Email";
            this.layoutControlItem_Email.Size = new System.Drawing.Size(304, 24);
            this.layoutControlItem_Email.Text = "E-mail:";
            this.layoutControlItem_Email.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Email.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Email.TextToControlDistance = 5;
            // 
            // layoutControlItem_Telefone
            // 
            this.layoutControlItem_Telefone.Control = this.textEdit_Telefone;
            this.layoutControlItem_Telefone.Location = new System.Drawing.Point(304, 132);
            this.layoutControlItem_Telefone.Name = "layoutControlItem_Telefone";
            this.layoutControlItem_Telefone.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Telefone.Text = "Telefone:";
            this.layoutControlItem_Telefone.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Telefone.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Telefone.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Perda
            // 
            this.layoutControlGroup_Perda.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Concorrente,
            this.layoutControlItem_Novo_Concorrente,
            this.layoutControlItem_Incluir_Concorrente,
            this.layoutControlItem_Motivo_Perda});
            this.layoutControlGroup_Perda.Location = new System.Drawing.Point(0, 316);
            this.layoutControlGroup_Perda.Name = "layoutControlGroup_Perda";
            this.layoutControlGroup_Perda.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup_Perda.Size = new System.Drawing.Size(616, 110);
            this.layoutControlGroup_Perda.Text = "Perda do orçamento";
            // 
            // layoutControlItem_Concorrente
            // 
            this.layoutControlItem_Concorrente.Control = this.comboBoxEdit_Concorrente;
            this.layoutControlItem_Concorrente.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Concorrente.Name = "layoutControlItem_Concorrente";
            this.layoutControlItem_Concorrente.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Concorrente.Text = "Concorrente:";
            this.layoutControlItem_Concorrente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Concorrente.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Concorrente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Novo_Concorrente
            // 
            this.layoutControlItem_Novo_Concorrente.Control = this.textEdit_Novo_Concorrente;
            this.layoutControlItem_Novo_Concorrente.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Novo_Concorrente.Name = "layoutControlItem_Novo_Concorrente";
            this.layoutControlItem_Novo_Concorrente.Size = new System.Drawing.Size(474, 26);
            this.layoutControlItem_Novo_Concorrente.Text = "Novo:";
            this.layoutControlItem_Novo_Concorrente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Novo_Concorrente.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Novo_Concorrente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Incluir_Concorrente
            // 
            this.layoutControlItem_Incluir_Concorrente.Control = this.simpleButton_Incluir_Concorrente;
            this.layoutControlItem_Incluir_Concorrente.Location = new System.Drawing.Point(474, 24);
            this.layoutControlItem_Incluir_Concorrente.Name = "layoutControlItem_Incluir_Concorrente";
            this.layoutControlItem_Incluir_Concorrente.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Incluir_Concorrente.TextVisible = false;
            // 
            // layoutControlItem_Motivo_Perda
            // 
            this.layoutControlItem_Motivo_Perda.Control = this.comboBoxEdit_Motivo_Perda;
            this.layoutControlItem_Motivo_Perda.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Motivo_Perda.Name = "layoutControlItem_Motivo_Perda";
            this.layoutControlItem_Motivo_Perda.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Motivo_Perda.Text = "Motivo:";
            this.layoutControlItem_Motivo_Perda.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Motivo_Perda.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem_Motivo_Perda.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 426);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(616, 40);
            // 
            // frmOrcamento_Posicao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 470);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmOrcamento_Posicao";
            this.Text = "Posição do Orçamento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Orcamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Posicao_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aprovacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao_Aprovacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Posicao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Proxima_Acao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Proxima_Acao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Concorrente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Novo_Concorrente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Motivo_Perda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Orcamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Orcamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aprovacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Aprovacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao_Aprovacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Posicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Acao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Proxima_Acao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Perda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Concorrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Novo_Concorrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir_Concorrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo_Perda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Orcamento;
        private DevExpress.XtraEditors.TextEdit textEdit_Posicao_Atual;
        private DevExpress.XtraEditors.TextEdit textEdit_Aprovacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao_Aprovacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Posicao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Proxima_Acao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Concorrente;
        private DevExpress.XtraEditors.TextEdit textEdit_Novo_Concorrente;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Incluir_Concorrente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Motivo_Perda;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Orcamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Orcamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posicao_Atual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aprovacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Aprovacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao_Aprovacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Posicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Proxima_Acao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Proxima_Acao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Telefone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Perda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Concorrente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Novo_Concorrente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Incluir_Concorrente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motivo_Perda;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
    }
}
