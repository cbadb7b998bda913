namespace BriveVan.Cadastros.Vendas.Manutencao_Posicoes_Orcamento.Posicao_Orcamento
{
    partial class frmPosicao_Orcamento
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.colorPickEdit_Cor = new DevExpress.XtraEditors.ColorPickEdit();
            this.checkEdit_Aberto = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Parcial = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Fechado = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Revisado = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Final_Bloqueada = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Bloquear_Uso_Manual = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Inativa = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exige_Proxima_Acao = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Proxima_Acao_Dias = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_Exige_Observacao = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exige_Email = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exige_Telefone = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exige_Concorrente = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exige_Motivo_Perda = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exige_Autorizacao = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Grupo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Identificacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Cor = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Situacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Aberto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parcial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fechado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Revisado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Final_Bloqueada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bloquear_Uso_Manual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inativa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Exigencias = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Exige_Proxima_Acao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Proxima_Acao_Dias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exige_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exige_Email = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exige_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exige_Concorrente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exige_Motivo_Perda = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exige_Autorizacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Acesso = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Grupo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aberto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Parcial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fechado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Revisado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Final_Bloqueada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Bloquear_Uso_Manual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Proxima_Acao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Proxima_Acao_Dias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Telefone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Concorrente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Motivo_Perda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Autorizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Revisado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Final_Bloqueada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bloquear_Uso_Manual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Exigencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Proxima_Acao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Acao_Dias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Observacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Telefone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Concorrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Motivo_Perda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Autorizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Acesso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.colorPickEdit_Cor);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Aberto);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Parcial);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Fechado);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Revisado);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Final_Bloqueada);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Bloquear_Uso_Manual);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Inativa);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Proxima_Acao);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Proxima_Acao_Dias);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Observacao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Email);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Telefone);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Concorrente);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Motivo_Perda);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Autorizacao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Grupo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(927, 342, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(620, 578);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(55, 31);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.NullText = "(gerado ao gravar)";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(152, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 100;
            this.textEdit_Codigo.TabStop = false;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(55, 55);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(555, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 0;
            // 
            // colorPickEdit_Cor
            // 
            this.colorPickEdit_Cor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit_Cor.Location = new System.Drawing.Point(55, 79);
            this.colorPickEdit_Cor.Name = "colorPickEdit_Cor";
            this.colorPickEdit_Cor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEdit_Cor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit_Cor.Size = new System.Drawing.Size(152, 20);
            this.colorPickEdit_Cor.StyleController = this.layoutControl_Principal;
            this.colorPickEdit_Cor.TabIndex = 1;
            // 
            // checkEdit_Aberto
            // 
            this.checkEdit_Aberto.Location = new System.Drawing.Point(10, 136);
            this.checkEdit_Aberto.Name = "checkEdit_Aberto";
            this.checkEdit_Aberto.Properties.Caption = "Posição para orçamentos recém gerados (abertos)";
            this.checkEdit_Aberto.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Aberto.StyleController = this.layoutControl_Principal;
            this.checkEdit_Aberto.TabIndex = 2;
            // 
            // checkEdit_Parcial
            // 
            this.checkEdit_Parcial.Location = new System.Drawing.Point(10, 160);
            this.checkEdit_Parcial.Name = "checkEdit_Parcial";
            this.checkEdit_Parcial.Properties.Caption = "Posição para orçamentos parcialmente fechados";
            this.checkEdit_Parcial.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Parcial.StyleController = this.layoutControl_Principal;
            this.checkEdit_Parcial.TabIndex = 3;
            // 
            // checkEdit_Fechado
            // 
            this.checkEdit_Fechado.Location = new System.Drawing.Point(10, 184);
            this.checkEdit_Fechado.Name = "checkEdit_Fechado";
            this.checkEdit_Fechado.Properties.Caption = "Posição para orçamentos totalmente fechados";
            this.checkEdit_Fechado.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Fechado.StyleController = this.layoutControl_Principal;
            this.checkEdit_Fechado.TabIndex = 4;
            // 
            // checkEdit_Revisado
            // 
            this.checkEdit_Revisado.Location = new System.Drawing.Point(10, 208);
            this.checkEdit_Revisado.Name = "checkEdit_Revisado";
            this.checkEdit_Revisado.Properties.Caption = "Posição para orçamentos revisados (o orçamento de origem, quando a revisão é gerada)";
            this.checkEdit_Revisado.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Revisado.StyleController = this.layoutControl_Principal;
            this.checkEdit_Revisado.TabIndex = 5;
            // 
            // checkEdit_Final_Bloqueada
            // 
            this.checkEdit_Final_Bloqueada.Location = new System.Drawing.Point(10, 232);
            this.checkEdit_Final_Bloqueada.Name = "checkEdit_Final_Bloqueada";
            this.checkEdit_Final_Bloqueada.Properties.Caption = "Posição final: o orçamento nesta posição não muda mais de posição nem gera revisão";
            this.checkEdit_Final_Bloqueada.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Final_Bloqueada.StyleController = this.layoutControl_Principal;
            this.checkEdit_Final_Bloqueada.TabIndex = 6;
            // 
            // checkEdit_Bloquear_Uso_Manual
            // 
            this.checkEdit_Bloquear_Uso_Manual.Location = new System.Drawing.Point(10, 256);
            this.checkEdit_Bloquear_Uso_Manual.Name = "checkEdit_Bloquear_Uso_Manual";
            this.checkEdit_Bloquear_Uso_Manual.Properties.Caption = "Não oferecer na troca manual de posição (só o sistema usa esta posição)";
            this.checkEdit_Bloquear_Uso_Manual.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Bloquear_Uso_Manual.StyleController = this.layoutControl_Principal;
            this.checkEdit_Bloquear_Uso_Manual.TabIndex = 7;
            // 
            // checkEdit_Inativa
            // 
            this.checkEdit_Inativa.Location = new System.Drawing.Point(396, 31);
            this.checkEdit_Inativa.Name = "checkEdit_Inativa";
            this.checkEdit_Inativa.Properties.Caption = "Posição inativa (não é mais oferecida)";
            this.checkEdit_Inativa.Size = new System.Drawing.Size(214, 20);
            this.checkEdit_Inativa.StyleController = this.layoutControl_Principal;
            this.checkEdit_Inativa.TabIndex = 8;
            // 
            // checkEdit_Exige_Proxima_Acao
            // 
            this.checkEdit_Exige_Proxima_Acao.Location = new System.Drawing.Point(10, 313);
            this.checkEdit_Exige_Proxima_Acao.Name = "checkEdit_Exige_Proxima_Acao";
            this.checkEdit_Exige_Proxima_Acao.Properties.Caption = "Exige a data da próxima ação";
            this.checkEdit_Exige_Proxima_Acao.Size = new System.Drawing.Size(302, 20);
            this.checkEdit_Exige_Proxima_Acao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Proxima_Acao.TabIndex = 9;
            // 
            // spinEdit_Proxima_Acao_Dias
            // 
            this.spinEdit_Proxima_Acao_Dias.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Proxima_Acao_Dias.Location = new System.Drawing.Point(491, 313);
            this.spinEdit_Proxima_Acao_Dias.Name = "spinEdit_Proxima_Acao_Dias";
            this.spinEdit_Proxima_Acao_Dias.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Proxima_Acao_Dias.Properties.IsFloatValue = false;
            this.spinEdit_Proxima_Acao_Dias.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEdit_Proxima_Acao_Dias.Size = new System.Drawing.Size(119, 20);
            this.spinEdit_Proxima_Acao_Dias.StyleController = this.layoutControl_Principal;
            this.spinEdit_Proxima_Acao_Dias.TabIndex = 10;
            // 
            // checkEdit_Exige_Observacao
            // 
            this.checkEdit_Exige_Observacao.Location = new System.Drawing.Point(10, 337);
            this.checkEdit_Exige_Observacao.Name = "checkEdit_Exige_Observacao";
            this.checkEdit_Exige_Observacao.Properties.Caption = "Exige as observações";
            this.checkEdit_Exige_Observacao.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Exige_Observacao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Observacao.TabIndex = 11;
            // 
            // checkEdit_Exige_Email
            // 
            this.checkEdit_Exige_Email.Location = new System.Drawing.Point(10, 361);
            this.checkEdit_Exige_Email.Name = "checkEdit_Exige_Email";
            this.checkEdit_Exige_Email.Properties.Caption = "Exige o e-mail contatado";
            this.checkEdit_Exige_Email.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Exige_Email.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Email.TabIndex = 12;
            // 
            // checkEdit_Exige_Telefone
            // 
            this.checkEdit_Exige_Telefone.Location = new System.Drawing.Point(10, 385);
            this.checkEdit_Exige_Telefone.Name = "checkEdit_Exige_Telefone";
            this.checkEdit_Exige_Telefone.Properties.Caption = "Exige o telefone contatado";
            this.checkEdit_Exige_Telefone.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Exige_Telefone.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Telefone.TabIndex = 13;
            // 
            // checkEdit_Exige_Concorrente
            // 
            this.checkEdit_Exige_Concorrente.Location = new System.Drawing.Point(10, 409);
            this.checkEdit_Exige_Concorrente.Name = "checkEdit_Exige_Concorrente";
            this.checkEdit_Exige_Concorrente.Properties.Caption = "Exige o concorrente (orçamento perdido)";
            this.checkEdit_Exige_Concorrente.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Exige_Concorrente.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Concorrente.TabIndex = 14;
            // 
            // checkEdit_Exige_Motivo_Perda
            // 
            this.checkEdit_Exige_Motivo_Perda.Location = new System.Drawing.Point(10, 433);
            this.checkEdit_Exige_Motivo_Perda.Name = "checkEdit_Exige_Motivo_Perda";
            this.checkEdit_Exige_Motivo_Perda.Properties.Caption = "Exige o motivo da perda (orçamento perdido)";
            this.checkEdit_Exige_Motivo_Perda.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Exige_Motivo_Perda.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Motivo_Perda.TabIndex = 15;
            // 
            // checkEdit_Exige_Autorizacao
            // 
            this.checkEdit_Exige_Autorizacao.Location = new System.Drawing.Point(10, 457);
            this.checkEdit_Exige_Autorizacao.Name = "checkEdit_Exige_Autorizacao";
            this.checkEdit_Exige_Autorizacao.Properties.Caption = "Exige autorização para entrar ou sair desta posição";
            this.checkEdit_Exige_Autorizacao.Size = new System.Drawing.Size(600, 20);
            this.checkEdit_Exige_Autorizacao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Autorizacao.TabIndex = 16;
            // 
            // comboBoxEdit_Grupo
            // 
            this.comboBoxEdit_Grupo.Location = new System.Drawing.Point(188, 514);
            this.comboBoxEdit_Grupo.Name = "comboBoxEdit_Grupo";
            this.comboBoxEdit_Grupo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Grupo.Size = new System.Drawing.Size(422, 20);
            this.comboBoxEdit_Grupo.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Grupo.TabIndex = 17;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Identificacao,
            this.layoutControlGroup_Situacao,
            this.layoutControlGroup_Exigencias,
            this.layoutControlGroup_Acesso,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(620, 578);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Identificacao
            // 
            this.layoutControlGroup_Identificacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Codigo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Cor,
            this.emptySpaceItem_Cor,
            this.layoutControlItem_Inativa});
            this.layoutControlGroup_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Identificacao.Name = "layoutControlGroup_Identificacao";
            this.layoutControlGroup_Identificacao.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup_Identificacao.Size = new System.Drawing.Size(616, 105);
            this.layoutControlGroup_Identificacao.Text = "Identificação";
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(201, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Codigo.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Codigo
            // 
            this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(201, 0);
            this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
            this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(185, 24);
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Nome.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cor
            // 
            this.layoutControlItem_Cor.Control = this.colorPickEdit_Cor;
            this.layoutControlItem_Cor.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Cor.Name = "layoutControlItem_Cor";
            this.layoutControlItem_Cor.Size = new System.Drawing.Size(201, 24);
            this.layoutControlItem_Cor.Text = "Cor:";
            this.layoutControlItem_Cor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Cor.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Cor.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Cor
            // 
            this.emptySpaceItem_Cor.Location = new System.Drawing.Point(201, 48);
            this.emptySpaceItem_Cor.Name = "emptySpaceItem_Cor";
            this.emptySpaceItem_Cor.Size = new System.Drawing.Size(403, 24);
            // 
            // layoutControlGroup_Situacao
            // 
            this.layoutControlGroup_Situacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Aberto,
            this.layoutControlItem_Parcial,
            this.layoutControlItem_Fechado,
            this.layoutControlItem_Revisado,
            this.layoutControlItem_Final_Bloqueada,
            this.layoutControlItem_Bloquear_Uso_Manual});
            this.layoutControlGroup_Situacao.Location = new System.Drawing.Point(0, 105);
            this.layoutControlGroup_Situacao.Name = "layoutControlGroup_Situacao";
            this.layoutControlGroup_Situacao.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup_Situacao.Size = new System.Drawing.Size(616, 177);
            this.layoutControlGroup_Situacao.Text = "Situação";
            // 
            // layoutControlItem_Aberto
            // 
            this.layoutControlItem_Aberto.Control = this.checkEdit_Aberto;
            this.layoutControlItem_Aberto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Aberto.Name = "layoutControlItem_Aberto";
            this.layoutControlItem_Aberto.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Aberto.TextVisible = false;
            // 
            // layoutControlItem_Parcial
            // 
            this.layoutControlItem_Parcial.Control = this.checkEdit_Parcial;
            this.layoutControlItem_Parcial.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Parcial.Name = "layoutControlItem_Parcial";
            this.layoutControlItem_Parcial.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Parcial.TextVisible = false;
            // 
            // layoutControlItem_Fechado
            // 
            this.layoutControlItem_Fechado.Control = this.checkEdit_Fechado;
            this.layoutControlItem_Fechado.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Fechado.Name = "layoutControlItem_Fechado";
            this.layoutControlItem_Fechado.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Fechado.TextVisible = false;
            // 
            // layoutControlItem_Revisado
            // 
            this.layoutControlItem_Revisado.Control = this.checkEdit_Revisado;
            this.layoutControlItem_Revisado.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Revisado.Name = "layoutControlItem_Revisado";
            this.layoutControlItem_Revisado.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Revisado.TextVisible = false;
            // 
            // layoutControlItem_Final_Bloqueada
            // 
            this.layoutControlItem_Final_Bloqueada.Control = this.checkEdit_Final_Bloqueada;
            this.layoutControlItem_Final_Bloqueada.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Final_Bloqueada.Name = "layoutControlItem_Final_Bloqueada";
            this.layoutControlItem_Final_Bloqueada.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Final_Bloqueada.TextVisible = false;
            // 
            // layoutControlItem_Bloquear_Uso_Manual
            // 
            this.layoutControlItem_Bloquear_Uso_Manual.Control = this.checkEdit_Bloquear_Uso_Manual;
            this.layoutControlItem_Bloquear_Uso_Manual.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Bloquear_Uso_Manual.Name = "layoutControlItem_Bloquear_Uso_Manual";
            this.layoutControlItem_Bloquear_Uso_Manual.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Bloquear_Uso_Manual.TextVisible = false;
            // 
            // layoutControlItem_Inativa
            // 
            this.layoutControlItem_Inativa.Control = this.checkEdit_Inativa;
            this.layoutControlItem_Inativa.Location = new System.Drawing.Point(386, 0);
            this.layoutControlItem_Inativa.Name = "layoutControlItem_Inativa";
            this.layoutControlItem_Inativa.Size = new System.Drawing.Size(218, 24);
            this.layoutControlItem_Inativa.TextVisible = false;
            // 
            // layoutControlGroup_Exigencias
            // 
            this.layoutControlGroup_Exigencias.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Exige_Proxima_Acao,
            this.layoutControlItem_Proxima_Acao_Dias,
            this.layoutControlItem_Exige_Observacao,
            this.layoutControlItem_Exige_Email,
            this.layoutControlItem_Exige_Telefone,
            this.layoutControlItem_Exige_Concorrente,
            this.layoutControlItem_Exige_Motivo_Perda,
            this.layoutControlItem_Exige_Autorizacao});
            this.layoutControlGroup_Exigencias.Location = new System.Drawing.Point(0, 282);
            this.layoutControlGroup_Exigencias.Name = "layoutControlGroup_Exigencias";
            this.layoutControlGroup_Exigencias.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup_Exigencias.Size = new System.Drawing.Size(616, 201);
            this.layoutControlGroup_Exigencias.Text = "Exigências ao escolher a posição";
            // 
            // layoutControlItem_Exige_Proxima_Acao
            // 
            this.layoutControlItem_Exige_Proxima_Acao.Control = this.checkEdit_Exige_Proxima_Acao;
            this.layoutControlItem_Exige_Proxima_Acao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Exige_Proxima_Acao.Name = "layoutControlItem_Exige_Proxima_Acao";
            this.layoutControlItem_Exige_Proxima_Acao.Size = new System.Drawing.Size(306, 24);
            this.layoutControlItem_Exige_Proxima_Acao.TextVisible = false;
            // 
            // layoutControlItem_Proxima_Acao_Dias
            // 
            this.layoutControlItem_Proxima_Acao_Dias.Control = this.spinEdit_Proxima_Acao_Dias;
            this.layoutControlItem_Proxima_Acao_Dias.Location = new System.Drawing.Point(306, 0);
            this.layoutControlItem_Proxima_Acao_Dias.Name = "layoutControlItem_Proxima_Acao_Dias";
            this.layoutControlItem_Proxima_Acao_Dias.Size = new System.Drawing.Size(298, 24);
            this.layoutControlItem_Proxima_Acao_Dias.Text = "Dias até a próxima ação (0 = livre):";
            this.layoutControlItem_Proxima_Acao_Dias.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Proxima_Acao_Dias.TextSize = new System.Drawing.Size(170, 13);
            this.layoutControlItem_Proxima_Acao_Dias.TextToControlDistance = 5;
            // 
            // layoutControlItem_Exige_Observacao
            // 
            this.layoutControlItem_Exige_Observacao.Control = this.checkEdit_Exige_Observacao;
            this.layoutControlItem_Exige_Observacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Exige_Observacao.Name = "layoutControlItem_Exige_Observacao";
            this.layoutControlItem_Exige_Observacao.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Exige_Observacao.TextVisible = false;
            // 
            // layoutControlItem_Exige_Email
            // 
            this.layoutControlItem_Exige_Email.Control = this.checkEdit_Exige_Email;
            this.layoutControlItem_Exige_Email.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Exige_Email.Name = "layoutControlItem_Exige_Email";
            this.layoutControlItem_Exige_Email.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Exige_Email.TextVisible = false;
            // 
            // layoutControlItem_Exige_Telefone
            // 
            this.layoutControlItem_Exige_Telefone.Control = this.checkEdit_Exige_Telefone;
            this.layoutControlItem_Exige_Telefone.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Exige_Telefone.Name = "layoutControlItem_Exige_Telefone";
            this.layoutControlItem_Exige_Telefone.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Exige_Telefone.TextVisible = false;
            // 
            // layoutControlItem_Exige_Concorrente
            // 
            this.layoutControlItem_Exige_Concorrente.Control = this.checkEdit_Exige_Concorrente;
            this.layoutControlItem_Exige_Concorrente.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Exige_Concorrente.Name = "layoutControlItem_Exige_Concorrente";
            this.layoutControlItem_Exige_Concorrente.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Exige_Concorrente.TextVisible = false;
            // 
            // layoutControlItem_Exige_Motivo_Perda
            // 
            this.layoutControlItem_Exige_Motivo_Perda.Control = this.checkEdit_Exige_Motivo_Perda;
            this.layoutControlItem_Exige_Motivo_Perda.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Exige_Motivo_Perda.Name = "layoutControlItem_Exige_Motivo_Perda";
            this.layoutControlItem_Exige_Motivo_Perda.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Exige_Motivo_Perda.TextVisible = false;
            // 
            // layoutControlItem_Exige_Autorizacao
            // 
            this.layoutControlItem_Exige_Autorizacao.Control = this.checkEdit_Exige_Autorizacao;
            this.layoutControlItem_Exige_Autorizacao.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_Exige_Autorizacao.Name = "layoutControlItem_Exige_Autorizacao";
            this.layoutControlItem_Exige_Autorizacao.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Exige_Autorizacao.TextVisible = false;
            // 
            // layoutControlGroup_Acesso
            // 
            this.layoutControlGroup_Acesso.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Grupo});
            this.layoutControlGroup_Acesso.Location = new System.Drawing.Point(0, 483);
            this.layoutControlGroup_Acesso.Name = "layoutControlGroup_Acesso";
            this.layoutControlGroup_Acesso.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup_Acesso.Size = new System.Drawing.Size(616, 57);
            this.layoutControlGroup_Acesso.Text = "Acesso";
            // 
            // layoutControlItem_Grupo
            // 
            this.layoutControlItem_Grupo.Control = this.comboBoxEdit_Grupo;
            this.layoutControlItem_Grupo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Grupo.Name = "layoutControlItem_Grupo";
            this.layoutControlItem_Grupo.Size = new System.Drawing.Size(604, 24);
            this.layoutControlItem_Grupo.Text = "Usuários que podem usar a posição:";
            this.layoutControlItem_Grupo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Grupo.TextSize = new System.Drawing.Size(173, 13);
            this.layoutControlItem_Grupo.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 540);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(616, 34);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmPosicao_Orcamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 578);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmPosicao_Orcamento";
            this.Text = "Posição de Orçamento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aberto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Parcial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fechado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Revisado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Final_Bloqueada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Bloquear_Uso_Manual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Proxima_Acao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Proxima_Acao_Dias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Telefone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Concorrente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Motivo_Perda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Autorizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Revisado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Final_Bloqueada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bloquear_Uso_Manual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Exigencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Proxima_Acao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Acao_Dias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Observacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Telefone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Concorrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Motivo_Perda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Autorizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Acesso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_Cor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aberto;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Parcial;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Fechado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Revisado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Final_Bloqueada;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Bloquear_Uso_Manual;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativa;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Proxima_Acao;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Proxima_Acao_Dias;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Observacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Email;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Telefone;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Concorrente;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Motivo_Perda;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Autorizacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Grupo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Identificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Cor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aberto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fechado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Revisado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Final_Bloqueada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bloquear_Uso_Manual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativa;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Exigencias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Proxima_Acao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Proxima_Acao_Dias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Telefone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Concorrente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Motivo_Perda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Autorizacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Acesso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grupo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
