namespace ValroZa.Menus
{
    partial class uscMenus_Menu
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

        private void InitializeComponent()
        {
            this.layoutControl_Menu = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Tipo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Nome_PT = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome_EN = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome_ES = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome_DE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Icone = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Namespace = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tela = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_CRUD = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Impressao = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Esquema = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ID_Pagina = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Classificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_PT = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_EN = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_ES = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_DE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Icone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Namespace = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tela = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CRUD = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Impressao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Esquema = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ID_Pagina = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Menu = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Menu)).BeginInit();
            this.layoutControl_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_PT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_EN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_ES.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_DE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Icone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Namespace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tela.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CRUD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Impressao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Esquema.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Pagina.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_PT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_EN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_ES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_DE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Icone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Namespace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CRUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impressao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Esquema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID_Pagina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Menu)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Menu
            // 
            this.layoutControl_Menu.Controls.Add(this.textEdit_Classificacao);
            this.layoutControl_Menu.Controls.Add(this.imageComboBoxEdit_Tipo);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Nome_PT);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Nome_EN);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Nome_ES);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Nome_DE);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Icone);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Namespace);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Tela);
            this.layoutControl_Menu.Controls.Add(this.checkEdit_CRUD);
            this.layoutControl_Menu.Controls.Add(this.checkEdit_Impressao);
            this.layoutControl_Menu.Controls.Add(this.textEdit_Esquema);
            this.layoutControl_Menu.Controls.Add(this.textEdit_ID);
            this.layoutControl_Menu.Controls.Add(this.textEdit_ID_Pagina);
            this.layoutControl_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Menu.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Menu.Name = "layoutControl_Menu";
            this.layoutControl_Menu.Root = this.Root;
            this.layoutControl_Menu.Size = new System.Drawing.Size(640, 300);
            this.layoutControl_Menu.TabIndex = 0;
            this.layoutControl_Menu.Text = "layoutControl_Menu";
            // 
            // textEdit_Classificacao
            // 
            this.textEdit_Classificacao.Location = new System.Drawing.Point(115, 12);
            this.textEdit_Classificacao.Name = "textEdit_Classificacao";
            this.textEdit_Classificacao.Properties.MaxLength = 60;
            this.textEdit_Classificacao.Size = new System.Drawing.Size(203, 20);
            this.textEdit_Classificacao.StyleController = this.layoutControl_Menu;
            this.textEdit_Classificacao.TabIndex = 0;
            this.textEdit_Classificacao.ToolTip = "Lugar na árvore: blocos de 3 dígitos separados por ponto (040.010.020). O pai é a " +
    "classificação sem o último bloco. Mudar a classificação muda o menu de lugar, co" +
    "m os menus abaixo dele";
            // 
            // imageComboBoxEdit_Tipo
            // 
            this.imageComboBoxEdit_Tipo.Location = new System.Drawing.Point(425, 12);
            this.imageComboBoxEdit_Tipo.Name = "imageComboBoxEdit_Tipo";
            this.imageComboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Grupo", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Tela", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Tela cheia (!)", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Fora da janela do ATMOS (*)", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Painel de Controle (#)", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Rota web (/)", 5, -1)});
            this.imageComboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.imageComboBoxEdit_Tipo.Size = new System.Drawing.Size(203, 20);
            this.imageComboBoxEdit_Tipo.StyleController = this.layoutControl_Menu;
            this.imageComboBoxEdit_Tipo.TabIndex = 1;
            this.imageComboBoxEdit_Tipo.ToolTip = "Como o item abre no ATMOS. Grupo só agrupa outros menus";
            // 
            // textEdit_Nome_PT
            // 
            this.textEdit_Nome_PT.Location = new System.Drawing.Point(115, 36);
            this.textEdit_Nome_PT.Name = "textEdit_Nome_PT";
            this.textEdit_Nome_PT.Properties.MaxLength = 60;
            this.textEdit_Nome_PT.Size = new System.Drawing.Size(513, 20);
            this.textEdit_Nome_PT.StyleController = this.layoutControl_Menu;
            this.textEdit_Nome_PT.TabIndex = 2;
            this.textEdit_Nome_PT.ToolTip = "Nome no menu do ATMOS. Até 60 caracteres, o limite da base do cliente";
            // 
            // textEdit_Nome_EN
            // 
            this.textEdit_Nome_EN.Location = new System.Drawing.Point(115, 60);
            this.textEdit_Nome_EN.Name = "textEdit_Nome_EN";
            this.textEdit_Nome_EN.Properties.MaxLength = 60;
            this.textEdit_Nome_EN.Size = new System.Drawing.Size(203, 20);
            this.textEdit_Nome_EN.StyleController = this.layoutControl_Menu;
            this.textEdit_Nome_EN.TabIndex = 3;
            // 
            // textEdit_Nome_ES
            // 
            this.textEdit_Nome_ES.Location = new System.Drawing.Point(425, 60);
            this.textEdit_Nome_ES.Name = "textEdit_Nome_ES";
            this.textEdit_Nome_ES.Properties.MaxLength = 60;
            this.textEdit_Nome_ES.Size = new System.Drawing.Size(203, 20);
            this.textEdit_Nome_ES.StyleController = this.layoutControl_Menu;
            this.textEdit_Nome_ES.TabIndex = 4;
            // 
            // textEdit_Nome_DE
            // 
            this.textEdit_Nome_DE.Location = new System.Drawing.Point(115, 84);
            this.textEdit_Nome_DE.Name = "textEdit_Nome_DE";
            this.textEdit_Nome_DE.Properties.MaxLength = 60;
            this.textEdit_Nome_DE.Size = new System.Drawing.Size(203, 20);
            this.textEdit_Nome_DE.StyleController = this.layoutControl_Menu;
            this.textEdit_Nome_DE.TabIndex = 5;
            // 
            // textEdit_Icone
            // 
            this.textEdit_Icone.Location = new System.Drawing.Point(425, 84);
            this.textEdit_Icone.Name = "textEdit_Icone";
            this.textEdit_Icone.Properties.MaxLength = 6;
            this.textEdit_Icone.Size = new System.Drawing.Size(203, 20);
            this.textEdit_Icone.StyleController = this.layoutControl_Menu;
            this.textEdit_Icone.TabIndex = 6;
            this.textEdit_Icone.ToolTip = "Número do ícone na lista de 16 px do ATMOS. Vazio usa o ícone padrão";
            // 
            // textEdit_Namespace
            // 
            this.textEdit_Namespace.Location = new System.Drawing.Point(115, 108);
            this.textEdit_Namespace.Name = "textEdit_Namespace";
            this.textEdit_Namespace.Properties.MaxLength = 120;
            this.textEdit_Namespace.Size = new System.Drawing.Size(513, 20);
            this.textEdit_Namespace.StyleController = this.layoutControl_Menu;
            this.textEdit_Namespace.TabIndex = 7;
            this.textEdit_Namespace.ToolTip = "Caminho da tela dentro do BriveVan, sem o BriveVan. do começo (ex.: Vendas.Metas)" +
    "";
            // 
            // textEdit_Tela
            // 
            this.textEdit_Tela.Location = new System.Drawing.Point(115, 132);
            this.textEdit_Tela.Name = "textEdit_Tela";
            this.textEdit_Tela.Properties.MaxLength = 59;
            this.textEdit_Tela.Size = new System.Drawing.Size(513, 20);
            this.textEdit_Tela.StyleController = this.layoutControl_Menu;
            this.textEdit_Tela.TabIndex = 8;
            this.textEdit_Tela.ToolTip = "Nome da classe do formulário, sem prefixo (ex.: frmManutencao_Metas). Painel de C" +
    "ontrole: o GUID. Rota web: começa com /";
            // 
            // checkEdit_CRUD
            // 
            this.checkEdit_CRUD.Location = new System.Drawing.Point(12, 156);
            this.checkEdit_CRUD.Name = "checkEdit_CRUD";
            this.checkEdit_CRUD.Properties.Caption = "Possui CRUD";
            this.checkEdit_CRUD.Size = new System.Drawing.Size(306, 20);
            this.checkEdit_CRUD.StyleController = this.layoutControl_Menu;
            this.checkEdit_CRUD.TabIndex = 9;
            // 
            // checkEdit_Impressao
            // 
            this.checkEdit_Impressao.Location = new System.Drawing.Point(322, 156);
            this.checkEdit_Impressao.Name = "checkEdit_Impressao";
            this.checkEdit_Impressao.Properties.Caption = "Possui impressão";
            this.checkEdit_Impressao.Size = new System.Drawing.Size(306, 20);
            this.checkEdit_Impressao.StyleController = this.layoutControl_Menu;
            this.checkEdit_Impressao.TabIndex = 10;
            // 
            // textEdit_Esquema
            // 
            this.textEdit_Esquema.Location = new System.Drawing.Point(115, 180);
            this.textEdit_Esquema.Name = "textEdit_Esquema";
            this.textEdit_Esquema.Properties.ReadOnly = true;
            this.textEdit_Esquema.Size = new System.Drawing.Size(513, 20);
            this.textEdit_Esquema.StyleController = this.layoutControl_Menu;
            this.textEdit_Esquema.TabIndex = 11;
            this.textEdit_Esquema.TabStop = false;
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Location = new System.Drawing.Point(115, 204);
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.Properties.ReadOnly = true;
            this.textEdit_ID.Size = new System.Drawing.Size(203, 20);
            this.textEdit_ID.StyleController = this.layoutControl_Menu;
            this.textEdit_ID.TabIndex = 12;
            this.textEdit_ID.TabStop = false;
            this.textEdit_ID.ToolTip = "Nunca muda: os acessos dos usuários e as diretivas apontam para ele";
            // 
            // textEdit_ID_Pagina
            // 
            this.textEdit_ID_Pagina.Location = new System.Drawing.Point(425, 204);
            this.textEdit_ID_Pagina.Name = "textEdit_ID_Pagina";
            this.textEdit_ID_Pagina.Properties.ReadOnly = true;
            this.textEdit_ID_Pagina.Size = new System.Drawing.Size(203, 20);
            this.textEdit_ID_Pagina.StyleController = this.layoutControl_Menu;
            this.textEdit_ID_Pagina.TabIndex = 13;
            this.textEdit_ID_Pagina.TabStop = false;
            this.textEdit_ID_Pagina.ToolTip = "Os 8 primeiros caracteres do GUID. É o ID da página nas bases dos clientes";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Classificacao,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Nome_PT,
            this.layoutControlItem_Nome_EN,
            this.layoutControlItem_Nome_ES,
            this.layoutControlItem_Nome_DE,
            this.layoutControlItem_Icone,
            this.layoutControlItem_Namespace,
            this.layoutControlItem_Tela,
            this.layoutControlItem_CRUD,
            this.layoutControlItem_Impressao,
            this.layoutControlItem_Esquema,
            this.layoutControlItem_ID,
            this.layoutControlItem_ID_Pagina,
            this.emptySpaceItem_Menu});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 300);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Classificacao
            // 
            this.layoutControlItem_Classificacao.Control = this.textEdit_Classificacao;
            this.layoutControlItem_Classificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Classificacao.Name = "layoutControlItem_Classificacao";
            this.layoutControlItem_Classificacao.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Classificacao.Text = "Classificação:";
            this.layoutControlItem_Classificacao.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.imageComboBoxEdit_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(310, 0);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Tipo.Text = "Tipo:";
            this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Nome_PT
            // 
            this.layoutControlItem_Nome_PT.Control = this.textEdit_Nome_PT;
            this.layoutControlItem_Nome_PT.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome_PT.Name = "layoutControlItem_Nome_PT";
            this.layoutControlItem_Nome_PT.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Nome_PT.Text = "Nome em português:";
            this.layoutControlItem_Nome_PT.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Nome_EN
            // 
            this.layoutControlItem_Nome_EN.Control = this.textEdit_Nome_EN;
            this.layoutControlItem_Nome_EN.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Nome_EN.Name = "layoutControlItem_Nome_EN";
            this.layoutControlItem_Nome_EN.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Nome_EN.Text = "Nome em inglês:";
            this.layoutControlItem_Nome_EN.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Nome_ES
            // 
            this.layoutControlItem_Nome_ES.Control = this.textEdit_Nome_ES;
            this.layoutControlItem_Nome_ES.Location = new System.Drawing.Point(310, 48);
            this.layoutControlItem_Nome_ES.Name = "layoutControlItem_Nome_ES";
            this.layoutControlItem_Nome_ES.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Nome_ES.Text = "Nome em espanhol:";
            this.layoutControlItem_Nome_ES.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Nome_DE
            // 
            this.layoutControlItem_Nome_DE.Control = this.textEdit_Nome_DE;
            this.layoutControlItem_Nome_DE.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Nome_DE.Name = "layoutControlItem_Nome_DE";
            this.layoutControlItem_Nome_DE.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Nome_DE.Text = "Nome em alemão:";
            this.layoutControlItem_Nome_DE.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Icone
            // 
            this.layoutControlItem_Icone.Control = this.textEdit_Icone;
            this.layoutControlItem_Icone.Location = new System.Drawing.Point(310, 72);
            this.layoutControlItem_Icone.Name = "layoutControlItem_Icone";
            this.layoutControlItem_Icone.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Icone.Text = "Ícone:";
            this.layoutControlItem_Icone.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Namespace
            // 
            this.layoutControlItem_Namespace.Control = this.textEdit_Namespace;
            this.layoutControlItem_Namespace.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Namespace.Name = "layoutControlItem_Namespace";
            this.layoutControlItem_Namespace.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Namespace.Text = "Namespace:";
            this.layoutControlItem_Namespace.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_Tela
            // 
            this.layoutControlItem_Tela.Control = this.textEdit_Tela;
            this.layoutControlItem_Tela.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Tela.Name = "layoutControlItem_Tela";
            this.layoutControlItem_Tela.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Tela.Text = "Tela:";
            this.layoutControlItem_Tela.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_CRUD
            // 
            this.layoutControlItem_CRUD.Control = this.checkEdit_CRUD;
            this.layoutControlItem_CRUD.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_CRUD.Name = "layoutControlItem_CRUD";
            this.layoutControlItem_CRUD.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_CRUD.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_CRUD.TextVisible = false;
            // 
            // layoutControlItem_Impressao
            // 
            this.layoutControlItem_Impressao.Control = this.checkEdit_Impressao;
            this.layoutControlItem_Impressao.Location = new System.Drawing.Point(310, 144);
            this.layoutControlItem_Impressao.Name = "layoutControlItem_Impressao";
            this.layoutControlItem_Impressao.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_Impressao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Impressao.TextVisible = false;
            // 
            // layoutControlItem_Esquema
            // 
            this.layoutControlItem_Esquema.Control = this.textEdit_Esquema;
            this.layoutControlItem_Esquema.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Esquema.Name = "layoutControlItem_Esquema";
            this.layoutControlItem_Esquema.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Esquema.Text = "Esquema:";
            this.layoutControlItem_Esquema.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_ID
            // 
            this.layoutControlItem_ID.Control = this.textEdit_ID;
            this.layoutControlItem_ID.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem_ID.Name = "layoutControlItem_ID";
            this.layoutControlItem_ID.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_ID.Text = "GUID do menu:";
            this.layoutControlItem_ID.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem_ID_Pagina
            // 
            this.layoutControlItem_ID_Pagina.Control = this.textEdit_ID_Pagina;
            this.layoutControlItem_ID_Pagina.Location = new System.Drawing.Point(310, 192);
            this.layoutControlItem_ID_Pagina.Name = "layoutControlItem_ID_Pagina";
            this.layoutControlItem_ID_Pagina.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem_ID_Pagina.Text = "ID da página:";
            this.layoutControlItem_ID_Pagina.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem_Menu
            // 
            this.emptySpaceItem_Menu.Location = new System.Drawing.Point(0, 216);
            this.emptySpaceItem_Menu.Name = "emptySpaceItem_Menu";
            this.emptySpaceItem_Menu.Size = new System.Drawing.Size(620, 64);
            // 
            // uscMenus_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Menu);
            this.Name = "uscMenus_Menu";
            this.Size = new System.Drawing.Size(640, 300);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Menu)).EndInit();
            this.layoutControl_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_PT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_EN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_ES.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_DE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Icone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Namespace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tela.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CRUD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Impressao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Esquema.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Pagina.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Classificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_PT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_EN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_ES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_DE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Icone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Namespace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CRUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impressao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Esquema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID_Pagina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Menu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Menu;
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Tipo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_PT;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_EN;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_ES;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome_DE;
        private DevExpress.XtraEditors.TextEdit textEdit_Icone;
        private DevExpress.XtraEditors.TextEdit textEdit_Namespace;
        private DevExpress.XtraEditors.TextEdit textEdit_Tela;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CRUD;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Impressao;
        private DevExpress.XtraEditors.TextEdit textEdit_Esquema;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraEditors.TextEdit textEdit_ID_Pagina;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome_PT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome_EN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome_ES;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome_DE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Icone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Namespace;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tela;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CRUD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impressao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Esquema;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ID_Pagina;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Menu;
    }
}
