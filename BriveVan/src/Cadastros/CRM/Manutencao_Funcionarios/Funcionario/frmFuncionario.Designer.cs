namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public partial class frmFuncionario : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Anexos = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_EPI = new DevExpress.XtraEditors.XtraUserControl();
            this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            this.xtraUserControl_Dicionario = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Ferias = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Contribuicoes = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Afastamentos = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Dependentes = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Beneficiario = new DevExpress.XtraEditors.XtraUserControl();
            this.textEdit_Salario_Inicial = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_CC_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_CC_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Centro_Custo = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Remuneracao = new DevExpress.XtraEditors.XtraUserControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Banco_Conta_Corrente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Banco_Agencia = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Banco_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            this.dateEdit_PIS_Data = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_PIS = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_FGTS_Retratacao = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_FGTS_Opcao = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Eleitor_Secao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Eleitor_Zona = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Eleitor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Reservista = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CBO = new DevExpress.XtraEditors.TextEdit();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.memoEdit_Memo_Saude = new DevExpress.XtraEditors.MemoEdit();
            this.comboBoxEdit_Tipo_Sanguineo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_CNH_Categorias = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CNH = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RG_Emissor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CTPS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CPF = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RG = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Jornada = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Periculosidade = new DevExpress.XtraEditors.MemoEdit();
            this.timeEdit_Jornada_Saida = new DevExpress.XtraEditors.TimeEdit();
            this.timeEdit_Jornada_Almoco_Entrada = new DevExpress.XtraEditors.TimeEdit();
            this.timeEdit_Jornada_Almoco_Saida = new DevExpress.XtraEditors.TimeEdit();
            this.timeEdit_Jornada_Entrada = new DevExpress.XtraEditors.TimeEdit();
            this.comboBoxEdit_Empreitada = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Tipo_Contrato = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixSessaoDetalhe = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.comboBoxEdit_Grau_Instrucao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Estado_Civil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Nome_Pai = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome_Mae = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Natural_De = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Nascimento = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Genero = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Nacionalidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Site = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Celular_Pessoal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FAX = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fone_Pessoal = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Endereco = new DevExpress.XtraEditors.XtraUserControl();
            this.dateEdit_Desligamento = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Admissao = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Abrir = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit_Foto = new DevExpress.XtraEditors.PictureEdit();
            this.textEdit_Matricula = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ramal_02 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ramal_01 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Email_Comercial = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tel_Comercial = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Departamento = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Departamento();
            this.caltarixFiltro_Cargo = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cargo();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Aba_MaisInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup20 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem71 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Aba_Remuneracao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Aba_Beneficiarios = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Aba_Afastamentos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Aba_Contribuicoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Aba_Ferias = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem69 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Aba_EPI = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem72 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Aba_Dicionario = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem70 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Aba_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem73 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fantasia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraOpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dependentes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Salario_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Centro_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco_Conta_Corrente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco_Agencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_PIS_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_PIS_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FGTS_Retratacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FGTS_Retratacao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FGTS_Opcao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FGTS_Opcao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Eleitor_Secao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Eleitor_Zona.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Eleitor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Reservista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CBO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Memo_Saude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Sanguineo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNH_Categorias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RG_Emissor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CTPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Jornada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Periculosidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Jornada_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Jornada_Almoco_Entrada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Jornada_Almoco_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Jornada_Entrada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Empreitada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Contrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grau_Instrucao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Estado_Civil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Pai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Mae.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natural_De.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Nascimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Nascimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Genero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Nacionalidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Site.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Celular_Pessoal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fone_Pessoal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Desligamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Desligamento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Admissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Admissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Foto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Matricula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ramal_02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ramal_01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Comercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tel_Comercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_MaisInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_Remuneracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_Beneficiarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_Afastamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_Contribuicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_Ferias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_EPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_Dicionario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aba_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Anexos);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_EPI);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Dicionario);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Ferias);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Contribuicoes);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Afastamentos);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Dependentes);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Beneficiario);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Salario_Inicial);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_CC_Limpar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_CC_Buscar);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Centro_Custo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Reservista);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Eleitor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CBO);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Eleitor_Zona);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Eleitor_Secao);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_FGTS_Opcao);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_FGTS_Retratacao);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_PIS_Data);
            this.layoutControl_Principal.Controls.Add(this.textEdit_PIS);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Banco_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Banco_Agencia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Banco_Conta_Corrente);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Remuneracao);
            this.layoutControl_Principal.Controls.Add(this.svgImageBox1);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Memo_Saude);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Sanguineo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNH_Categorias);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNH);
            this.layoutControl_Principal.Controls.Add(this.textEdit_RG_Emissor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CTPS);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CPF);
            this.layoutControl_Principal.Controls.Add(this.textEdit_RG);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Jornada);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Periculosidade);
            this.layoutControl_Principal.Controls.Add(this.timeEdit_Jornada_Saida);
            this.layoutControl_Principal.Controls.Add(this.timeEdit_Jornada_Almoco_Entrada);
            this.layoutControl_Principal.Controls.Add(this.timeEdit_Jornada_Almoco_Saida);
            this.layoutControl_Principal.Controls.Add(this.timeEdit_Jornada_Entrada);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Empreitada);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo_Contrato);
            this.layoutControl_Principal.Controls.Add(this.caltarixSessaoDetalhe);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Grau_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Estado_Civil);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome_Pai);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome_Mae);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Natural_De);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Nascimento);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Genero);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Nacionalidade);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Site);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Celular_Pessoal);
            this.layoutControl_Principal.Controls.Add(this.textEdit_FAX);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fone_Pessoal);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Endereco);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Desligamento);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Admissao);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Novo);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Abrir);
            this.layoutControl_Principal.Controls.Add(this.pictureEdit_Foto);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Matricula);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Ramal_02);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Ramal_01);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Email_Comercial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Tel_Comercial);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Departamento);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Cargo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Situacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(302, 348, 650, 578);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(990, 588);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Anexos
            // 
            this.xtraUserControl_Anexos.Location = new System.Drawing.Point(9, 165);
            this.xtraUserControl_Anexos.Name = "xtraUserControl_Anexos";
            this.xtraUserControl_Anexos.Size = new System.Drawing.Size(972, 389);
            this.xtraUserControl_Anexos.TabIndex = 175;
            // 
            // xtraUserControl_EPI
            // 
            this.xtraUserControl_EPI.Location = new System.Drawing.Point(9, 165);
            this.xtraUserControl_EPI.Name = "xtraUserControl_EPI";
            this.xtraUserControl_EPI.Size = new System.Drawing.Size(972, 389);
            this.xtraUserControl_EPI.TabIndex = 174;
            // 
            // caltarixFiltro_Funcionario_searchLookUpEdit_Superior
            // 
            this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Funcionario = null;
            this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Location = new System.Drawing.Point(502, 189);
            this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Name = "caltarixFiltro_Funcionario_searchLookUpEdit_Superior";
            this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Size = new System.Drawing.Size(476, 20);
            this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior.TabIndex = 173;
            // 
            // xtraUserControl_Dicionario
            // 
            this.xtraUserControl_Dicionario.Location = new System.Drawing.Point(9, 165);
            this.xtraUserControl_Dicionario.Name = "xtraUserControl_Dicionario";
            this.xtraUserControl_Dicionario.Size = new System.Drawing.Size(972, 389);
            this.xtraUserControl_Dicionario.TabIndex = 172;
            // 
            // xtraUserControl_Ferias
            // 
            this.xtraUserControl_Ferias.Location = new System.Drawing.Point(9, 165);
            this.xtraUserControl_Ferias.Name = "xtraUserControl_Ferias";
            this.xtraUserControl_Ferias.Size = new System.Drawing.Size(972, 389);
            this.xtraUserControl_Ferias.TabIndex = 171;
            // 
            // xtraUserControl_Contribuicoes
            // 
            this.xtraUserControl_Contribuicoes.Location = new System.Drawing.Point(9, 165);
            this.xtraUserControl_Contribuicoes.Name = "xtraUserControl_Contribuicoes";
            this.xtraUserControl_Contribuicoes.Size = new System.Drawing.Size(972, 389);
            this.xtraUserControl_Contribuicoes.TabIndex = 170;
            // 
            // xtraUserControl_Afastamentos
            // 
            this.xtraUserControl_Afastamentos.Location = new System.Drawing.Point(9, 165);
            this.xtraUserControl_Afastamentos.Name = "xtraUserControl_Afastamentos";
            this.xtraUserControl_Afastamentos.Size = new System.Drawing.Size(972, 389);
            this.xtraUserControl_Afastamentos.TabIndex = 169;
            // 
            // textEdit_Dependentes
            // 
            this.textEdit_Dependentes.Location = new System.Drawing.Point(902, 165);
            this.textEdit_Dependentes.Name = "textEdit_Dependentes";
            this.textEdit_Dependentes.Size = new System.Drawing.Size(79, 20);
            this.textEdit_Dependentes.StyleController = this.layoutControl_Principal;
            this.textEdit_Dependentes.TabIndex = 168;
            // 
            // xtraUserControl_Beneficiario
            // 
            this.xtraUserControl_Beneficiario.Location = new System.Drawing.Point(9, 189);
            this.xtraUserControl_Beneficiario.Name = "xtraUserControl_Beneficiario";
            this.xtraUserControl_Beneficiario.Size = new System.Drawing.Size(972, 365);
            this.xtraUserControl_Beneficiario.TabIndex = 167;
            // 
            // textEdit_Salario_Inicial
            // 
            this.textEdit_Salario_Inicial.Location = new System.Drawing.Point(853, 165);
            this.textEdit_Salario_Inicial.Name = "textEdit_Salario_Inicial";
            this.textEdit_Salario_Inicial.Size = new System.Drawing.Size(128, 20);
            this.textEdit_Salario_Inicial.StyleController = this.layoutControl_Principal;
            this.textEdit_Salario_Inicial.TabIndex = 166;
            // 
            // simpleButton_CC_Limpar
            // 
            this.simpleButton_CC_Limpar.Location = new System.Drawing.Point(768, 52);
            this.simpleButton_CC_Limpar.Name = "simpleButton_CC_Limpar";
            this.simpleButton_CC_Limpar.Size = new System.Drawing.Size(56, 20);
            this.simpleButton_CC_Limpar.StyleController = this.layoutControl_Principal;
            this.simpleButton_CC_Limpar.TabIndex = 165;
            this.simpleButton_CC_Limpar.Text = "Limpar";
            // 
            // simpleButton_CC_Buscar
            // 
            this.simpleButton_CC_Buscar.Location = new System.Drawing.Point(708, 52);
            this.simpleButton_CC_Buscar.Name = "simpleButton_CC_Buscar";
            this.simpleButton_CC_Buscar.Size = new System.Drawing.Size(56, 20);
            this.simpleButton_CC_Buscar.StyleController = this.layoutControl_Principal;
            this.simpleButton_CC_Buscar.TabIndex = 164;
            this.simpleButton_CC_Buscar.Text = "Buscar";
            // 
            // textEdit_Centro_Custo
            // 
            this.textEdit_Centro_Custo.Location = new System.Drawing.Point(517, 52);
            this.textEdit_Centro_Custo.Name = "textEdit_Centro_Custo";
            this.textEdit_Centro_Custo.Properties.ReadOnly = true;
            this.textEdit_Centro_Custo.Size = new System.Drawing.Size(187, 20);
            this.textEdit_Centro_Custo.StyleController = this.layoutControl_Principal;
            this.textEdit_Centro_Custo.TabIndex = 163;
            // 
            // xtraUserControl_Remuneracao
            // 
            this.xtraUserControl_Remuneracao.Location = new System.Drawing.Point(9, 189);
            this.xtraUserControl_Remuneracao.Name = "xtraUserControl_Remuneracao";
            this.xtraUserControl_Remuneracao.Size = new System.Drawing.Size(972, 365);
            this.xtraUserControl_Remuneracao.TabIndex = 160;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(502, 240);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(476, 158);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 159;
            // 
            // textEdit_Banco_Conta_Corrente
            // 
            this.textEdit_Banco_Conta_Corrente.Location = new System.Drawing.Point(291, 378);
            this.textEdit_Banco_Conta_Corrente.Name = "textEdit_Banco_Conta_Corrente";
            this.textEdit_Banco_Conta_Corrente.Size = new System.Drawing.Size(87, 20);
            this.textEdit_Banco_Conta_Corrente.StyleController = this.layoutControl_Principal;
            this.textEdit_Banco_Conta_Corrente.TabIndex = 158;
            // 
            // textEdit_Banco_Agencia
            // 
            this.textEdit_Banco_Agencia.Location = new System.Drawing.Point(66, 378);
            this.textEdit_Banco_Agencia.Name = "textEdit_Banco_Agencia";
            this.textEdit_Banco_Agencia.Size = new System.Drawing.Size(137, 20);
            this.textEdit_Banco_Agencia.StyleController = this.layoutControl_Principal;
            this.textEdit_Banco_Agencia.TabIndex = 157;
            // 
            // caltarixFiltro_Banco_searchLookUpEdit
            // 
            this.caltarixFiltro_Banco_searchLookUpEdit.Banco = null;
            this.caltarixFiltro_Banco_searchLookUpEdit.Location = new System.Drawing.Point(66, 354);
            this.caltarixFiltro_Banco_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco_searchLookUpEdit.Name = "caltarixFiltro_Banco_searchLookUpEdit";
            this.caltarixFiltro_Banco_searchLookUpEdit.Size = new System.Drawing.Size(426, 20);
            this.caltarixFiltro_Banco_searchLookUpEdit.TabIndex = 156;
            // 
            // dateEdit_PIS_Data
            // 
            this.dateEdit_PIS_Data.EditValue = null;
            this.dateEdit_PIS_Data.Location = new System.Drawing.Point(129, 303);
            this.dateEdit_PIS_Data.Name = "dateEdit_PIS_Data";
            this.dateEdit_PIS_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_PIS_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_PIS_Data.Size = new System.Drawing.Size(94, 20);
            this.dateEdit_PIS_Data.StyleController = this.layoutControl_Principal;
            this.dateEdit_PIS_Data.TabIndex = 155;
            // 
            // textEdit_PIS
            // 
            this.textEdit_PIS.Location = new System.Drawing.Point(292, 303);
            this.textEdit_PIS.Name = "textEdit_PIS";
            this.textEdit_PIS.Size = new System.Drawing.Size(200, 20);
            this.textEdit_PIS.StyleController = this.layoutControl_Principal;
            this.textEdit_PIS.TabIndex = 154;
            // 
            // dateEdit_FGTS_Retratacao
            // 
            this.dateEdit_FGTS_Retratacao.EditValue = null;
            this.dateEdit_FGTS_Retratacao.Location = new System.Drawing.Point(318, 279);
            this.dateEdit_FGTS_Retratacao.Name = "dateEdit_FGTS_Retratacao";
            this.dateEdit_FGTS_Retratacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_FGTS_Retratacao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_FGTS_Retratacao.Size = new System.Drawing.Size(84, 20);
            this.dateEdit_FGTS_Retratacao.StyleController = this.layoutControl_Principal;
            this.dateEdit_FGTS_Retratacao.TabIndex = 153;
            // 
            // dateEdit_FGTS_Opcao
            // 
            this.dateEdit_FGTS_Opcao.EditValue = null;
            this.dateEdit_FGTS_Opcao.Location = new System.Drawing.Point(129, 279);
            this.dateEdit_FGTS_Opcao.Name = "dateEdit_FGTS_Opcao";
            this.dateEdit_FGTS_Opcao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_FGTS_Opcao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_FGTS_Opcao.Size = new System.Drawing.Size(94, 20);
            this.dateEdit_FGTS_Opcao.StyleController = this.layoutControl_Principal;
            this.dateEdit_FGTS_Opcao.TabIndex = 152;
            // 
            // textEdit_Eleitor_Secao
            // 
            this.textEdit_Eleitor_Secao.Location = new System.Drawing.Point(437, 255);
            this.textEdit_Eleitor_Secao.Name = "textEdit_Eleitor_Secao";
            this.textEdit_Eleitor_Secao.Size = new System.Drawing.Size(55, 20);
            this.textEdit_Eleitor_Secao.StyleController = this.layoutControl_Principal;
            this.textEdit_Eleitor_Secao.TabIndex = 151;
            // 
            // textEdit_Eleitor_Zona
            // 
            this.textEdit_Eleitor_Zona.Location = new System.Drawing.Point(340, 255);
            this.textEdit_Eleitor_Zona.Name = "textEdit_Eleitor_Zona";
            this.textEdit_Eleitor_Zona.Size = new System.Drawing.Size(55, 20);
            this.textEdit_Eleitor_Zona.StyleController = this.layoutControl_Principal;
            this.textEdit_Eleitor_Zona.TabIndex = 150;
            // 
            // textEdit_Eleitor
            // 
            this.textEdit_Eleitor.Location = new System.Drawing.Point(129, 255);
            this.textEdit_Eleitor.Name = "textEdit_Eleitor";
            this.textEdit_Eleitor.Size = new System.Drawing.Size(174, 20);
            this.textEdit_Eleitor.StyleController = this.layoutControl_Principal;
            this.textEdit_Eleitor.TabIndex = 149;
            // 
            // textEdit_Reservista
            // 
            this.textEdit_Reservista.Location = new System.Drawing.Point(129, 231);
            this.textEdit_Reservista.Name = "textEdit_Reservista";
            this.textEdit_Reservista.Size = new System.Drawing.Size(363, 20);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
