namespace BriveVan._Painel_Controle {
    partial class frmUsuario {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;
        private bool myInativo_Carregado = false;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsuario));
            checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Funcionario_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            caltarixPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            caltarixFiltro_UsuarioGrupo_Grid = new BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid();
            caltarixPainelInfo_Grupos = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            caltarixFiltro_Grupos_Grid = new BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid();
            layoutControlItem_Painel_Grupos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Grupos = new DevExpress.XtraLayout.LayoutControlItem();
            checkEdit_Exportar_Dados = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Alternar_Filial = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Gerencia_N1 = new DevExpress.XtraEditors.CheckEdit();
            memoEdit_PIN_LOG = new DevExpress.XtraEditors.MemoEdit();
            simpleButton_Gerar_PIN = new DevExpress.XtraEditors.SimpleButton();
            uscFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            memoEdit_ID_Logon = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            textEdit_Login = new DevExpress.XtraEditors.TextEdit();
            textEdit_Senha_Confirmacao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Senha = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Senha = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Confirmacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Grupos = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Info = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Requisicao = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Inativo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Exportar_Dados.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Alternar_Filial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Gerencia_N1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_PIN_LOG.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_ID_Logon.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Login.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Senha_Confirmacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Senha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Senha).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Confirmacao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Inativo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Grupos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Info).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Requisicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Painel_Grupos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Grupos).BeginInit();
            SuspendLayout();
            // 
            // checkEdit_Inativo
            // 
            checkEdit_Inativo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            checkEdit_Inativo.Location = new System.Drawing.Point(353, 110);
            checkEdit_Inativo.Name = "checkEdit_Inativo";
            checkEdit_Inativo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            checkEdit_Inativo.Properties.Appearance.Options.UseFont = true;
            checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            checkEdit_Inativo.Properties.Caption = "Usuário Inativo";
            checkEdit_Inativo.Size = new System.Drawing.Size(212, 20);
            checkEdit_Inativo.StyleController = layoutControl_Principal;
            checkEdit_Inativo.TabIndex = 9;
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(caltarixFiltro_Funcionario_searchLookUpEdit);
            layoutControl_Principal.Controls.Add(caltarixPainelInfo1);
            layoutControl_Principal.Controls.Add(caltarixFiltro_UsuarioGrupo_Grid);
            layoutControl_Principal.Controls.Add(caltarixPainelInfo_Grupos);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Grupos_Grid);
            layoutControl_Principal.Controls.Add(checkEdit_Exportar_Dados);
            layoutControl_Principal.Controls.Add(checkEdit_Inativo);
            layoutControl_Principal.Controls.Add(checkEdit_Alternar_Filial);
            layoutControl_Principal.Controls.Add(checkEdit_Gerencia_N1);
            layoutControl_Principal.Controls.Add(memoEdit_PIN_LOG);
            layoutControl_Principal.Controls.Add(simpleButton_Gerar_PIN);
            layoutControl_Principal.Controls.Add(uscFiltro_Filial_searchLookUpEdit_Filial);
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(memoEdit_ID_Logon);
            layoutControl_Principal.Controls.Add(textEdit_Nome);
            layoutControl_Principal.Controls.Add(textEdit_Login);
            layoutControl_Principal.Controls.Add(textEdit_Senha_Confirmacao);
            layoutControl_Principal.Controls.Add(textEdit_Senha);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(240, 345, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(579, 660);
            layoutControl_Principal.TabIndex = 1;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Funcionario_searchLookUpEdit
            // 
            caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = null;
            caltarixFiltro_Funcionario_searchLookUpEdit.Location = new System.Drawing.Point(14, 62);
            caltarixFiltro_Funcionario_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Funcionario_searchLookUpEdit.Name = "caltarixFiltro_Funcionario_searchLookUpEdit";
            caltarixFiltro_Funcionario_searchLookUpEdit.Size = new System.Drawing.Size(551, 20);
            caltarixFiltro_Funcionario_searchLookUpEdit.TabIndex = 117;
            // 
            // caltarixPainelInfo1
            // 
            caltarixPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            caltarixPainelInfo1.CALTARIX_Mensagem = "Informe os usuários ou grupos cujas requisições de compra deverão ser supervisionadas por este usuário.";
            caltarixPainelInfo1.Location = new System.Drawing.Point(14, 44);
            caltarixPainelInfo1.Margin = new System.Windows.Forms.Padding(2);
            caltarixPainelInfo1.Name = "caltarixPainelInfo1";
            caltarixPainelInfo1.Size = new System.Drawing.Size(551, 42);
            caltarixPainelInfo1.TabIndex = 12;
            // 
            // caltarixFiltro_UsuarioGrupo_Grid
            // 
            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_Exibir_Titulo_Grid = false;
            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_Permitir_MultiSelecao = true;
            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_TipoBusca = BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Ambos;
            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_Titulo_Grid = "";
            caltarixFiltro_UsuarioGrupo_Grid.Location = new System.Drawing.Point(14, 90);
            caltarixFiltro_UsuarioGrupo_Grid.Name = "caltarixFiltro_UsuarioGrupo_Grid";
            caltarixFiltro_UsuarioGrupo_Grid.Size = new System.Drawing.Size(551, 556);
            caltarixFiltro_UsuarioGrupo_Grid.TabIndex = 11;
            // 
            // caltarixPainelInfo_Grupos
            // 
            caltarixPainelInfo_Grupos.BackColor = System.Drawing.SystemColors.Info;
            caltarixPainelInfo_Grupos.CALTARIX_Mensagem = "Grupos aos quais este usuário pertence. A inclusão e a remoção são gravadas imediatamente, sem depender do botão Salvar.";
            caltarixPainelInfo_Grupos.Location = new System.Drawing.Point(14, 44);
            caltarixPainelInfo_Grupos.Margin = new System.Windows.Forms.Padding(2);
            caltarixPainelInfo_Grupos.Name = "caltarixPainelInfo_Grupos";
            caltarixPainelInfo_Grupos.Size = new System.Drawing.Size(551, 42);
            caltarixPainelInfo_Grupos.TabIndex = 13;
            // 
            // caltarixFiltro_Grupos_Grid
            // 
            caltarixFiltro_Grupos_Grid.CALTARIX_Exibir_Titulo_Grid = false;
            caltarixFiltro_Grupos_Grid.CALTARIX_Permitir_MultiSelecao = true;
            caltarixFiltro_Grupos_Grid.CALTARIX_TipoBusca = BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Grupos;
            caltarixFiltro_Grupos_Grid.CALTARIX_Titulo_Grid = "";
            caltarixFiltro_Grupos_Grid.Location = new System.Drawing.Point(14, 90);
            caltarixFiltro_Grupos_Grid.Name = "caltarixFiltro_Grupos_Grid";
            caltarixFiltro_Grupos_Grid.Size = new System.Drawing.Size(551, 556);
            caltarixFiltro_Grupos_Grid.TabIndex = 14;
            // 
            // layoutControlItem_Painel_Grupos
            // 
            layoutControlItem_Painel_Grupos.Control = caltarixPainelInfo_Grupos;
            layoutControlItem_Painel_Grupos.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Painel_Grupos.MaxSize = new System.Drawing.Size(0, 46);
            layoutControlItem_Painel_Grupos.MinSize = new System.Drawing.Size(104, 46);
            layoutControlItem_Painel_Grupos.Name = "layoutControlItem_Painel_Grupos";
            layoutControlItem_Painel_Grupos.Size = new System.Drawing.Size(555, 46);
            layoutControlItem_Painel_Grupos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Painel_Grupos.TextVisible = false;
            // 
            // layoutControlItem_Grupos
            // 
            layoutControlItem_Grupos.Control = caltarixFiltro_Grupos_Grid;
            layoutControlItem_Grupos.Location = new System.Drawing.Point(0, 46);
            layoutControlItem_Grupos.Name = "layoutControlItem_Grupos";
            layoutControlItem_Grupos.Size = new System.Drawing.Size(555, 560);
            layoutControlItem_Grupos.TextVisible = false;
            // 
            // checkEdit_Exportar_Dados
            // 
            checkEdit_Exportar_Dados.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            checkEdit_Exportar_Dados.Location = new System.Drawing.Point(14, 350);
            checkEdit_Exportar_Dados.Name = "checkEdit_Exportar_Dados";
            checkEdit_Exportar_Dados.Properties.Caption = "Usuário pode exportar resultados de consulta (Exportação de Grid)";
            checkEdit_Exportar_Dados.Size = new System.Drawing.Size(551, 20);
            checkEdit_Exportar_Dados.StyleController = layoutControl_Principal;
            checkEdit_Exportar_Dados.TabIndex = 8;
            // 
            // checkEdit_Alternar_Filial
            // 
            checkEdit_Alternar_Filial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            checkEdit_Alternar_Filial.Location = new System.Drawing.Point(14, 326);
            checkEdit_Alternar_Filial.Name = "checkEdit_Alternar_Filial";
            checkEdit_Alternar_Filial.Properties.Caption = "Usuário pode alternar entre as filiais";
            checkEdit_Alternar_Filial.Size = new System.Drawing.Size(551, 20);
            checkEdit_Alternar_Filial.StyleController = layoutControl_Principal;
            checkEdit_Alternar_Filial.TabIndex = 7;
            // 
            // checkEdit_Gerencia_N1
            // 
            checkEdit_Gerencia_N1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            checkEdit_Gerencia_N1.Location = new System.Drawing.Point(14, 302);
            checkEdit_Gerencia_N1.Name = "checkEdit_Gerencia_N1";
            checkEdit_Gerencia_N1.Properties.Caption = "Possui nível de gerência (N1)";
            checkEdit_Gerencia_N1.Size = new System.Drawing.Size(551, 20);
            checkEdit_Gerencia_N1.StyleController = layoutControl_Principal;
            checkEdit_Gerencia_N1.TabIndex = 8;
            // 
            // memoEdit_PIN_LOG
            // 
            memoEdit_PIN_LOG.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEdit_PIN_LOG.Location = new System.Drawing.Point(14, 191);
            memoEdit_PIN_LOG.Name = "memoEdit_PIN_LOG";
            memoEdit_PIN_LOG.Properties.ReadOnly = true;
            memoEdit_PIN_LOG.Size = new System.Drawing.Size(551, 121);
            memoEdit_PIN_LOG.StyleController = layoutControl_Principal;
            memoEdit_PIN_LOG.TabIndex = 9;
            // 
            // simpleButton_Gerar_PIN
            // 
            simpleButton_Gerar_PIN.Location = new System.Drawing.Point(159, 165);
            simpleButton_Gerar_PIN.Name = "simpleButton_Gerar_PIN";
            simpleButton_Gerar_PIN.Size = new System.Drawing.Size(59, 22);
            simpleButton_Gerar_PIN.StyleController = layoutControl_Principal;
            simpleButton_Gerar_PIN.TabIndex = 10;
            simpleButton_Gerar_PIN.Text = "Gerar PIN";
            // 
            // uscFiltro_Filial_searchLookUpEdit_Filial
            // 
            uscFiltro_Filial_searchLookUpEdit_Filial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(111, 278);
            uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
            uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = true;
            uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(454, 20);
            uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 6;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEdit_Observacoes.Location = new System.Drawing.Point(111, 182);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(454, 92);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 5;
            // 
            // memoEdit_ID_Logon
            // 
            memoEdit_ID_Logon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEdit_ID_Logon.Location = new System.Drawing.Point(14, 62);
            memoEdit_ID_Logon.Name = "memoEdit_ID_Logon";
            memoEdit_ID_Logon.Properties.ReadOnly = true;
            memoEdit_ID_Logon.Size = new System.Drawing.Size(551, 99);
            memoEdit_ID_Logon.StyleController = layoutControl_Principal;
            memoEdit_ID_Logon.TabIndex = 7;
            // 
            // textEdit_Nome
            // 
            textEdit_Nome.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Nome.Location = new System.Drawing.Point(111, 86);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Properties.MaxLength = 40;
            textEdit_Nome.Size = new System.Drawing.Size(454, 20);
            textEdit_Nome.StyleController = layoutControl_Principal;
            textEdit_Nome.TabIndex = 1;
            // 
            // textEdit_Login
            // 
            textEdit_Login.Location = new System.Drawing.Point(111, 110);
            textEdit_Login.Name = "textEdit_Login";
            textEdit_Login.Properties.MaxLength = 10;
            textEdit_Login.Size = new System.Drawing.Size(238, 20);
            textEdit_Login.StyleController = layoutControl_Principal;
            textEdit_Login.TabIndex = 2;
            // 
            // textEdit_Senha_Confirmacao
            // 
            textEdit_Senha_Confirmacao.Location = new System.Drawing.Point(111, 158);
            textEdit_Senha_Confirmacao.Name = "textEdit_Senha_Confirmacao";
            textEdit_Senha_Confirmacao.Properties.MaxLength = 11;
            textEdit_Senha_Confirmacao.Properties.PasswordChar = '*';
            textEdit_Senha_Confirmacao.Size = new System.Drawing.Size(454, 20);
            textEdit_Senha_Confirmacao.StyleController = layoutControl_Principal;
            textEdit_Senha_Confirmacao.TabIndex = 4;
            // 
            // textEdit_Senha
            // 
            textEdit_Senha.Location = new System.Drawing.Point(111, 134);
            textEdit_Senha.Name = "textEdit_Senha";
            textEdit_Senha.Properties.MaxLength = 11;
            textEdit_Senha.Properties.PasswordChar = '*';
            textEdit_Senha.Size = new System.Drawing.Size(454, 20);
            textEdit_Senha.StyleController = layoutControl_Principal;
            textEdit_Senha.TabIndex = 3;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(579, 660);
            Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup1;
            tabbedControlGroup1.Size = new System.Drawing.Size(579, 660);
            tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlGroup_Grupos, layoutControlGroup_Info, layoutControlGroup_Requisicao });
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage");
            layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem_Senha, layoutControlItem_Confirmacao, layoutControlItem10, layoutControlItem11, layoutControlItem13, layoutControlItem14, layoutControlItem15, emptySpaceItem1, layoutControlItem6, layoutControlItem_Inativo });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(555, 606);
            layoutControlGroup1.Text = "Geral";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Nome;
            layoutControlItem2.Location = new System.Drawing.Point(0, 42);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(555, 24);
            layoutControlItem2.Text = "Nome do Usuário:";
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem2.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Login;
            layoutControlItem3.Location = new System.Drawing.Point(0, 66);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(339, 24);
            layoutControlItem3.Text = "Login de Acesso:";
            layoutControlItem3.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem_Senha
            // 
            layoutControlItem_Senha.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlItem_Senha.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            layoutControlItem_Senha.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem_Senha.AppearanceItemCaption.Options.UseForeColor = true;
            layoutControlItem_Senha.Control = textEdit_Senha;
            layoutControlItem_Senha.Location = new System.Drawing.Point(0, 90);
            layoutControlItem_Senha.Name = "layoutControlItem_Senha";
            layoutControlItem_Senha.Size = new System.Drawing.Size(555, 24);
            layoutControlItem_Senha.Text = "Senha Inicial:";
            layoutControlItem_Senha.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem_Confirmacao
            // 
            layoutControlItem_Confirmacao.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlItem_Confirmacao.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            layoutControlItem_Confirmacao.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem_Confirmacao.AppearanceItemCaption.Options.UseForeColor = true;
            layoutControlItem_Confirmacao.Control = textEdit_Senha_Confirmacao;
            layoutControlItem_Confirmacao.Location = new System.Drawing.Point(0, 114);
            layoutControlItem_Confirmacao.Name = "layoutControlItem_Confirmacao";
            layoutControlItem_Confirmacao.Size = new System.Drawing.Size(555, 24);
            layoutControlItem_Confirmacao.Text = "Confirmação:";
            layoutControlItem_Confirmacao.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = memoEdit_Observacoes;
            layoutControlItem10.Location = new System.Drawing.Point(0, 138);
            layoutControlItem10.MaxSize = new System.Drawing.Size(0, 96);
            layoutControlItem10.MinSize = new System.Drawing.Size(93, 96);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(555, 96);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "Observações:";
            layoutControlItem10.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = uscFiltro_Filial_searchLookUpEdit_Filial;
            layoutControlItem11.Location = new System.Drawing.Point(0, 234);
            layoutControlItem11.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem11.MinSize = new System.Drawing.Size(183, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(555, 24);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.Text = "Filial Padrao:";
            layoutControlItem11.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = checkEdit_Gerencia_N1;
            layoutControlItem13.Location = new System.Drawing.Point(0, 258);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(555, 24);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = checkEdit_Alternar_Filial;
            layoutControlItem14.Location = new System.Drawing.Point(0, 282);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(555, 24);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = checkEdit_Exportar_Dados;
            layoutControlItem15.Location = new System.Drawing.Point(0, 306);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(555, 24);
            layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 330);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(555, 276);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = caltarixFiltro_Funcionario_searchLookUpEdit;
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 42);
            layoutControlItem6.MinSize = new System.Drawing.Size(259, 42);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(555, 42);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "Funcionário ou Colaborador vinculado a este usuário:";
            layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new System.Drawing.Size(255, 13);
            layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem_Inativo
            // 
            layoutControlItem_Inativo.Control = checkEdit_Inativo;
            layoutControlItem_Inativo.Location = new System.Drawing.Point(339, 66);
            layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            layoutControlItem_Inativo.Size = new System.Drawing.Size(216, 24);
            layoutControlItem_Inativo.TextVisible = false;
            // 
            // layoutControlGroup_Grupos
            // 
            layoutControlGroup_Grupos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Painel_Grupos, layoutControlItem_Grupos });
            layoutControlGroup_Grupos.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Grupos.Name = "layoutControlGroup_Grupos";
            layoutControlGroup_Grupos.Size = new System.Drawing.Size(555, 606);
            layoutControlGroup_Grupos.Text = "Grupos";
            // 
            // layoutControlGroup_Info
            // 
            layoutControlGroup_Info.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem3, layoutControlItem7, emptySpaceItem4, layoutControlItem8, simpleLabelItem1, layoutControlItem9 });
            layoutControlGroup_Info.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Info.Name = "layoutControlGroup_Info";
            layoutControlGroup_Info.Size = new System.Drawing.Size(555, 606);
            layoutControlGroup_Info.Text = "Mais Informações";
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(0, 272);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(555, 334);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = memoEdit_ID_Logon;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.MaxSize = new System.Drawing.Size(0, 121);
            layoutControlItem7.MinSize = new System.Drawing.Size(149, 121);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(555, 121);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.Text = "Chave para Logon Automáico:";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem7.TextSize = new System.Drawing.Size(145, 13);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(208, 121);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(347, 26);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = simpleButton_Gerar_PIN;
            layoutControlItem8.Location = new System.Drawing.Point(145, 121);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(63, 26);
            layoutControlItem8.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.Location = new System.Drawing.Point(0, 121);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new System.Drawing.Size(145, 26);
            simpleLabelItem1.Text = "PIN único para acesso direto:";
            simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            simpleLabelItem1.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = memoEdit_PIN_LOG;
            layoutControlItem9.Location = new System.Drawing.Point(0, 147);
            layoutControlItem9.MaxSize = new System.Drawing.Size(0, 125);
            layoutControlItem9.MinSize = new System.Drawing.Size(14, 125);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(555, 125);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup_Requisicao
            // 
            layoutControlGroup_Requisicao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem16, layoutControlItem17 });
            layoutControlGroup_Requisicao.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Requisicao.Name = "layoutControlGroup_Requisicao";
            layoutControlGroup_Requisicao.Size = new System.Drawing.Size(555, 606);
            layoutControlGroup_Requisicao.Text = "Requisições de Compra";
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = caltarixFiltro_UsuarioGrupo_Grid;
            layoutControlItem16.Location = new System.Drawing.Point(0, 46);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(555, 560);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = caltarixPainelInfo1;
            layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            layoutControlItem17.MaxSize = new System.Drawing.Size(0, 46);
            layoutControlItem17.MinSize = new System.Drawing.Size(104, 46);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(555, 46);
            layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem17.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmUsuario
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(579, 660);
            ControlBox = false;
            Controls.Add(layoutControl_Principal);
            Name = "frmUsuario";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Usuario";
            ((System.ComponentModel.ISupportInitialize)checkEdit_Inativo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Exportar_Dados.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Alternar_Filial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Gerencia_N1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_PIN_LOG.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_ID_Logon.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Login.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Senha_Confirmacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Senha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Senha).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Confirmacao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Inativo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Grupos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Info).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Requisicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Painel_Grupos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Grupos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
