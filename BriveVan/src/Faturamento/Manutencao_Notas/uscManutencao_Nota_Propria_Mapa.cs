/*
 * Puts the shared filter control above a map and a side panel, runs the filter's synthetic
 * procedure on a worker thread and hands the returned DataSet to clsUtilMapa to draw the points.
 * The expected order is Inicializar_Componentes once, then Carregar_Filtro after
 * CALTARIX_Componente_Filtro has been set, then Atualizar_Grid on each refresh. A point click
 * takes the rows stored on the map item, copies them into a new table and shows them in the side
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// "Distribuição Geográfica" view: the invoices of the shared filter, read through the synthetic
    /// listing's procedure (its rows carry the GridCol_* recipient, city and coordinate columns that
    /// clsUtilMapa reads), drawn one point per recipient. Clicking a point lists its invoices in the
    /// detail of its model (uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10 for model "10").
    /// </summary>
    public class uscManutencao_Nota_Propria_Mapa : UserControl
    {
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraMap.MapControl mapControl_Mapa;
        private uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10 myUscDetalhe_Mod_10;

        public bool Inicializado { get; private set; }

        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro { set => myUscManutencao_Nota_Propria_Filtro = value; }

        public uscManutencao_Nota_Propria_Mapa()
        {
            xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl { Dock = DockStyle.Top, Height = 185, Name = "xtraUserControl_Filtros" };
            // Starts hidden. Only a point click shows it, and each successful refresh hides it
            // again.
            myUscDetalhe_Mod_10 = new uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10 { Dock = DockStyle.Right, Width = 380, Visible = false };
            mapControl_Mapa = new DevExpress.XtraMap.MapControl { Dock = DockStyle.Fill, Name = "mapControl_Mapa" };
            // Docking runs from the last control added back to the first. The filter panel takes
            // the top strip, then the detail panel takes the right edge below it, and the map
            // fills what is left.
            Controls.Add(mapControl_Mapa);
            Controls.Add(myUscDetalhe_Mod_10);
            Controls.Add(xtraUserControl_Filtros);
            Name = "uscManutencao_Nota_Propria_Mapa";
        }

        public void Inicializar_Componentes()
        {
            Inicializado = true;
            mapControl_Mapa.MapItemClick += (s, e) =>
            {
                // Attributes registered by clsUtilMapa for each point.
                if (e.Item.Attributes["Modelo"]?.Value?.ToString() != "10") return;
                var rows = e.Item.Attributes["List_DataRow_1"]?.Value as List<DataRow>;
                if (rows == null || rows.Count == 0) return;
                // A DataRow cannot be added to a second table, so the schema of the first row's
                // table is cloned and each row is copied in with ImportRow.
                DataTable dtDetalhe = rows[0].Table.Clone();
                foreach (DataRow row in rows) dtDetalhe.ImportRow(row);
                myUscDetalhe_Mod_10.Carregar(dtDetalhe);
                myUscDetalhe_Mod_10.Visible = true;
            };
        }

        public void Carregar_Filtro()
        {
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }

        public async System.Threading.Tasks.Task Atualizar_Grid()
        {
            var objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Sintetico_Atualizar_Grid", out bool bSoTexto);
            // Whether the question is asked depends on the out flag returned by the filter.
            // Answering No returns before any work indicator or query.
            if (!bSoTexto && Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == DialogResult.No)
            {
                return;
            }
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // A null result means success, and anything else is an error handed to
                // Processar_Erro. The code after the await runs back on the UI thread, so it can
                // update controls.
                var retExecute = await System.Threading.Tasks.Task.Run(() => UtilManutencao.Carregar_Stored_Procedure(objSP));
                if (retExecute == null)
                {
                    // The panel still lists rows of the previous points, so it is hidden before
                    // the map is redrawn.
                    myUscDetalhe_Mod_10.Visible = false;
                    clsUtilMapa.Carregar_Mapa_Modelo_10(objSP.Retorno_DataSet, mapControl_Mapa);
                }
                else
                    Util.Erros.Processar_Erro(retExecute);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var rpgFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpgFechar.Tag = "##";
            var btnFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpgFechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            btnFechar.ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
