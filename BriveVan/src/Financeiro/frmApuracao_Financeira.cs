/*
 * Builds a financial summary for a chosen period and analysis type. Clicking Processar fills two
 * tree lists in one pass, one grouped by cost center and one by account plan, and then reloads a
 * flat data grid from a stored procedure. Handlers are attached in Load. Focusing a node in either
 * tree decides whether Detalhar is enabled and redraws that tab's chart. The myCarregando flag is
 * raised while the trees are being refilled. Detalhar reads key columns from the focused node of
 * the visible tab and opens a details dialog with the current period.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

namespace BriveVan.Financeiro
{
    public partial class frmApuracao_Financeira : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// True only while Processar runs. The focus handlers skip their Detalhar logic while it is
        /// set, because refilling a tree can move focus through many nodes. The chart refresh still
        /// runs during that time. Nothing recomputes the button state when the flag is cleared, so
        /// Detalhar keeps whatever state it had until focus next changes.
        /// </summary>
        private Boolean myCarregando = false;

        public frmApuracao_Financeira()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handlers are attached here, not in InitializeComponent. Inicializar_Componentes
        /// runs after them, so its settings (Detalhar disabled, default period) are in place before
        /// the user can act.
        /// </summary>
        private void frmApuracao_Financeira_Load(object sender, EventArgs e)
        {
            barButtonItem_Processar.ItemClick += new ItemClickEventHandler(barButtonItem_Processar_ItemClick);
            barButtonItem_Detalhar.ItemClick += new ItemClickEventHandler(barButtonItem_Detalhar_ItemClick);
            treeList_Centro_Plano.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeList_Centro_Plano_FocusedNodeChanged);
            treeList_Plano_Centro.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeList_Plano_Centro_FocusedNodeChanged);
            Inicializar_Componentes();
        }

        /// <summary>
        /// The dialog is created before any check, but it is shown only when the focused node
        /// carries a key. Cells are read by column position, so these indexes must match the column
        /// order the processing classes build. On the Dados da Consulta tab neither branch matches,
        /// and nothing happens.
        /// </summary>
        private void barButtonItem_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmApuracao_Financeira_Detalhes myConsulta = new frmApuracao_Financeira_Detalhes();
            if(xtraTabControl_Apuracao.SelectedTabPage == xtraTabPage_Centro_Plano)
            {
                // Centro de Custo x Plano de Contas tab: column 5 holds the cost center key and
                // column 3 holds the value. A null value cell converts to 0.
                if (treeList_Centro_Plano.FocusedNode == null || treeList_Centro_Plano.FocusedNode[5] == null)
                    return;
                myConsulta.Acco_Pkey = treeList_Centro_Plano.FocusedNode[5].ToString();
                myConsulta.Valor = Convert.ToDecimal(treeList_Centro_Plano.FocusedNode[3]);
                myConsulta.Data_Inicial = this.evranoPeriodo_Apuracao.CALTARIX_Data_Inicial;
                myConsulta.Data_Final = this.evranoPeriodo_Apuracao.CALTARIX_Data_Final;
                myConsulta.ShowDialog();
            }
            else if (xtraTabControl_Apuracao.SelectedTabPage == xtraTabPage_Plano_Centro)
            {
                // Plano de Contas x Centro de Custo tab: column 4 holds the flow group key, column
                // 3 holds the cash flow key and column 1 holds the value.
                if (treeList_Plano_Centro.FocusedNode == null || treeList_Plano_Centro.FocusedNode[4] == null)
                    return;
                myConsulta.Cfgr_Pkey = treeList_Plano_Centro.FocusedNode[4].ToString();
                myConsulta.Cafl_Pkey = treeList_Plano_Centro.FocusedNode[3].ToString();
                myConsulta.Valor = Convert.ToDecimal(treeList_Plano_Centro.FocusedNode[1]);
                myConsulta.Data_Inicial = this.evranoPeriodo_Apuracao.CALTARIX_Data_Inicial;
                myConsulta.Data_Final = this.evranoPeriodo_Apuracao.CALTARIX_Data_Final;
                myConsulta.ShowDialog();
            }
        }

        /// <summary>
        /// Enables Detalhar for the account plan tree, then always redraws its chart using column
        /// indexes 0 and 1 and the current period.
        /// </summary>
        private void treeList_Plano_Centro_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (myCarregando == false)
            {
                if (treeList_Plano_Centro.FocusedNode == null)
                    barButtonItem_Detalhar.Enabled = false;
                else
                {
                    if (treeList_Plano_Centro.FocusedNode[4] == null)
                        barButtonItem_Detalhar.Enabled = false;
                    else
                    {
                        // The outer test passes whenever either cell is non-empty, and the inner
                        // assignment then decides on column 4 alone. So the net rule is that
                        // Detalhar is enabled exactly when column 4 is non-empty. For example,
                        // [3]="", [4]="7" enables it, while [3]="5", [4]="" disables it.
                        if (treeList_Plano_Centro.FocusedNode[3].ToString() != string.Empty || treeList_Plano_Centro.FocusedNode[4].ToString() != string.Empty)
                        {
                            barButtonItem_Detalhar.Enabled = treeList_Plano_Centro.FocusedNode[4].ToString() != string.Empty;
                        }
                        else
                            barButtonItem_Detalhar.Enabled = false;
                    }
                }
            }
            clsApuracao_Financeira_Chart.Atualizar_Grafico(treeList_Plano_Centro, chartControl_Plano_Centro, "Distribuição por Plano de Contas", 0, 1, this.evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, this.evranoPeriodo_Apuracao.CALTARIX_Data_Final);
        }

        /// <summary>
        /// Enables Detalhar for the cost center tree, then always redraws its chart using column
        /// indexes 0 and 3.
        /// </summary>
        private void treeList_Centro_Plano_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (myCarregando == false)
            {
                if (treeList_Centro_Plano.FocusedNode == null)
                    barButtonItem_Detalhar.Enabled = false;
                else
                {
                    if (treeList_Centro_Plano.FocusedNode[5] == null)
                        barButtonItem_Detalhar.Enabled = false;
                    else
                    {
                        // Only a node whose columns 6 and 7 are both empty can be detailed, and
                        // then only if column 5 has a key. For example, [5]="12", [6]="", [7]=""
                        // enables it, while [6]="x" disables it whatever column 5 holds.
                        if (treeList_Centro_Plano.FocusedNode[6].ToString() == string.Empty && treeList_Centro_Plano.FocusedNode[7].ToString() == string.Empty)
                        {
                            barButtonItem_Detalhar.Enabled = treeList_Centro_Plano.FocusedNode[5].ToString() != string.Empty;
                        }
                        else
                            barButtonItem_Detalhar.Enabled = false;
                    }
                }
            }
            clsApuracao_Financeira_Chart.Atualizar_Grafico(treeList_Centro_Plano, chartControl_Centro_Plano, "Distribuição por Centro de Custo", 0, 3, this.evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, this.evranoPeriodo_Apuracao.CALTARIX_Data_Final);
        }

        private void barButtonItem_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Util.Trabalho.Iniciar and Descansar bracket only the tree processing. The grid
            // reload below happens after Descansar.
            Util.Trabalho.Iniciar(true);
            this.Processar();
            Util.Trabalho.Descansar();
            this.Atualizar_Grid();
        }

        /// <summary>
        /// Runs the stored procedure without passing the period or the analysis type, and binds the
        /// first returned table to the Dados da Consulta grid. The table belongs to the returned
        /// DataSet, which is disconnected, so the binding stays valid after the connection is
        /// closed.
        /// </summary>
        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_frmApuracao_Financeira_Report_Baixa_Centro_Custo");
            myConexao.Carregar_Stored_Procedure(mySP);
            gridControl_Report_Baixa_Centro_Custo.DataSource = mySP.Retorno_DataSet.Tables[0];            
            myConexao.Fechar();
        }

        private void Inicializar_Componentes()
        {
            // The image indexes set below, 10 and 12, point into these two generated collections.
            // Both small and large images use the same index.
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Processar.ImageIndex = 10;
            barButtonItem_Processar.LargeImageIndex = 10;

            barButtonItem_Detalhar.ImageIndex = 12;
            barButtonItem_Detalhar.LargeImageIndex = 12;
            // Detalhar starts disabled until a focus handler finds a node that can be detailed.
            barButtonItem_Detalhar.Enabled = false;
            // This default replaces the designer's single-day range. Both ends carry the current
            // time of day, so a form opened at 10:30 covers from 10:30 one month earlier up to
            // 10:30 now.
            evranoPeriodo_Apuracao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            evranoPeriodo_Apuracao.CALTARIX_Data_Final = DateTime.Now;

            // Each options bar is bound to the control it acts on: the two bars above the trees
            // get their tree lists, and the data bar gets the grid view. All three are given the
            // same visible buttons.
            evranoOpcoesGridView_Centro_Plano.CALTARIX_TreeList_Controlado = treeList_Centro_Plano;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Centro_Plano.CALTARIX_Exibir_Botao_Recolher = true;
            
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_GridView_Controlado = gridView_Dados_Consulta;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Dados_Consulta.CALTARIX_Exibir_Botao_Recolher = true;

            evranoOpcoesGridView_Plano_Centro.CALTARIX_TreeList_Controlado = treeList_Plano_Centro;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Plano_Centro.CALTARIX_Exibir_Botao_Recolher = true;

            // Display rules for the flat data grid: read-only, wrapped headers and rows,
            // auto-filter, search panel, footer, zebra rows and horizontal lines only.
            // CALTARIX_Ajustar_UI applies them to the view.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos{
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Dados_Consulta, atributos);
        }

        private void frmApuracao_Financeira_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Maps the radio index to an analysis type for each tree. Index 0 uses Emissao for both
        /// trees. Index 1 uses Vencimento for the cost center tree and Baixa for the account plan
        /// tree. Any other index, including -1 when no item is selected, uses Baixa for both.
        /// </summary>
        private void Processar()
        {
            // Set before the processing objects fill the tree lists, so that focus changes raised
            // during the refill do not run the Detalhar logic.
            myCarregando = true;
            clsApuracao_Financeira_Centro_Plano myApuracao_Centro_Plano = new clsApuracao_Financeira_Centro_Plano(treeList_Centro_Plano);
            clsApuracao_Financeira_Plano_Centro myApuracao_Plano_Centro = new clsApuracao_Financeira_Plano_Centro(treeList_Plano_Centro);
            if (radioGroup_Tipo_Analise_Centro_Plano.SelectedIndex == 1)
            {
                myApuracao_Centro_Plano.Processar(evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, evranoPeriodo_Apuracao.CALTARIX_Data_Final, clsApuracao_Financeira_Centro_Plano.eTipo_Apuracao.Vencimento);
                myApuracao_Plano_Centro.Processar(evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, evranoPeriodo_Apuracao.CALTARIX_Data_Final,clsApuracao_Financeira_Plano_Centro.eTipo_Apuracao.Baixa);
            }
            else
            {
                if (radioGroup_Tipo_Analise_Centro_Plano.SelectedIndex == 0)
                    myApuracao_Centro_Plano.Processar(evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, evranoPeriodo_Apuracao.CALTARIX_Data_Final, clsApuracao_Financeira_Centro_Plano.eTipo_Apuracao.Emissao);
                else
                    myApuracao_Centro_Plano.Processar(evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, evranoPeriodo_Apuracao.CALTARIX_Data_Final, clsApuracao_Financeira_Centro_Plano.eTipo_Apuracao.Baixa);
                if (radioGroup_Tipo_Analise_Centro_Plano.SelectedIndex == 0)
                    myApuracao_Plano_Centro.Processar(evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, evranoPeriodo_Apuracao.CALTARIX_Data_Final, clsApuracao_Financeira_Plano_Centro.eTipo_Apuracao.Emissao);
                else
                    myApuracao_Plano_Centro.Processar(evranoPeriodo_Apuracao.CALTARIX_Data_Inicial, evranoPeriodo_Apuracao.CALTARIX_Data_Final, clsApuracao_Financeira_Plano_Centro.eTipo_Apuracao.Baixa);
            }
            myApuracao_Centro_Plano = null;
            myApuracao_Plano_Centro = null;
            // Cleared after both trees are filled. Detalhar is not recomputed here, so it keeps
            // its state from before processing.
            myCarregando = false;
        }
    }

}
