/*
 * Filter panel for bordero maintenance that turns the string keys of its two radio groups into
 * typed Bordero_Filtro enum values and passes the period control's dates through as properties.
 * Every property reads or writes the live control state, so a value reflects the screen at the
 * moment it is read. The constructor builds the controls, applies defaults through Limpar_Filtros,
 * and then wires the inner container's events. The container's refresh event is re-raised from
 * this control, and its clear event resets the defaults.
 */
using System;
using DevExpress.XtraEditors;

using BriveVan.Negocios.Financeiro.Bordero;
namespace BriveVan.Financeiro.Bordero
{
    public partial class uscManutencao_Borderos_Filtro : XtraUserControl
    {
        /// <summary>
        /// Default period length in days. For example, a reset at 14:00 sets the start to 30 days
        /// earlier at 14:00 and the end to now.
        /// </summary>
        private const int cntDias_Periodo_Padrao = 30;

        //Eventos
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        //Recupera ou atribui o tipo da data
        public Bordero_Filtro.eTipoData Tipo_Data
        {
            get
            {
                // Only the exact key "VALIDACAO" gives Validacao. Null or any other key falls back
                // to Emissao.
                if (radioGroup_Periodo_Tipo.EditValue != null && radioGroup_Periodo_Tipo.EditValue.ToString() == "VALIDACAO")
                    return Bordero_Filtro.eTipoData.Validacao;
                else
                    return Bordero_Filtro.eTipoData.Emissao;
            }
            set
            {
                if (value == Bordero_Filtro.eTipoData.Validacao)
                    radioGroup_Periodo_Tipo.EditValue = "VALIDACAO";
                else
                    radioGroup_Periodo_Tipo.EditValue = "EMISSAO";
            }
        }

        //Recupera ou atribui a situação que será exibida
        public Bordero_Filtro.eSituacao Situacao
        {
            get
            {
                if (radioGroup_Situacao.EditValue == null)
                    return Bordero_Filtro.eSituacao.Todos;
                else if (radioGroup_Situacao.EditValue.ToString() == "VALIDADOS")
                    return Bordero_Filtro.eSituacao.Validados;
                else if (radioGroup_Situacao.EditValue.ToString() == "NAO_VALIDADOS")
                    return Bordero_Filtro.eSituacao.Nao_Validados;
                else
                    return Bordero_Filtro.eSituacao.Todos;
            }
            set
            {
                if (value == Bordero_Filtro.eSituacao.Validados)
                    radioGroup_Situacao.EditValue = "VALIDADOS";
                else if (value == Bordero_Filtro.eSituacao.Nao_Validados)
                    radioGroup_Situacao.EditValue = "NAO_VALIDADOS";
                else
                    radioGroup_Situacao.EditValue = "TODOS";
            }
        }

        //Recupera o check box para utilizar data ou não na busca
        public bool Data_Preenchida
        {
            get
            {
                // Reports only the period check box. Data_Inicial and Data_Final return their
                // dates whether it is ticked or not.
                return caltarixPeriodo.CALTARIX_Data_Preenchida;
            }
        }

        //Recupera ou atribui a data inicial para filtro
        public DateTime Data_Inicial
        {
            get
            {
                return caltarixPeriodo.CALTARIX_Data_Inicial;
            }
            set
            {
                caltarixPeriodo.CALTARIX_Data_Inicial = value;
            }
        }

        //Recupera ou atribui a data final para filtro
        public DateTime Data_Final
        {
            get
            {
                return caltarixPeriodo.CALTARIX_Data_Final;
            }
            set
            {
                caltarixPeriodo.CALTARIX_Data_Final = value;
            }
        }

        #region -> CONSTRUTORES

        public uscManutencao_Borderos_Filtro()
        {
            // Must run first, because Limpar_Filtros writes to controls that InitializeComponent
            // creates.
            InitializeComponent();
            Inicializar_Componentes();

            // The event is re-raised with this control as sender instead of the inner container.
            // It is skipped when nothing has subscribed.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid +=
                delegate (object s, EventArgs e) { CALTARIX_Atualizar_Grid?.Invoke(this, e); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros +=
                delegate (object s, EventArgs e) { Limpar_Filtros(); };
        }

        #region -> METODOS AUXILIARES

        private void Inicializar_Componentes()
        {
            Limpar_Filtros();
        }

        #endregion     

        #endregion

        public void Limpar_Filtros()
        {
            //Tipo de Data
            Tipo_Data = Bordero_Filtro.eTipoData.Emissao;

            //Situação
            Situacao = Bordero_Filtro.eSituacao.Nao_Validados;

            //Período
            caltarixPeriodo.CALTARIX_Data_Preenchida = true;
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-cntDias_Periodo_Padrao);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
        }
    }
}
