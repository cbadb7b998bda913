/*
 * Lists invoices in an upper banded grid and shows the items of the focused invoice in a lower
 * grid, with ribbon actions to generate, close, cancel, delete, issue notes, print and export
 * them. Carregar leads to Atualizar_Grid, which runs a stored procedure, adds file-presence
 * columns, rebuilds the competence combo, filters the view, restores focus and then calls
 * Atualizar_Itens to load the items through a second procedure. Every invoice change runs through
 * Executar, which opens its own connection, passes a Cadastro_Fatura to a lambda, reports any
 * error and returns success, after which the caller refreshes the grid. Gerenciar_Botoes sets
 * which buttons are enabled from the focused invoice's Situacao and the marked rows. The host must
 * call Carregar before use, and must call Criar_Ribbon for the host ribbon's buttons to be
 * managed.
 */
using CALTARIX;
using CALTARIX.Resources;
using CALTARIX.Winforms;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Faturas {
    /// <summary>
    /// Host-embedded control. Carregar performs the one-time grid and ribbon setup on its first
    /// call and refreshes the data on every call; Criar_Ribbon adds this screen's buttons to the
    /// host's ribbon page.
    /// </summary>
    [ToolboxItem(false)]
    public class uscCALTARIX_Faturas : UserControl {

        #region CONSTANTES

        #region Comboboxes de seleção


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Comboboxes de seleção =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-//

        private const string cntTodas = "-1";

        #endregion

        #region Arquivos da fatura


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Arquivos da fatura =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-//

        private const string cntSim = "Sim";
        /// <summary>
        /// These two texts are written into the Arq_ columns by Existe and also matched by the
        /// RowCellStyle handler for the green and red tints, so both places change together; the
        /// third value "-" matches neither and stays uncolored.
        /// </summary>
        private const string cntNao = "Não";

        #endregion

        #endregion

        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Atributos =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-// 

        #region ---===<( Atributos )>===---

        private RibbonControl myRibbonControl;

        #endregion

        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Variáveis =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-// 

        #region ---===<( Variáveis )>===---

        private bool myCarregado;
        // Evita que a re-montagem do comboBox dispare o filtro intermediário.
        private bool myMontando_Competencias;

        #endregion

        #region Construtor e inicialização


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Construtor e inicialização =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-//

        public uscCALTARIX_Faturas() {

            // Designer setup runs first so the views exist before the handlers below attach to
            // them; grid options and the items ribbon are configured later, in
            // Inicializar_Componentes, on the first Carregar.
            InitializeComponent();

            //
            // Os itens mostram os lançamentos da fatura focada no grid de cima.
            //
            gridView_Faturas.FocusedRowChanged += (s, e) => Atualizar_Itens();
            // A column filter can change which invoice ends up focused, so the item grid is
            // reloaded for whatever row is focused after filtering.
            gridView_Faturas.ColumnFilterChanged += (s, e) => Atualizar_Itens();
            // Marked rows decide whether Fechar, Gerar Nota and Exportar are enabled, so any
            // selection change re-evaluates the buttons.
            gridView_Faturas.SelectionChanged += (s, e) => Gerenciar_Botoes();
            // The Remover da Fatura button needs a focused item row, so item focus changes also
            // re-evaluate the buttons.
            gridView_Itens.FocusedRowChanged += (s, e) => Gerenciar_Botoes();

            //
            // A combo escolhe o mês exibido de uma vez, evitando rolar uma lista enorme.
            //
            comboBoxEdit_Competencia.SelectedIndexChanged += (s, e) => Competencia_Alterada();

            //
            // Cores de conferência: total contra o anterior e presença dos arquivos.
            //
            gridView_Faturas.RowCellStyle += (s, e) => {

                //
                // Total contra Total Anterior: a fatura anterior do mesmo contrato,
                // para conferência rápida. Fatura cancelada não é colorida.
                //
                if(e.Column.FieldName == "Total_Anterior") {

                    // An empty Total_Anterior means there is no earlier invoice to compare, so the
                    // cell keeps the default look.
                    if(e.CellValue == null || e.CellValue == DBNull.Value) {
                        return;
                    }

                    // The check reads the row's Situacao column, not the cell being drawn, so
                    // every cell of a cancelled invoice skips the comparison.
                    if(Convert.ToString(gridView_Faturas.GetRowCellValue(e.RowHandle, "Situacao")) == "Cancelada") {
                        return;
                    }

                    // The current total comes from the same row handle; without a value there is
                    // nothing to compare against.
                    object objTotal = gridView_Faturas.GetRowCellValue(e.RowHandle, "cfatu_total");
                    if(objTotal == null || objTotal == DBNull.Value) {
                        return;
                    }

                    // Both values become decimals so that 1500.00 and 1500 compare equal. Example:
                    // anterior 1500.00 with total 1500.00 gives the success tint, while 1500.00
                    // with 1620.50 gives the danger tint; alpha 70 out of 255 keeps the skin color
                    // translucent so the text stays readable.
                    decimal deTotal = Convert.ToDecimal(e.CellValue);
                    decimal deAtual = Convert.ToDecimal(objTotal);

                    e.Appearance.BackColor = deTotal == deAtual
                                                 ? Color.FromArgb(70, DXSkinColors.FillColors.Success)
                                                 : Color.FromArgb(70, DXSkinColors.FillColors.Danger);
                    // Ends the handler for this column after coloring, so only the Arq_ columns
                    // reach the file check below.
                    return;
                }

                // Only the four file columns added by Conferir_Arquivos start with this prefix, so
                // every other column is left untouched.
                if(!e.Column.FieldName.StartsWith("Arq_")) {
                    return;
                }

                // Cells with "-" (not applicable) or left empty for non-exportable invoices match
                // neither constant and get no color.
                string sSituacao = Convert.ToString(e.CellValue);
                if(sSituacao == cntSim) {
                    e.Appearance.BackColor = Color.FromArgb(70, DXSkinColors.FillColors.Success);
                } else if(sSituacao == cntNao) {
                    e.Appearance.BackColor = Color.FromArgb(70, DXSkinColors.FillColors.Danger);
                }

            };

        }

        /// <summary>
        /// One-time setup of the grid options panel, grid attributes, the observation editor and
        /// the items ribbon. Carregar calls it only while myCarregado is false; a second call would
        /// subscribe CellValueChanged again and create the item buttons again.
        /// </summary>
        private void Inicializar_Componentes() {

            #region Opções do GridView

            // Binds the shared options panel (columns, mark/unmark, expand/collapse, export,
            // print) to the invoice grid only.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Faturas;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
            // Editing and processing buttons are hidden; invoices change only through the ribbon
            // actions.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            #endregion

            #region Grids

            // The invoice grid gets filtering, search and selection checkboxes; the item grid gets
            // the plain read-only set.
            gridView_Faturas.CALTARIX_Ajustar_UI(_Atributos(true));
            gridView_Itens.CALTARIX_Ajustar_UI(_Atributos(false));

            //
            // Só a observação do item é editável, e só com a fatura Aberta,
            // a mesma regra da fatura.
            //
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis("cfitm_observacoes");

            // The observation cell uses its own text editor limited to 500 characters, registered
            // in the item grid's repository before it is assigned to the column.
            RepositoryItemTextEdit objObservacao = new RepositoryItemTextEdit();
            objObservacao.MaxLength = 500;
            gridControl_Itens.RepositoryItems.Add(objObservacao);
            gridColumn_Observacao.ColumnEdit = objObservacao;

            // Each committed edit of the observation is saved at once through Executar; edits of
            // other columns are ignored here.
            gridView_Itens.CellValueChanged += (s, e) => {

                if(e.Column.FieldName != "cfitm_observacoes") {
                    return;
                }

                // The row handle is passed so Gravar_Observacao can read that row's cfitm_id even
                // if focus has moved by the time the event is raised.
                Gravar_Observacao(e.RowHandle, Convert.ToString(e.Value));
            };

            #endregion

            #region RibbonControl de manutenção dos itens

            // The small and large image collections feed the icons of the buttons created below.
            ribbonControl_Itens.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Itens.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Gerenciar_Botoes finds these buttons by the names barButtonItem_Novo and
            // barButtonItem_Excluir, so those lookups must match the names the creation helpers
            // assign.
            BarButtonItem objNovo = ribbonPageGroup_Itens.CALTARIX_Criar_Botao_Novo();
            objNovo.Caption = "Novo Lançamento";
            objNovo.ItemClick += (s, e) => Novo_Lancamento();

            BarButtonItem objExcluir = ribbonPageGroup_Itens.CALTARIX_Criar_Botao_Excluir();
            objExcluir.Caption = "Remover da Fatura";
            objExcluir.ItemClick += (s, e) => Remover_Item();

            #endregion

            // Sets the initial enabled state now that the item buttons exist.
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Builds the look and behavior passed to CALTARIX_Ajustar_UI. Both grids are read-only,
        /// zebra-striped, with horizontal lines and a footer; bPrincipal true adds the auto-filter
        /// row, selection checkboxes, search panel and column filtering, which only the invoice
        /// grid uses.
        /// </summary>
        private ExtGridView.GridView_Atributos _Atributos(bool bPrincipal) {

            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos();

            // Both grids start read-only; the item observation column is opened separately through
            // CALTARIX_Definir_Campos_Editaveis and OptionsBehavior.Editable in Gerenciar_Botoes.
            objAtributos.Editavel = DefaultBoolean.False;

            objAtributos.Quebrar_Linha_Header = DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row = false;

            objAtributos.Exibir_Auto_Filtro = (bPrincipal ? DefaultBoolean.True : DefaultBoolean.False);
            objAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objAtributos.Exibir_Rodape = DefaultBoolean.True;

            objAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objAtributos.Exibir_Checkbox_Selecao = bPrincipal;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = bPrincipal;
            objAtributos.Permitir_Filtrar_Coluna = bPrincipal;

            return objAtributos;
        }

        #endregion

        #region Carregamento dos dados


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Carregamento dos dados =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-//

        public void Carregar() {

            // The first call sets up the components; later calls only reload the data.
            if(!myCarregado) {
                Inicializar_Componentes();
            }

            // An empty ID makes Atualizar_Grid keep whichever invoice is focused now.
            Atualizar_Grid(string.Empty);
            // The flag is set after the refresh so Montar_Competencias still sees a first load and
            // selects the first month entry.
            myCarregado = true;
        }

        /// <summary>
        /// Reloads the invoice list and keeps an invoice focused. sID_Selecionado chooses which
        /// one; when it is empty, the currently focused invoice is used.
        /// </summary>
        private void Atualizar_Grid(string sID_Selecionado) {

            if(string.IsNullOrWhiteSpace(sID_Selecionado)) {
                // Read before the data source is replaced, because rebinding resets the focused
                // row.
                sID_Selecionado = Fatura_Focada();
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Faturas_Atualizar_Grid");
            // On failure the error is reported and the grid keeps its previous contents.
            Exception objErro = Carregar_Stored_Procedure(objSP);

            if(objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            DataTable dtFaturas = objSP.Retorno_DataSet.Tables[0];

            // Order matters: the Arq_ columns must exist before binding, and the combo must be
            // rebuilt before Filtro_Competencia reads its selection.
            Conferir_Arquivos(dtFaturas);
            Montar_Competencias(dtFaturas);

            // The filter goes on the DefaultView that the grid is bound to, so later combo changes
            // only swap RowFilter without another database call.
            dtFaturas.DefaultView.RowFilter = Filtro_Competencia();
            gridControl_Faturas.DataSource = dtFaturas.DefaultView;

            //
            // Mantém a fatura focada quando o grid atualiza, por exemplo depois de gerar.
            //
            if(!string.IsNullOrWhiteSpace(sID_Selecionado)) {
                // Searches only visible rows; if the invoice was deleted or is hidden by the
                // competence filter, no row matches and the grid keeps the focus it chose after
                // rebinding.
                for(int iLinha = 0; iLinha < gridView_Faturas.RowCount; iLinha++) {
                    if(Convert.ToString(gridView_Faturas.GetRowCellValue(iLinha, "cfatu_id")) == sID_Selecionado) {
                        gridView_Faturas.FocusedRowHandle = iLinha;
                        break;
                    }
                }
            }

            // Reloads the items for whichever invoice ended up focused.
            Atualizar_Itens();
        }

        /// <summary>
        /// Adds the four Arq_ string columns when the procedure did not return them, then fills
        /// each exportable row with Sim, Não or "-" from the presence of the expected files on
        /// disk, and labels the Arquivos band with the export root folder.
        /// </summary>
        private void Conferir_Arquivos(DataTable dtFaturas) {

            foreach(string sColuna in new[] { "Arq_Fatura", "Arq_Boleto", "Arq_DANFSe", "Arq_XML" }) {
                if(!dtFaturas.Columns.Contains(sColuna)) {
                    dtFaturas.Columns.Add(sColuna, typeof(string));
                }
            }

            // Ends up holding the first non-empty Exp_Pasta_Raiz after trimming; rows with an
            // empty value are passed over until one is found. The read happens before the
            // exportable check, so non-exportable rows count too.
            string sPasta = string.Empty;

            foreach(DataRow objLinha in dtFaturas.Rows) {

                if(sPasta == string.Empty) {
                    sPasta = objLinha["Exp_Pasta_Raiz"].ToString().Trim();
                }

                //
                // Fatura não exportável não tem os arquivos conferidos.
                //
                if(Convert.ToInt32(objLinha["Exp_Exportavel"]) == 0) {
                    // The Arq_ cells of these rows stay empty, which RowCellStyle leaves
                    // uncolored.
                    continue;
                }

                // Any failure while building the paths or converting the Exp_ fields marks all
                // four files as missing for that row only; the loop goes on with the next row.
                try {

                    // Builds the expected file paths from the row's export fields; each path is
                    // checked below with File.Exists.
                    Arquivos_Fatura objArquivos = Arquivos_Fatura.Montar(
                        objLinha["Exp_Pasta_Raiz"].ToString(),
                        Convert.ToDateTime(objLinha["Exp_Vencimento"]),
                        objLinha["Exp_Apelido"].ToString(),
                        objLinha["cfatu_numero"].ToString(),
                        objLinha["Exp_Nota_Numero"].ToString(),
                        Convert.ToInt32(objLinha["Exp_Notas_No_Mes"]),
                        objLinha["Exp_Xml_Arquivo"].ToString());

                    // Exp_Emite_Nota equal to "N" marks a nota avulsa, for which the DANFSe and
                    // XML columns show "-".
                    bool bEhNotaAvulsa = objLinha["Exp_Emite_Nota"].ToString().Trim() == "N";
                    // A nota avulsa with Exp_Titulo 0 is treated as having no title, which forces
                    // the boleto file to be checked.
                    bool bSemTitulo = bEhNotaAvulsa && Convert.ToInt32(objLinha["Exp_Titulo"]) == 0;

                    objLinha["Arq_Fatura"] = Existe(objArquivos.Fatura);
                    objLinha["Arq_DANFSe"] = (bEhNotaAvulsa ? "-" : Existe(objArquivos.NFSe));
                    objLinha["Arq_XML"] = (bEhNotaAvulsa ? "-" : Existe(objArquivos.XML));
                    // Boleto shows "-" when the row is not bSemTitulo and Exp_Boletos is 0.
                    // Example: issues a note and Exp_Boletos 0 gives "-"; issues a note and
                    // Exp_Boletos 2 checks the file; nota avulsa with Exp_Titulo 0 checks the file
                    // even when Exp_Boletos is 0.
                    objLinha["Arq_Boleto"] = ((!bSemTitulo && Convert.ToInt32(objLinha["Exp_Boletos"]) == 0)
                                              ? "-"
                                              : Existe(objArquivos.Boleto));
                } catch {
                    // The catch replaces any values already written to this row, so a partial
                    // failure never leaves mixed results.
                    objLinha["Arq_Fatura"] = cntNao;
                    objLinha["Arq_DANFSe"] = cntNao;
                    objLinha["Arq_XML"] = cntNao;
                    objLinha["Arq_Boleto"] = cntNao;
                }
            }

            // With no rows the band keeps its previous caption, because there is no row to read a
            // folder from.
            if(dtFaturas.Rows.Count > 0) {
                gridBand_Arquivos.Caption = (sPasta == string.Empty
                                             ? "Arquivos (informe a pasta de exportação nos Parâmetros do Fechamento)"
                                             : sPasta);
            }

        }

        /// <summary>
        /// A blank path returns Não without touching the disk; otherwise Sim only when the file
        /// exists at that exact path.
        /// </summary>
        private static string Existe(string sArquivo) {
            return (string.IsNullOrWhiteSpace(sArquivo) || !File.Exists(sArquivo)
                    ? cntNao
                    : cntSim);
        }

        #endregion

        #region Competências


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Competências =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-// 

        private void Montar_Competencias(DataTable dtFaturas) {

            // Keeps the key of the current selection before the items are cleared, so it can be
            // restored afterwards; with nothing selected it is empty.
            string sSelecionada = (comboBoxEdit_Competencia.SelectedIndex < 0
                                   ? string.Empty
                                   : comboBoxEdit_Competencia.CALTARIX_Pegar_Item().Chave);

            //
            // Na primeira carga, ou se já estava nele, seleciona o item 1, logo abaixo
            // de "Todas". Senão, volta à competência que estava selecionada.
            //
            bool bSelecionarMesAtual = !myCarregado || comboBoxEdit_Competencia.SelectedIndex == 1;

            // Clearing and reselecting items raises SelectedIndexChanged; this flag makes
            // Competencia_Alterada ignore those events, because Atualizar_Grid applies the filter
            // itself once the combo is rebuilt.
            myMontando_Competencias = true;

            try {
                // Index 0 is always Todas, with key cntTodas; competences start at index 1.
                comboBoxEdit_Competencia.Properties.Items.Clear();
                comboBoxEdit_Competencia.CALTARIX_Adicionar_Item(cntTodas, "Todas");

                // Removes duplicate competences while keeping the order of the rows, so item 1 is
                // the competence of the first row returned and which month that is depends on the
                // procedure's ordering.
                List<string> listMemorizadas = new List<string>();

                foreach(DataRow objLinha in dtFaturas.Rows) {

                    DateTime dtCompetencia = Convert.ToDateTime(objLinha["cfatu_competencia"]);
                    // The key keeps the full date in invariant MM/dd/yyyy so the #...# filter
                    // literal matches the stored date exactly, while the caption shows only
                    // MM/yyyy. Two competences in the same month on different days would therefore
                    // give two entries with the same caption.
                    string sChave = dtCompetencia.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

                    if(listMemorizadas.Contains(sChave)) {
                        continue;
                    }

                    listMemorizadas.Add(sChave);
                    comboBoxEdit_Competencia.CALTARIX_Adicionar_Item(sChave, dtCompetencia.ToString("MM/yyyy", CultureInfo.InvariantCulture));
                }

                // With no rows there is no item 1, so even on the first load the code falls to
                // repositioning.
                if(bSelecionarMesAtual && listMemorizadas.Count > 0) {
                    comboBoxEdit_Competencia.SelectedIndex = 1;
                } else {
                    // Restores the saved key; 0, the index of Todas, is passed as the second
                    // argument.
                    comboBoxEdit_Competencia.CALTARIX_Posicionar_Item(sSelecionada, 0);
                }
            } finally {
                // Cleared in finally so an exception while rebuilding cannot leave the combo
                // events muted for good.
                myMontando_Competencias = false;
            }
        }

        /// <summary>
        /// Returns a DataView RowFilter expression: empty for Todas (index 0) or no selection (-1),
        /// otherwise an equality on the competence date.
        /// </summary>
        private string Filtro_Competencia() {

            if(comboBoxEdit_Competencia.SelectedIndex <= 0) {
                return string.Empty;
            }

            // DataView expressions read #...# date literals in invariant month/day/year order,
            // which is why the key is built in that format; the result looks like
            // cfatu_competencia = #MM/dd/yyyy#.
            return "cfatu_competencia = #" + comboBoxEdit_Competencia.CALTARIX_Pegar_Item().Chave + "#";
        }

        private void Competencia_Alterada() {

            // Ignores the events raised while Montar_Competencias rebuilds the list.
            if(myMontando_Competencias) {
                return;
            }

            // Before the first load the grid has no DataView, so there is nothing to filter.
            if(!(gridControl_Faturas.DataSource is DataView objView)) {
                return;
            }

            // Marks are cleared so invoices of the previous month that the new filter hides do not
            // stay marked for Fechar, Gerar Nota or Exportar.
            gridView_Faturas.ClearSelection();
            objView.RowFilter = Filtro_Competencia();
            Atualizar_Itens();
        }

        #endregion

        #region Itens


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Itens =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= 

        private void Atualizar_Itens() {

            // Loads the lancamentos of the focused invoice into the lower grid and refreshes the
            // buttons.
            string sFatura = Fatura_Focada();

            if(string.IsNullOrWhiteSpace(sFatura)) {
                // With no focused invoice the item grid is emptied and the item buttons are
                // disabled through Gerenciar_Botoes.
                gridControl_Itens.DataSource = null;
                Gerenciar_Botoes();
                return;
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Faturas_Itens_Atualizar_Grid");
            // The id travels as its string form with SqlDbType.Int.
            objSP.Adicionar_Parametro("@cfatu_id", SqlDbType.Int, sFatura);

            Exception objErro = Carregar_Stored_Procedure(objSP);

            if(objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                // On failure the item grid keeps the rows of the previous invoice.
                return;
            }

            gridControl_Itens.DataSource = objSP.Retorno_DataSet.Tables[0];
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Roda a stored procedure numa conexão própria e devolve o erro, se houver.
        /// </summary>
        private System.Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP) {

            // Exceptions, including one from creating the connection, are returned instead of
            // thrown, so every caller must test the result for null before reading
            // Retorno_DataSet.
            ConexaoSqlClient objConexao = null;

            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            } catch(Exception objErro) {
                return objErro;
            } finally {
                // The connection is closed only when it is still open; it is closed in finally on
                // both success and failure.
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Returns the cfatu_id of the focused invoice as text, or an empty string when the handle
        /// is negative, such as when there are no rows; callers treat empty as "nothing to act on".
        /// </summary>
        private string Fatura_Focada() {

            return (gridView_Faturas.FocusedRowHandle < 0
                    ? string.Empty
                    : Convert.ToString(gridView_Faturas.GetFocusedRowCellValue("cfatu_id")));
        }

        /// <summary>
        /// Same rule as Fatura_Focada for the Situacao column; Gerenciar_Botoes compares the result
        /// with Aberta and Fechada.
        /// </summary>
        private string Situacao_Focada() {

            return (gridView_Faturas.FocusedRowHandle < 0
                    ? string.Empty
                    : Convert.ToString(gridView_Faturas.GetFocusedRowCellValue("Situacao")));
        }

        #endregion

        #region Ações de negócio


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Ações de negócio =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= 

        private delegate Exception Acao(Cadastro_Fatura objCadastro);

        /// <summary>
        /// Runs one invoice operation under the busy indicator on a new connection. The action
        /// reports failure either by returning an exception or by throwing one; both are reported
        /// once here. Returns true only when neither happened, and callers refresh the grid only
        /// then.
        /// </summary>
        private bool Executar(Acao objAcao) {

            Cadastro_Fatura objCadastro = new Cadastro_Fatura(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception objErro;

            try {
                Util.Trabalho.Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is handed to the Cadastro_Fatura before the action runs and taken
                // back in finally, so it never outlives this call.
                objCadastro.Conexao = objConexao;
                objErro = objAcao(objCadastro);
            } catch(Exception objExc) {
                objErro = objExc;
            } finally {
                Util.Trabalho.Descansar();
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
                // Cleared even on failure, so the object keeps no reference to a connection that
                // has been closed.
                objCadastro.Conexao = null;
            }

            if(objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks for a competence, generates invoices for every contract, refreshes the grid and
        /// shows how many contracts were processed and how many invoices were created, plus the
        /// contracts left out because it is not defined whether they issue a note.
        /// </summary>
        private void Gerar() {

            frmCALTARIX_Gerar_Faturas objFormGerar = new frmCALTARIX_Gerar_Faturas();

            if(objFormGerar.ShowDialog() != DialogResult.OK) {
                return;
            }

            int iCriadas = 0;
            int iContratos = 0;
            List<string> listIndefinidos = new List<string>();

            // The lambda copies the counters out even when Gerar returns an error, but Executar
            // then returns false and nothing is shown.
            if(!Executar(objCadastro => {
                // An empty contract argument is passed here; Novo_Lancamento passes a single
                // contract id instead.
                Exception objErro = objCadastro.Gerar(objFormGerar.Competencia, "");
                iCriadas = objCadastro.Criadas;
                iContratos = objCadastro.Contratos;
                listIndefinidos = objCadastro.Indefinidos;
                return objErro;
            })) {
                return;
            }

            // Refreshes before the message so the new invoices are already in the grid behind it.
            Atualizar_Grid(string.Empty);

            //
            // Os contratos sem definição de nota vão todos juntos no aviso.
            //
            string sMensagem = $"{iContratos} contrato(s) percorrido(s) e {iCriadas} fatura(s) nova(s) em {objFormGerar.Competencia:MM/yyyy}.";

            // Example: 12 contracts processed and 10 invoices created with no undefined contracts
            // gives a short information message; with 2 undefined contracts the long warning also
            // lists those 2, one per line.
            if(listIndefinidos.Count == 0) {
                Util.Mensagem.Exibir_Informacao(sMensagem);
                return;
            }

            sMensagem += $"\r\n\r\n{listIndefinidos.Count} contrato(s) ficaram sem fatura porque não está definido se emitem nota. Defina na aba Faturamento de cada um e gere de novo:\r\n"
                      + string.Join("\r\n", listIndefinidos);

            Util.Mensagem.Exibir_Aviso_Longo(sMensagem);
        }

        /// <summary>
        /// Closes every marked invoice in one Executar call; the focused row is not used unless it
        /// is marked.
        /// </summary>
        private void Fechar() {

            List<string> listFaturas = gridView_Faturas.CALTARIX_Pegar_Chaves("cfatu_id", false);

            if(listFaturas.Count == 0) {
                return;
            }

            // The count of marked invoices appears in the confirmation text.
            string sMensagem = $"Fechar {listFaturas.Count} fatura(s). Cada uma recebe o número definitivo e deixa de poder ser alterada.";

            //
            // Várias de uma vez pedem a confirmação crítica.
            //
            if(listFaturas.Count > 1) {
                // More than one invoice needs the critical confirmation; exactly one needs only a
                // Yes/No question.
                if(!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Confirmacao_Critica("Fechar faturas", sMensagem)) {
                    return;
                }
            } else if(Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) == DialogResult.No) {
                return;
            }

            // The whole list goes to Fechar in a single call; the grid is refreshed only when it
            // succeeds.
            if(Executar(objCadastro => objCadastro.Fechar(listFaturas))) {
                Atualizar_Grid(string.Empty);
            }
        }

        /// <summary>
        /// Cancels only the focused invoice, not the marked ones, after confirmation.
        /// </summary>
        private void Cancelar() {

            string sFatura = Fatura_Focada();

            if(string.IsNullOrWhiteSpace(sFatura)) {
                return;
            }

            if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("A fatura fica cancelada, o número não é reaproveitado e os lançamentos voltam a pendente. Confirma?") == DialogResult.No) {
                return;
            }

            // The cancelled invoice's id is passed so it stays focused after the refresh.
            if(Executar(objCadastro => objCadastro.Cancelar(sFatura))) {
                Atualizar_Grid(sFatura);
            }
        }

        /// <summary>
        /// Issues notes for the marked invoices. Open invoices among them are closed first after
        /// confirmation; then the notes form is loaded with the whole marked list and shown, and
        /// its Resultado is displayed when it closes with OK.
        /// </summary>
        private void Gerar_Nota() {

            List<string> listFaturas = gridView_Faturas.CALTARIX_Pegar_Chaves("cfatu_id", false);

            if(listFaturas.Count == 0) {
                return;
            }

            //
            // Só fatura fechada gera nota. As abertas fecham aqui na hora, depois da
            // confirmação, e seguem no mesmo fluxo da emissão.
            //
            List<string> listAbertas = Faturas_Abertas(listFaturas);

            // When every marked invoice is already closed, this step is skipped and the notes form
            // opens directly.
            if(listAbertas.Count > 0) {

                string sMensagem = $"{listAbertas.Count} da(s) {listFaturas.Count} fatura(s) marcada(s) ainda está(ão) aberta(s), e só fatura fechada gera nota. "
                                 + "Fechar agora e seguir com a geração das notas? "
                                 + "Cada uma recebe o número definitivo e deixa de poder ser alterada.";

                if(listAbertas.Count > 1) {
                    if(!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Confirmacao_Critica("Fechar faturas e gerar notas", sMensagem)) {
                        return;
                    }
                } else if(Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) == DialogResult.No) {
                    return;
                }

                // If closing fails, the notes form is not opened.
                if(!Executar(objCadastro => objCadastro.Fechar(listAbertas))) {
                    return;
                }

                // Refreshes so the just-closed invoices show their new situation before the notes
                // form opens.
                Atualizar_Grid(string.Empty);
            }

            // The form receives every marked id, including those just closed.
            frmCALTARIX_Gerar_Notas objFormNotas = new frmCALTARIX_Gerar_Notas(listFaturas);

            // Loading runs under the busy indicator; on an exception the error is reported and the
            // form is never shown.
            try {
                Util.Trabalho.Iniciar();
                objFormNotas.Carregar();
            } catch(Exception objErro) {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return;
            } finally {
                Util.Trabalho.Descansar();
            }

            // Cancelling the form leaves the grid unchanged.
            if(objFormNotas.ShowDialog() != DialogResult.OK) {
                return;
            }

            Atualizar_Grid(string.Empty);
            // The form's Resultado text is shown as-is in the long information message.
            Util.Mensagem.Exibir_Informacao_Longa(objFormNotas.Resultado);
        }

        /// <summary>
        /// Walks the rows of the current DataView, which has the competence filter applied, and
        /// returns the ids that are both in listFaturas and have Situacao Aberta. Marked ids not
        /// present in the view are not returned.
        /// </summary>
        private List<string> Faturas_Abertas(List<string> listFaturas) {

            List<string> listAbertas = new List<string>();

            if(!(gridControl_Faturas.DataSource is DataView objView)) {
                return listAbertas;
            }

            foreach(DataRowView objLinha in objView) {

                string sFatura = Convert.ToString(objLinha["cfatu_id"]);

                if(!listFaturas.Contains(sFatura)) {
                    continue;
                }

                // Compared as text against Aberta, the same literal Gerenciar_Botoes uses.
                if(Convert.ToString(objLinha["Situacao"]) == "Aberta") {
                    listAbertas.Add(sFatura);
                }
            }

            return listAbertas;
        }

        /// <summary>
        /// Deletes only the focused invoice, after confirmation.
        /// </summary>
        private void Excluir() {

            string sFatura = Fatura_Focada();

            if(string.IsNullOrWhiteSpace(sFatura)) {
                return;
            }

            if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("A fatura aberta será excluída e os lançamentos voltam a pendente. Gerar de novo recria a fatura completa. Confirma?") == DialogResult.No) {
                return;
            }

            if(Executar(objCadastro => objCadastro.Excluir(sFatura))) {
                // The deleted id cannot be found after the refresh, so focus lands wherever the
                // grid puts it.
                Atualizar_Grid(string.Empty);
            }
        }

        #endregion

        #region Impressão e exportação


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Impressão e exportação =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= 

        private void Imprimir() {

            // Checks the retention of each marked invoice, warns about those that fail without
            // blocking the rest, then renders the remaining invoices into a Crystal pool and opens
            // them in the viewer.
            List<string> listFaturas = gridView_Faturas.CALTARIX_Pegar_Chaves("cfatu_id", false);

            if(listFaturas.Count == 0) {
                return;
            }

            //
            // Aviso sem bloqueio: as faturas cuja retenção não confere ficam fora
            // da impressão. As demais seguem normalmente.
            //
            List<string> listProblemas = new List<string>();
            List<string> listImprimir = new List<string>();

            // One stored procedure call per marked invoice; the first database error reports it
            // and ends the whole print.
            foreach(string sFatura in listFaturas) {

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Faturas_Retencao_Conferir");
                objSP.Adicionar_Parametro("@cfatu_id", SqlDbType.Int, sFatura);
                Exception objErro = Carregar_Stored_Procedure(objSP);

                if(objErro != null) {
                    Util.Erros.Processar_Erro(objErro);
                    return;
                }

                // No row back is treated the same as an empty Problema, so that invoice is
                // printed.
                DataRow objLinha = (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0
                                    ? null
                                    : objSP.Retorno_DataSet.Tables[0].Rows[0]);

                string sProblema = (objLinha == null ? string.Empty : objLinha["Problema"].ToString().Trim());

                if(sProblema == string.Empty) {
                    listImprimir.Add(sFatura);
                } else {
                    // A non-empty problem implies objLinha was found, so reading its number and
                    // client is never done on null.
                    listProblemas.Add($"Fatura {objLinha["cfatu_numero"]} ({objLinha["Cliente"]}): {sProblema}");
                }
            }

            if(listProblemas.Count > 0) {
                string sMensagem = $"{listProblemas.Count} fatura(s) não será(ão) impressa(s) porque a retenção não confere. "
                                 + "Corrija o cadastro do cliente (marcações de retenção) ou a nota e imprima de novo:\r\n\r\n"
                                 + string.Join("\r\n\r\n", listProblemas);

                // The note about the remaining invoices is added only when some will still be
                // printed.
                if(listImprimir.Count > 0) {
                    sMensagem += $"\r\n\r\nAs outras {listImprimir.Count} fatura(s) serão impressas.";
                }

                Util.Mensagem.Exibir_Aviso_Longo(sMensagem);
            }

            // When every marked invoice has a problem, nothing is rendered.
            if(listImprimir.Count == 0) {
                return;
            }

            // From here on only the invoices that passed the check are rendered.
            listFaturas = listImprimir;
            CALTARIXCrystalPool objPool = new CALTARIXCrystalPool();

            foreach(string sFatura in listFaturas) {

                CALTARIXCrystalReports objRelatorio = new CALTARIXCrystalReports();
                // The Crystal selection formula restricts the report view to this id, which is
                // joined into the formula as a number.
                objRelatorio.CALTARIX_SelectionFormula = "{vw_CALTARIX_Admin_Fatura_Impressao.cfatu_id}=" + sFatura;

                // Each invoice becomes one pool entry; the first rendering error is reported and
                // the viewer is never opened.
                Exception objErro = objPool.CALTARIX_Renderizar_e_Adicionar(
                    objRelatorio,
                    "atmos_caltarix_fatura.rpt",
                    "Fatura_" + sFatura,
                    "Fatura " + sFatura);

                if(objErro != null) {
                    Util.Erros.Processar_Erro(objErro);
                    return;
                }
            }

            // The pool is processed in viewer mode, so nothing is sent straight to a printer from
            // here.
            CALTARIXCrystalPool.Modo objModo = new CALTARIXCrystalPool.Modo();
            objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;

            // Each rendered invoice is shown in the report viewer, where it is printed. The out value is not used.
            Exception objErroFila = objPool.CALTARIX_Processar_Fila(objModo, out _, false);

            // A failure while processing the queue is reported after any earlier entries have
            // already been handled by the pool.
            if(objErroFila != null) {
                Util.Erros.Processar_Erro(objErroFila);
            }
        }

        /// <summary>
        /// Exports the files of the marked invoices, refreshes the grid, and summarizes complete
        /// exports, destination folders and pending items in one message.
        /// </summary>
        private void Exportar() {

            List<string> listFaturas = gridView_Faturas.CALTARIX_Pegar_Chaves("cfatu_id", false);

            if(listFaturas.Count == 0) {
                return;
            }

            Exportacao_Faturas objExportacao = new Exportacao_Faturas();

            // There is no catch here: the busy indicator is stopped, but an exception from
            // Exportar leaves this method before any message is built.
            try {
                Util.Trabalho.Iniciar();
                objExportacao.Exportar(listFaturas);
            } finally {
                Util.Trabalho.Descansar();
            }

            //
            // A tela fica aberta. As pastas e pendências aparecem na mensagem.
            //
            string sMensagem = $"{objExportacao.Completas} de {listFaturas.Count} fatura(s) exportada(s) com todos os arquivos.";

            // Each section is added only when it has entries.
            if(objExportacao.Pastas.Count > 0) {
                sMensagem += "\r\n\r\nPasta:\r\n" + string.Join("\r\n", objExportacao.Pastas);
            }

            if(objExportacao.Pendencias.Count > 0) {
                sMensagem += "\r\n\r\nPendências:\r\n" + string.Join("\r\n", objExportacao.Pendencias);
            }

            // Refreshes so the Arq_ columns show the files just written.
            Atualizar_Grid(string.Empty);
            Util.Mensagem.Exibir_Informacao_Longa(sMensagem);
        }

        #endregion

        #region Edição dos itens


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Edição dos itens =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= 

        private void Novo_Lancamento() {

            // Opens the lancamento form preset to the focused invoice's contract, then regenerates
            // that contract's invoice for the same competence so the new lancamento is included.
            string sFatura = Fatura_Focada();
            if(string.IsNullOrWhiteSpace(sFatura)) {
                return;
            }

            string sContrato = Convert.ToString(gridView_Faturas.GetFocusedRowCellValue("cfatu_conts_id"));
            // Contract and competence are read before the dialog opens, while this invoice is
            // still focused.
            DateTime dCompetencia = Convert.ToDateTime(gridView_Faturas.GetFocusedRowCellValue("cfatu_competencia"));

            frmCALTARIX_Lancamento objForm = new frmCALTARIX_Lancamento();
            // Only the contract is preset; the competence is used afterwards for the regeneration.
            objForm.Contrato_Inicial = sContrato;

            try {
                Util.Trabalho.Iniciar();
                objForm.Carregar();
            } catch(Exception objErro) {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return;
            } finally {
                Util.Trabalho.Descansar();
            }

            if(objForm.ShowDialog() != DialogResult.OK) {
                return;
            }

            // Gerar with this competence and a single contract id brings the new lancamento into
            // the invoice; the original id is passed so focus stays on it.
            if(Executar(objCadastro => objCadastro.Gerar(dCompetencia, sContrato))) {
                Atualizar_Grid(sFatura);
            }
        }

        private void Remover_Item() {

            // Needs a focused item; the button is also disabled without one.
            if(gridView_Itens.FocusedRowHandle < 0) {
                return;
            }

            // The id is read before the confirmation, from the focused item.
            string sItem = Convert.ToString(gridView_Itens.GetFocusedRowCellValue("cfitm_id"));

            if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Remover este item da fatura? Se for um lançamento, ele volta a pendente.") == DialogResult.No) {
                return;
            }

            // Refreshes the whole grid, since the invoice total and item count change, keeping the
            // same invoice focused.
            if(Executar(objCadastro => objCadastro.Remover_Item(sItem))) {
                Atualizar_Grid(Fatura_Focada());
            }
        }

        /// <summary>
        /// Saves one observation through Executar. iLinha must be a data row handle; negative
        /// handles are ignored.
        /// </summary>
        private void Gravar_Observacao(int iLinha, string sObservacao) {

            if(iLinha < 0) {
                return;
            }

            string sItem = Convert.ToString(gridView_Itens.GetRowCellValue(iLinha, "cfitm_id"));

            // On failure the items are reloaded so the cell shows the stored value again;
            // BeginInvoke posts it so the reload runs after the current CellValueChanged handler
            // has returned.
            if(!Executar(objCadastro => objCadastro.Gravar_Observacao_Item(sItem, sObservacao))) {
                BeginInvoke(new Action(Atualizar_Itens));
            }
        }

        #endregion

        #region Botões do RibbonControl


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Botões do RibbonControl =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= 

        private void Gerenciar_Botoes() {

            // The empty catch means any failure, such as a button missing from the ribbon, leaves
            // the buttons in their previous state.
            try {

                bool bAberta = Situacao_Focada() == "Aberta";
                bool bFechada = Situacao_Focada() == "Fechada";

                // Only the observation column is editable (set in Inicializar_Componentes), and
                // only while the invoice is Aberta.
                gridView_Itens.OptionsBehavior.Editable = bAberta;

                //
                // Novo lançamento e remover item só com fatura aberta.
                //
                ribbonControl_Itens.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo").Enabled = bAberta;
                // Removing also needs a focused item row.
                ribbonControl_Itens.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = bAberta && gridView_Itens.FocusedRowHandle >= 0;

                // Stays null until Criar_Ribbon runs, so before that only the item buttons are
                // managed.
                if(myRibbonControl != null) {

                    // These three act on marked rows, so each needs at least one marked invoice;
                    // the marked keys are read again for every button.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Fechar_Fatura").Enabled = gridView_Faturas.CALTARIX_Pegar_Chaves("cfatu_id", false).Count > 0;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_Nota").Enabled = gridView_Faturas.CALTARIX_Pegar_Chaves("cfatu_id", false).Count > 0;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Exportar_Faturas").Enabled = gridView_Faturas.CALTARIX_Pegar_Chaves("cfatu_id", false).Count > 0;
                    // Delete only for Aberta and cancel only for Fechada, matching Excluir and
                    // Cancelar, which act on the focused invoice.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Fatura").Enabled = bAberta;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar_Fatura").Enabled = bFechada;
                    // The client shortcut needs a focused invoice to read cfatu_cust_fkey from.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cadastro_Cliente").Enabled = !string.IsNullOrWhiteSpace(Fatura_Focada());
                }
            } catch { }

        }

        /// <summary>
        /// Adds the invoice, print, shortcut and close groups to the host page and keeps its ribbon
        /// so Gerenciar_Botoes can find the buttons by the names given here.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {

            myRibbonControl = objRibbonPage.Ribbon;

            #region Grupo de fatura

            RibbonPageGroup objGroup_Fatura = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGroup_Fatura.Tag = "##";

            // The image keys match those added to svgImageCollection in InitializeComponent.
            objGroup_Fatura.CALTARIX_Criar_Botao("Gerar Faturas", "barButtonItem_Gerar_Faturas", svgImageCollection["gerar_faturas"]).ItemClick += (s, e) => Gerar();
            objGroup_Fatura.CALTARIX_Criar_Botao("Fechar Fatura", "barButtonItem_Fechar_Fatura", svgImageCollection["fechar_fatura"]).ItemClick += (s, e) => Fechar();
            objGroup_Fatura.CALTARIX_Criar_Botao("Gerar Nota", "barButtonItem_Gerar_Nota", svgImageCollection["gerar_nota"]).ItemClick += (s, e) => Gerar_Nota();
            objGroup_Fatura.CALTARIX_Criar_Botao("Excluir Aberta", "barButtonItem_Excluir_Fatura", svgImageCollection["excluir_aberta"]).ItemClick += (s, e) => Excluir();
            objGroup_Fatura.CALTARIX_Criar_Botao("Cancelar Fechada", "barButtonItem_Cancelar_Fatura", svgImageCollection["cancelar_fechada"]).ItemClick += (s, e) => Cancelar();

            #endregion

            #region Grupo de impressão

            RibbonPageGroup objGroup_Impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressão", "ribbonPageGroup_Impressao");
            objGroup_Impressao.Tag = "##";

            objGroup_Impressao.CALTARIX_Criar_Botao_Imprimir_Documento().ItemClick += (s, e) => Imprimir();
            // The export button uses the shared folder icons instead of the SVG collection.
            objGroup_Impressao.CALTARIX_Criar_Botao("Exportar", "barButtonItem_Exportar_Faturas", CALTARIX.Resources.Icones_16.Pasta_Aberta, CALTARIX.Resources.Icones_32.Pasta_Aberta).ItemClick += (s, e) => Exportar();

            #endregion

            #region Grupo de atalhos

            RibbonPageGroup objGroup_Atalhos = objRibbonPage.CALTARIX_Criar_Grupo("Atalhos", "ribbonPageGroup_Atalhos");
            objGroup_Atalhos.Tag = "##";

            objGroup_Atalhos.CALTARIX_Criar_Botao("Cadastro do Cliente", "barButtonItem_Cadastro_Cliente", svgImageCollection["cliente"]).ItemClick += (s, e) => Abrir_Cliente();

            #endregion

            #region Grupo Fechamento

            RibbonPageGroup objGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGroup_Fechar.Tag = "##";

            // Closes the form hosting this control.
            objGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();

            #endregion

            // The host buttons exist only now, so their state is set here.
            Gerenciar_Botoes();
        }

        #endregion

        #region Navegação rápida


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Navegação rápida =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-//

        /// <summary>
        /// Abre o cadastro do cliente da fatura focada e, ao voltar, recarrega a tela
        /// mantendo a fatura focada.
        /// </summary>
        private void Abrir_Cliente() {

            string sFatura = Fatura_Focada();

            if(string.IsNullOrWhiteSpace(sFatura)) {
                return;
            }

            // The client key comes from the focused row, not from the marked rows.
            Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(Convert.ToString(gridView_Faturas.GetFocusedRowCellValue("cfatu_cust_fkey")));
            Atualizar_Grid(sFatura);
        }

        #endregion

        #region Designer


        //-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-= Designer =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-//

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl_Competencia;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Competencia;
        private DevExpress.XtraGrid.GridControl gridControl_Faturas;
        /// <summary>
        /// Banded view with the Fatura band and the Arquivos band; columns are bound by FieldName
        /// to the procedure's result.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView_Faturas;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Fatura;
        /// <summary>
        /// Its caption is replaced at runtime by Conferir_Arquivos with the export root folder or
        /// with a hint to set it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand_Arquivos;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Arq_Fatura;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Arq_Boleto;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Arq_DANFSe;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn_Arq_XML;
        private DevExpress.XtraEditors.PanelControl panelControl_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Itens;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Itens;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Competencia;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Cliente_Razao_Social;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Contrato;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Itens_Qtde;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Total;
        /// <summary>
        /// Colored by the RowCellStyle handler in the constructor; its tooltip explains the green
        /// and red meaning.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Total_Anterior;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Nota;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn_Tipo_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Texto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tecnico;
        /// <summary>
        /// Receives the 500-character editor in Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
        /// <summary>
        /// Registered with components, so Dispose releases it; its keys are used by Criar_Ribbon.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary>
        /// Disposes the designer container, which holds svgImageCollection, before the base control
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the options panel with the competence combo docked at the top, the
        /// item panel with its own ribbon at the bottom, and the invoice grid filling the rest. The
        /// fill grid is added to Controls first so it is docked last and takes only the space the
        /// panels leave.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.labelControl_Competencia = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Competencia = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_Faturas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Faturas = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand_Fatura = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand_Arquivos = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn_Competencia = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Cliente_Razao_Social = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Contrato = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Itens_Qtde = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Total_Anterior = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Nota = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn_Tipo_Pagamento = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Arq_Fatura = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Arq_Boleto = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Arq_DANFSe = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn_Arq_XML = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panelControl_Itens = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Texto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Itens = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Itens = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Competencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Faturas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Faturas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).BeginInit();
            this.panelControl_Itens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.comboBoxEdit_Competencia);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl_Competencia);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 0;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // labelControl_Competencia
            // 
            this.labelControl_Competencia.Location = new System.Drawing.Point(8, 11);
            this.labelControl_Competencia.Name = "labelControl_Competencia";
            this.labelControl_Competencia.Size = new System.Drawing.Size(66, 13);
            this.labelControl_Competencia.TabIndex = 1;
            this.labelControl_Competencia.Text = "Competência:";
            // 
            // comboBoxEdit_Competencia
            // 
            this.comboBoxEdit_Competencia.Location = new System.Drawing.Point(80, 8);
            this.comboBoxEdit_Competencia.Name = "comboBoxEdit_Competencia";
            this.comboBoxEdit_Competencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Competencia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Competencia.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Competencia.TabIndex = 2;
            // 
            // gridControl_Faturas
            // 
            this.gridControl_Faturas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Faturas.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Faturas.MainView = this.gridView_Faturas;
            this.gridControl_Faturas.Name = "gridControl_Faturas";
            this.gridControl_Faturas.Size = new System.Drawing.Size(1050, 322);
            this.gridControl_Faturas.TabIndex = 1;
            this.gridControl_Faturas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Faturas});
            // 
            // gridView_Faturas
            // 
            this.gridView_Faturas.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand_Fatura,
            this.gridBand_Arquivos});
            this.gridView_Faturas.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn_Competencia,
            this.gridColumn_Numero,
            this.gridColumn_Cliente,
            this.gridColumn_Cliente_Razao_Social,
            this.gridColumn_Contrato,
            this.gridColumn_Situacao,
            this.gridColumn_Itens_Qtde,
            this.gridColumn_Total,
            this.gridColumn_Total_Anterior,
            this.gridColumn_Nota,
            this.gridColumn_Tipo_Pagamento,
            this.bandedGridColumn_Arq_Fatura,
            this.bandedGridColumn_Arq_Boleto,
            this.bandedGridColumn_Arq_DANFSe,
            this.bandedGridColumn_Arq_XML});
            this.gridView_Faturas.GridControl = this.gridControl_Faturas;
            this.gridView_Faturas.Name = "gridView_Faturas";
            this.gridView_Faturas.OptionsView.ShowFooter = true;
            // 
            // gridBand_Fatura
            // 
            this.gridBand_Fatura.Caption = "Fatura";
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Competencia);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Numero);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Cliente);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Cliente_Razao_Social);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Contrato);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Situacao);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Itens_Qtde);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Total);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Total_Anterior);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Nota);
            this.gridBand_Fatura.Columns.Add(this.gridColumn_Tipo_Pagamento);
            this.gridBand_Fatura.Name = "gridBand_Fatura";
            this.gridBand_Fatura.VisibleIndex = 0;
            this.gridBand_Fatura.Width = 1030;
            // 
            // gridBand_Arquivos
            // 
            this.gridBand_Arquivos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Arquivos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand_Arquivos.Caption = "Arquivos";
            this.gridBand_Arquivos.Columns.Add(this.bandedGridColumn_Arq_Fatura);
            this.gridBand_Arquivos.Columns.Add(this.bandedGridColumn_Arq_Boleto);
            this.gridBand_Arquivos.Columns.Add(this.bandedGridColumn_Arq_DANFSe);
            this.gridBand_Arquivos.Columns.Add(this.bandedGridColumn_Arq_XML);
            this.gridBand_Arquivos.Name = "gridBand_Arquivos";
            this.gridBand_Arquivos.VisibleIndex = 1;
            this.gridBand_Arquivos.Width = 280;
            // 
            // gridColumn_Competencia
            // 
            this.gridColumn_Competencia.Caption = "Competência";
            this.gridColumn_Competencia.DisplayFormat.FormatString = "MM/yyyy";
            this.gridColumn_Competencia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Competencia.FieldName = "cfatu_competencia";
            this.gridColumn_Competencia.Name = "gridColumn_Competencia";
            this.gridColumn_Competencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Competencia.Visible = true;
            this.gridColumn_Competencia.Width = 80;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "cfatu_numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.Width = 70;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente Fantasia";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Cliente", "{0} Registros encontrados")});
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.Width = 220;
            // 
            // gridColumn_Cliente_Razao_Social
            // 
            this.gridColumn_Cliente_Razao_Social.Caption = "Cliente Razão Social";
            this.gridColumn_Cliente_Razao_Social.FieldName = "Razao_Social";
            this.gridColumn_Cliente_Razao_Social.Name = "gridColumn_Cliente_Razao_Social";
            this.gridColumn_Cliente_Razao_Social.Visible = true;
            this.gridColumn_Cliente_Razao_Social.Width = 300;
            // 
            // gridColumn_Contrato
            // 
            this.gridColumn_Contrato.Caption = "Contrato";
            this.gridColumn_Contrato.FieldName = "conts_numero";
            this.gridColumn_Contrato.Name = "gridColumn_Contrato";
            this.gridColumn_Contrato.OptionsColumn.FixedWidth = true;
            this.gridColumn_Contrato.Visible = true;
            this.gridColumn_Contrato.Width = 90;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.Width = 80;
            // 
            // gridColumn_Itens_Qtde
            // 
            this.gridColumn_Itens_Qtde.Caption = "Itens";
            this.gridColumn_Itens_Qtde.FieldName = "Itens";
            this.gridColumn_Itens_Qtde.Name = "gridColumn_Itens_Qtde";
            this.gridColumn_Itens_Qtde.OptionsColumn.FixedWidth = true;
            this.gridColumn_Itens_Qtde.Visible = true;
            this.gridColumn_Itens_Qtde.Width = 60;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "n2";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "cfatu_total";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.Width = 100;
            // 
            // gridColumn_Total_Anterior
            // 
            this.gridColumn_Total_Anterior.Caption = "Total Anterior";
            this.gridColumn_Total_Anterior.DisplayFormat.FormatString = "n2";
            this.gridColumn_Total_Anterior.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Anterior.FieldName = "Total_Anterior";
            this.gridColumn_Total_Anterior.Name = "gridColumn_Total_Anterior";
            this.gridColumn_Total_Anterior.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total_Anterior.ToolTip = "Total da fatura anterior do mesmo contrato. Verde: igual ao Total. Vermelho: diferente, conferir se é lançamento errado ou serviço avulso.";
            this.gridColumn_Total_Anterior.Visible = true;
            this.gridColumn_Total_Anterior.Width = 100;
            // 
            // gridColumn_Nota
            // 
            this.gridColumn_Nota.Caption = "Nota";
            this.gridColumn_Nota.FieldName = "Nota";
            this.gridColumn_Nota.Name = "gridColumn_Nota";
            this.gridColumn_Nota.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nota.Visible = true;
            this.gridColumn_Nota.Width = 110;
            // 
            // gridColumn_Tipo_Pagamento
            // 
            this.gridColumn_Tipo_Pagamento.Caption = "Tipo de Pagamento";
            this.gridColumn_Tipo_Pagamento.FieldName = "Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.Name = "gridColumn_Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo_Pagamento.Visible = true;
            this.gridColumn_Tipo_Pagamento.Width = 150;
            // 
            // bandedGridColumn_Arq_Fatura
            // 
            this.bandedGridColumn_Arq_Fatura.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_Fatura.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_Fatura.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_Fatura.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_Fatura.Caption = "Fatura";
            this.bandedGridColumn_Arq_Fatura.FieldName = "Arq_Fatura";
            this.bandedGridColumn_Arq_Fatura.Name = "bandedGridColumn_Arq_Fatura";
            this.bandedGridColumn_Arq_Fatura.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Arq_Fatura.Visible = true;
            this.bandedGridColumn_Arq_Fatura.Width = 70;
            // 
            // bandedGridColumn_Arq_Boleto
            // 
            this.bandedGridColumn_Arq_Boleto.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_Boleto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_Boleto.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_Boleto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_Boleto.Caption = "Boleto";
            this.bandedGridColumn_Arq_Boleto.FieldName = "Arq_Boleto";
            this.bandedGridColumn_Arq_Boleto.Name = "bandedGridColumn_Arq_Boleto";
            this.bandedGridColumn_Arq_Boleto.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Arq_Boleto.Visible = true;
            this.bandedGridColumn_Arq_Boleto.Width = 70;
            // 
            // bandedGridColumn_Arq_DANFSe
            // 
            this.bandedGridColumn_Arq_DANFSe.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_DANFSe.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_DANFSe.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_DANFSe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_DANFSe.Caption = "DANFSe";
            this.bandedGridColumn_Arq_DANFSe.FieldName = "Arq_DANFSe";
            this.bandedGridColumn_Arq_DANFSe.Name = "bandedGridColumn_Arq_DANFSe";
            this.bandedGridColumn_Arq_DANFSe.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Arq_DANFSe.Visible = true;
            this.bandedGridColumn_Arq_DANFSe.Width = 70;
            // 
            // bandedGridColumn_Arq_XML
            // 
            this.bandedGridColumn_Arq_XML.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_XML.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_XML.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Arq_XML.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn_Arq_XML.Caption = "XML";
            this.bandedGridColumn_Arq_XML.FieldName = "Arq_XML";
            this.bandedGridColumn_Arq_XML.Name = "bandedGridColumn_Arq_XML";
            this.bandedGridColumn_Arq_XML.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Arq_XML.Visible = true;
            this.bandedGridColumn_Arq_XML.Width = 70;
            // 
            // panelControl_Itens
            // 
            this.panelControl_Itens.Controls.Add(this.gridControl_Itens);
            this.panelControl_Itens.Controls.Add(this.ribbonControl_Itens);
            this.panelControl_Itens.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Itens.Location = new System.Drawing.Point(0, 358);
            this.panelControl_Itens.Name = "panelControl_Itens";
            this.panelControl_Itens.Size = new System.Drawing.Size(1050, 260);
            this.panelControl_Itens.TabIndex = 2;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 59);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(1046, 199);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Grupo,
            this.gridColumn_Data,
            this.gridColumn_Texto,
            this.gridColumn_Origem,
            this.gridColumn_Quantidade,
            this.gridColumn_Unitario,
            this.gridColumn_Total_Item,
            this.gridColumn_Tecnico,
            this.gridColumn_Observacao});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Grupo";
            this.gridColumn_Grupo.FieldName = "Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 0;
            this.gridColumn_Grupo.Width = 120;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "cfitm_data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 80;
            // 
            // gridColumn_Texto
            // 
            this.gridColumn_Texto.Caption = "Descrição";
            this.gridColumn_Texto.FieldName = "cfitm_texto";
            this.gridColumn_Texto.Name = "gridColumn_Texto";
            this.gridColumn_Texto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "cfitm_texto", "{0} Registros encontrados")});
            this.gridColumn_Texto.Visible = true;
            this.gridColumn_Texto.VisibleIndex = 2;
            this.gridColumn_Texto.Width = 300;
            // 
            // gridColumn_Origem
            // 
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 3;
            this.gridColumn_Origem.Width = 90;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "n3";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "cfitm_quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 4;
            this.gridColumn_Quantidade.Width = 80;
            // 
            // gridColumn_Unitario
            // 
            this.gridColumn_Unitario.Caption = "Unitário";
            this.gridColumn_Unitario.DisplayFormat.FormatString = "n2";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.FieldName = "cfitm_unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 5;
            this.gridColumn_Unitario.Width = 90;
            // 
            // gridColumn_Total_Item
            // 
            this.gridColumn_Total_Item.Caption = "Total";
            this.gridColumn_Total_Item.DisplayFormat.FormatString = "n2";
            this.gridColumn_Total_Item.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Item.FieldName = "cfitm_total";
            this.gridColumn_Total_Item.Name = "gridColumn_Total_Item";
            this.gridColumn_Total_Item.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total_Item.Visible = true;
            this.gridColumn_Total_Item.VisibleIndex = 6;
            this.gridColumn_Total_Item.Width = 100;
            // 
            // gridColumn_Tecnico
            // 
            this.gridColumn_Tecnico.Caption = "Técnico";
            this.gridColumn_Tecnico.FieldName = "Tecnico";
            this.gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            this.gridColumn_Tecnico.Visible = true;
            this.gridColumn_Tecnico.VisibleIndex = 7;
            this.gridColumn_Tecnico.Width = 130;
            // 
            // gridColumn_Observacao
            // 
            this.gridColumn_Observacao.Caption = "Observação";
            this.gridColumn_Observacao.FieldName = "cfitm_observacoes";
            this.gridColumn_Observacao.Name = "gridColumn_Observacao";
            this.gridColumn_Observacao.Visible = true;
            this.gridColumn_Observacao.VisibleIndex = 8;
            this.gridColumn_Observacao.Width = 240;
            // 
            // ribbonControl_Itens
            // 
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem});
            this.ribbonControl_Itens.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Itens.MaxItemId = 1;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Itens});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Size = new System.Drawing.Size(1046, 57);
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Itens
            // 
            this.ribbonPage_Itens.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Itens});
            this.ribbonPage_Itens.Name = "ribbonPage_Itens";
            this.ribbonPage_Itens.Text = "Itens";
            // 
            // ribbonPageGroup_Itens
            // 
            this.ribbonPageGroup_Itens.Name = "ribbonPageGroup_Itens";
            this.ribbonPageGroup_Itens.Text = "Itens";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("fechar_fatura", "image://svgimages/business objects/bo_validation.svg");
            this.svgImageCollection.Add("gerar_faturas", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("gerar_nota", "image://svgimages/arrows/next.svg");
            this.svgImageCollection.Add("excluir_aberta", "image://svgimages/dashboards/delete.svg");
            this.svgImageCollection.Add("cancelar_fechada", "image://svgimages/icon builder/actions_forbid.svg");
            this.svgImageCollection.Add("cliente", "image://svgimages/business objects/bo_mydetails.svg");
            // 
            // uscCALTARIX_Faturas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Faturas);
            this.Controls.Add(this.panelControl_Itens);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscCALTARIX_Faturas";
            this.Size = new System.Drawing.Size(1050, 618);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Competencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Faturas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Faturas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).EndInit();
            this.panelControl_Itens.ResumeLayout(false);
            this.panelControl_Itens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
