/*
 * Lists imported invoices that have accounting entries, one summary row per invoice, and lets the
 * user create, edit, delete and export those entries. The constructor builds the controls and
 * configures the grid. A host then calls Criar_Ribbon to add the buttons. The grid stays empty
 * until Carregar runs, because the constructor does not call it. Every action reads the
 * Nota_Fiscal key from the grid view. Editar and Excluir take it from the focused row, and
 * Exportar takes it from the checked rows. The action then opens frmLancamento or calls a stored
 * procedure, and a successful new, edit or delete reloads the grid through Carregar.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Trabalho = BriveVan.Util.Trabalho;

namespace BriveVan._Especifico.Dorvevia.NFe_Importacao {

    /// <summary>
    /// Maintenance screen for the accounting entries of imported invoices. Grid rows are keyed by
    /// the Nota_Fiscal field.
    /// </summary>
    public class uscManutencao_Lancamento : XtraUserControl {

        #region Declaração
        #region Globais
        /// <summary>
        /// Holds the ribbon of the page given to Criar_Ribbon. It stays null until that method
        /// runs.
        /// </summary>
        private RibbonControl myRibbonControl;
        #endregion

        #region Forms Embutidos
        #endregion

        #region Ribbon
        /// <summary>
        /// These ribbon buttons are created and wired in Criar_Ribbon. The Exportar button is kept
        /// only as a local variable there, not in a field.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        #endregion
        #endregion

        #region Construtor
        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes uses the grid,
        /// options bar and period controls that it creates. Swapping the two calls would
        /// dereference null fields.
        /// </summary>
        public uscManutencao_Lancamento() {
            InitializeComponent();
            Inicializar_Componentes();
        }
        #endregion

        #region Inicializar_Componentes()
        /// <summary>
        /// Runs once from the constructor, after the designer settings. Whatever
        /// ExtGridView.CALTARIX_Ajustar_UI applies to gridView_Sintetico therefore comes after the
        /// values set in InitializeComponent for the same view.
        /// </summary>
        private void Inicializar_Componentes() {
            // The designer leaves the controlled view null, so the options bar's buttons have no
            // grid to act on until this assignment.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Exibir_Checkbox_Selecao adds the checkbox selection that Exportar reads through
            // GetSelectedRows. Turning it off would leave export depending on ordinary row
            // selection alone.
            var atributos = new ExtGridView.GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true
            };

            // Applies the attribute set above to the summary view in one call.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, atributos);

            // The emission period starts out as the last month up to now.
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            // These two values replace the designer's DateTime(0) defaults, which leave both ends
            // of the period at ticks zero.
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }

        private void Limpar_Filtros() {
            // Clearing puts both ends of the period on the current date.
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now;
            // DateTime.Now is read separately for each end, so both values carry the time of day
            // and can differ by the few ticks between the two reads.
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }
        #endregion

        #region Criar_Ribbon(RibbonPage objRibbonPage)
        /// <summary>
        /// Builds the "Lançamentos Contábeis" ribbon group and wires each button to its action. The
        /// button fields stay null until this runs.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            // The ribbon is taken from the page passed in, so this method needs a page that is
            // already attached to a ribbon.
            myRibbonControl = objRibbonPage.Ribbon;

            // The group's caption and name are fixed strings. Every button below is created inside
            // this one group.
            var ribbonPageGroup_Lancamentos = objRibbonPage.CALTARIX_Criar_Grupo("Lançamentos Contábeis", "ribbonPageGroup_Lancamentos");
            ribbonPageGroup_Lancamentos.Tag = "##";

            // The helper creates the button, and its caption, name and hint are then overwritten
            // here. Each click handler ignores its sender and arguments and simply calls the
            // matching private method.
            barButtonItem_Novo = ribbonPageGroup_Lancamentos.CALTARIX_Criar_Botao_Novo();
            barButtonItem_Novo.Caption = "Novo";
            barButtonItem_Novo.Name = "barButtonItem_Novo";
            barButtonItem_Novo.Hint = "Novo Lançamento";
            barButtonItem_Novo.ItemClick += (s, e) => Novo();

            barButtonItem_Editar = ribbonPageGroup_Lancamentos.CALTARIX_Criar_Botao_Alterar();
            barButtonItem_Editar.Caption = "Editar";
            barButtonItem_Editar.Name = "barButtonItem_Editar";
            barButtonItem_Editar.Hint = "Editar Lançamentos da Nota";
            barButtonItem_Editar.ItemClick += (s, e) => Editar();

            barButtonItem_Excluir = ribbonPageGroup_Lancamentos.CALTARIX_Criar_Botao_Excluir();
            barButtonItem_Excluir.Caption = "Excluir";
            barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            barButtonItem_Excluir.Hint = "Excluir Lançamentos da Nota";
            barButtonItem_Excluir.ItemClick += (s, e) => Excluir();

            // Created with no image at either size. Unlike the other buttons, it is not kept in a
            // field, so only this handler refers to it.
            var barButtonItem_Exportar = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Lancamentos,
                "Exportar", "barButtonItem_Exportar", 
                eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM);
            // Both lambda parameters are ignored, and a click just runs Exportar.
            barButtonItem_Exportar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) => {
                Exportar();
            };
        }
        #endregion
        #region Métodos
        #region Público

        #region Carregar
        /// <summary>
        /// Fills the grid from the summary procedure, one row per invoice. Any error goes to
        /// Erros.Processar_Erro, and the busy indicator is always released in finally.
        /// </summary>
        public void Carregar() {
            try {
                // Starts the busy indicator. The finally block releases it whatever happens
                // between here and there.
                Trabalho.Iniciar(true);

                var conexao = new ConexaoSqlClient(Logon.String_Conexao);
                var sp = new Stored_Procedure("sp_Dorvevia_Lancamentos_Contabeis_Listar_Sintetico");
                // Runs the summary procedure with no parameters and fills sp.Retorno_DataSet. The
                // emission period is not sent.
                conexao.Carregar_Stored_Procedure(sp);
                // Only the first result set is used. If the procedure returns none, the index
                // throws and the catch handles it.
                var tabela = sp.Retorno_DataSet.Tables[0];
                // The table is read from the DataSet before the connection is closed.
                conexao.Fechar();

                // Columns bind by FieldName, so the table must supply Nota_Fiscal,
                // Numero_Documento, Data_Emissao, Fornecedor, Qtd_Lancamentos, Total_Debito and
                // Total_Credito. Nota_Fiscal is never made visible in the designer, but it is
                // still bound and can be read by the actions.
                gridControl_Sintetico.DataSource = tabela;
                // The options bar is pointed at the view again after the data source changes.
                caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            } catch (Exception e) {
                Erros.Processar_Erro(e);
            } finally {
                Trabalho.Descansar();
            }
        }
        #endregion

        #region Exportar
        /// <summary>
        /// Exports the entries of every checked invoice to a semicolon-separated file. The steps
        /// are: check there is a selection, confirm, pick a file, query, write, then offer to open
        /// the file.
        /// </summary>
        public void Exportar() {
            // Selection comes from the checkbox column turned on in Inicializar_Componentes. This
            // is not the same as the focused row that Editar and Excluir use.
            var linhasSelecionadas = gridView_Sintetico.GetSelectedRows();

            // The null check and the empty check both lead to the same warning. Nothing else
            // happens until at least one row is checked.
            if (linhasSelecionadas == null || linhasSelecionadas.Length == 0) {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Selecione ao menos um registro no grid para exportar.\n\n" +
                    "Marque os checkboxes das notas que deseja exportar.",
                    "Atenção",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The count shown here is the raw number of selected handles. Rows dropped later for a
            // negative handle or an empty key are still counted, so the confirmation can name more
            // invoices than are actually exported.
            var resultado = DevExpress.XtraEditors.XtraMessageBox.Show(
                $"Deseja exportar os lançamentos contábeis das {linhasSelecionadas.Length} nota(s) selecionada(s)?",
                "Exportar Lançamentos",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (resultado != DialogResult.Yes) return;

            using (var sfd = new SaveFileDialog()) {
                sfd.Filter = "Arquivo CSV (*.csv)|*.csv";
                sfd.Title = "Exportar Lançamentos Contábeis";
                // The suggested name embeds the current time as yyyyMMdd_HHmmss, so two exports
                // started in the same second suggest the same name.
                sfd.FileName = string.Format("Lancamentos_Contabeis_{0:yyyyMMdd_HHmmss}.csv", DateTime.Now);
                sfd.DefaultExt = "csv";
                sfd.AddExtension = true;

                // Cancelling the dialog returns before any database work or file writing.
                if (sfd.ShowDialog() != DialogResult.OK) return;

                // The try covers key gathering, the query, file writing and opening the file.
                // Every failure in these steps goes to Erros.Processar_Erro, and the using block
                // still disposes the dialog.
                try {
                    var listaNotas = new System.Collections.Generic.List<string>();

                    foreach (int rowHandle in linhasSelecionadas) {
                        // Negative handles are not data rows (group rows, for example), so they
                        // hold no invoice to export.
                        if (rowHandle >= 0) {
                            object nota = gridView_Sintetico.GetRowCellValue(rowHandle, "Nota_Fiscal");
                            // Rows with no invoice key are left out. If every selected row is like
                            // this, the check below stops before the database is queried.
                            if (nota != null && nota != DBNull.Value) {
                                // Keys are trimmed before they are sent. Obter_Nota_Selecionada
                                // does not trim the key it returns for Editar and Excluir.
                                string chaveCompleta = nota.ToString().Trim();
                                listaNotas.Add(chaveCompleta);
                            }
                        }
                    }

                    if (listaNotas.Count == 0) {
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            "Nenhuma nota válida selecionada.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }

                    // Keys are joined in the order of the selected handles. For keys A and B the
                    // parameter becomes "A,B".
                    string notasSelecionadas = string.Join(",", listaNotas);

                    var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    var sp = new Stored_Procedure("sp_Dorvevia_Lancamentos_Contabeis_Exportar");
                    // The selected invoices go in as one comma-joined string, for example "A,B,C".
                    // Duplicate keys are not removed here.
                    sp.Adicionar_Parametro("@mlanc_fiou_fkeys", SqlDbType.VarChar, notasSelecionadas, false);
                    // Carregar_Stored_Procedure is used because rows come back. Excluir uses
                    // Executar_Stored_Procedure instead and reads no result.
                    conexao.Carregar_Stored_Procedure(sp);
                    // Reads the first result set only. Its column names must match the ones
                    // indexed in the writing loop below.
                    var tabela = sp.Retorno_DataSet.Tables[0];
                    conexao.Fechar();

                    // If the procedure returns no rows, no file is created, even though a file
                    // name was already chosen.
                    if (tabela.Rows.Count == 0) {
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            "Não há lançamentos para exportar nas notas selecionadas.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }

                    // append is false, so an existing file with the chosen name is overwritten.
                    // Encoding.UTF8 writes a byte-order mark at the start of the file.
                    using (var writer = new System.IO.StreamWriter(sfd.FileName, false, System.Text.Encoding.UTF8)) {
                        // Header com ID (Despesa) e campos exportados
                        writer.WriteLine("Despesa;Data;Conta Débito;Conta Crédito;CNPJ;Nº Documento;Valor;Histórico");

                        // Dados - COMEÇAR COM ID (Despesa) SEMPRE
                        foreach (DataRow row in tabela.Rows) {
                            // The order of the fields here must stay in step with the header line
                            // above. Moving one column means changing both.
                            string linha = string.Format("{0};{1};{2};{3};{4};{5};{6};{7}",
                                EscaparCSV(row["mdesp_desc"]), // ID = Despesa
                                row["mlanc_data"] == DBNull.Value ? "" : 
                                    Convert.ToDateTime(row["mlanc_data"]).ToString("dd/MM/yyyy"),
                                EscaparCSV(row["mlanc_conta_debito"]),
                                EscaparCSV(row["mlanc_conta_credito"]),
                                EscaparCSV(row["Documento_CNPJ"]),
                                EscaparCSV(row["fiou_docu_numb"]),
                                row["Valor"] == DBNull.Value ? "0,00" : 
                                    Convert.ToDecimal(row["Valor"]).ToString("N2"),
                                EscaparCSV(row["mlanc_Historico"])
                            );
                            // WriteLine ends each record with the platform newline. A line break
                            // inside a value survives only because EscaparCSV has already quoted
                            // it.
                            writer.WriteLine(linha);
                        }
                    }

                    // The count reported is the number of result rows, meaning entries, not the
                    // number of invoices selected.
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        string.Format("Exportação concluída com sucesso!\n\n{0} lançamento(s) exportado(s).\n\nArquivo: {1}",
                            tabela.Rows.Count, sfd.FileName),
                        "Sucesso",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    if (DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Deseja abrir o arquivo agora?",
                        "Abrir Arquivo",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes) {
                        // Opens the file with whatever program Windows associates with .csv.
                        System.Diagnostics.Process.Start(sfd.FileName);
                    }

                } catch (Exception e) {
                    // Errors from the query, the file and the final Process.Start all arrive here.
                    Erros.Processar_Erro(e);
                }
            }
        }

        /// <summary>
        /// Turns a cell value into CSV text. Null and DBNull become an empty string. The value is
        /// trimmed, and it is quoted only if it contains a semicolon, a double quote, CR or LF.
        /// Inner quotes are doubled: Loja "A";B becomes "Loja ""A"";B".
        /// </summary>
        private string EscaparCSV(object valor) {
            // Both kinds of missing value give an empty field. That is why two separators in a row
            // mark an absent column.
            if (valor == null || valor == DBNull.Value) return "";

            // Trimming comes before the check, so surrounding spaces are removed even from values
            // that end up quoted.
            string str = valor.ToString().Trim();

            // Commas do not trigger quoting, because the separator is a semicolon. A value such as
            // A,B is written unchanged.
            if (str.Contains(";") || str.Contains("\"") || str.Contains("\n") || str.Contains("\r")) {
                // Quotes must be doubled before the value is wrapped. Otherwise the wrapping
                // quotes would be doubled too.
                str = str.Replace("\"", "\"\"");
                return "\"" + str + "\"";
            }

            return str;
        }
        #endregion

        #region Novo
        /// <summary>
        /// The form is opened without an ID and without Carregar_Tela. Editar sets both before
        /// showing the same form. The using block disposes the form after the dialog closes,
        /// whatever the result.
        /// </summary>
        private void Novo() {
            using (var objeto_tela = new frmLancamento()) {
                // The list is reloaded only when the form closes with OK. Cancel leaves the grid
                // as it is.
                if (objeto_tela.ShowDialog() == DialogResult.OK)
                    Carregar();
            }
        }
        #endregion

        #region Editar
        /// <summary>
        /// Works on the focused row only, regardless of which rows are checked.
        /// </summary>
        private void Editar() {
            string nota = Obter_Nota_Selecionada();
            // Obter_Nota_Selecionada has already shown its message when it returns null, so this
            // just stops quietly.
            if (string.IsNullOrEmpty(nota)) return;

                using (var objeto_tela = new frmLancamento()) {
                    // The key has to be set and the form loaded before ShowDialog, so that the
                    // dialog opens with the invoice's entries.
                    objeto_tela.ID = nota;
                    objeto_tela.Carregar_Tela();
                if (objeto_tela.ShowDialog() == DialogResult.OK)
                    Carregar();
            }
        }
        #endregion

        #region Excluir
        private void Excluir() {
            string nota = Obter_Nota_Selecionada();
            if (string.IsNullOrEmpty(nota)) return;

            // The key is shown inside brackets so the user sees exactly which invoice will lose
            // all its entries.
            var resultado = DevExpress.XtraEditors.XtraMessageBox.Show(
                "Deseja excluir TODOS os lançamentos da nota [" + nota + "]?\n\n" +
                "Esta ação não pode ser desfeita.",
                "Confirmação de Exclusão",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            // Nothing is deleted unless the user explicitly answers Yes.
            if (resultado == DialogResult.Yes) {
                try {
                    // This busy indicator encloses the whole delete, including the nested
                    // Carregar. It is released in finally even if the delete or the reload throws.
                    Util.Trabalho.Iniciar(true);
                    var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    var sp = new Stored_Procedure("sp_Dorvevia_Lancamentos_Contabeis_Excluir_Por_Nota");
                    // The single focused invoice key is sent as Char. Export sends a VarChar list
                    // instead.
                    sp.Adicionar_Parametro("@mlanc_fiou_fkey", SqlDbType.Char, nota, false);
                    // Runs the delete without reading a result set, and the connection is closed
                    // before the grid reloads.
                    conexao.Executar_Stored_Procedure(sp);
                    conexao.Fechar();
                    // Reloads the grid so the deleted invoice's row goes away. Carregar starts and
                    // ends its own busy indicator inside this one.
                    Carregar();
                } catch (Exception e) {
                    Erros.Processar_Erro(e);
                } finally {
                    // Ends the outer busy indicator, which was started before the connection
                    // opened.
                    Util.Trabalho.Descansar();
                }
            }
        }
        #endregion

        #region Obter_Nota_Selecionada
        /// <summary>
        /// Serves both Editar and Excluir, so one check covers both the no-focus case and the
        /// missing-key case.
        /// </summary>
        private string Obter_Nota_Selecionada() {
            // A negative handle means no data row has focus. The user is told, and null is
            // returned; callers stop on null or empty.
            if (gridView_Sintetico.FocusedRowHandle < 0) {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Selecione um registro no grid.",
                    "Atenção",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return null;
            }

            // Reads the bound Nota_Fiscal field of the focused row, even though that column is
            // hidden.
            object nota = gridView_Sintetico.GetFocusedRowCellValue("Nota_Fiscal");
            // A DBNull cell gives an empty string, which callers also treat as "nothing selected".
            return nota != null ? nota.ToString() : null;
        }
        #endregion

        #endregion

        #region Privado
        #endregion
        #endregion
        #region Componentes
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Options bar above the grid. Its target view is set both at startup and after every
        /// reload in Carregar.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        /// <summary>
        /// The single view of gridControl_Sintetico. Every action reads its invoice keys from this
        /// view.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_Fiscal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtd_Lancamentos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Debito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Credito;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Emission period filter. Its dates are set in Inicializar_Componentes and Limpar_Filtros,
        /// overriding the designer's zero dates.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
        /// <summary>
        /// Stays null unless the designer adds components to it, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the designer container is disposed here. Child controls are disposed by the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The null check allows for a control whose designer created no component container.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls inside BeginInit and EndInit and SuspendLayout and ResumeLayout
        /// pairs, so that settings apply together. The footer summaries count rows on
        /// Qtd_Lancamentos, giving the number of invoices rather than the sum of entries, and sum
        /// Total_Debito and Total_Credito. With three rows whose debits are 10, 20 and 30, for
        /// example, the footer shows "Total notas: 3" and "Débito: 60,00" under pt-BR. Nota_Fiscal
        /// gets no Visible flag, and the other six columns are shown in index order 0 to 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nota_Fiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtd_Lancamentos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Debito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nota_Fiscal,
            this.gridColumn_Numero_Documento,
            this.gridColumn_Data_Emissao,
            this.gridColumn_Fornecedor,
            this.gridColumn_Qtd_Lancamentos,
            this.gridColumn_Total_Debito,
            this.gridColumn_Total_Credito});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsBehavior.Editable = false;
            this.gridView_Sintetico.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            this.gridView_Sintetico.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Nota_Fiscal
            // 
            this.gridColumn_Nota_Fiscal.Caption = "Nota Fiscal";
            this.gridColumn_Nota_Fiscal.FieldName = "Nota_Fiscal";
            this.gridColumn_Nota_Fiscal.Name = "gridColumn_Nota_Fiscal";
            this.gridColumn_Nota_Fiscal.OptionsColumn.AllowEdit = false;
            this.gridColumn_Nota_Fiscal.Width = 140;
            // 
            // gridColumn_Numero_Documento
            // 
            this.gridColumn_Numero_Documento.Caption = "Nº Documento";
            this.gridColumn_Numero_Documento.FieldName = "Numero_Documento";
            this.gridColumn_Numero_Documento.Name = "gridColumn_Numero_Documento";
            this.gridColumn_Numero_Documento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Numero_Documento.Visible = true;
            this.gridColumn_Numero_Documento.VisibleIndex = 0;
            this.gridColumn_Numero_Documento.Width = 120;
            // 
            // gridColumn_Data_Emissao
            // 
            this.gridColumn_Data_Emissao.Caption = "Data Emissão";
            this.gridColumn_Data_Emissao.FieldName = "Data_Emissao";
            this.gridColumn_Data_Emissao.Name = "gridColumn_Data_Emissao";
            this.gridColumn_Data_Emissao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Data_Emissao.Visible = true;
            this.gridColumn_Data_Emissao.VisibleIndex = 1;
            this.gridColumn_Data_Emissao.Width = 90;
            // 
            // gridColumn_Fornecedor
            // 
            this.gridColumn_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Fornecedor.FieldName = "Fornecedor";
            this.gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            this.gridColumn_Fornecedor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Fornecedor.Visible = true;
            this.gridColumn_Fornecedor.VisibleIndex = 2;
            this.gridColumn_Fornecedor.Width = 240;
            // 
            // gridColumn_Qtd_Lancamentos
            // 
            this.gridColumn_Qtd_Lancamentos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtd_Lancamentos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtd_Lancamentos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtd_Lancamentos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtd_Lancamentos.Caption = "Qtd";
            this.gridColumn_Qtd_Lancamentos.FieldName = "Qtd_Lancamentos";
            this.gridColumn_Qtd_Lancamentos.Name = "gridColumn_Qtd_Lancamentos";
            this.gridColumn_Qtd_Lancamentos.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtd_Lancamentos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Qtd_Lancamentos", "Total notas: {0}")});
            this.gridColumn_Qtd_Lancamentos.Visible = true;
            this.gridColumn_Qtd_Lancamentos.VisibleIndex = 3;
            this.gridColumn_Qtd_Lancamentos.Width = 50;
            // 
            // gridColumn_Total_Debito
            // 
            this.gridColumn_Total_Debito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Total_Debito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Total_Debito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Debito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Total_Debito.Caption = "Total Débito (R$)";
            this.gridColumn_Total_Debito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Total_Debito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Debito.FieldName = "Total_Debito";
            this.gridColumn_Total_Debito.Name = "gridColumn_Total_Debito";
            this.gridColumn_Total_Debito.OptionsColumn.AllowEdit = false;
            this.gridColumn_Total_Debito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Debito", "Débito: {0:N2}")});
            this.gridColumn_Total_Debito.Visible = true;
            this.gridColumn_Total_Debito.VisibleIndex = 4;
            this.gridColumn_Total_Debito.Width = 120;
            // 
            // gridColumn_Total_Credito
            // 
            this.gridColumn_Total_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Total_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Total_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Total_Credito.Caption = "Total Crédito (R$)";
            this.gridColumn_Total_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Total_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Credito.FieldName = "Total_Credito";
            this.gridColumn_Total_Credito.Name = "gridColumn_Total_Credito";
            this.gridColumn_Total_Credito.OptionsColumn.AllowEdit = false;
            this.gridColumn_Total_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Credito", "Crédito: {0:N2}")});
            this.gridColumn_Total_Credito.Visible = true;
            this.gridColumn_Total_Credito.VisibleIndex = 5;
            this.gridColumn_Total_Credito.Width = 120;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.caltarixPeriodo_Emissao);
            this.groupControl1.Location = new System.Drawing.Point(1, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(232, 81);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Período Emissão";
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(((long)(0)));
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(((long)(0)));
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida = false;
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(4, 25);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(221, 43);
            this.caltarixPeriodo_Emissao.TabIndex = 5;
            // 
            // uscManutencao_Lancamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Lancamento";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
