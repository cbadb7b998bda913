/*
 * Context bar with a period, a filial filter and an Atualizar button. The period defaults to the
 * current month, and CALTARIX_Carregar fills the filial list. Pressing Atualizar raises
 * CALTARIX_Contexto_Alterado, and the owner then passes the chosen period and filial into a child
 * control through CALTARIX_Aplicar_Em.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace BriveVan.Consultas.Central_Informacoes
{
    public partial class uscInfo_Contexto : XtraUserControl
    {
        public uscInfo_Contexto()
        {
            InitializeComponent();
            Inicializar_Componentes();

            this.simpleButton_Atualizar.Click += (s, e) =>
            {
                if(this.CALTARIX_Contexto_Alterado != null)
                    this.CALTARIX_Contexto_Alterado(this, EventArgs.Empty);
            };
        }

        private void Inicializar_Componentes()
        {
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = false;
            this.caltarixPeriodo.CALTARIX_Exibir_CheckEdit = false;

            DateTime dtInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = dtInicio;
            // Example: on 15 March the period runs from 1 March to 1 April minus one day, which is
            // 31 March; in December, AddMonths rolls over into January of the next year.
            this.caltarixPeriodo.CALTARIX_Data_Final = dtInicio.AddMonths(1).AddDays(-1);

            this.caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = true;
        }

        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
            // Loading leaves no filial selected, so CALTARIX_Filial returns null until the user
            // picks one.
            this.caltarixFiltro_Filial.Filial = null;
        }

        /// <summary>
        /// Raised only by the Atualizar button; changing the period or the filial alone does not
        /// raise it.
        /// </summary>
        public event EventHandler CALTARIX_Contexto_Alterado;

        public DateTime CALTARIX_Data_Inicial { get { return this.caltarixPeriodo.CALTARIX_Data_Inicial; } }
        public DateTime CALTARIX_Data_Final { get { return this.caltarixPeriodo.CALTARIX_Data_Final; } }
        public BriveVan.Objetos.clsFilial CALTARIX_Filial { get { return this.caltarixFiltro_Filial.Filial; } }

        public bool CALTARIX_Habilitar_Periodo { get { return this.caltarixPeriodo.Enabled; } set { this.caltarixPeriodo.Enabled = value; } }
        public bool CALTARIX_Habilitar_Filial { get { return this.caltarixFiltro_Filial.Enabled; } set { this.caltarixFiltro_Filial.Enabled = value; } }

        public void CALTARIX_Aplicar_Em(Control objControle, bool bAtualizar)
        {
            IInfo_Contexto branch = objControle as IInfo_Contexto;
            // Controls that do not implement IInfo_Contexto are skipped without error.
            if (branch == null)
                return;

            branch.CALTARIX_Aplicar_Contexto(this.caltarixPeriodo.CALTARIX_Data_Inicial, this.caltarixPeriodo.CALTARIX_Data_Final, this.caltarixFiltro_Filial.Filial);
            
            // With bAtualizar false, the context is only passed to the control and
            // CALTARIX_Atualizar is not called.
            if (bAtualizar)
                branch.CALTARIX_Atualizar();
        }
    }
}
