namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    partial class uscRepetir_Titulo_Opcoes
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
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Intervalo = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Unidade = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Vencimento = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Dia_Fixo = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Dia_Util = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Emissao = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.dateEdit_Emissao_Fixa = new DevExpress.XtraEditors.DateEdit();
            this.imageComboBoxEdit_Parcela = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Legendas = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Repeticao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Textos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Intervalo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Unidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Dia_Fixo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Dia_Util = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao_Fixa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parcela = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Legendas = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Legendas = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Textos = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Intervalo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Unidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dia_Fixo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Dia_Util.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao_Fixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao_Fixa.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Parcela.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Repeticao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Textos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Intervalo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Fixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Util)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Fixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Legendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Textos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.textEdit_Intervalo);
            this.layoutControl1.Controls.Add(this.imageComboBoxEdit_Unidade);
            this.layoutControl1.Controls.Add(this.imageComboBoxEdit_Vencimento);
            this.layoutControl1.Controls.Add(this.textEdit_Dia_Fixo);
            this.layoutControl1.Controls.Add(this.imageComboBoxEdit_Dia_Util);
            this.layoutControl1.Controls.Add(this.imageComboBoxEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Emissao_Fixa);
            this.layoutControl1.Controls.Add(this.imageComboBoxEdit_Parcela);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao);
            this.layoutControl1.Controls.Add(this.simpleButton_Legendas);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(860, 190);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(107, 33);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(307, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 0;
            // 
            // textEdit_Intervalo
            // 
            this.textEdit_Intervalo.Location = new System.Drawing.Point(107, 57);
            this.textEdit_Intervalo.Name = "textEdit_Intervalo";
            this.textEdit_Intervalo.Size = new System.Drawing.Size(151, 20);
            this.textEdit_Intervalo.StyleController = this.layoutControl1;
            this.textEdit_Intervalo.TabIndex = 1;
            // 
            // imageComboBoxEdit_Unidade
            // 
            this.imageComboBoxEdit_Unidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Unidade.Location = new System.Drawing.Point(262, 57);
            this.imageComboBoxEdit_Unidade.Name = "imageComboBoxEdit_Unidade";
            this.imageComboBoxEdit_Unidade.Size = new System.Drawing.Size(152, 20);
            this.imageComboBoxEdit_Unidade.StyleController = this.layoutControl1;
            this.imageComboBoxEdit_Unidade.TabIndex = 2;
            // 
            // imageComboBoxEdit_Vencimento
            // 
            this.imageComboBoxEdit_Vencimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Vencimento.Location = new System.Drawing.Point(107, 81);
            this.imageComboBoxEdit_Vencimento.Name = "imageComboBoxEdit_Vencimento";
            this.imageComboBoxEdit_Vencimento.Size = new System.Drawing.Size(201, 20);
            this.imageComboBoxEdit_Vencimento.StyleController = this.layoutControl1;
            this.imageComboBoxEdit_Vencimento.TabIndex = 3;
            // 
            // textEdit_Dia_Fixo
            // 
            this.textEdit_Dia_Fixo.Location = new System.Drawing.Point(339, 81);
            this.textEdit_Dia_Fixo.Name = "textEdit_Dia_Fixo";
            this.textEdit_Dia_Fixo.Size = new System.Drawing.Size(75, 20);
            this.textEdit_Dia_Fixo.StyleController = this.layoutControl1;
            this.textEdit_Dia_Fixo.TabIndex = 4;
            // 
            // imageComboBoxEdit_Dia_Util
            // 
            this.imageComboBoxEdit_Dia_Util.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Dia_Util.Location = new System.Drawing.Point(107, 105);
            this.imageComboBoxEdit_Dia_Util.Name = "imageComboBoxEdit_Dia_Util";
            this.imageComboBoxEdit_Dia_Util.Size = new System.Drawing.Size(307, 20);
            this.imageComboBoxEdit_Dia_Util.StyleController = this.layoutControl1;
            this.imageComboBoxEdit_Dia_Util.TabIndex = 5;
            // 
            // imageComboBoxEdit_Emissao
            // 
            this.imageComboBoxEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Emissao.Location = new System.Drawing.Point(107, 129);
            this.imageComboBoxEdit_Emissao.Name = "imageComboBoxEdit_Emissao";
            this.imageComboBoxEdit_Emissao.Size = new System.Drawing.Size(177, 20);
            this.imageComboBoxEdit_Emissao.StyleController = this.layoutControl1;
            this.imageComboBoxEdit_Emissao.TabIndex = 6;
            // 
            // dateEdit_Emissao_Fixa
            // 
            this.dateEdit_Emissao_Fixa.EditValue = null;
            this.dateEdit_Emissao_Fixa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao_Fixa.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao_Fixa.Location = new System.Drawing.Point(288, 129);
            this.dateEdit_Emissao_Fixa.Name = "dateEdit_Emissao_Fixa";
            this.dateEdit_Emissao_Fixa.Size = new System.Drawing.Size(126, 20);
            this.dateEdit_Emissao_Fixa.StyleController = this.layoutControl1;
            this.dateEdit_Emissao_Fixa.TabIndex = 7;
            // 
            // imageComboBoxEdit_Parcela
            // 
            this.imageComboBoxEdit_Parcela.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Parcela.Location = new System.Drawing.Point(107, 153);
            this.imageComboBoxEdit_Parcela.Name = "imageComboBoxEdit_Parcela";
            this.imageComboBoxEdit_Parcela.Size = new System.Drawing.Size(307, 20);
            this.imageComboBoxEdit_Parcela.StyleController = this.layoutControl1;
            this.imageComboBoxEdit_Parcela.TabIndex = 8;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(507, 33);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 60;
            this.textEdit_Documento.Size = new System.Drawing.Size(337, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 9;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(507, 57);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 200;
            this.textEdit_Descricao.Size = new System.Drawing.Size(337, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Descricao.TabIndex = 10;
            // 
            // simpleButton_Legendas
            // 
            this.simpleButton_Legendas.Location = new System.Drawing.Point(738, 81);
            this.simpleButton_Legendas.Name = "simpleButton_Legendas";
            this.simpleButton_Legendas.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Legendas.StyleController = this.layoutControl1;
            this.simpleButton_Legendas.TabIndex = 11;
            this.simpleButton_Legendas.Text = "Legendas";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Repeticao,
            this.layoutControlGroup_Textos});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(860, 190);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Repeticao
            // 
            this.layoutControlGroup_Repeticao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Intervalo,
            this.layoutControlItem_Unidade,
            this.layoutControlItem_Vencimento,
            this.layoutControlItem_Dia_Fixo,
            this.layoutControlItem_Dia_Util,
            this.layoutControlItem_Emissao,
            this.layoutControlItem_Emissao_Fixa,
            this.layoutControlItem_Parcela});
            this.layoutControlGroup_Repeticao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Repeticao.Name = "layoutControlGroup_Repeticao";
            this.layoutControlGroup_Repeticao.Size = new System.Drawing.Size(430, 190);
            this.layoutControlGroup_Repeticao.Text = "Repetição";
            // 
            // layoutControlGroup_Textos
            // 
            this.layoutControlGroup_Textos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Documento,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Legendas,
            this.emptySpaceItem_Legendas,
            this.emptySpaceItem_Textos});
            this.layoutControlGroup_Textos.Location = new System.Drawing.Point(430, 0);
            this.layoutControlGroup_Textos.Name = "layoutControlGroup_Textos";
            this.layoutControlGroup_Textos.Size = new System.Drawing.Size(430, 190);
            this.layoutControlGroup_Textos.Text = "Textos";
            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItem_Quantidade.Text = "Títulos a gerar:";
            this.layoutControlItem_Quantidade.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem_Intervalo
            // 
            this.layoutControlItem_Intervalo.Control = this.textEdit_Intervalo;
            this.layoutControlItem_Intervalo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Intervalo.Name = "layoutControlItem_Intervalo";
            this.layoutControlItem_Intervalo.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem_Intervalo.Text = "A cada:";
            this.layoutControlItem_Intervalo.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem_Unidade
            // 
            this.layoutControlItem_Unidade.Control = this.imageComboBoxEdit_Unidade;
            this.layoutControlItem_Unidade.Location = new System.Drawing.Point(250, 24);
            this.layoutControlItem_Unidade.Name = "layoutControlItem_Unidade";
            this.layoutControlItem_Unidade.Size = new System.Drawing.Size(156, 24);
            this.layoutControlItem_Unidade.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Unidade.TextVisible = false;
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.imageComboBoxEdit_Vencimento;
            this.layoutControlItem_Vencimento.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem_Vencimento.Text = "Vencimento:";
            this.layoutControlItem_Vencimento.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem_Dia_Fixo
            // 
            this.layoutControlItem_Dia_Fixo.Control = this.textEdit_Dia_Fixo;
            this.layoutControlItem_Dia_Fixo.Location = new System.Drawing.Point(300, 48);
            this.layoutControlItem_Dia_Fixo.Name = "layoutControlItem_Dia_Fixo";
            this.layoutControlItem_Dia_Fixo.Size = new System.Drawing.Size(106, 24);
            this.layoutControlItem_Dia_Fixo.Text = "Dia:";
            this.layoutControlItem_Dia_Fixo.TextSize = new System.Drawing.Size(22, 13);
            // 
            // layoutControlItem_Dia_Util
            // 
            this.layoutControlItem_Dia_Util.Control = this.imageComboBoxEdit_Dia_Util;
            this.layoutControlItem_Dia_Util.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Dia_Util.Name = "layoutControlItem_Dia_Util";
            this.layoutControlItem_Dia_Util.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItem_Dia_Util.Text = "Dia não útil:";
            this.layoutControlItem_Dia_Util.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem_Emissao
            // 
            this.layoutControlItem_Emissao.Control = this.imageComboBoxEdit_Emissao;
            this.layoutControlItem_Emissao.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            this.layoutControlItem_Emissao.Size = new System.Drawing.Size(276, 24);
            this.layoutControlItem_Emissao.Text = "Emissão:";
            this.layoutControlItem_Emissao.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem_Emissao_Fixa
            // 
            this.layoutControlItem_Emissao_Fixa.Control = this.dateEdit_Emissao_Fixa;
            this.layoutControlItem_Emissao_Fixa.Location = new System.Drawing.Point(276, 96);
            this.layoutControlItem_Emissao_Fixa.Name = "layoutControlItem_Emissao_Fixa";
            this.layoutControlItem_Emissao_Fixa.Size = new System.Drawing.Size(130, 24);
            this.layoutControlItem_Emissao_Fixa.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Emissao_Fixa.TextVisible = false;
            // 
            // layoutControlItem_Parcela
            // 
            this.layoutControlItem_Parcela.Control = this.imageComboBoxEdit_Parcela;
            this.layoutControlItem_Parcela.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Parcela.Name = "layoutControlItem_Parcela";
            this.layoutControlItem_Parcela.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItem_Parcela.Text = "Parcela:";
            this.layoutControlItem_Parcela.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem_Descricao
            // 
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItem_Descricao.Text = "Descrição:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem_Legendas
            // 
            this.layoutControlItem_Legendas.Control = this.simpleButton_Legendas;
            this.layoutControlItem_Legendas.Location = new System.Drawing.Point(296, 48);
            this.layoutControlItem_Legendas.Name = "layoutControlItem_Legendas";
            this.layoutControlItem_Legendas.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Legendas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Legendas.TextVisible = false;
            // 
            // emptySpaceItem_Legendas
            // 
            this.emptySpaceItem_Legendas.AllowHotTrack = false;
            this.emptySpaceItem_Legendas.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem_Legendas.Name = "emptySpaceItem_Legendas";
            this.emptySpaceItem_Legendas.Size = new System.Drawing.Size(296, 26);
            this.emptySpaceItem_Legendas.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem_Textos
            // 
            this.emptySpaceItem_Textos.AllowHotTrack = false;
            this.emptySpaceItem_Textos.Location = new System.Drawing.Point(0, 74);
            this.emptySpaceItem_Textos.Name = "emptySpaceItem_Textos";
            this.emptySpaceItem_Textos.Size = new System.Drawing.Size(406, 70);
            this.emptySpaceItem_Textos.TextSize = new System.Drawing.Size(0, 0);
            // 
            // uscRepetir_Titulo_Opcoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscRepetir_Titulo_Opcoes";
            this.Size = new System.Drawing.Size(860, 190);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Intervalo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Unidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dia_Fixo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Dia_Util.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao_Fixa.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao_Fixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Parcela.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Repeticao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Textos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Intervalo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Fixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia_Util)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Fixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Legendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Legendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Textos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Repeticao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Textos;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Intervalo;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Unidade;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Vencimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Dia_Fixo;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Dia_Util;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Emissao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao_Fixa;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Parcela;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Legendas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Intervalo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia_Fixo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia_Util;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao_Fixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcela;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Legendas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Legendas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Textos;
    }
}
