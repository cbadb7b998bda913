/*
 * Shows one row per customer with contact, credit, open-item and payment-history figures, loaded
 * from a stored procedure into a banded grid. The host must set CALTARIX_Componente_Filtro before
 * Atualizar_Grid runs, because the filter builds the procedure call. Carregar must run before
 * first use; it configures the grid, the options bar and the history combo. Atualizar_Grid adds
 * the selected month count to the procedure, runs it off the UI thread and binds the first result
 * table. Criar_Ribbon wires the ribbon buttons. Gerenciar_Ribbon re-evaluates which buttons are
 * enabled on grid focus and selection changes and after every load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;

using CALTARIX;
using static BriveVan.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    public partial class uscManutencao_Clientes_Financeiro : XtraUserControl
    {
        #region Componentes

        /// <summary>
        /// Stays null until Criar_Ribbon runs; until then Gerenciar_Ribbon returns at once, so grid
        /// events fired earlier leave the ribbon untouched.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        private uscManutencao_Clientes_Filtro myUscManutencao_Clientes_Filtro;
        /// <summary>
        /// Moves the clear-filters subscription from the old filter to the new one, so replacing
        /// the filter never leaves this control listening to two filters. Setting null only
        /// unsubscribes.
        /// </summary>
        public uscManutencao_Clientes_Filtro CALTARIX_Componente_Filtro
        {
            set
            {
                if (myUscManutencao_Clientes_Filtro != null)
                    myUscManutencao_Clientes_Filtro.CALTARIX_Limpar_Filtros -= MyUscManutencao_Clientes_Filtro_CALTARIX_Limpar_Filtros;
                myUscManutencao_Clientes_Filtro = value;
                if (myUscManutencao_Clientes_Filtro != null)
                    myUscManutencao_Clientes_Filtro.CALTARIX_Limpar_Filtros += MyUscManutencao_Clientes_Filtro_CALTARIX_Limpar_Filtros;
            }
        }

        /// <summary>
        /// The busy state lives in the grid's progress panel rather than in a field. Atualizar_Grid
        /// reads it to refuse a second load while one is running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Consulta.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region Implementação

        /// <summary>
        /// Guards Inicializar_Componentes, which appends combo items and event handlers and would
        /// duplicate them if run twice.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Fixed key under which this grid's saved layouts are loaded for the logged-in user; a
        /// different value reads a different layout set.
        /// </summary>
        private const string myGrid_Layout_ID = "E4EF28A1-0573-4562-8CEC-8A3D8D43444A";

        /// <summary>
        /// Kept as a string because combo item keys are strings. The same value is the fallback,
        /// the combo item key and the reset target after filters are cleared.
        /// </summary>
        private const string cntHistorico_Padrao = "24";

        /// <summary>
        /// Reads the key of the selected combo item, for example "36" gives 36. With nothing
        /// selected it falls back to 24. All three keys added in Inicializar_Componentes are
        /// numeric, so Convert.ToInt32 succeeds for any of them.
        /// </summary>
        private int CALTARIX_Meses_Historico
        {
            get
            {
                Dicionario objItem_Selecionado = comboBoxEdit_Historico.CALTARIX_Pegar_Item();
                if (objItem_Selecionado == null)
                    return Convert.ToInt32(cntHistorico_Padrao);
                else
                    return Convert.ToInt32(objItem_Selecionado.Chave);
            }
        }
        #endregion

        public uscManutencao_Clientes_Financeiro()
        {
            // The constructor only builds the layout and wires grid events; grid options and combo
            // items come later from Carregar.
            InitializeComponent();

            bandedGridView_Consulta.DoubleClick += (s, e) =>
            {
                Abrir_Central_Informacoes_Cliente();
            };

            bandedGridView_Consulta.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            bandedGridView_Consulta.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        #region Métodos

        /// <summary>
        /// Runs once through Carregar. It sets the grid look and behaviour, hands the grid and
        /// filter panel to the options bar, loads saved layouts and fills the history combo with
        /// 12, 24 and 36 months, selecting 24.
        /// </summary>
        private void Inicializar_Componentes()
        {
            #region GridView

            ExtGridView.GridView_Atributos objGridView_Metodos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,

                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,

                Permitir_Filtrar_Coluna = true
            };
            bandedGridView_Consulta.CALTARIX_Ajustar_UI(objGridView_Metodos);

            #endregion

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);

            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // BeginUpdate/EndUpdate batch the three additions into one refresh.
            comboBoxEdit_Historico.Properties.BeginUpdate();
            comboBoxEdit_Historico.CALTARIX_Adicionar_Item("12", "12 meses");
            comboBoxEdit_Historico.CALTARIX_Adicionar_Item(cntHistorico_Padrao, "24 meses");
            comboBoxEdit_Historico.CALTARIX_Adicionar_Item("36", "36 meses");
            comboBoxEdit_Historico.Properties.EndUpdate();
            // Selecting the default only works after the items exist, hence after EndUpdate.
            comboBoxEdit_Historico.CALTARIX_Posicionar_Item(cntHistorico_Padrao);
            comboBoxEdit_Historico.CALTARIX_Criar_SuperToolTip("Histórico", null,
                "Período, terminando hoje, em que os recebimentos da banda de pagamentos são medidos." + Environment.NewLine +
                "Crédito e títulos em aberto não dependem dele: são sempre a posição de hoje.");
            // The label follows the combo at once, but the payment band caption changes only after
            // a successful reload. Between a combo change and the next load, the two can show
            // different month counts.
            comboBoxEdit_Historico.EditValueChanged += (s, e) => Exibir_Explicacao();
            Exibir_Explicacao();
        }

        /// <summary>
        /// Safe to call repeatedly: only the first call initializes.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            myCarregado = true;
        }

        #region Filtro

        public void Carregar_Filtro()
        {
            // A WinForms control has a single parent, so adding the shared filter here removes it
            // from whatever container held it before.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Clientes_Filtro);
        }

        private void MyUscManutencao_Clientes_Filtro_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
            // Restores the 24-month default when filters are cleared. The count check skips this
            // before Carregar has filled the combo.
            if (comboBoxEdit_Historico.Properties.Items.Count > 0)
                comboBoxEdit_Historico.CALTARIX_Posicionar_Item(cntHistorico_Padrao);
        }

        #endregion

        #region Painel de Informações

        private void Exibir_Explicacao()
        {
            labelControl_Explicacao.Text = "Crédito e títulos em aberto são a posição de hoje. Limite disponível é o limite vigente menos os títulos em aberto. " +
                string.Format("Pagamentos dos {0} meses até hoje.", CALTARIX_Meses_Historico);
        }

        #endregion

        #region Conteúdo do Grid

        private void Exibir_Titulos_Historico(int iMeses)
        {
            gridBand_Pagamento.Caption = string.Format("Pagamento em {0} Meses", iMeses);
        }

        /// <summary>
        /// Async void, so every exception is caught inside and routed to Erros. bSilent suppresses
        /// the confirmation for an unfiltered load, as used after a mass change.
        /// </summary>
        public async void Atualizar_Grid(bool bSilent = false)
        {
            if (CALTARIX_Trabalhando) return;

            bool bFiltro = false;
            // bFiltro reports whether the user set any filter criterion.
            Stored_Procedure objSP = myUscManutencao_Clientes_Filtro.CALTARIX_Montar_Stored_Procedure(
                "sp_uscManutencao_Clientes_Financeiro_Atualizar_Grid", out bFiltro);

            // Captured once so the procedure parameter and the band caption use the same value
            // even if the combo changes during the load.
            int iMeses_Historico = CALTARIX_Meses_Historico;
            // TinyInt holds 0–255; the offered values 12, 24 and 36 fit.
            objSP.Adicionar_Parametro("@Meses_Historico", SqlDbType.TinyInt, iMeses_Historico);

            // With no filter and not silent, the user must confirm. Answering No returns before
            // the busy flag is set, so nothing needs undoing.
            if ((!bFiltro) && (!bSilent))
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == DialogResult.No)
                    return;
            }

            CALTARIX_Trabalhando = true;
            try
            {
                // The procedure runs on the thread pool. The exception comes back as a value, and
                // the code after the await resumes on the UI thread where binding is allowed.
                var exCarregar = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (exCarregar == null)
                {
                    // Only the first table of the returned data set is shown.
                    gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
                    Exibir_Titulos_Historico(iMeses_Historico);
                }
                else
                    Erros.Processar_Erro(exCarregar);
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success and failure alike, so the ribbon reflects the current rows and
                // the busy panel is always cleared.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Returns null on success or the caught exception otherwise. The connection is closed only
        /// when it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient conexaoSqlClient = null;
            try
            {
                conexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
                conexaoSqlClient.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (conexaoSqlClient != null)
                    if (conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                        conexaoSqlClient.Fechar();
            }
        }

        private void Abrir_Central_Informacoes_Cliente()
        {
            // A negative handle means no data row has focus, for example a group row or an empty
            // grid.
            if (bandedGridView_Consulta.FocusedRowHandle < 0) return;

            // Reads the key from the hidden cust_pkey column, which stays invisible but is still
            // present in the data.
            string sCust_PKey = bandedGridView_Consulta.GetFocusedRowCellValue("cust_pkey").ToString();

            Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(sCust_PKey, false);
        }

        private void Abrir_Detalhes_Cliente()
        {
            // Acts only when exactly one row is selected, matching the rule that enables the
            // Detalhes button.
            List<string> lstCust_PKey = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey", false);
            if (lstCust_PKey.Count != 1) return;

            clsManutencao_Clientes_Acoes.Abrir_Detalhes(lstCust_PKey[0]);
        }

        private void Alteracao_Massa_Clientes()
        {
            List<string> lstCust_PKey = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey", false);

            // Passes this method's full type and name as the caller identifier. When the action
            // reports true, the grid reloads without the unfiltered-load question.
            if (clsManutencao_Clientes_Acoes.Alteracao_Massa(FindForm(), lstCust_PKey,
                $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()"))
                Atualizar_Grid(true);
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Enables Detalhes for exactly one selected key, Centro de Informações for any focused
        /// data row and Alteração em Massa for one or more selected keys. The empty catch drops any
        /// exception raised while finding or casting the buttons.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            try
            {
                List<string> lstSelecionadas_Chaves = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey", false);

                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")).Enabled =
                    (lstSelecionadas_Chaves.Count == 1);

                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Info_Cli")).Enabled =
                    (bandedGridView_Consulta.FocusedRowHandle >= 0);

                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alteracao_Massa")).Enabled =
                    (lstSelecionadas_Chaves.Count >= 1);
            }
            catch { }
        }

        /// <summary>
        /// Stores the ribbon for Gerenciar_Ribbon, builds the Avançado and Fechar groups and their
        /// click handlers, then sets the initial enabled state.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            #region Manutenção

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            objRibbonPageGroup_Avancado.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objDet = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao_Detalhes();
            objDet.ItemClick += (s, e) =>
            {
                Abrir_Detalhes_Cliente();
            };

            DevExpress.XtraBars.BarButtonItem objInfo = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Centro de Informações", "barButtonItem_Info_Cli", svgImageCollection["bo_mydetails"]);
            objInfo.ItemClick += (s, e) =>
            {
                Abrir_Central_Informacoes_Cliente();
            };

            DevExpress.XtraBars.BarButtonItem objAlt_Massa = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Alteração em Massa", "barButtonItem_Alteracao_Massa",
                CALTARIX.Resources.Icones_16.Editar, CALTARIX.Resources.Icones_32.Editar);
            objAlt_Massa.ItemClick += (s, e) =>
            {
                Alteracao_Massa_Clientes();
            };

            #endregion

            #region Fechar

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objG_Fechar = objPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objG_Fechar.ItemClick += (s, e) =>
            {
                // Closes the form hosting this control, not just the control.
                ParentForm.Close();
            };

            #endregion

            Gerenciar_Ribbon();
        }
        #endregion
    }
    #endregion
}
