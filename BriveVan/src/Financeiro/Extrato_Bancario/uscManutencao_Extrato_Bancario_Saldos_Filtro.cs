/*
 * Filter panel for a balances view: a radio choice between the current balance and the end-of-day
 * balance, a date that is enabled only for the latter, and a multi-account selector. It passes the
 * container's refresh request through as its own event and resets the fields when the container
 * asks to clear. Position and account changes raise a filter-changed event, and account changes
 * also raise an accounts-changed event.
 */
using BriveVan.Componentes;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario {
    public partial class uscManutencao_Extrato_Bancario_Saldos_Filtro : XtraUserControl {
        Seletor_Contas_Extrato mySeletor_Contas;
        /// <summary>
        /// True only inside Limpar_Filtros, so the position reset made there raises no
        /// filter-changed event.
        /// </summary>
        Boolean myAjustando_Campos = false;

        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        public event EventHandler<EventArgs> CALTARIX_Filtro_Alterado;
        public event EventHandler<EventArgs> CALTARIX_Contas_Alteradas;

        public DateTime? Data_Referencia {
            get {
                // Null means current balance. Choosing ATUAL, or choosing DATA with an empty date,
                // both give null. Otherwise the date is returned without its time part.
                if(!Equals(radioGroup_Posicao.EditValue?.ToString(), "DATA") || Equals(dateEdit_Data.EditValue, null)) return null;
                else return dateEdit_Data.DateTime.Date;
            }
        }

        public uscManutencao_Extrato_Bancario_Saldos_Filtro() {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Re-raised with this control as sender, so listeners never see the container.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();
            radioGroup_Posicao.EditValueChanged += (s, e) => {
                dateEdit_Data.Enabled = Equals(radioGroup_Posicao.EditValue?.ToString(), "DATA");
                if(!myAjustando_Campos) CALTARIX_Filtro_Alterado?.Invoke(this, EventArgs.Empty);
            };

            mySeletor_Contas = new Seletor_Contas_Extrato(checkedComboBoxEdit_Contas);
            // Not suppressed by myAjustando_Campos; filter-changed fires before accounts-changed.
            mySeletor_Contas.CALTARIX_Contas_Alteradas += (s, e) => {
                CALTARIX_Filtro_Alterado?.Invoke(this, EventArgs.Empty);
                CALTARIX_Contas_Alteradas?.Invoke(this, EventArgs.Empty);
            };
        }

        public void Exibir_Contas(DataTable dtContas) {
            mySeletor_Contas.Exibir(dtContas);
        }

        public void Limpar_Filtros() {
            try {
                myAjustando_Campos = true;
                radioGroup_Posicao.EditValue = "ATUAL";
                // Prefilled with today while disabled, so switching to DATA immediately yields
                // today.
                dateEdit_Data.DateTime = DateTime.Today;
                dateEdit_Data.Enabled = false;
            } finally {
                myAjustando_Campos = false;
            }
        }
    }
}
