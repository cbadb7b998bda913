/*
 * Reads and edits financial settings: three text parameters shown read-only, and four per-filial
 * defaults for the baixa of títulos, an account and a bank historic each for receiving and for
 * paying. Inicializar_Componentes opens a connection, tags and locks the text boxes, and Carregar
 * fills them and the lookup lists, then shows the chosen filial's four defaults. Picking a filial
 * reloads those defaults. Changing any of the four editors writes its value for that filial at
 * once. The clear button empties all four, which saves them empty through the same handlers. The
 * myCarregando flag keeps values set by code from being written back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Parametros.Financeiro
{
    public partial class uscFinanceiro_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Guard flag: while true, the filial and baixa EditValueChanged handlers return early, so
        /// values loaded by code neither trigger a reload nor get saved as if the user had chosen
        /// them.
        /// </summary>
        private bool myCarregando;

        public uscFinanceiro_Geral()
        {
            InitializeComponent();

            // The CCO box is made read-only in Inicializar_Componentes; a double-click hands it to
            // UtilParametros.Alterar_TextEdit.
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.DoubleClick += (s, e) =>
            {
                UtilParametros.Alterar_TextEdit(s, false);
            };

            // Turning off the "all" option makes each lookup hold a single filial, account or
            // historic, which is the one value a per-filial parameter can store.
            this.caltarixFiltro_Baixa_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Baixa_Receber_Conta.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Baixa_Receber_Historico.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Baixa_Pagar_Conta.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Baixa_Pagar_Historico.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Baixa_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                Carregar_Baixa_Filial();
            };
            // Each pass declares its own sParametro and objEdit, so every handler writes only its
            // own parameter; the list pairs each editor with its parameter name.
            foreach (KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string> par in _Campos_Baixa())
            {
                string sParametro = par.Value;
                DevExpress.XtraEditors.SearchLookUpEdit objEdit = par.Key;
                objEdit.EditValueChanged += (s, e) =>
                {
                    Gravar_Baixa(objEdit, sParametro);
                };
            }
            this.simpleButton_Baixa_Limpar.Click += (s, e) =>
            {
                Limpar_Baixa_Filial();
            };

            // Runs after the handlers are attached; those handlers stay quiet during the load
            // because myCarregando is true.
            Inicializar_Componentes();
        }

        public void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            // Set before the lookups are filled, so the filial EditValueChanged fired during
            // loading does not start a second reload on a new connection.
            myCarregando = true;

            CALTARIX.ConexaoSqlClient objConexao;
            objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Carregar reads each parameter by the name in Tag, so the Tag decides which parameter
            // a box shows, not the control's name.
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Tag = "ERP_FINANC_CARTEIRA_INADP_MAIL_CCO";
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.ReadOnly = true;
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Tag = "ERP_FINANC_TORE_DESC_DEFAULT"; //INVERTIDO PARA CORRESPONDER A DESCRIÇAO DO PARAMETRO CORRETO
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.ReadOnly = true;
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Tag = "ERP_FINANC_TOPA_DESC_DEFAULT"; //INVERTIDO PARA CORRESPONDER A DESCRIÇAO DO PARAMETRO CORRETO
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.ReadOnly = true;

            Carregar(objConexao);

            objConexao.Fechar();

            myCarregando = false;
        }

        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, this.textEdit_ERP_FINANC_CARTEIRA_INADP_MAIL_CCO.Tag.ToString(), string.Empty).Valor;
            this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, this.textEdit_ERP_FINANC_TOPA_DESC_DEFAULT.Tag.ToString(), string.Empty).Valor;
            this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, this.textEdit_ERP_FINANC_TORE_DESC_DEFAULT.Tag.ToString(), string.Empty).Valor;
            // The lists are filled before Carregar_Baixa_Filial sets values, and Pegar_Valor_Lista
            // receives the editor itself when it turns the stored text into an EditValue.
            this.caltarixFiltro_Baixa_Receber_Conta.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
            this.caltarixFiltro_Baixa_Pagar_Conta.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
            this.caltarixFiltro_Baixa_Receber_Historico.CALTARIX_Carregar(objConexao);
            this.caltarixFiltro_Baixa_Pagar_Historico.CALTARIX_Carregar(objConexao);
            this.caltarixFiltro_Baixa_Filial.CALTARIX_Liberar_Alternar_Filial = true;
            this.caltarixFiltro_Baixa_Filial.CALTARIX_Carregar(objConexao);
            Carregar_Baixa_Filial(objConexao);
        }

        //CONTA E HISTÓRICO DA BAIXA DE TÍTULOS DEPENDENTES DA FILIAL
        private List<KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string>> _Campos_Baixa()
        {
            return new List<KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string>> {
                new KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string>(this.caltarixFiltro_Baixa_Receber_Conta.CALTARIX_Controle_SearchLookUpEdit, "FINA_BAIXA_RECEBER_CONTA_CORRENTE"),
                new KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string>(this.caltarixFiltro_Baixa_Receber_Historico.CALTARIX_Controle_SearchLookUpEdit, "FINA_BAIXA_RECEBER_HISTORICO_BANCARIO"),
                new KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string>(this.caltarixFiltro_Baixa_Pagar_Conta.CALTARIX_Controle_SearchLookUpEdit, "FINA_BAIXA_PAGAR_CONTA_CORRENTE"),
                new KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string>(this.caltarixFiltro_Baixa_Pagar_Historico.CALTARIX_Controle_SearchLookUpEdit, "FINA_BAIXA_PAGAR_HISTORICO_BANCARIO")
            };
        }

        private void Carregar_Baixa_Filial()
        {
            // Also skips the filial change raised while the filial lookup is being filled during
            // Inicializar_Componentes.
            if (myCarregando) return;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar_Baixa_Filial(objConexao);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes only a connection that opened; if the constructor threw, objConexao is
                // still null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Carregar_Baixa_Filial(CALTARIX.ConexaoSqlClient objConexao)
        {
            BriveVan.Objetos.clsFilial objFilial = this.caltarixFiltro_Baixa_Filial.Filial;
            // Saves and restores the old flag so a call from Inicializar_Componentes, where it is
            // already true, leaves it true until that method ends.
            bool bCarregandoAnterior = myCarregando;
            myCarregando = true;
            try
            {
                foreach (KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string> par in _Campos_Baixa())
                {
                    // With no filial, each editor gets Pegar_Valor_Lista(editor, empty string);
                    // with one, the parameter is read for a new clsFilial that carries only that
                    // filial's ID.
                    string sValor = objFilial == null ? string.Empty : BriveVan.Objetos.clsParametro.Pegar(objConexao, par.Value, new BriveVan.Objetos.clsFilial() { ID = objFilial.ID }).Valor;
                    par.Key.EditValue = BriveVan.Financeiro.Manutencao_Titulos.Util_Financeiro.Pegar_Valor_Lista(par.Key, sValor);
                }
            }
            finally { myCarregando = bCarregandoAnterior; }
            // With no filial the four editors and the button are disabled, matching Gravar_Baixa,
            // which has no filial to save against and returns.
            bool bComFilial = objFilial != null;
            this.caltarixFiltro_Baixa_Receber_Conta.Enabled = bComFilial;
            this.caltarixFiltro_Baixa_Receber_Historico.Enabled = bComFilial;
            this.caltarixFiltro_Baixa_Pagar_Conta.Enabled = bComFilial;
            this.caltarixFiltro_Baixa_Pagar_Historico.Enabled = bComFilial;
            this.simpleButton_Baixa_Limpar.Enabled = bComFilial;
        }

        private void Gravar_Baixa(DevExpress.XtraEditors.SearchLookUpEdit objEdit, string sParametro)
        {
            if (myCarregando) return;
            BriveVan.Objetos.clsFilial objFilial = this.caltarixFiltro_Baixa_Filial.Filial;
            if (objFilial == null) return;
            // Null or DBNull is stored as an empty string; any other value is saved as its trimmed
            // text.
            string sValor = objEdit.EditValue == null || objEdit.EditValue == DBNull.Value ? string.Empty : objEdit.EditValue.ToString().Trim();
            // Each change is saved at once for the selected filial; on failure,
            // Util.Trabalho.Descansar runs before the error is reported.
            try { UtilParametros.Atualizar_Parametro(new BriveVan.Objetos.clsFilial() { ID = objFilial.ID }, sParametro, sValor); }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void Limpar_Baixa_Filial()
        {
            foreach (KeyValuePair<DevExpress.XtraEditors.SearchLookUpEdit, string> par in _Campos_Baixa())
            {
                // Setting null fires EditValueChanged on each editor, so Gravar_Baixa saves an
                // empty string for each of the four parameters of the current filial.
                par.Key.EditValue = null;
            }
        }
    }
}
