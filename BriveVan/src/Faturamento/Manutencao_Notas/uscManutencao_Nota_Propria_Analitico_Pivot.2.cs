/*
 * Displays the result of a filtered stored-procedure query in a pivot table, with a filter panel
 * docked above it. The host assigns the filter control and an optional model GridView, then calls
 * Inicializar_Componentes to load the saved pivot layouts for the logged-in user. Carregar_Filtro
 * puts the filter control into the top panel, and Atualizar_Grid asks that filter for the
 * procedure, runs it off the UI thread and loads its first result table into the pivot.
 * Criar_Ribbon adds a close button to a ribbon page supplied by the host.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Customization;
using CALTARIX;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPivotTable;
using CALTARIX.Resources.Idiomas;

namespace BriveVan.Faturamento.Manutencao_Notas {
    
    public partial class uscManutencao_Nota_Propria_Analitico_Pivot : UserControl {
        #region Variáveis/Propriedades
        /// <summary>
        /// Set through CALTARIX_Componente_Filtro; must be assigned before Carregar_Filtro or
        /// Atualizar_Grid, which use it without a null check.
        /// </summary>
        uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro = null;
        /// <summary>
        /// Parsed on every Inicializar_Componentes call to choose which saved pivot layouts are
        /// loaded, so it must stay a valid GUID or that call throws FormatException.
        /// </summary>
        const string myPivot_Layout_ID = "DDCB9706-37CA-44BF-B84D-C472CBC9E828";

        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro {
            set {
                myUscManutencao_Nota_Propria_Filtro = value;
            }
        }

        GridView myGridView_Modelo = null;
        public GridView CALTARIX_GridView_Modelo {
            set {
                myGridView_Modelo = value;
            }
        }

        /// <summary>
        /// There is no backing field: the getter asks the pivot whether its progress panel is
        /// active, and setting true or false starts or stops that panel.
        /// </summary>
        public bool CALTARIX_Trabalhando {
            get => evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalhando_ProgressPanel();
            set {
                if (value)
                    evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public bool Inicializado { get; private set; } = false;
        #endregion

        #region Construtores
        public uscManutencao_Nota_Propria_Analitico_Pivot() {
            InitializeComponent();
        }
        #endregion

        #region Métodos
        public void Inicializar_Componentes() {
            Inicializado = true;

            evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.CAMPOS);
        }

        public void Carregar_Filtro() {
            // Clearing first means repeated calls leave exactly one filter control in the panel.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }

        public async Task Atualizar_Grid() {
            // Cria Objeto Stored Procedure e coleta filtros selecionados
            bool bFiltro;
            // When the filter returns bFiltro as false, the user gets a yes/no question, and
            // answering No returns before the progress panel or the query starts.
            Stored_Procedure objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Analitico_Atualizar_Grid", out bFiltro, true);

            // Checa se evento foi cancelado
            if (!bFiltro)
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00072) == DialogResult.No)
                    return;

            CALTARIX_Trabalhando = true;
            try {
                // The procedure runs on a thread-pool thread, and failure comes back as a returned
                // Exception, with null meaning success and the rows left in objSP.Retorno_DataSet.
                Exception objEx = await Task.Run(() => { return UtilManutencao.Carregar_Stored_Procedure(objSP); });

                // Only Tables[0] is converted, shaped by the model GridView, and after the await
                // this resumes on the calling context.
                if (objEx == null)
                    evranoPivotTable_Consulta_Pivot.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(objSP.Retorno_DataSet.Tables[0], myGridView_Modelo, true), 0);
                else
                    Util.Erros.Processar_Erro(objEx, null);
            }
            catch (Exception objEx) {
                Util.Erros.Processar_Erro(objEx, null);
            }
            finally {
                // The panel is hidden in finally, so this happens after success, after a returned
                // error and after a thrown exception alike.
                CALTARIX_Trabalhando = false;
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            // Grupo Principal
            RibbonPageGroup objGrupo_Geral;
            objGrupo_Geral = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Geral.Tag = "##";

            DevExpress.XtraBars.BarButtonItem botao = Funcoes_RibbonControl.Criar_Botao(objGrupo_Geral, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Cancelar_16x16, eIcones_ImageIndex_16_32.Cancelar_16x16, null, true, false);
            botao.ItemClick += (s, e) => { ParentForm.Close(); };
        }
        #endregion
    }

}
