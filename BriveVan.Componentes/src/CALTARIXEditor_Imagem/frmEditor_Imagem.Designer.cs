using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
    partial class frmEditor_Imagem
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Imagem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Historico;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Corte;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Transformar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Inverter;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Ajustes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Visualizacao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Salvar_Como;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Colar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Camera;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Copiar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desfazer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Refazer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Restaurar;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cortar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Aplicar_Corte;
        private DevExpress.XtraBars.BarEditItem barEditItem_Proporcao;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Proporcao;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Girar_Esquerda;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Girar_Direita;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Inverter_Horizontal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Inverter_Vertical;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Aparar_Bordas;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Deixar_Quadrada;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Preto_Branco;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ajustar_Tela;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Tamanho_Real;

        private DevExpress.XtraBars.BarEditItem barEditItem_Formato;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Formato;
        private DevExpress.XtraBars.BarEditItem barEditItem_Qualidade;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Qualidade;

        private DevExpress.XtraBars.BarStaticItem barStaticItem_Dimensoes;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Tamanho;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Corte;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Zoom;

        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraEditors.PanelControl panelControl_Lateral;

        private DevExpress.XtraEditors.GroupControl groupControl_Tamanho;
        private DevExpress.XtraEditors.GroupControl groupControl_Cores;

        private DevExpress.XtraEditors.LabelControl labelControl_Lado_Maior;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Lado_Maior;
        private DevExpress.XtraEditors.LabelControl labelControl_Largura;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Largura;
        private DevExpress.XtraEditors.LabelControl labelControl_Altura;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Altura;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Manter_Proporcao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Redimensionar;

        private DevExpress.XtraEditors.LabelControl labelControl_Brilho;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_Brilho;
        private DevExpress.XtraEditors.LabelControl labelControl_Contraste;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_Contraste;
        private DevExpress.XtraEditors.LabelControl labelControl_Saturacao;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_Saturacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar_Cores;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Zerar_Cores;

        private CALTARIXEditor_Imagem_Canvas caltarixCanvas;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Forms Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditor_Imagem));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Abrir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Colar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Camera = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Copiar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desfazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Refazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Restaurar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cortar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Aplicar_Corte = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Proporcao = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox_Proporcao = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem_Girar_Esquerda = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Girar_Direita = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Inverter_Horizontal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Inverter_Vertical = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Aparar_Bordas = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Deixar_Quadrada = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Preto_Branco = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ajustar_Tela = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tamanho_Real = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Formato = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox_Formato = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_Qualidade = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit_Qualidade = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barStaticItem_Dimensoes = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Tamanho = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Corte = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Zoom = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Imagem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Historico = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Corte = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Transformar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Inverter = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Ajustes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Visualizacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Salvar_Como = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Lateral = new DevExpress.XtraEditors.PanelControl();
            this.groupControl_Cores = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Zerar_Cores = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Aplicar_Cores = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarControl_Saturacao = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl_Saturacao = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControl_Contraste = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl_Contraste = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControl_Brilho = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl_Brilho = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Tamanho = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Redimensionar = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Lado_Maior = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Lado_Maior = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Manter_Proporcao = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Altura = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Altura = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Largura = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Largura = new DevExpress.XtraEditors.LabelControl();
            this.caltarixCanvas = new BriveVan.Componentes.CALTARIXEditor_Imagem.CALTARIXEditor_Imagem_Canvas();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Proporcao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Formato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Qualidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Lateral)).BeginInit();
            this.panelControl_Lateral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cores)).BeginInit();
            this.groupControl_Cores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Saturacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Saturacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Contraste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Contraste.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Brilho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Brilho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Tamanho)).BeginInit();
            this.groupControl_Tamanho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lado_Maior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Manter_Proporcao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Altura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Largura.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barButtonItem_Abrir,
            this.barButtonItem_Colar,
            this.barButtonItem_Camera,
            this.barButtonItem_Copiar,
            this.barButtonItem_Desfazer,
            this.barButtonItem_Refazer,
            this.barButtonItem_Restaurar,
            this.barButtonItem_Cortar,
            this.barButtonItem_Aplicar_Corte,
            this.barEditItem_Proporcao,
            this.barButtonItem_Girar_Esquerda,
            this.barButtonItem_Girar_Direita,
            this.barButtonItem_Inverter_Horizontal,
            this.barButtonItem_Inverter_Vertical,
            this.barButtonItem_Aparar_Bordas,
            this.barButtonItem_Deixar_Quadrada,
            this.barButtonItem_Preto_Branco,
            this.barButtonItem_Ajustar_Tela,
            this.barButtonItem_Tamanho_Real,
            this.barEditItem_Formato,
            this.barEditItem_Qualidade,
            this.barStaticItem_Dimensoes,
            this.barStaticItem_Tamanho,
            this.barStaticItem_Corte,
            this.barStaticItem_Zoom});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 26;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_Proporcao,
            this.repositoryItemComboBox_Formato,
            this.repositoryItemSpinEdit_Qualidade});
            this.ribbon.Size = new System.Drawing.Size(1280, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Abrir
            // 
            this.barButtonItem_Abrir.Caption = "Abrir";
            this.barButtonItem_Abrir.Id = 1;
            this.barButtonItem_Abrir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // 
            // barButtonItem_Colar
            // 
            this.barButtonItem_Colar.Caption = "Colar";
            this.barButtonItem_Colar.Id = 2;
            this.barButtonItem_Colar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Colar.ImageOptions.SvgImage")));
            this.barButtonItem_Colar.Name = "barButtonItem_Colar";
            this.barButtonItem_Colar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Camera
            // 
            this.barButtonItem_Camera.Caption = "Câmera";
            this.barButtonItem_Camera.Id = 25;
            this.barButtonItem_Camera.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Camera.ImageOptions.SvgImage")));
            this.barButtonItem_Camera.Name = "barButtonItem_Camera";
            this.barButtonItem_Camera.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Copiar
            // 
            this.barButtonItem_Copiar.Caption = "Copiar";
            this.barButtonItem_Copiar.Id = 3;
            this.barButtonItem_Copiar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Copiar.ImageOptions.SvgImage")));
            this.barButtonItem_Copiar.Name = "barButtonItem_Copiar";
            this.barButtonItem_Copiar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Desfazer
            // 
            this.barButtonItem_Desfazer.Caption = "Desfazer";
            this.barButtonItem_Desfazer.Id = 4;
            this.barButtonItem_Desfazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desfazer.ImageOptions.SvgImage")));
            this.barButtonItem_Desfazer.Name = "barButtonItem_Desfazer";
            // 
            // barButtonItem_Refazer
            // 
            this.barButtonItem_Refazer.Caption = "Refazer";
            this.barButtonItem_Refazer.Id = 5;
            this.barButtonItem_Refazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Refazer.ImageOptions.SvgImage")));
            this.barButtonItem_Refazer.Name = "barButtonItem_Refazer";
            this.barButtonItem_Refazer.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Restaurar
            // 
            this.barButtonItem_Restaurar.Caption = "Restaurar Original";
            this.barButtonItem_Restaurar.Id = 6;
            this.barButtonItem_Restaurar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Restaurar.ImageOptions.SvgImage")));
            this.barButtonItem_Restaurar.Name = "barButtonItem_Restaurar";
            this.barButtonItem_Restaurar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Cortar
            // 
            this.barButtonItem_Cortar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItem_Cortar.Caption = "Cortar";
            this.barButtonItem_Cortar.Id = 7;
            this.barButtonItem_Cortar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cortar.ImageOptions.SvgImage")));
            this.barButtonItem_Cortar.Name = "barButtonItem_Cortar";
            // 
            // barButtonItem_Aplicar_Corte
            // 
            this.barButtonItem_Aplicar_Corte.Caption = "Aplicar Corte";
            this.barButtonItem_Aplicar_Corte.Id = 8;
            this.barButtonItem_Aplicar_Corte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Aplicar_Corte.ImageOptions.SvgImage")));
            this.barButtonItem_Aplicar_Corte.Name = "barButtonItem_Aplicar_Corte";
            this.barButtonItem_Aplicar_Corte.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barEditItem_Proporcao
            // 
            this.barEditItem_Proporcao.Caption = "Proporção";
            this.barEditItem_Proporcao.Edit = this.repositoryItemComboBox_Proporcao;
            this.barEditItem_Proporcao.EditWidth = 80;
            this.barEditItem_Proporcao.Id = 9;
            this.barEditItem_Proporcao.Name = "barEditItem_Proporcao";
            // 
            // repositoryItemComboBox_Proporcao
            // 
            this.repositoryItemComboBox_Proporcao.AutoHeight = false;
            this.repositoryItemComboBox_Proporcao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Proporcao.Name = "repositoryItemComboBox_Proporcao";
            this.repositoryItemComboBox_Proporcao.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem_Girar_Esquerda
            // 
            this.barButtonItem_Girar_Esquerda.Caption = "Girar à Esquerda";
            this.barButtonItem_Girar_Esquerda.Id = 10;
            this.barButtonItem_Girar_Esquerda.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Girar_Esquerda.ImageOptions.SvgImage")));
            this.barButtonItem_Girar_Esquerda.Name = "barButtonItem_Girar_Esquerda";
            this.barButtonItem_Girar_Esquerda.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Girar_Direita
            // 
            this.barButtonItem_Girar_Direita.Caption = "Girar à Direita";
            this.barButtonItem_Girar_Direita.Id = 11;
            this.barButtonItem_Girar_Direita.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Girar_Direita.ImageOptions.SvgImage")));
            this.barButtonItem_Girar_Direita.Name = "barButtonItem_Girar_Direita";
            this.barButtonItem_Girar_Direita.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Inverter_Horizontal
            // 
            this.barButtonItem_Inverter_Horizontal.Caption = "Inverter Horizontal";
            this.barButtonItem_Inverter_Horizontal.Id = 12;
            this.barButtonItem_Inverter_Horizontal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Inverter_Horizontal.ImageOptions.SvgImage")));
            this.barButtonItem_Inverter_Horizontal.Name = "barButtonItem_Inverter_Horizontal";
            this.barButtonItem_Inverter_Horizontal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Inverter_Vertical
            // 
            this.barButtonItem_Inverter_Vertical.Caption = "Inverter Vertical";
            this.barButtonItem_Inverter_Vertical.Id = 13;
            this.barButtonItem_Inverter_Vertical.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Inverter_Vertical.ImageOptions.SvgImage")));
            this.barButtonItem_Inverter_Vertical.Name = "barButtonItem_Inverter_Vertical";
            this.barButtonItem_Inverter_Vertical.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Aparar_Bordas
            // 
            this.barButtonItem_Aparar_Bordas.Caption = "Aparar Bordas";
            this.barButtonItem_Aparar_Bordas.Id = 14;
            this.barButtonItem_Aparar_Bordas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Aparar_Bordas.ImageOptions.SvgImage")));
            this.barButtonItem_Aparar_Bordas.Name = "barButtonItem_Aparar_Bordas";
            this.barButtonItem_Aparar_Bordas.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Deixar_Quadrada
            // 
            this.barButtonItem_Deixar_Quadrada.Caption = "Deixar Quadrada";
            this.barButtonItem_Deixar_Quadrada.Id = 15;
            this.barButtonItem_Deixar_Quadrada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Deixar_Quadrada.ImageOptions.SvgImage")));
            this.barButtonItem_Deixar_Quadrada.Name = "barButtonItem_Deixar_Quadrada";
            this.barButtonItem_Deixar_Quadrada.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Preto_Branco
            // 
            this.barButtonItem_Preto_Branco.Caption = "Preto e Branco";
            this.barButtonItem_Preto_Branco.Id = 16;
            this.barButtonItem_Preto_Branco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Preto_Branco.ImageOptions.SvgImage")));
            this.barButtonItem_Preto_Branco.Name = "barButtonItem_Preto_Branco";
            this.barButtonItem_Preto_Branco.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Ajustar_Tela
            // 
            this.barButtonItem_Ajustar_Tela.Caption = "Ajustar à Tela";
            this.barButtonItem_Ajustar_Tela.Id = 17;
            this.barButtonItem_Ajustar_Tela.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ajustar_Tela.ImageOptions.SvgImage")));
            this.barButtonItem_Ajustar_Tela.Name = "barButtonItem_Ajustar_Tela";
            this.barButtonItem_Ajustar_Tela.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem_Tamanho_Real
            // 
            this.barButtonItem_Tamanho_Real.Caption = "Tamanho Real";
            this.barButtonItem_Tamanho_Real.Id = 18;
            this.barButtonItem_Tamanho_Real.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Tamanho_Real.ImageOptions.SvgImage")));
            this.barButtonItem_Tamanho_Real.Name = "barButtonItem_Tamanho_Real";
            this.barButtonItem_Tamanho_Real.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barEditItem_Formato
            // 
            this.barEditItem_Formato.Caption = "Formato";
            this.barEditItem_Formato.Edit = this.repositoryItemComboBox_Formato;
            this.barEditItem_Formato.EditWidth = 140;
            this.barEditItem_Formato.Id = 19;
            this.barEditItem_Formato.Name = "barEditItem_Formato";
            // 
            // repositoryItemComboBox_Formato
            // 
            this.repositoryItemComboBox_Formato.AutoHeight = false;
            this.repositoryItemComboBox_Formato.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Formato.Name = "repositoryItemComboBox_Formato";
            this.repositoryItemComboBox_Formato.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItem_Qualidade
            // 
            this.barEditItem_Qualidade.Caption = "Qualidade";
            this.barEditItem_Qualidade.Edit = this.repositoryItemSpinEdit_Qualidade;
            this.barEditItem_Qualidade.EditWidth = 60;
            this.barEditItem_Qualidade.Id = 20;
            this.barEditItem_Qualidade.Name = "barEditItem_Qualidade";
            // 
            // repositoryItemSpinEdit_Qualidade
            // 
            this.repositoryItemSpinEdit_Qualidade.AutoHeight = false;
            this.repositoryItemSpinEdit_Qualidade.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit_Qualidade.IsFloatValue = false;
            this.repositoryItemSpinEdit_Qualidade.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_Qualidade.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_Qualidade.Name = "repositoryItemSpinEdit_Qualidade";
            // 
            // barStaticItem_Dimensoes
            // 
            this.barStaticItem_Dimensoes.Id = 21;
            this.barStaticItem_Dimensoes.Name = "barStaticItem_Dimensoes";
            // 
            // barStaticItem_Tamanho
            // 
            this.barStaticItem_Tamanho.Id = 22;
            this.barStaticItem_Tamanho.Name = "barStaticItem_Tamanho";
            // 
            // barStaticItem_Corte
            // 
            this.barStaticItem_Corte.Id = 23;
            this.barStaticItem_Corte.Name = "barStaticItem_Corte";
            // 
            // barStaticItem_Zoom
            // 
            this.barStaticItem_Zoom.Id = 24;
            this.barStaticItem_Zoom.Name = "barStaticItem_Zoom";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Imagem,
            this.ribbonPageGroup_Historico,
            this.ribbonPageGroup_Corte,
            this.ribbonPageGroup_Transformar,
            this.ribbonPageGroup_Inverter,
            this.ribbonPageGroup_Ajustes,
            this.ribbonPageGroup_Visualizacao,
            this.ribbonPageGroup_Salvar_Como});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Imagem
            // 
            this.ribbonPageGroup_Imagem.AllowTextClipping = false;
            this.ribbonPageGroup_Imagem.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup_Imagem.ItemLinks.Add(this.barButtonItem_Colar);
            this.ribbonPageGroup_Imagem.ItemLinks.Add(this.barButtonItem_Camera);
            this.ribbonPageGroup_Imagem.ItemLinks.Add(this.barButtonItem_Copiar);
            this.ribbonPageGroup_Imagem.Name = "ribbonPageGroup_Imagem";
            this.ribbonPageGroup_Imagem.Text = "Imagem";
            // 
            // ribbonPageGroup_Historico
            // 
            this.ribbonPageGroup_Historico.AllowTextClipping = false;
            this.ribbonPageGroup_Historico.ItemLinks.Add(this.barButtonItem_Desfazer);
            this.ribbonPageGroup_Historico.ItemLinks.Add(this.barButtonItem_Refazer);
            this.ribbonPageGroup_Historico.ItemLinks.Add(this.barButtonItem_Restaurar);
            this.ribbonPageGroup_Historico.Name = "ribbonPageGroup_Historico";
            this.ribbonPageGroup_Historico.Text = "Histórico";
            // 
            // ribbonPageGroup_Corte
            // 
            this.ribbonPageGroup_Corte.AllowTextClipping = false;
            this.ribbonPageGroup_Corte.ItemLinks.Add(this.barButtonItem_Cortar);
            this.ribbonPageGroup_Corte.ItemLinks.Add(this.barButtonItem_Aplicar_Corte);
            this.ribbonPageGroup_Corte.ItemLinks.Add(this.barEditItem_Proporcao);
            this.ribbonPageGroup_Corte.Name = "ribbonPageGroup_Corte";
            this.ribbonPageGroup_Corte.Text = "Corte";
            // 
            // ribbonPageGroup_Transformar
            // 
            this.ribbonPageGroup_Transformar.AllowTextClipping = false;
            this.ribbonPageGroup_Transformar.ItemLinks.Add(this.barButtonItem_Girar_Esquerda);
            this.ribbonPageGroup_Transformar.ItemLinks.Add(this.barButtonItem_Girar_Direita);
            this.ribbonPageGroup_Transformar.Name = "ribbonPageGroup_Transformar";
            this.ribbonPageGroup_Transformar.Text = "Girar";
            // 
            // ribbonPageGroup_Inverter
            // 
            this.ribbonPageGroup_Inverter.AllowTextClipping = false;
            this.ribbonPageGroup_Inverter.ItemLinks.Add(this.barButtonItem_Inverter_Horizontal);
            this.ribbonPageGroup_Inverter.ItemLinks.Add(this.barButtonItem_Inverter_Vertical);
            this.ribbonPageGroup_Inverter.Name = "ribbonPageGroup_Inverter";
            this.ribbonPageGroup_Inverter.Text = "Inverter";
            // 
            // ribbonPageGroup_Ajustes
            // 
            this.ribbonPageGroup_Ajustes.AllowTextClipping = false;
            this.ribbonPageGroup_Ajustes.ItemLinks.Add(this.barButtonItem_Aparar_Bordas);
            this.ribbonPageGroup_Ajustes.ItemLinks.Add(this.barButtonItem_Deixar_Quadrada);
            this.ribbonPageGroup_Ajustes.ItemLinks.Add(this.barButtonItem_Preto_Branco);
            this.ribbonPageGroup_Ajustes.Name = "ribbonPageGroup_Ajustes";
            this.ribbonPageGroup_Ajustes.Text = "Ajustes";
            // 
            // ribbonPageGroup_Visualizacao
            // 
            this.ribbonPageGroup_Visualizacao.AllowTextClipping = false;
            this.ribbonPageGroup_Visualizacao.ItemLinks.Add(this.barButtonItem_Ajustar_Tela);
            this.ribbonPageGroup_Visualizacao.ItemLinks.Add(this.barButtonItem_Tamanho_Real);
            this.ribbonPageGroup_Visualizacao.Name = "ribbonPageGroup_Visualizacao";
            this.ribbonPageGroup_Visualizacao.Text = "Visualização";
            // 
            // ribbonPageGroup_Salvar_Como
            // 
            this.ribbonPageGroup_Salvar_Como.AllowTextClipping = false;
            this.ribbonPageGroup_Salvar_Como.ItemLinks.Add(this.barEditItem_Formato);
            this.ribbonPageGroup_Salvar_Como.ItemLinks.Add(this.barEditItem_Qualidade);
            this.ribbonPageGroup_Salvar_Como.Name = "ribbonPageGroup_Salvar_Como";
            this.ribbonPageGroup_Salvar_Como.Text = "Salvar Como";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Dimensoes);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Tamanho);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Corte);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Zoom);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 736);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1280, 24);
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Aviso.Location = new System.Drawing.Point(0, 158);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(0, 13);
            this.labelControl_Aviso.TabIndex = 1;
            this.labelControl_Aviso.Visible = false;
            // 
            // panelControl_Lateral
            // 
            this.panelControl_Lateral.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Lateral.Controls.Add(this.groupControl_Cores);
            this.panelControl_Lateral.Controls.Add(this.groupControl_Tamanho);
            this.panelControl_Lateral.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl_Lateral.Location = new System.Drawing.Point(1040, 171);
            this.panelControl_Lateral.Name = "panelControl_Lateral";
            this.panelControl_Lateral.Size = new System.Drawing.Size(240, 565);
            this.panelControl_Lateral.TabIndex = 2;
            // 
            // groupControl_Cores
            // 
            this.groupControl_Cores.Controls.Add(this.simpleButton_Zerar_Cores);
            this.groupControl_Cores.Controls.Add(this.simpleButton_Aplicar_Cores);
            this.groupControl_Cores.Controls.Add(this.trackBarControl_Saturacao);
            this.groupControl_Cores.Controls.Add(this.labelControl_Saturacao);
            this.groupControl_Cores.Controls.Add(this.trackBarControl_Contraste);
            this.groupControl_Cores.Controls.Add(this.labelControl_Contraste);
            this.groupControl_Cores.Controls.Add(this.trackBarControl_Brilho);
            this.groupControl_Cores.Controls.Add(this.labelControl_Brilho);
            this.groupControl_Cores.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Cores.Location = new System.Drawing.Point(0, 190);
            this.groupControl_Cores.Name = "groupControl_Cores";
            this.groupControl_Cores.Size = new System.Drawing.Size(240, 250);
            this.groupControl_Cores.TabIndex = 1;
            this.groupControl_Cores.Text = "Cores";
            // 
            // simpleButton_Zerar_Cores
            // 
            this.simpleButton_Zerar_Cores.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Zerar_Cores.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Zerar_Cores.ImageOptions.SvgImage")));
            this.simpleButton_Zerar_Cores.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Zerar_Cores.Location = new System.Drawing.Point(122, 212);
            this.simpleButton_Zerar_Cores.Name = "simpleButton_Zerar_Cores";
            this.simpleButton_Zerar_Cores.Size = new System.Drawing.Size(105, 26);
            this.simpleButton_Zerar_Cores.TabIndex = 4;
            this.simpleButton_Zerar_Cores.Text = "Zerar";
            // 
            // simpleButton_Aplicar_Cores
            // 
            this.simpleButton_Aplicar_Cores.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Aplicar_Cores.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Aplicar_Cores.ImageOptions.SvgImage")));
            this.simpleButton_Aplicar_Cores.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Aplicar_Cores.Location = new System.Drawing.Point(12, 212);
            this.simpleButton_Aplicar_Cores.Name = "simpleButton_Aplicar_Cores";
            this.simpleButton_Aplicar_Cores.Size = new System.Drawing.Size(105, 26);
            this.simpleButton_Aplicar_Cores.TabIndex = 3;
            this.simpleButton_Aplicar_Cores.Text = "Aplicar";
            // 
            // trackBarControl_Saturacao
            // 
            this.trackBarControl_Saturacao.Location = new System.Drawing.Point(12, 163);
            this.trackBarControl_Saturacao.Name = "trackBarControl_Saturacao";
            this.trackBarControl_Saturacao.Properties.Maximum = 100;
            this.trackBarControl_Saturacao.Properties.Minimum = -100;
            this.trackBarControl_Saturacao.Properties.ShowValueToolTip = true;
            this.trackBarControl_Saturacao.Properties.TickFrequency = 25;
            this.trackBarControl_Saturacao.Size = new System.Drawing.Size(215, 45);
            this.trackBarControl_Saturacao.TabIndex = 2;
            this.trackBarControl_Saturacao.Value = 0;
            // 
            // labelControl_Saturacao
            // 
            this.labelControl_Saturacao.Location = new System.Drawing.Point(12, 147);
            this.labelControl_Saturacao.Name = "labelControl_Saturacao";
            this.labelControl_Saturacao.Size = new System.Drawing.Size(49, 13);
            this.labelControl_Saturacao.TabIndex = 7;
            this.labelControl_Saturacao.Text = "Saturação";
            // 
            // trackBarControl_Contraste
            // 
            this.trackBarControl_Contraste.Location = new System.Drawing.Point(12, 100);
            this.trackBarControl_Contraste.Name = "trackBarControl_Contraste";
            this.trackBarControl_Contraste.Properties.Maximum = 100;
            this.trackBarControl_Contraste.Properties.Minimum = -100;
            this.trackBarControl_Contraste.Properties.ShowValueToolTip = true;
            this.trackBarControl_Contraste.Properties.TickFrequency = 25;
            this.trackBarControl_Contraste.Size = new System.Drawing.Size(215, 45);
            this.trackBarControl_Contraste.TabIndex = 1;
            this.trackBarControl_Contraste.Value = 0;
            // 
            // labelControl_Contraste
            // 
            this.labelControl_Contraste.Location = new System.Drawing.Point(12, 84);
            this.labelControl_Contraste.Name = "labelControl_Contraste";
            this.labelControl_Contraste.Size = new System.Drawing.Size(48, 13);
            this.labelControl_Contraste.TabIndex = 6;
            this.labelControl_Contraste.Text = "Contraste";
            // 
            // trackBarControl_Brilho
            // 
            this.trackBarControl_Brilho.Location = new System.Drawing.Point(12, 37);
            this.trackBarControl_Brilho.Name = "trackBarControl_Brilho";
            this.trackBarControl_Brilho.Properties.Maximum = 100;
            this.trackBarControl_Brilho.Properties.Minimum = -100;
            this.trackBarControl_Brilho.Properties.ShowValueToolTip = true;
            this.trackBarControl_Brilho.Properties.TickFrequency = 25;
            this.trackBarControl_Brilho.Size = new System.Drawing.Size(215, 45);
            this.trackBarControl_Brilho.TabIndex = 0;
            this.trackBarControl_Brilho.Value = 0;
            // 
            // labelControl_Brilho
            // 
            this.labelControl_Brilho.Location = new System.Drawing.Point(12, 21);
            this.labelControl_Brilho.Name = "labelControl_Brilho";
            this.labelControl_Brilho.Size = new System.Drawing.Size(26, 13);
            this.labelControl_Brilho.TabIndex = 5;
            this.labelControl_Brilho.Text = "Brilho";
            // 
            // groupControl_Tamanho
            // 
            this.groupControl_Tamanho.Controls.Add(this.simpleButton_Redimensionar);
            this.groupControl_Tamanho.Controls.Add(this.comboBoxEdit_Lado_Maior);
            this.groupControl_Tamanho.Controls.Add(this.labelControl_Lado_Maior);
            this.groupControl_Tamanho.Controls.Add(this.checkEdit_Manter_Proporcao);
            this.groupControl_Tamanho.Controls.Add(this.spinEdit_Altura);
            this.groupControl_Tamanho.Controls.Add(this.labelControl_Altura);
            this.groupControl_Tamanho.Controls.Add(this.spinEdit_Largura);
            this.groupControl_Tamanho.Controls.Add(this.labelControl_Largura);
            this.groupControl_Tamanho.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Tamanho.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Tamanho.Name = "groupControl_Tamanho";
            this.groupControl_Tamanho.Size = new System.Drawing.Size(240, 190);
            this.groupControl_Tamanho.TabIndex = 0;
            this.groupControl_Tamanho.Text = "Redimensionar";
            // 
            // simpleButton_Redimensionar
            // 
            this.simpleButton_Redimensionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Redimensionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Redimensionar.ImageOptions.SvgImage")));
            this.simpleButton_Redimensionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Redimensionar.Location = new System.Drawing.Point(12, 152);
            this.simpleButton_Redimensionar.Name = "simpleButton_Redimensionar";
            this.simpleButton_Redimensionar.Size = new System.Drawing.Size(215, 26);
            this.simpleButton_Redimensionar.TabIndex = 4;
            this.simpleButton_Redimensionar.Text = "Aplicar";
            // 
            // comboBoxEdit_Lado_Maior
            // 
            this.comboBoxEdit_Lado_Maior.Location = new System.Drawing.Point(107, 31);
            this.comboBoxEdit_Lado_Maior.Name = "comboBoxEdit_Lado_Maior";
            this.comboBoxEdit_Lado_Maior.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Lado_Maior.Properties.Items.AddRange(new object[] {
            "640",
            "800",
            "1024",
            "1280",
            "1600",
            "1920"});
            this.comboBoxEdit_Lado_Maior.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Lado_Maior.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEdit_Lado_Maior.TabIndex = 0;
            // 
            // labelControl_Lado_Maior
            // 
            this.labelControl_Lado_Maior.Location = new System.Drawing.Point(12, 34);
            this.labelControl_Lado_Maior.Name = "labelControl_Lado_Maior";
            this.labelControl_Lado_Maior.Size = new System.Drawing.Size(52, 13);
            this.labelControl_Lado_Maior.TabIndex = 5;
            this.labelControl_Lado_Maior.Text = "Lado Maior";
            // 
            // checkEdit_Manter_Proporcao
            // 
            this.checkEdit_Manter_Proporcao.EditValue = true;
            this.checkEdit_Manter_Proporcao.Location = new System.Drawing.Point(10, 123);
            this.checkEdit_Manter_Proporcao.Name = "checkEdit_Manter_Proporcao";
            this.checkEdit_Manter_Proporcao.Properties.Caption = "Manter Proporção";
            this.checkEdit_Manter_Proporcao.Size = new System.Drawing.Size(217, 20);
            this.checkEdit_Manter_Proporcao.TabIndex = 3;
            // 
            // spinEdit_Altura
            // 
            this.spinEdit_Altura.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Altura.Location = new System.Drawing.Point(107, 93);
            this.spinEdit_Altura.Name = "spinEdit_Altura";
            this.spinEdit_Altura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Altura.Properties.IsFloatValue = false;
            this.spinEdit_Altura.Properties.MaxValue = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.spinEdit_Altura.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Altura.Size = new System.Drawing.Size(120, 20);
            this.spinEdit_Altura.TabIndex = 2;
            // 
            // labelControl_Altura
            // 
            this.labelControl_Altura.Location = new System.Drawing.Point(12, 96);
            this.labelControl_Altura.Name = "labelControl_Altura";
            this.labelControl_Altura.Size = new System.Drawing.Size(29, 13);
            this.labelControl_Altura.TabIndex = 7;
            this.labelControl_Altura.Text = "Altura";
            // 
            // spinEdit_Largura
            // 
            this.spinEdit_Largura.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Largura.Location = new System.Drawing.Point(107, 62);
            this.spinEdit_Largura.Name = "spinEdit_Largura";
            this.spinEdit_Largura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Largura.Properties.IsFloatValue = false;
            this.spinEdit_Largura.Properties.MaxValue = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.spinEdit_Largura.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Largura.Size = new System.Drawing.Size(120, 20);
            this.spinEdit_Largura.TabIndex = 1;
            // 
            // labelControl_Largura
            // 
            this.labelControl_Largura.Location = new System.Drawing.Point(12, 65);
            this.labelControl_Largura.Name = "labelControl_Largura";
            this.labelControl_Largura.Size = new System.Drawing.Size(37, 13);
            this.labelControl_Largura.TabIndex = 6;
            this.labelControl_Largura.Text = "Largura";
            // 
            // caltarixCanvas
            // 
            this.caltarixCanvas.AutoScroll = true;
            this.caltarixCanvas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.caltarixCanvas.CALTARIX_Imagem = null;
            this.caltarixCanvas.CALTARIX_Modo_Corte = false;
            this.caltarixCanvas.CALTARIX_Proporcao = 0F;
            this.caltarixCanvas.Cursor = System.Windows.Forms.Cursors.Default;
            this.caltarixCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixCanvas.Location = new System.Drawing.Point(0, 171);
            this.caltarixCanvas.Name = "caltarixCanvas";
            this.caltarixCanvas.Size = new System.Drawing.Size(1040, 565);
            this.caltarixCanvas.TabIndex = 0;
            // 
            // frmEditor_Imagem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.caltarixCanvas);
            this.Controls.Add(this.panelControl_Lateral);
            this.Controls.Add(this.labelControl_Aviso);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmEditor_Imagem";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Editor de Imagem";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Proporcao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Formato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Qualidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Lateral)).EndInit();
            this.panelControl_Lateral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cores)).EndInit();
            this.groupControl_Cores.ResumeLayout(false);
            this.groupControl_Cores.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Saturacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Saturacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Contraste.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Contraste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Brilho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_Brilho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Tamanho)).EndInit();
            this.groupControl_Tamanho.ResumeLayout(false);
            this.groupControl_Tamanho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lado_Maior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Manter_Proporcao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Altura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Largura.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
