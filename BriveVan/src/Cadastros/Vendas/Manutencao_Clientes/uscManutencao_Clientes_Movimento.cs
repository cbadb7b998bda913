/*
 * Lists the customers matched by the embedded filter control, with their latest invoice, order and
 * quote, their movement and two 12-month sales windows, all counted up to a chosen base date. The
 * host assigns the filter through CALTARIX_Componente_Filtro, calls Carregar once for setup and
 * Carregar_Filtro to place the filter, and calls Criar_Ribbon to add the action buttons.
 * Atualizar_Grid asks the filter to build the stored procedure, adds the base date, runs it on a
 * background task and binds the first result table to the grid. Focus and selection changes in the
 * grid re-evaluate which ribbon buttons are enabled, but only after Criar_Ribbon has stored the
 * ribbon.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;

#endregion Using Directives

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    public partial class uscManutencao_Clientes_Movimento : XtraUserControl
    {
        #region Variáveis Globais

        /// <summary>
        /// Parsed with Guid.Parse when layouts are loaded, so it must stay a well-formed GUID
        /// string or setup throws.
        /// </summary>
        private const string myGrid_Layout_ID = "D6174AB8-8C36-47B4-A62E-96E54E8F1207";

        /// <summary>
        /// Stays null until Criar_Ribbon runs; Gerenciar_Ribbon does nothing while it is null.
        /// </summary>
        RibbonControl myRibbonControl;

        /// <summary>
        /// Atualizar_Grid dereferences this without a null check, so the filter must be assigned
        /// before any refresh.
        /// </summary>
        uscManutencao_Clientes_Filtro myUscManutencao_Clientes_Filtro;

        #endregion Variáveis Globais

        #region Métodos de Inicialização

        /// <summary>
        /// The grid events are wired here, so they are live even before Carregar. Double-click
        /// opens the information center for the focused row, and both focus and selection changes
        /// refresh the ribbon button states.
        /// </summary>
        public uscManutencao_Clientes_Movimento()
        {
            InitializeComponent();

            bandedGridView_Consulta.DoubleClick += (s, e) => Abrir_Central_Informacoes_Cliente();

            bandedGridView_Consulta.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            bandedGridView_Consulta.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        /// <summary>
        /// Sets up the grid's behaviour and look (editable, checkbox selection, column filtering),
        /// binds the options bar to this grid, loads the saved layouts for the logged-in user and
        /// gives the base date its default and tooltip.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,

                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(bandedGridView_Consulta, objAtributos);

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

            // Hands the filter host panel to the options bar.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);

            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Same default that the filter's clear event restores.
            dateEdit_Data_Base.DateTime = DateTime.Today;

            dateEdit_Data_Base.CALTARIX_Criar_SuperToolTip("Data-base", null,
                "Faixa do último faturamento, dias sem faturamento, movimento e as duas janelas de 12 meses são contados até esta data." + Environment.NewLine +
                "Com a data de hoje a consulta mostra a situação atual. Com uma data passada, mostra como os clientes estavam naquele dia.");
        }

        /// <summary>
        /// Setup runs only on the first call; later calls are no-ops because myCarregado is already
        /// true.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;
        }

        /// <summary>
        /// Replaces whatever the host panel holds with the current filter, so call it again after
        /// assigning a different filter.
        /// </summary>
        public void Carregar_Filtro()
        {
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Clientes_Filtro);
        }

        #endregion Métodos de Inicialização

        #region Propriedades

        /// <summary>
        /// Set-only. The handler is removed from the old filter before the new one is hooked, so a
        /// replaced filter no longer resets the date and assigning the same instance twice leaves a
        /// single subscription.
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
        /// Reading checks whether the progress panel is showing over the grid; Atualizar_Grid uses
        /// this as its guard against overlapping refreshes.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return ExtControl.CALTARIX_Trabalhando_ProgressPanel(gridControl_Consulta); }
            set
            {
                if (value)
                    gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_50);
                else
                    gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        private bool myCarregado = false;

        #endregion

        /// <summary>
        /// Clearing the filters also resets the base date to today.
        /// </summary>
        private void MyUscManutencao_Clientes_Filtro_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
            dateEdit_Data_Base.DateTime = DateTime.Today;
        }

        /// <summary>
        /// async void, so callers cannot await it; every error is reported inside. bSilent skips
        /// the "no filter" confirmation, which lets refreshes triggered by actions run without
        /// prompting.
        /// </summary>
        public async void Atualizar_Grid(bool bSilent = false)
        {
            if (CALTARIX_Trabalhando)
                return;

            bool bFiltro;

            // bFiltro comes back false when the filter holds no criteria, which triggers the
            // confirmation below.
            Stored_Procedure objSP = myUscManutencao_Clientes_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Clientes_Movimento_Atualizar_Grid", out bFiltro);

            // An emptied editor falls back to today so the parameter always carries a date.
            if (dateEdit_Data_Base.EditValue == null)
                dateEdit_Data_Base.DateTime = DateTime.Today;

            // .Date drops the time part: a value at 15:30 on a day is sent as midnight of that
            // same day.
            objSP.Adicionar_Parametro("@Data_Base", SqlDbType.DateTime, dateEdit_Data_Base.DateTime.Date, false);

            // The procedure is already built here; answering No simply discards it with nothing
            // shown.
            if (!bFiltro && !bSilent)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == DialogResult.No)
                    return;
            }

            // Set before the await, so a second call made while the query runs returns at the
            // guard.
            CALTARIX_Trabalhando = true;
            try
            {
                // The worker returns the exception instead of throwing it, so the error is handled
                // on the UI thread once the await resumes.
                Exception ex_Global = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (ex_Global == null)
                    gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
                else
                    Util.Erros.Processar_Erro(ex_Global);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs even after a failure: button states are recomputed for the new rows, then
                // the progress panel is hidden.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Opens a connection with the logon's connection string and loads the procedure's results
        /// into objSP, where the caller reads Retorno_DataSet. Returns null on success or the
        /// caught exception, and closes the connection if it was left open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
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

        #region Funções

        private void Abrir_Central_Informacoes_Cliente()
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
                return;

            var str_ID = bandedGridView_Consulta.GetFocusedRowCellValue("cust_pkey").ToString();

            Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(str_ID, false);
        }

        private void Abrir_Detalhes_Cliente()
        {
            // Acts only when exactly one customer key is picked; with none or several it does
            // nothing.
            List<string> lstChaves = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey");

            if (lstChaves.Count != 1)
                return;

            clsManutencao_Clientes_Acoes.Abrir_Detalhes(lstChaves[0]);
        }

        private void Alteracao_Massa_Clientes()
        {
            List<string> lstChaves = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey");

            // The caller's qualified method name is passed along with the form and keys; a true
            // result triggers a silent refresh.
            if (clsManutencao_Clientes_Acoes.Alteracao_Massa(FindForm(), lstChaves, $"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()"))
                Atualizar_Grid(bSilent: true);
        }

        /// <summary>
        /// Enables Detalhes for exactly one key, the information button when a row is focused, and
        /// mass change for one or more keys. Any exception from the lookups, such as a button not
        /// found by name, is ignored.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            List<string> lstChaves;

            try
            {
                lstChaves = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey");

                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes") as DevExpress.XtraBars.BarItem).Enabled = (lstChaves.Count == 1);
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Info_Cli") as DevExpress.XtraBars.BarItem).Enabled = (bandedGridView_Consulta.FocusedRowHandle >= 0);
                (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alteracao_Massa") as DevExpress.XtraBars.BarItem).Enabled = (lstChaves.Count >= 1);
            }
            catch { }
        }

        /// <summary>
        /// Stores the ribbon so state updates can find it, then builds the Avançado group, whose
        /// button names must match the lookups in Gerenciar_Ribbon, and a Fechar group. It finishes
        /// by setting the initial button states.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            #region Grupo Avancado

            var fRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");

            fRibbonPageGroup.Tag = "##";

            var fBarButtonItemDetalhes = fRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes();
            fBarButtonItemDetalhes.ItemClick += (s, e) => Abrir_Detalhes_Cliente();

            var fBarButtonItemInfo = fRibbonPageGroup.CALTARIX_Criar_Botao("Centro de Informações", "barButtonItem_Info_Cli", svgImageCollection["bo_mydetails"]);
            fBarButtonItemInfo.ItemClick += (s, e) => Abrir_Central_Informacoes_Cliente();

            var fBarButtonItemAlteracaoMassa = fRibbonPageGroup.CALTARIX_Criar_Botao("Alteração em Massa", "barButtonItem_Alteracao_Massa", CALTARIX.Resources.Icones_16.Editar, CALTARIX.Resources.Icones_32.Editar);
            fBarButtonItemAlteracaoMassa.ItemClick += (s, e) => Alteracao_Massa_Clientes();

            #endregion

            #region Grupo Fechar

            var fRibbonPageGroupFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");

            fRibbonPageGroupFechar.Tag = "##";

            var fBarButtonItemFechar = fRibbonPageGroupFechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control.
            fBarButtonItemFechar.ItemClick += (s, e) => ParentForm.Close();

            #endregion

            Gerenciar_Ribbon();
        }

        #endregion
    }
}
