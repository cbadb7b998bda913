/*
 * Shows one XML document either as a grid of field rows or as indented read-only text, switched by
 * a two-item radio group. Carregar parses the text and fills the memo. It uses Cabe_Na_Grade to
 * decide whether the tree can be flattened, and if so walks it with Adicionar_Campos into a
 * DataTable whose rows hold either a plain value or a before/after pair split by
 * Separar_Alteracao. It then hides unused columns, enables or disables the grid option and calls
 * Exibir_Modo, which the radio group's change event also calls. The RowStyle handler tints rows
 * whose two sides differ.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace BriveVan.Componentes.CALTARIXSeguranca
{
    /// <summary>
    /// Visualizador do XML de um registro de auditoria em dois modos.
    /// "Campos" apresenta cada campo e valor em linhas de grade; "XML" apresenta o
    /// documento original indentado.
    /// </summary>
    public class uscVisualizador_XML : XtraUserControl
    {
        /// <summary>
        /// Radio item values; Exibir_Modo compares EditValue against cntModo_Campos, and
        /// cntModo_XML also serves as the caption of the second item.
        /// </summary>
        private const String cntModo_Campos = "CAMPOS";
        private const String cntModo_XML = "XML";

        /// <summary>
        /// Spaces are part of each separator, so Separar needs the whole sequence to appear exactly
        /// once in the value.
        /// </summary>
        private const String cntSeparador_Seta = " → ";
        private const String cntSeparador_Para = " para ";

        // Quanto do tom de alteracao e misturado com o fundo da celula
        private const Double cntIntensidade_Cor = 0.25;

        /// <summary>
        /// Matches integers or decimals with a comma decimal mark, an optional leading minus and
        /// optional dot thousands groups, e.g. "1.234,56" or "-42"; grouped form needs full
        /// three-digit groups, so "1.23" does not match.
        /// </summary>
        private static readonly Regex rxNumero = new Regex(@"^-?(\d{1,3}(\.\d{3})+|\d+)(,\d+)?$");
        /// <summary>
        /// Matches dd/mm/yyyy with optional hh:mm or hh:mm:ss; only the digit shape is checked, not
        /// whether the date exists.
        /// </summary>
        private static readonly Regex rxData = new Regex(@"^\d{2}/\d{2}/\d{4}( \d{2}:\d{2}(:\d{2})?)?$");

        private IContainer components;
        private LayoutControl layoutControl_XML;
        private LayoutControlGroup Root;
        private RadioGroup radioGroup_Modo;
        private GridControl gridControl_Campos;
        private GridView gridView_Campos;
        private GridColumn gridCol_Campo;
        private GridColumn gridCol_Valor;
        private GridColumn gridCol_Antes;
        private GridColumn gridCol_Depois;
        private MemoEdit memoEdit_XML;
        private LayoutControlItem layoutControlItem_Modo;
        private EmptySpaceItem emptySpaceItem_Modo;
        private LayoutControlItem layoutControlItem_Campos;
        private LayoutControlItem layoutControlItem_XML;

        public uscVisualizador_XML()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs after InitializeComponent because it configures and wires handlers on controls that
        /// the designer code creates.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var objConfiguracoes = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Campos, objConfiguracoes);

            // The row tint depends on the Alterado column that Adicionar_Campos fills, so it only
            // applies once a table is bound.
            gridView_Campos.RowStyle += GridView_Campos_RowStyle;
            radioGroup_Modo.EditValueChanged += RadioGroup_Modo_EditValueChanged;
        }

        /// <summary>
        /// Carrega um documento XML. Quando o documento cabe na grade os campos sao
        /// apresentados; caso contrario o modo "XML" e selecionado e a opcao "Campos"
        /// fica desabilitada.
        /// </summary>
        public void Carregar(String sXML)
        {
            XDocument objDocumento = null;
            if (!sXML.IsNullOrWhiteSpace())
            {
                // Malformed XML is not reported: the raw text still goes to the memo and only the
                // grid is given up.
                try
                {
                    objDocumento = XDocument.Parse(sXML);
                }
                catch (XmlException)
                {
                    objDocumento = null;
                }
            }

            // XDocument.ToString omits the declaration, so it is prepended when present to show
            // the document as received.
            if (objDocumento == null)
                memoEdit_XML.Text = sXML ?? String.Empty;
            else if (objDocumento.Declaration == null)
                memoEdit_XML.Text = objDocumento.ToString();
            else
                memoEdit_XML.Text = objDocumento.Declaration.ToString() + Environment.NewLine + objDocumento.ToString();

            // Blank input counts as fitting, so the grid stays selectable with zero rows;
            // unparsable text never fits, which forces the XML mode.
            var bCabe_Na_Grade = sXML.IsNullOrWhiteSpace() || (objDocumento != null && Cabe_Na_Grade(objDocumento));
            // A new table is built on every load, so rows from a previous document are not kept.
            var dtCampos = Criar_Tabela_Campos();
            if (objDocumento != null && bCabe_Na_Grade)
                Adicionar_Campos(objDocumento.Root, String.Empty, dtCampos);
            gridControl_Campos.DataSource = dtCampos;

            // As colunas de antes/depois so aparecem quando ha ao menos um campo em formato
            // de alteracao; a de valor some quando todos os campos sao alteracoes
            var bHa_Alteracao = dtCampos.AsEnumerable().Any(r => r.Field<Boolean>("Alteracao"));
            var bHa_Valor = dtCampos.AsEnumerable().Any(r => !r.Field<Boolean>("Alteracao"));
            // Indexes are handed out in order after Campo at 0, and -1 hides a column. Example:
            // only plain values gives Valor 1 and hides Antes/Depois; only changes hides Valor and
            // gives Antes 1, Depois 2; a mix gives 1, 2, 3; an empty table shows Valor alone.
            var iVisivel = 1;
            gridCol_Valor.VisibleIndex = !bHa_Valor && bHa_Alteracao ? -1 : iVisivel++;
            gridCol_Antes.VisibleIndex = !bHa_Alteracao ? -1 : iVisivel++;
            gridCol_Depois.VisibleIndex = !bHa_Alteracao ? -1 : iVisivel++;

            // Item 0 is the Campos option; EditValue is set after the enable flag so a document
            // that cannot be flattened lands on the XML option.
            radioGroup_Modo.Properties.Items[0].Enabled = bCabe_Na_Grade;
            radioGroup_Modo.EditValue = bCabe_Na_Grade ? cntModo_Campos : cntModo_XML;
            // Called directly so the layout follows the chosen mode without relying on
            // EditValueChanged firing.
            Exibir_Modo();
        }

        private void RadioGroup_Modo_EditValueChanged(Object sender, EventArgs e)
        {
            Exibir_Modo();
        }

        /// <summary>
        /// Any value other than cntModo_Campos, including null, shows the memo and hides the grid.
        /// </summary>
        private void Exibir_Modo()
        {
            var bCampos = Convert.ToString(radioGroup_Modo.EditValue) == cntModo_Campos;
            layoutControlItem_Campos.Visibility = bCampos ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_XML.Visibility = bCampos ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Alteracao marks a before/after row and Alterado one whose sides differ; Carregar reads
        /// Alteracao and the RowStyle handler reads Alterado, so Adicionar_Campos sets both on
        /// every row.
        /// </summary>
        private DataTable Criar_Tabela_Campos()
        {
            return new DataTable
            {
                Columns =
                {
                    { "Campo", typeof(System.String) },
                    { "Valor", typeof(System.String) },
                    { "Antes", typeof(System.String) },
                    { "Depois", typeof(System.String) },
                    { "Alteracao", typeof(System.Boolean) },
                    { "Alterado", typeof(System.Boolean) }
                }
            };
        }

        /// <summary>
        /// O documento cabe na grade quando a raiz tem elementos, nenhum elemento tem
        /// atributos, elementos com filhos nao misturam texto e nao ha comentarios nem
        /// instrucoes de processamento.
        /// </summary>
        private static Boolean Cabe_Na_Grade(XDocument objDocumento)
        {
            // A root without child elements, e.g. <a>text</a>, is left to the XML mode.
            if (objDocumento.Root == null || !objDocumento.Root.HasElements)
                return false;

            foreach (var objElemento in objDocumento.Root.DescendantsAndSelf())
            {
                if (objElemento.HasAttributes)
                    return false;

                if (objElemento.HasElements)
                {
                    // Texto que nao e so a indentacao do proprio XDocument indica um elemento
                    // com conteudo misturado; mostra-lo na grade pode esconder informacao
                    if (objElemento.Nodes().OfType<XText>().Any(t => !t.Value.IsNullOrWhiteSpace()))
                        return false;
                }
            }

            // Searched over the whole document, so comments or processing instructions outside the
            // root also reject the grid.
            if (objDocumento.DescendantNodes().Any(n => n is XComment || n is XProcessingInstruction))
                return false;

            return true;
        }

        /// <summary>
        /// Depth-first walk that adds one row per leaf element in document order, with parents only
        /// adding their name to the path. Example: root
        /// &lt;C&gt;&lt;End&gt;&lt;Rua&gt;X&lt;/Rua&gt;&lt;/End&gt;&lt;/C&gt; yields one row with
        /// Campo "End / Rua"; the root's own name is left out because Carregar starts from its
        /// children.
        /// </summary>
        private static void Adicionar_Campos(XElement objPai, String sPrefixo, DataTable dtCampos)
        {
            foreach (var objElemento in objPai.Elements())
            {
                var sCampo = Pegar_Nome_Campo(objElemento.Name.LocalName);
                if (!sPrefixo.IsNullOrWhiteSpace())
                    sCampo = sPrefixo + " / " + sCampo;

                // Elements with children get no row of their own; Cabe_Na_Grade has already
                // rejected those carrying non-blank text.
                if (objElemento.HasElements)
                {
                    Adicionar_Campos(objElemento, sCampo, dtCampos);
                    continue;
                }

                var objLinha = dtCampos.NewRow();
                objLinha["Campo"] = sCampo;

                if (Separar_Alteracao(objElemento.Value, out var sAntes, out var sDepois))
                {
                    objLinha["Antes"] = sAntes;
                    objLinha["Depois"] = sDepois;
                    objLinha["Alteracao"] = true;
                    // Plain ordinal comparison without trimming, so "1,0 → 1,00" counts as
                    // altered.
                    objLinha["Alterado"] = sAntes != sDepois;
                }
                else
                {
                    objLinha["Valor"] = objElemento.Value;
                    objLinha["Alteracao"] = false;
                    objLinha["Alterado"] = false;
                }

                dtCampos.Rows.Add(objLinha);
            }
        }

        private static String Pegar_Nome_Campo(String sNome_Elemento)
        {
            // Restaura os caracteres codificados no nome do elemento e troca os sublinhados
            // por espacos
            return XmlConvert.DecodeName(sNome_Elemento).Replace("_", " ");
        }

        private static Boolean Separar_Alteracao(String sValor, out String sAntes, out String sDepois)
        {
            sAntes = String.Empty;
            sDepois = String.Empty;

            // O "para" so e aceito entre dois numeros ou datas, pois e uma palavra comum
            // em textos livres.
            if (Separar(sValor, cntSeparador_Seta, out sAntes, out sDepois))
                return true;

            // Example: "10 para 20" gives "10" and "20"; "Enviado para analise" splits too, but
            // "Enviado" is not a number or date, so it stays a plain value.
            if (Separar(sValor, cntSeparador_Para, out sAntes, out sDepois) && Numero_Ou_Data(sAntes) && Numero_Ou_Data(sDepois))
                return true;

            // Reset because a rejected " para " split has already written both outputs.
            sAntes = String.Empty;
            sDepois = String.Empty;
            return false;
        }

        private static Boolean Separar(String sValor, String sSeparador, out String sAntes, out String sDepois)
        {
            sAntes = String.Empty;
            sDepois = String.Empty;

            var iPosicao = sValor.IndexOf(sSeparador, StringComparison.Ordinal);
            // A second occurrence, searched from one character past the first, rejects the value,
            // so "a → b → c" stays a plain value.
            if (iPosicao < 0 || sValor.IndexOf(sSeparador, iPosicao + 1, StringComparison.Ordinal) >= 0)
                return false;

            // The separator, spaces included, is dropped, so "A → B" yields "A" and "B" without
            // trimming.
            sAntes = sValor.Substring(0, iPosicao);
            sDepois = sValor.Substring(iPosicao + sSeparador.Length);
            return true;
        }

        private static Boolean Numero_Ou_Data(String sTexto)
        {
            return rxNumero.IsMatch(sTexto) || rxData.IsMatch(sTexto);
        }

        private void GridView_Campos_RowStyle(Object sender, RowStyleEventArgs e)
        {
            // Negative handles do not refer to data rows.
            if (e.RowHandle < 0)
                return;

            var objLinha = gridView_Campos.GetDataRow(e.RowHandle);
            if (objLinha == null || !objLinha.Field<Boolean>("Alterado"))
                return;

            // Tom "Warning" do tema atual, misturado com o fundo da linha
            var objCor = DevExpress.Utils.Colors.DXSkinColorHelper.GetDXSkinColor(
                DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning,
                LookAndFeel.ActiveSkinName,
                LookAndFeel.ActiveSvgPaletteName);
            // An empty appearance color falls back to the system window color so the blend has a
            // real base.
            var objCorFundo = gridView_Campos.PaintAppearance.Row.BackColor;
            if (objCorFundo.IsEmpty)
                objCorFundo = SystemColors.Window;

            e.Appearance.BackColor = Misturar(objCor, objCorFundo, cntIntensidade_Cor);
            // Marks this color as taking precedence over the view's other row appearances.
            e.HighPriority = true;
        }

        /// <summary>
        /// Linear per-channel blend with no alpha passed, so the result is opaque. Example at 0.25:
        /// channel 200 over 255 gives 200*0.25 + 255*0.75 = 241.25, truncated to 241.
        /// </summary>
        private static Color Misturar(Color objCor, Color objFundo, Double dIntensidade)
        {
            return Color.FromArgb(
                (Int32)(objCor.R * dIntensidade + objFundo.R * (1.0 - dIntensidade)),
                (Int32)(objCor.G * dIntensidade + objFundo.G * (1.0 - dIntensidade)),
                (Int32)(objCor.B * dIntensidade + objFundo.B * (1.0 - dIntensidade))
            );
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Radio group on top beside a spacer, grid and memo stacked below; Exibir_Modo keeps only
        /// one of the lower items visible, and the Campo footer counts the rows.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_XML = new LayoutControl();
            radioGroup_Modo = new RadioGroup();
            gridControl_Campos = new GridControl();
            gridView_Campos = new GridView();
            gridCol_Campo = new GridColumn();
            gridCol_Valor = new GridColumn();
            gridCol_Antes = new GridColumn();
            gridCol_Depois = new GridColumn();
            memoEdit_XML = new MemoEdit();
            Root = new LayoutControlGroup();
            layoutControlItem_Modo = new LayoutControlItem();
            emptySpaceItem_Modo = new EmptySpaceItem();
            layoutControlItem_Campos = new LayoutControlItem();
            layoutControlItem_XML = new LayoutControlItem();
            ((ISupportInitialize)layoutControl_XML).BeginInit();
            layoutControl_XML.SuspendLayout();
            ((ISupportInitialize)radioGroup_Modo.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Campos).BeginInit();
            ((ISupportInitialize)gridView_Campos).BeginInit();
            ((ISupportInitialize)memoEdit_XML.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Modo).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Modo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Campos).BeginInit();
            ((ISupportInitialize)layoutControlItem_XML).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_XML
            // 
            layoutControl_XML.Controls.Add(radioGroup_Modo);
            layoutControl_XML.Controls.Add(gridControl_Campos);
            layoutControl_XML.Controls.Add(memoEdit_XML);
            layoutControl_XML.Dock = DockStyle.Fill;
            layoutControl_XML.Location = new Point(0, 0);
            layoutControl_XML.Name = "layoutControl_XML";
            layoutControl_XML.Root = Root;
            layoutControl_XML.Size = new Size(883, 437);
            layoutControl_XML.TabIndex = 0;
            layoutControl_XML.Text = "layoutControl1";
            // 
            // radioGroup_Modo
            // 
            radioGroup_Modo.Location = new Point(2, 2);
            radioGroup_Modo.Name = "radioGroup_Modo";
            radioGroup_Modo.Properties.Columns = 2;
            radioGroup_Modo.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_Modo.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(cntModo_Campos, "Campos"),
                new RadioGroupItem(cntModo_XML, cntModo_XML)
            });
            radioGroup_Modo.Size = new Size(176, 25);
            radioGroup_Modo.StyleController = layoutControl_XML;
            radioGroup_Modo.TabIndex = 4;
            // 
            // gridControl_Campos
            // 
            gridControl_Campos.Location = new Point(2, 31);
            gridControl_Campos.MainView = gridView_Campos;
            gridControl_Campos.Name = "gridControl_Campos";
            gridControl_Campos.Size = new Size(879, 200);
            gridControl_Campos.TabIndex = 5;
            gridControl_Campos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Campos });
            // 
            // gridView_Campos
            // 
            gridView_Campos.Columns.AddRange(new GridColumn[] { gridCol_Campo, gridCol_Valor, gridCol_Antes, gridCol_Depois });
            gridView_Campos.GridControl = gridControl_Campos;
            gridView_Campos.Name = "gridView_Campos";
            gridView_Campos.OptionsView.ShowFooter = true;
            // 
            // gridCol_Campo
            // 
            gridCol_Campo.Caption = "Campo";
            gridCol_Campo.FieldName = "Campo";
            gridCol_Campo.Name = "gridCol_Campo";
            gridCol_Campo.OptionsColumn.FixedWidth = true;
            gridCol_Campo.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Campo", "{0} Registros encontrados")
            });
            gridCol_Campo.Visible = true;
            gridCol_Campo.VisibleIndex = 0;
            gridCol_Campo.Width = 220;
            // 
            // gridCol_Valor
            // 
            gridCol_Valor.Caption = "Valor";
            gridCol_Valor.FieldName = "Valor";
            gridCol_Valor.Name = "gridCol_Valor";
            gridCol_Valor.Visible = true;
            gridCol_Valor.VisibleIndex = 1;
            gridCol_Valor.Width = 300;
            // 
            // gridCol_Antes
            // 
            gridCol_Antes.Caption = "Antes";
            gridCol_Antes.FieldName = "Antes";
            gridCol_Antes.Name = "gridCol_Antes";
            gridCol_Antes.Visible = true;
            gridCol_Antes.VisibleIndex = 2;
            gridCol_Antes.Width = 170;
            // 
            // gridCol_Depois
            // 
            gridCol_Depois.Caption = "Depois";
            gridCol_Depois.FieldName = "Depois";
            gridCol_Depois.Name = "gridCol_Depois";
            gridCol_Depois.Visible = true;
            gridCol_Depois.VisibleIndex = 3;
            gridCol_Depois.Width = 170;
            // 
            // memoEdit_XML
            // 
            memoEdit_XML.Location = new Point(2, 235);
            memoEdit_XML.Name = "memoEdit_XML";
            memoEdit_XML.Properties.Appearance.Font = new Font("Consolas", 9F);
            memoEdit_XML.Properties.Appearance.Options.UseFont = true;
            memoEdit_XML.Properties.AppearanceReadOnly.Font = new Font("Consolas", 9F);
            memoEdit_XML.Properties.AppearanceReadOnly.Options.UseFont = true;
            memoEdit_XML.Properties.ReadOnly = true;
            memoEdit_XML.Properties.ScrollBars = ScrollBars.Both;
            memoEdit_XML.Properties.WordWrap = false;
            memoEdit_XML.Size = new Size(879, 200);
            memoEdit_XML.StyleController = layoutControl_XML;
            memoEdit_XML.TabIndex = 6;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Modo, emptySpaceItem_Modo, layoutControlItem_Campos, layoutControlItem_XML });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(883, 437);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Modo
            // 
            layoutControlItem_Modo.Control = radioGroup_Modo;
            layoutControlItem_Modo.Location = new Point(0, 0);
            layoutControlItem_Modo.MaxSize = new Size(180, 29);
            layoutControlItem_Modo.MinSize = new Size(180, 29);
            layoutControlItem_Modo.Name = "layoutControlItem_Modo";
            layoutControlItem_Modo.Size = new Size(180, 29);
            layoutControlItem_Modo.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Modo.TextSize = new Size(0, 0);
            layoutControlItem_Modo.TextVisible = false;
            // 
            // emptySpaceItem_Modo
            // 
            emptySpaceItem_Modo.AllowHotTrack = false;
            emptySpaceItem_Modo.Location = new Point(180, 0);
            emptySpaceItem_Modo.Name = "emptySpaceItem_Modo";
            emptySpaceItem_Modo.Size = new Size(703, 29);
            emptySpaceItem_Modo.TextSize = new Size(0, 0);
            // 
            // layoutControlItem_Campos
            // 
            layoutControlItem_Campos.Control = gridControl_Campos;
            layoutControlItem_Campos.Location = new Point(0, 29);
            layoutControlItem_Campos.Name = "layoutControlItem_Campos";
            layoutControlItem_Campos.Size = new Size(883, 204);
            layoutControlItem_Campos.TextSize = new Size(0, 0);
            layoutControlItem_Campos.TextVisible = false;
            // 
            // layoutControlItem_XML
            // 
            layoutControlItem_XML.Control = memoEdit_XML;
            layoutControlItem_XML.Location = new Point(0, 233);
            layoutControlItem_XML.Name = "layoutControlItem_XML";
            layoutControlItem_XML.Size = new Size(883, 204);
            layoutControlItem_XML.TextSize = new Size(0, 0);
            layoutControlItem_XML.TextVisible = false;
            // 
            // uscVisualizador_XML
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_XML);
            Name = "uscVisualizador_XML";
            Size = new Size(883, 437);
            ((ISupportInitialize)layoutControl_XML).EndInit();
            layoutControl_XML.ResumeLayout(false);
            ((ISupportInitialize)radioGroup_Modo.Properties).EndInit();
            ((ISupportInitialize)gridControl_Campos).EndInit();
            ((ISupportInitialize)gridView_Campos).EndInit();
            ((ISupportInitialize)memoEdit_XML.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Modo).EndInit();
            ((ISupportInitialize)emptySpaceItem_Modo).EndInit();
            ((ISupportInitialize)layoutControlItem_Campos).EndInit();
            ((ISupportInitialize)layoutControlItem_XML).EndInit();
            ResumeLayout(false);
        }
    }
}
