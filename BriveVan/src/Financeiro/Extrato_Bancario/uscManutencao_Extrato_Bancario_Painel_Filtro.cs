/*
 * Builds a filter panel with a period radio group (6, 12 or 24 months) and a checked combo box
 * driven by Seletor_Contas_Extrato. Refresh and clear requests from the inner navigation container
 * are passed on as CALTARIX_Atualizar_Grid or handled by Limpar_Filtros. Period and account
 * changes raise CALTARIX_Filtro_Alterado, which is muted while Limpar_Filtros resets the period.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class uscManutencao_Extrato_Bancario_Painel_Filtro : DevExpress.XtraEditors.XtraUserControl
    {
      

        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        private Seletor_Contas_Extrato mySeletor_Contas;

        public int Meses
        {
            // A null EditValue falls back to 12, the same default the designer sets; otherwise the
            // selected item's value is converted, so picking the 24-month item yields 24.
            get => radioGroup_Periodo.EditValue == null ? 12 : Convert.ToInt32(radioGroup_Periodo.EditValue);
        }

        public uscManutencao_Extrato_Bancario_Painel_Filtro()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, e);

            };

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                Limpar_Filtros();
            };

            radioGroup_Periodo.EditValueChanged += (s, e) =>
            {
                // Raises nothing while myAjustando_Campos is set, so a reset done by the code is
                // not reported as a user change.
                if (!myAjustando_Campos)
                    CALTARIX_Filtro_Alterado?.Invoke(this, EventArgs.Empty);
            };

            mySeletor_Contas = new Seletor_Contas_Extrato(
                checkedComboBoxEdit_Contas
            );

            // Account changes ignore myAjustando_Campos and raise both events,
            // CALTARIX_Filtro_Alterado first.
            mySeletor_Contas.CALTARIX_Contas_Alteradas += (s, e) =>
            {
                CALTARIX_Filtro_Alterado?.Invoke(this, EventArgs.Empty);
                CALTARIX_Contas_Alteradas?.Invoke(this, EventArgs.Empty);
            };
        }

        public void Exibir_Contas(DataTable dtContas)
        {
            mySeletor_Contas.Exibir(dtContas);
        }


        public event EventHandler<EventArgs> CALTARIX_Filtro_Alterado;
        public event EventHandler<EventArgs> CALTARIX_Contas_Alteradas;

        private bool myAjustando_Campos = false;

        public void Limpar_Filtros()
        {
            try
            {
                // The flag is cleared in finally so that a throw here still leaves later user
                // changes raising CALTARIX_Filtro_Alterado.
                myAjustando_Campos = true;

                // Any EditValueChanged this assignment triggers runs while the flag is still true.
                radioGroup_Periodo.EditValue = 12;

            }
            finally
            {
                myAjustando_Campos = false;
            }



        }
    }
}
