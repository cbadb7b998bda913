/*
 * Places the employee form's editors into titled layout groups and tabs, fixing each item's
 * position, size and caption.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public partial class frmFuncionario : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each tab's caption icon is loaded as an SVG from the form's resources and drawn at
        /// 20×20.
        /// </summary>
        private void InitializeComponentPart3()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFuncionario));
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.emptySpaceItem10,
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.emptySpaceItem12});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 236);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup8.Size = new System.Drawing.Size(471, 157);
            this.layoutControlGroup8.Text = "Jornada";
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.timeEdit_Jornada_Entrada;
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.Text = "Início da Jornada:";
            this.layoutControlItem32.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem32.TextToControlDistance = 5;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.timeEdit_Jornada_Almoco_Saida;
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem33.MaxSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem33.MinSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem33.Text = "Saída Almoço:";
            this.layoutControlItem33.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem33.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem33.TextToControlDistance = 5;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.timeEdit_Jornada_Almoco_Entrada;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem34.MaxSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.Text = "Retorno Almoço:";
            this.layoutControlItem34.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem34.TextToControlDistance = 5;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.timeEdit_Jornada_Saida;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.Text = "Fim da Jornada:";
            this.layoutControlItem35.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem35.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem35.TextToControlDistance = 5;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.comboBoxEdit_Tipo_Contrato;
            this.layoutControlItem30.Location = new System.Drawing.Point(170, 0);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem30.Text = "Tipo de Contrato:";
            this.layoutControlItem30.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(105, 20);
            this.layoutControlItem30.TextToControlDistance = 5;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.comboBoxEdit_Empreitada;
            this.layoutControlItem31.Location = new System.Drawing.Point(170, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem31.Text = "Nome da Empreitada:";
            this.layoutControlItem31.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(105, 20);
            this.layoutControlItem31.TextToControlDistance = 5;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.Location = new System.Drawing.Point(160, 0);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(10, 96);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem36.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.layoutControlItem36.Control = this.memoEdit_Periculosidade;
            this.layoutControlItem36.Location = new System.Drawing.Point(170, 48);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(295, 48);
            this.layoutControlItem36.Text = "Observaçoes sobre Periculosidade:";
            this.layoutControlItem36.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(105, 20);
            this.layoutControlItem36.TextToControlDistance = 5;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.textEdit_Jornada;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(465, 24);
            this.layoutControlItem37.Text = "Jornada por Extenso:";
            this.layoutControlItem37.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem37.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem37.TextToControlDistance = 5;
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(465, 10);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem23,
            this.layoutControlItem22,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem28,
            this.layoutControlItem27});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 113);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup9.Size = new System.Drawing.Size(643, 123);
            this.layoutControlGroup9.Text = "Informações Pessoais";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.comboBoxEdit_Nacionalidade;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem21.Text = "Nacionalidade:";
            this.layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem21.TextToControlDistance = 5;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.dateEdit_Nascimento;
            this.layoutControlItem23.Location = new System.Drawing.Point(295, 0);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(173, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(173, 24);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Text = "Nascimento:";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem23.TextToControlDistance = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.comboBoxEdit_Genero;
            this.layoutControlItem22.Location = new System.Drawing.Point(468, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem22.Text = "Gênero:";
            this.layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(39, 13);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEdit_Natural_De;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(637, 24);
            this.layoutControlItem24.Text = "Natural de:";
            this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem24.TextToControlDistance = 5;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.textEdit_Nome_Mae;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(323, 24);
            this.layoutControlItem25.Text = "Nome da Mãe:";
            this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem25.TextToControlDistance = 5;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEdit_Nome_Pai;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(323, 24);
            this.layoutControlItem26.Text = "Nome do Pai:";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.comboBoxEdit_Grau_Instrucao;
            this.layoutControlItem28.Location = new System.Drawing.Point(323, 48);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem28.Text = "Grau de Instrução:";
            this.layoutControlItem28.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(91, 13);
            this.layoutControlItem28.TextToControlDistance = 5;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.comboBoxEdit_Estado_Civil;
            this.layoutControlItem27.Location = new System.Drawing.Point(323, 72);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(314, 24);
            this.layoutControlItem27.Text = "Estado Civil:";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(91, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem39,
            this.layoutControlItem42,
            this.layoutControlItem43,
            this.layoutControlItem46,
            this.layoutControlItem40,
            this.layoutControlItem38,
            this.layoutControlItem41});
            this.layoutControlGroup10.Location = new System.Drawing.Point(643, 113);
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup10.Size = new System.Drawing.Size(333, 123);
            this.layoutControlGroup10.Text = "Documentos Principais";
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.textEdit_CPF;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem39.Text = "CPF:";
            this.layoutControlItem39.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem39.TextSize = new System.Drawing.Size(35, 13);
            this.layoutControlItem39.TextToControlDistance = 5;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.textEdit_CNH;
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem42.Text = "CNH:";
            this.layoutControlItem42.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(35, 13);
            this.layoutControlItem42.TextToControlDistance = 5;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.textEdit_CNH_Categorias;
            this.layoutControlItem43.Location = new System.Drawing.Point(180, 72);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(147, 24);
            this.layoutControlItem43.Text = "Categorias:";
            this.layoutControlItem43.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem43.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem43.TextToControlDistance = 5;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.svgImageBox1;
            this.layoutControlItem46.Location = new System.Drawing.Point(180, 0);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(147, 48);
            this.layoutControlItem46.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.textEdit_CTPS;
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem40.Text = "CTPS:";
            this.layoutControlItem40.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(35, 13);
            this.layoutControlItem40.TextToControlDistance = 5;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.textEdit_RG;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(180, 24);
            this.layoutControlItem38.Text = "RG:";
            this.layoutControlItem38.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(35, 13);
            this.layoutControlItem38.TextToControlDistance = 5;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.textEdit_RG_Emissor;
            this.layoutControlItem41.Location = new System.Drawing.Point(180, 48);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(147, 24);
            this.layoutControlItem41.Text = "Emissor:";
            this.layoutControlItem41.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem41.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem41.TextToControlDistance = 5;
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem44,
            this.layoutControlItem45,
            this.emptySpaceItem1});
            this.layoutControlGroup11.Location = new System.Drawing.Point(471, 236);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup11.Size = new System.Drawing.Size(505, 157);
            this.layoutControlGroup11.Text = "Saúde";
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.comboBoxEdit_Tipo_Sanguineo;
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(143, 24);
            this.layoutControlItem44.Text = "Tipo Sanguíneo:";
            this.layoutControlItem44.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem44.TextSize = new System.Drawing.Size(77, 13);
            this.layoutControlItem44.TextToControlDistance = 5;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.memoEdit_Memo_Saude;
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(499, 106);
            this.layoutControlItem45.Text = "Observações sobre Saúde (alergias, condições médicas, etc.):";
            this.layoutControlItem45.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem45.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem45.TextSize = new System.Drawing.Size(299, 13);
            this.layoutControlItem45.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(143, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(356, 24);
            // 
            // layoutControlGroup_Aba_MaisInfo
            // 
            this.layoutControlGroup_Aba_MaisInfo.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_MaisInfo.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_MaisInfo.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_MaisInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlGroup12,
            this.layoutControlGroup13,
            this.layoutControlGroup14,
            this.layoutControlGroup20});
            this.layoutControlGroup_Aba_MaisInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_MaisInfo.Name = "layoutControlGroup_Aba_MaisInfo";
            this.layoutControlGroup_Aba_MaisInfo.Size = new System.Drawing.Size(976, 393);
            this.layoutControlGroup_Aba_MaisInfo.Text = "Mais Informações";
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 240);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(976, 153);
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem48,
            this.layoutControlItem49,
            this.layoutControlItem47,
            this.layoutControlItem50,
            this.layoutControlItem51,
            this.layoutControlItem52,
            this.layoutControlItem53,
            this.layoutControlItem55,
            this.layoutControlItem54,
            this.emptySpaceItem15});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup12.Size = new System.Drawing.Size(490, 165);
            this.layoutControlGroup12.Text = "Outros Documentos";
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.textEdit_Reservista;
            this.layoutControlItem48.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem48.Text = "Carteira de Reservista:";
            this.layoutControlItem48.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem48.TextSize = new System.Drawing.Size(112, 20);
            this.layoutControlItem48.TextToControlDistance = 5;
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.textEdit_Eleitor;
            this.layoutControlItem49.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem49.Text = "Título de Eleitor:";
            this.layoutControlItem49.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem49.TextSize = new System.Drawing.Size(112, 20);
            this.layoutControlItem49.TextToControlDistance = 5;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.textEdit_CBO;
            this.layoutControlItem47.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(484, 42);
            this.layoutControlItem47.Text = "CBO (Classificação Brasileira de Ocupação):";
            this.layoutControlItem47.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem47.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem47.TextSize = new System.Drawing.Size(209, 13);
            this.layoutControlItem47.TextToControlDistance = 5;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.textEdit_Eleitor_Zona;
            this.layoutControlItem50.Location = new System.Drawing.Point(295, 66);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(92, 24);
            this.layoutControlItem50.Text = "Zona:";
            this.layoutControlItem50.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem50.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem50.TextToControlDistance = 5;
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.textEdit_Eleitor_Secao;
            this.layoutControlItem51.Location = new System.Drawing.Point(387, 66);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(97, 24);
            this.layoutControlItem51.Text = "Seção:";
            this.layoutControlItem51.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem51.TextSize = new System.Drawing.Size(33, 13);
            this.layoutControlItem51.TextToControlDistance = 5;
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.dateEdit_FGTS_Opcao;
            this.layoutControlItem52.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem52.MaxSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem52.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem52.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem52.Text = "FGTS Data da Opção:";
            this.layoutControlItem52.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem52.TextSize = new System.Drawing.Size(112, 20);
            this.layoutControlItem52.TextToControlDistance = 5;
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.dateEdit_FGTS_Retratacao;
            this.layoutControlItem53.Location = new System.Drawing.Point(215, 90);
            this.layoutControlItem53.MaxSize = new System.Drawing.Size(179, 24);
            this.layoutControlItem53.MinSize = new System.Drawing.Size(179, 24);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(179, 24);
            this.layoutControlItem53.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem53.Text = "FGTS Retratação:";
            this.layoutControlItem53.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem53.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItem53.TextToControlDistance = 5;
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.dateEdit_PIS_Data;
            this.layoutControlItem55.Location = new System.Drawing.Point(0, 114);
            this.layoutControlItem55.MaxSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem55.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem55.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem55.Text = "PIS Data Cadastro:";
            this.layoutControlItem55.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem55.TextSize = new System.Drawing.Size(112, 20);
            this.layoutControlItem55.TextToControlDistance = 5;
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Control = this.textEdit_PIS;
            this.layoutControlItem54.Location = new System.Drawing.Point(215, 114);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem54.Text = "PIS Número:";
            this.layoutControlItem54.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem54.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem54.TextToControlDistance = 5;
            // 
            // emptySpaceItem15
            // 
            this.emptySpaceItem15.Location = new System.Drawing.Point(394, 90);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(90, 24);
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem13,
            this.layoutControlItem56,
            this.layoutControlItem57,
            this.layoutControlItem58});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 165);
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup13.Size = new System.Drawing.Size(490, 75);
            this.layoutControlGroup13.Text = "Informações Bancárias";
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.Location = new System.Drawing.Point(370, 24);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(114, 24);
            // 
            // layoutControlItem56
            // 
            this.layoutControlItem56.Control = this.caltarixFiltro_Banco_searchLookUpEdit;
            this.layoutControlItem56.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem56.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem56.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem56.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem56.Text = "Banco:";
            this.layoutControlItem56.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.textEdit_Banco_Agencia;
            this.layoutControlItem57.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem57.Text = "Agência:";
            this.layoutControlItem57.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.textEdit_Banco_Conta_Corrente;
            this.layoutControlItem58.Location = new System.Drawing.Point(195, 24);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(175, 24);
            this.layoutControlItem58.Text = "Conta Corrente:";
            this.layoutControlItem58.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem58.TextSize = new System.Drawing.Size(79, 13);
            this.layoutControlItem58.TextToControlDistance = 5;
            // 
            // layoutControlGroup14
            // 
            this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem59});
            this.layoutControlGroup14.Location = new System.Drawing.Point(490, 51);
            this.layoutControlGroup14.Name = "layoutControlGroup14";
            this.layoutControlGroup14.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup14.Size = new System.Drawing.Size(486, 189);
            this.layoutControlGroup14.Text = "Observacções";
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.memoEdit_Observacoes;
            this.layoutControlItem59.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(480, 162);
            this.layoutControlItem59.TextVisible = false;
            // 
            // layoutControlGroup20
            // 
            this.layoutControlGroup20.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem71});
            this.layoutControlGroup20.Location = new System.Drawing.Point(490, 0);
            this.layoutControlGroup20.Name = "layoutControlGroup20";
            this.layoutControlGroup20.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup20.Size = new System.Drawing.Size(486, 51);
            this.layoutControlGroup20.Text = "Superior Direto";
            // 
            // layoutControlItem71
            // 
            this.layoutControlItem71.Control = this.caltarixFiltro_Funcionario_searchLookUpEdit_Superior;
            this.layoutControlItem71.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem71.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem71.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem71.Name = "layoutControlItem71";
            this.layoutControlItem71.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem71.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem71.Text = "Superior Direto";
            this.layoutControlItem71.TextVisible = false;
            // 
            // layoutControlGroup_Aba_Remuneracao
            // 
            this.layoutControlGroup_Aba_Remuneracao.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_Remuneracao.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_Remuneracao.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_Remuneracao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem60,
            this.layoutControlItem64,
            this.emptySpaceItem7});
            this.layoutControlGroup_Aba_Remuneracao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_Remuneracao.Name = "layoutControlGroup_Aba_Remuneracao";
            this.layoutControlGroup_Aba_Remuneracao.Size = new System.Drawing.Size(976, 393);
            this.layoutControlGroup_Aba_Remuneracao.Text = "Remuneração";
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.xtraUserControl_Remuneracao;
            this.layoutControlItem60.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(976, 369);
            this.layoutControlItem60.TextVisible = false;
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Control = this.textEdit_Salario_Inicial;
            this.layoutControlItem64.Location = new System.Drawing.Point(773, 0);
            this.layoutControlItem64.MaxSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem64.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem64.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem64.Text = "Salário Inicial:";
            this.layoutControlItem64.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem64.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem64.TextToControlDistance = 5;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(773, 24);
            // 
            // layoutControlGroup_Aba_Beneficiarios
            // 
            this.layoutControlGroup_Aba_Beneficiarios.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_Beneficiarios.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_Beneficiarios.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_Beneficiarios.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem65,
            this.emptySpaceItem9,
            this.layoutControlItem66});
            this.layoutControlGroup_Aba_Beneficiarios.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_Beneficiarios.Name = "layoutControlGroup_Aba_Beneficiarios";
            this.layoutControlGroup_Aba_Beneficiarios.Size = new System.Drawing.Size(976, 393);
            this.layoutControlGroup_Aba_Beneficiarios.Text = "Beneficiários";
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.xtraUserControl_Beneficiario;
            this.layoutControlItem65.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(976, 369);
            this.layoutControlItem65.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(765, 24);
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.textEdit_Dependentes;
            this.layoutControlItem66.Location = new System.Drawing.Point(765, 0);
            this.layoutControlItem66.MaxSize = new System.Drawing.Size(211, 24);
            this.layoutControlItem66.MinSize = new System.Drawing.Size(211, 24);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem66.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem66.Text = "Número de Dependentes:";
            this.layoutControlItem66.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem66.TextSize = new System.Drawing.Size(123, 13);
            this.layoutControlItem66.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Aba_Afastamentos
            // 
            this.layoutControlGroup_Aba_Afastamentos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_Afastamentos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_Afastamentos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_Afastamentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem67});
            this.layoutControlGroup_Aba_Afastamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_Afastamentos.Name = "layoutControlGroup_Aba_Afastamentos";
            this.layoutControlGroup_Aba_Afastamentos.Size = new System.Drawing.Size(976, 393);
            this.layoutControlGroup_Aba_Afastamentos.Text = "Afastamentos";
            // 
            // layoutControlItem67
            // 
            this.layoutControlItem67.Control = this.xtraUserControl_Afastamentos;
            this.layoutControlItem67.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Size = new System.Drawing.Size(976, 393);
            this.layoutControlItem67.TextVisible = false;
            // 
            // layoutControlGroup_Aba_Contribuicoes
            // 
            this.layoutControlGroup_Aba_Contribuicoes.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_Contribuicoes.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_Contribuicoes.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_Contribuicoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem68});
            this.layoutControlGroup_Aba_Contribuicoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_Contribuicoes.Name = "layoutControlGroup_Aba_Contribuicoes";
            this.layoutControlGroup_Aba_Contribuicoes.Size = new System.Drawing.Size(976, 393);
            this.layoutControlGroup_Aba_Contribuicoes.Text = "Contribuições\r\nSindicais";
            // 
            // layoutControlItem68
            // 
            this.layoutControlItem68.Control = this.xtraUserControl_Contribuicoes;
            this.layoutControlItem68.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem68.Name = "layoutControlItem68";
            this.layoutControlItem68.Size = new System.Drawing.Size(976, 393);
            this.layoutControlItem68.TextVisible = false;
            // 
            // layoutControlGroup_Aba_Ferias
            // 
            this.layoutControlGroup_Aba_Ferias.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_Ferias.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_Ferias.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_Ferias.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem69});
            this.layoutControlGroup_Aba_Ferias.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_Ferias.Name = "layoutControlGroup_Aba_Ferias";
            this.layoutControlGroup_Aba_Ferias.Size = new System.Drawing.Size(976, 393);
            this.layoutControlGroup_Aba_Ferias.Text = "Férias";
            // 
            // layoutControlItem69
            // 
            this.layoutControlItem69.Control = this.xtraUserControl_Ferias;
            this.layoutControlItem69.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem69.Name = "layoutControlItem69";
            this.layoutControlItem69.Size = new System.Drawing.Size(976, 393);
            this.layoutControlItem69.TextVisible = false;
            // 
            // layoutControlGroup_Aba_EPI
            // 
            this.layoutControlGroup_Aba_EPI.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_EPI.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_EPI.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_EPI.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem72});
            this.layoutControlGroup_Aba_EPI.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_EPI.Name = "layoutControlGroup_Aba_EPI";
            this.layoutControlGroup_Aba_EPI.Size = new System.Drawing.Size(976, 393);
            this.layoutControlGroup_Aba_EPI.Text = "EPI";
            // 
            // layoutControlItem72
            // 
            this.layoutControlItem72.Control = this.xtraUserControl_EPI;
            this.layoutControlItem72.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem72.Name = "layoutControlItem72";
            this.layoutControlItem72.Size = new System.Drawing.Size(976, 393);
            this.layoutControlItem72.TextVisible = false;
            // 
            // layoutControlGroup_Aba_Dicionario
            // 
            this.layoutControlGroup_Aba_Dicionario.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Aba_Dicionario.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Aba_Dicionario.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Aba_Dicionario.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem70});
            this.layoutControlGroup_Aba_Dicionario.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aba_Dicionario.Name = "layoutControlGroup_Aba_Dicionario";
            this.layoutControlGroup_Aba_Dicionario.Size = new System.Drawing.Size(976, 393);
        }
    }
}
