using System;
using System.Windows.Forms;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    /// <summary>
    /// Written from its callers (frmManutencao_Apontamentos and the views it docks the filter in: uscManutencao_
    /// Apontamentos_Sintetico, _Sintetico_Pivot, _Analitico, _Atributos) and its sibling uscManutencao_Visitas_Filtro:
    /// the period of the appointments and an order number, in the filter container of Componentes, whose refresh
    /// button raises CALTARIX_Atualizar_Grid and whose clear button calls Limpar_Filtros.
    /// </summary>
    public class uscManutencao_Apontamentos_Filtro : UserControl
    {
        private readonly BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container { Dock = DockStyle.Fill, Name = "uscMenu_Navegacao_Filtro_Container_Principal" };
        private readonly BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Apontamento = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo { Dock = DockStyle.Left, Name = "evranoPeriodo_Apontamento" };
        private readonly DevExpress.XtraEditors.TextEdit textEdit_OP = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Left, Width = 120, Name = "textEdit_OP" };

        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        public bool Data_Preenchida { get { return evranoPeriodo_Apontamento.CALTARIX_Data_Preenchida; } }
        public DateTime Data_Inicial { get { return evranoPeriodo_Apontamento.CALTARIX_Data_Inicial; } }
        public DateTime Data_Final { get { return evranoPeriodo_Apontamento.CALTARIX_Data_Final; } }

        /// <summary>The order number typed, trimmed; empty for every order.</summary>
        public string OP { get { return textEdit_OP.Text.Trim(); } }

        public uscManutencao_Apontamentos_Filtro()
        {
            Dock = DockStyle.Fill;
            Name = "uscManutencao_Apontamentos_Filtro";
            textEdit_OP.Properties.NullValuePrompt = "OP";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(textEdit_OP);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(evranoPeriodo_Apontamento);
            Controls.Add(uscMenu_Navegacao_Filtro_Container_Principal);
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();
        }

        public void Limpar_Filtros()
        {
            // The last 30 days, as the sibling filters start.
            evranoPeriodo_Apontamento.CALTARIX_Data_Inicial = DateTime.Today.AddDays(-30);
            evranoPeriodo_Apontamento.CALTARIX_Data_Final = DateTime.Today.AddDays(1).AddSeconds(-1);
            textEdit_OP.Text = string.Empty;
        }
    }
}
