/*
 * Lets the user review and change four delivery dates on every item of one purchase order, then
 * save them with a logged reason. Carregar must run first: it loads the order into myPedido and
 * binds the item table returned by a stored procedure to the banded grid. Each Novo_ date has a
 * Dias_ companion holding its distance in days from the server's current date. The grid's
 * cell-changed handler and the spreadsheet import both keep each pair in step. Salvar compares
 * every Novo_ column with its stored value and checks one permission per kind of changed date. It
 * then writes all changes in one transaction, which is rolled back at the first error.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXEdicaoPlanilha;
using BriveVan.Negocios.Edicao_Planilha;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils.Extensions;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class frmPedido_Compra_Alterar_Prazo_Entrega : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Re-entrancy guard for the cell-changed handler. Writing the paired column from inside
        /// the handler raises the event again, and this flag makes that nested call return at once
        /// instead of bouncing between the date and the day count.
        /// </summary>
        private bool bEditando = false;

        /// <summary>
        /// Set only by Carregar. Salvar reads its Numero and ID for the permission checks and the
        /// event log, so Salvar depends on Carregar having run first.
        /// </summary>
        private clsPedido_Compra myPedido = null;

        /// <summary>
        /// The four editable date columns that the spreadsheet may change. Every name starts with
        /// "Novo_", and Editar_Planilha relies on that prefix to derive the matching Dias_ column
        /// name.
        /// </summary>
        private static readonly string[] cntCampos_Data_Planilha =
        {
            "Novo_buoi_orig_deli_date", "Novo_buoi_deli_date",
            "Novo_buoi_data_entrega_orig_forn", "Novo_buoi_data_entrega_forn"
        };

        /// <summary>
        /// Given as Motivo_Travada to the read-only text columns passed to the spreadsheet editor.
        /// </summary>
        private const string cntTravada_Planilha = "Esta coluna não muda pela planilha.";

        public frmPedido_Compra_Alterar_Prazo_Entrega()
        {
            // InitializeComponent has to run first, because Inicializar_Componentes configures the
            // grid and button it creates.
            InitializeComponent();
            Inicializar_Componentes();

            // Keeps each date and its day count consistent while the user edits the grid. Changing
            // a Novo_ date recomputes its Dias_ value, and changing a Dias_ value recomputes its
            // date. Both are measured from the server date, not the local clock.
            bandedGridView_Itens.CellValueChanged += (s, e) =>
            {
                // The flag is cleared in finally, so an exception in a conversion cannot leave the
                // handler permanently disabled.
                if (bEditando) return;
                bEditando = true;
                try
                {

                // A connection is opened on every cell change just to read the server date, then
                // closed straight away.
                var caltarixCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var dtHoje = caltarixCon.Pegar_Data_Servidor().Date;
                caltarixCon.Fechar();

                // Example: if the server date is day D and the user sets D plus 5, the Dias_
                // column becomes 5. A past date gives a negative count. Only the date part is
                // used, so time-of-day does not shift the count.
                if (e.Column.FieldName == "Novo_buoi_deli_date")
                {
                    var diff = Convert.ToDateTime(e.Value).Date - dtHoje;
                    bandedGridView_Itens.SetFocusedRowCellValue("Dias_buoi_deli_date", diff.Days);
                }
                else if (e.Column.FieldName == "Novo_buoi_orig_deli_date")
                {
                    var diff = Convert.ToDateTime(e.Value).Date - dtHoje;
                    bandedGridView_Itens.SetFocusedRowCellValue("Dias_buoi_orig_deli_date", diff.Days);
                }
                else if (e.Column.FieldName == "Dias_buoi_deli_date")
                {
                    // The reverse direction: typing -2 into a Dias_ column sets the paired date to
                    // two days before the server date, at midnight.
                    bandedGridView_Itens.SetFocusedRowCellValue("Novo_buoi_deli_date",
                        dtHoje.AddDays(Convert.ToInt32(e.Value)));
                }
                else if (e.Column.FieldName == "Dias_buoi_orig_deli_date")
                {
                    bandedGridView_Itens.SetFocusedRowCellValue("Novo_buoi_orig_deli_date",
                        dtHoje.AddDays(Convert.ToInt32(e.Value)));
                }
                else if (e.Column.FieldName == "Novo_buoi_data_entrega_forn")
                {
                    var diff = Convert.ToDateTime(e.Value).Date - dtHoje;
                    bandedGridView_Itens.SetFocusedRowCellValue("Dias_buoi_data_entrega_forn", diff.Days);
                }
                else if (e.Column.FieldName == "Novo_buoi_data_entrega_orig_forn")
                {
                    var diff = Convert.ToDateTime(e.Value).Date - dtHoje;
                    bandedGridView_Itens.SetFocusedRowCellValue("Dias_buoi_data_entrega_orig_forn", diff.Days);
                }
                else if (e.Column.FieldName == "Dias_buoi_data_entrega_forn")
                {
                    bandedGridView_Itens.SetFocusedRowCellValue("Novo_buoi_data_entrega_forn",
                        dtHoje.AddDays(Convert.ToInt32(e.Value)));
                }
                else if (e.Column.FieldName == "Dias_buoi_data_entrega_orig_forn")
                {
                    bandedGridView_Itens.SetFocusedRowCellValue("Novo_buoi_data_entrega_orig_forn",
                        dtHoje.AddDays(Convert.ToInt32(e.Value)));
                }
                }
                finally
                {
                    bEditando = false;
                }
            };
        }

        /// <summary>
        /// Configures the screen once. Salvar is wired in as the form's save action, the grid is
        /// styled and made read-only, and then only the eight date and day-count fields are
        /// reopened for editing.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Editavel is False here so the whole grid starts locked; the call to
            // CALTARIX_Definir_Campos_Editaveis below is what unlocks the chosen columns.
            var oGridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            oGridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            oGridView_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            oGridView_Atributos.Quebrar_Linha_Row = false;
            oGridView_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            oGridView_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            oGridView_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            oGridView_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            oGridView_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            oGridView_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            oGridView_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            oGridView_Atributos.Exibir_Checkbox_Selecao = false;
            oGridView_Atributos.Exibir_Foco_Na_Selecao = true;
            oGridView_Atributos.Exibir_Painel_Busca = true;
            oGridView_Atributos.Permitir_Filtrar_Coluna = false;

            ExtGridView.CALTARIX_Ajustar_UI(bandedGridView_Itens, oGridView_Atributos);
            // This list has to match the fields the cell-changed handler reacts to. A column
            // missing here could never be edited, so its pair would never be recalculated.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(bandedGridView_Itens, new[]
            {
                "Novo_buoi_deli_date", "Novo_buoi_orig_deli_date",
                "Dias_buoi_deli_date", "Dias_buoi_orig_deli_date",
                "Novo_buoi_data_entrega_forn", "Novo_buoi_data_entrega_orig_forn",
                "Dias_buoi_data_entrega_forn", "Dias_buoi_data_entrega_orig_forn"
            });

            simpleButton_Editar_Planilha.Click += (s, e) => Editar_Planilha();
        }

        /// <summary>
        /// Opens the items in a spreadsheet-style editor and copies any changed dates back into the
        /// grid's DataTable. It never saves to the database; that still happens only through
        /// Salvar.
        /// </summary>
        private void Editar_Planilha()
        {
            try
            {
                // Returns quietly if Carregar has not bound a DataTable yet, or if it failed to.
                if (!(gridControl_Itens.DataSource is DataTable dt)) return;

                // Commits any cell still being edited and the focused row first. Without this, the
                // spreadsheet would start from the values held before the last edit.
                bandedGridView_Itens.CloseEditor();
                bandedGridView_Itens.UpdateCurrentRow();

                // The four text columns are passed as not editable and carry the lock message. The
                // four date columns are editable and required, and they use the keys in
                // cntCampos_Data_Planilha.
                var colunas = new List<Edicao_Planilha_Coluna>
                {
                    new Edicao_Planilha_Coluna("buoi_sequ", "Item", eEdicao_Planilha_Tipo.Texto, false) { Motivo_Travada = cntTravada_Planilha, Largura_Caracteres = 6 },
                    new Edicao_Planilha_Coluna("prod_bar__code", "Código", eEdicao_Planilha_Tipo.Texto, false) { Motivo_Travada = cntTravada_Planilha },
                    new Edicao_Planilha_Coluna("prod_desc", "Descrição", eEdicao_Planilha_Tipo.Texto, false) { Motivo_Travada = cntTravada_Planilha, Largura_Caracteres = 40 },
                    new Edicao_Planilha_Coluna("prod_unit", "UN", eEdicao_Planilha_Tipo.Texto, false) { Motivo_Travada = cntTravada_Planilha, Largura_Caracteres = 6 },
                    new Edicao_Planilha_Coluna(cntCampos_Data_Planilha[0], "Entrega Original", eEdicao_Planilha_Tipo.Data, true) { Obrigatorio = true },
                    new Edicao_Planilha_Coluna(cntCampos_Data_Planilha[1], "Entrega Atual", eEdicao_Planilha_Tipo.Data, true) { Obrigatorio = true },
                    new Edicao_Planilha_Coluna(cntCampos_Data_Planilha[2], "Entrega Fornecedor Original", eEdicao_Planilha_Tipo.Data, true) { Obrigatorio = true },
                    new Edicao_Planilha_Coluna(cntCampos_Data_Planilha[3], "Entrega Fornecedor Atual", eEdicao_Planilha_Tipo.Data, true) { Obrigatorio = true },
                };

                // One spreadsheet line per visible data row, built in the grid's current order.
                // Rows that are not DataRowView are skipped.
                var linhas = new List<Edicao_Planilha_Linha>();

                for (int i = 0; i < bandedGridView_Itens.DataRowCount; i++)
                {
                    var rv = bandedGridView_Itens.GetRow(i) as System.Data.DataRowView;
                    if (rv == null) continue;
                    var dr = rv.Row;

                    // Each line is keyed by buoi_id, labelled like "Item 3 | <code>", and keeps
                    // its DataRow as Origem. That lets the differences loop below write back to
                    // the same row.
                    var linha = new Edicao_Planilha_Linha(
                        Convert.ToString(dr["buoi_id"]),
                        "Item " + Convert.ToString(dr["buoi_sequ"]).Trim() + " | " + Convert.ToString(dr["prod_bar__code"]).Trim(),
                        dr);

                    foreach (var oColuna in colunas)
                    {
                        var oValor = dr[oColuna.Campo];
                        // Text values are converted to string and trimmed; date values are passed
                        // through unchanged.
                        linha.Valores[oColuna.Campo] = oColuna.Tipo == eEdicao_Planilha_Tipo.Texto ? Convert.ToString(oValor).Trim() : oValor;
                    }

                    linhas.Add(linha);
                }

                List<Edicao_Planilha_Diferenca> oDiferencas;

                // The differences are copied into a list inside the using block, so they can still
                // be used after the editor is disposed.
                using (var oPlanilha = new CALTARIXEdicaoPlanilha())
                {
                    // A load error ends the operation. An informational exception is shown as a
                    // warning, and any other error goes to the general error handler.
                    var oErro = oPlanilha.CALTARIX_Carregar(colunas, linhas);
                    if (oErro != null)
                    {
                        if (oErro is MensagemInformativa_Exception) Util.Mensagem.Exibir_Aviso(oErro.Message);
                        else Util.Erros.Processar_Erro(oErro);
                        return;
                    }

                    // A false result, the user cancelling the window, leaves the grid untouched.
                    if (!oPlanilha.CALTARIX_Exibir_Janela("Prazos de Entrega em Planilha", "Cole os prazos como no Excel: copie e cole, arraste para preencher, apague e desfaça. As células de fundo mais escuro estão travadas. Os erros ficam marcados na célula e na lista abaixo da planilha. O Ok leva as datas para a tela, e o Processar continua pedindo o motivo e as autorizações.")) return;

                    oDiferencas = oPlanilha.CALTARIX_Resultado.Diferencas.ToList();
                }

                // The server date is read once here and used for every changed row, so all
                // recomputed day counts share the same reference day.
                DateTime dtHoje;
                ConexaoSqlClient oCon = null;

                try
                {
                    oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    dtHoje = oCon.Pegar_Data_Servidor().Date;
                }
                finally
                {
                    if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open) oCon.Fechar();
                }

                // Only differences tied to a DataRow, with a non-null new value, on one of the
                // four date fields are applied. Changes to locked text columns, or cleared cells,
                // are ignored.
                foreach (var oDif in oDiferencas)
                {
                    var dr = oDif.Linha.Origem as DataRow;
                    // The new value is cast straight to DateTime, so this relies on the editor
                    // returning DateTime for date columns.
                    if (dr == null || oDif.Valor_Novo == null || !cntCampos_Data_Planilha.Contains(oDif.Campo)) continue;

                    var dtNova = (DateTime)oDif.Valor_Novo;
                    dr[oDif.Campo] = dtNova;
                    // Derives the companion name by stripping "Novo_": "Novo_buoi_deli_date"
                    // becomes "Dias_buoi_deli_date". It stores the day difference from the server
                    // date, the same formula the grid handler uses.
                    dr["Dias_" + oDif.Campo.Substring("Novo_".Length)] = (dtNova.Date - dtHoje).Days;
                }

                // The DataRows were changed directly, so the view is refreshed to show the new
                // dates and counts.
                bandedGridView_Itens.RefreshData();
            }
            catch (Exception oEx)
            {
                // Clears the busy state before reporting any error raised during the whole
                // operation.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(oEx);
            }
        }

        /// <summary>
        /// Loads the header of the given order and binds its items to the grid. Only ID and Pkey
        /// are taken from the argument, and the rest comes from the database through a fresh order
        /// object.
        /// </summary>
        public void Carregar(clsPedido_Compra pedido)
        {
            // A new instance is built for the current session, so the caller's object is not
            // changed by Carregar or by the later save.
            myPedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual)
            {
                ID = pedido.ID,
                Pkey = pedido.Pkey
            };

            ConexaoSqlClient caltarixCon = null;
            try
            {
                caltarixCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myPedido.Conexao = caltarixCon;
                myPedido.Carregar();

                // The stored procedure is filtered by the order ID. Its first result table must
                // contain every field named in the grid and in Salvar, including the Novo_ and
                // Dias_ columns.
                var sp = new CALTARIX.Stored_Procedure("sp_frmPedido_Compra_Alterar_Prazo_Entrega_Carregar");
                sp.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, myPedido.ID);

                caltarixCon.Carregar_Stored_Procedure(sp);
                // This DataTable is what the grid edits, what the spreadsheet writes to, and what
                // Salvar reads. Replacing it drops any unsaved edits.
                gridControl_Itens.DataSource = sp.Retorno_DataSet.Tables[0];
            }
            catch (System.Exception erro)
            {
                // Load errors are shown on the main panel instead of being rethrown, so the form
                // can still open with an empty or stale grid.
                var oErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                oErro.CALTARIX_Processar_Erro(erro, panelControl_Main);
            }
            finally
            {
                // Runs on success and on failure, and closes only a connection that is still open.
                if (caltarixCon != null && caltarixCon.Estado_Conexao == System.Data.ConnectionState.Open) caltarixCon.Fechar();
            }
        }

        /// <summary>
        /// Saves the edited dates. A reason is required, permission is checked per kind of change,
        /// and confirmation is asked before anything is written. Every per-item change then goes
        /// through one shared transaction.
        /// </summary>
        private void Salvar()
        {
            // The reason is appended to every log entry below, so a blank reason stops the save
            // before any permission prompt.
            if (memoEdit_Motivo.Text.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("É necessário informar o motivo da alteração para fins de registro de log.");
                return;
            }

            // One flag per kind of date. Each flag becomes true once that kind has a change and
            // its permission was granted, so each permission is checked at most once per save.
            bool bValidaAlterarDataOriginal = false;
            bool bValidaAlterarDataAtual = false;
            bool bValidaAlterarDataForncOriginal = false;
            bool bValidaAlterarDataForncAtual = false;

            var dtItens = gridControl_Itens.DataSource as DataTable;
            // First pass, read only: finds which kinds of date changed and asks for the matching
            // permission. The comparison is exact DateTime inequality, so a differing time-of-day
            // also counts as a change.
            foreach (DataRow fr in dtItens.Rows)
            {
                var dtMyOrig = Convert.ToDateTime(fr["buoi_orig_deli_date"]);
                var dtNewOrig = Convert.ToDateTime(fr["Novo_buoi_orig_deli_date"]);
                var dtMyDeli = Convert.ToDateTime(fr["buoi_deli_date"]);
                var dtNewDeli = Convert.ToDateTime(fr["Novo_buoi_deli_date"]);
                var dtMyOrigForn = Convert.ToDateTime(fr["buoi_data_entrega_orig_forn"]);
                var dtNewOrigForn = Convert.ToDateTime(fr["Novo_buoi_data_entrega_orig_forn"]);
                var dtMyDeliForn = Convert.ToDateTime(fr["buoi_data_entrega_forn"]);
                var dtNewDeliForn = Convert.ToDateTime(fr["Novo_buoi_data_entrega_forn"]);

                // A denied permission returns at once, before the confirmation or any write, so
                // nothing is saved.
                if (dtMyOrig != dtNewOrig && !bValidaAlterarDataOriginal)
                {
                    var oRestrict = new clsRestricoes();
                    oRestrict.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_PC_ALTERAR_ENTREGA_ORIGINAL");
                    if (!oRestrict.Validar(myPedido.Numero, myPedido.ID.ToString(), GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "Alteração do prazo de entrega original de um ou mais itens no pedido de compras")) return;
                    bValidaAlterarDataOriginal = true;
                }

                if (dtMyDeli != dtNewDeli && !bValidaAlterarDataAtual)
                {
                    var oRestrict = new clsRestricoes();
                    oRestrict.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_PC_ALTERAR_ENTREGA_ATUAL");
                    if (!oRestrict.Validar(myPedido.Numero, myPedido.ID.ToString(), GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "Alteração do prazo de entrega atual de um ou mais itens no pedido de compras")) return;
                    bValidaAlterarDataAtual = true;
                }

                if (dtMyOrigForn != dtNewOrigForn && !bValidaAlterarDataForncOriginal)
                {
                    var oRestrict = new clsRestricoes();
                    oRestrict.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_PC_ALTERAR_ENTREGA_FORN_ORIGINAL");
                    if (!oRestrict.Validar(myPedido.Numero, myPedido.ID.ToString(), GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "Alteração do prazo de entrega (DO FORNECEDOR) original de um ou mais itens no pedido de compras")) return;
                    bValidaAlterarDataForncOriginal = true;
                }

                if (dtMyDeliForn != dtNewDeliForn && !bValidaAlterarDataForncAtual)
                {
                    var oRestrict = new clsRestricoes();
                    oRestrict.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_PC_ALTERAR_ENTREGA_FORN_ATUAL");
                    if (!oRestrict.Validar(myPedido.Numero, myPedido.ID.ToString(), GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "Alteração do prazo de entrega (DO FORNECEDOR) atual de um ou mais itens no pedido de compras")) return;
                    bValidaAlterarDataForncAtual = true;
                }

                // Stops the scan early once all four permissions are granted, because later rows
                // cannot need another check.
                if (bValidaAlterarDataOriginal && bValidaAlterarDataAtual &&
                    bValidaAlterarDataForncOriginal && bValidaAlterarDataForncAtual)
                    break;
            }

            // All flags false means no row differs in any of the four dates.
            if (!bValidaAlterarDataOriginal && !bValidaAlterarDataAtual &&
                !bValidaAlterarDataForncOriginal && !bValidaAlterarDataForncAtual)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum prazo foi alterado.");
                return;
            }

            // Answering No at the confirmation leaves the grid edits in place, so the user can
            // still change them.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Lancamento() ==
                System.Windows.Forms.DialogResult.No) return;

            // Second pass: writes every change. The four blocks below are identical except for the
            // field pair, label and business method, and each is guarded by the same inequality
            // used in the first pass.
            ConexaoSqlClient caltarixCon = null;
            try
            {
                caltarixCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Begins the transaction before the busy state starts. Every Alterar_ call
                // receives this same connection, so they commit or roll back together.
                caltarixCon.Transacao_Begin();

                Util.Trabalho.Iniciar(true);

                System.Exception oErro = null;
                // Any break inside this loop ends the whole loop, not just the current row, so the
                // first failing call stops all remaining writes.
                foreach (DataRow itemRow in dtItens.Rows)
                {
                    var dtMyOrig = Convert.ToDateTime(itemRow["buoi_orig_deli_date"]);
                    var dtNewOrig = Convert.ToDateTime(itemRow["Novo_buoi_orig_deli_date"]);
                    var dtMyDeli = Convert.ToDateTime(itemRow["buoi_deli_date"]);
                    var dtNewDeli = Convert.ToDateTime(itemRow["Novo_buoi_deli_date"]);
                    var dtMyOrigForn = Convert.ToDateTime(itemRow["buoi_data_entrega_orig_forn"]);
                    var dtNewOrigForn = Convert.ToDateTime(itemRow["Novo_buoi_data_entrega_orig_forn"]);
                    var dtMyDeliForn = Convert.ToDateTime(itemRow["buoi_data_entrega_forn"]);
                    var dtNewDeliForn = Convert.ToDateTime(itemRow["Novo_buoi_data_entrega_forn"]);

                    // Log text example: "Entrega Original De: <old> | Para: <new> | Motivo:
                    // <reason> | Item: 3 | <code> | <desc> | ID: 57", with dates written as
                    // yyyy-MM-dd.
                    if (dtMyOrig != dtNewOrig)
                    {
                        var sbInfo = new System.Text.StringBuilder();
                        sbInfo.Append($"Entrega Original De: {dtMyOrig:yyyy-MM-dd}");
                        sbInfo.Append($" | Para: {dtNewOrig:yyyy-MM-dd}");
                        sbInfo.Append($" | Motivo: {memoEdit_Motivo.Text}");
                        sbInfo.Append($" | Item: {itemRow["buoi_sequ"]}");
                        sbInfo.Append($" | {itemRow["prod_bar__code"]}");
                        sbInfo.Append($" | {itemRow["prod_desc"]}");
                        sbInfo.Append($" | ID: {itemRow["buoi_id"]}");

                        // The event ties the log entry to the order number and ID, and it records
                        // this method as Fonte.
                        var oEvento = new clsCALTARIX_Evento_Params_Full()
                        {
                            Documento = myPedido.Numero,
                            Info_Chave = myPedido.ID.ToString(),
                            Info_Observacoes = sbInfo.ToString(),
                            Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"
                        };

                        // The item object carries only its ID, taken from buoi_id. No session is
                        // passed in.
                        var oItem = new clsPedido_Compra_Item((clsSessao)null)
                        {
                            ID = Convert.ToInt32(itemRow["buoi_id"])
                        };

                        // The call returns an exception instead of throwing it. A non-null result
                        // means this change failed and the transaction must not be committed.
                        oErro = Pedido_Compra_Itens.Alterar_Entrega_Original(
                            oEvento, oItem, dtNewOrig, caltarixCon);
                        if (oErro != null) break;
                    }

                    if (dtMyDeli != dtNewDeli)
                    {
                        var sbInfo = new System.Text.StringBuilder();
                        sbInfo.Append($"Entrega Atual De: {dtMyDeli:yyyy-MM-dd}");
                        sbInfo.Append($" | Para: {dtNewDeli:yyyy-MM-dd}");
                        sbInfo.Append($" | Motivo: {memoEdit_Motivo.Text}");
                        sbInfo.Append($" | Item: {itemRow["buoi_sequ"]}");
                        sbInfo.Append($" | {itemRow["prod_bar__code"]}");
                        sbInfo.Append($" | {itemRow["prod_desc"]}");
                        sbInfo.Append($" | ID: {itemRow["buoi_id"]}");

                        var oEvento = new clsCALTARIX_Evento_Params_Full()
                        {
                            Documento = myPedido.Numero,
                            Info_Chave = myPedido.ID.ToString(),
                            Info_Observacoes = sbInfo.ToString(),
                            Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"
                        };

                        var oItem = new clsPedido_Compra_Item((clsSessao)null)
                        {
                            ID = Convert.ToInt32(itemRow["buoi_id"])
                        };

                        oErro = Pedido_Compra_Itens.Alterar_Entrega_Atual(
                            oEvento, oItem, dtNewDeli, caltarixCon);
                        if (oErro != null) break;

                        // Only for one specific customization ID, a change to the current delivery
                        // date also produces an extra log entry from that customization's utility.
                        if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                        {
                            BriveVan._Especifico.FENVETOR.UtilFenvetor.Gerar_Log_Alteracao_Prazo_PC(
                                myPedido.Pkey, itemRow["prod_bar__code"].ToString(), dtMyDeli, dtNewDeli);
                        }
                    }

                    if (dtMyOrigForn != dtNewOrigForn)
                    {
                        var sbInfo = new System.Text.StringBuilder();
                        sbInfo.Append($"Entrega Fornecedor Original De: {dtMyOrigForn:yyyy-MM-dd}");
                        sbInfo.Append($" | Para: {dtNewOrigForn:yyyy-MM-dd}");
                        sbInfo.Append($" | Motivo: {memoEdit_Motivo.Text}");
                        sbInfo.Append($" | Item: {itemRow["buoi_sequ"]}");
                        sbInfo.Append($" | {itemRow["prod_bar__code"]}");
                        sbInfo.Append($" | {itemRow["prod_desc"]}");
                        sbInfo.Append($" | ID: {itemRow["buoi_id"]}");

                        var oEvento = new clsCALTARIX_Evento_Params_Full()
                        {
                            Documento = myPedido.Numero,
                            Info_Chave = myPedido.ID.ToString(),
                            Info_Observacoes = sbInfo.ToString(),
                            Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"
                        };

                        var oItem = new clsPedido_Compra_Item((clsSessao)null)
                        {
                            ID = Convert.ToInt32(itemRow["buoi_id"])
                        };

                        oErro = Pedido_Compra_Itens.Alterar_Entrega_Fornecedor_Original(
                            oEvento, oItem, dtNewOrigForn, caltarixCon);
                        if (oErro != null) break;
                    }

                    if (dtMyDeliForn != dtNewDeliForn)
                    {
                        var sbInfo = new System.Text.StringBuilder();
                        sbInfo.Append($"Entrega Fornecedor Atual De: {dtMyDeliForn:yyyy-MM-dd}");
                        sbInfo.Append($" | Para: {dtNewDeliForn:yyyy-MM-dd}");
                        sbInfo.Append($" | Motivo: {memoEdit_Motivo.Text}");
                        sbInfo.Append($" | Item: {itemRow["buoi_sequ"]}");
                        sbInfo.Append($" | {itemRow["prod_bar__code"]}");
                        sbInfo.Append($" | {itemRow["prod_desc"]}");
                        sbInfo.Append($" | ID: {itemRow["buoi_id"]}");

                        var oEvento = new clsCALTARIX_Evento_Params_Full()
                        {
                            Documento = myPedido.Numero,
                            Info_Chave = myPedido.ID.ToString(),
                            Info_Observacoes = sbInfo.ToString(),
                            Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"
                        };

                        var oItem = new clsPedido_Compra_Item((clsSessao)null)
                        {
                            ID = Convert.ToInt32(itemRow["buoi_id"])
                        };

                        oErro = Pedido_Compra_Itens.Alterar_Entrega_Fornecedor_Atual(
                            oEvento, oItem, dtNewDeliForn, caltarixCon);
                        if (oErro != null) break;
                    }
                }

                // Commits only if every call in the loop returned null; otherwise everything done
                // in this save is rolled back.
                if (oErro == null)
                    caltarixCon.Transacao_Commit(false);
                else
                    caltarixCon.Transacao_Rollback();

                caltarixCon.Fechar();
                Util.Trabalho.Descansar();

                // Closes the form with OK only after a successful commit. After a rollback the
                // form stays open with the edits intact and shows the returned error.
                if (oErro == null)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    Util.Erros.Processar_Erro(oErro);
                }
            }
            catch (System.Exception erro)
            {
                // Handles exceptions thrown rather than returned. If the connection is still open
                // it is closed with a rollback, so a half-applied save is undone.
                if (caltarixCon != null && caltarixCon.Estado_Conexao == System.Data.ConnectionState.Open)
                    caltarixCon.Fechar_e_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
            }
        }
    }
}
