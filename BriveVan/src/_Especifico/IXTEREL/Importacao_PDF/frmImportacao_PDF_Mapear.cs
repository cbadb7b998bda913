/*
 * A dialog for mapping one client's sample PDF order to a saved layout. The user picks a client,
 * opens or drops a PDF, picks or starts a layout, and sets in the property grid which PDF column
 * feeds each order field. Exibir builds the form, preloads the client and the file, and reports
 * the ID of the saved layout. Cliente_Mudou fills the layout combo, whose selection handler binds
 * the mapping and calls Reler, and Abrir_PDF reads the lines and also ends in Reler. Reler reads
 * the items with the current mapping and rebuilds the item grid, the column combo and the summary,
 * and Salvar_Layout validates, saves and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Repository;

namespace BriveVan._Especifico.IXTEREL.Importacao_PDF
{
    /// <summary>
    /// The handlers wired in Inicializar_Componentes share the fields below. Most paths that change
    /// the file, the layout or the mapping end in Reler, so the item grid, the highlight and the
    /// summary follow the current state.
    /// </summary>
    public class frmImportacao_PDF_Mapear : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The layout selected in the combo, and the object the property grid edits. It is null
        /// while no client is chosen, and most methods return early or show instructions in that
        /// case.
        /// </summary>
        private clsLayout_PDF myLayout;
        /// <summary>
        /// Holds the lines and page count from Abrir_PDF until a successful Reler replaces the
        /// whole object. A failed Reler keeps the object and empties only its Colunas and Itens.
        /// </summary>
        private clsLeitor_PDF.Resultado myResultado;
        /// <summary>
        /// The row returned by Sugerir_Cliente, passed back to Aplicar_Sugestao when the suggestion
        /// link is clicked.
        /// </summary>
        private DataRow mySugestao;
        /// <summary>
        /// The layout ID Exibir asks to preselect. Cliente_Mudou consumes it once and resets it to
        /// 0.
        /// </summary>
        private int myLayout_Inicial;
        /// <summary>
        /// Set by Salvar_Layout just before the form closes with OK. Exibir reads it after
        /// ShowDialog returns.
        /// </summary>
        private int myLayout_Salvo;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private DevExpress.XtraEditors.LabelControl labelControl_Sugestao;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_PDF;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir_Layout;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usar_Linha;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_PDF;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Linhas;
        private DevExpress.XtraGrid.GridControl gridControl_Linhas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Linhas;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_PDF;
        private DevExpress.XtraPdfViewer.PdfViewer pdfViewer;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl_Mapeamento;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl_Mapeamento;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sugestao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_PDF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PDF;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_PDF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Excluir_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usar_Linha;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PDF_Abas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mapeamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        /// <summary>
        /// Stays empty until a PDF has been read without error. Reler and Atualizar_Resumo treat an
        /// empty value as no file.
        /// </summary>
        private string myArquivo = string.Empty;
        /// <summary>
        /// One combo editor shared by every column property of the mapping. Each successful Reler
        /// refills its items with the column titles found in the PDF.
        /// </summary>
        private RepositoryItemComboBox myRepositorio_Colunas = new RepositoryItemComboBox();

        /// <summary>
        /// InitializeComponent has to run first, because Inicializar_Componentes attaches handlers
        /// to the controls it creates.
        /// </summary>
        public frmImportacao_PDF_Mapear()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        // ---- Entrada a partir do fluxo principal ----

        public static bool Exibir(IWin32Window owner, clsCliente objCliente, string sArquivo, int iLayout_ID, out int iLayout_Salvo)
        {
            // Stays 0 unless the user saves, so a cancelled dialog never reports a layout.
            iLayout_Salvo = 0;

            // The using block disposes the form after ShowDialog returns, so myLayout_Salvo is
            // read inside the block.
            using (var frm = new frmImportacao_PDF_Mapear())
            {
                // Must be set before Cliente_Mudou, which consumes it to preselect this layout for
                // the client.
                frm.myLayout_Inicial = iLayout_ID;

                // The client is loaded before the PDF so that Abrir_PDF already has a layout to
                // suggest a title line for and to read.
                if (objCliente != null)
                {
                    // Cliente_Mudou is called directly after this assignment to build this
                    // client's layout list and pick the initial layout.
                    frm.caltarixFiltro_Cliente.CALTARIX_Cliente = objCliente;
                    frm.Cliente_Mudou();
                }

                // A missing file is ignored silently and the user can drag or pick another.
                if (!string.IsNullOrEmpty(sArquivo) && System.IO.File.Exists(sArquivo))
                {
                    frm.Abrir_PDF(sArquivo);
                }

                // Any close other than the OK set by Salvar_Layout returns false, and
                // iLayout_Salvo stays 0.
                if (frm.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                iLayout_Salvo = frm.myLayout_Salvo;
                return true;
            }
        }

        /// <summary>
        /// Wires every control event once, right after construction. Drop, file pick and line
        /// selection lead into Abrir_PDF or Usar_Linha_Titulos, mapping edits lead into Reler, and
        /// the client filter leads into Cliente_Mudou.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Salvar_Layout is passed to this extension together with the Salvar setting.
            // Salvar_Layout is the method that closes the dialog with OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar_Layout, true);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Importar_1);

            // Arrastar o PDF de exemplo do cliente para a tela.
            foreach (var control in new Control[] { this, layoutControl, gridControl_Itens, gridControl_Linhas })
            {
                control.AllowDrop = true;
                // Arquivo_Arrastado gives an empty string for drops that cannot be used, and
                // Abrir_PDF ignores an empty path.
                control.DragEnter += (s, e) => e.Effect = frmImportacao_PDF.Arquivo_Arrastado(e) != string.Empty ? DragDropEffects.Copy : DragDropEffects.None;
                control.DragDrop += (s, e) => Abrir_PDF(frmImportacao_PDF.Arquivo_Arrastado(e));
            }

            // Abrir_PDF returns at once on an empty path, so an empty string from the picker
            // changes nothing.
            buttonEdit_PDF.ButtonClick += (s, e) => Abrir_PDF(frmImportacao_PDF.Escolher_Arquivo());

            // Itens lidos: colunas dinâmicas, uma por campo mapeado.
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False, Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False, Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False, Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False });
            // Sorting is off so rows keep the order they have in the PDF.
            gridView_Itens.OptionsCustomization.AllowSort = false;
            // Items whose Erro text is not empty are drawn in the skin's critical color. The Erro
            // column is always added by Reler, so the lookup by name is valid for every bound row.
            gridView_Itens.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so GetDataRow is only asked for real rows.
                var row = e.RowHandle >= 0 ? gridView_Itens.GetDataRow(e.RowHandle) : null;
                if (row != null && row["Erro"].ToString() != string.Empty)
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                }
            };

            // Linhas do PDF: duplo clique = linha de títulos.
            gridView_Linhas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False, Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True, Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False, Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False });
            gridView_Linhas.OptionsCustomization.AllowSort = false;
            // Makes the current title line bold in the Linhas grid. The check runs again on every
            // refresh, so only one text value is highlighted at a time. Lines with equal
            // normalized text are all bold.
            gridView_Linhas.RowStyle += (s, e) =>
            {
                var linha = e.RowHandle >= 0 ? gridView_Linhas.GetRow(e.RowHandle) as clsLeitor_PDF.Linha : null;
                // Both sides go through Normalizar, so the stored title line matches its grid line
                // as normalized text, not raw text.
                if (linha != null && myLayout != null && linha.Normalizado == clsLeitor_PDF.Normalizar(myLayout.Mapeamento.Linha_Titulos))
                {
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
                }
            };
            // The double click and the button share one handler, and both act on the focused row.
            gridView_Linhas.DoubleClick += (s, e) => Usar_Linha_Titulos();
            simpleButton_Usar_Linha.Click += (s, e) => Usar_Linha_Titulos();

            // Colunas do PDF: combo nas propriedades que aceitam coluna.
            myRepositorio_Colunas.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // The editor is registered with the property grid so it can be handed to rows in
            // CustomRecordCellEdit.
            propertyGridControl_Mapeamento.RepositoryItems.Add(myRepositorio_Colunas);
            propertyGridControl_Mapeamento.CustomRecordCellEdit += (s, e) =>
            {
                // Only properties named in Propriedades_Coluna get the column combo; the rest keep
                // their default editors.
                if (e.Row != null && clsLayout_PDF_Mapeamento.Propriedades_Coluna.Contains(e.Row.Properties.FieldName))
                {
                    e.RepositoryItem = myRepositorio_Colunas;
                }
            };
            // Every committed mapping change reads the PDF again.
            propertyGridControl_Mapeamento.CellValueChanged += (s, e) => Reler();
            // Moving to another mapping row moves the column highlight in the Itens grid to match.
            propertyGridControl_Mapeamento.FocusedRowChanged += (s, e) => Destacar_Coluna();

            // Cliente e layouts.
            caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => Cliente_Mudou();
            // Loading and unloading a client both go through Cliente_Mudou. On unload the client
            // is null, and the layout and reading are cleared.
            caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) => Cliente_Mudou();

            // Applies the suggested client to the filter and rebuilds the layout list for it.
            labelControl_Sugestao.HyperlinkClick += (s, e) =>
            {
                frmImportacao_PDF.Aplicar_Sugestao(caltarixFiltro_Cliente, mySugestao);
                Cliente_Mudou();
            };

            // When a layout is chosen, the mapping is bound and read again. The order is
            // suggestion first, then binding, then Reler.
            comboBoxEdit_Layout.SelectedIndexChanged += (s, e) =>
            {
                // With SelectedIndex -1 the cast yields null, which clears the grid binding and
                // makes Reler show the instructions.
                myLayout = comboBoxEdit_Layout.SelectedItem as clsLayout_PDF;
                // The suggestion runs before the grid is bound and before Reler, so the grid shows
                // it and the reading uses it.
                Sugerir_Linha_Titulos();
                propertyGridControl_Mapeamento.SelectedObject = myLayout?.Mapeamento;
                Reler();
            };
            simpleButton_Excluir_Layout.Click += (s, e) => Excluir_Layout();

            // At startup myArquivo is empty, so the summary shows the instructions.
            Atualizar_Resumo();
        }

        // ---- Cliente, PDF, leitura ----

        private void Cliente_Mudou()
        {
            // With no client this is an empty string, which clears the layout below.
            var sCliente_ID = caltarixFiltro_Cliente.CALTARIX_Cliente?.ID.Trim() ?? string.Empty;
            // The list holds this client's saved layouts. With an empty client ID only the
            // appended blank layout matters, because the branch below clears the selection anyway.
            var lstLayouts = frmImportacao_PDF.Carregar_Layouts(sCliente_ID);
            // A blank layout for this client is always appended, so a new layout can be started
            // even when saved ones exist.
            lstLayouts.Add(new clsLayout_PDF { Cliente_ID = sCliente_ID });

            // The old items are removed so layouts from a previous client cannot be selected.
            comboBoxEdit_Layout.Properties.Items.Clear();
            comboBoxEdit_Layout.Properties.Items.AddRange(lstLayouts);

            // With no client, the state is cleared directly. No layout item is selected in this
            // case.
            if (sCliente_ID == string.Empty)
            {
                comboBoxEdit_Layout.SelectedIndex = -1;
                myLayout = null;
                propertyGridControl_Mapeamento.SelectedObject = null;
                Reler();
            }
            else
            {
                // The ID != 0 check keeps an initial ID of 0 from selecting the blank layout.
                var llLayout = lstLayouts.FirstOrDefault(l => l.ID != 0 && l.ID == myLayout_Inicial);
                // Cleared so the initial layout applies only to the first client load; later
                // changes start from the first layout.
                myLayout_Inicial = 0;
                // The SelectedIndexChanged handler sets myLayout, the property grid and the
                // reading. With no saved layouts, index 0 is the blank one.
                comboBoxEdit_Layout.SelectedItem = llLayout ?? lstLayouts[0];
            }

            // The client suggestion needs lines from a PDF that is already open.
            if (myResultado != null)
            {
                // The suggestion is computed again against the client now selected, so the label
                // reflects the current choice.
                mySugestao = frmImportacao_PDF.Sugerir_Cliente(myResultado.Linhas, labelControl_Sugestao, caltarixFiltro_Cliente.CALTARIX_Cliente);
            }
        }

        /// <summary>
        /// Reads the lines of a PDF, shows them and the document, then suggests a client and a
        /// title line and reads the items. If the line reading fails, only the error is shown and
        /// the form keeps its previous file.
        /// </summary>
        private void Abrir_PDF(string sArquivo)
        {
            if (sArquivo == string.Empty)
            {
                return;
            }

            // Iniciar and Descansar bracket the reading. Ler_Linhas returns its error instead of
            // throwing, so Descansar is reached on failure too.
            Util.Trabalho.Iniciar(true);
            // Errors come back as a value. The busy indicator is turned off before any message
            // appears, and on failure the previous file and result stay in place.
            var exLeitura = clsLeitor_PDF.Ler_Linhas(sArquivo, out var lstLinhas, out var iPaginas);
            Util.Trabalho.Descansar();

            if (exLeitura != null)
            {
                frmImportacao_PDF.Mostrar_Erro(exLeitura);
                return;
            }

            // myArquivo and myResultado are set together here. A non-empty myArquivo therefore
            // means myResultado is not null, and the error branch of Reler relies on this.
            myArquivo = sArquivo;
            buttonEdit_PDF.Text = sArquivo;
            myResultado = new clsLeitor_PDF.Resultado { Linhas = lstLinhas, Paginas = iPaginas };

            // The grid is bound before its columns are adjusted, because PopulateColumns builds
            // the columns from the bound Linha objects.
            gridControl_Linhas.DataSource = lstLinhas;
            Ajustar_Colunas_Linhas();

            // The file is copied into memory so the viewer holds no handle on it.
            // FileShare.ReadWrite lets it open even while another program has it open.
            var ms = new System.IO.MemoryStream();
            using (var fs = new System.IO.FileStream(sArquivo, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                fs.CopyTo(ms);
            }
            // CopyTo leaves the stream at its end, and the viewer has to read it from the start.
            ms.Position = 0;
            // The viewer gets its own copy in memory, so the source file can be changed or
            // replaced while the form is open.
            pdfViewer.LoadDocument(ms);

            // The suggestion uses the new lines, so a client can be proposed even before one is
            // chosen.
            mySugestao = frmImportacao_PDF.Sugerir_Cliente(lstLinhas, labelControl_Sugestao, caltarixFiltro_Cliente.CALTARIX_Cliente);
            // It runs before Reler, so a layout with no title line can still be read from the
            // suggested one on the first pass.
            Sugerir_Linha_Titulos();

            // Shows a title line that Sugerir_Linha_Titulos may have just filled in.
            propertyGridControl_Mapeamento.RefreshAllProperties();
            Reler();
        }

        // ---- Layout/mapeamento ----

        private void Sugerir_Linha_Titulos()
        {
            // A title line that is already set is never replaced, and with no lines there is
            // nothing to suggest from.
            if (myLayout == null || myResultado == null || myResultado.Linhas.Count == 0 || !string.IsNullOrWhiteSpace(myLayout.Mapeamento.Linha_Titulos))
            {
                return;
            }

            // The choice of line is left to the reader, based on the lines and the page count. A
            // null result leaves Linha_Titulos empty, and Reler then shows only the instructions.
            var llLinha = clsLeitor_PDF.Sugerir_Linha_Titulos(myResultado.Linhas, myResultado.Paginas);
            if (llLinha != null)
            {
                // The raw Texto is stored. The bold check in the Linhas grid compares normalized
                // forms, so spacing differences in the stored text do not break the match.
                myLayout.Mapeamento.Linha_Titulos = llLinha.Texto;
            }
        }

        /// <summary>
        /// Builds the columns of the Linhas grid from the Linha properties and then narrows the
        /// view to page and text. It has to run after each new DataSource, because PopulateColumns
        /// replaces every column.
        /// </summary>
        private void Ajustar_Colunas_Linhas()
        {
            gridView_Linhas.PopulateColumns();
            foreach (DevExpress.XtraGrid.Columns.GridColumn oColuna in gridView_Linhas.Columns)
            {
                // Only Pagina and Texto are shown; every other property of Linha stays hidden.
                oColuna.Visible = oColuna.FieldName == nameof(clsLeitor_PDF.Linha.Pagina) || oColuna.FieldName == nameof(clsLeitor_PDF.Linha.Texto);
            }

            // The columns are looked up by nameof, so renaming Pagina or Texto on Linha keeps
            // these lookups in step.
            gridView_Linhas.Columns[nameof(clsLeitor_PDF.Linha.Pagina)].Caption = "Página";
            gridView_Linhas.Columns[nameof(clsLeitor_PDF.Linha.Pagina)].Width = 50;
            gridView_Linhas.Columns[nameof(clsLeitor_PDF.Linha.Texto)].Caption = "Texto da linha (duplo clique: usar como linha de títulos)";
            gridView_Linhas.Columns[nameof(clsLeitor_PDF.Linha.Texto)].Width = 700;
        }

        /// <summary>
        /// Makes the focused PDF line the title line, reads again, and switches to the item
        /// results. It warns and returns when no line is focused or no layout is chosen.
        /// </summary>
        private void Usar_Linha_Titulos()
        {
            // GetFocusedRow returns null when no row is focused, for example when the grid is
            // empty.
            var linha = gridView_Linhas.GetFocusedRow() as clsLeitor_PDF.Linha;
            if (linha == null || myLayout == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o cliente e o layout, e selecione a linha de títulos na aba Linhas do PDF.");
                return;
            }

            myLayout.Mapeamento.Linha_Titulos = linha.Texto;
            // The property grid does not see the direct change to the mapping until it is
            // refreshed.
            propertyGridControl_Mapeamento.RefreshAllProperties();
            Reler();
            // Switches to Itens lidos, so the effect of the new title line is shown at once.
            xtraTabControl_PDF.SelectedTabPage = xtraTabPage_Itens;
        }

        /// <summary>
        /// Reads every item of the current PDF with the current mapping. It rebuilds the column
        /// combo, the item grid, the highlight and the summary from the result. Any change to the
        /// file, layout, title line or a mapping cell comes through here.
        /// </summary>
        private void Reler()
        {
            // Cleared first so that a skipped or failed reading never leaves items from an earlier
            // mapping on screen.
            gridControl_Itens.DataSource = null;
            // Removing the columns too keeps the grid from showing column titles of an earlier
            // mapping that no longer match.
            gridView_Itens.Columns.Clear();

            // Reading needs a file, a layout and a title line. Without them only the instructions
            // appear.
            if (myArquivo == string.Empty || myLayout == null || string.IsNullOrWhiteSpace(myLayout.Mapeamento.Linha_Titulos))
            {
                Atualizar_Resumo();
                return;
            }

            Util.Trabalho.Iniciar(true);
            // Ler reports failure as a returned exception and fills resultado only when it
            // succeeds.
            var exErro = clsLeitor_PDF.Ler(myArquivo, myLayout.Mapeamento, out var resultado);
            Util.Trabalho.Descansar();

            if (exErro != null)
            {
                // Erro na leitura: limpa e avisa no resumo.
                myResultado.Colunas = new List<clsLeitor_PDF.Coluna>();
                myResultado.Itens = new List<clsLeitor_PDF.Item>();
                // The message goes to the summary label instead of a dialog. The column combo is
                // left untouched, so it still lists the columns of the last successful reading.
                Atualizar_Resumo(exErro.Message);
                return;
            }

            // The whole result replaces the old one, including the lines and page count that
            // Sugerir_Linha_Titulos and the summary use later.
            myResultado = resultado;

            // combo de colunas do PDF nas propriedades do grid
            myRepositorio_Colunas.Items.Clear();
            // The empty first entry lets the user unmap a field.
            myRepositorio_Colunas.Items.Add(string.Empty);
            // The combo lists only the columns found by the last successful reading.
            myRepositorio_Colunas.Items.AddRange(resultado.Colunas.Select(c => c.Titulo).ToArray());

            // grid de itens, uma coluna por campo mapeado
            var dtItens = new DataTable();
            // Column titles become DataTable column names. These must be distinct from each other
            // and from "Página" and "Erro", since names in a DataTable are unique.
            dtItens.Columns.Add("Página", typeof(int));
            // Builds one string column per PDF column, between Página and Erro. For example,
            // columns titled Código and Qtde give the table Página, Código, Qtde, Erro.
            foreach (var oColuna in resultado.Colunas)
            {
                dtItens.Columns.Add(oColuna.Titulo, typeof(string));
            }
            dtItens.Columns.Add("Erro", typeof(string));

            // Each item becomes one row, kept in PDF order because sorting is off in the grid.
            foreach (var item in resultado.Itens)
            {
                var dr = dtItens.NewRow();
                dr["Página"] = item.Pagina;
                foreach (var valor in item.Valores)
                {
                    // Values whose key matches no column are dropped.
                    if (dtItens.Columns.Contains(valor.Key))
                    {
                        dr[valor.Key] = valor.Value;
                    }
                }
                // Erro is written for every item, so RowStyle can read it on any row.
                dr["Erro"] = item.Erro;
                dtItens.Rows.Add(dr);
            }

            // The DataTable is bound before PopulateColumns, which builds one grid column per
            // DataTable column.
            gridControl_Itens.DataSource = dtItens;
            gridView_Itens.PopulateColumns();
            // "Página" and "Erro" always exist, because they were added above.
            gridView_Itens.Columns["Página"].Width = 50;
            // The widths of Página and Erro are set by name before BestFitColumns runs.
            gridView_Itens.Columns["Erro"].Width = 260;
            gridView_Itens.BestFitColumns();
            // PopulateColumns recreated the columns, so the highlight has to be applied again.
            Destacar_Coluna();

            // RefreshData reruns RowStyle, so the bold follows the new title line.
            gridView_Linhas.RefreshData(); // linha de títulos em negrito
            // Called last, once myResultado holds the new items, so the counts and the sum in the
            // summary are current.
            Atualizar_Resumo();
        }

        /// <summary>
        /// Highlights the item column that the focused mapping property points to. A focused row
        /// outside Propriedades_Coluna, an empty value or no layout clears every highlight.
        /// </summary>
        private void Destacar_Coluna()
        {
            // The value of a column property is a PDF column title, which is also the FieldName of
            // the matching item column.
            var sCampo = propertyGridControl_Mapeamento.FocusedRow != null && myLayout != null && clsLayout_PDF_Mapeamento.Propriedades_Coluna.Contains(propertyGridControl_Mapeamento.FocusedRow.Properties.FieldName)
                ? propertyGridControl_Mapeamento.FocusedRow.Properties.Value as string ?? string.Empty
                : string.Empty;

            // Every column is set on each pass, so the highlight on the previous column is removed
            // as well.
            foreach (DevExpress.XtraGrid.Columns.GridColumn oColuna in gridView_Itens.Columns)
            {
                // An unmapped field highlights nothing.
                var lbDestaque = sCampo != string.Empty && oColuna.FieldName == sCampo;
                // Color.Empty and Regular restore the default look of columns that are not
                // highlighted.
                oColuna.AppearanceCell.BackColor = lbDestaque ? DevExpress.LookAndFeel.DXSkinColors.FillColors.Question : System.Drawing.Color.Empty;
                oColuna.AppearanceHeader.FontStyleDelta = lbDestaque ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular;
            }
        }

        /// <summary>
        /// Writes the summary label. A non-empty sErro replaces everything with the red message.
        /// Without a file, layout or read columns, the label shows the instructions. Otherwise it
        /// shows counts, the error tally, the sum and the title line.
        /// </summary>
        private void Atualizar_Resumo(string sErro = "")
        {
            if (sErro != string.Empty)
            {
                // The label renders HTML, so the message goes inside its color tag as it is.
                labelControl_Resumo.Text = "<color=red>" + sErro + "</color>";
                return;
            }

            // A reading that found no columns counts as no result, and the label shows the
            // instructions again.
            if (myArquivo == string.Empty || myLayout == null || myResultado == null || myResultado.Colunas.Count == 0)
            {
                labelControl_Resumo.Text = "Escolha o cliente, arraste um PDF de exemplo dele e diga, à direita, de qual coluna do PDF sai cada campo do pedido.";
                return;
            }

            var llResultado = myResultado;
            // The sum uses pt-BR formatting, e.g. 1234.5 becomes "1.234,50".
            var cult = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");
            // An item counts as an error when its Ok is false, the same test Salvar_Layout uses
            // for its confirmation.
            var iComErro = llResultado.Itens.Count(i => !i.Ok);
            // For example, 12 items on 2 pages with 5 columns and 1 error read "12 item(ns) em 2
            // página(s), 5 coluna(s), 1 com erro", followed by the sum and the title line.
            var sTexto = string.Format("<b>{0} item(ns)</b> em {1} página(s), {2} coluna(s)", llResultado.Itens.Count, llResultado.Paginas, llResultado.Colunas.Count)
                       + (iComErro > 0 ? string.Format(", <color=red>{0} com erro</color>", iComErro) : ", nenhum com erro")
                       + ". Soma dos itens (qtde × unitário) " + llResultado.Soma_Itens.ToString("N2", cult)
                       + ". Linha de títulos: <i>" + myLayout.Mapeamento.Linha_Titulos + "</i>";

            // Warnings from the reading are appended in red after the rest, separated by spaces.
            if (llResultado.Avisos.Count > 0)
            {
                sTexto += " <color=red>" + string.Join(" ", llResultado.Avisos) + "</color>";
            }

            labelControl_Resumo.Text = sTexto;
        }

        // ---- Salvar ----

        private void Salvar_Layout()
        {
            // Salvar_Layout refuses to save without a selected layout. A new layout is the blank
            // entry Cliente_Mudou appends, so this returns only when no client is chosen.
            if (myLayout == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o cliente e o layout.");
                return;
            }

            // Commits a value still being edited in the property grid, so validation sees it.
            propertyGridControl_Mapeamento.CloseEditor();

            // Every missing field is collected first, so one warning lists them all. Product code,
            // quantity and title line are always required.
            var mapeamento = myLayout.Mapeamento;
            var faltando = new List<string>();
            if (string.IsNullOrWhiteSpace(mapeamento.Linha_Titulos)) faltando.Add("a linha de títulos (duplo clique nela, na aba Linhas do PDF)");
            if (string.IsNullOrWhiteSpace(mapeamento.Coluna_Codigo_Cliente)) faltando.Add("a coluna do código do produto");
            if (string.IsNullOrWhiteSpace(mapeamento.Coluna_Quantidade)) faltando.Add("a coluna da quantidade");
            // Which price column is required depends on the rule in Unitario.
            if (mapeamento.Unitario == clsLayout_PDF_Mapeamento.eUnitario.Total_Dividido_Quantidade && string.IsNullOrWhiteSpace(mapeamento.Coluna_Total)) faltando.Add("a coluna do total (a regra do unitário usa)");
            if (mapeamento.Unitario == clsLayout_PDF_Mapeamento.eUnitario.Coluna_Unitario && string.IsNullOrWhiteSpace(mapeamento.Coluna_Unitario)) faltando.Add("a coluna do preço unitário");

            // Nothing is saved while any required field is missing.
            if (faltando.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("Falta " + string.Join(", ", faltando) + ".");
                return;
            }

            // Items with errors do not block saving; the user confirms instead. Without a reading
            // there is nothing to check.
            if (myResultado != null && myResultado.Itens.Any(i => !i.Ok))
            {
                // Saving goes ahead only on Yes. Any other answer leaves the dialog open.
                var dlgResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao("O PDF de exemplo tem itens com erro neste mapeamento. Salvar assim mesmo?");
                if (dlgResultado != DialogResult.Yes)
                {
                    return;
                }
            }

            // Taken from the current filter, so the layout is saved for the client now selected.
            myLayout.Cliente_ID = caltarixFiltro_Cliente.CALTARIX_Cliente?.ID.Trim() ?? string.Empty;

            // A connection is opened for this save alone. It is closed right after Salvar returns
            // and before its error is checked.
            var cConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var exErro = myLayout.Salvar(cConexao, Util.Logon.Usuario_Logado.ID);
            cConexao.Fechar();

            if (exErro != null)
            {
                // On failure the dialog stays open with the mapping unchanged, so the user can
                // retry.
                frmImportacao_PDF.Mostrar_Erro(exErro);
                return;
            }

            // Returned to the caller through Exibir once the dialog closes with OK.
            myLayout_Salvo = myLayout.ID;
            // Setting DialogResult before Close makes ShowDialog in Exibir return OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Deletes the selected saved layout after a confirmation, then rebuilds the client's
        /// layout list. Blank layouts and an empty selection are skipped without a message.
        /// </summary>
        private void Excluir_Layout()
        {
            // A layout with ID 0 has never been saved, so there is nothing to delete.
            if (myLayout == null || myLayout.ID == 0)
            {
                return;
            }

            // The confirmation names the layout by its mapping Nome.
            var dlgResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Excluir o layout \"" + myLayout.Mapeamento.Nome + "\" deste cliente?");
            if (dlgResultado != DialogResult.Yes)
            {
                return;
            }

            // As in Salvar_Layout, the connection is used for this one call and closed before the
            // error is checked.
            var cConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var exErro = myLayout.Excluir(cConexao, Util.Logon.Usuario_Logado.ID);
            cConexao.Fechar();

            if (exErro != null)
            {
                frmImportacao_PDF.Mostrar_Erro(exErro);
                return;
            }

            // Reloads the list. myLayout_Inicial is already 0, so the first layout is selected.
            Cliente_Mudou();
        }

        /// <summary>
        /// Disposes the components container along with the form. The controls inside the form are
        /// disposed by the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and layout item and sets their positions, sizes, captions and
        /// parent links. BeginInit and SuspendLayout hold back updates until the matching EndInit
        /// and ResumeLayout calls at the end, so each control is set up fully before it lays itself
        /// out. The visible structure is two top groups for client and PDF, then the layout row,
        /// the PDF tabs with the mapping grid and description to their right, and the summary at
        /// the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            labelControl_Sugestao = new DevExpress.XtraEditors.LabelControl();
            buttonEdit_PDF = new DevExpress.XtraEditors.ButtonEdit();
            comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButton_Excluir_Layout = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Usar_Linha = new DevExpress.XtraEditors.SimpleButton();
            xtraTabControl_PDF = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Itens = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            xtraTabPage_Linhas = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Linhas = new DevExpress.XtraGrid.GridControl();
            gridView_Linhas = new DevExpress.XtraGrid.Views.Grid.GridView();
            xtraTabPage_PDF = new DevExpress.XtraTab.XtraTabPage();
            pdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
            propertyGridControl_Mapeamento = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            propertyDescriptionControl_Mapeamento = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Cliente = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Sugestao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_PDF = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_PDF = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_PDF = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Layout = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Excluir_Layout = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Usar_Linha = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Layout = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_PDF_Abas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Mapeamento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)buttonEdit_PDF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_PDF).BeginInit();
            xtraTabControl_PDF.SuspendLayout();
            xtraTabPage_Itens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            xtraTabPage_Linhas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Linhas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Linhas).BeginInit();
            xtraTabPage_PDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)propertyGridControl_Mapeamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Cliente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Sugestao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_PDF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_PDF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_PDF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Layout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Excluir_Layout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Usar_Linha).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Layout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_PDF_Abas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mapeamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Descricao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Resumo).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(caltarixFiltro_Cliente);
            layoutControl.Controls.Add(labelControl_Sugestao);
            layoutControl.Controls.Add(buttonEdit_PDF);
            layoutControl.Controls.Add(comboBoxEdit_Layout);
            layoutControl.Controls.Add(simpleButton_Excluir_Layout);
            layoutControl.Controls.Add(simpleButton_Usar_Linha);
            layoutControl.Controls.Add(xtraTabControl_PDF);
            layoutControl.Controls.Add(propertyGridControl_Mapeamento);
            layoutControl.Controls.Add(propertyDescriptionControl_Mapeamento);
            layoutControl.Controls.Add(labelControl_Resumo);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(1200, 640);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // caltarixFiltro_Cliente
            // 
            caltarixFiltro_Cliente.CALTARIX_Cliente = null;
            caltarixFiltro_Cliente.Location = new System.Drawing.Point(17, 38);
            caltarixFiltro_Cliente.Margin = new Padding(2);
            caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            caltarixFiltro_Cliente.Size = new System.Drawing.Size(576, 20);
            caltarixFiltro_Cliente.TabIndex = 4;
            // 
            // labelControl_Sugestao
            // 
            labelControl_Sugestao.AllowHtmlString = true;
            labelControl_Sugestao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Sugestao.Location = new System.Drawing.Point(17, 62);
            labelControl_Sugestao.Name = "labelControl_Sugestao";
            labelControl_Sugestao.Size = new System.Drawing.Size(576, 13);
            labelControl_Sugestao.StyleController = layoutControl;
            labelControl_Sugestao.TabIndex = 5;
            // 
            // buttonEdit_PDF
            // 
            buttonEdit_PDF.Location = new System.Drawing.Point(607, 38);
            buttonEdit_PDF.Name = "buttonEdit_PDF";
            buttonEdit_PDF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEdit_PDF.Properties.NullValuePrompt = "Arraste o PDF de exemplo do cliente para a tela, ou clique no botão para abrir";
            buttonEdit_PDF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            buttonEdit_PDF.Size = new System.Drawing.Size(576, 20);
            buttonEdit_PDF.StyleController = layoutControl;
            buttonEdit_PDF.TabIndex = 6;
            // 
            // comboBoxEdit_Layout
            // 
            comboBoxEdit_Layout.Location = new System.Drawing.Point(12, 100);
            comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Layout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Layout.Size = new System.Drawing.Size(296, 20);
            comboBoxEdit_Layout.StyleController = layoutControl;
            comboBoxEdit_Layout.TabIndex = 7;
            // 
            // simpleButton_Excluir_Layout
            // 
            simpleButton_Excluir_Layout.Location = new System.Drawing.Point(312, 100);
            simpleButton_Excluir_Layout.Name = "simpleButton_Excluir_Layout";
            simpleButton_Excluir_Layout.Size = new System.Drawing.Size(116, 22);
            simpleButton_Excluir_Layout.StyleController = layoutControl;
            simpleButton_Excluir_Layout.TabIndex = 8;
            simpleButton_Excluir_Layout.Text = "Excluir layout";
            // 
            // simpleButton_Usar_Linha
            // 
            simpleButton_Usar_Linha.Location = new System.Drawing.Point(432, 100);
            simpleButton_Usar_Linha.Name = "simpleButton_Usar_Linha";
            simpleButton_Usar_Linha.Size = new System.Drawing.Size(256, 22);
            simpleButton_Usar_Linha.StyleController = layoutControl;
            simpleButton_Usar_Linha.TabIndex = 9;
            simpleButton_Usar_Linha.Text = "Usar a linha selecionada como títulos";
            // 
            // xtraTabControl_PDF
            // 
            xtraTabControl_PDF.Location = new System.Drawing.Point(12, 126);
            xtraTabControl_PDF.Name = "xtraTabControl_PDF";
            xtraTabControl_PDF.SelectedTabPage = xtraTabPage_Itens;
            xtraTabControl_PDF.Size = new System.Drawing.Size(756, 485);
            xtraTabControl_PDF.TabIndex = 10;
            xtraTabControl_PDF.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Itens, xtraTabPage_Linhas, xtraTabPage_PDF });
            // 
            // xtraTabPage_Itens
            // 
            xtraTabPage_Itens.Controls.Add(gridControl_Itens);
            xtraTabPage_Itens.Name = "xtraTabPage_Itens";
            xtraTabPage_Itens.Size = new System.Drawing.Size(754, 460);
            xtraTabPage_Itens.Text = "Itens lidos";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Dock = DockStyle.Fill;
            gridControl_Itens.Location = new System.Drawing.Point(0, 0);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(754, 460);
            gridControl_Itens.TabIndex = 0;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ShowViewCaption = true;
            gridView_Itens.ViewCaption = "Itens lidos do PDF: a coluna do campo selecionado à direita fica destacada";
            // 
            // xtraTabPage_Linhas
            // 
            xtraTabPage_Linhas.Controls.Add(gridControl_Linhas);
            xtraTabPage_Linhas.Name = "xtraTabPage_Linhas";
            xtraTabPage_Linhas.Size = new System.Drawing.Size(754, 460);
            xtraTabPage_Linhas.Text = "Linhas do PDF";
            // 
            // gridControl_Linhas
            // 
            gridControl_Linhas.Dock = DockStyle.Fill;
            gridControl_Linhas.Location = new System.Drawing.Point(0, 0);
            gridControl_Linhas.MainView = gridView_Linhas;
            gridControl_Linhas.Name = "gridControl_Linhas";
            gridControl_Linhas.Size = new System.Drawing.Size(754, 460);
            gridControl_Linhas.TabIndex = 0;
            gridControl_Linhas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Linhas });
            // 
            // gridView_Linhas
            // 
            gridView_Linhas.GridControl = gridControl_Linhas;
            gridView_Linhas.Name = "gridView_Linhas";
            gridView_Linhas.OptionsView.ShowViewCaption = true;
            gridView_Linhas.ViewCaption = "Linhas do PDF: a linha de títulos fica em negrito";
            // 
            // xtraTabPage_PDF
            // 
            xtraTabPage_PDF.Controls.Add(pdfViewer);
            xtraTabPage_PDF.Name = "xtraTabPage_PDF";
            xtraTabPage_PDF.Size = new System.Drawing.Size(754, 460);
            xtraTabPage_PDF.Text = "PDF";
            // 
            // pdfViewer
            // 
            pdfViewer.Dock = DockStyle.Fill;
            pdfViewer.Location = new System.Drawing.Point(0, 0);
            pdfViewer.Name = "pdfViewer";
            pdfViewer.Size = new System.Drawing.Size(754, 460);
            pdfViewer.TabIndex = 0;
            // 
            // propertyGridControl_Mapeamento
            // 
            propertyGridControl_Mapeamento.Location = new System.Drawing.Point(772, 126);
            propertyGridControl_Mapeamento.Name = "propertyGridControl_Mapeamento";
            propertyGridControl_Mapeamento.Size = new System.Drawing.Size(416, 336);
            propertyGridControl_Mapeamento.TabIndex = 11;
            // 
            // propertyDescriptionControl_Mapeamento
            // 
            propertyDescriptionControl_Mapeamento.Location = new System.Drawing.Point(772, 466);
            propertyDescriptionControl_Mapeamento.Name = "propertyDescriptionControl_Mapeamento";
            propertyDescriptionControl_Mapeamento.PropertyGrid = propertyGridControl_Mapeamento;
            propertyDescriptionControl_Mapeamento.Size = new System.Drawing.Size(416, 145);
            propertyDescriptionControl_Mapeamento.TabIndex = 12;
            // 
            // labelControl_Resumo
            // 
            labelControl_Resumo.AllowHtmlString = true;
            labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Resumo.Location = new System.Drawing.Point(12, 615);
            labelControl_Resumo.Name = "labelControl_Resumo";
            labelControl_Resumo.Size = new System.Drawing.Size(1176, 13);
            labelControl_Resumo.StyleController = layoutControl;
            labelControl_Resumo.TabIndex = 13;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Cliente, layoutControlGroup_PDF, layoutControlItem_Layout, layoutControlItem_Excluir_Layout, layoutControlItem_Usar_Linha, emptySpaceItem_Layout, layoutControlItem_PDF_Abas, layoutControlItem_Mapeamento, layoutControlItem_Descricao, layoutControlItem_Resumo });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1200, 640);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Cliente
            // 
            layoutControlGroup_Cliente.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Cliente, layoutControlItem_Sugestao });
            layoutControlGroup_Cliente.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Cliente.Name = "layoutControlGroup_Cliente";
            layoutControlGroup_Cliente.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Cliente.Size = new System.Drawing.Size(590, 72);
            layoutControlGroup_Cliente.Text = "Cliente";
            // 
            // layoutControlItem_Cliente
            // 
            layoutControlItem_Cliente.Control = caltarixFiltro_Cliente;
            layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Cliente.MinSize = new System.Drawing.Size(104, 24);
            layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            layoutControlItem_Cliente.Size = new System.Drawing.Size(580, 24);
            layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Cliente.TextVisible = false;
            // 
            // layoutControlItem_Sugestao
            // 
            layoutControlItem_Sugestao.Control = labelControl_Sugestao;
            layoutControlItem_Sugestao.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Sugestao.Name = "layoutControlItem_Sugestao";
            layoutControlItem_Sugestao.Size = new System.Drawing.Size(580, 17);
            layoutControlItem_Sugestao.TextVisible = false;
            // 
            // layoutControlGroup_PDF
            // 
            layoutControlGroup_PDF.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_PDF, emptySpaceItem_PDF });
            layoutControlGroup_PDF.Location = new System.Drawing.Point(590, 0);
            layoutControlGroup_PDF.Name = "layoutControlGroup_PDF";
            layoutControlGroup_PDF.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_PDF.Size = new System.Drawing.Size(590, 72);
            layoutControlGroup_PDF.Text = "PDF de exemplo do cliente";
            // 
            // layoutControlItem_PDF
            // 
            layoutControlItem_PDF.Control = buttonEdit_PDF;
            layoutControlItem_PDF.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_PDF.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_PDF.MinSize = new System.Drawing.Size(104, 24);
            layoutControlItem_PDF.Name = "layoutControlItem_PDF";
            layoutControlItem_PDF.Size = new System.Drawing.Size(580, 24);
            layoutControlItem_PDF.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_PDF.TextVisible = false;
            // 
            // emptySpaceItem_PDF
            // 
            emptySpaceItem_PDF.Location = new System.Drawing.Point(0, 24);
            emptySpaceItem_PDF.Name = "emptySpaceItem_PDF";
            emptySpaceItem_PDF.Size = new System.Drawing.Size(580, 17);
            // 
            // layoutControlItem_Layout
            // 
            layoutControlItem_Layout.Control = comboBoxEdit_Layout;
            layoutControlItem_Layout.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Layout.Name = "layoutControlItem_Layout";
            layoutControlItem_Layout.Size = new System.Drawing.Size(300, 42);
            layoutControlItem_Layout.Text = "Layout do cliente:";
            layoutControlItem_Layout.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem_Layout.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutControlItem_Excluir_Layout
            // 
            layoutControlItem_Excluir_Layout.Control = simpleButton_Excluir_Layout;
            layoutControlItem_Excluir_Layout.Location = new System.Drawing.Point(300, 72);
            layoutControlItem_Excluir_Layout.Name = "layoutControlItem_Excluir_Layout";
            layoutControlItem_Excluir_Layout.Size = new System.Drawing.Size(120, 42);
            layoutControlItem_Excluir_Layout.Text = " ";
            layoutControlItem_Excluir_Layout.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem_Excluir_Layout.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutControlItem_Usar_Linha
            // 
            layoutControlItem_Usar_Linha.Control = simpleButton_Usar_Linha;
            layoutControlItem_Usar_Linha.Location = new System.Drawing.Point(420, 72);
            layoutControlItem_Usar_Linha.Name = "layoutControlItem_Usar_Linha";
            layoutControlItem_Usar_Linha.Size = new System.Drawing.Size(260, 42);
            layoutControlItem_Usar_Linha.Text = " ";
            layoutControlItem_Usar_Linha.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem_Usar_Linha.TextSize = new System.Drawing.Size(88, 13);
            // 
            // emptySpaceItem_Layout
            // 
            emptySpaceItem_Layout.Location = new System.Drawing.Point(680, 72);
            emptySpaceItem_Layout.Name = "emptySpaceItem_Layout";
            emptySpaceItem_Layout.Size = new System.Drawing.Size(500, 42);
            // 
            // layoutControlItem_PDF_Abas
            // 
            layoutControlItem_PDF_Abas.Control = xtraTabControl_PDF;
            layoutControlItem_PDF_Abas.Location = new System.Drawing.Point(0, 114);
            layoutControlItem_PDF_Abas.Name = "layoutControlItem_PDF_Abas";
            layoutControlItem_PDF_Abas.Size = new System.Drawing.Size(760, 489);
            layoutControlItem_PDF_Abas.TextVisible = false;
            // 
            // layoutControlItem_Mapeamento
            // 
            layoutControlItem_Mapeamento.Control = propertyGridControl_Mapeamento;
            layoutControlItem_Mapeamento.Location = new System.Drawing.Point(760, 114);
            layoutControlItem_Mapeamento.Name = "layoutControlItem_Mapeamento";
            layoutControlItem_Mapeamento.Size = new System.Drawing.Size(420, 340);
            layoutControlItem_Mapeamento.TextVisible = false;
            // 
            // layoutControlItem_Descricao
            // 
            layoutControlItem_Descricao.Control = propertyDescriptionControl_Mapeamento;
            layoutControlItem_Descricao.Location = new System.Drawing.Point(760, 454);
            layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            layoutControlItem_Descricao.Size = new System.Drawing.Size(420, 149);
            layoutControlItem_Descricao.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            layoutControlItem_Resumo.Control = labelControl_Resumo;
            layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 603);
            layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            layoutControlItem_Resumo.Size = new System.Drawing.Size(1180, 17);
            layoutControlItem_Resumo.TextVisible = false;
            // 
            // frmImportacao_PDF_Mapear
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1200, 640);
            Controls.Add(layoutControl);
            Name = "frmImportacao_PDF_Mapear";
            Text = "Mapear o PDF do Cliente";
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)buttonEdit_PDF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_PDF).EndInit();
            xtraTabControl_PDF.ResumeLayout(false);
            xtraTabPage_Itens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            xtraTabPage_Linhas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Linhas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Linhas).EndInit();
            xtraTabPage_PDF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)propertyGridControl_Mapeamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Cliente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Sugestao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_PDF).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_PDF).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_PDF).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Layout).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Excluir_Layout).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Usar_Linha).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Layout).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_PDF_Abas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Mapeamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Descricao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Resumo).EndInit();
            ResumeLayout(false);
        }
    }
}
