// Written from its caller frmManutencao_Contratos: no part holds the contracts' closings view. Like its sibling
// uscManutencao_Contratos_Consumos it is a read-only supervision grid over a period: the closings come through
// sp_uscManutencao_Contratos_Fechamentos_Atualizar_Grid (@Data_Inicial, @Data_Final; with no period filled, every date),
// keyed by cvfch_id; Details opens the closing (frmContrato_Fechamento), Print prints it (Contratos_Fechamento.rpt).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Nothing runs until the host calls Carregar. Criar_Ribbon hands over the ribbon whose Details
    /// button Gerenciar_Ribbon toggles, and until it is called that toggling is skipped. Refresh,
    /// double-click and focus changes all route back through the same few private methods.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Contratos_Fechamentos : UserControl
    {
        /// <summary>
        /// Key under which this grid's saved layouts are loaded for the logged-in user. Guid.Parse
        /// throws on a malformed value, and a new value leaves layouts stored under the old one
        /// behind.
        /// </summary>
        private const string myGrid_Layout_ID = "7C2F4E91-3A58-4B6D-8E07-C1D95A2B6F48";
        private readonly PanelControl panelControl_Opcoes_Grid = new PanelControl { Dock = DockStyle.Top, Height = 40 };
        private readonly BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo { Dock = DockStyle.Left, Width = 260 };
        private readonly SimpleButton simpleButton_Atualizar_Grid = new SimpleButton { Dock = DockStyle.Left, Width = 90, Text = "Atualizar", Name = "simpleButton_Atualizar_Grid" };
        private readonly BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView { Dock = DockStyle.Right, Width = 198 };
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly GridView gridView_Sintetico;
        /// <summary>
        /// Stays null until Criar_Ribbon runs, which is why Gerenciar_Ribbon checks it first.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set after the first load, so later calls to Carregar skip the one-time setup.
        /// </summary>
        private bool myCarregado;

        public uscManutencao_Contratos_Fechamentos()
        {
            // The view is built on the grid control and made its main view before any handler is
            // attached to it.
            gridView_Sintetico = new GridView(gridControl_Sintetico);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            simpleButton_Atualizar_Grid.Click += (s, e) => Atualizar_Grid();
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar();
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            // Docked controls are laid out from the last one added backwards. The period picker
            // takes the left edge, the refresh button sits to its right, and the grid options hold
            // the right side.
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Atualizar_Grid);
            panelControl_Opcoes_Grid.Controls.Add(caltarixPeriodo);
            // The grid is added before the panel, so the panel docks first and takes the top 40
            // pixels, leaving the rest to the Fill-docked grid.
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
        }

        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            });
            // The default period is the 30 days ending now, with both bounds carrying the current
            // time of day as set here. For example, at 14:00 the start is 14:00 thirty days
            // earlier.
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
        }

        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            // Every call reloads, so Carregar also serves as a refresh.
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient cConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure cSP = new Stored_Procedure("sp_uscManutencao_Contratos_Fechamentos_Atualizar_Grid");
            // With no period filled, the fixed bounds 1900-01-01 and 2100-01-01 are sent, and any
            // closing date between them passes.
            bool bPeriodo = caltarixPeriodo.CALTARIX_Data_Preenchida;
            cSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, bPeriodo ? caltarixPeriodo.CALTARIX_Data_Inicial : new DateTime(1900, 1, 1), false);
            cSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, bPeriodo ? caltarixPeriodo.CALTARIX_Data_Final : new DateTime(2100, 1, 1), false);
            cConexao.Carregar_Stored_Procedure(cSP);
            // Only the first table returned is shown, and it replaces the previous data source
            // outright.
            gridControl_Sintetico.DataSource = cSP.Retorno_DataSet.Tables[0];
            cConexao.Fechar();
            // The new data can move the focus, so the Details button is re-evaluated.
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        private string Focado()
        {
            // A negative handle means no data row has focus and yields an empty string. A DBNull
            // cvfch_id also converts to an empty string, so both count as nothing focused.
            return gridView_Sintetico.FocusedRowHandle < 0 ? string.Empty : Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("cvfch_id"));
        }

        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            List<string> lsID = gridView_Sintetico.CALTARIX_Pegar_Chaves("cvfch_id", false);
            // Details is enabled by exactly one selected key or by any focused row. For example,
            // three selected rows with one focused still enable it, since Detalhar uses only the
            // focused row.
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = lsID.Count == 1 || Focado() != string.Empty;
        }

        private void Detalhar()
        {
            if (Focado() == string.Empty) return;
            Util.Trabalho.Iniciar(true);
            frmContrato_Fechamento oFormulario = new frmContrato_Fechamento { ID = Focado() };
            oFormulario.Carregar();
            Util.Trabalho.Descansar();
            // Only an OK result reloads the grid. Cancelling leaves it untouched.
            if (oFormulario.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            var cGrupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            cGrupo_Principal.Tag = "##";
            cGrupo_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false).ItemClick += (s, e) => Detalhar();
            cGrupo_Principal.CALTARIX_Criar_Botao_Imprimir_Documento(null, true, false).ItemClick += (s, e) =>
            {
                // Does nothing when no row has focus. Otherwise the focused row's cvfch_id is what
                // gets printed.
                if (Focado() != string.Empty) UtilContratos.Imprimir_Registro_Fechamento(Focado());
            };
            var cGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            cGrupo_Fechar.Tag = "##";
            // The null-conditional call does nothing when the control is not hosted on a form.
            cGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => ParentForm?.Close();
        }
    }
}
