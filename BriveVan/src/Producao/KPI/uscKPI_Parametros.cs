using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.KPI
{
    /// <summary>
    /// Written from its caller (frmKPI, the "Filtros" item of its menu): the period of the KPI results. Its ribbon
    /// holds "Processar", which raises CALTARIX_Processar with the period and the results to load (all of them), and
    /// "Preparar repositório", which opens frmKPI_Preparar_Repositorio, the dialog that rebuilds the stored KPI data
    /// (clsKPI.Processar) the results read. Carregar runs on every selection of the item and keeps the chosen period.
    /// </summary>
    public class uscKPI_Parametros : UserControl
    {
        private readonly BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo { Dock = DockStyle.Top, Name = "evranoPeriodo_Periodo" };
        private bool myCarregado;

        public event EventHandler<uscKPI_Parametros_EventArgs> CALTARIX_Processar;

        public uscKPI_Parametros()
        {
            Controls.Add(evranoPeriodo_Periodo);
            Name = "uscKPI_Parametros";
        }

        public void Carregar()
        {
            if (myCarregado) return;
            // The previous month, as the repository dialog proposes.
            DateTime dInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = dInicio;
            evranoPeriodo_Periodo.CALTARIX_Data_Final = dInicio.AddMonths(1).AddSeconds(-1);
            myCarregado = true;
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Parâmetros", "ribbonPageGroup_Parametros");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao("Processar", "barButtonItem_Processar", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar).ItemClick += (s, e) =>
                CALTARIX_Processar?.Invoke(this, new uscKPI_Parametros_EventArgs
                {
                    Data_Inicial = evranoPeriodo_Periodo.CALTARIX_Data_Inicial,
                    Data_Final = evranoPeriodo_Periodo.CALTARIX_Data_Final,
                    Consulta_Processada = uscKPI_Parametros_EventArgs.eConsultas_Processadas.Todas
                });
            objGrupo.CALTARIX_Criar_Botao("Preparar repositório", "barButtonItem_Preparar_Repositorio", CALTARIX.Resources.Icones_16.Configuracoes, CALTARIX.Resources.Icones_32.Configuracoes).ItemClick += (s, e) =>
            {
                using (frmKPI_Preparar_Repositorio objForm = new frmKPI_Preparar_Repositorio())
                    objForm.ShowDialog();
            };

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }

    /// <summary>
    /// Written from its caller (frmKPI.Processar_Consultas): the period chosen and which results to load.
    /// </summary>
    public class uscKPI_Parametros_EventArgs : EventArgs
    {
        public enum eConsultas_Processadas
        {
            Todas,
            Sintetico
        }

        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public eConsultas_Processadas Consulta_Processada { get; set; } = eConsultas_Processadas.Todas;
    }
}
