/*
 * Lists cheques matching the filter in the upper grid, and below it the ledger entries of
 * whichever cheque has focus, with ribbon actions to add, open, delete, return or deposit cheques
 * and to reverse an entry. Atualizar_Grid runs one stored procedure on a worker thread. Its first
 * result table feeds the cheque grid, and its second is kept whole in myLancamentos, which
 * Mostrar_Lancamentos filters by the focused cheque key on each focus change. Every action that
 * ends in success calls Atualizar_Grid again, so both grids reload together. The filter control
 * must be assigned before any refresh, because the query reads it.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Cheques;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Manutenção de Cheques da Carteira: lista a custódia da casa com o que cada cheque
    /// virou (próprio, repasse, depósito, devolvido). Gerente de módulo + manutenção em um só.
    /// </summary>
    public partial class uscManutencao_Extrato_Bancario_Cheques : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes to key the saved grid layouts of the
        /// logged user, so it must stay a valid Guid string or loading throws.
        /// </summary>
        private const string myGrid_Layout_ID = "5B1F3C7E-2A9D-4E61-9C3B-8D7A4F2E6C19";

        #region Propriedades
        private uscManutencao_Extrato_Bancario_Cheques_Filtro myFiltro;
        /// <summary>
        /// Write-only. Carregar_Filtro docks this control into the filter panel, and Atualizar_Grid
        /// reads every search value from it.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Cheques_Filtro CALTARIX_Componente_Filtro
        {
            set { myFiltro = value; }
        }

        /// <summary>
        /// The busy state is the grid's own progress panel, so the getter reports whatever started
        /// or stopped that panel. Atualizar_Grid uses it as its guard against running twice at
        /// once.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Cheques.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    gridControl_Cheques.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Cheques.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Manutenção vs apenas consulta.
        /// </summary>
        public bool CALTARIX_Manutencao { get; set; } = false;
        #endregion

        #region Variáveis
        /// <summary>
        /// Keeps Carregar from running Inicializar_Componentes more than once, which would attach
        /// the style handlers and load layouts again.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Set when Atualizar_Grid is called while a load is running, and consumed when that load
        /// ends. Any number of calls during one load therefore collapse into a single extra reload.
        /// </summary>
        private bool myAtualizacao_Pendente = false;
        // Lançamentos de todos os cheques do grid, carregados de uma vez; cada foco só filtra
        // o painel inferior
        private DataTable myLancamentos = null;
        #endregion

        public uscManutencao_Extrato_Bancario_Cheques()
        {
            InitializeComponent();

            // Moving focus only re-filters the cached entries table and makes no database call.
            gridView_Cheques.FocusedRowChanged += (s, e) => { Mostrar_Lancamentos(); };
            barButtonItem_Estornar_Lancamento.ItemClick += (s, e) => { Estornar_Lancamento(); };

            // Hidden here; Criar_Ribbon later shows it only in maintenance mode.
            ribbonControl_Lancamentos.Visible = false;
            ribbonControl_Lancamentos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Lancamentos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            barButtonItem_Estornar_Lancamento.ImageIndex = 17;
            barButtonItem_Estornar_Lancamento.LargeImageIndex = 17;

            // Duplo clique abre o cheque, só com permissão de manutenção
            gridView_Cheques.DoubleClick += (s, e) =>
            {
                if (!this.CALTARIX_Manutencao)
                    return;
                // Converts the mouse position to grid coordinates, so double clicks on headers,
                // empty space, or rows with a negative handle (group or special rows) do nothing.
                GridHitInfo objHit = gridView_Cheques.CalcHitInfo(gridControl_Cheques.PointToClient(Control.MousePosition));
                if (objHit.InRow && objHit.RowHandle >= 0)
                    Detalhar_Cheque();
            };
        }

        #region Métodos
        /// <summary>
        /// The cheque grid gets auto-filter, footer, grouping and search; the entries grid is a
        /// plain read-only list without any of them.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objAtri_Cheques = new ExtGridView.GridView_Atributos()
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
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Cheques, objAtri_Cheques);

            ExtGridView.GridView_Atributos objAtri_Lancamentos = new ExtGridView.GridView_Atributos()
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
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Lancamentos, objAtri_Lancamentos);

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
            // Layouts are loaded for the logged user under the constant layout id.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Only the Situação cell is colored. The test reads the field GridCol_Situacao_ID,
            // which has no grid column, rather than the displayed text, and Trim lets a padded
            // value such as "DV " still match.
            gridView_Cheques.RowCellStyle += (s, e) =>
            {
                if (e.RowHandle < 0 || e.Column != gridColumn_Situacao)
                    return;
                object objSituacao = gridView_Cheques.GetRowCellValue(e.RowHandle, "GridCol_Situacao_ID");
                if (objSituacao != null && objSituacao != DBNull.Value && objSituacao.ToString().Trim() == "DV")
                    e.Appearance.ForeColor = Color.Red;
            };

            gridView_Lancamentos.RowStyle += (s, e) =>
            {
                if (e.RowHandle < 0)
                    return;
                // The whole entry row turns red when GridCol_Estorno is true; null or DBNull
                // counts as not reversed.
                object objEstorno = gridView_Lancamentos.GetRowCellValue(e.RowHandle, "GridCol_Estorno");
                if (objEstorno != null && objEstorno != DBNull.Value && Convert.ToBoolean(objEstorno))
                    e.Appearance.ForeColor = Color.Red;
            };
        }

        /// <summary>
        /// Can be called repeatedly; only the first call configures the grids.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            myCarregado = true;
        }

        /// <summary>
        /// CALTARIX_Componente_Filtro must be assigned first. Atualizar_Grid reads the filter fields
        /// through myFiltro.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Clearing first means a second call replaces the filter control instead of stacking
            // another copy.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// async void, so callers do not wait. The query runs on the thread pool, and the code
        /// after await resumes on the UI thread, where DataSource and the labels are set.
        /// </summary>
        public async void Atualizar_Grid()
        {
            // A call during a running load only queues one more refresh and returns.
            if (this.CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Cheques_Atualizar_Grid");
            // Nullable filter values go as DBNull when empty. For example, no start date and an
            // end date of 31/01 send @Bom_Para_De = DBNull and @Bom_Para_Ate = that date.
            objSP.Adicionar_Parametro("@Situacao", SqlDbType.VarChar, myFiltro.Situacao, false);
            if (!myFiltro.Bom_Para_De.HasValue)
                objSP.Adicionar_Parametro("@Bom_Para_De", SqlDbType.DateTime, DBNull.Value, false);
            else
                objSP.Adicionar_Parametro("@Bom_Para_De", SqlDbType.DateTime, myFiltro.Bom_Para_De.Value, false);
            if (!myFiltro.Bom_Para_Ate.HasValue)
                objSP.Adicionar_Parametro("@Bom_Para_Ate", SqlDbType.DateTime, DBNull.Value, false);
            else
                objSP.Adicionar_Parametro("@Bom_Para_Ate", SqlDbType.DateTime, myFiltro.Bom_Para_Ate.Value, false);
            objSP.Adicionar_Parametro("@Numero", SqlDbType.VarChar, myFiltro.Numero, false);
            objSP.Adicionar_Parametro("@Emitente", SqlDbType.VarChar, myFiltro.Emitente, false);
            if (!myFiltro.Valor.HasValue)
                objSP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, DBNull.Value, false);
            else
                objSP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, myFiltro.Valor.Value, false);
            // Título de onde veio a abertura do filtro
            if (!String.IsNullOrWhiteSpace(myFiltro.Titulo_Pkey))
            {
                // Both title parameters are sent only when Titulo_Pkey has non-blank text;
                // otherwise they are left out of the call entirely.
                objSP.Adicionar_Parametro("@Titulo_Pkey", SqlDbType.Char, myFiltro.Titulo_Pkey, false);
                objSP.Adicionar_Parametro("@Titulo_Natureza", SqlDbType.Char, myFiltro.Titulo_Natureza, false);
            }

            // Set before the task starts, so a second call arriving during the await sees the busy
            // state.
            CALTARIX_Trabalhando = true;
            Exception exErro;
            try
            {
                // Carregar_Stored_Procedure returns exceptions rather than throwing them. This
                // catch covers failures in reading the results here, for example an index error if
                // fewer than two tables come back.
                exErro = await Task.Run<Exception>(() => { return Carregar_Stored_Procedure(objSP); });
                if (exErro == null)
                {
                    // The entries table is replaced before the grid's DataSource. Rebinding can
                    // move focus and fire FocusedRowChanged, and Mostrar_Lancamentos must then
                    // already find the new table. On error both keep their previous data.
                    myLancamentos = objSP.Retorno_DataSet.Tables[1];
                    gridControl_Cheques.DataSource = objSP.Retorno_DataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                // Runs in finally, so the entries panel and busy state are reset even after a
                // failure.
                Mostrar_Lancamentos();
                CALTARIX_Trabalhando = false;
            }

            // A queued refresh replays at once, and any error from this load is not shown; only
            // the outcome of the newer load is reported.
            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                Atualizar_Grid();
                return;
            }
            if (exErro != null)
                Util.Erros.Processar_Erro_Flyout(exErro, this);
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. It returns null on success, with the
        /// result left in objSP.Retorno_DataSet, or else the caught exception. The connection is
        /// closed in finally only if it is open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        #region Lançamentos
        /// <summary>
        /// Clears the panel and resets the caption when no data row has focus, the key is null or
        /// DBNull, or nothing has been loaded yet.
        /// </summary>
        private void Mostrar_Lancamentos()
        {
            object objPkey = gridView_Cheques.FocusedRowHandle >= 0 ? gridView_Cheques.GetFocusedRowCellValue("GridCol_Pkey") : null;
            if (myLancamentos == null || objPkey == null || objPkey == DBNull.Value)
            {
                gridControl_Lancamentos.DataSource = null;
                labelControl_Lancamentos.Text = "Lançamentos do cheque";
                return;
            }

            // The key is quoted as a string literal with single quotes doubled. Key abc becomes
            // GridCol_Cheque_Pkey = 'abc', and O'X becomes 'O''X', so the filter expression stays
            // valid.
            DataView objFiltro = new DataView(myLancamentos)
            {
                RowFilter = "GridCol_Cheque_Pkey = '" + objPkey.ToString().Replace("'", "''") + "'"
            };
            gridControl_Lancamentos.DataSource = objFiltro;
            string strNumero = gridView_Cheques.GetFocusedRowCellValue("GridCol_Numero")?.ToString() ?? String.Empty;
            // Zero matches gets its own caption; otherwise it shows the count. Cheque 000123 with
            // 2 entries reads "Lançamentos do cheque 000123: 2".
            labelControl_Lancamentos.Text = objFiltro.Count == 0
                ? "Lançamentos do cheque " + strNumero + ": nenhum (nunca entrou em conta)"
                : String.Format("Lançamentos do cheque {0}: {1}", strNumero, objFiltro.Count);
        }
        #endregion

        #region Ribbon
        /// <summary>
        /// Reads CALTARIX_Manutencao once, so that property must be set before this call; changing
        /// it later does not change the ribbon. The Fechar group is added in both modes.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            if (this.CALTARIX_Manutencao)
            {
                DevExpress.XtraBars.Ribbon.RibbonPageGroup objGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
                objGroup_Principal.Tag = "##";
                DevExpress.XtraBars.BarButtonItem btnCriar = objGroup_Principal.CALTARIX_Criar_Botao_Novo();
                btnCriar.ItemClick += (s, e) => { Novo_Cheque(); };
                DevExpress.XtraBars.BarButtonItem btnDetalhes = objGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
                btnDetalhes.ItemClick += (s, e) => { Detalhar_Cheque(); };
                DevExpress.XtraBars.BarButtonItem btnExcluir = objGroup_Principal.CALTARIX_Criar_Botao_Excluir();
                btnExcluir.ItemClick += (s, e) => { Excluir_Cheque(); };

                DevExpress.XtraBars.Ribbon.RibbonPageGroup objGroup_Devolucao = objRibbonPage.CALTARIX_Criar_Grupo("Devolução", "ribbonPageGroup_Devolucao");
                objGroup_Devolucao.Tag = "##";
                DevExpress.XtraBars.BarButtonItem btnDevolver = objGroup_Devolucao.CALTARIX_Criar_Botao("Devolver", "barButtonItem_Devolver", svgImageCollection["refund"], null);
                btnDevolver.ItemClick += (s, e) => { Devolver_Cheque(); };

                DevExpress.XtraBars.Ribbon.RibbonPageGroup objGroup_Deposito = objRibbonPage.CALTARIX_Criar_Grupo("Depósito", "ribbonPageGroup_Deposito");
                objGroup_Deposito.Tag = "##";
                DevExpress.XtraBars.BarButtonItem btnDepositar = objGroup_Deposito.CALTARIX_Criar_Botao("Depositar", "barButtonItem_Depositar", svgImageCollection["business_bank"], null);
                btnDepositar.ItemClick += (s, e) => { Depositar_Cheques(); };
            }

            // Na consulta não tem estorno, só os lançamentos do cheque
            ribbonControl_Lancamentos.Visible = this.CALTARIX_Manutencao;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem btnFechar = objGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the hosting form, not just this control.
            btnFechar.ItemClick += (s, e) => { this.ParentForm.Close(); };
        }
        #endregion

        #region Cadastro / ações
        /// <summary>
        /// Returns an empty string when the focus is not on a data row (negative handle) or the key
        /// is null or DBNull. Callers test the result with IsNullOrWhiteSpace.
        /// </summary>
        private string Cheque_Em_Foco()
        {
            if (gridView_Cheques.FocusedRowHandle < 0)
                return String.Empty;
            object objPkey = gridView_Cheques.GetFocusedRowCellValue("GridCol_Pkey");
            return objPkey == null || objPkey == DBNull.Value ? String.Empty : objPkey.ToString();
        }

        // null com o erro já mostrado quando o registro não foi lido
        private Manutencao_Cheque Carregar_Cheque_Em_Foco()
        {
            string strPkey = Cheque_Em_Foco();
            if (String.IsNullOrWhiteSpace(strPkey))
            {
                Util.Mensagem.Exibir_Informacao("Escolha um cheque na lista.");
                return null;
            }
            Manutencao_Cheque objManutencao = new Manutencao_Cheque(Util.Sessao.Sessao_Atual);
            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception exErro = null;
            try
            {
                // Iniciar and Descansar bracket the synchronous load. Descansar sits in finally so
                // the busy indicator ends even on error.
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objManutencao.Conexao = objConexao;
                exErro = objManutencao.Carregar(strPkey);
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // Detaches the connection so the returned object holds none. Callers that write
                // again attach a fresh one, as Excluir_Cheque does.
                objManutencao.Conexao = null;
            }
            if (exErro != null)
            {
                Util.Erros.Processar_Erro(exErro);
                return null;
            }
            return objManutencao;
        }

        private void Novo_Cheque()
        {
            Manutencao_Cheque objManutencao = new Manutencao_Cheque(Util.Sessao.Sessao_Atual);
            BriveVan.Financeiro.Cheques.frmCheque frm = new BriveVan.Financeiro.Cheques.frmCheque(objManutencao);
            // Refreshes only when the dialog returns OK.
            if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                Atualizar_Grid();
        }

        private void Detalhar_Cheque()
        {
            Manutencao_Cheque objManutencao = Carregar_Cheque_Em_Foco();
            if (objManutencao == null)
                return;
            BriveVan.Financeiro.Cheques.frmCheque frm = new BriveVan.Financeiro.Cheques.frmCheque(objManutencao);
            // Also refreshes when frm.Alterou_Titulos is true, so title links changed in the
            // dialog show up even if it closes without OK.
            if (frm.ShowDialog(this.ParentForm) == DialogResult.OK || frm.Alterou_Titulos)
                Atualizar_Grid();
        }

        private void Excluir_Cheque()
        {
            Manutencao_Cheque objManutencao = Carregar_Cheque_Em_Foco();
            if (objManutencao == null)
                return;
            // {2:C2} formats the value as currency in the current culture. The note about linked
            // titles is added only when Titulos is above zero; with Titulos = 2 a second line says
            // it is linked to 2 títulos.
            string strMensagem = String.Format("Excluir o cheque {0}, de {1}, no valor de {2:C2}?",
                                                 objManutencao.Numero, objManutencao.Emitente, objManutencao.Valor);
            if (objManutencao.Titulos > 0)
                strMensagem += String.Format("{0}Ele está vinculado a {1} título(s); o vínculo sai junto.",
                                              Environment.NewLine, objManutencao.Titulos);
            // Any answer but Yes stops before a connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(strMensagem) != DialogResult.Yes)
                return;
            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception exErro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objManutencao.Conexao = objConexao;
                exErro = objManutencao.Excluir();
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                objManutencao.Conexao = null;
            }
            if (exErro != null)
            {
                Util.Erros.Processar_Erro(exErro);
                return;
            }
            // Reloads only after a successful delete. On error the message is shown and the list
            // stays as it was.
            Atualizar_Grid();
        }

        private void Devolver_Cheque()
        {
            string strPkey = Cheque_Em_Foco();
            if (String.IsNullOrWhiteSpace(strPkey))
            {
                Util.Mensagem.Exibir_Informacao("Escolha um cheque na lista.");
                return;
            }
            // The dialog gets only the cheque key and is given no loaded record.
            BriveVan.Financeiro.Cheques.frmDevolucao_Cheque frm = new BriveVan.Financeiro.Cheques.frmDevolucao_Cheque(strPkey);
            if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                Atualizar_Grid();
        }

        private void Depositar_Cheques()
        {
            // Int32.MinValue and an empty key are what the deposit dialog receives when no row has
            // focus or the row has no custody id.
            int iCustodia_ID = Int32.MinValue;
            string strCheque_Pkey = String.Empty;
            DataRowView objRow = gridView_Cheques.FocusedRowHandle >= 0 ? gridView_Cheques.GetFocusedRow() as DataRowView : null;
            // The Contains check avoids an exception when the loaded table has no
            // GridCol_Custodia_ID column.
            if (objRow != null && objRow.Row.Table.Columns.Contains("GridCol_Custodia_ID") &&
                objRow["GridCol_Custodia_ID"] != DBNull.Value)
            {
                iCustodia_ID = Convert.ToInt32(objRow["GridCol_Custodia_ID"]);
                strCheque_Pkey = objRow["GridCol_Pkey"].ToString();
            }
            BriveVan.Financeiro.Cheques.frmDeposito_Cheques frm = new BriveVan.Financeiro.Cheques.frmDeposito_Cheques(iCustodia_ID, strCheque_Pkey);
            if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                Atualizar_Grid();
        }

        private void Estornar_Lancamento()
        {
            string strPkey = Cheque_Em_Foco();
            // GetFocusedRow gives null when the entries grid is empty or its focus is not on a
            // data row. Both a cheque and one of its entries must be focused.
            DataRowView objRow = gridView_Lancamentos.GetFocusedRow() as DataRowView;
            if (String.IsNullOrWhiteSpace(strPkey) || objRow == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha na grade de lançamentos do cheque o lançamento que vai ser estornado.");
                return;
            }
            BriveVan.Financeiro.Cheques.frmEstorno_Lancamento_Cheque frm =
                new BriveVan.Financeiro.Cheques.frmEstorno_Lancamento_Cheque(strPkey, objRow["GridCol_Lancamento_Pkey"].ToString());
            if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                Atualizar_Grid();
        }
        #endregion
        #endregion
    }
}
