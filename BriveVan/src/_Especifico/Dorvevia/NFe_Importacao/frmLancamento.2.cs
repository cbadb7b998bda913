/*
 * Builds an accounting-entry form for one fiscal note: the user picks a note in a lookup, its
 * entry rows load into an editable grid, values can be filled from a spreadsheet review, and the
 * grid is saved as the note's entries. Control runs Load → Inicializar_Componentes →
 * Carregar_Notas, then a lookup change or Carregar_Tela sets ID and Carregar_Grid binds a fresh
 * DataTable. ID and that bound DataTable are the shared state: Importar_Excel and
 * Aplicar_Resultado_Importacao write values into the table, and Salvar checks that debits and
 * credits balance before replacing the stored rows inside one transaction. A caller that already
 * knows the note sets ID before the form loads.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    /// <summary>
    /// Modal form whose DialogResult tells the caller whether entries were saved (OK) or not
    /// (Cancel).
    /// </summary>
    public class frmLancamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key of the selected note; empty means no note is selected yet, and saving and importing
        /// refuse to run.
        /// </summary>
        public string ID { get => _id; set => _id = value; }
        /// <summary>
        /// Written by the lookup change handler and read by Carregar_Grid, Salvar and
        /// Importar_Excel; assigning it alone reloads nothing, since only Inicializar_Componentes,
        /// Carregar_Tela and the lookup handler act on it.
        /// </summary>
        private string _id = string.Empty;

        public frmLancamento()
        {
            // Creates every control used below, so it must run before the Load handler touches the
            // grid, lookup or validator.
            InitializeComponent();
        }

        /// <summary>
        /// Setup waits for Load rather than the constructor, so an ID assigned by the caller after
        /// construction is seen by Inicializar_Componentes.
        /// </summary>
        private void frmLancamento_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Binds the Salvar action to the form's save button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            #region Itens Gerais

            // Footer display is turned on here so the Sum summaries on the two value columns
            // appear as running totals while the user edits.
            var grid_Attrib = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            // Applies the attribute set to the entries view; editing is then narrowed to specific
            // fields by the next call.
            gridView_Lancamentos.CALTARIX_Ajustar_UI(grid_Attrib);

            // Only accounts, values and Histórico can be edited; the expense columns stay
            // read-only.
            gridView_Lancamentos.CALTARIX_Definir_Campos_Editaveis("mlanc_conta_debito", "mlanc_conta_credito",
                                                               "mlanc_valor_debito", "mlanc_valor_credito", "mlanc_Historico");

            #endregion

            #region Carrega COBO Nota
            Carregar_Notas();
            #endregion

            #region Ajusta Validação
            caltarixCadastro_Validar.Setar_Form_Controlado(this);
            // The note lookup is the only control given to the validator.
            caltarixCadastro_Validar.Adicionar_Controle_Validado(gridLookUpEdit_Nota);
            // Runs the validation silently on load; Salvar runs it again with messages before
            // saving.
            caltarixCadastro_Validar.Executar_Validar_Cadastro(false);
            #endregion

            #region Carregar Grid (se ja tiver Nota)
            // Carregar_Notas runs first so the lookup already has its data source and change
            // handler when Carregar_Tela selects the note.
            if (!string.IsNullOrEmpty(ID))
                Carregar_Tela();
            #endregion
        }

        /// <summary>
        /// Fills the note lookup once per load; on failure the error is reported and the lookup
        /// keeps no data source, so no note can be chosen.
        /// </summary>
        private void Carregar_Notas()
        {
            try
            {
                Util.Trabalho.Iniciar(true);

                // A new connection is opened for this single call and closed right after the table
                // is read.
                var conexao_Loc = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Loads every note offered in the lookup; the value kept is fiou_pkey, the text
                // shown is Numero_Documento.
                Stored_Procedure sp_Loc = new Stored_Procedure("sp_Dorvevia_NFe_Notas_Listar");
                conexao_Loc.Carregar_Stored_Procedure(sp_Loc);
                // Only the first result table is used; any further tables returned by the
                // procedure are ignored.
                DataTable dtbl_Loc = sp_Loc.Retorno_DataSet.Tables[0];
                conexao_Loc.Fechar();


                // Because the value member is fiou_pkey, EditValue later holds the note key that
                // becomes ID and is sent by Salvar.
                gridLookUpEdit_Nota.Properties.DataSource = dtbl_Loc;
                gridLookUpEdit_Nota.Properties.ValueMember = "fiou_pkey";
                gridLookUpEdit_Nota.Properties.DisplayMember = "Numero_Documento";
                gridLookUpEdit_Nota.Properties.PopupFormSize = new System.Drawing.Size(620, 280);
                gridLookUpEdit_Nota.Properties.NullText = "— Selecione a Nota Fiscal —";

                GridView view_Nota = gridLookUpEdit_Nota.Properties.View;
                // The popup columns are rebuilt here, replacing whatever the designer view had.
                view_Nota.Columns.Clear();

                var col_NumDoc = new GridColumn { FieldName = "Numero_Documento", Caption = "Nº Documento", Visible = true, VisibleIndex = 0, Width = 120 };
                var col_Data = new GridColumn { FieldName = "Data_Emissao", Caption = "Data", Visible = true, VisibleIndex = 1, Width = 90 };
                var col_Forn = new GridColumn { FieldName = "Fornecedor", Caption = "Fornecedor", Visible = true, VisibleIndex = 2, Width = 300 };
                view_Nota.Columns.AddRange(new GridColumn[] { col_NumDoc, col_Data, col_Forn });
                // The popup shows a filter row so a note can be found by number, date or supplier.
                view_Nota.OptionsView.ShowAutoFilterRow = true;

                // Attached after the data source is set; setting EditValue before this point would
                // not load the grid.
                gridLookUpEdit_Nota.EditValueChanged += GridLookUpEdit_Nota_EditValueChanged;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Blank, null or DBNull selections leave ID and the grid unchanged.
        /// </summary>
        private void GridLookUpEdit_Nota_EditValueChanged(object sender, EventArgs e)
        {
            if (gridLookUpEdit_Nota.EditValue != null
                && gridLookUpEdit_Nota.EditValue != DBNull.Value
                && !string.IsNullOrWhiteSpace(gridLookUpEdit_Nota.EditValue.ToString()))
            {
                // The key is stored as ToString() returns it, without trimming; Carregar_Grid
                // sends it in this form, while Salvar trims it first.
                ID = gridLookUpEdit_Nota.EditValue.ToString();
                Carregar_Grid();
            }
        }

        /// <summary>
        /// Public entry for a note already known: it selects and locks the lookup, then loads the
        /// grid under a busy indicator.
        /// </summary>
        public void Carregar_Tela()
        {
            try
            {
                Util.Trabalho.Iniciar(true);

                // Seleciona a Nota no COBO
                gridLookUpEdit_Nota.EditValue = ID;

                // Trava o COBO — o vínculo Nota ↔ Lançamento não pode ser alterado
                gridLookUpEdit_Nota.Properties.ReadOnly = true;

                // Loads the grid directly instead of relying only on the change event raised by
                // the EditValue assignment above.
                Carregar_Grid();
                // Re-runs validation now that the lookup holds a value.
                caltarixCadastro_Validar.Executar_Validar_Cadastro(false);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Shows no busy indicator of its own; both callers already wrap it in Util.Trabalho.
        /// </summary>
        private void Carregar_Grid()
        {
            // Without a selected note there is nothing to load, and the grid keeps its current
            // data source.
            if (string.IsNullOrEmpty(ID))
                return;

            // Each call replaces the grid's DataTable, so unsaved edits made for one note are
            // discarded when another note is selected.
            try
            {
                var conexao_Loc = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure sp_Loc = new Stored_Procedure("sp_Dorvevia_Lancamentos_Contabeis_Carregar_Por_Nota");
                // The note key is passed as Char, the same type Salvar uses for the delete and the
                // inserts.
                sp_Loc.Adicionar_Parametro("@mlanc_fiou_fkey", SqlDbType.Char, ID);
                conexao_Loc.Carregar_Stored_Procedure(sp_Loc);
                // Only the first result table is bound; its columns must include mdesp_id,
                // mdesp_tipo and the two value fields read later by Salvar and the import.
                var dtbl_Loc = sp_Loc.Retorno_DataSet.Tables[0];

                // Garante que a coluna Histórico fique editável
                dtbl_Loc.Columns["mlanc_Historico"].ReadOnly = false;

                // This table becomes the shared state: Salvar and Aplicar_Resultado_Importacao
                // both reach it by casting the grid's DataSource.
                gridControl_Lancamentos.DataSource = dtbl_Loc;
                conexao_Loc.Fechar();
            }
            catch (Exception ex)
            {
                // On failure the error is reported and the grid keeps whatever it showed before.
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Commits the cell being edited and the focused row into the bound DataTable first;
        /// without this a value still in the editor would be left out of the totals and of the
        /// save.
        /// </summary>
        private void Salvar()
        {
            gridView_Lancamentos.PostEditor();
            gridView_Lancamentos.CloseEditor();
            gridView_Lancamentos.UpdateCurrentRow();

            // Passing true lets the validator show its messages; a false result stops the save
            // before any total is computed.
            if (!caltarixCadastro_Validar.Executar_Validar_Cadastro(true))
                return;

            // Checked after validation, so a missing note is reported only when validation itself
            // passed.
            if (string.IsNullOrEmpty(ID))
            {
                XtraMessageBox.Show("Selecione uma Nota Fiscal antes de salvar.", "Atenção",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // The same table the user edited; nothing is copied, so the loops below see the values
            // just committed by the editor calls.
            var origem = (DataTable)gridControl_Lancamentos.DataSource;
            // A row counts when either side is positive, and then both of its sides are added to
            // the totals. Rows with both sides zero or blank are ignored here and are also not
            // inserted below.
            bool temValor = false; decimal totalD = 0, totalC = 0;
            // Worked example: rows (D 150, C 0), (D 0, C 150) and (0, 0) give totals 150 and 150
            // with the third row skipped; a row with D -10 and C 20 still counts, adding -10 to
            // the debit total.
            foreach (DataRow row in origem.Rows)
            {
                decimal vD = row["mlanc_valor_debito"] == DBNull.Value ? 0m : Convert.ToDecimal(row["mlanc_valor_debito"]);
                decimal vC = row["mlanc_valor_credito"] == DBNull.Value ? 0m : Convert.ToDecimal(row["mlanc_valor_credito"]);
                if (vD > 0 || vC > 0) { temValor = true; totalD += vD; totalC += vC; }
            }
            if (!temValor)
            {
                XtraMessageBox.Show("Informe ao menos um valor de débito ou crédito maior que zero.", "Atenção",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Tolerance of one cent: debits 100.00 against credits 100.01 pass, while 100.00
            // against 100.02 is rejected.
            if (Math.Abs(totalD - totalC) > 0.01m)
            {
                // Totals and their difference are shown with two decimals, matching the grid's N2
                // display format.
                XtraMessageBox.Show(
                    $"A soma dos débitos (R$ {totalD:N2}) deve ser igual à soma dos créditos (R$ {totalC:N2}).\n\n" +
                    $"Diferença: R$ {Math.Abs(totalD - totalC):N2}",
                    "Atenção - Lançamento Contábil Desbalanceado",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The busy indicator covers the whole database write and is cleared in finally
                // even when an insert fails.
                Util.Trabalho.Iniciar(true);
                // The note key is trimmed before it is sent, since the parameter is typed as Char.
                string fiou_bkey = gridLookUpEdit_Nota.EditValue.ToString().Trim();
                // Every row of one save gets the same timestamp.
                var dtNow = DateTime.Now;

                // The delete and the inserts run as one unit: either all take effect or none do.
                using (var scope_Loc = new System.Transactions.TransactionScope())
                {
                var conexao_Loc = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Apaga todos os lançamentos antigos desta nota
                Stored_Procedure sp_Del = new Stored_Procedure("sp_Dorvevia_Lancamentos_Contabeis_Excluir_Por_Nota");
                // Saving replaces rather than updates: every stored entry of the note is removed,
                // then the current grid is written back, so a row cleared to zero disappears from
                // storage.
                sp_Del.Adicionar_Parametro("@mlanc_fiou_fkey", SqlDbType.Char, fiou_bkey);
                conexao_Loc.Executar_Stored_Procedure(sp_Del);

                // Insere toda a grade atual, ignorando linhas sem valores
                foreach (DataRow row in origem.Rows)
                {
                    decimal vD = row["mlanc_valor_debito"] == DBNull.Value ? 0m : Convert.ToDecimal(row["mlanc_valor_debito"]);
                    decimal vC = row["mlanc_valor_credito"] == DBNull.Value ? 0m : Convert.ToDecimal(row["mlanc_valor_credito"]);
                    // Same filter as the totals loop, so the inserted rows are exactly the ones
                    // that were balanced above.
                    if (vD <= 0 && vC <= 0) continue;

                    // One procedure call per row that has a value; an exception here leaves the
                    // scope without Complete, so the delete and earlier inserts are rolled back.
                    Stored_Procedure sp_Ins = new Stored_Procedure("sp_Dorvevia_Lancamentos_Contabeis_Salvar");
                    sp_Ins.Adicionar_Parametro("@mlanc_fiou_fkey", SqlDbType.Char, fiou_bkey);
                    // mdesp_id is read without a DBNull check, so every row with a value must
                    // carry an expense id.
                    sp_Ins.Adicionar_Parametro("@mlanc_mdesp_id", SqlDbType.Int, Convert.ToInt32(row["mdesp_id"]));
                    sp_Ins.Adicionar_Parametro("@mlanc_data", SqlDbType.DateTime, dtNow);
                    // A DataRow cell never returns null, so blank cells reach the procedure as
                    // DBNull.
                    sp_Ins.Adicionar_Parametro("@mlanc_conta_debito", SqlDbType.VarChar, row["mlanc_conta_debito"] ?? DBNull.Value);
                    sp_Ins.Adicionar_Parametro("@mlanc_conta_credito", SqlDbType.VarChar, row["mlanc_conta_credito"] ?? DBNull.Value);
                    sp_Ins.Adicionar_Parametro("@mlanc_Historico", SqlDbType.VarChar, row["mlanc_Historico"] ?? DBNull.Value);
                    // The decimals already computed for this row are sent, so a blank cell is
                    // stored as 0 rather than as DBNull.
                    sp_Ins.Adicionar_Parametro("@mlanc_valor_debito", SqlDbType.Decimal, vD);
                    sp_Ins.Adicionar_Parametro("@mlanc_valor_credito", SqlDbType.Decimal, vC);
                    conexao_Loc.Executar_Stored_Procedure(sp_Ins);
                }

                // The connection is closed only after all inserts have been sent.
                conexao_Loc.Fechar(); conexao_Loc = null;
                // Complete marks the transaction as successful; the commit happens when the using
                // block disposes the scope.
                scope_Loc.Complete();
                }

                // Shown only after the scope is disposed, so the message follows the commit.
                Util.Mensagem.Exibir_Informacao("Lançamento salvo com sucesso!");
                // OK tells the caller that the entries were saved; Fechar reports Cancel.
                this.DialogResult = DialogResult.OK;
                // Closing after a successful save hands control back to the caller with OK.
                this.Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Closes without saving; grid edits made since the last load are lost.
        /// </summary>
        private void Fechar()
        {
            // Cancel tells the caller that nothing was saved.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SimpleButton_Importar_Excel_Click(object sender, EventArgs e)
        {
            Importar_Excel();
        }

        private void Importar_Excel()
        {
            // Importing needs a note, because the supplier used to look up aliases comes from that
            // note.
            if (string.IsNullOrEmpty(ID))
            {
                XtraMessageBox.Show("Selecione uma Nota Fiscal antes de importar a planilha.",
                                    "Atenção", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // The path is copied out so the dialog is disposed before the slow spreadsheet read
            // starts.
            string caminho_Arquivo;
            using (var dlg_Abrir = new OpenFileDialog())
            {
                dlg_Abrir.Filter = "Planilha Excel|*.xls;*.xlsx";
                dlg_Abrir.Title = "Selecionar Planilha do Despachante";
                // Cancelling the file dialog ends the import with no change to the grid or stored
                // aliases.
                if (dlg_Abrir.ShowDialog() != DialogResult.OK) return;
                caminho_Arquivo = dlg_Abrir.FileName;
            }

            // Declared outside the try so the review dialog, opened after the busy indicator is
            // cleared, can use what the try block built.
            List<Item_Conferencia_Importacao> itens_Proposta = null;
            DataTable dtbl_Despesas = null;
            string cust_fkey = null, dist_fkey = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // 1. Ler a planilha
                List<Item_Despesa_Planilha> itens = Util_Importar_Planilha_Despachante.Ler_Despesas(caminho_Arquivo);

                // 2. Identificar fornecedor da nota (para filtrar apelidos) + carregar despesas
                var conexao_Loc = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // descobre cust_fkey / dist_fkey da nota
                var sp_Nota = new Stored_Procedure("sp_Dorvevia_NFe_Nota_Obter_Parceiro");
                // The partner keys come from the note in ID, so aliases are always looked up for
                // the note being edited.
                sp_Nota.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, ID);
                conexao_Loc.Carregar_Stored_Procedure(sp_Nota);
                var dtNota = sp_Nota.Retorno_DataSet.Tables[0];
                // When the note has no partner row both keys stay null and are sent to the
                // procedures as DBNull.
                if (dtNota.Rows.Count > 0)
                {
                    // Keys are trimmed so they match the values later sent when a new alias is
                    // stored.
                    cust_fkey = dtNota.Rows[0]["fiou_cust_fkey"] == DBNull.Value ? null : dtNota.Rows[0]["fiou_cust_fkey"].ToString().Trim();
                    dist_fkey = dtNota.Rows[0]["fiou_dist_fkey"] == DBNull.Value ? null : dtNota.Rows[0]["fiou_dist_fkey"].ToString().Trim();
                }

                // despesas padrão
                var sp_Desp = new Stored_Procedure("sp_Dorvevia_Despesas_Listar");
                conexao_Loc.Carregar_Stored_Procedure(sp_Desp);
                // Kept for the review dialog, which receives the full expense list along with the
                // proposals.
                dtbl_Despesas = sp_Desp.Retorno_DataSet.Tables[0];

                // apelidos do fornecedor da nota
                var sp_Ap = new Stored_Procedure("sp_Dorvevia_Despesas_Apelido_Listar_Por_Parceiro");
                // The cast to object lets a null string fall back to DBNull, since string and
                // DBNull share no other type for the ?? operator.
                sp_Ap.Adicionar_Parametro("@cust_fkey", SqlDbType.Char, (object)cust_fkey ?? DBNull.Value);
                sp_Ap.Adicionar_Parametro("@dist_fkey", SqlDbType.Char, (object)dist_fkey ?? DBNull.Value);
                conexao_Loc.Carregar_Stored_Procedure(sp_Ap);
                var dtbl_Apelidos = sp_Ap.Retorno_DataSet.Tables[0];

                // All three reads share one connection, closed once the alias table is loaded.
                conexao_Loc.Fechar();

                // 3. Dicionário de sugestão: normalizado → mdesp_id
                var dic_Sug = new Dictionary<string, int>();
                // When two standard expenses normalize to the same text, the first one listed
                // keeps the key.
                foreach (DataRow row in dtbl_Despesas.Rows)
                {
                    // Standard descriptions pass through the same Normalizar as spreadsheet lines,
                    // so matching is done on normalized text only.
                    string chave = Util_Importar_Planilha_Despachante.Normalizar(row["mdesp_desc"].ToString());
                    if (!dic_Sug.ContainsKey(chave))
                        dic_Sug.Add(chave, Convert.ToInt32(row["mdesp_id"]));
                }
                // Supplier aliases are applied after the standard descriptions and overwrite them,
                // so a confirmed alias wins over a plain description match.
                foreach (DataRow row in dtbl_Apelidos.Rows)
                {
                    // Alias keys are used as stored, without normalizing again, because
                    // Aplicar_Resultado_Importacao already stores them normalized.
                    string chave = row["mdap_desc_normalizada"].ToString();
                    dic_Sug[chave] = Convert.ToInt32(row["mdap_mdesp_id"]);
                }

                // 4. Monta itens para conferência
                itens_Proposta = new List<Item_Conferencia_Importacao>();
                foreach (var item in itens)
                {
                    // Example: if a spreadsheet description and a standard expense with id 7
                    // normalize to the same text and no alias overrides it, the proposal gets
                    // Mdesp_Id 7.
                    string chave = Util_Importar_Planilha_Despachante.Normalizar(item.Descricao_Original);
                    // Zero marks a line with no suggestion.
                    int mdesp_id = dic_Sug.ContainsKey(chave) ? dic_Sug[chave] : 0;

                    // Mdesp_Id and Mdesp_Id_Sugestao_Original start equal here; Valor is taken
                    // from Valor_RS unchanged.
                    itens_Proposta.Add(new Item_Conferencia_Importacao
                    {
                        Descricao_Original = item.Descricao_Original,
                        Valor = item.Valor_RS,
                        Mdesp_Id = mdesp_id,
                        Mdesp_Id_Sugestao_Original = mdesp_id
                    });
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // Nothing is opened for review when reading or loading fails; the finally block
                // still clears the busy indicator.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // 5. Abre conferência
            using (var frm = new frmLancamento_Importar_Excel())
            {
                // The review receives the proposals and the full expense list; its Resultado, not
                // itens_Proposta, is what gets applied.
                frm.Carregar(itens_Proposta, dtbl_Despesas);
                // Cancelling the review leaves the grid and the stored aliases untouched.
                if (frm.ShowDialog() != DialogResult.OK) return;

                // The partner keys found while building suggestions are passed on so any new alias
                // is stored for that same supplier.
                Aplicar_Resultado_Importacao(frm.Resultado, cust_fkey, dist_fkey);
            }
        }

        /// <summary>
        /// Writes each reviewed value into the grid row of its expense and stores an alias for the
        /// lines that ask for one. Nothing here is saved as an entry; that only happens through
        /// Salvar.
        /// </summary>
        private void Aplicar_Resultado_Importacao(List<Resultado_Item_Importacao> resultado,
                                                   string custFkey, string distFkey)
        {
            // An empty or missing result ends here without asking for confirmation.
            if (resultado == null || resultado.Count == 0) return;

            // The question is asked once for the whole result, and a No leaves the grid and
            // aliases untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "Confirma a importação? Os valores já preenchidos para as despesas importadas serão substituídos.")
                == DialogResult.No)
                return;

            // The table bound by Carregar_Grid; values written here stay unsaved until Salvar
            // runs.
            var dtbl_Grid = (DataTable)gridControl_Lancamentos.DataSource;

            try
            {
                Util.Trabalho.Iniciar(true);
                var conexao_Loc = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Items are applied in order and a value replaces rather than adds: two lines of
                // 10 and 20 mapped to expense 5 leave 20 in that row.
                foreach (var resultado_Item in resultado)
                {
                    // 1. Atualiza o grid na mesma hora — independente de gravar ou não
                    DataRow[] rows_Loc = dtbl_Grid.Select($"mdesp_id = {resultado_Item.Mdesp_Id}");
                    // The grid row is changed before the alias is stored, so if an alias call
                    // fails the rows already changed keep their new values and the remaining items
                    // are not processed.
                    if (rows_Loc.Length > 0)
                    {
                        // Only the first row with this expense id is changed, and the opposite
                        // side is kept, so a row with debit 50 given a credit of 30 holds both; an
                        // item whose Mdesp_Id matches no row changes nothing in the grid but may
                        // still store an alias.
                        string tipo_Loc = rows_Loc[0]["mdesp_tipo"].ToString().Trim();
                        // Type "D" fills the debit value; any other type fills the credit value,
                        // replacing what was there.
                        if (tipo_Loc == "D")
                            rows_Loc[0]["mlanc_valor_debito"] = resultado_Item.Valor;
                        else
                            rows_Loc[0]["mlanc_valor_credito"] = resultado_Item.Valor;
                    }

                    // 2. Grava apelido quando necessário
                    if (resultado_Item.Precisa_Gravar_Apelido)
                    {
                        // Each alias is stored in its own procedure call, outside any transaction,
                        // so aliases stored before a failure remain.
                        var sp_Ap = new Stored_Procedure("sp_Dorvevia_Despesas_Apelido_Salvar");
                        sp_Ap.Adicionar_Parametro("@cust_fkey", SqlDbType.Char, (object)custFkey ?? DBNull.Value);
                        sp_Ap.Adicionar_Parametro("@dist_fkey", SqlDbType.Char, (object)distFkey ?? DBNull.Value);
                        // The alias is stored under the same normalization used to build the
                        // suggestion keys, so the next import of this supplier finds it.
                        sp_Ap.Adicionar_Parametro("@desc_normalizada", SqlDbType.VarChar,
                            Util_Importar_Planilha_Despachante.Normalizar(resultado_Item.Descricao_Original));
                        // The alias maps the normalized description to the expense chosen in the
                        // review.
                        sp_Ap.Adicionar_Parametro("@mdesp_id", SqlDbType.Int, resultado_Item.Mdesp_Id);
                        conexao_Loc.Executar_Stored_Procedure(sp_Ap);
                    }
                }

                // The connection is closed only after every item has been processed.
                conexao_Loc.Fechar();
                // Values were set directly on the DataTable, so the view is refreshed to show them
                // and update the footer totals.
                gridView_Lancamentos.RefreshData();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        #region Designer

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit_Nota;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit_Nota_View;
        private DevExpress.XtraGrid.GridControl gridControl_Lancamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lancamentos;
        /// <summary>
        /// Hidden column whose field is still read by Salvar for each insert and matched by the
        /// import.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_mdesp_id;
        /// <summary>
        /// Hidden column; its value decides whether an imported value goes to the debit or the
        /// credit side.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_mdesp_tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Debito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Credito;
        /// <summary>
        /// Carries a Sum summary in the footer, so the user sees the debit total that Salvar
        /// compares with the credit total.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Debito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Credito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico;
        /// <summary>
        /// Its Click event is wired in InitializeComponent to start the spreadsheet import.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_Excel;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Importar_Excel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Importar_Excel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        /// <summary>
        /// Created with the components container, so it is disposed together with the form.
        /// </summary>
        private CALTARIX.Winforms.Componentes.EVRANOCadastro caltarixCadastro_Validar;
        /// <summary>
        /// Holds components created with it, such as the validator, so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components before the base form releases its controls.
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
        /// Builds the layout, columns and summaries, wiring Load and the import button; the save
        /// action is bound later in Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridLookUpEdit_Nota = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit_Nota_View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl_Lancamentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lancamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_mdesp_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_mdesp_tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Despesa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Debito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Debito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Importar_Excel = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Importar_Excel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Importar_Excel = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota_View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Importar_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Importar_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridLookUpEdit_Nota);
            this.layoutControl1.Controls.Add(this.gridControl_Lancamentos);
            this.layoutControl1.Controls.Add(this.simpleButton_Importar_Excel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(789, 520);
            this.layoutControl1.TabIndex = 0;
            // 
            // gridLookUpEdit_Nota
            // 
            this.gridLookUpEdit_Nota.Location = new System.Drawing.Point(80, 12);
            this.gridLookUpEdit_Nota.Name = "gridLookUpEdit_Nota";
            this.gridLookUpEdit_Nota.Properties.PopupView = this.gridLookUpEdit_Nota_View;
            this.gridLookUpEdit_Nota.Size = new System.Drawing.Size(697, 20);
            this.gridLookUpEdit_Nota.StyleController = this.layoutControl1;
            this.gridLookUpEdit_Nota.TabIndex = 0;
            // 
            // gridLookUpEdit_Nota_View
            // 
            this.gridLookUpEdit_Nota_View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit_Nota_View.Name = "gridLookUpEdit_Nota_View";
            this.gridLookUpEdit_Nota_View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit_Nota_View.OptionsView.ShowGroupPanel = false;
            // 
            // gridControl_Lancamentos
            // 
            this.gridControl_Lancamentos.Location = new System.Drawing.Point(12, 60);
            this.gridControl_Lancamentos.MainView = this.gridView_Lancamentos;
            this.gridControl_Lancamentos.Name = "gridControl_Lancamentos";
            this.gridControl_Lancamentos.Size = new System.Drawing.Size(765, 448);
            this.gridControl_Lancamentos.TabIndex = 2;
            this.gridControl_Lancamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lancamentos});
            // 
            // gridView_Lancamentos
            // 
            this.gridView_Lancamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_mdesp_id,
            this.gridColumn_mdesp_tipo,
            this.gridColumn_Despesa,
            this.gridColumn_Conta_Debito,
            this.gridColumn_Conta_Credito,
            this.gridColumn_Valor_Debito,
            this.gridColumn_Valor_Credito,
            this.gridColumn_Historico});
            this.gridView_Lancamentos.GridControl = this.gridControl_Lancamentos;
            this.gridView_Lancamentos.Name = "gridView_Lancamentos";
            this.gridView_Lancamentos.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView_Lancamentos.OptionsView.ShowFooter = true;
            this.gridView_Lancamentos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_mdesp_id
            // 
            this.gridColumn_mdesp_id.Caption = "ID Despesa";
            this.gridColumn_mdesp_id.FieldName = "mdesp_id";
            this.gridColumn_mdesp_id.Name = "gridColumn_mdesp_id";
            this.gridColumn_mdesp_id.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_mdesp_tipo
            // 
            this.gridColumn_mdesp_tipo.Caption = "Tipo";
            this.gridColumn_mdesp_tipo.FieldName = "mdesp_tipo";
            this.gridColumn_mdesp_tipo.Name = "gridColumn_mdesp_tipo";
            this.gridColumn_mdesp_tipo.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Despesa
            // 
            this.gridColumn_Despesa.Caption = "Despesa";
            this.gridColumn_Despesa.FieldName = "mdesp_desc";
            this.gridColumn_Despesa.Name = "gridColumn_Despesa";
            this.gridColumn_Despesa.OptionsColumn.AllowEdit = false;
            this.gridColumn_Despesa.Visible = true;
            this.gridColumn_Despesa.VisibleIndex = 0;
            this.gridColumn_Despesa.Width = 205;
            // 
            // gridColumn_Conta_Debito
            // 
            this.gridColumn_Conta_Debito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Conta_Debito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Debito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Conta_Debito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Debito.Caption = "Conta Débito";
            this.gridColumn_Conta_Debito.FieldName = "mlanc_conta_debito";
            this.gridColumn_Conta_Debito.Name = "gridColumn_Conta_Debito";
            this.gridColumn_Conta_Debito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta_Debito.Visible = true;
            this.gridColumn_Conta_Debito.VisibleIndex = 1;
            this.gridColumn_Conta_Debito.Width = 85;
            // 
            // gridColumn_Conta_Credito
            // 
            this.gridColumn_Conta_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Conta_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Conta_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Credito.Caption = "Conta Crédito";
            this.gridColumn_Conta_Credito.FieldName = "mlanc_conta_credito";
            this.gridColumn_Conta_Credito.Name = "gridColumn_Conta_Credito";
            this.gridColumn_Conta_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta_Credito.Visible = true;
            this.gridColumn_Conta_Credito.VisibleIndex = 2;
            this.gridColumn_Conta_Credito.Width = 85;
            // 
            // gridColumn_Valor_Debito
            // 
            this.gridColumn_Valor_Debito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Debito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Debito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Debito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Debito.Caption = "Valor Débito (R$)";
            this.gridColumn_Valor_Debito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_Debito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Debito.FieldName = "mlanc_valor_debito";
            this.gridColumn_Valor_Debito.Name = "gridColumn_Valor_Debito";
            this.gridColumn_Valor_Debito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Debito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "mlanc_valor_debito", "Total: {0:N2}")});
            this.gridColumn_Valor_Debito.Visible = true;
            this.gridColumn_Valor_Debito.VisibleIndex = 3;
            this.gridColumn_Valor_Debito.Width = 85;
            // 
            // gridColumn_Valor_Credito
            // 
            this.gridColumn_Valor_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Credito.Caption = "Valor Crédito (R$)";
            this.gridColumn_Valor_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Credito.FieldName = "mlanc_valor_credito";
            this.gridColumn_Valor_Credito.Name = "gridColumn_Valor_Credito";
            this.gridColumn_Valor_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "mlanc_valor_credito", "Total: {0:N2}")});
            this.gridColumn_Valor_Credito.Visible = true;
            this.gridColumn_Valor_Credito.VisibleIndex = 4;
            this.gridColumn_Valor_Credito.Width = 85;
            // 
            // gridColumn_Historico
            // 
            this.gridColumn_Historico.Caption = "Histórico";
            this.gridColumn_Historico.FieldName = "mlanc_Historico";
            this.gridColumn_Historico.Name = "gridColumn_Historico";
            this.gridColumn_Historico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico.Visible = true;
            this.gridColumn_Historico.VisibleIndex = 5;
            this.gridColumn_Historico.Width = 200;
            // 
            // simpleButton_Importar_Excel
            // 
            this.simpleButton_Importar_Excel.Location = new System.Drawing.Point(12, 36);
            this.simpleButton_Importar_Excel.Name = "simpleButton_Importar_Excel";
            this.simpleButton_Importar_Excel.Size = new System.Drawing.Size(140, 20);
            this.simpleButton_Importar_Excel.StyleController = this.layoutControl1;
            this.simpleButton_Importar_Excel.TabIndex = 1;
            this.simpleButton_Importar_Excel.Text = "Importar Excel";
            this.simpleButton_Importar_Excel.Click += new System.EventHandler(this.SimpleButton_Importar_Excel_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Nota,
            this.layoutControlItem_Importar_Excel,
            this.emptySpaceItem_Importar_Excel,
            this.layoutControlItem_Grid});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(789, 520);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Nota
            // 
            this.layoutControlItem_Nota.Control = this.gridLookUpEdit_Nota;
            this.layoutControlItem_Nota.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nota.Name = "layoutControlItem_Nota";
            this.layoutControlItem_Nota.Size = new System.Drawing.Size(769, 24);
            this.layoutControlItem_Nota.Text = "Nota Fiscal:";
            this.layoutControlItem_Nota.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem_Importar_Excel
            // 
            this.layoutControlItem_Importar_Excel.Control = this.simpleButton_Importar_Excel;
            this.layoutControlItem_Importar_Excel.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Importar_Excel.MaxSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem_Importar_Excel.MinSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem_Importar_Excel.Name = "layoutControlItem_Importar_Excel";
            this.layoutControlItem_Importar_Excel.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem_Importar_Excel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Importar_Excel.TextVisible = false;
            // 
            // emptySpaceItem_Importar_Excel
            // 
            this.emptySpaceItem_Importar_Excel.AllowHotTrack = false;
            this.emptySpaceItem_Importar_Excel.Location = new System.Drawing.Point(144, 24);
            this.emptySpaceItem_Importar_Excel.Name = "emptySpaceItem_Importar_Excel";
            this.emptySpaceItem_Importar_Excel.Size = new System.Drawing.Size(625, 24);
            this.emptySpaceItem_Importar_Excel.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Lancamentos;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(769, 452);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // caltarixCadastro_Validar
            // 
            this.caltarixCadastro_Validar.Chave = "";
            this.caltarixCadastro_Validar.Estado_Cadastro = default(CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro);
            // 
            // frmLancamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 520);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmLancamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lançamento Contábil — Nota Fiscal";
            this.Load += new System.EventHandler(this.frmLancamento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota_View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Importar_Excel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Importar_Excel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
