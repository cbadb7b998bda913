/*
 * Two controls for the events screen: a filter that holds one period picker and a read-only
 * listing. Neither control queries the database. Both only raise CALTARIX_Atualizar_Grid, and the
 * listing's rows arrive only through Atualizar_Grid. The filter relays its container's refresh and
 * clear actions. The listing raises the same event from Carregar and from its ribbon's Atualizar
 * button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPeriodo;

namespace BriveVan.CRM.Manutencao_Eventos
{
    /// <summary>
    /// Written from its host: the events screen's filter that frmManutencao_Eventos places above its listing. The
    /// period of the events (last 30 days at first; Data_Preenchida, Data_Inicial, Data_Final) in the filter container,
    /// whose "Atualizar" raises CALTARIX_Atualizar_Grid and whose "Limpar" resets the period, as the visits' filter does.
    /// </summary>
    public class uscManutencao_Eventos_Filtro : UserControl
    {
        /// <summary>
        /// Raised with the filter container as sender, not this control, because the relay at the
        /// end of the constructor passes the sender through unchanged.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Docked at the top of this control. Its InternalPanel hosts the period group, and it is
        /// the only source of the refresh and clear events wired in the constructor.
        /// </summary>
        private readonly CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
        private readonly DevExpress.XtraEditors.GroupControl groupControl_Periodo = new DevExpress.XtraEditors.GroupControl();
        /// <summary>
        /// The period state lives only here. Data_Preenchida, Data_Inicial and Data_Final read
        /// through to it, so each read returns the picker's current values.
        /// </summary>
        private readonly CALTARIXPeriodo evranoPeriodo_Eventos = new CALTARIXPeriodo();

        public bool Data_Preenchida => evranoPeriodo_Eventos.CALTARIX_Data_Preenchida;
        public DateTime Data_Inicial => evranoPeriodo_Eventos.CALTARIX_Data_Inicial;
        public DateTime Data_Final => evranoPeriodo_Eventos.CALTARIX_Data_Final;

        public uscManutencao_Eventos_Filtro()
        {
            evranoPeriodo_Eventos.Name = "evranoPeriodo_Eventos";
            evranoPeriodo_Eventos.CALTARIX_Exibir_Atalho = true;
            // The picker sits at (4, 22) inside the 213×75 group, which sits at (7, 9) inside the
            // container's panel.
            evranoPeriodo_Eventos.Location = new System.Drawing.Point(4, 22);
            evranoPeriodo_Eventos.Size = new System.Drawing.Size(205, 43);
            groupControl_Periodo.Name = "groupControl_Periodo";
            groupControl_Periodo.Text = "Período";
            groupControl_Periodo.Location = new System.Drawing.Point(7, 9);
            groupControl_Periodo.Size = new System.Drawing.Size(213, 75);
            groupControl_Periodo.Controls.Add(evranoPeriodo_Eventos);
            uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            uscMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Periodo);
            Controls.Add(uscMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Eventos_Filtro";

            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(s, e);
            // Clearing only resets the dates. No refresh is raised, so the listing keeps its old
            // rows until Atualizar is used.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();
            // Runs after the picker is placed, so the control starts with the 30-day window rather
            // than the picker's own default.
            Limpar_Filtros();
        }

        public void Limpar_Filtros()
        {
            // DateTime.Now is not truncated to a date. A call at 09:15 gives 09:15 thirty days ago
            // through 09:15 now, and each bound reads the clock separately.
            evranoPeriodo_Eventos.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            evranoPeriodo_Eventos.CALTARIX_Data_Final = DateTime.Now;
        }
    }

    /// <summary>
    /// Written from its host: the events listing of frmManutencao_Eventos. Carregar asks the host for the rows
    /// (CALTARIX_Atualizar_Grid; the host runs sp_frmManutencao_Eventos_Atualizar_Grid) and Atualizar_Grid shows the
    /// table it hands back, read-only; its ribbon has Atualizar and Fechar.
    /// </summary>
    public class uscManutencao_Eventos_Sintetico : UserControl
    {
        /// <summary>
        /// Raised with this control as sender and empty args. The grid does not change until
        /// Atualizar_Grid is called.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        private readonly DevExpress.XtraGrid.GridControl gridControl_Sintetico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscManutencao_Eventos_Sintetico()
        {
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsBehavior.Editable = false;
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            Controls.Add(gridControl_Sintetico);
            Name = "uscManutencao_Eventos_Sintetico";
        }

        public void Carregar()
        {
            CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Binds the table and then rebuilds the columns from its schema. Each refresh therefore
        /// discards any column layout changed since the previous call.
        /// </summary>
        public void Atualizar_Grid(DataTable dtEventos)
        {
            gridControl_Sintetico.DataSource = dtEventos;
            gridView_Sintetico.PopulateColumns();
        }

        /// <summary>
        /// Two groups are added to the given page. Fechar closes through ParentForm, so the control
        /// must already sit on a form when that button is clicked.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo, "Atualizar", "barButtonItem_Atualizar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar, null, true, false)
                .ItemClick += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);

            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false)
                .ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
