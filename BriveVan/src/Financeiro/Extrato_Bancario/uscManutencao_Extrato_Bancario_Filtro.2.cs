/*
 * Filter panel for a bank statement screen: the user picks an account, a date period and a
 * settlement status ("natureza"), and the host reads them back through the properties. Setting
 * CALTARIX_Tipo_Conta switches between credit mode (client or supplier, natureza hidden and read
 * as Ambos) and checking-account mode. Carregar loads the account list for the kind current at
 * call time, so set the kind first. User edits to the account or the radio group raise
 * CALTARIX_Conta_Ou_Natureza_Alterada, while the navigation menu's refresh and clear actions are
 * forwarded as the other two events.
 */
namespace BriveVan.Financeiro.Extrato_Bancario
{
    #region Using
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using System;
    #endregion
    public partial class uscManutencao_Extrato_Bancario_Filtro : XtraUserControl
    {
        #region Declarações Privadas

        /// <summary>
        /// Mutes change notifications while code, not the user, fills fields. It is always cleared
        /// in a finally block, so an exception cannot leave notifications off.
        /// </summary>
        private bool myAjustando_Campos = false;

        /// <summary>
        /// Ambos is not a credit kind, so Eh_Credito starts false.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta myTipo_Conta = BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Ambos;
        #endregion

        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        public event EventHandler<EventArgs> CALTARIX_Limpar_Filtros;
        public event EventHandler<EventArgs> CALTARIX_Conta_Ou_Natureza_Alterada;

        #region Propriedades
        public BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta CALTARIX_Tipo_Conta
        {
            get { return myTipo_Conta; }
            set
            {
                myTipo_Conta = value;
                // Only the two credit kinds hide the natureza group and relabel the account field.
                // Every other kind, Ambos included, shows the group with the "Conta Corrente"
                // label. The setter does not reload the account list.
                if (Eh_Credito)
                {
                    layoutControlGroup_Natureza.Visibility = LayoutVisibility.Never;
                    layoutControlItem_Conta.Text = value == BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Cliente ? "Cliente" : "Fornecedor";
                }
                else
                {
                    layoutControlGroup_Natureza.Visibility = LayoutVisibility.Always;
                    layoutControlItem_Conta.Text = "Conta Corrente";
                }
            }
        }

        public bool Eh_Credito
        {
            get { return myTipo_Conta == BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Cliente || myTipo_Conta == BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Fornecedor; }
        }
        public int? Conta_Bancaria_ID
        {
            // Null while no account is selected. Avisar_Conta_Ou_Natureza_Alterada relies on this
            // to stay silent.
            get { return caltarixFiltro_Conta_Corrente.Conta_Bancaria?.ID; }
        }

        public DateTime Data_Inicial
        {
            get { return caltarixPeriodo.CALTARIX_Data_Inicial; }
        }

        public DateTime Data_Final
        {
            get { return caltarixPeriodo.CALTARIX_Data_Final; }
        }

        public eNatureza Natureza
        {
            get
            {
                // In credit mode the radio group is hidden and ignored, so both settled and
                // unsettled entries are returned.
                if (Eh_Credito)
                    return eNatureza.Ambos;

                if (radioGroup_Natureza.EditValue == null)
                    return eNatureza.Compensado;

                // Radio item values are the enum names in upper case, e.g. "NAO_COMPENSADO" equals
                // eNatureza.Nao_Compensado.ToString().ToUpper(). A null or unmatched value falls
                // back to Compensado.
                if (radioGroup_Natureza.EditValue.ToString() == eNatureza.Nao_Compensado.ToString().ToUpper())
                    return eNatureza.Nao_Compensado;

                if (radioGroup_Natureza.EditValue.ToString() == eNatureza.Ambos.ToString().ToUpper())
                    return eNatureza.Ambos;

                return eNatureza.Compensado;
            }
            set
            {
                // Writing EditValue fires EditValueChanged, which raises the change event unless
                // myAjustando_Campos is set.
                if (value == eNatureza.Nao_Compensado)
                    radioGroup_Natureza.EditValue = eNatureza.Nao_Compensado.ToString().ToUpper();
                else if (value == eNatureza.Ambos)
                    radioGroup_Natureza.EditValue = eNatureza.Ambos.ToString().ToUpper();
                else
                    radioGroup_Natureza.EditValue = eNatureza.Compensado.ToString().ToUpper();
            }
        }
	    #endregion

	    public uscManutencao_Extrato_Bancario_Filtro()
        {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Refresh is re-raised with this control as sender. Clear first resets the fields, and
            // Limpar_Filtros raises CALTARIX_Limpar_Filtros itself.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                this.CALTARIX_Atualizar_Grid?.Invoke(this, e);
            };

            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                this.Limpar_Filtros();
            };

            this.caltarixFiltro_Conta_Corrente.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                this.Avisar_Conta_Ou_Natureza_Alterada();
            };

            this.radioGroup_Natureza.EditValueChanged += (s, e) =>
            {
                this.Avisar_Conta_Ou_Natureza_Alterada();
            };
        }

        private void Avisar_Conta_Ou_Natureza_Alterada()
        {
            // Skips notifications during programmatic changes and while no account is chosen.
            if (this.myAjustando_Campos || Conta_Bancaria_ID == null)
                return;

            this.CALTARIX_Conta_Ou_Natureza_Alterada?.Invoke(this, EventArgs.Empty);
        }

        public void Carregar()
        {
	        CALTARIX.ConexaoSqlClient oConexao = null;

	        try
	        {
                // Set before loading so that filling the lookup does not notify listeners.
                this.myAjustando_Campos = true;
    		    oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.caltarixFiltro_Conta_Corrente.CALTARIX_Carregar(oConexao, this.myTipo_Conta, Util.Logon.Usuario_Logado.ID);
            }
	        finally
	        {
                this.myAjustando_Campos = false;

                 // The connection is closed only if it ended up open, so a failed constructor or
                 // load still passes through here.
                 if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexao.Fechar();
            }
        }

        public bool Posicionar_Conta(int iConta_Bancaria_ID)
        {
            // Returns false when the account is already selected, so the caller can skip work.
            // Otherwise it selects an object carrying only the ID and returns true.
            if (Conta_Bancaria_ID == iConta_Bancaria_ID)
                return false;

	        this.caltarixFiltro_Conta_Corrente.Conta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao)
	        {
		        ID = iConta_Bancaria_ID
	        };

            return true;
        }

        public void Limpar_Filtros()
        {
            try
            {
                this.myAjustando_Campos = true;
                Natureza = eNatureza.Compensado;
                caltarixPeriodo.CALTARIX_Data_Preenchida = true;
                // Credit mode covers one year back to today. Other modes cover yesterday to today.
                this.caltarixPeriodo.CALTARIX_Data_Inicial = this.Eh_Credito ? DateTime.Today.AddYears(-1) : DateTime.Today.AddDays(-1);
                this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Today;
            }
            finally
            {
                this.myAjustando_Campos = false;
            }

            // Raised after the flag is cleared. It sits outside the try, so it does not fire if
            // the reset throws.
            this.CALTARIX_Limpar_Filtros?.Invoke(this, EventArgs.Empty);
        }

        #region Enums
        /// <summary>
        /// Member names, upper-cased, must match the radio item values, because Natureza compares
        /// them as strings.
        /// </summary>
        public enum eNatureza
        {
            Compensado,
            Nao_Compensado,
            Ambos
        }

        #endregion
    }
}
