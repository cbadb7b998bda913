/*
 * Lets the user pick one bank account from a search lookup and hands it back through
 * Conta_Bancaria_Selecionada with DialogResult OK. The lookup is filled once while the form is
 * built. The confirmation button starts disabled, and the lookup's EditValueChanged handler keeps
 * it enabled only while a value is chosen. Selecionar is registered as the confirmation callback
 * and checks the value again before it closes the form.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    public partial class frmBuscar_Conta_Bancaria : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Null while nothing is chosen; otherwise a new object whose ID is copied from the
        /// lookup's Conta_Bancaria.
        /// </summary>
        public clsConta_Bancaria Conta_Bancaria_Selecionada { get; private set; } = null;

        public frmBuscar_Conta_Bancaria()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it loads and configures the lookup that
            // the designer code creates.
            Inicializar_Componentes();

            // Eventos
            caltarixFiltro_Conta_Corrente_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += CALTARIX_Controle_SearchLookUpEdit_EditValueChanged;
        }

        private void CALTARIX_Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if(caltarixFiltro_Conta_Corrente_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
            {
                Conta_Bancaria_Selecionada = null;

                ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = false;
            }
            else
            {
                Conta_Bancaria_Selecionada = new clsConta_Bancaria(GlobalUtil.Sessao.Sessao_Atual) { ID = caltarixFiltro_Conta_Corrente_searchLookUpEdit.Conta_Bancaria.ID };

                ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = true;
            }
        }

        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Selecionar, Selecionar, false);

            // CARREGAR FILTROS
            ConexaoSqlClient conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            caltarixFiltro_Conta_Corrente_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            // The "all" option is turned off so that a single concrete account has to be chosen;
            // only accounts of type Corrente_Exceto_Cheque are loaded.
            caltarixFiltro_Conta_Corrente_searchLookUpEdit.CALTARIX_Carregar(conexao, Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente_Exceto_Cheque);

            conexao.Fechar();


            ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = false;
        }


        private void Selecionar()
        {
            // If the lookup has been cleared, the button is disabled again and the dialog stays
            // open, so the caller never receives OK without a selection.
            if (caltarixFiltro_Conta_Corrente_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
            {
                ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = false;
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
