/*
 * Runs a bank statement import screen. The user picks an OFX or BBT file, which is loaded into a
 * clsExtrato. The statement is then matched to a registered bank account by its agency/account id,
 * and each entry is flagged if an earlier import already holds it. Entries are worked one at a
 * time from the head of myExtrato.Lancamentos: an action button opens a user control for
 * Lancamentos[0] in the right panel. When that control raises CALTARIX_Salvou, or the user ignores
 * the entry, the head is removed and the grid, status label and buttons refresh. myExtrato,
 * myConta_Bancaria, myTotal_Lancamentos and myMofi_Credito are the state all handlers share.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALTARIX;
using CALTARIX.Bancario.Std;
using CALTARIX.Extensions;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using Util = CALTARIX.Util.Std.Util;
using static CALTARIX.Bancario.Std.clsExtrato;

#endregion USING

namespace BriveVan.Financeiro
{
    public partial class frmImportacao_Extrato : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region VARIAVEIS/PROPRIEDADES

        /// <summary>
        /// Placeholders are {0} the position of the current entry, {1} the entry count at load time
        /// and {2} the entries still in the list.
        /// </summary>
        private const string cntLabel_Status = "Processando lançamento {0} de {1}. Restam {2}.";

        /// <summary>
        /// Stays null until a file loads and its account is found, and is set back to null when the
        /// account lookup fails; every handler that checks for null returns early in that case.
        /// </summary>
        public clsExtrato Extrato { get => myExtrato; set => myExtrato = value; }
        private clsExtrato myExtrato = null;
        /// <summary>
        /// Set once in Carregar_Conta_Corrente from the freshly loaded list and never lowered, so
        /// the status counter keeps counting against the original total even after bulk removals.
        /// </summary>
        private int myTotal_Lancamentos = 0;

        /// <summary>
        /// Filled by Carregar_Conta_Corrente and handed to each action control before it is shown,
        /// so actions act on the account the statement belongs to.
        /// </summary>
        private clsConta_Bancaria myConta_Bancaria;

        private uscImportacao_Extrato_Acao_Criar_Pagar myUscImportacao_Extrato_Criar_Pagar = new uscImportacao_Extrato_Acao_Criar_Pagar();
        private uscImportacao_Extrato_Acao_Criar_Receber myUscImportacao_Extrato_Criar_Receber = new uscImportacao_Extrato_Acao_Criar_Receber();
        private uscImportacao_Extrato_Acao_Transferir myUscImportacao_Extrato_Acao_Transferir = new uscImportacao_Extrato_Acao_Transferir();
        private uscImportacao_Extrato_Acao_Vazio myUscImportacao_Extrato_Acao_Vazio = new uscImportacao_Extrato_Acao_Vazio();
        private uscImportacao_Extrato_Acao_Vincular myUscImportacao_Extrato_Acao_Vincular;

        /// <summary>
        /// Key of the financial movement type read in Inicializar_Componentes; it stays empty if
        /// the query fails, and then the credit action is never enabled.
        /// </summary>
        private string myMofi_Credito = string.Empty; 

        #endregion VARIAVEIS/PROPRIEDADES

        #region EVENTOS

        public frmImportacao_Extrato()
        {
            InitializeComponent();

            // Must run before the CALTARIX_Salvou subscriptions below, because it creates the link
            // control those subscriptions need.
            Inicializar_Componentes();

            barButtonItem_Fechar.ItemClick += (s, e) =>
            {
                this.Close();
            };

            barButtonItem_Abrir.ItemClick += BarButtonItem_Abrir_ItemClick;

            barButtonItem_BB_BBT.ItemClick += BarButtonItem_BB_BBT_ItemClick;

            barButtonItem_Acao_Ignorar.ItemClick += BarButtonItem_Acao_Ignorar_ItemClick;
            barButtonItem_Acao_Criar.ItemClick += BarButtonItem_Acao_Criar_ItemClick;
            barButtonItem_Acao_Transferir.ItemClick += BarButtonItem_Acao_Transferir_ItemClick;
            barButtonItem_Acao_Vincular.ItemClick += BarButtonItem_Acao_Vincular_ItemClick;
            barButtonItem_Acao_Credito.ItemClick += BarButtonItem_Acao_Credito_ItemClick;

            barButtonItem_Remover_Pagamentos.ItemClick += (s, e) =>
            {
                if (myExtrato == null)
                    return;
                // Clears the action panel first, so no open control keeps editing an entry that
                // the filter below may remove.
                Limpar_Painel();
                // Drops every outflow (negative value); zero-value entries are kept by both this
                // filter and the inflow filter.
                myExtrato.Lancamentos.RemoveAll(x => x.Valor < 0);
                Carregar_Proximmo_Lancamento();
            };

            barButtonItem_Remover_Recebimentos.ItemClick += (s, e) =>
            {
                if (myExtrato == null)
                    return;
                Limpar_Painel();
                myExtrato.Lancamentos.RemoveAll(x => x.Valor > 0);
                Carregar_Proximmo_Lancamento();
            };

            barButtonItem_Remover_Ja_Importados.ItemClick += (s, e) =>
            {
                if (myExtrato == null)
                    return;
                Limpar_Painel();
                // Removes entries that Analisar_Extrato flagged as already present in earlier
                // imports.
                myExtrato.Lancamentos.RemoveAll(x => x.Importado == true);
                Carregar_Proximmo_Lancamento();
            };

            // Used to highlight the current entry and to colour values and the imported flag.
            gridView_Extrato.CustomDrawCell += GridView_Extrato_CustomDrawCell;

            // A save by any action control means the head entry is finished, so each one advances
            // the queue the same way.
            myUscImportacao_Extrato_Criar_Pagar.CALTARIX_Salvou += (s, ee) =>
            {
                Carregar_Proximo_Lancamento();
            };

            myUscImportacao_Extrato_Criar_Receber.CALTARIX_Salvou += (s, ee) =>
            {
                Carregar_Proximo_Lancamento();
            };

            myUscImportacao_Extrato_Acao_Transferir.CALTARIX_Salvou += (s, ee) =>
            {
                Carregar_Proximo_Lancamento();
            };

            myUscImportacao_Extrato_Acao_Vincular.CALTARIX_Salvou += (s, ee) =>
            {
                Carregar_Proximo_Lancamento();
            };
        }

        /// <summary>
        /// Loads an OFX file. The order matters: Carregar_Conta_Corrente must succeed before
        /// Analisar_Extrato, which needs the account, and only then is the first entry shown.
        /// </summary>
        private void BarButtonItem_Abrir_ItemClick(object sender, ItemClickEventArgs e)
        {
            var myDialog = openFileDialog_Abrir;

            myDialog.Title = "Localizar Arquivo de Extrato OFX";
            myDialog.Filter = "Arquivos OFX (*.ofx)|*.ofx|Todos os Arquivos (*.*)|*.*";
            myDialog.FilterIndex = 0;
            myDialog.CheckFileExists = true;
            myDialog.CheckPathExists = true;
            myDialog.Multiselect = false;

            if (myDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Iniciar and Descansar are paired on both the success path and the catch
                    // path, so the busy state is ended whether or not loading throws.
                    Util.Trabalho.Iniciar(true);

                    textEdit_Arquivo.Text = myDialog.FileName.ToUpper();

                    myExtrato = new clsExtrato();

                    myExtrato.Carregar_Arquivo(myDialog.FileName, eTipo_Arquivo.OFX);

                    // If the account is not found, myExtrato is already null here, the grid keeps
                    // its old data and the body stays as it was.
                    if (Carregar_Conta_Corrente())
                    {
                        Analisar_Extrato();

                        Carregar_Proximmo_Lancamento();
                    }

                    Util.Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    // Any failure from reading the file, finding the account or checking earlier
                    // imports lands here and goes to the shared error handler.
                    Util.Trabalho.Descansar();

                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        /// <summary>
        /// Same flow as the OFX loader, with only the dialog filter and the file type passed to
        /// Carregar_Arquivo differing.
        /// </summary>
        private void BarButtonItem_BB_BBT_ItemClick(object sender, ItemClickEventArgs e)
        {
            var myDialog = openFileDialog_Abrir;

            myDialog.Title = "Localizar Arquivo de Extrato BBT";
            myDialog.Filter = "Arquivos BBT (*.bbt)|*.bbt|Todos os Arquivos (*.*)|*.*";
            myDialog.FilterIndex = 0;
            myDialog.CheckFileExists = true;
            myDialog.CheckPathExists = true;
            myDialog.Multiselect = false;

            if (myDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Util.Trabalho.Iniciar(true);

                    textEdit_Arquivo.Text = myDialog.FileName.ToUpper();

                    myExtrato = new clsExtrato();

                    myExtrato.Carregar_Arquivo(myDialog.FileName, eTipo_Arquivo.BBT);

                    if (Carregar_Conta_Corrente())
                    {
                        Analisar_Extrato();

                        Carregar_Proximmo_Lancamento();
                    }

                    Util.Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();

                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        /// <summary>
        /// Reaches Lancamentos[0] without a null or empty check; it relies on Habilitar_Acoes
        /// having disabled this button whenever there is no statement or no entry left.
        /// </summary>
        private void BarButtonItem_Acao_Vincular_ItemClick(object sender, ItemClickEventArgs e)
        {
            panelControl_Conteudo.Controls.Clear();

            // A positive value links to a receivable title; zero or negative links to a payable
            // one.
            if (myExtrato.Lancamentos[0].Valor > 0)
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Receber;
            else
            {
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Pagar;
            }

            myUscImportacao_Extrato_Acao_Vincular.Extrato_Lancamento = myExtrato.Lancamentos[0];
            myUscImportacao_Extrato_Acao_Vincular.Conta_Bancaria = myConta_Bancaria;
            // This handler and the credit handler share one control instance and differ only in
            // this UI setup call.
            myUscImportacao_Extrato_Acao_Vincular.Ajustar_UI_Para_Vinculacao();
            myUscImportacao_Extrato_Acao_Vincular.Pre_Carregar();

            panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Vincular);
            // The panel was cleared above, so the control just added is always at index 0.
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Reuses the link control in credit mode; it is clickable only when myMofi_Credito holds a
        /// key (see Habilitar_Acoes).
        /// </summary>
        private void BarButtonItem_Acao_Credito_ItemClick(object sender, ItemClickEventArgs e)
        {
            panelControl_Conteudo.Controls.Clear();

            if (myExtrato.Lancamentos[0].Valor > 0)
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Receber;
            else
            {
                myUscImportacao_Extrato_Acao_Vincular.Tipo_Titulo = Util_Importacao_Extrato.eTipo_Titulo.Pagar;
            }

            myUscImportacao_Extrato_Acao_Vincular.Extrato_Lancamento = myExtrato.Lancamentos[0];
            myUscImportacao_Extrato_Acao_Vincular.Conta_Bancaria = myConta_Bancaria;
            // Switches the shared control to credit layout, overriding any link layout left over
            // from an earlier click.
            myUscImportacao_Extrato_Acao_Vincular.Ajustar_UI_Para_Credito();
            myUscImportacao_Extrato_Acao_Vincular.Pre_Carregar();

            panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Vincular);
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the transfer control for the head entry, with its direction taken from the sign of
        /// the value.
        /// </summary>
        private void BarButtonItem_Acao_Transferir_ItemClick(object sender, ItemClickEventArgs e)
        {
            panelControl_Conteudo.Controls.Clear();

            // Positive values are treated as credits into this account; zero or negative as
            // debits.
            if (myExtrato.Lancamentos[0].Valor > 0)
                myUscImportacao_Extrato_Acao_Transferir.Tipo_Operacao = uscImportacao_Extrato_Acao_Transferir.eTipo_Operacao.Credito;
            else
            {
                myUscImportacao_Extrato_Acao_Transferir.Tipo_Operacao = uscImportacao_Extrato_Acao_Transferir.eTipo_Operacao.Debito;
            }

            myUscImportacao_Extrato_Acao_Transferir.Extrato_Lancamento = myExtrato.Lancamentos[0];
            myUscImportacao_Extrato_Acao_Transferir.Conta_Bancaria = myConta_Bancaria;

            panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Transferir);
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Creates a new title from the head entry and settles it, using the receivable control for
        /// inflows and the payable control otherwise.
        /// </summary>
        private void BarButtonItem_Acao_Criar_ItemClick(object sender, ItemClickEventArgs e)
        {
            panelControl_Conteudo.Controls.Clear();

            if (myExtrato.Lancamentos[0].Valor > 0)
            {
                myUscImportacao_Extrato_Criar_Receber.Filial = Util.Logon.Filial_Atual;
                myUscImportacao_Extrato_Criar_Receber.Extrato_Lancamento = myExtrato.Lancamentos[0];
                myUscImportacao_Extrato_Criar_Receber.Conta_Bancaria = myConta_Bancaria;

                panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Criar_Receber);
            }
            else
            {
                myUscImportacao_Extrato_Criar_Pagar.Filial = Util.Logon.Filial_Atual;
                myUscImportacao_Extrato_Criar_Pagar.Extrato_Lancamento = myExtrato.Lancamentos[0];
                myUscImportacao_Extrato_Criar_Pagar.Conta_Bancaria = myConta_Bancaria;

                panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Criar_Pagar);
            }

            // Whichever branch ran added exactly one control after the clear, so index 0 is that
            // control.
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Skipping needs nothing saved: the head entry is just dropped and the next one is loaded.
        /// </summary>
        private void BarButtonItem_Acao_Ignorar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Carregar_Proximo_Lancamento();
        }

        /// <summary>
        /// Formatting rules for the statement grid cells.
        /// </summary>
        private void GridView_Extrato_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Row handle 0 is the list's head, the entry every action works on; with sorting
            // disabled in Inicializar_Componentes, grid row 0 and Lancamentos[0] are the same
            // item.
            if (e.RowHandle == 0)
            {
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                e.Appearance.BackColor = Color.Gold;
            }

            // Matched by caption rather than field name; a value of exactly zero falls to the red
            // branch.
            if (e.Column.Caption == "Valor")
            {
                if (Convert.ToDecimal(e.CellValue) > 0)
                    e.Appearance.ForeColor = Color.Green;
                else
                    e.Appearance.ForeColor = Color.Red;
            }
            else if (e.Column.FieldName == "Importado_String")
            {
                // Marks entries that Analisar_Extrato found in earlier imports, whose
                // Importado_String shows as "Sim".
                if (e.CellValue.ToString() == "Sim")
                {
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.ForeColor = Color.White;
                }
            }
        }

        #endregion EVENTOS

        #region METODOS

        /// <summary>
        /// Sets up the grid, reads the credit movement type, builds the link control, and leaves
        /// the panel empty with all actions disabled until a file loads.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var myGV_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Extrato, myGV_Atributos);

            // Sorting is turned off so the grid order always matches the list order that the
            // head-of-queue logic depends on.
            foreach (GridColumn myColuna in gridView_Extrato.Columns)
                myColuna.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            ribbonStatusBar.Visible = false;

            myUscImportacao_Extrato_Criar_Pagar.Conta_Bancaria = myConta_Bancaria;

            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Selects a credit-type movement key that is not a reversal.
                myMofi_Credito = myConexao.Pegar_Campo("SELECT mofi_pkey FROM moviment_finance_type WHERE mofi_credito = 1 AND mofi_estorno = 0", string.Empty).ToString();
            }
            catch (Exception ex)
            {
                caltarixErro myErro = new caltarixErro();

                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Runs whether or not the query succeeded, and closes only a connection that
                // actually opened.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar();
            }

            // This control is built here and not with the other fields because its constructor
            // needs myMofi_Credito, which the query above has just filled in. The constructor
            // subscribes to its CALTARIX_Salvou event after this call, so it is not null by then.
            myUscImportacao_Extrato_Acao_Vincular = new uscImportacao_Extrato_Acao_Vincular(this, myMofi_Credito); 

            // Shows the empty placeholder control and disables the actions, since no statement is
            // loaded yet.
            Limpar_Painel();
            Habilitar_Acoes(false);
        }

        /// <summary>
        /// Returns true once the statement's agency/account id matches a registered account; the
        /// caller only continues with analysis on true.
        /// </summary>
        private bool Carregar_Conta_Corrente()
        {
            myConta_Bancaria = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            // Looks up the account by the identifier read from the statement file itself.
            if (myConta_Bancaria.Carregar_Por_Sequencia_Agencia_Conta(myExtrato.Agencia_Conta) == true)
            {
                textEdit_Banco.Text = myConta_Bancaria.Banco.Codigo + " - " + myConta_Bancaria.Banco.Nome;
                textEdit_Agencia.Text = myConta_Bancaria.Agencia;
                textEdit_Conta.Text = myConta_Bancaria.Numero;

                // Records the total before any entry is processed or filtered out; the status
                // counter measures against this number.
                myTotal_Lancamentos = myExtrato.Lancamentos.Count;

                splitContainerControl_Corpo.Visible = true;
                // Locks both file-opening routes while a statement is being worked;
                // Habilitar_Acoes re-enables Abrir once the list empties.
                barButtonItem_Abrir.Enabled = false;
                barSubItem_Outros.Enabled = false;

                return true;
            }
            else
            {
                Util.Mensagem.Exibir_Aviso($"A conta corrente representada pela identificação [{myExtrato.Agencia_Conta}] não foi localizada.");

                // Clearing the statement makes the remove buttons and Carregar_Proximmo_Lancamento
                // ignore this failed load.
                myExtrato = null;

                return false;
            }
        }

        /// <summary>
        /// Rebinds the grid to the current list and refreshes the status and buttons; it does not
        /// remove anything itself.
        /// </summary>
        private void Carregar_Proximmo_Lancamento()
        {
            if (myExtrato == null)
                return;

            // Rebinding and refreshing are needed because the list is changed in place and the
            // grid would otherwise show stale rows.
            gridControl_Extrato.DataSource = myExtrato.Lancamentos;
            gridControl_Extrato.RefreshDataSource();

            if (myExtrato.Lancamentos.Count > 0)
            {
                // Derived from the grid's row count, which here tracks the list length. Example:
                // with 10 loaded, 1 done and then 3 outflows removed, 6 rows remain, so the label
                // reads entry 5 of 10 with 6 remaining.
                labelControl_Status.Text = string.Format(cntLabel_Status, 
                                                         myTotal_Lancamentos - gridView_Extrato.RowCount + 1,
                                                         myTotal_Lancamentos,
                                                         gridView_Extrato.RowCount);

                // A non-empty TAG holds the ID of the earlier import found by Analisar_Extrato,
                // and it is passed to the placeholder control.
                if (!string.IsNullOrWhiteSpace(myExtrato.Lancamentos[0].TAG))
                    myUscImportacao_Extrato_Acao_Vazio.Carregar(myExtrato.Lancamentos[0].TAG);

                // Actions are enabled only when an entry exists, which is the precondition for
                // every handler that reads Lancamentos[0].
                Habilitar_Acoes(true);
            }
            else
            {
                labelControl_Status.Text = "Não há mais lançamentos pendentes.";
                Habilitar_Acoes(false);
            }
        }

        /// <summary>
        /// Toggles the per-entry actions together and sets the open button to the opposite state,
        /// so a file can be opened only when no entry is pending.
        /// </summary>
        private void Habilitar_Acoes(bool bHabilitar)
        {
            barButtonItem_Acao_Ignorar.Enabled = bHabilitar;
            barButtonItem_Acao_Criar.Enabled = bHabilitar;
            barButtonItem_Acao_Vincular.Enabled = bHabilitar;
            barButtonItem_Acao_Transferir.Enabled = bHabilitar;
            // Credit needs both a pending entry and the movement type key read at start-up.
            barButtonItem_Acao_Credito.Enabled = (bHabilitar && !string.IsNullOrWhiteSpace(myMofi_Credito));

            barButtonItem_Abrir.Enabled = !bHabilitar;
        }

        /// <summary>
        /// Puts the placeholder control back in the action panel and hides its details, which drops
        /// any action control that was shown.
        /// </summary>
        private void Limpar_Painel()
        {
            panelControl_Conteudo.Controls.Clear();

            myUscImportacao_Extrato_Acao_Vazio.Esconder_Painel();

            panelControl_Conteudo.Controls.Add(myUscImportacao_Extrato_Acao_Vazio);
            panelControl_Conteudo.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Advances the queue after a save or an ignore; the caller must ensure at least one entry
        /// exists, since it indexes the head directly.
        /// </summary>
        private void Carregar_Proximo_Lancamento()
        {
            Limpar_Painel();
            // Removes the head entry, which is the one that was acted on and the one highlighted
            // in the grid.
            myExtrato.Lancamentos.Remove(myExtrato.Lancamentos[0]);
            Carregar_Proximmo_Lancamento();
        }

        /// <summary>
        /// Flags each statement entry as already imported or new by checking it against this
        /// account's stored import records.
        /// </summary>
        private void Analisar_Extrato()
        {
            clsMovimento_Bancario_Importacao myExtrato_Bancario = new clsMovimento_Bancario_Importacao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            foreach (var myMovimento in myExtrato.Lancamentos)
            {
                // The ID is read right after a successful Existe, so it refers to the record just
                // matched for this entry.
                if (myExtrato_Bancario.Existe(myConta_Bancaria, myMovimento))
                {
                    myMovimento.Importado = true;
                    // Stored in TAG so Carregar_Proximmo_Lancamento can pass it to the placeholder
                    // control later.
                    myMovimento.TAG = myExtrato_Bancario.ID;
                }
                else
                {
                    myMovimento.Importado = false;
                    myMovimento.TAG = string.Empty;
                }
            }

            // Closed after the whole loop so one connection serves every lookup; if Existe throws,
            // this line is not reached and the caller's catch handles the error.
            myExtrato_Bancario.Conexao.Fechar();

            myExtrato_Bancario = null;
        }

        #endregion METODOS
    }
}
