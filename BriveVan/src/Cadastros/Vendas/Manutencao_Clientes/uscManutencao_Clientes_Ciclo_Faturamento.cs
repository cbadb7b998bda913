/*
 * Lists clients with their billing-cycle figures in a banded grid, fed by a stored procedure that
 * the filter control builds and this control completes with a base date and a history length in
 * months. The host hands over the filter through CALTARIX_Componente_Filtro, calls Carregar once
 * for setup and Carregar_Filtro to dock the filter, and can add ribbon buttons with Criar_Ribbon.
 * Atualizar_Grid runs the query on a background thread and binds the first result table, keeping
 * the busy state on the grid's progress panel so overlapping runs are refused. Focus and selection
 * changes re-enable the ribbon buttons, which open one client or apply a mass change to the
 * selected ones.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    /// <summary>
    /// Tela que responde, para cada cliente, se ele está no ciclo habitual de faturamento.
    /// </summary>
    public partial class uscManutencao_Clientes_Ciclo_Faturamento : XtraUserControl
    {
        /// <summary>
        /// Parsed as a Guid in Inicializar_Componentes, so it must stay a valid Guid string; it
        /// keys the saved grid layouts.
        /// </summary>
        private const string myGrid_Layout_ID    = "2C2B663B-D743-4D76-A337-EC5477636BB2";
        /// <summary>
        /// Default history length. It is both the combo item key and the fallback in
        /// CALTARIX_Meses_Historico, so the two always agree.
        /// </summary>
        private const string cntHistorico_Padrao = "24";

        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon does nothing while it is null.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        
        private uscManutencao_Clientes_Filtro myUscManutencao_Clientes_Filtro;
        public uscManutencao_Clientes_Filtro CALTARIX_Componente_Filtro
        {
            set
            {
                // Detaches from the previous filter first, so swapping filters leaves no old
                // subscription and assigning the same filter twice does not subscribe twice.
                if (myUscManutencao_Clientes_Filtro != null)
                    this.myUscManutencao_Clientes_Filtro.CALTARIX_Limpar_Filtros -= this.MyUscManutencao_Clientes_Filtro_CALTARIX_Limpar_Filtros;

                // Assigning null only detaches; Atualizar_Grid and Carregar_Filtro still use this
                // field.
                myUscManutencao_Clientes_Filtro = value;
                if (myUscManutencao_Clientes_Filtro != null)
                    this.myUscManutencao_Clientes_Filtro.CALTARIX_Limpar_Filtros += this.MyUscManutencao_Clientes_Filtro_CALTARIX_Limpar_Filtros;
            }
        }

        /// <summary>
        /// True enquanto a consulta está rodando.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // The busy state is not kept in a field; it is read from the grid's progress panel,
            // which the setter starts and stops.
            get => gridControl_Consulta.CALTARIX_Trabalhando_ProgressPanel();

            set
            {
                if (value)
                    gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Makes Carregar idempotent, so Inicializar_Componentes runs only on the first call.
        /// </summary>
        bool myCarregado = false;

        public uscManutencao_Clientes_Ciclo_Faturamento()
        {
            // The grid handlers are wired here, once, because Carregar may be called many times.
            this.InitializeComponent();

            ((BandedGridView)this.bandedGridView_Consulta).DoubleClick += delegate (System.Object s, EventArgs e)
            {
                // Double-click works off the focused row, not the checkbox selection.
                Abrir_Central_Informacoes_Cliente();
            };

            ((BandedGridView)this.bandedGridView_Consulta).FocusedRowChanged += delegate (System.Object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
            {
                // Focus and selection both feed Gerenciar_Ribbon, because the Info button follows
                // focus while the other two follow the selected keys.
                Gerenciar_Ribbon();
            };

            ((BandedGridView)this.bandedGridView_Consulta).SelectionChanged += delegate (System.Object s, DevExpress.Data.SelectionChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };
        }

        /// <summary>
        /// One-time setup reached only through Carregar: grid look, the options panel bound to this
        /// grid, saved layouts for the logged-in user, and the two query options with their
        /// tooltips.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos();
            objGridView_Atributos.Editavel                      = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Quebrar_Linha_Header          = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Quebrar_Linha_Row             = false;
            objGridView_Atributos.Exibir_Auto_Filtro            = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Indicador_Registro     = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Horizontais     = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Verticais       = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Zebradas        = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Rodape                 = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Painel_Agrupamento     = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Checkbox_Selecao       = true;
            objGridView_Atributos.Exibir_Foco_Na_Selecao        = true;
            objGridView_Atributos.Exibir_Painel_Busca           = false;
            objGridView_Atributos.Permitir_Filtrar_Coluna       = true;
            // Editable is set to True here, probably so the selection checkboxes
            // (Exibir_Checkbox_Selecao) can be ticked.
            bandedGridView_Consulta.CALTARIX_Ajustar_UI(objGridView_Atributos);

            /* Configurações do grid customizado opções. */
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado        = bandedGridView_Consulta; /* Indicação do grid que o grid customizado irá atender e gerenciar. */
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas       = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar     = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar        = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir      = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar      = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir      = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar        = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar     = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher      = false;
            // The options panel is told which control holds the filter so its buttons can work
            // with it.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // The base date defaults to today, so a first query shows the current situation.
            dateEdit_Data_Base.DateTime = DateTime.Today;

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(dateEdit_Data_Base, "Data-base", null, 
                                                   "O histórico analisado termina nesta data, e o tempo sem faturamento é contado até ela." +
                                                   Environment.NewLine + 
                                                   "Com a data de hoje a consulta mostra a situação atual. " +
                                                   "Com uma data passada, mostra como os clientes estavam naquele dia.");

            // The three items are added inside BeginUpdate/EndUpdate so the editor redraws once.
            // Each item pairs a month-count key with its caption.
            comboBoxEdit_Historico.Properties.BeginUpdate();
            comboBoxEdit_Historico.CALTARIX_Adicionar_Item("12", "12 meses");
            comboBoxEdit_Historico.CALTARIX_Adicionar_Item(cntHistorico_Padrao, "24 meses");
            comboBoxEdit_Historico.CALTARIX_Adicionar_Item("36", "36 meses");
            comboBoxEdit_Historico.Properties.EndUpdate();
            // Selects the 24-month item by its key, matching the fixed 24 in the designer captions
            // before any query runs.
            comboBoxEdit_Historico.CALTARIX_Posicionar_Item(cntHistorico_Padrao);

            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(comboBoxEdit_Historico, "Histórico", null,
                                                   "Período, terminando na data-base, em que o intervalo médio, os dias faturados e os valores são medidos." +
                                                   Environment.NewLine +
                                                   "Histórico curto responde mais rápido a mudança de ritmo. " +
                                                   "Histórico longo é mais estável para quem é faturado poucas vezes por ano.");

            // The label is rewritten whenever the history changes, and once right away so it
            // matches the default selection.
            comboBoxEdit_Historico.EditValueChanged += (s, e) => Exibir_Explicacao();
            Exibir_Explicacao();
        }

        /// <summary>
        /// Quantidade de meses do histórico marcado.
        /// </summary>
        private int CALTARIX_Meses_Historico
        {
            get
            {
                // Returns the selected item, or null when none is selected.
                Dicionario objItem = comboBoxEdit_Historico.CALTARIX_Pegar_Item();
                // With nothing selected it falls back to 24 months rather than failing.
                if (objItem == null)
                    return Convert.ToInt32(cntHistorico_Padrao);

                // The key text is the month count, e.g. key "36" gives 36.
                return Convert.ToInt32(objItem.Chave);
            }
        }

        /// <summary>
        /// Repete o método escolhido, em português claro, conforme a opção selecionada.
        /// </summary>
        private void Exibir_Explicacao()
        {
            // Built from the current selection, e.g. choosing 12 gives "Histórico dos 12 meses até
            // a data-base. …", replacing the designer's fixed 24.
            labelControl_Explicacao.Text =
                "Histórico dos " + CALTARIX_Meses_Historico.ToString() + " meses até a data-base. " +
                "Atraso sobre o ciclo é o tempo sem faturamento dividido pelo intervalo que o próprio cliente costuma ter.";
        }

        /// <summary>
        /// Coloca o número de meses marcado nos títulos que falam em 24 meses.
        /// Com 36 meses não pode sobrar 24 escrito.
        /// </summary>
        private void Exibir_Titulos_Historico(int iMeses)
        {
            // Called only after a successful load, with the months captured before the query, so
            // the titles describe the data on screen even if the combo changes during the run.
            gridBand_Frequencia_Valor.Caption = "Frequência e Valor em " + iMeses.ToString() + " Meses";
            gridColumn_Valor_Historico.Caption = "Faturado em " + iMeses.ToString() + " Meses";
        }

        public void Carregar()
        {
            // The flag is set after setup, so a call that throws during setup will run it again
            // next time.
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;
        }

        public void Carregar_Filtro()
        {
            // Clears the panel before adding the filter control, so repeated calls leave a single
            // filter control.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Clientes_Filtro);
        }

        private void MyUscManutencao_Clientes_Filtro_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
            // Resetting filters also resets this control's own options: date back to today,
            // history back to 24 months.
            dateEdit_Data_Base.DateTime = DateTime.Today;
            // The combo is empty until Inicializar_Componentes fills it, and the filter may fire
            // this event before Carregar; there is then no item to select.
            if (comboBoxEdit_Historico.Properties.Items.Count > 0)
                comboBoxEdit_Historico.CALTARIX_Posicionar_Item(cntHistorico_Padrao);
        }

        /// <summary>
        /// With bSilent true, the confirmation for an unfiltered query is skipped;
        /// Alteracao_Massa_Clientes reloads this way. As async void it returns to the caller at the
        /// first await, and errors are handled inside.
        /// </summary>
        public async void Atualizar_Grid(Boolean bSilent = false)
        {
            // A run in progress makes any further call return at once, with no queue.
            if (CALTARIX_Trabalhando) return;

            Boolean bFiltro;
            Stored_Procedure objSP = myUscManutencao_Clientes_Filtro.CALTARIX_Montar_Stored_Procedure(
                "sp_uscManutencao_Clientes_Ciclo_Faturamento_Atualizar_Grid",
                out bFiltro);

            // An empty date editor is filled with today, so the parameter below always has a
            // value.
            if (dateEdit_Data_Base.EditValue == null)
                dateEdit_Data_Base.DateTime = DateTime.Today;

            // Only the date part is sent, so the time of day picked in the editor does not shift
            // the cut-off.
            objSP.Adicionar_Parametro("@Data_Base", SqlDbType.DateTime, dateEdit_Data_Base.DateTime.Date, false);

            /* O histórico vai como parâmetro. */
            Int32 iMeses_Historico = CALTARIX_Meses_Historico;
            // Sent as TinyInt; the offered values 12, 24 and 36 and the fallback of 24 fit in a
            // byte.
            objSP.Adicionar_Parametro("@Meses_Historico", SqlDbType.TinyInt, iMeses_Historico, false);

            // An unfiltered query asks for confirmation first; answering No returns before the
            // busy state is set, so nothing needs to be undone.
            if (!bFiltro && !bSilent)
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == System.Windows.Forms.DialogResult.No)
                    return;
            }

            // Set only after all checks and the question, just before the query starts.
            this.CALTARIX_Trabalhando = true;
            try
            {
                // The stored procedure runs on a worker thread; the helper returns its exception
                // instead of throwing, so the error is handled back here on the UI thread.
                Exception ex = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (ex == null)
                {
                    // Only the first table of the result is bound; the columns match on FieldName,
                    // e.g. "Atraso_Ciclo".
                    gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
                    Exibir_Titulos_Historico(iMeses_Historico);
                }
                else
                    Erros.Processar_Erro(ex);
            }
            catch (Exception ex)
            {
                // Catches failures outside the helper, for instance while binding the result.
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success, failure or error: buttons follow the new rows and the busy
                // state is cleared so the next refresh can run.
                Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Runs off the UI thread and touches no controls; its result goes into
        /// objSP.Retorno_DataSet.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConSql = null;
            try
            {
                objConSql = new ConexaoSqlClient(Logon.String_Conexao);
                objConSql.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                // Returning the exception lets the awaiting caller decide how to report it.
                return ex;
            }
            finally
            {
                if (objConSql != null)
                {
                    // The connection is closed only when open, so a failure before it opened skips
                    // the close.
                    if (objConSql.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConSql.Fechar();
                }
            }
        }

        private void Abrir_Central_Informacoes_Cliente()
        {
            // A negative handle means no data row has focus, e.g. an empty grid.
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
                return;

            // Uses the hidden cust_pkey column, which the designer keeps in the view without
            // showing it.
            String cust_pkey = bandedGridView_Consulta.GetFocusedRowCellValue("cust_pkey").ToString();
            Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(cust_pkey, false);
        }

        private void Abrir_Detalhes_Cliente()
        {
            List<String> objLista_cust_pkey = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey");
            // Details open only for exactly one selected client; none or several does nothing,
            // matching the button's enabled rule.
            if (objLista_cust_pkey.Count != 1)
                return;

            clsManutencao_Clientes_Acoes.Abrir_Detalhes(objLista_cust_pkey[0]);
        }

        private void Alteracao_Massa_Clientes()
        {
            List<String> objLista_cust_pkeys = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey");
            // The last argument names the caller, e.g.
            // "<namespace>.uscManutencao_Clientes_Ciclo_Faturamento.Alteracao_Massa_Clientes()". A
            // true result reloads the grid silently.
            if (clsManutencao_Clientes_Acoes.Alteracao_Massa(
                    this.FindForm(),
                    objLista_cust_pkeys,
                    this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
                Atualizar_Grid(true);
        }

        private void Gerenciar_Ribbon()
        {
            // Before Criar_Ribbon there are no buttons to update, so grid events fired earlier do
            // nothing here.
            if (myRibbonControl == null) return;
            try
            {
                List<String> objLista_cust_pkey = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("cust_pkey");

                // Enabled when exactly one client is selected, matching the check in
                // Abrir_Detalhes_Cliente.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled      = (objLista_cust_pkey.Count == 1);
                // Enabled from the focused row, which is what Abrir_Central_Informacoes_Cliente
                // reads, whatever the selection.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Info_Cli", false).Enabled      = (bandedGridView_Consulta.FocusedRowHandle >= 0);
                // Enabled when at least one client is selected.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alteracao_Massa", false).Enabled = (objLista_cust_pkey.Count >= 1);
            }
            catch { }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Stored before the buttons are built, so the Gerenciar_Ribbon call at the end can
            // find them by name.
            myRibbonControl = objRibbonPage.Ribbon;
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            ribbonPageGroup_Avancado.Tag = "##";

            // The names given to these buttons are the strings Gerenciar_Ribbon looks up, so
            // renaming one means changing both places.
            DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao_Detalhes(null);
            barButtonItem_Detalhes.ItemClick += delegate (System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                Abrir_Detalhes_Cliente();
            };

            DevExpress.XtraBars.BarButtonItem barButtonItem_Info_Cli = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Centro de Informações", "barButtonItem_Info_Cli", svgImageCollection["bo_mydetails"]);
            barButtonItem_Info_Cli.ItemClick += delegate (System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                Abrir_Central_Informacoes_Cliente();
            };

            DevExpress.XtraBars.BarButtonItem barButtonItem_Alteracao_Massa = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Alteração em Massa", "barButtonItem_Alteracao_Massa", CALTARIX.Resources.Icones_16.Editar, CALTARIX.Resources.Icones_32.Editar);
            barButtonItem_Alteracao_Massa.ItemClick += delegate (System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                Alteracao_Massa_Clientes();
            };

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null);
            barButtonItem_Fechar.ItemClick += delegate (System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                // Closes the whole hosting form, not just this control.
                this.ParentForm.Close();
            };

            // Sets the starting enabled state of the new buttons from the grid's current focus and
            // selection.
            Gerenciar_Ribbon();
        }
    }
}
