/*
 * Exposes the emission period and situation chosen in the filter panel as read-only values. It
 * also relays the container's two requests: refresh is re-raised to this control's subscribers,
 * and clear resets the period to the month ending at the server's current time.
 */
namespace BriveVan.Producao.Manutencao_OS_Interna
{
    public partial class uscManutencao_OS_Interna_Filtros : DevExpress.XtraEditors.XtraUserControl
    {
        #region ..:: ATRIBUTOS ::..
        public bool Data_Preenchida { get { return caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida; } }
        /// <summary>
        /// When no period is filled in, both Data_Inicial and Data_Final return DateTime.MinValue
        /// rather than the control's stored dates.
        /// </summary>
        public System.DateTime Data_Inicial { get { return caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida ? caltarixPeriodo_Emissao.CALTARIX_Data_Inicial : System.DateTime.MinValue; } }
        public System.DateTime Data_Final { get { return caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida ? caltarixPeriodo_Emissao.CALTARIX_Data_Final : System.DateTime.MinValue; } }
        public string Situacao { get { return radioGroup_Situacao.EditValue != null ? radioGroup_Situacao.EditValue.ToString() : "Todos"; } }
        public event System.EventHandler<System.EventArgs> CALTARIX_Atualizar_Grid;
        #endregion

        #region ..:: CONSTRUTOR ::..
        public uscManutencao_OS_Interna_Filtros()
        {
            this.InitializeComponent();

            // Re-raised with this control as sender, so handlers see the filter control rather
            // than the inner container.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => this.Limpar_Filtros();
        }
        public void Limpar_Filtros()
        {
            // The server clock is read twice, so the end of the range comes from a separate,
            // slightly later call.
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = Util.Logon.Pegar_Data_Hora_Servidor().AddMonths(-1);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = Util.Logon.Pegar_Data_Hora_Servidor();
        }

        #endregion
    }
}
