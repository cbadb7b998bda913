/*
 * A tab control that links one item of an own-issued note to third-party notes holding the same
 * product, either one note at a time with a chosen quantity or automatically by FIFO. Carregar
 * stores the note and a trimmed item key, then Atualizar_Vinculos loads the existing links and the
 * item summary through a stored procedure and recomputes myFalta. Localizar searches third-party
 * notes by series and number into the found grid, and Sugerir_Quantidade turns the focused found
 * note and myFalta into a proposed quantity. Adicionar, Remover and Referenciar_FIFO each pass a
 * permission check that is cached per action, call the business layer, and then refresh from the
 * database. myFalta and myItem_Pkey are the state the actions share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    //Tela (aba) que referencia o item selecionado a notas fiscais de terceiros
    public class uscNota_Fiscal_Propria_Itens_Referenciado : DevExpress.XtraEditors.XtraUserControl
    {
        #region ===================== : "Atributos Privados" : Tipos/Instancias : =====================

        /// <summary>
        /// Note handed to Carregar and passed as it is to each business call in Adicionar, Remover
        /// and Referenciar_FIFO.
        /// </summary>
        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal = null;
        /// <summary>
        /// Unreferenced quantity of the item. Atualizar_Vinculos recomputes it from zero on every
        /// refresh. Sugerir_Quantidade and Referenciar_FIFO read it.
        /// </summary>
        private decimal myFalta = 0;
        /// <summary>
        /// These two fields form the cache used by Conferir_Diretiva. The flag becomes true only
        /// after a granted check, and the name records which action that check was for.
        /// </summary>
        private bool myDiretiva_Conferida = false;
        private string myDiretiva_Metodo = string.Empty;
        private string myItem_Pkey = string.Empty;

        #endregion

        #region ===================== : "Construtores & Destrutores" : =====================

        public uscNota_Fiscal_Propria_Itens_Referenciado()
        {
            // The designer setup has to come first, because Inicializar_Componentes configures and
            // subscribes to the grids, editors and buttons it creates.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Both grids get the same read-only presentation: no editing, no auto-filter row, no
            // row indicator and no group panel.
            GridView[] tGrids = new GridView[] { gridView_Encontrados, gridView_Vinculos };
            foreach (GridView tGrid in tGrids)
                tGrid.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                });

            // The mask forces two decimals and allows up to four, the same precision the situation
            // text uses.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00##");

            // The lengths cap what can be typed as series and number for the search.
            textEdit_Serie.Properties.MaxLength = 6;
            textEdit_Numero.Properties.MaxLength = 10;

            // The button and the Enter key in the number field lead to the same search.
            simpleButton_Localizar.Click += (s, e) => Localizar();
            textEdit_Numero.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Marking the key handled and suppressing the key press stops the Enter from
                    // also reaching the editor or the form.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    Localizar();
                }
            };
            // Each move between found notes recomputes the suggested quantity from that note's
            // pending value.
            gridView_Encontrados.FocusedRowChanged += (s, e) => Sugerir_Quantidade();

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Remover.Click += (s, e) => Remover();
            simpleButton_FIFO.Click += (s, e) => Referenciar_FIFO();
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose. The base call then
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region ===================== : "Métodos Privados" : =====================

        #region >>>>>>>>>>>>>>>>>>>>  "Carregamento e estado da tela"  <<<<<<<<<<<<<<<<<<<<

        /// <summary>
        /// This must run before any action, since all procedures use the item key and the note
        /// given here.
        /// </summary>
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal, string sItem_Pkey)
        {
            // Only the reference is stored here; later actions hand it to the business layer.
            myNota_Fiscal = objNota_Fiscal;
            // A null key becomes empty, and whitespace is trimmed before it goes into the Char
            // parameter.
            myItem_Pkey = (sItem_Pkey ?? string.Empty).Trim();

            Atualizar_Vinculos();
        }

        /// <summary>
        /// A single procedure call refreshes the link grid, myFalta and the header, then the
        /// suggestion. When the summary table has no rows, myFalta becomes 0 but the product and
        /// situation texts keep their previous values.
        /// </summary>
        private void Atualizar_Vinculos()
        {
            DataSet Dados;
            // The connection is built outside the try, so if its constructor throws there is
            // nothing to close.
            CALTARIX.ConexaoSqlClient tConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure tSP = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Itens_Referenciado_Atualizar_Grid");
                tSP.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, myItem_Pkey, false);
                tConexao.Carregar_Stored_Procedure(tSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Dados is read only after a successful call. On an exception the finally block
                // runs and nothing below executes.
                Dados = tSP.Retorno_DataSet;
            }
            finally
            {
                // The connection is closed only if it opened. An exception from the procedure
                // still propagates to the caller.
                if (tConexao.Estado_Conexao == ConnectionState.Open)
                    tConexao.Fechar();
            }

            // The procedure returns two tables. The first holds the links. The second holds the
            // item summary, and only its first row is read.
            gridControl_Vinculos.DataSource = Dados.Tables[0];

            //Situação da referência do item
            myFalta = 0;
            if (Dados.Tables[1].Rows.Count > 0)
            {
                DataRow tRow = Dados.Tables[1].Rows[0];
                decimal tQuantidade = Convert.ToDecimal(tRow["Quantidade"]);
                decimal tReferenciada = Convert.ToDecimal(tRow["Referenciada"]);

                // Quantity still missing on the item, e.g. 10 - 6.5 = 3.5. It can go negative when
                // more is referenced than the item holds, and every reader treats zero or less as
                // nothing missing.
                myFalta = tQuantidade - tReferenciada;

                textEdit_Produto.Text = tRow["Produto"].ToString();
                // For 6.5 referenced out of 10 this shows "6.50 de 10.00", using the current
                // culture's separators.
                textEdit_Situacao.Text = string.Format("{0:#,##0.00##} de {1:#,##0.00##}", tReferenciada, tQuantidade);
            }

            // Runs last so the suggestion uses the myFalta just computed, against whichever found
            // note is focused.
            Sugerir_Quantidade();
        }

        /// <summary>
        /// Only the number is required. A blank series is still sent, as an empty string.
        /// </summary>
        private void Localizar()
        {
            if (textEdit_Numero.Text.Trim() == string.Empty)
            {
                Mensagem.Exibir_Aviso("Informe o número da nota fiscal de terceiros.");
                return;
            }

            // The busy indicator is released on both exits: in the catch, or after the finally on
            // success.
            Trabalho.Iniciar(true);

            DataTable tNotas = null;
            CALTARIX.ConexaoSqlClient tConexao = null;
            try
            {
                tConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                CALTARIX.Stored_Procedure tSP = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Itens_Referenciado_Buscar");
                tSP.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, myItem_Pkey, false);
                // Series and number go to the procedure trimmed, as varchar.
                tSP.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, textEdit_Serie.Text.Trim(), false);
                tSP.Adicionar_Parametro("@numero", SqlDbType.VarChar, textEdit_Numero.Text.Trim(), false);
                tConexao.Carregar_Stored_Procedure(tSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                tNotas = tSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // The busy indicator is released before the error dialog. The found grid keeps its
                // previous data.
                Trabalho.Descansar();
                Erros.Processar_Erro(ex, null);
                return;
            }
            finally
            {
                if (tConexao != null && tConexao.Estado_Conexao == ConnectionState.Open)
                    tConexao.Fechar();
            }

            Trabalho.Descansar();

            // Binding even an empty table clears the rows of an earlier search.
            gridControl_Encontrados.DataSource = tNotas;

            // The warning appears after binding, so the grid is already empty while the user reads
            // it.
            if (tNotas.Rows.Count == 0)
                Mensagem.Exibir_Aviso("Não foi encontrada nota de terceiros com esse número e com o mesmo produto do item. Confira se os dados foram digitados corretamente.");

            // Called explicitly so the suggestion follows the new rows whether or not binding
            // raised a focus change.
            Sugerir_Quantidade();
        }

        #endregion

        #region >>>>>>>>>>>>>>>>>>>>  "Referenciamento"  <<<<<<<<<<<<<<<<<<<<

        /// <summary>
        /// Sugere a quantidade a referenciar com base no que falta no item e na nota de terceiros focalizada
        /// </summary>
        private void Sugerir_Quantidade()
        {
            // Reads the note from the data row, so hidden columns such as the key are still
            // available.
            DataRow tNota = gridView_Encontrados.GetFocusedDataRow();
            // With no focused row, for example after a search with no results, the quantity is
            // zeroed.
            if (tNota == null)
            {
                textEdit_Quantidade.EditValue = 0m;
                return;
            }

            decimal tPendente = Convert.ToDecimal(tNota["GridCol_Pendente"]);
            // The suggestion is capped by both sides: pending 8 and missing 3.5 give 3.5. A
            // negative result becomes 0.
            decimal tSugerida = Math.Min(tPendente, myFalta);
            // The int 0 converts to decimal in the conditional, so the editor always gets a
            // decimal. Pending 2 with missing -1 gives min -1, which becomes 0.
            textEdit_Quantidade.EditValue = tSugerida > 0 ? tSugerida : 0;
        }

        /// <summary>
        /// Returns whether the named action may proceed. It also updates the cache fields shared by
        /// all three actions.
        /// </summary>
        private bool Conferir_Diretiva(string sMetodo)
        {
            if (myDiretiva_Conferida && myDiretiva_Metodo == sMetodo)
                return true;

            // Only a granted check is cached, and only for the method last checked, so repeating
            // that same action skips it while another action is checked again. A refusal leaves the
            // flag false and asks again on the next action. The method name is appended to the
            // full type name to form the key that is checked.
            myDiretiva_Conferida = UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + "." + sMetodo + "()");
            myDiretiva_Metodo = sMetodo;
            return myDiretiva_Conferida;
        }

        /// <summary>
        /// Links the focused found note to the item using the typed quantity, which may differ from
        /// the suggestion.
        /// </summary>
        private void Adicionar()
        {
            DataRow tNota = gridView_Encontrados.GetFocusedDataRow();
            if (tNota == null)
            {
                Mensagem.Exibir_Aviso("Localize a nota de terceiros e escolha o item de origem primeiro.");
                return;
            }

            // The permission check comes after the selection test, so an empty selection never
            // triggers it.
            if (!Conferir_Diretiva("Adicionar"))
                return;

            Trabalho.Iniciar(true);

            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(
                Nota_Fiscal_Propria_Item_Referenciado.Adicionar(
                    myNota_Fiscal,
                    myItem_Pkey,
                    tNota["GridCol_Pkey"].ToString(),
                    UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Quantidade))))
                return;

            // The links are refreshed first so myFalta is current when Localizar re-runs
            // Sugerir_Quantidade. Localizar then reloads the pending quantities of the found
            // notes.
            Atualizar_Vinculos();
            // Localizar depends on the series and number still in the editors. It re-runs the same
            // search, shows its own busy indicator, and warns again if the note no longer matches.
            Localizar();
        }

        /// <summary>
        /// With no focused link the method returns silently. The user sees no message.
        /// </summary>
        private void Remover()
        {
            DataRow tVinculo = gridView_Vinculos.GetFocusedDataRow();
            if (tVinculo == null)
                return;

            // Confirmation comes before the check, so answering No never triggers it.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a remoção da referência?") == DialogResult.No)
                return;

            if (!Conferir_Diretiva("Remover"))
                return;

            Trabalho.Iniciar(true);

            // The unboxing cast requires the links table to carry GridCol_Pkey as a Guid. A string
            // or DBNull there throws.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(
                Nota_Fiscal_Propria_Item_Referenciado.Remover(myNota_Fiscal, myItem_Pkey, (Guid)tVinculo["GridCol_Pkey"])))
                return;

            Atualizar_Vinculos();
        }

        /// <summary>
        /// Asks the business layer to cover the whole missing quantity from third-party notes with
        /// pending quantity, oldest first, after user confirmation and the permission check.
        /// </summary>
        private void Referenciar_FIFO()
        {
            // This relies on myFalta from the last refresh, not on a fresh read.
            if (myFalta <= 0)
            {
                Mensagem.Exibir_Informacao("O item já está todo referenciado.");
                return;
            }

            // With myFalta 3.5 the question reads "Referenciar os 3.50 que faltam ...".
            if (Mensagem.Exibir_Pergunta_Sim_Nao($"Referenciar os {myFalta:#,##0.00##} que faltam no item pelas notas de terceiros do mesmo produto com " +
                "quantidade pendente, das mais antigas para as mais novas?") == DialogResult.No)
                return;

            if (!Conferir_Diretiva("Referenciar_FIFO"))
                return;

            Trabalho.Iniciar(true);

            // tQuantidade counts the notes used, while tAtribuida and tFalta are quantities. Zero
            // notes means nothing was linked, whatever tFalta holds.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(
                Nota_Fiscal_Propria_Item_Referenciado.FIFO(myNota_Fiscal, myItem_Pkey, out int tQuantidade, out decimal tAtribuida, out decimal tFalta)))
                return;

            // The refresh happens before the summary message, so the grid and header already show
            // the result while the message is open.
            Atualizar_Vinculos();

            // Two notes giving 5 with 1.5 still short produce "5.00 referenciado(s) em 2 nota(s)
            // de terceiros." plus the line "Ainda faltam 1.50 ...".
            string sMensagem = tQuantidade == 0 ? "Nenhuma nota de terceiros do mesmo produto tem quantidade pendente. Nada foi referenciado."
                : $"{tAtribuida:#,##0.00##} referenciado(s) em {tQuantidade} nota(s) de terceiros.";
            // Extra text appears only when some notes were used but the item is still short.
            if (tQuantidade > 0 && tFalta > 0)
                sMensagem += Environment.NewLine + Environment.NewLine + $"Ainda faltam {tFalta:#,##0.00##} sem referência: não há mais notas com quantidade pendente.";

            Mensagem.Exibir_Informacao(sMensagem);
        }

        #endregion

        #endregion

        #region ===================== : "Componentes" : =====================

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Produto;
        private DevExpress.XtraEditors.TextEdit textEdit_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Serie;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Localizar;
        private DevExpress.XtraGrid.GridControl gridControl_Encontrados;
        /// <summary>
        /// Each row's columns come from the search procedure: GridCol_Pendente feeds the suggestion
        /// and GridCol_Pkey feeds Adicionar.
        /// </summary>
        private GridView gridView_Encontrados;
        private GridColumn gridColumn_Enc_Serie;
        private GridColumn gridColumn_Enc_Documento;
        private GridColumn gridColumn_Enc_Emissao;
        private GridColumn gridColumn_Enc_Emitente;
        private GridColumn gridColumn_Enc_Quantidade;
        private GridColumn gridColumn_Enc_Pendente;
        private GridColumn gridColumn_Enc_Pkey;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FIFO;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraGrid.GridControl gridControl_Vinculos;
        /// <summary>
        /// Rows come from the first table of the refresh procedure. GridCol_Pkey here must unbox to
        /// a Guid for Remover.
        /// </summary>
        private GridView gridView_Vinculos;
        private GridColumn gridColumn_Vin_Origem;
        private GridColumn gridColumn_Vin_Documento;
        private GridColumn gridColumn_Vin_Emissao;
        private GridColumn gridColumn_Vin_Emitente;
        private GridColumn gridColumn_Vin_Quantidade;
        private GridColumn gridColumn_Vin_Pkey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Localizar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Localizar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Encontrados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FIFO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vinculos;

        /// <summary>
        /// Designer layout. A read-only header shows item and situation. A group holds the
        /// series/number search, the found grid, and the quantity with Adicionar. Below it, the
        /// FIFO and Remover buttons sit above the links grid, which sums quantity in its footer.
        /// The key columns are never made visible, yet the code reads them from the data rows.
        /// Column FieldNames must match the procedures' column names. BeginInit/EndInit and
        /// Suspend/Resume bracket the setup so the layout is applied once.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Produto = new DevExpress.XtraEditors.TextEdit();
            textEdit_Situacao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Serie = new DevExpress.XtraEditors.TextEdit();
            textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Localizar = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Encontrados = new DevExpress.XtraGrid.GridControl();
            gridView_Encontrados = new GridView();
            gridColumn_Enc_Serie = new GridColumn();
            gridColumn_Enc_Documento = new GridColumn();
            gridColumn_Enc_Emissao = new GridColumn();
            gridColumn_Enc_Emitente = new GridColumn();
            gridColumn_Enc_Quantidade = new GridColumn();
            gridColumn_Enc_Pendente = new GridColumn();
            gridColumn_Enc_Pkey = new GridColumn();
            textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_FIFO = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Vinculos = new DevExpress.XtraGrid.GridControl();
            gridView_Vinculos = new GridView();
            gridColumn_Vin_Origem = new GridColumn();
            gridColumn_Vin_Documento = new GridColumn();
            gridColumn_Vin_Emissao = new GridColumn();
            gridColumn_Vin_Emitente = new GridColumn();
            gridColumn_Vin_Quantidade = new GridColumn();
            gridColumn_Vin_Pkey = new GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Origem = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Localizar = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Localizar = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Encontrados = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Adicionar = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_FIFO = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Vinculos = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textEdit_Produto.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Situacao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Serie.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Encontrados).BeginInit();
            ((ISupportInitialize)gridView_Encontrados).BeginInit();
            ((ISupportInitialize)textEdit_Quantidade.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Vinculos).BeginInit();
            ((ISupportInitialize)gridView_Vinculos).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Produto).BeginInit();
            ((ISupportInitialize)layoutControlItem_Situacao).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Origem).BeginInit();
            ((ISupportInitialize)layoutControlItem_Serie).BeginInit();
            ((ISupportInitialize)layoutControlItem_Numero).BeginInit();
            ((ISupportInitialize)layoutControlItem_Localizar).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Localizar).BeginInit();
            ((ISupportInitialize)layoutControlItem_Encontrados).BeginInit();
            ((ISupportInitialize)layoutControlItem_Quantidade).BeginInit();
            ((ISupportInitialize)layoutControlItem_Adicionar).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Adicionar).BeginInit();
            ((ISupportInitialize)layoutControlItem_FIFO).BeginInit();
            ((ISupportInitialize)layoutControlItem_Remover).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Botoes).BeginInit();
            ((ISupportInitialize)layoutControlItem_Vinculos).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Produto);
            layoutControl1.Controls.Add(textEdit_Situacao);
            layoutControl1.Controls.Add(textEdit_Serie);
            layoutControl1.Controls.Add(textEdit_Numero);
            layoutControl1.Controls.Add(simpleButton_Localizar);
            layoutControl1.Controls.Add(gridControl_Encontrados);
            layoutControl1.Controls.Add(textEdit_Quantidade);
            layoutControl1.Controls.Add(simpleButton_Adicionar);
            layoutControl1.Controls.Add(simpleButton_FIFO);
            layoutControl1.Controls.Add(simpleButton_Remover);
            layoutControl1.Controls.Add(gridControl_Vinculos);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(760, 440);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Produto
            // 
            textEdit_Produto.Location = new Point(2, 2);
            textEdit_Produto.Name = "textEdit_Produto";
            textEdit_Produto.Properties.ReadOnly = true;
            textEdit_Produto.Size = new Size(496, 20);
            textEdit_Produto.StyleController = layoutControl1;
            textEdit_Produto.TabIndex = 4;
            textEdit_Produto.TabStop = false;
            // 
            // textEdit_Situacao
            // 
            textEdit_Situacao.Location = new Point(502, 2);
            textEdit_Situacao.Name = "textEdit_Situacao";
            textEdit_Situacao.Properties.ReadOnly = true;
            textEdit_Situacao.Size = new Size(256, 20);
            textEdit_Situacao.StyleController = layoutControl1;
            textEdit_Situacao.TabIndex = 5;
            textEdit_Situacao.TabStop = false;
            // 
            // textEdit_Serie
            // 
            textEdit_Serie.Location = new Point(7, 49);
            textEdit_Serie.Name = "textEdit_Serie";
            textEdit_Serie.Size = new Size(166, 20);
            textEdit_Serie.StyleController = layoutControl1;
            textEdit_Serie.TabIndex = 6;
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new Point(177, 49);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Size = new Size(216, 20);
            textEdit_Numero.StyleController = layoutControl1;
            textEdit_Numero.TabIndex = 7;
            // 
            // simpleButton_Localizar
            // 
            simpleButton_Localizar.Location = new Point(397, 49);
            simpleButton_Localizar.Name = "simpleButton_Localizar";
            simpleButton_Localizar.Size = new Size(116, 20);
            simpleButton_Localizar.StyleController = layoutControl1;
            simpleButton_Localizar.TabIndex = 8;
            simpleButton_Localizar.Text = "Localizar";
            // 
            // gridControl_Encontrados
            // 
            gridControl_Encontrados.Location = new Point(7, 73);
            gridControl_Encontrados.MainView = gridView_Encontrados;
            gridControl_Encontrados.Name = "gridControl_Encontrados";
            gridControl_Encontrados.Size = new Size(746, 96);
            gridControl_Encontrados.TabIndex = 9;
            gridControl_Encontrados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Encontrados });
            // 
            // gridView_Encontrados
            // 
            gridView_Encontrados.Columns.AddRange(new GridColumn[] { gridColumn_Enc_Serie, gridColumn_Enc_Documento, gridColumn_Enc_Emissao, gridColumn_Enc_Emitente, gridColumn_Enc_Quantidade, gridColumn_Enc_Pendente, gridColumn_Enc_Pkey });
            gridView_Encontrados.GridControl = gridControl_Encontrados;
            gridView_Encontrados.Name = "gridView_Encontrados";
            // 
            // gridColumn_Enc_Serie
            // 
            gridColumn_Enc_Serie.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Enc_Serie.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enc_Serie.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Enc_Serie.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enc_Serie.Caption = "Série";
            gridColumn_Enc_Serie.FieldName = "GridCol_Serie";
            gridColumn_Enc_Serie.Name = "gridColumn_Enc_Serie";
            gridColumn_Enc_Serie.Visible = true;
            gridColumn_Enc_Serie.VisibleIndex = 0;
            gridColumn_Enc_Serie.Width = 50;
            // 
            // gridColumn_Enc_Documento
            // 
            gridColumn_Enc_Documento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Enc_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enc_Documento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Enc_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enc_Documento.Caption = "Documento";
            gridColumn_Enc_Documento.FieldName = "GridCol_Documento";
            gridColumn_Enc_Documento.Name = "gridColumn_Enc_Documento";
            gridColumn_Enc_Documento.Visible = true;
            gridColumn_Enc_Documento.VisibleIndex = 1;
            gridColumn_Enc_Documento.Width = 90;
            // 
            // gridColumn_Enc_Emissao
            // 
            gridColumn_Enc_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Enc_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enc_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Enc_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Enc_Emissao.Caption = "Emissão";
            gridColumn_Enc_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Enc_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Enc_Emissao.FieldName = "GridCol_Emissao";
            gridColumn_Enc_Emissao.Name = "gridColumn_Enc_Emissao";
            gridColumn_Enc_Emissao.Visible = true;
            gridColumn_Enc_Emissao.VisibleIndex = 2;
            gridColumn_Enc_Emissao.Width = 80;
            // 
            // gridColumn_Enc_Emitente
            // 
            gridColumn_Enc_Emitente.Caption = "Emitente";
            gridColumn_Enc_Emitente.FieldName = "GridCol_Emitente";
            gridColumn_Enc_Emitente.Name = "gridColumn_Enc_Emitente";
            gridColumn_Enc_Emitente.Visible = true;
            gridColumn_Enc_Emitente.VisibleIndex = 3;
            gridColumn_Enc_Emitente.Width = 270;
            // 
            // gridColumn_Enc_Quantidade
            // 
            gridColumn_Enc_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Enc_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Enc_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Enc_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Enc_Quantidade.Caption = "Quantidade";
            gridColumn_Enc_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Enc_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Enc_Quantidade.FieldName = "GridCol_Quantidade";
            gridColumn_Enc_Quantidade.Name = "gridColumn_Enc_Quantidade";
            gridColumn_Enc_Quantidade.Visible = true;
            gridColumn_Enc_Quantidade.VisibleIndex = 4;
            gridColumn_Enc_Quantidade.Width = 80;
            // 
            // gridColumn_Enc_Pendente
            // 
            gridColumn_Enc_Pendente.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Enc_Pendente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Enc_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Enc_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Enc_Pendente.Caption = "Pendente";
            gridColumn_Enc_Pendente.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Enc_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Enc_Pendente.FieldName = "GridCol_Pendente";
            gridColumn_Enc_Pendente.Name = "gridColumn_Enc_Pendente";
            gridColumn_Enc_Pendente.Visible = true;
            gridColumn_Enc_Pendente.VisibleIndex = 5;
            gridColumn_Enc_Pendente.Width = 80;
            // 
            // gridColumn_Enc_Pkey
            // 
            gridColumn_Enc_Pkey.Caption = "Item (chave)";
            gridColumn_Enc_Pkey.FieldName = "GridCol_Pkey";
            gridColumn_Enc_Pkey.Name = "gridColumn_Enc_Pkey";
            gridColumn_Enc_Pkey.Width = 90;
            // 
            // textEdit_Quantidade
            // 
            textEdit_Quantidade.Location = new Point(7, 173);
            textEdit_Quantidade.Name = "textEdit_Quantidade";
            textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Quantidade.Size = new Size(216, 20);
            textEdit_Quantidade.StyleController = layoutControl1;
            textEdit_Quantidade.TabIndex = 10;
            // 
            // simpleButton_Adicionar
            // 
            simpleButton_Adicionar.Location = new Point(227, 173);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new Size(116, 20);
            simpleButton_Adicionar.StyleController = layoutControl1;
            simpleButton_Adicionar.TabIndex = 11;
            simpleButton_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_FIFO
            // 
            simpleButton_FIFO.Location = new Point(2, 202);
            simpleButton_FIFO.Name = "simpleButton_FIFO";
            simpleButton_FIFO.Size = new Size(196, 22);
            simpleButton_FIFO.StyleController = layoutControl1;
            simpleButton_FIFO.TabIndex = 12;
            simpleButton_FIFO.Text = "Referenciar por FIFO";
            // 
            // simpleButton_Remover
            // 
            simpleButton_Remover.Location = new Point(202, 202);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new Size(136, 22);
            simpleButton_Remover.StyleController = layoutControl1;
            simpleButton_Remover.TabIndex = 13;
            simpleButton_Remover.Text = "Remover";
            // 
            // gridControl_Vinculos
            // 
            gridControl_Vinculos.Location = new Point(2, 228);
            gridControl_Vinculos.MainView = gridView_Vinculos;
            gridControl_Vinculos.Name = "gridControl_Vinculos";
            gridControl_Vinculos.Size = new Size(756, 210);
            gridControl_Vinculos.TabIndex = 14;
            gridControl_Vinculos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Vinculos });
            // 
            // gridView_Vinculos
            // 
            gridView_Vinculos.Columns.AddRange(new GridColumn[] { gridColumn_Vin_Origem, gridColumn_Vin_Documento, gridColumn_Vin_Emissao, gridColumn_Vin_Emitente, gridColumn_Vin_Quantidade, gridColumn_Vin_Pkey });
            gridView_Vinculos.GridControl = gridControl_Vinculos;
            gridView_Vinculos.Name = "gridView_Vinculos";
            gridView_Vinculos.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Vin_Origem
            // 
            gridColumn_Vin_Origem.Caption = "Origem";
            gridColumn_Vin_Origem.FieldName = "GridCol_Origem";
            gridColumn_Vin_Origem.Name = "gridColumn_Vin_Origem";
            gridColumn_Vin_Origem.Visible = true;
            gridColumn_Vin_Origem.VisibleIndex = 0;
            gridColumn_Vin_Origem.Width = 110;
            // 
            // gridColumn_Vin_Documento
            // 
            gridColumn_Vin_Documento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vin_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vin_Documento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vin_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vin_Documento.Caption = "Documento";
            gridColumn_Vin_Documento.FieldName = "GridCol_Documento";
            gridColumn_Vin_Documento.Name = "gridColumn_Vin_Documento";
            gridColumn_Vin_Documento.Visible = true;
            gridColumn_Vin_Documento.VisibleIndex = 1;
            gridColumn_Vin_Documento.Width = 90;
            // 
            // gridColumn_Vin_Emissao
            // 
            gridColumn_Vin_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vin_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vin_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vin_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vin_Emissao.Caption = "Emissão";
            gridColumn_Vin_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vin_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Vin_Emissao.FieldName = "GridCol_Emissao";
            gridColumn_Vin_Emissao.Name = "gridColumn_Vin_Emissao";
            gridColumn_Vin_Emissao.Visible = true;
            gridColumn_Vin_Emissao.VisibleIndex = 2;
            gridColumn_Vin_Emissao.Width = 80;
            // 
            // gridColumn_Vin_Emitente
            // 
            gridColumn_Vin_Emitente.Caption = "Emitente/Destinatário";
            gridColumn_Vin_Emitente.FieldName = "GridCol_Emitente";
            gridColumn_Vin_Emitente.Name = "gridColumn_Vin_Emitente";
            gridColumn_Vin_Emitente.Visible = true;
            gridColumn_Vin_Emitente.VisibleIndex = 3;
            gridColumn_Vin_Emitente.Width = 290;
            // 
            // gridColumn_Vin_Quantidade
            // 
            gridColumn_Vin_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vin_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Vin_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vin_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Vin_Quantidade.Caption = "Quantidade";
            gridColumn_Vin_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Vin_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Vin_Quantidade.FieldName = "GridCol_Quantidade";
            gridColumn_Vin_Quantidade.Name = "gridColumn_Vin_Quantidade";
            gridColumn_Vin_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,##0.00######}")});
            gridColumn_Vin_Quantidade.Visible = true;
            gridColumn_Vin_Quantidade.VisibleIndex = 4;
            gridColumn_Vin_Quantidade.Width = 90;
            // 
            // gridColumn_Vin_Pkey
            // 
            gridColumn_Vin_Pkey.Caption = "Vínculo (chave)";
            gridColumn_Vin_Pkey.FieldName = "GridCol_Pkey";
            gridColumn_Vin_Pkey.Name = "gridColumn_Vin_Pkey";
            gridColumn_Vin_Pkey.Width = 90;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Produto, layoutControlItem_Situacao, layoutControlGroup_Origem, layoutControlItem_FIFO, layoutControlItem_Remover, emptySpaceItem_Botoes, layoutControlItem_Vinculos });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(760, 440);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Produto
            // 
            layoutControlItem_Produto.Control = textEdit_Produto;
            layoutControlItem_Produto.Location = new Point(0, 0);
            layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            layoutControlItem_Produto.Size = new Size(500, 24);
            layoutControlItem_Produto.Text = "Item:";
            layoutControlItem_Produto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Situacao
            // 
            layoutControlItem_Situacao.Control = textEdit_Situacao;
            layoutControlItem_Situacao.Location = new Point(500, 0);
            layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            layoutControlItem_Situacao.Size = new Size(260, 24);
            layoutControlItem_Situacao.Text = "Referenciado:";
            layoutControlItem_Situacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlGroup_Origem
            // 
            layoutControlGroup_Origem.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            layoutControlGroup_Origem.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Origem.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Serie, layoutControlItem_Numero, layoutControlItem_Localizar, emptySpaceItem_Localizar, layoutControlItem_Encontrados, layoutControlItem_Quantidade, layoutControlItem_Adicionar, emptySpaceItem_Adicionar });
            layoutControlGroup_Origem.Location = new Point(0, 24);
            layoutControlGroup_Origem.Name = "layoutControlGroup_Origem";
            layoutControlGroup_Origem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Origem.Size = new Size(760, 176);
            layoutControlGroup_Origem.Text = "Referenciar por nota de terceiros";
            // 
            // layoutControlItem_Serie
            // 
            layoutControlItem_Serie.Control = textEdit_Serie;
            layoutControlItem_Serie.Location = new Point(0, 0);
            layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            layoutControlItem_Serie.Size = new Size(170, 24);
            layoutControlItem_Serie.Text = "Série:";
            layoutControlItem_Serie.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Numero
            // 
            layoutControlItem_Numero.Control = textEdit_Numero;
            layoutControlItem_Numero.Location = new Point(170, 0);
            layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            layoutControlItem_Numero.Size = new Size(220, 24);
            layoutControlItem_Numero.Text = "Número:";
            layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Localizar
            // 
            layoutControlItem_Localizar.Control = simpleButton_Localizar;
            layoutControlItem_Localizar.Location = new Point(390, 0);
            layoutControlItem_Localizar.Name = "layoutControlItem_Localizar";
            layoutControlItem_Localizar.Size = new Size(120, 24);
            layoutControlItem_Localizar.TextSize = new Size(0, 0);
            layoutControlItem_Localizar.TextVisible = false;
            // 
            // emptySpaceItem_Localizar
            // 
            emptySpaceItem_Localizar.Location = new Point(510, 0);
            emptySpaceItem_Localizar.Name = "emptySpaceItem_Localizar";
            emptySpaceItem_Localizar.Size = new Size(240, 24);
            // 
            // layoutControlItem_Encontrados
            // 
            layoutControlItem_Encontrados.Control = gridControl_Encontrados;
            layoutControlItem_Encontrados.Location = new Point(0, 24);
            layoutControlItem_Encontrados.Name = "layoutControlItem_Encontrados";
            layoutControlItem_Encontrados.Size = new Size(750, 100);
            layoutControlItem_Encontrados.TextSize = new Size(0, 0);
            layoutControlItem_Encontrados.TextVisible = false;
            // 
            // layoutControlItem_Quantidade
            // 
            layoutControlItem_Quantidade.Control = textEdit_Quantidade;
            layoutControlItem_Quantidade.Location = new Point(0, 124);
            layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            layoutControlItem_Quantidade.Size = new Size(220, 24);
            layoutControlItem_Quantidade.Text = "Quantidade:";
            layoutControlItem_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Adicionar
            // 
            layoutControlItem_Adicionar.Control = simpleButton_Adicionar;
            layoutControlItem_Adicionar.Location = new Point(220, 124);
            layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            layoutControlItem_Adicionar.Size = new Size(120, 24);
            layoutControlItem_Adicionar.TextSize = new Size(0, 0);
            layoutControlItem_Adicionar.TextVisible = false;
            // 
            // emptySpaceItem_Adicionar
            // 
            emptySpaceItem_Adicionar.Location = new Point(340, 124);
            emptySpaceItem_Adicionar.Name = "emptySpaceItem_Adicionar";
            emptySpaceItem_Adicionar.Size = new Size(410, 24);
            // 
            // layoutControlItem_FIFO
            // 
            layoutControlItem_FIFO.Control = simpleButton_FIFO;
            layoutControlItem_FIFO.Location = new Point(0, 200);
            layoutControlItem_FIFO.Name = "layoutControlItem_FIFO";
            layoutControlItem_FIFO.Size = new Size(200, 26);
            layoutControlItem_FIFO.TextSize = new Size(0, 0);
            layoutControlItem_FIFO.TextVisible = false;
            // 
            // layoutControlItem_Remover
            // 
            layoutControlItem_Remover.Control = simpleButton_Remover;
            layoutControlItem_Remover.Location = new Point(200, 200);
            layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            layoutControlItem_Remover.Size = new Size(140, 26);
            layoutControlItem_Remover.TextSize = new Size(0, 0);
            layoutControlItem_Remover.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            emptySpaceItem_Botoes.Location = new Point(340, 200);
            emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            emptySpaceItem_Botoes.Size = new Size(420, 26);
            // 
            // layoutControlItem_Vinculos
            // 
            layoutControlItem_Vinculos.Control = gridControl_Vinculos;
            layoutControlItem_Vinculos.Location = new Point(0, 226);
            layoutControlItem_Vinculos.Name = "layoutControlItem_Vinculos";
            layoutControlItem_Vinculos.Size = new Size(760, 214);
            layoutControlItem_Vinculos.TextSize = new Size(0, 0);
            layoutControlItem_Vinculos.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Itens_Referenciado
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Itens_Referenciado";
            Size = new Size(760, 440);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textEdit_Produto.Properties).EndInit();
            ((ISupportInitialize)textEdit_Situacao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Serie.Properties).EndInit();
            ((ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((ISupportInitialize)gridControl_Encontrados).EndInit();
            ((ISupportInitialize)gridView_Encontrados).EndInit();
            ((ISupportInitialize)textEdit_Quantidade.Properties).EndInit();
            ((ISupportInitialize)gridControl_Vinculos).EndInit();
            ((ISupportInitialize)gridView_Vinculos).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Produto).EndInit();
            ((ISupportInitialize)layoutControlItem_Situacao).EndInit();
            ((ISupportInitialize)layoutControlGroup_Origem).EndInit();
            ((ISupportInitialize)layoutControlItem_Serie).EndInit();
            ((ISupportInitialize)layoutControlItem_Numero).EndInit();
            ((ISupportInitialize)layoutControlItem_Localizar).EndInit();
            ((ISupportInitialize)emptySpaceItem_Localizar).EndInit();
            ((ISupportInitialize)layoutControlItem_Encontrados).EndInit();
            ((ISupportInitialize)layoutControlItem_Quantidade).EndInit();
            ((ISupportInitialize)layoutControlItem_Adicionar).EndInit();
            ((ISupportInitialize)emptySpaceItem_Adicionar).EndInit();
            ((ISupportInitialize)layoutControlItem_FIFO).EndInit();
            ((ISupportInitialize)layoutControlItem_Remover).EndInit();
            ((ISupportInitialize)emptySpaceItem_Botoes).EndInit();
            ((ISupportInitialize)layoutControlItem_Vinculos).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
