/*
 * Shows a grid of cheques loaded by one stored procedure, with a lower grid listing the bank
 * postings of the focused cheque, and ribbon buttons that open dialogs to create, edit, delete,
 * return or deposit cheques and to reverse a posting. Carregar must run once to style the grids
 * and attach the style handlers. CALTARIX_Componente_Filtro must be assigned before
 * Carregar_Filtro or Atualizar_Grid, and CALTARIX_Manutencao must be set before Criar_Ribbon.
 * Atualizar_Grid fills both the cheque grid and the cached posting table myLancamentos in one
 * call, and Mostrar_Lancamentos then filters that cache on each focus change without another
 * query. An action that ends in an OK dialog or a successful delete calls Atualizar_Grid, which
 * queues a single reload if a load is already running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Cheques;
using BriveVan.Negocios.Financeiro.Cheques;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Two pieces of state outlive a single call: the busy flag kept in the cheque grid's progress
    /// panel and myAtualizacao_Pendente, both read by Atualizar_Grid. Only the grid load is moved
    /// to a worker thread; loading and deleting a single cheque run synchronously on the UI thread.
    /// </summary>
    public class uscManutencao_Extrato_Bancario_Cheques : XtraUserControl
    {
        /// <summary>
        /// Fixed key under which this grid's saved layouts are loaded, together with the logged-on
        /// user. Changing it leaves the layouts already saved out of reach.
        /// </summary>
        private const string myGrid_Layout_ID = "5B1F3C7E-2A9D-4E61-9C3B-8D7A4F2E6C19";

        /// <summary>
        /// Set by Carregar after its first call. It guards Inicializar_Componentes, which attaches
        /// event handlers that would otherwise be attached again on every call.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Set when Atualizar_Grid is called during a running load and cleared just before the
        /// rerun it triggers, so any number of calls during one load end in one extra load.
        /// </summary>
        private bool myAtualizacao_Pendente;
        /// <summary>
        /// Null until the first load succeeds. Mostrar_Lancamentos then empties the detail grid.
        /// </summary>
        private DataTable myLancamentos;   // lançamentos dos cheques mostrados, todos de uma vez

        /// <summary>
        /// Every filter parameter in Atualizar_Grid is read from this object, so it has to be
        /// assigned before the first refresh.
        /// </summary>
        private uscManutencao_Extrato_Bancario_Cheques_Filtro myFiltro;
        /// <summary>
        /// Write-only. The host assigns the filter here, and Carregar_Filtro later places this same
        /// instance in the filter panel.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Cheques_Filtro CALTARIX_Componente_Filtro
        {
            set { myFiltro = value; }
        }

        /// <summary>
        /// The grid's progress panel doubles as the busy flag that Atualizar_Grid checks before
        /// starting a load.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Cheques.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                {
                    gridControl_Cheques.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Cheques.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// Defaults to false, so the control stays read-only unless the host turns maintenance on.
        /// The double-click handler and Criar_Ribbon both read it.
        /// </summary>
        public bool CALTARIX_Manutencao { get; set; }


        /// <summary>
        /// Only handlers that need no loaded data are wired here. Grid styling, saved layouts and
        /// the style handlers wait for Carregar.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Cheques()
        {
            InitializeComponent();

            // Keeps the posting grid in step with the focused cheque.
            gridView_Cheques.FocusedRowChanged += (s, e) => { Mostrar_Lancamentos(); };
            barButtonItem_Estornar_Lancamento.ItemClick += (s, e) => { Estornar_Lancamento(); };

            // The posting ribbon starts hidden. Only Criar_Ribbon makes it visible, and only in
            // maintenance mode.
            ribbonControl_Lancamentos.Visible = false;
            ribbonControl_Lancamentos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Lancamentos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            // The same index is used in both the small and the large image collections assigned
            // just above.
            barButtonItem_Estornar_Lancamento.ImageIndex = 17;
            barButtonItem_Estornar_Lancamento.LargeImageIndex = 17;

            gridView_Cheques.DoubleClick += (s, e) =>
            {
                // Double-click opens a cheque only in maintenance mode. Group rows and clicks
                // outside rows are ignored.
                if (!CALTARIX_Manutencao)
                {
                    return;
                }

                // Control.MousePosition is in screen coordinates, so PointToClient converts it to
                // grid coordinates before the hit test.
                GridHitInfo info = gridView_Cheques.CalcHitInfo(gridControl_Cheques.PointToClient(Control.MousePosition));
                if (info.InRow && info.RowHandle >= 0)
                {
                    Detalhar_Cheque();
                }
            };
        }

        /// <summary>
        /// Applies appearance settings to both grids, points the options bar at the cheque grid,
        /// loads its saved layouts and attaches the two colouring handlers. Carregar is its only
        /// caller.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The cheque grid gets the auto-filter row, footer, group panel, search panel and
            // column filtering.
            ExtGridView.GridView_Atributos objAtributos_Principal = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
            gridView_Cheques.CALTARIX_Ajustar_UI(objAtributos_Principal);

            // The posting grid is a plain read-only list with no auto filter, footer, grouping,
            // search or column filtering.
            ExtGridView.GridView_Atributos objAtributos_Lancamentos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            gridView_Lancamentos.CALTARIX_Ajustar_UI(objAtributos_Lancamentos);

            // The options bar acts on the cheque grid only. The mark, unmark, edit and process
            // buttons are hidden, and the columns, expand, collapse, export and print buttons are
            // shown.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Cheques;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            // Guid.Parse throws on a malformed string, so myGrid_Layout_ID must stay a valid GUID.
            // Layouts are loaded for this key together with the logged-on user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            gridView_Cheques.RowCellStyle += (s, e) =>
            {
                // Only the Situação cell is coloured, and only on data rows. The code is read from
                // GridCol_Situacao_ID, which is in the data source but not among the grid columns.
                if (e.RowHandle < 0 || e.Column != gridColumn_Situacao)
                {
                    return;
                }
                object lobjStatus = gridView_Cheques.GetRowCellValue(e.RowHandle, "GridCol_Situacao_ID");
                // Trim lets a space-padded fixed-width code still match "DV".
                if (lobjStatus != null && lobjStatus != DBNull.Value && lobjStatus.ToString().Trim() == "DV")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            };

            gridView_Lancamentos.RowStyle += (s, e) =>
            {
                // Negative handles are group and filter rows, which have no Estorno value.
                if (e.RowHandle < 0)
                {
                    return;
                }
                object lobjEstorno = gridView_Lancamentos.GetRowCellValue(e.RowHandle, "GridCol_Estorno");
                // Rows whose GridCol_Estorno is true are shown in red. DBNull counts as not
                // reversed.
                if (lobjEstorno != null && lobjEstorno != DBNull.Value && Convert.ToBoolean(lobjEstorno))
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            };
        }

        /// <summary>
        /// Inicializar_Componentes runs only on the first call, so the style handlers and saved
        /// layouts are attached once however often Carregar is called.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;
        }

        /// <summary>
        /// myFiltro must be assigned first. Any control already in the filter panel is replaced.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Controls.Clear removes any earlier filter control from the panel without disposing
            // it.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// Reentrant refresh: a call made while a load runs only sets myAtualizacao_Pendente and
        /// returns, so at most one stored procedure runs at a time. When a load ends with a request
        /// pending, one fresh load runs with the filter as it is then.
        /// </summary>
        public async void Atualizar_Grid()
        {
            if (CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            // The parameters are built on the UI thread from the filter's current values, before
            // any work moves to the worker thread.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Cheques_Atualizar_Grid");
            // Situacao, Numero and Emitente are passed exactly as the filter returns them. Unlike
            // the date and value filters, they get no HasValue test and no DBNull conversion.
            objSP.Adicionar_Parametro("@Situacao", SqlDbType.VarChar, myFiltro.Situacao, false);
            // Unset optional filters are sent as DBNull so the procedure sees them as absent.
            if (!myFiltro.Bom_Para_De.HasValue)
            {
                objSP.Adicionar_Parametro("@Bom_Para_De", SqlDbType.DateTime, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Bom_Para_De", SqlDbType.DateTime, myFiltro.Bom_Para_De.Value, false);
            }
            if (!myFiltro.Bom_Para_Ate.HasValue)
            {
                objSP.Adicionar_Parametro("@Bom_Para_Ate", SqlDbType.DateTime, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Bom_Para_Ate", SqlDbType.DateTime, myFiltro.Bom_Para_Ate.Value, false);
            }
            objSP.Adicionar_Parametro("@Numero", SqlDbType.VarChar, myFiltro.Numero, false);
            objSP.Adicionar_Parametro("@Emitente", SqlDbType.VarChar, myFiltro.Emitente, false);
            if (!myFiltro.Valor.HasValue)
            {
                objSP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, myFiltro.Valor.Value, false);
            }
            // The bill filter is only sent when a bill is chosen. Otherwise both parameters are
            // left out, not sent as NULL. Natureza goes only together with Pkey.
            if (!String.IsNullOrWhiteSpace(myFiltro.Titulo_Pkey))
            {
                objSP.Adicionar_Parametro("@Titulo_Pkey", SqlDbType.Char, myFiltro.Titulo_Pkey, false);
                objSP.Adicionar_Parametro("@Titulo_Natureza", SqlDbType.Char, myFiltro.Titulo_Natureza, false);
            }

            // Turned on only after every parameter has been added. The finally block below always
            // turns it off again.
            CALTARIX_Trabalhando = true;
            // Stays null on success. It is set either from the exception Carregar_Stored_Procedure
            // returns or from one thrown after the await.
            Exception lobjErro = null;
            try
            {
                // The procedure runs off the UI thread and the code after await resumes on it.
                // Result set 0 holds the cheques and result set 1 holds the postings of all of
                // them. The catch also covers a reply without a second table.
                lobjErro = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (lobjErro == null)
                {
                    // Lançamentos go in before the cheque grid gets its new source. Setting
                    // DataSource can move the focus and raise FocusedRowChanged, which filters
                    // myLancamentos, so the reverse order would filter the old table against new
                    // keys.
                    myLancamentos = objSP.Retorno_DataSet.Tables[1];
                    gridControl_Cheques.DataSource = objSP.Retorno_DataSet.Tables[0];
                }
            }
            catch (Exception erro)
            {
                lobjErro = erro;
            }
            finally
            {
                // Runs on success and on failure. On failure myLancamentos and the cheque grid
                // both keep the previous load, so the detail grid stays consistent with the
                // focused cheque.
                Mostrar_Lancamentos();
                // Released before the pending check below. Otherwise the rerun would find the grid
                // still busy and only set the flag again.
                CALTARIX_Trabalhando = false;
            }

            // A pending request wins over an error. The error of the superseded load is dropped
            // and only the rerun can report one.
            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                // The rerun is not awaited. This call ends as soon as the new load reaches its own
                // await.
                Atualizar_Grid();
            }
            else if (lobjErro != null)
            {
                // Reached only when no rerun was queued, so each finished refresh reports at most
                // one error.
                Erros.Processar_Erro_Flyout(lobjErro, this);
            }
        }

        /// <summary>
        /// Reports failure by returning the exception, not by throwing, so the awaiting code gets
        /// it as a value. The connection is closed only if it ended up open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Runs on the worker thread. It touches no control, only the procedure object and a
            // connection of its own.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // The result sets are left in objSP.Retorno_DataSet, which Atualizar_Grid reads
                // after the await.
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Mostra na grade de lançamentos os do cheque em foco. Filtra o DataTable trazido na ida.
        /// </summary>
        private void Mostrar_Lancamentos()
        {
            // Focus on a group row or no focus gives a negative handle. Then there is no key and
            // the detail grid is emptied.
            object lobjPkey = gridView_Cheques.FocusedRowHandle >= 0 ? gridView_Cheques.GetFocusedRowCellValue("GridCol_Pkey") : null;
            if (myLancamentos == null || lobjPkey == null || lobjPkey == DBNull.Value)
            {
                gridControl_Lancamentos.DataSource = null;
                labelControl_Lancamentos.Text = "Lançamentos do cheque";
                return;
            }

            // The key is compared as a string literal. Single quotes are doubled so a key holding
            // one cannot break the RowFilter expression.
            DataView lobjVisao = new DataView(myLancamentos)
            {
                RowFilter = "GridCol_Cheque_Pkey = '" + lobjPkey.ToString().Replace("'", "''") + "'"
            };
            // A new DataView is created on each focus change. The cached table itself is never
            // filtered, so the postings of the other cheques stay available.
            gridControl_Lancamentos.DataSource = lobjVisao;

            // A null number shows as an empty string. For example, cheque 000123 with two matching
            // postings gives "Lançamentos do cheque 000123: 2".
            string lstrNumero = gridView_Cheques.GetFocusedRowCellValue("GridCol_Numero")?.ToString() ?? String.Empty;
            // Zero matches means the cheque never had a posting, which is different from no cheque
            // in focus.
            labelControl_Lancamentos.Text = lobjVisao.Count == 0
                ? "Lançamentos do cheque " + lstrNumero + ": nenhum (nunca entrou em conta)"
                : String.Format("Lançamentos do cheque {0}: {1}", lstrNumero, lobjVisao.Count);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Reads CALTARIX_Manutencao, so that must be set before this is called. Only the Fechar
            // group is created in read-only mode.
            if (CALTARIX_Manutencao)
            {
                RibbonPageGroup objGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
                objGroup_Principal.Tag = "##";

                // The handlers only call the private actions, and each action checks the focused
                // row itself.
                objGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => { Novo_Cheque(); };
                objGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => { Detalhar_Cheque(); };
                objGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => { Excluir_Cheque(); };

                RibbonPageGroup objGroup_Devolucao = objRibbonPage.CALTARIX_Criar_Grupo("Devolução", "ribbonPageGroup_Devolucao");
                objGroup_Devolucao.Tag = "##";

                // The keys "refund" and "business_bank" must match the names added to
                // svgImageCollection in InitializeComponent.
                objGroup_Devolucao.CALTARIX_Criar_Botao("Devolver", "barButtonItem_Devolver", svgImageCollection["refund"]).ItemClick += (s, e) => { Devolver_Cheque(); };

                RibbonPageGroup objGroup_Deposito = objRibbonPage.CALTARIX_Criar_Grupo("Depósito", "ribbonPageGroup_Deposito");
                objGroup_Deposito.Tag = "##";

                objGroup_Deposito.CALTARIX_Criar_Botao("Depositar", "barButtonItem_Depositar", svgImageCollection["business_bank"]).ItemClick += (s, e) => { Depositar_Cheques(); };
            }

            // The posting ribbon, with reversal, is shown only in maintenance mode.
            ribbonControl_Lancamentos.Visible = CALTARIX_Manutencao;

            RibbonPageGroup objGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGroup_Fechar.Tag = "##";
            // ParentForm is the form that hosts this control, so the button closes that whole
            // form.
            objGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { ParentForm.Close(); };
        }

        /// <summary>
        /// Returns an empty string when no data row is focused or the key is null. Callers treat
        /// empty as "nothing chosen".
        /// </summary>
        private string Cheque_Em_Foco()
        {
            if (gridView_Cheques.FocusedRowHandle < 0)
            {
                return String.Empty;
            }
            object lobjPkey = gridView_Cheques.GetFocusedRowCellValue("GridCol_Pkey");
            // A key of 42 comes back as "42". A null or DBNull key gives an empty string.
            return lobjPkey != null && lobjPkey != DBNull.Value ? lobjPkey.ToString() : String.Empty;
        }

        /// <summary>
        /// Loads the full cheque on a connection of its own and detaches it in finally, so the
        /// object returned holds no connection. Returns null after telling the user why.
        /// </summary>
        private Manutencao_Cheque Carregar_Cheque_Em_Foco()
        {
            string lstrPkey = Cheque_Em_Foco();
            if (String.IsNullOrWhiteSpace(lstrPkey))
            {
                Mensagem.Exibir_Informacao("Escolha um cheque na lista.");
                return null;
            }

            Manutencao_Cheque objManutencao = new Manutencao_Cheque(Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception lobjErro = null;
            try
            {
                // The busy indicator starts before the connection is created, so even a failure in
                // the connection constructor passes through Descansar in finally.
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                objManutencao.Conexao = objConexao;
                // Carregar returns its error instead of throwing it. The catch handles anything
                // thrown instead, and both paths end in lobjErro.
                lobjErro = objManutencao.Carregar(lstrPkey);
            }
            catch (Exception erro)
            {
                lobjErro = erro;
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                objManutencao.Conexao = null;
            }

            if (lobjErro != null)
            {
                // Errors here go through Processar_Erro, not the flyout variant that the grid load
                // uses.
                Erros.Processar_Erro(lobjErro);
                return null;
            }
            return objManutencao;
        }

        private void Novo_Cheque()
        {
            // The dialog gets a new maintenance object with no key loaded. Only an OK result
            // reloads the grid.
            frmCheque lfrmCheque = new frmCheque(new Manutencao_Cheque(Sessao.Sessao_Atual));
            if (lfrmCheque.ShowDialog(ParentForm) == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void Detalhar_Cheque()
        {
            // Returns without opening anything when no cheque is focused or its load failed. In
            // both cases the user has already been told why.
            Manutencao_Cheque objManutencao = Carregar_Cheque_Em_Foco();
            if (objManutencao == null)
            {
                return;
            }

            frmCheque lfrmCheque = new frmCheque(objManutencao);
            // The list is also refreshed when the dialog is cancelled after the linked bills were
            // changed, since that change is not undone by cancelling.
            if (lfrmCheque.ShowDialog(ParentForm) == DialogResult.OK || lfrmCheque.Alterou_Titulos)
            {
                Atualizar_Grid();
            }
        }

        private void Excluir_Cheque()
        {
            // The cheque is read again from the database before the question, so the number,
            // issuer, value and linked-bill count shown are current. {2:C2} formats the value in
            // the current culture's currency format with two decimals.
            Manutencao_Cheque objManutencao = Carregar_Cheque_Em_Foco();
            if (objManutencao == null)
            {
                return;
            }

            // The bill-link line is added only when the cheque has at least one linked bill.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                    String.Format("Excluir o cheque {0}, de {1}, no valor de {2:C2}?", objManutencao.Numero, objManutencao.Emitente, objManutencao.Valor) +
                    (objManutencao.Titulos > 0 ? String.Format("{0}Ele está vinculado a {1} título(s); o vínculo sai junto.", Environment.NewLine, objManutencao.Titulos) : String.Empty))
                != DialogResult.Yes)
            {
                // Any answer other than Yes leaves the cheque untouched.
                return;
            }

            // The delete opens a connection of its own, because the one used to load the cheque
            // was already closed and detached in Carregar_Cheque_Em_Foco.
            ConexaoSqlClient objConexao = null;
            Exception lobjErro = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                objManutencao.Conexao = objConexao;
                // The object carries the connection only for this call and drops it in finally.
                lobjErro = objManutencao.Excluir();
            }
            catch (Exception erro)
            {
                lobjErro = erro;
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                objManutencao.Conexao = null;
            }

            if (lobjErro != null)
            {
                Erros.Processar_Erro(lobjErro);
                return;
            }
            // Reached only after a successful delete. A failure returns above and leaves the grid
            // unchanged.
            Atualizar_Grid();
        }

        private void Devolver_Cheque()
        {
            // Only the key is passed to the return dialog. No record is loaded here, unlike in
            // Detalhar_Cheque and Excluir_Cheque.
            string lstrCheque = Cheque_Em_Foco();
            if (String.IsNullOrWhiteSpace(lstrCheque))
            {
                Mensagem.Exibir_Informacao("Escolha um cheque na lista.");
                return;
            }

            frmDevolucao_Cheque lfrmDevolucao = new frmDevolucao_Cheque(lstrCheque);
            if (lfrmDevolucao.ShowDialog(ParentForm) == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void Depositar_Cheques()
        {
            // Int32.MinValue stands for "no custody account". The cheque key is passed only
            // together with a custody account, so the deposit form gets either both or neither.
            int lintCustodia_Pkey = Int32.MinValue;
            string lstrCheque_Pkey = String.Empty;
            // The as-cast gives null when the focused row is not a DataRowView, and the deposit
            // form then opens with nothing preselected.
            DataRowView lobjLinha = gridView_Cheques.FocusedRowHandle >= 0 ? gridView_Cheques.GetFocusedRow() as DataRowView : null;
            // The column check lets the screen work with a data source that has no custody column.
            if (lobjLinha != null && lobjLinha.Row.Table.Columns.Contains("GridCol_Custodia_ID") && lobjLinha["GridCol_Custodia_ID"] != DBNull.Value)
            {
                lintCustodia_Pkey = Convert.ToInt32(lobjLinha["GridCol_Custodia_ID"]);
                lstrCheque_Pkey = lobjLinha["GridCol_Pkey"].ToString();
            }
            // For example, a focused cheque with key "A1" and custody value 3 opens the form with
            // (3, "A1"). A cheque with DBNull custody opens it with (Int32.MinValue, "").
            frmDeposito_Cheques lfrmDeposito = new frmDeposito_Cheques(lintCustodia_Pkey, lstrCheque_Pkey);
            if (lfrmDeposito.ShowDialog(ParentForm) == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void Estornar_Lancamento()
        {
            string lstrCheque = Cheque_Em_Foco();
            // Reversal needs both a focused cheque and a focused posting in the detail grid.
            DataRowView lobjLancamento = gridView_Lancamentos.GetFocusedRow() as DataRowView;
            // Either missing piece leaves nothing to reverse, so both cases show the same message.
            if (String.IsNullOrWhiteSpace(lstrCheque) || lobjLancamento == null)
            {
                Mensagem.Exibir_Informacao("Escolha na grade de lançamentos do cheque o lançamento que vai ser estornado.");
                return;
            }

            // GridCol_Lancamento_Pkey is read from the data row. It is not one of the posting
            // grid's columns.
            frmEstorno_Lancamento_Cheque lfrmEstorno = new frmEstorno_Lancamento_Cheque(lstrCheque, lobjLancamento["GridCol_Lancamento_Pkey"].ToString());
            // A confirmed reversal reloads everything, because the posting data comes from the
            // same grid load as the cheques.
            if (lfrmEstorno.ShowDialog(ParentForm) == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Container for the non-visual components. svgImageCollection is created inside it, so
        /// Dispose releases it along with the others.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the filter control that Carregar_Filtro places in it.
        /// </summary>
        private XtraUserControl xtraUserControl_Filtros;
        private PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Cheques;
        private GridView gridView_Cheques;
        private GridColumn gridColumn_Banco;
        private GridColumn gridColumn_Agencia;
        private GridColumn gridColumn_Conta;
        private GridColumn gridColumn_Numero;
        private GridColumn gridColumn_Emitente;
        private GridColumn gridColumn_CPF_CNPJ;
        private GridColumn gridColumn_Bom_Para;
        private GridColumn gridColumn_Valor;
        /// <summary>
        /// The RowCellStyle handler compares against this column object to pick the one cell it
        /// colours.
        /// </summary>
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Custodia;
        private GridColumn gridColumn_Cliente;
        private GridColumn gridColumn_Titulo_Receber;
        private GridColumn gridColumn_Titulo_Receber_ID;
        private GridColumn gridColumn_Qtde_Titulos_Receber;
        private GridColumn gridColumn_Repassado_A;
        private GridColumn gridColumn_Titulo_Pagar;
        private GridColumn gridColumn_Titulo_Pagar_ID;
        private GridColumn gridColumn_Qtde_Titulos_Pagar;
        private GridColumn gridColumn_Ultimo_Lancamento;
        private GridColumn gridColumn_Lancamentos;
        private GridColumn gridColumn_Origem;
        private GridColumn gridColumn_Conta_Emissao;
        private SplitterControl splitterControl_Lancamentos;
        private PanelControl panelControl_Lancamentos;
        private LabelControl labelControl_Lancamentos;
        /// <summary>
        /// Hidden in the constructor and made visible by Criar_Ribbon only in maintenance mode.
        /// </summary>
        private RibbonControl ribbonControl_Lancamentos;
        private BarButtonItem barButtonItem_Estornar_Lancamento;
        private RibbonPage ribbonPage_Lancamentos;
        private RibbonPageGroup ribbonPageGroup_Lancamentos;
        /// <summary>
        /// Bound by Mostrar_Lancamentos to a DataView over myLancamentos, or to null when no cheque
        /// row is focused.
        /// </summary>
        private GridControl gridControl_Lancamentos;
        private GridView gridView_Lancamentos;
        private GridColumn gridColumn_Data;
        private GridColumn gridColumn_Conta_Lancamento;
        private GridColumn gridColumn_Sentido;
        private GridColumn gridColumn_Valor_Lancamento;
        private GridColumn gridColumn_Documento;
        private GridColumn gridColumn_Historico;
        private GridColumn gridColumn_Compensado;
        private GridColumn gridColumn_Estorno;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary>
        /// Components in the container are released only when disposing is true, that is, on an
        /// explicit Dispose and not during finalization.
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
        /// Builds the layout from top to bottom: the filter panel, the options bar, the cheque grid
        /// filling the middle, and a splitter above the posting panel docked at the bottom.
        /// Controls are added in reverse docking order, so the Fill grid added first takes the
        /// space the others leave. Some cheque columns, such as the bill IDs and counts, are
        /// created without Visible and start hidden. The key and code fields read in code, such as
        /// GridCol_Pkey, GridCol_Situacao_ID and GridCol_Lancamento_Pkey, have no column here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            xtraUserControl_Filtros = new XtraUserControl();
            panelControl_Opcoes_Grid = new PanelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Cheques = new GridControl();
            gridView_Cheques = new GridView();
            gridColumn_Banco = new GridColumn();
            gridColumn_Agencia = new GridColumn();
            gridColumn_Conta = new GridColumn();
            gridColumn_Numero = new GridColumn();
            gridColumn_Emitente = new GridColumn();
            gridColumn_CPF_CNPJ = new GridColumn();
            gridColumn_Bom_Para = new GridColumn();
            gridColumn_Valor = new GridColumn();
            gridColumn_Situacao = new GridColumn();
            gridColumn_Custodia = new GridColumn();
            gridColumn_Cliente = new GridColumn();
            gridColumn_Titulo_Receber = new GridColumn();
            gridColumn_Titulo_Receber_ID = new GridColumn();
            gridColumn_Qtde_Titulos_Receber = new GridColumn();
            gridColumn_Repassado_A = new GridColumn();
            gridColumn_Titulo_Pagar = new GridColumn();
            gridColumn_Titulo_Pagar_ID = new GridColumn();
            gridColumn_Qtde_Titulos_Pagar = new GridColumn();
            gridColumn_Ultimo_Lancamento = new GridColumn();
            gridColumn_Lancamentos = new GridColumn();
            gridColumn_Origem = new GridColumn();
            gridColumn_Conta_Emissao = new GridColumn();
            splitterControl_Lancamentos = new SplitterControl();
            panelControl_Lancamentos = new PanelControl();
            gridControl_Lancamentos = new GridControl();
            gridView_Lancamentos = new GridView();
            gridColumn_Data = new GridColumn();
            gridColumn_Conta_Lancamento = new GridColumn();
            gridColumn_Sentido = new GridColumn();
            gridColumn_Valor_Lancamento = new GridColumn();
            gridColumn_Documento = new GridColumn();
            gridColumn_Historico = new GridColumn();
            gridColumn_Compensado = new GridColumn();
            gridColumn_Estorno = new GridColumn();
            ribbonControl_Lancamentos = new RibbonControl();
            barButtonItem_Estornar_Lancamento = new BarButtonItem();
            ribbonPage_Lancamentos = new RibbonPage();
            ribbonPageGroup_Lancamentos = new RibbonPageGroup();
            labelControl_Lancamentos = new LabelControl();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Cheques).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Cheques).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Lancamentos).BeginInit();
            panelControl_Lancamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Lancamentos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Lancamentos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Lancamentos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();

            xtraUserControl_Filtros.Dock = DockStyle.Top;
            xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            xtraUserControl_Filtros.Size = new System.Drawing.Size(1015, 105);
            xtraUserControl_Filtros.TabIndex = 0;

            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 105);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1015, 36);
            panelControl_Opcoes_Grid.TabIndex = 1;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(815, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;

            gridControl_Cheques.Dock = DockStyle.Fill;
            gridControl_Cheques.Location = new System.Drawing.Point(0, 141);
            gridControl_Cheques.MainView = gridView_Cheques;
            gridControl_Cheques.Name = "gridControl_Cheques";
            gridControl_Cheques.Size = new System.Drawing.Size(1015, 128);
            gridControl_Cheques.TabIndex = 2;
            gridControl_Cheques.ViewCollection.AddRange(new BaseView[] { gridView_Cheques });

            gridView_Cheques.Columns.AddRange(new GridColumn[]
            {
                gridColumn_Banco,
                gridColumn_Agencia,
                gridColumn_Conta,
                gridColumn_Numero,
                gridColumn_Emitente,
                gridColumn_CPF_CNPJ,
                gridColumn_Bom_Para,
                gridColumn_Valor,
                gridColumn_Situacao,
                gridColumn_Custodia,
                gridColumn_Cliente,
                gridColumn_Titulo_Receber,
                gridColumn_Titulo_Receber_ID,
                gridColumn_Qtde_Titulos_Receber,
                gridColumn_Repassado_A,
                gridColumn_Titulo_Pagar,
                gridColumn_Titulo_Pagar_ID,
                gridColumn_Qtde_Titulos_Pagar,
                gridColumn_Ultimo_Lancamento,
                gridColumn_Lancamentos,
                gridColumn_Origem,
                gridColumn_Conta_Emissao
            });
            gridView_Cheques.GridControl = gridControl_Cheques;
            gridView_Cheques.Name = "gridView_Cheques";
            gridView_Cheques.OptionsView.ColumnAutoWidth = false;

            gridColumn_Banco.Caption = "Banco";
            gridColumn_Banco.FieldName = "GridCol_Banco";
            gridColumn_Banco.Name = "gridColumn_Banco";
            gridColumn_Banco.Visible = true;
            gridColumn_Banco.VisibleIndex = 0;
            gridColumn_Banco.Width = 60;

            gridColumn_Agencia.Caption = "Agência";
            gridColumn_Agencia.FieldName = "GridCol_Agencia";
            gridColumn_Agencia.Name = "gridColumn_Agencia";
            gridColumn_Agencia.Visible = true;
            gridColumn_Agencia.VisibleIndex = 1;
            gridColumn_Agencia.Width = 60;

            gridColumn_Conta.Caption = "Conta";
            gridColumn_Conta.FieldName = "GridCol_Conta";
            gridColumn_Conta.Name = "gridColumn_Conta";
            gridColumn_Conta.Visible = true;
            gridColumn_Conta.VisibleIndex = 2;
            gridColumn_Conta.Width = 80;

            gridColumn_Numero.Caption = "Número";
            gridColumn_Numero.FieldName = "GridCol_Numero";
            gridColumn_Numero.Name = "gridColumn_Numero";
            gridColumn_Numero.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Numero", "{0} cheque(s)") });
            gridColumn_Numero.Visible = true;
            gridColumn_Numero.VisibleIndex = 3;
            gridColumn_Numero.Width = 80;

            gridColumn_Emitente.Caption = "Emitente / Favorecido";
            gridColumn_Emitente.FieldName = "GridCol_Emitente";
            gridColumn_Emitente.Name = "gridColumn_Emitente";
            gridColumn_Emitente.Visible = true;
            gridColumn_Emitente.VisibleIndex = 4;
            gridColumn_Emitente.Width = 220;

            gridColumn_CPF_CNPJ.Caption = "CPF/CNPJ";
            gridColumn_CPF_CNPJ.FieldName = "GridCol_CPF_CNPJ";
            gridColumn_CPF_CNPJ.Name = "gridColumn_CPF_CNPJ";
            gridColumn_CPF_CNPJ.Visible = true;
            gridColumn_CPF_CNPJ.VisibleIndex = 5;
            gridColumn_CPF_CNPJ.Width = 120;

            gridColumn_Bom_Para.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Bom_Para.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Bom_Para.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Bom_Para.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Bom_Para.Caption = "Bom Para";
            gridColumn_Bom_Para.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Bom_Para.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Bom_Para.FieldName = "GridCol_Bom_Para";
            gridColumn_Bom_Para.Name = "gridColumn_Bom_Para";
            gridColumn_Bom_Para.Visible = true;
            gridColumn_Bom_Para.VisibleIndex = 6;
            gridColumn_Bom_Para.Width = 85;

            gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "GridCol_Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}") });
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 7;
            gridColumn_Valor.Width = 100;

            gridColumn_Situacao.Caption = "Situação";
            gridColumn_Situacao.FieldName = "GridCol_Situacao";
            gridColumn_Situacao.Name = "gridColumn_Situacao";
            gridColumn_Situacao.Visible = true;
            gridColumn_Situacao.VisibleIndex = 8;
            gridColumn_Situacao.Width = 90;

            gridColumn_Custodia.Caption = "Em Custódia na Conta";
            gridColumn_Custodia.FieldName = "GridCol_Custodia";
            gridColumn_Custodia.Name = "gridColumn_Custodia";
            gridColumn_Custodia.Visible = true;
            gridColumn_Custodia.VisibleIndex = 9;
            gridColumn_Custodia.Width = 180;

            gridColumn_Cliente.Caption = "Cliente";
            gridColumn_Cliente.FieldName = "GridCol_Cliente";
            gridColumn_Cliente.Name = "gridColumn_Cliente";
            gridColumn_Cliente.Visible = true;
            gridColumn_Cliente.VisibleIndex = 10;
            gridColumn_Cliente.Width = 180;

            gridColumn_Titulo_Receber.Caption = "Título a Receber";
            gridColumn_Titulo_Receber.FieldName = "GridCol_Titulo_Receber";
            gridColumn_Titulo_Receber.Name = "gridColumn_Titulo_Receber";
            gridColumn_Titulo_Receber.Visible = true;
            gridColumn_Titulo_Receber.VisibleIndex = 11;
            gridColumn_Titulo_Receber.Width = 110;

            gridColumn_Titulo_Receber_ID.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Titulo_Receber_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Titulo_Receber_ID.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Titulo_Receber_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Titulo_Receber_ID.Caption = "ID Título a Receber";
            gridColumn_Titulo_Receber_ID.FieldName = "GridCol_Titulo_Receber_ID";
            gridColumn_Titulo_Receber_ID.Name = "gridColumn_Titulo_Receber_ID";
            gridColumn_Titulo_Receber_ID.Width = 80;

            gridColumn_Qtde_Titulos_Receber.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Titulos_Receber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Titulos_Receber.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Titulos_Receber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Titulos_Receber.Caption = "Qtde. Títulos a Receber";
            gridColumn_Qtde_Titulos_Receber.FieldName = "GridCol_Qtde_Titulos_Receber";
            gridColumn_Qtde_Titulos_Receber.Name = "gridColumn_Qtde_Titulos_Receber";
            gridColumn_Qtde_Titulos_Receber.Width = 80;

            gridColumn_Repassado_A.Caption = "Repassado / Pago a";
            gridColumn_Repassado_A.FieldName = "GridCol_Repassado_A";
            gridColumn_Repassado_A.Name = "gridColumn_Repassado_A";
            gridColumn_Repassado_A.Visible = true;
            gridColumn_Repassado_A.VisibleIndex = 12;
            gridColumn_Repassado_A.Width = 180;

            gridColumn_Titulo_Pagar.Caption = "Título a Pagar";
            gridColumn_Titulo_Pagar.FieldName = "GridCol_Titulo_Pagar";
            gridColumn_Titulo_Pagar.Name = "gridColumn_Titulo_Pagar";
            gridColumn_Titulo_Pagar.Visible = true;
            gridColumn_Titulo_Pagar.VisibleIndex = 13;
            gridColumn_Titulo_Pagar.Width = 110;

            gridColumn_Titulo_Pagar_ID.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Titulo_Pagar_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Titulo_Pagar_ID.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Titulo_Pagar_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Titulo_Pagar_ID.Caption = "ID Título a Pagar";
            gridColumn_Titulo_Pagar_ID.FieldName = "GridCol_Titulo_Pagar_ID";
            gridColumn_Titulo_Pagar_ID.Name = "gridColumn_Titulo_Pagar_ID";
            gridColumn_Titulo_Pagar_ID.Width = 80;

            gridColumn_Qtde_Titulos_Pagar.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Qtde_Titulos_Pagar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Titulos_Pagar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Titulos_Pagar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Titulos_Pagar.Caption = "Qtde. Títulos a Pagar";
            gridColumn_Qtde_Titulos_Pagar.FieldName = "GridCol_Qtde_Titulos_Pagar";
            gridColumn_Qtde_Titulos_Pagar.Name = "gridColumn_Qtde_Titulos_Pagar";
            gridColumn_Qtde_Titulos_Pagar.Width = 80;

            gridColumn_Ultimo_Lancamento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Ultimo_Lancamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ultimo_Lancamento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Ultimo_Lancamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ultimo_Lancamento.Caption = "Último Lançamento";
            gridColumn_Ultimo_Lancamento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Ultimo_Lancamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Ultimo_Lancamento.FieldName = "GridCol_Ultimo_Lancamento";
            gridColumn_Ultimo_Lancamento.Name = "gridColumn_Ultimo_Lancamento";
            gridColumn_Ultimo_Lancamento.Visible = true;
            gridColumn_Ultimo_Lancamento.VisibleIndex = 14;
            gridColumn_Ultimo_Lancamento.Width = 85;

            gridColumn_Lancamentos.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Lancamentos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Lancamentos.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Lancamentos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Lancamentos.Caption = "Lançamentos";
            gridColumn_Lancamentos.FieldName = "GridCol_Lancamentos";
            gridColumn_Lancamentos.Name = "gridColumn_Lancamentos";
            gridColumn_Lancamentos.Visible = true;
            gridColumn_Lancamentos.VisibleIndex = 15;
            gridColumn_Lancamentos.Width = 80;

            gridColumn_Origem.Caption = "Origem";
            gridColumn_Origem.FieldName = "GridCol_Origem";
            gridColumn_Origem.Name = "gridColumn_Origem";
            gridColumn_Origem.Visible = true;
            gridColumn_Origem.VisibleIndex = 16;
            gridColumn_Origem.Width = 70;

            gridColumn_Conta_Emissao.Caption = "Conta do Cheque Próprio";
            gridColumn_Conta_Emissao.FieldName = "GridCol_Conta_Emissao";
            gridColumn_Conta_Emissao.Name = "gridColumn_Conta_Emissao";
            gridColumn_Conta_Emissao.Visible = true;
            gridColumn_Conta_Emissao.VisibleIndex = 17;
            gridColumn_Conta_Emissao.Width = 180;

            splitterControl_Lancamentos.Dock = DockStyle.Bottom;
            splitterControl_Lancamentos.Location = new System.Drawing.Point(0, 269);
            splitterControl_Lancamentos.Name = "splitterControl_Lancamentos";
            splitterControl_Lancamentos.Size = new System.Drawing.Size(1015, 10);
            splitterControl_Lancamentos.TabIndex = 4;
            splitterControl_Lancamentos.TabStop = false;

            panelControl_Lancamentos.Controls.Add(gridControl_Lancamentos);
            panelControl_Lancamentos.Controls.Add(ribbonControl_Lancamentos);
            panelControl_Lancamentos.Controls.Add(labelControl_Lancamentos);
            panelControl_Lancamentos.Dock = DockStyle.Bottom;
            panelControl_Lancamentos.Location = new System.Drawing.Point(0, 279);
            panelControl_Lancamentos.Name = "panelControl_Lancamentos";
            panelControl_Lancamentos.Size = new System.Drawing.Size(1015, 238);
            panelControl_Lancamentos.TabIndex = 3;

            gridControl_Lancamentos.Dock = DockStyle.Fill;
            gridControl_Lancamentos.Location = new System.Drawing.Point(2, 81);
            gridControl_Lancamentos.MainView = gridView_Lancamentos;
            gridControl_Lancamentos.Name = "gridControl_Lancamentos";
            gridControl_Lancamentos.Size = new System.Drawing.Size(1011, 155);
            gridControl_Lancamentos.TabIndex = 1;
            gridControl_Lancamentos.ViewCollection.AddRange(new BaseView[] { gridView_Lancamentos });

            gridView_Lancamentos.Columns.AddRange(new GridColumn[]
            {
                gridColumn_Data,
                gridColumn_Conta_Lancamento,
                gridColumn_Sentido,
                gridColumn_Valor_Lancamento,
                gridColumn_Documento,
                gridColumn_Historico,
                gridColumn_Compensado,
                gridColumn_Estorno
            });
            gridView_Lancamentos.GridControl = gridControl_Lancamentos;
            gridView_Lancamentos.Name = "gridView_Lancamentos";
            gridView_Lancamentos.OptionsView.ColumnAutoWidth = false;

            gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data.Caption = "Data";
            gridColumn_Data.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data.FieldName = "GridCol_Data";
            gridColumn_Data.Name = "gridColumn_Data";
            gridColumn_Data.Visible = true;
            gridColumn_Data.VisibleIndex = 0;
            gridColumn_Data.Width = 85;

            gridColumn_Conta_Lancamento.Caption = "Conta";
            gridColumn_Conta_Lancamento.FieldName = "GridCol_Conta";
            gridColumn_Conta_Lancamento.Name = "gridColumn_Conta_Lancamento";
            gridColumn_Conta_Lancamento.Visible = true;
            gridColumn_Conta_Lancamento.VisibleIndex = 1;
            gridColumn_Conta_Lancamento.Width = 220;

            gridColumn_Sentido.Caption = "Entrada/Saída";
            gridColumn_Sentido.FieldName = "GridCol_Sentido";
            gridColumn_Sentido.Name = "gridColumn_Sentido";
            gridColumn_Sentido.Visible = true;
            gridColumn_Sentido.VisibleIndex = 2;
            gridColumn_Sentido.Width = 80;

            gridColumn_Valor_Lancamento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_Lancamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Lancamento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Lancamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Lancamento.Caption = "Valor do Lançamento";
            gridColumn_Valor_Lancamento.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Valor_Lancamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Lancamento.FieldName = "GridCol_Valor_Lancamento";
            gridColumn_Valor_Lancamento.Name = "gridColumn_Valor_Lancamento";
            gridColumn_Valor_Lancamento.Visible = true;
            gridColumn_Valor_Lancamento.VisibleIndex = 3;
            gridColumn_Valor_Lancamento.Width = 110;

            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = "GridCol_Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 4;
            gridColumn_Documento.Width = 110;

            gridColumn_Historico.Caption = "Histórico";
            gridColumn_Historico.FieldName = "GridCol_Historico";
            gridColumn_Historico.Name = "gridColumn_Historico";
            gridColumn_Historico.Visible = true;
            gridColumn_Historico.VisibleIndex = 5;
            gridColumn_Historico.Width = 320;

            gridColumn_Compensado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Compensado.Caption = "Compensado";
            gridColumn_Compensado.FieldName = "GridCol_Compensado";
            gridColumn_Compensado.Name = "gridColumn_Compensado";
            gridColumn_Compensado.Visible = true;
            gridColumn_Compensado.VisibleIndex = 6;
            gridColumn_Compensado.Width = 80;

            gridColumn_Estorno.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Estorno.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Estorno.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Estorno.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Estorno.Caption = "Estorno";
            gridColumn_Estorno.FieldName = "GridCol_Estorno";
            gridColumn_Estorno.Name = "gridColumn_Estorno";
            gridColumn_Estorno.Visible = true;
            gridColumn_Estorno.VisibleIndex = 7;
            gridColumn_Estorno.Width = 70;

            ribbonControl_Lancamentos.AllowMinimizeRibbon = false;
            ribbonControl_Lancamentos.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Lancamentos.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Lancamentos.ExpandCollapseItem.Id = 0;
            ribbonControl_Lancamentos.Items.AddRange(new BarItem[]
            {
                ribbonControl_Lancamentos.ExpandCollapseItem,
                barButtonItem_Estornar_Lancamento
            });
            ribbonControl_Lancamentos.Location = new System.Drawing.Point(2, 24);
            ribbonControl_Lancamentos.MaxItemId = 2;
            ribbonControl_Lancamentos.Name = "ribbonControl_Lancamentos";
            ribbonControl_Lancamentos.Pages.AddRange(new RibbonPage[] { ribbonPage_Lancamentos });
            ribbonControl_Lancamentos.RibbonStyle = RibbonControlStyle.Office2019;
            ribbonControl_Lancamentos.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Lancamentos.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Lancamentos.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Lancamentos.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Lancamentos.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Lancamentos.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl_Lancamentos.ShowQatLocationSelector = false;
            ribbonControl_Lancamentos.ShowToolbarCustomizeItem = false;
            ribbonControl_Lancamentos.Size = new System.Drawing.Size(1011, 57);
            ribbonControl_Lancamentos.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Lancamentos.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;

            barButtonItem_Estornar_Lancamento.Caption = "Estornar Lançamento";
            barButtonItem_Estornar_Lancamento.Id = 1;
            barButtonItem_Estornar_Lancamento.Name = "barButtonItem_Estornar_Lancamento";

            ribbonPage_Lancamentos.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup_Lancamentos });
            ribbonPage_Lancamentos.Name = "ribbonPage_Lancamentos";
            ribbonPage_Lancamentos.Text = "Lançamentos";

            ribbonPageGroup_Lancamentos.ItemLinks.Add(barButtonItem_Estornar_Lancamento);
            ribbonPageGroup_Lancamentos.Name = "ribbonPageGroup_Lancamentos";
            ribbonPageGroup_Lancamentos.Text = "Lançamentos";

            labelControl_Lancamentos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            labelControl_Lancamentos.Appearance.Options.UseFont = true;
            labelControl_Lancamentos.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl_Lancamentos.Dock = DockStyle.Top;
            labelControl_Lancamentos.Location = new System.Drawing.Point(2, 2);
            labelControl_Lancamentos.Name = "labelControl_Lancamentos";
            labelControl_Lancamentos.Padding = new Padding(4, 4, 0, 4);
            labelControl_Lancamentos.Size = new System.Drawing.Size(1011, 22);
            labelControl_Lancamentos.TabIndex = 0;
            labelControl_Lancamentos.Text = "Lançamentos do cheque";

            svgImageCollection.Add("refund", "image://svgimages/outlook inspired/refund.svg");
            svgImageCollection.Add("business_bank", "image://svgimages/icon builder/business_bank.svg");

            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Cheques);
            Controls.Add(splitterControl_Lancamentos);
            Controls.Add(panelControl_Lancamentos);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(xtraUserControl_Filtros);
            Name = "uscManutencao_Extrato_Bancario_Cheques";
            Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Cheques).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Cheques).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Lancamentos).EndInit();
            panelControl_Lancamentos.ResumeLayout(false);
            panelControl_Lancamentos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Lancamentos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Lancamentos).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Lancamentos).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }
    }
}
