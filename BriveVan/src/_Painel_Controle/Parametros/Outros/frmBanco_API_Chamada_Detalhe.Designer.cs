namespace BriveVan._Painel_Controle.Parametros.Outros
{
    partial class frmBanco_API_Chamada_Detalhe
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

        #region Código gerado pelo Windows Form Designer
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Copiar_Tudo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Copiar_Recebido = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Usuario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Filial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Banco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ambiente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Origem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Metodo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_HTTP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Duracao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ocorrencia = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Url = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Escopos = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Erro = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Falha = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Enviado = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Recebido = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Acoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Usuario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ambiente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Metodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_HTTP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Duracao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ocorrencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Url = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Escopos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Erro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Falha = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Enviado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Recebido = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
            this.panelControl_Acoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Metodo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_HTTP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Duracao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ocorrencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Url.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Escopos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Falha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Enviado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Recebido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Metodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_HTTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ocorrencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Url)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Escopos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Erro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Falha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Enviado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recebido)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.panelControl_Acoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ID);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Data);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Usuario);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Filial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Banco);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Ambiente);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Origem);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Metodo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_HTTP);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Duracao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Ocorrencia);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Url);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Escopos);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Erro);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Falha);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Enviado);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Recebido);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1080, 737);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // panelControl_Acoes
            // 
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Copiar_Recebido);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Copiar_Tudo);
            this.panelControl_Acoes.Name = "panelControl_Acoes";
            this.panelControl_Acoes.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelControl_Acoes.Size = new System.Drawing.Size(1052, 35);
            this.panelControl_Acoes.TabIndex = 0;
            this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // simpleButton_Copiar_Tudo
            // 
            this.simpleButton_Copiar_Tudo.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Copiar_Tudo.Location = new System.Drawing.Point(0, 2);
            this.simpleButton_Copiar_Tudo.Name = "simpleButton_Copiar_Tudo";
            this.simpleButton_Copiar_Tudo.Size = new System.Drawing.Size(150, 31);
            this.simpleButton_Copiar_Tudo.TabIndex = 0;
            this.simpleButton_Copiar_Tudo.Text = "Copiar Tudo";
            // 
            // simpleButton_Copiar_Recebido
            // 
            this.simpleButton_Copiar_Recebido.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Copiar_Recebido.Location = new System.Drawing.Point(150, 2);
            this.simpleButton_Copiar_Recebido.Name = "simpleButton_Copiar_Recebido";
            this.simpleButton_Copiar_Recebido.Size = new System.Drawing.Size(170, 31);
            this.simpleButton_Copiar_Recebido.TabIndex = 1;
            this.simpleButton_Copiar_Recebido.Text = "Copiar Corpo Recebido";
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.StyleController = this.layoutControl_Principal;
            this.textEdit_ID.TabIndex = 1;
            // 
            // textEdit_Data
            // 
            this.textEdit_Data.Name = "textEdit_Data";
            this.textEdit_Data.StyleController = this.layoutControl_Principal;
            this.textEdit_Data.TabIndex = 2;
            // 
            // textEdit_Usuario
            // 
            this.textEdit_Usuario.Name = "textEdit_Usuario";
            this.textEdit_Usuario.StyleController = this.layoutControl_Principal;
            this.textEdit_Usuario.TabIndex = 3;
            // 
            // textEdit_Filial
            // 
            this.textEdit_Filial.Name = "textEdit_Filial";
            this.textEdit_Filial.StyleController = this.layoutControl_Principal;
            this.textEdit_Filial.TabIndex = 4;
            // 
            // textEdit_Banco
            // 
            this.textEdit_Banco.Name = "textEdit_Banco";
            this.textEdit_Banco.StyleController = this.layoutControl_Principal;
            this.textEdit_Banco.TabIndex = 5;
            // 
            // textEdit_Ambiente
            // 
            this.textEdit_Ambiente.Name = "textEdit_Ambiente";
            this.textEdit_Ambiente.StyleController = this.layoutControl_Principal;
            this.textEdit_Ambiente.TabIndex = 6;
            // 
            // textEdit_Origem
            // 
            this.textEdit_Origem.Name = "textEdit_Origem";
            this.textEdit_Origem.StyleController = this.layoutControl_Principal;
            this.textEdit_Origem.TabIndex = 7;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.StyleController = this.layoutControl_Principal;
            this.textEdit_Documento.TabIndex = 8;
            // 
            // textEdit_Metodo
            // 
            this.textEdit_Metodo.Name = "textEdit_Metodo";
            this.textEdit_Metodo.StyleController = this.layoutControl_Principal;
            this.textEdit_Metodo.TabIndex = 9;
            // 
            // textEdit_HTTP
            // 
            this.textEdit_HTTP.Name = "textEdit_HTTP";
            this.textEdit_HTTP.StyleController = this.layoutControl_Principal;
            this.textEdit_HTTP.TabIndex = 10;
            // 
            // textEdit_Duracao
            // 
            this.textEdit_Duracao.Name = "textEdit_Duracao";
            this.textEdit_Duracao.StyleController = this.layoutControl_Principal;
            this.textEdit_Duracao.TabIndex = 11;
            // 
            // textEdit_Ocorrencia
            // 
            this.textEdit_Ocorrencia.Name = "textEdit_Ocorrencia";
            this.textEdit_Ocorrencia.StyleController = this.layoutControl_Principal;
            this.textEdit_Ocorrencia.TabIndex = 12;
            // 
            // memoEdit_Url
            // 
            this.memoEdit_Url.Name = "memoEdit_Url";
            this.memoEdit_Url.StyleController = this.layoutControl_Principal;
            this.memoEdit_Url.TabIndex = 13;
            // 
            // memoEdit_Escopos
            // 
            this.memoEdit_Escopos.Name = "memoEdit_Escopos";
            this.memoEdit_Escopos.StyleController = this.layoutControl_Principal;
            this.memoEdit_Escopos.TabIndex = 14;
            // 
            // memoEdit_Erro
            // 
            this.memoEdit_Erro.Name = "memoEdit_Erro";
            this.memoEdit_Erro.StyleController = this.layoutControl_Principal;
            this.memoEdit_Erro.TabIndex = 15;
            // 
            // memoEdit_Falha
            // 
            this.memoEdit_Falha.Name = "memoEdit_Falha";
            this.memoEdit_Falha.StyleController = this.layoutControl_Principal;
            this.memoEdit_Falha.TabIndex = 16;
            // 
            // memoEdit_Enviado
            // 
            this.memoEdit_Enviado.Name = "memoEdit_Enviado";
            this.memoEdit_Enviado.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.memoEdit_Enviado.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Enviado.StyleController = this.layoutControl_Principal;
            this.memoEdit_Enviado.TabIndex = 17;
            // 
            // memoEdit_Recebido
            // 
            this.memoEdit_Recebido.Name = "memoEdit_Recebido";
            this.memoEdit_Recebido.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.memoEdit_Recebido.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Recebido.StyleController = this.layoutControl_Principal;
            this.memoEdit_Recebido.TabIndex = 18;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Acoes,
            this.layoutControlItem_ID,
            this.layoutControlItem_Data,
            this.layoutControlItem_Usuario,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Banco,
            this.layoutControlItem_Ambiente,
            this.layoutControlItem_Origem,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Metodo,
            this.layoutControlItem_HTTP,
            this.layoutControlItem_Duracao,
            this.layoutControlItem_Ocorrencia,
            this.layoutControlItem_Url,
            this.layoutControlItem_Escopos,
            this.layoutControlItem_Erro,
            this.layoutControlItem_Falha,
            this.layoutControlItem_Enviado,
            this.layoutControlItem_Recebido});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1080, 737);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Acoes
            // 
            this.layoutControlItem_Acoes.Control = this.panelControl_Acoes;
            this.layoutControlItem_Acoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Acoes.Name = "layoutControlItem_Acoes";
            this.layoutControlItem_Acoes.Size = new System.Drawing.Size(1056, 39);
            this.layoutControlItem_Acoes.TextVisible = false;
            // 
            // layoutControlItem_ID
            // 
            this.layoutControlItem_ID.Control = this.textEdit_ID;
            this.layoutControlItem_ID.Location = new System.Drawing.Point(0, 39);
            this.layoutControlItem_ID.Name = "layoutControlItem_ID";
            this.layoutControlItem_ID.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_ID.Text = "Chamada:";
            this.layoutControlItem_ID.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.textEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(352, 39);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Data.Text = "Data:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Usuario
            // 
            this.layoutControlItem_Usuario.Control = this.textEdit_Usuario;
            this.layoutControlItem_Usuario.Location = new System.Drawing.Point(704, 39);
            this.layoutControlItem_Usuario.Name = "layoutControlItem_Usuario";
            this.layoutControlItem_Usuario.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Usuario.Text = "Usuário:";
            this.layoutControlItem_Usuario.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.textEdit_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 63);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Banco
            // 
            this.layoutControlItem_Banco.Control = this.textEdit_Banco;
            this.layoutControlItem_Banco.Location = new System.Drawing.Point(352, 63);
            this.layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            this.layoutControlItem_Banco.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Banco.Text = "Banco:";
            this.layoutControlItem_Banco.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Ambiente
            // 
            this.layoutControlItem_Ambiente.Control = this.textEdit_Ambiente;
            this.layoutControlItem_Ambiente.Location = new System.Drawing.Point(704, 63);
            this.layoutControlItem_Ambiente.Name = "layoutControlItem_Ambiente";
            this.layoutControlItem_Ambiente.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Ambiente.Text = "Ambiente:";
            this.layoutControlItem_Ambiente.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Origem
            // 
            this.layoutControlItem_Origem.Control = this.textEdit_Origem;
            this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            this.layoutControlItem_Origem.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Origem.Text = "Origem:";
            this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(352, 87);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Metodo
            // 
            this.layoutControlItem_Metodo.Control = this.textEdit_Metodo;
            this.layoutControlItem_Metodo.Location = new System.Drawing.Point(704, 87);
            this.layoutControlItem_Metodo.Name = "layoutControlItem_Metodo";
            this.layoutControlItem_Metodo.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Metodo.Text = "Método:";
            this.layoutControlItem_Metodo.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_HTTP
            // 
            this.layoutControlItem_HTTP.Control = this.textEdit_HTTP;
            this.layoutControlItem_HTTP.Location = new System.Drawing.Point(0, 111);
            this.layoutControlItem_HTTP.Name = "layoutControlItem_HTTP";
            this.layoutControlItem_HTTP.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_HTTP.Text = "HTTP:";
            this.layoutControlItem_HTTP.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Duracao
            // 
            this.layoutControlItem_Duracao.Control = this.textEdit_Duracao;
            this.layoutControlItem_Duracao.Location = new System.Drawing.Point(352, 111);
            this.layoutControlItem_Duracao.Name = "layoutControlItem_Duracao";
            this.layoutControlItem_Duracao.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Duracao.Text = "Duração (ms):";
            this.layoutControlItem_Duracao.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Ocorrencia
            // 
            this.layoutControlItem_Ocorrencia.Control = this.textEdit_Ocorrencia;
            this.layoutControlItem_Ocorrencia.Location = new System.Drawing.Point(704, 111);
            this.layoutControlItem_Ocorrencia.Name = "layoutControlItem_Ocorrencia";
            this.layoutControlItem_Ocorrencia.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem_Ocorrencia.Text = "Ocorrência:";
            this.layoutControlItem_Ocorrencia.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Url
            // 
            this.layoutControlItem_Url.Control = this.memoEdit_Url;
            this.layoutControlItem_Url.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItem_Url.Name = "layoutControlItem_Url";
            this.layoutControlItem_Url.Size = new System.Drawing.Size(1056, 60);
            this.layoutControlItem_Url.Text = "Endereço:";
            this.layoutControlItem_Url.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Url.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Escopos
            // 
            this.layoutControlItem_Escopos.Control = this.memoEdit_Escopos;
            this.layoutControlItem_Escopos.Location = new System.Drawing.Point(0, 195);
            this.layoutControlItem_Escopos.Name = "layoutControlItem_Escopos";
            this.layoutControlItem_Escopos.Size = new System.Drawing.Size(1056, 60);
            this.layoutControlItem_Escopos.Text = "Escopos:";
            this.layoutControlItem_Escopos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Escopos.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Erro
            // 
            this.layoutControlItem_Erro.Control = this.memoEdit_Erro;
            this.layoutControlItem_Erro.Location = new System.Drawing.Point(0, 255);
            this.layoutControlItem_Erro.Name = "layoutControlItem_Erro";
            this.layoutControlItem_Erro.Size = new System.Drawing.Size(1056, 60);
            this.layoutControlItem_Erro.Text = "Mensagem de erro do banco:";
            this.layoutControlItem_Erro.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Erro.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Falha
            // 
            this.layoutControlItem_Falha.Control = this.memoEdit_Falha;
            this.layoutControlItem_Falha.Location = new System.Drawing.Point(0, 315);
            this.layoutControlItem_Falha.Name = "layoutControlItem_Falha";
            this.layoutControlItem_Falha.Size = new System.Drawing.Size(1056, 60);
            this.layoutControlItem_Falha.Text = "Falha de rede ou certificado:";
            this.layoutControlItem_Falha.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Falha.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Enviado
            // 
            this.layoutControlItem_Enviado.Control = this.memoEdit_Enviado;
            this.layoutControlItem_Enviado.Location = new System.Drawing.Point(0, 375);
            this.layoutControlItem_Enviado.Name = "layoutControlItem_Enviado";
            this.layoutControlItem_Enviado.Size = new System.Drawing.Size(1056, 126);
            this.layoutControlItem_Enviado.Text = "Corpo enviado:";
            this.layoutControlItem_Enviado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Enviado.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem_Recebido
            // 
            this.layoutControlItem_Recebido.Control = this.memoEdit_Recebido;
            this.layoutControlItem_Recebido.Location = new System.Drawing.Point(0, 501);
            this.layoutControlItem_Recebido.Name = "layoutControlItem_Recebido";
            this.layoutControlItem_Recebido.Size = new System.Drawing.Size(1056, 212);
            this.layoutControlItem_Recebido.Text = "Corpo recebido:";
            this.layoutControlItem_Recebido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Recebido.TextSize = new System.Drawing.Size(70, 13);
            // 
            // frmBanco_API_Chamada_Detalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 737);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmBanco_API_Chamada_Detalhe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detalhes da Chamada ao Banco";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ambiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Metodo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_HTTP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Duracao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ocorrencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Url.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Escopos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Falha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Enviado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Recebido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Metodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_HTTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ocorrencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Url)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Escopos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Erro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Falha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Enviado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Recebido)).EndInit();
            this.panelControl_Acoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Tudo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Recebido;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraEditors.TextEdit textEdit_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_Usuario;
        private DevExpress.XtraEditors.TextEdit textEdit_Filial;
        private DevExpress.XtraEditors.TextEdit textEdit_Banco;
        private DevExpress.XtraEditors.TextEdit textEdit_Ambiente;
        private DevExpress.XtraEditors.TextEdit textEdit_Origem;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Metodo;
        private DevExpress.XtraEditors.TextEdit textEdit_HTTP;
        private DevExpress.XtraEditors.TextEdit textEdit_Duracao;
        private DevExpress.XtraEditors.TextEdit textEdit_Ocorrencia;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Url;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Escopos;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Erro;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Falha;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Enviado;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Recebido;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usuario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ambiente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Metodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_HTTP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ocorrencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Url;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Escopos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Erro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Falha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Enviado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Recebido;
    }
}
