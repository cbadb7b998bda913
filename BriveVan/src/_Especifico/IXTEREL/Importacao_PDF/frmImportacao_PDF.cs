/*
 * Turns a customer's PDF order into preview lines and hands the ready ones to the quote or sales
 * order editor. A dropped or chosen file is read once to suggest a customer by matching rows.
 * Changing the customer reloads that customer's mapping layouts, and choosing a layout rebuilds
 * the preview. The form shares state through myArquivo_Importar, mySugestao_Importar and myPrevia.
 * Including opens the found document modally and, from inside it, calls the items tab's own import
 * through reflection on private members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using static BriveVan.Util;
using Erros = BriveVan.Util.Erros;

namespace BriveVan._Especifico.IXTEREL.Importacao_PDF
{
    /*
      Importa um pedido de venda em PDF para ORÇAMENTO ou PEDIDO DE VENDA.
       - Arraste o PDF para a tela (ou botão abrir) -> o CNPJ do arquivo sugere o cliente;
       - escolhe-se o cliente -> o(s) layout(s) de mapeamento daquele cliente;
       - prévia: os itens são encontrados pela máscara do produto de cada cliente; o que não bate
         fica marcado e fora da inclusão;
       - "Incluir no documento": o documento pelo número, depois a importação do próprio editor.
      O editor roda MODAL, e os itens entram pela aba Itens (Importar(Func)).
      Item COM restrição pede autorização ao salvar e avisa.
    */
    public partial class frmImportacao_PDF : XtraForm
    {
        #region Atributos

        /// <summary>
        /// Target name of the href in the suggestion label; any hyperlink click on that label
        /// applies the stored suggestion.
        /// </summary>
        private const string cntLink_Usar = "usar";

        /// <summary>
        /// Row of the single customer suggested by the last reading, or null when the reading found
        /// none or more than one.
        /// </summary>
        private DataRow mySugestao_Importar;

        /// <summary>
        /// Path of the last PDF read without error; it stays empty until then, and
        /// Processar_Importar builds no preview while it is empty.
        /// </summary>
        private string myArquivo_Importar = string.Empty;

        #endregion Atributos

        #region Construtores

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes attaches handlers to
        /// the controls it creates.
        /// </summary>
        public frmImportacao_PDF()
        {
            this.InitializeComponent();

            this.Inicializar_Componentes();
        }

        #endregion Construtores

        #region Métodos privados

        private void Inicializar_Componentes()
        {
            // Passes Incluir_No_Documento as the action for the Ok configuration, so the form's
            // confirm button and Enter in the number field end in the same method.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Incluir_No_Documento, true);

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Importar_1);

            // O PDF pode ser arrastado para qualquer parte da tela.
            foreach (Control c in new Control[] { this, this.layoutControl, this.gridControl_Previa })
            {
                // Drag events only reach a control that accepts drops, so the form, the layout
                // container and the grid each opt in to cover the whole surface.
                c.AllowDrop = true;
                // The copy cursor shows only for a drop that Arquivo_Arrastado accepts; anything
                // else shows the no-drop cursor.
                c.DragEnter += delegate(object s, DragEventArgs e) { e.Effect = frmImportacao_PDF.Arquivo_Arrastado(e) != string.Empty ? DragDropEffects.Copy : DragDropEffects.None; };
                // A rejected drop gives an empty path, and Abrir_PDF returns at once on an empty
                // path.
                c.DragDrop += delegate(object s, DragEventArgs e) { this.Abrir_PDF(frmImportacao_PDF.Arquivo_Arrastado(e)); };
            }

            // The text box is read-only, so this button is the only way besides drag and drop to
            // pick a file; a cancelled dialog gives an empty path and nothing happens.
            this.buttonEdit_PDF.ButtonClick += delegate(object s, ButtonPressedEventArgs e)
            {
                this.Abrir_PDF(frmImportacao_PDF.Escolher_Arquivo());
            };

            this.Inicializar_Importar();
        }

        /// <summary>
        /// Accepts a drop only of exactly one file whose extension is .pdf in any letter case. For
        /// example, two PDFs dropped together, or a single report.PDF.txt, return an empty string.
        /// </summary>
        internal static string Arquivo_Arrastado(DragEventArgs e)
        {
            string[] lArquivos = e.Data.GetDataPresent(DataFormats.FileDrop)
                ? e.Data.GetData(DataFormats.FileDrop) as string[]
                : null;

            return lArquivos != null && lArquivos.Length == 1 &&
                Path.GetExtension(lArquivos[0]).Equals(".pdf", StringComparison.OrdinalIgnoreCase)
                    ? lArquivos[0]
                    : string.Empty;
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is closed without OK; the
        /// dialog is disposed either way.
        /// </summary>
        internal static string Escolher_Arquivo()
        {
            using (XtraOpenFileDialog lDialogo = new XtraOpenFileDialog())
            {
                lDialogo.Filter = "PDF (*.pdf)|*.pdf";

                return lDialogo.ShowDialog() == DialogResult.OK
                    ? lDialogo.FileName
                    : string.Empty;
            }
        }

        /// <summary>Falha explicável é aviso ao usuário; o resto segue para o tratamento de erros.</summary>
        internal static void Mostrar_Erro(Exception ex)
        {
            if (ex is MensagemInformativa_Exception)
            {
                Mensagem.Exibir_Aviso_Longo(ex.Message);
            }
            else
            {
                Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Clears the label first, so it stays blank unless the lookup succeeds with exactly one
        /// candidate. A lookup error, zero candidates, or two or more all return null. When the
        /// candidate is already the selected customer, the label only confirms it and carries no
        /// link.
        /// </summary>
        internal static DataRow Sugerir_Cliente(List<clsLeitor_PDF.Linha> linhas, LabelControl objRotulo, clsCliente objAtual)
        {
            objRotulo.Text = string.Empty;

            ConexaoSqlClient pConn = new ConexaoSqlClient(Logon.String_Conexao);
            DataTable lCandidatos;
            Exception ex = clsLayout_PDF.Sugerir_Clientes(pConn, linhas, out lCandidatos);
            pConn.Fechar();

            if (ex != null || lCandidatos == null || lCandidatos.Rows.Count != 1)
            {
                return null;
            }

            DataRow dr = lCandidatos.Rows[0];
            // Shown text joins code and alias, both trimmed, with one space.
            string sCliente = dr["cust_code"].ToString().Trim() + " " + dr["cust_alia"].ToString().Trim();

            if (objAtual != null && objAtual.ID.Trim() == dr["cust_pkey"].ToString().Trim())
            {
                objRotulo.Text = "O CNPJ do PDF é do cliente escolhido (" + sCliente + ").";
            }
            else
            {
                // The label allows HTML, so the href tag becomes a clickable link handled by
                // HyperlinkClick.
                objRotulo.Text = "<b>Sugestão:</b> o CNPJ do PDF é do cliente " + sCliente +
                    ". <href=" + frmImportacao_PDF.cntLink_Usar + ">Usar este cliente</href>";
            }

            return dr;
        }

        /// <summary>
        /// A null row, meaning no usable suggestion, leaves the filter untouched. Otherwise the
        /// filter receives a customer built only from the ID, code and alias columns of the row.
        /// </summary>
        internal static void Aplicar_Sugestao(BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single objFiltro, DataRow dr)
        {
            if (dr == null)
            {
                return;
            }

            objFiltro.CALTARIX_Cliente = new clsCliente(null)
            {
                ID = dr["cust_pkey"].ToString().Trim(),
                Codigo = dr["cust_code"].ToString().Trim(),
                Fantasia = dr["cust_alia"].ToString().Trim()
            };
        }

        /// <summary>
        /// An empty ID returns an empty list without opening a connection. A listing error is shown
        /// to the user, and the list is still returned to the caller.
        /// </summary>
        internal static List<clsLayout_PDF> Carregar_Layouts(string sCliente_ID)
        {
            List<clsLayout_PDF> lLayouts = new List<clsLayout_PDF>();

            if (sCliente_ID == string.Empty)
            {
                return lLayouts;
            }

            ConexaoSqlClient pConn = new ConexaoSqlClient(Logon.String_Conexao);
            Exception ex = clsLayout_PDF.Listar(pConn, sCliente_ID, out lLayouts);
            pConn.Fechar();

            if (ex != null)
            {
                frmImportacao_PDF.Mostrar_Erro(ex);
            }

            return lLayouts;
        }

        #endregion Métodos privados

        #region Importar

        /// <summary>
        /// Linha da prévia: o item lido do PDF e a linha que vai para o documento.
        /// </summary>
        public class Linha_Previa
        {
            /// <summary>
            /// Starts empty and stays empty when the layout does not read a description;
            /// Processar_Importar hides its column in that case.
            /// </summary>
            public string Descricao_PDF { get; set; } = string.Empty;

            /// <summary>
            /// Most properties below read through this line, so it must be set before the grid
            /// reads the row.
            /// </summary>
            public Venda_Importacao.Linha Linha { get; set; }

            public string Numero_Item { get { return Linha.Numero_Item_Pedido_Cliente; } }

            public string Codigo_PDF { get { return Linha.Codigo_Planilha; } }

            public string Produto { get { return Linha.Produto_Codigo; } }

            public string Descricao { get { return Linha.Descricao; } }

            public decimal Quantidade { get { return Linha.Quantidade; } }

            public decimal? Unitario { get { return Linha.Unitario; } }

            /// <summary>
            /// Only this value and Descricao_PDF come from the PDF item itself rather than from the
            /// line built for the document.
            /// </summary>
            public decimal? Total_PDF { get; set; }

            public DateTime? Entrega { get { return Linha.Entrega; } }

            public string Pedido_Cliente { get { return Linha.Pedido_Cliente; } }

            public string Erro { get { return Linha.Erro; } }

            /// <summary>
            /// Drives both the red row colour and the filter in Incluir_No_Documento, which only
            /// takes lines where this is true.
            /// </summary>
            public bool Ok { get { return Linha.Ok; } }
        }

        /// <summary>
        /// Current preview rows and grid data source. Processar_Importar replaces it with a new
        /// list on every rebuild, and Incluir_No_Documento takes the ready lines from it.
        /// </summary>
        private List<Linha_Previa> myPrevia = new List<Linha_Previa>();

        /// <summary>
        /// Reflexão reservada a este caso excepcional: a aba de itens e o documento só existem dentro do editor.
        /// </summary>
        private const BindingFlags cntPrivado = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Builds the read-only preview columns, then wires the events that drive the form:
        /// customer load and unload, the suggestion link, layout choice, the mapping button and
        /// Enter in the number field.
        /// </summary>
        private void Inicializar_Importar()
        {
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Previa, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });

            // With sorting off, the grid keeps the order in which items were read, matching the
            // item numbers 1, 2, 3 given in Processar_Importar.
            this.gridView_Previa.OptionsCustomization.AllowSort = false;

            // Quantity and unit price columns use the sale rounding masks, so the preview shows
            // the same decimals as the documents.
            Venda_Arredondamento lInfVenda = BriveVan.Negocios.Vendas.Venda_Arredondamento.Carregar(null);

            // Field names must match Linha_Previa property names exactly, since AddField binds by
            // name.
            this.Adicionar_Coluna("Numero_Item", "Item", null, 45);
            this.Adicionar_Coluna("Codigo_PDF", "Código do cliente (PDF)", null, 120);
            this.Adicionar_Coluna("Produto", "Nosso código (máscara)", null, 120);
            this.Adicionar_Coluna("Descricao", "Descrição", null, 220);
            this.Adicionar_Coluna("Descricao_PDF", "Descrição no PDF", null, 220);
            this.Adicionar_Coluna("Quantidade", "Qtde", lInfVenda.Mascara_Quantidade, 70);
            this.Adicionar_Coluna("Unitario", "Unitário (vazio = lista)", lInfVenda.Mascara_Unitario, 110);
            this.Adicionar_Coluna("Total_PDF", "Total no PDF", "N2", 80);
            // Adicionar_Coluna marks every formatted column numeric, so the date column's type is
            // switched to DateTime afterwards.
            this.Adicionar_Coluna("Entrega", "Entrega", "dd/MM/yyyy", 75).DisplayFormat.FormatType = FormatType.DateTime;
            this.Adicionar_Coluna("Pedido_Cliente", "Pedido do Cliente", null, 90);
            this.Adicionar_Coluna("Erro", "Erro (a linha fica de fora)", null, 300);

            // Negative handles are special rows, not data rows, so they are skipped before the
            // cast.
            this.gridView_Previa.RowStyle += delegate (object s, RowStyleEventArgs e)
            {
                Linha_Previa linha = e.RowHandle >= 0
                    ? this.gridView_Previa.GetRow(e.RowHandle) as Linha_Previa : null;

                if (linha != null && !linha.Ok)
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                }
            };

            // Trocou o cliente: recarrega os layouts dele.
            this.caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou +=
                (object s, EventArgs e) => this.Cliente_Importar_Mudou();
            // Unloading the customer runs the same refresh, which then clears the layouts and the
            // preview because the ID is empty.
            this.caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou +=
                (object s, CALTARIXPesistencia_Single_DescarregarEventArgs e) => this.Cliente_Importar_Mudou();

            // After applying the suggestion the refresh is called directly, so layouts and preview
            // follow the new customer.
            this.labelControl_Sugestao.HyperlinkClick +=
                delegate (object s, DevExpress.Utils.HyperlinkClickEventArgs e) { frmImportacao_PDF.Aplicar_Sugestao(this.caltarixFiltro_Cliente, this.mySugestao_Importar); this.Cliente_Importar_Mudou(); };

            // Choosing a layout, or clearing the choice, rebuilds the preview; with no layout the
            // preview is emptied.
            this.comboBoxEdit_Layout.SelectedIndexChanged += delegate { this.Processar_Importar(); };

            this.simpleButton_Mapear.Click += delegate { this.Abrir_Mapear(); };

            // Return in the document number field runs the same inclusion as the confirm button.
            this.textEdit_Numero.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Return) { this.Incluir_No_Documento(); } };

            // Called with no reading, so the summary starts with the instructions text.
            this.Atualizar_Resumo_Importar();
        }

        /// <summary>
        /// Any non-null format marks the column numeric; a null format leaves the default display,
        /// as for text columns.
        /// </summary>
        private GridColumn Adicionar_Coluna(string sCampo, string sTitulo, string sFormato, int iLargura)
        {
            GridColumn objColuna = this.gridView_Previa.Columns.AddField(sCampo);

            objColuna.Caption = sTitulo;
            objColuna.Width = iLargura;
            objColuna.Visible = true;

            if (sFormato != null)
            {
                objColuna.DisplayFormat.FormatType = FormatType.Numeric;
                objColuna.DisplayFormat.FormatString = sFormato;
            }

            return objColuna;
        }

        /// <summary>
        /// Reloads layouts for the current customer, rebuilds the preview, offers mapping when
        /// there are none, and redoes the suggestion for the open PDF.
        /// </summary>
        private void Cliente_Importar_Mudou()
        {
            // An unloaded customer gives an empty ID, which Carregar_Layouts answers with an empty
            // list.
            string sCliente_ID = this.caltarixFiltro_Cliente.CALTARIX_Cliente?.ID.Trim() ?? string.Empty;

            List<clsLayout_PDF> lLayouts = frmImportacao_PDF.Carregar_Layouts(sCliente_ID);

            this.comboBoxEdit_Layout.Properties.Items.Clear();
            this.comboBoxEdit_Layout.Properties.Items.AddRange(lLayouts);
            // A single layout is selected automatically; with none or several the user must
            // choose.
            this.comboBoxEdit_Layout.SelectedIndex = lLayouts.Count == 1 ? 0 : -1;

            // With exactly one layout, selecting index 0 goes through SelectedIndexChanged, which
            // already rebuilds the preview; in the other cases it is called here so the preview is
            // cleared.
            if (lLayouts.Count != 1)
            {
                this.Processar_Importar();
            }

            // Only asked for a real customer with no layouts at all, not when there are several to
            // choose from.
            if (sCliente_ID != string.Empty && lLayouts.Count == 0 &&
                Mensagem.Exibir_Pergunta_Sim_Nao("Este cliente ainda não tem layout de PDF. Mapear agora?") == DialogResult.Yes)
            {
                this.Abrir_Mapear();
            }

            // Mudou o cliente depois de abrir o PDF: a sugestão é refeita para o cliente novo.
            List<clsLeitor_PDF.Linha> lLinhas;
            int iPaginas;
            // The PDF is read again only to refresh the suggestion label; if this reading fails,
            // the previous suggestion is kept.
            if (this.myArquivo_Importar != string.Empty && clsLeitor_PDF.Ler_Linhas(this.myArquivo_Importar, out lLinhas, out iPaginas) == null)
            {
                this.mySugestao_Importar = frmImportacao_PDF.Sugerir_Cliente(lLinhas, this.labelControl_Sugestao, this.caltarixFiltro_Cliente.CALTARIX_Cliente);
            }
        }

        private void Abrir_Mapear()
        {
            int iLayout_Salvo;
            // Passes the current customer, the open file, and the ID of the selected layout, or 0
            // when none is selected. A false return means nothing was saved, and the form is left
            // as it was.
            if (!frmImportacao_PDF_Mapear.Exibir(this, this.caltarixFiltro_Cliente.CALTARIX_Cliente, this.myArquivo_Importar,
                (this.comboBoxEdit_Layout.SelectedItem as clsLayout_PDF)?.ID ?? 0, out iLayout_Salvo))
            {
                return;
            }

            // Recarrega os layouts e seleciona o que acabou de ser salvo.
            List<clsLayout_PDF> lLayouts =
                frmImportacao_PDF.Carregar_Layouts(this.caltarixFiltro_Cliente.CALTARIX_Cliente?.ID.Trim() ?? string.Empty);

            this.comboBoxEdit_Layout.Properties.Items.Clear();
            this.comboBoxEdit_Layout.Properties.Items.AddRange(lLayouts);
            // If the saved ID is not in the reloaded list, FirstOrDefault gives null and no layout
            // is selected.
            this.comboBoxEdit_Layout.SelectedItem = lLayouts.FirstOrDefault(l => l.ID == iLayout_Salvo);

            // Called explicitly so the preview is rebuilt with the saved mapping even when the
            // selection handler does not fire.
            this.Processar_Importar();
        }

        /// <summary>Abre um PDF: le, sugere o cliente e ja monta a previa do layout escolhido.</summary>
        private void Abrir_PDF(string sArquivo)
        {
            // Empty means no file or a rejected drop.
            if (sArquivo == string.Empty)
            {
                return;
            }

            Trabalho.Iniciar(true);

            List<clsLeitor_PDF.Linha> lLinhas;
            int iPaginas;
            Exception ex = clsLeitor_PDF.Ler_Linhas(sArquivo, out lLinhas, out iPaginas);

            // Ends the busy state before any message box, so an error is shown without it.
            Trabalho.Descansar();

            // On a read error the previous file, suggestion and preview stay as they were.
            if (ex != null)
            {
                frmImportacao_PDF.Mostrar_Erro(ex);
                return;
            }

            // Path and suggestion are stored only after a successful read, which is what lets
            // Processar_Importar and Cliente_Importar_Mudou use them.
            this.myArquivo_Importar = sArquivo;
            this.buttonEdit_PDF.Text = sArquivo;
            this.mySugestao_Importar =
                frmImportacao_PDF.Sugerir_Cliente(lLinhas, this.labelControl_Sugestao, this.caltarixFiltro_Cliente.CALTARIX_Cliente);

            this.Processar_Importar();
        }

        /// <summary>
        /// Rebuilds the preview from the PDF, the selected layout and the selected customer. Each
        /// read item becomes a document line through Venda_Importacao.Montar_Linha, and the first
        /// exception stops the loop and empties the preview.
        /// </summary>
        private void Processar_Importar()
        {
            this.myPrevia = new List<Linha_Previa>();
            // Binding the new empty list first means no stale rows stay visible on an early
            // return.
            this.gridControl_Previa.DataSource = this.myPrevia;

            clsLayout_PDF lLayout = this.comboBoxEdit_Layout.SelectedItem as clsLayout_PDF;
            string sCliente_ID = this.caltarixFiltro_Cliente.CALTARIX_Cliente?.ID.Trim() ?? string.Empty;

            // Without file, layout or customer there is nothing to read, and the summary goes back
            // to the instructions.
            if (this.myArquivo_Importar == string.Empty || lLayout == null || sCliente_ID == string.Empty)
            {
                this.Atualizar_Resumo_Importar();
                return;
            }

            Trabalho.Iniciar(true);

            clsLeitor_PDF.Resultado lLeitura;
            Exception ex = clsLeitor_PDF.Ler(this.myArquivo_Importar, lLayout.Mapeamento, out lLeitura);

            if (ex == null)
            {
                ConexaoSqlClient pConn = new ConexaoSqlClient(Logon.String_Conexao);

                try
                {
                    // The loop stops at the first exception, and all items share one connection,
                    // which is closed in finally.
                    for (int i = 0; i < lLeitura.Itens.Count && ex == null; i++)
                    {
                        clsLeitor_PDF.Item lItem = lLeitura.Itens[i];

                        Venda_Importacao.Linha lLinha;
                        ex = Venda_Importacao.Montar_Linha(
                            i + 1,
                            frmImportacao_PDF.Valores_Importacao(lItem, lLayout.Mapeamento, lLeitura.Numero_Pedido),
                            sCliente_ID, pConn, out lLinha);

                        if (ex == null)
                        {
                            // A PDF-level error is placed before the line's own error. For
                            // example, PDF error "A" with an empty line error becomes "A".
                            if (!lItem.Ok)
                            {
                                lLinha.Erro = (lItem.Erro + " " + lLinha.Erro).Trim();
                            }

                            this.myPrevia.Add(new Linha_Previa
                            {
                                Linha = lLinha,
                                Descricao_PDF = lItem.Descricao,
                                Total_PDF = lItem.Total
                            });
                        }
                    }
                }
                finally
                {
                    pConn.Fechar();
                }
            }

            Trabalho.Descansar();

            // Any failure, whether reading the PDF or building a line, discards the partial
            // preview so nothing half-built can be included.
            if (ex != null)
            {
                this.myPrevia = new List<Linha_Previa>();
                frmImportacao_PDF.Mostrar_Erro(ex);
            }

            this.gridControl_Previa.DataSource = this.myPrevia;

            // A coluna "Descrição no PDF" e a do total só aparecem quando o layout lê a coluna.
            this.gridView_Previa.Columns["Descricao_PDF"].Visible =
                this.myPrevia.Any(l => l.Descricao_PDF != string.Empty);
            this.gridView_Previa.Columns["Total_PDF"].Visible = this.myPrevia.Any(l => l.Total_PDF.HasValue);

            this.gridView_Previa.RefreshData();

            // A null reading puts the summary back to the instructions, which is also what happens
            // after an error.
            this.Atualizar_Resumo_Importar(ex == null ? lLeitura : null);
        }

        /// <summary>
        /// Builds the name-to-text map that Montar_Linha consumes; the keys are the field names it
        /// reads. All values are text in the current culture, so 12.5 becomes "12,5" under pt-BR.
        /// </summary>
        private static Dictionary<string, string> Valores_Importacao(
            clsLeitor_PDF.Item item, clsLayout_PDF_Mapeamento layout, string sNumero_Pedido)
        {
            bool bLista = layout.Unitario == clsLayout_PDF_Mapeamento.eUnitario.Lista_Preco ||
                          item.Unitario == null;

            Dictionary<string, string> lValores = new Dictionary<string, string>()
            {
                // A coluna "cusp_refe" recebe o código do cliente lido do PDF.
                { "cusp_refe", item.Codigo },
                { "Quantidade", item.Quantidade?.ToString(CultureInfo.CurrentCulture) ?? string.Empty },
                { "Unitario", bLista ? string.Empty : item.Unitario.Value.ToString(CultureInfo.CurrentCulture) },
                { "Entrega", item.Entrega?.ToString("d", CultureInfo.CurrentCulture) ?? string.Empty },
                { "Pedido_Cliente", sNumero_Pedido ?? string.Empty },
                { "Numero_Item_Pedido_Cliente", item.Numero_Item },
                { "Observacoes", string.Empty }
            };

            return lValores;
        }

        /// <summary>Resumo na tela: itens prontos e com erro, soma dos itens e total do pedido do PDF.</summary>
        private void Atualizar_Resumo_Importar(clsLeitor_PDF.Resultado r = null)
        {
            // Without a reading, the label shows how to use the form instead of counts.
            if (r == null)
            {
                this.labelControl_Resumo.Text =
                    "Arraste o PDF que o cliente mandou, confirme o cliente e o layout. A prévia mostra o produto achado pela máscara de cada item.";
                return;
            }

            // Totals always use pt-BR formatting whatever the current culture, so 1234.5 shows as
            // 1.234,50.
            CultureInfo lCultura = CultureInfo.GetCultureInfo("pt-BR");
            int iOk = this.myPrevia.Count(l => l.Ok);
            int iErro = this.myPrevia.Count - iOk;

            // Example: 5 lines with 4 ready give "5 item(ns) lido(s): 4 pronto(s) e 1 com erro,
            // que fica(m) de fora", followed by the item sum, the order total when present and the
            // customer order number when present.
            string sResumo = this.myPrevia.Count + " item(ns) lido(s): <b>" + iOk + " pronto(s)</b>" +
                (iErro > 0 ? " e <color=red><b>" + iErro + " com erro</b></color>, que fica(m) de fora" : string.Empty) +
                ". Soma dos itens (qtde × unitário) " + r.Soma_Itens.ToString("N2", lCultura) +
                (r.Total_Pedido.HasValue
                    ? ", total do pedido " + r.Total_Pedido.Value.ToString("N2", lCultura)
                    : string.Empty) +
                (r.Numero_Pedido != string.Empty ? ". Pedido do cliente " + r.Numero_Pedido : string.Empty) + ".";

            // Reading warnings are appended in red after the counts.
            if (r.Avisos.Count > 0)
            {
                sResumo += " <color=red>" + string.Join(" ", r.Avisos) + "</color>";
            }

            this.labelControl_Resumo.Text = sResumo;
        }

        /// <summary>
        /// Inclui os itens prontos no orçamento ou pedido de venda do número informado.
        /// </summary>
        private void Incluir_No_Documento()
        {
            // Only ready lines go in; lines with an error stay in the preview but are never
            // delivered.
            List<Venda_Importacao.Linha> lLinhas = this.myPrevia.Where(l => l.Ok).Select(l => l.Linha).ToList();

            // The message tells apart having nothing read from having only lines with errors.
            if (lLinhas.Count == 0)
            {
                Mensagem.Exibir_Aviso(this.myPrevia.Count == 0
                    ? "Leia o PDF primeiro: arraste o PDF e confirme o cliente e o layout."
                    : "Não há item sem erro para incluir.");
                return;
            }

            string sNumero = this.textEdit_Numero.Text.Trim();

            if (sNumero == string.Empty)
            {
                Mensagem.Exibir_Aviso("Informe o número do documento.");
                this.textEdit_Numero.Focus();
                return;
            }

            // "P" is the sales order option; any other value, including the default "O", means a
            // quote.
            bool bPedido = this.radioGroup_Destino.EditValue as string == "P";
            string sDocumento = bPedido ? "pedido de venda" : "orçamento";

            DataTable lTabela;
            ConexaoSqlClient pConn = new ConexaoSqlClient(Logon.String_Conexao);
            Exception ex = clsLayout_PDF.Localizar_Documento(pConn, bPedido, sNumero, out lTabela);
            pConn.Fechar();

            if (ex != null)
            {
                frmImportacao_PDF.Mostrar_Erro(ex);
                return;
            }

            // A null table or no rows both mean the number was not found.
            if (lTabela == null || lTabela.Rows.Count == 0)
            {
                Mensagem.Exibir_Aviso("Não há " + sDocumento + " com o nº " + sNumero + ".");
                return;
            }

            if (lTabela.Rows.Count > 1)
            {
                // Mais de um documento com o mesmo número: a tela não escolhe entre eles.
                Mensagem.Exibir_Aviso_Longo(
                    "Há " + lTabela.Rows.Count + " documentos com o nº " + sNumero +
                    " (empresas ou filiais diferentes), dos clientes " +
                    string.Join(", ", lTabela.Rows.Cast<DataRow>().Select(r =>
                        r["cust_code"].ToString().Trim() + " " + r["cust_alia"].ToString().Trim())) +
                    ". Abra pelo próprio documento enquanto a tela não escolhe entre eles.");
                return;
            }

            DataRow row = lTabela.Rows[0];
            string sCliente_Atual = this.caltarixFiltro_Cliente.CALTARIX_Cliente?.ID.Trim() ?? string.Empty;

            // The document's customer is compared with the one whose product mask found the items;
            // a mismatch needs explicit confirmation, and No ends here.
            if (row["cust_fkey"].ToString().Trim() != sCliente_Atual &&
                Mensagem.Exibir_Pergunta_Sim_Nao("O " + sDocumento + " " + sNumero + " é do cliente " +
                    row["cust_code"].ToString().Trim() + " " + row["cust_alia"].ToString().Trim() +
                    ", mas os produtos foram achados pela máscara do cliente escolhido aqui. " +
                    "Incluir assim mesmo?") != DialogResult.Yes)
            {
                return;
            }

            // Example: 6 preview lines with 5 ready gives 1 line left out, mentioned in the
            // confirmation.
            int iIgnorados = this.myPrevia.Count - lLinhas.Count;
            string sItens = lLinhas.Count == 1 ? "1 item" : lLinhas.Count + " itens";

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Abrir o " + sDocumento + " " + sNumero + " e incluir " + sItens + "?" +
                (iIgnorados > 0 ? " Os " + iIgnorados + " com erro ficam de fora." : string.Empty) +
                " Os itens só ficam gravados quando você salvar o " + sDocumento + ".") != DialogResult.Yes)
            {
                return;
            }

            // The document's id column is passed on, so the editor loads by ID and not by number.
            ex = frmImportacao_PDF.Entregar_Ao_Editor(this, bPedido, Convert.ToInt32(row["id"]), lLinhas);

            if (ex != null)
            {
                frmImportacao_PDF.Mostrar_Erro(ex);
            }
        }

        /// <summary>
        /// Abre o documento no editor, em ShowDialog, e, já aberto, entrega os itens pela importação
        /// da própria aba Itens, para o editor seguir o mesmo caminho de uma importação feita lá.
        /// </summary>
        private static Exception Entregar_Ao_Editor(IWin32Window owner, bool bPedido, int iID, List<Venda_Importacao.Linha> linhas)
        {
            // Kept outside try so finally can dispose whichever editor was created, including when
            // loading throws.
            Form objEditor = null;

            try
            {
                Trabalho.Iniciar(true);

                bool bCarregou;
                if (bPedido)
                {
                    BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda lEditor = new BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda(true);
                    objEditor = lEditor;
                    bCarregou = lEditor.Carregar(new clsPedido_Venda(Sessao.Sessao_Atual) { ID = iID });
                }
                else
                {
                    BriveVan.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento lEditor = new BriveVan.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento(true);
                    objEditor = lEditor;
                    bCarregou = lEditor.Carregar(new clsOrcamento(Sessao.Sessao_Atual) { ID = iID });
                }

                Trabalho.Descansar();

                // A failed load returns null, so the caller shows nothing more.
                if (!bCarregou)
                {
                    return null;
                }

                Form lEditorAberto = objEditor;
                // Inclusion waits for Shown, and BeginInvoke posts it to run after Shown returns.
                // By then the modal editor is on screen and its message loop runs the import.
                lEditorAberto.Shown += delegate (object s, EventArgs e)
                {
                    lEditorAberto.BeginInvoke(new Action(delegate ()
                    {
                        Exception exIncluído = frmImportacao_PDF.Incluir_No_Editor(lEditorAberto, bPedido, linhas);
                        if (exIncluído != null)
                        {
                            frmImportacao_PDF.Mostrar_Erro(exIncluído);
                        }
                    }));
                };

                // Blocks until the user closes the editor; saving or discarding the included items
                // happens inside it.
                lEditorAberto.ShowDialog(owner);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                Trabalho.Descansar();
                objEditor?.Dispose();
            }
        }

        /// <summary>
        /// Reads private fields of the editor to check it is editable, switch to the items tab, and
        /// call the tab's non-public Importar with a callback. Every failure becomes a returned
        /// exception for the caller to show.
        /// </summary>
        private static Exception Incluir_No_Editor(Form objEditor, bool bPedido, List<Venda_Importacao.Linha> linhas)
        {
            try
            {
                // A read-only editor gets an informative exception, which Mostrar_Erro shows as a
                // warning.
                if (!(bool)frmImportacao_PDF.Campo(objEditor, "myEditavel"))
                {
                    return new MensagemInformativa_Exception(
                        "O documento abriu só para leitura (revisado ou sem permissão de alterar): os itens não foram incluídos.");
                }

                TabbedControlGroup grupoAbas = (TabbedControlGroup)frmImportacao_PDF.Campo(objEditor, "tabbedControlGroup1");
                LayoutControlGroup grupoItens = (LayoutControlGroup)frmImportacao_PDF.Campo(objEditor, "layoutControlGroup_Itens");

                grupoAbas.SelectedTabPage = grupoItens;

                // If the tab did not switch, nothing is included and nothing is reported.
                if (grupoAbas.SelectedTabPage != grupoItens)
                {
                    return null;
                }

                object contrato = frmImportacao_PDF.Campo(objEditor, bPedido ? "myUscPedido_Itens" : "myUscOrcamento_Itens");
                // Looks up the non-public instance overload that takes exactly this delegate type;
                // a null control or a missing method gives null.
                MethodInfo lImportar = contrato?.GetType().GetMethod("Importar", frmImportacao_PDF.cntPrivado, null,
                    new Type[] { typeof(Func<IWin32Window, string, bool>) }, null);

                if (lImportar == null)
                {
                    return frmImportacao_PDF.Editor_Mudou(objEditor, "Importar da aba Itens");
                }

                Func<IWin32Window, string, bool> incluir = bPedido
                    ? frmImportacao_PDF.Incluir<Pedido_Venda_Item>((Pedido_Venda)frmImportacao_PDF.Campo(objEditor, "myPedido"), linhas)
                    : frmImportacao_PDF.Incluir<Orcamento_Item>((Orcamento)frmImportacao_PDF.Campo(objEditor, "myOrcamento"), linhas);

                // The items control then runs the callback built by Incluir.
                lImportar.Invoke(contrato, new object[] { incluir });

                return null;
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the exception from inside Importar, so the user sees its real message
                // and type.
                return ex.InnerException ?? ex;
            }
            catch (Exception ex)
            {
                // This includes the informative exception thrown by Campo when a field name is
                // missing.
                return ex;
            }
        }

        /// <summary>
        /// Builds the callback the items tab calls. It imports the lines into the loaded document,
        /// reports restrictions and warnings in one message, and returns whether at least one item
        /// went in.
        /// </summary>
        private static Func<IWin32Window, string, bool> Incluir<TItem>(Venda_Documento<TItem> documento, List<Venda_Importacao.Linha> linhas)
            where TItem : class
        {
            return delegate (IWin32Window owner, string sDocumento)
            {
                List<TItem> lIncluídos;
                List<clsRestricoes_Item> lRestrições;
                List<string> lAvisos;

                // Any import error is shown here, and the callback returns false.
                Exception ex = documento.Importar_Itens(linhas, out lIncluídos, out lRestrições, out lAvisos, null);

                if (ex != null)
                {
                    frmImportacao_PDF.Mostrar_Erro(ex);
                    return false;
                }

                // Restrictions do not block the import; they only add a warning that saving will
                // ask for authorization.
                if (lRestrições.Count > 0)
                {
                    lAvisos.Add(lRestrições.Count +
                        " restrição(ões) dos itens incluídos vão pedir autorização ao salvar.");
                }

                // A null list of included items counts as zero.
                int iIncluídos = lIncluídos?.Count ?? 0;
                string sMensagem = (iIncluídos == 1 ? "1 item do PDF incluído." : iIncluídos + " itens do PDF incluídos.") +
                    " Confira e salve o documento.";

                if (lAvisos.Count > 0)
                {
                    Mensagem.Exibir_Aviso_Longo(sMensagem + Environment.NewLine + Environment.NewLine +
                        string.Join(Environment.NewLine, lAvisos));
                }
                else
                {
                    Mensagem.Exibir_Informacao(sMensagem);
                }

                // Zero included items returns false even when no error occurred.
                return iIncluídos > 0;
            };
        }

        /// <summary>Campos privados do editor (tabbedControlGroup1, layoutControlGroup_Itens, myOrcamento, myPedido).</summary>
        private static object Campo(object objDono, string sNome)
        {
            // Looks only at instance non-public fields declared on the runtime type of the owner.
            FieldInfo lCampo = objDono.GetType().GetField(sNome, frmImportacao_PDF.cntPrivado);

            if (lCampo == null)
            {
                // Throws instead of returning null, so a missing field stops the inclusion with a
                // message that names it.
                throw frmImportacao_PDF.Editor_Mudou(objDono, sNome);
            }

            return lCampo.GetValue(objDono);
        }

        private static MensagemInformativa_Exception Editor_Mudou(object objDono, string sNome)
        {
            // The message names the editor type and the missing member, and states that no item
            // was included.
            return new MensagemInformativa_Exception(
                "A tela " + objDono.GetType().Name + " mudou (" + sNome +
                " não foi achado) e a inclusão dos itens do PDF precisa de ajuste no frmImportacao_PDF. Nenhum item foi incluído.");
        }

        #endregion Importar
    }
}
