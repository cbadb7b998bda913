using BriveVan.Componentes.Extensoes;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class uscManutencao_Extrato_Bancario_Saldos : DevExpress.XtraEditors.XtraUserControl
    {
        #region Atributos
        // GUID usado para Carregar_Layout do GridView
        private const string myGrid_Layout_ID = "E0449798-BEFA-4914-AAF6-407E94A7CF7E";
        // Ribbon principal
        private RibbonControl myRibbonControl;
        // Controle se a tela já foi carregada
        private bool myCarregado;
        // Controle para atualizar o grid após finalizar o trabalho em curso
        private bool myAtualizacao_Pendente;        

        // Atributo interno do componente de filtro
        private uscManutencao_Extrato_Bancario_Saldos_Filtro myFiltro;
        #endregion

        #region Eventos
        public event EventHandler<Abrir_Extrato_Saldos_EventArgs> CALTARIX_Abrir_Extrato;
        #endregion

        #region Propriedades
        // Componente de filtro associado à tela
        public uscManutencao_Extrato_Bancario_Saldos_Filtro CALTARIX_Componente_Filtro
        {
            set { myFiltro = value; }
        }

        // Controle de trabalho em curso (ProgressPanel sobre o grid)
        public bool CALTARIX_Trabalhando
        {
            get
            {
                // The progress panel state doubles as the busy flag that Atualizar_Grid tests.
                return gridControl_Saldos.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                {
                    gridControl_Saldos.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_0);
                    return;
                }

                gridControl_Saldos.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        #endregion

        #region Construtor
        public uscManutencao_Extrato_Bancario_Saldos()
        {
            InitializeComponent();

            // Associar evento 'DoubleClick' do grid
            gridView_Saldos.DoubleClick += (s, e) => { Abrir_Extrato(); };
            // Associar evento que controla FocusedRowHandle do grid para Gerenciar_Ribbon
            gridView_Saldos.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
        }
        #endregion

        #region Inicializar_Componentes
        /// <summary>
        /// This configures the grid view, the options bar and the style handlers. It is called
        /// through Carregar only on the first load.
        /// </summary>
        private void Inicializar_Componentes()
        {            
            // --------------------------------------------------
            // PARÂMETROS ANTES DE 'CALTARIX_Ajustar_UI' DO GRIDVIEW
            // --------------------------------------------------
            var objAtributos = new ExtGridView.GridView_Atributos() {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false, 
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };

            // --------------------------------------------------
            // INICIALIZAR GRIDVIEW
            // --------------------------------------------------
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Saldos, objAtributos);
            // Desabilitar ordenação pelo cabeçalho
            gridView_Saldos.OptionsCustomization.AllowSort = false;
        
            // --------------------------------------------------
            // CONFIGURAR 'CALTARIXOpcoesgridView_Principal'
            // --------------------------------------------------
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Saldos;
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
            // Saved layouts are loaded for this GUID and the logged-on user, so changing
            // myGrid_Layout_ID detaches existing layouts.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Exibir saldos negativos em vermelho
            gridView_Saldos.RowCellStyle += (s, e) =>
            {
                // Linha de totalização?
                if (e.RowHandle < 0)
                {
                    // Negative handles are not data rows, so they keep their default colour and
                    // never reach GetRowCellValue.
                    return;
                }

                // Colunas de saldo?
                if (e.Column != gridColumn_Saldo_Compensado && e.Column != gridColumn_Saldo_Nao_Compensado && e.Column != gridColumn_Saldo_Previsto)
                {
                    return;
                }

                // Verificar o valor da célula
                var vSaldo = gridView_Saldos.GetRowCellValue(e.RowHandle, e.Column.FieldName);

                // Saldo negativo?
                if(null != vSaldo && DBNull.Value != vSaldo && Convert.ToDecimal(vSaldo) < 0)
                {
                    // Only values below zero turn red. Null and DBNull cells are excluded first
                    // because Convert.ToDecimal throws on DBNull.
                    e.Appearance.ForeColor = Color.Red;
                }
            };

            // Linhas de conta não corrente em itálico
            gridView_Saldos.RowStyle += (s, e) => {
                // Linha de totalização?
                if (e.RowHandle < 0)
                {
                    return;
                }

                var vTipoId = gridView_Saldos.GetRowCellValue(e.RowHandle, "GridCol_Tipo_ID");
                // Any type id other than 0 is drawn in italic. A null or DBNull type keeps the
                // normal style.
                if (vTipoId != null && vTipoId != DBNull.Value && Convert.ToInt32(vTipoId) != 0)
                {
                    e.Appearance.FontStyleDelta = FontStyle.Italic;
                }
            };
        }
        #endregion

        #region Carregar
        // Este método chama apenas os controles que necessitam de carregamento quando a tela é iniciada.
        // Os demais não precisam ser chamados a cada inicialização. O objetivo é deixar a tela mais enxuta
        // e reaproveitar objetos carregados anteriormente, quando for o caso.
        public void Carregar()
        {
            // Inicializar_Componentes must run only once. A second call would attach RowCellStyle
            // and RowStyle again and reload the layouts.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;
        }
        #endregion

        #region Carregar_Filtro
        public void Carregar_Filtro()
        {
            // Limpar painel de filtro
            xtraUserControl_Filtros.Controls.Clear();
            // myFiltro must be assigned through CALTARIX_Componente_Filtro first. Atualizar_Grid
            // also reads it without a null check.
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }
        #endregion

        #region Atualizar_Grid
        /// <summary>
        /// async void lets event handlers call this without awaiting. Every exception must
        /// therefore be caught inside it.
        /// </summary>
        public async void Atualizar_Grid()
        {
            // Verificar se está trabalhando
            // Se estiver, guardar sinalizador para atualizar o grid novamente ao final.
            // Ou seja, após terminar este trabalho, vai iniciar mais um e o usuário já vê o resultado atualizado
            if (CALTARIX_Trabalhando == true)
            {
                // A request that arrives while the progress panel is showing is not queued. It
                // only sets the flag that the end of the running refresh checks.
                myAtualizacao_Pendente = true;
                return;
            }

            // Informações do filtro
            var dData = myFiltro.Data_Referencia;

            // Informações para executar stored procedure
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Saldos_Atualizar_Grid");

            // A null reference date is sent as DBNull, and the caption then reads "Saldo Previsto
            // (atual)".
            if (dData == null)
            {
                objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData.Value);
            }

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, Util.Logon.Usuario_Logado.ID);
            objSP.Adicionar_Parametro("@Contas_Ocultas", SqlDbType.VarChar, Seletor_Contas_Extrato.Parametro());

            // Controles de trabalho em curso: mostrar ProgressPanel
            CALTARIX_Trabalhando = true;
            Exception objException = null;

            try
            {
                // Criar uma thread para executar a stored procedure
                objException = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (null == objException)
                {
                    gridControl_Saldos.DataSource = objSP.Retorno_DataSet.Tables[0];

                    // Atualizar título da coluna [Saldo Previsto] com a data informada ou a atual
                    var sData = dData == null ? "atual" : $"em {dData:dd/MM/yyyy}";
                    // The date is formatted as dd/MM/yyyy inside the caption after "em ".
                    gridColumn_Saldo_Previsto.Caption = "Saldo Previsto (" + sData + ")";

                    // Buscar lista contas disponíveis no grid e passar para o Filtro
                    if (objSP.Retorno_DataSet.Tables.Count > 1)
                    {
                        // The second result table is optional. When it is absent, the filter keeps
                        // its previous account list.
                        myFiltro.Exibir_Contas(objSP.Retorno_DataSet.Tables[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches failures after the await, such as a missing Tables[0]. They take
                // the same path as errors from the stored procedure.
                objException = ex;
            }
            finally
            {
                Gerenciar_Ribbon();

                // The busy flag is cleared only after the ribbon state is refreshed. It is cleared
                // before the pending-refresh check, so the recursive call below does not see
                // itself as busy.
                CALTARIX_Trabalhando = false;
            }

            // A cada clique no botão Atualizar, se já estiver atualizando, então vai
            // guardar uma pendência de atualização e após terminar essa, chama novamente
            if (myAtualizacao_Pendente == true)
            {
                myAtualizacao_Pendente = false;
                // Rerun once for any refresh requested while this one was busy. Several requests
                // collapse into a single extra run, since the flag is a bool. Returning here skips
                // the error flyout, so a failure in this run is replaced by the result of the next
                // one.
                Atualizar_Grid();
                return;
            }

            // Deu erro durante a execução da Stored Procedure?
            if (null != objException)
            {
                Util.Erros.Processar_Erro_Flyout(objException, this);
            }
        }
        #endregion

        #region Métodos auxiliares
        // Ao executar a stored procedure em outra thread, a Task.Run não permite 
        // passar parâmetros por referencia (ref ou out e afins)
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // This runs on a thread pool thread, so it must not touch controls.
                objConexao.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only if it was opened. A failure in the constructor
                // leaves objConexao null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        // Ao dar DoubleClick no grid ou então clicar no botão 'Ver Extrato' da Ribbon
        private void Abrir_Extrato()
        {
            // Verificar se o grid está com alguma linha focada
            if (gridView_Saldos.FocusedRowHandle < 0)
            {
                return;
            }

            // Capturar o 'tipo' de grupo
            var vTipoId = gridView_Saldos.GetFocusedRowCellValue("GridCol_Tipo_ID");
            var nTipo = (vTipoId == null || vTipoId == DBNull.Value) ? 0 : Convert.ToInt32(vTipoId);

            // Capturar o 'conta_id' de grupo: pode ser nulo
            var vContaId = gridView_Saldos.GetFocusedRowCellValue("GridCol_Conta_ID");
            // int.MinValue marks a row with no account id. Handlers of CALTARIX_Abrir_Extrato must
            // treat it as "no account" rather than as an id.
            var nContaId = (vContaId == null || vContaId == DBNull.Value) ? int.MinValue : Convert.ToInt32(vContaId);

            CALTARIX_Abrir_Extrato?.Invoke(this, new Abrir_Extrato_Saldos_EventArgs(nTipo, nContaId));
        }

        // Ao alterar a linha focada no grid
        private void Gerenciar_Ribbon()
        {
            // The ribbon exists only after Criar_Ribbon. FocusedRowChanged can fire earlier, so
            // this must be a no-op until then.
            if (null == myRibbonControl)
            {
                return;
            }

            // Any failure to find or update the button is swallowed, so a missing button leaves
            // the ribbon unchanged.
            try
            {
                // Verificar se há alguma linha focada no grid para habilitar/desabilitar os botões da Ribbon
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Ver_Extrato_Saldos").Enabled = gridView_Saldos.FocusedRowHandle >= 0;
            }
            catch { }
        }
        #endregion

        #region Criar_Ribbon
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Guardar 'ribbonControl' principal
            myRibbonControl = objRibbonPage.Ribbon;

            // Criar grupo 'Saldos' e 'Fechar'
            var objRibbonPageGroup_Fluxos_Pagar = objRibbonPage.CALTARIX_Criar_Grupo("Saldos", "ribbonPageGroup_Saldos");
            objRibbonPageGroup_Fluxos_Pagar.Tag = "##";
            objRibbonPageGroup_Fluxos_Pagar.CALTARIX_Criar_Botao("Ver Extrato", "barButtonItem_Ver_Extrato_Saldos", svgImageCollection["ver_extrato"]).ItemClick += (s, e) => { Abrir_Extrato(); };
            var objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            // The ribbon button closes the hosting form, not just this control.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { ParentForm.Close(); };

            // Verificar linha focada no grid e habilitar/desabilitar os botões da Ribbon
            Gerenciar_Ribbon();
        }
        #endregion
    }
}
