/*
 * Shows the CRM event parameters: each stored parameter is loaded into its editor once, and
 * changes are written back as the user edits. Each editor's Tag holds its parameter key, which
 * both the loading code and the UtilParametros save calls read, so every Tag must be set before
 * Carregar runs and before any handler can fire. The constructor builds the layout, then
 * Inicializar_Componentes assigns keys, sets up the numeric fields, fills both lookups and loads
 * values over one connection. Only after that are the change handlers attached, so putting stored
 * values into the editors does not write them straight back.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.Parametros.CRM
{
    public partial class uscCRM_Eventos : XtraUserControl
    {
        public uscCRM_Eventos()
        {
            InitializeComponent();
            Inicializar_Componentes();

            caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(caltarixFiltro_Email_Template_searchLookUpEdit);
            };

            caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // A chosen account is saved as its ID; clearing the choice saves an empty string,
                // so the parameter is emptied rather than left pointing at the previous account.
                if (caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta != null)
                    UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Email_Conta_searchLookUpEdit.Tag.ToString(), caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta.ID, true);
                else
                    UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Email_Conta_searchLookUpEdit.Tag.ToString(), string.Empty, true);
            };

            checkEdit_CRM_ALERT_DISABLE.CheckedChanged += (s, e) =>
            {
                UtilParametros.Alterar_CheckEdit(s);
            };

            // The numeric fields are read-only, so a double-click handled by
            // UtilParametros.Alterar_TextEdit_Numerico is the way their values get changed and
            // saved.
            textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.DoubleClick += (s, e) =>
            {
                UtilParametros.Alterar_TextEdit_Numerico(s, true, 0);
            };

            checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.CheckedChanged += (s, e) =>
            {
                UtilParametros.Alterar_CheckEdit(s);
            };

            textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.DoubleClick += (s, e) =>
            {
                UtilParametros.Alterar_TextEdit_Numerico(s, true, 0);
            };
        }

        private void Inicializar_Componentes()
        {
            Util.Trabalho.Iniciar(true);

            this.Dock = DockStyle.Fill;

            // One connection serves both lookup loads and every parameter read, and it is closed
            // only after Carregar has finished.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The Tag is the parameter key that Carregar reads and the save handlers pass on, so
            // it must match the stored parameter name.
            caltarixFiltro_Email_Template_searchLookUpEdit.Tag = "ERP_CRM_EMAIL_INT_ONLINE_TEMPLATE";
            caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Carregar(objConexao);

            caltarixFiltro_Email_Conta_searchLookUpEdit.Tag = "ERP_CRM_EMAIL_INT_ONLINE_CONTA";
            caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Carregar(objConexao);

            checkEdit_CRM_ALERT_DISABLE.Tag = "CRM_ALERT_DISABLE";

            textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Tag = "ERP_CRM_LEMBRETE_DIAS_EXPIRACAO";
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO, true, "###0");
            textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.ReadOnly = true;

            checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Tag = "ERP_CRM_EVENTO_TRAVA_PROJETO";

            textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.Tag = "ERP_CRM_EVENTO_TRAVA_MINUTOS";
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS, true, "###0");
            textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.ReadOnly = true;

            Carregar(objConexao);

            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit);
            UtilParametros.Carregar_Email_Conta(objConexao, caltarixFiltro_Email_Conta_searchLookUpEdit);

            // Checked only when the trimmed stored value is exactly "1"; a missing parameter falls
            // back to "0", and any other text, such as "true", reads as unchecked.
            checkEdit_CRM_ALERT_DISABLE.Checked = clsParametro.Pegar(objConexao, checkEdit_CRM_ALERT_DISABLE.Tag.ToString(), "0").Valor.Trim() == "1";

            // A missing parameter defaults to "30"; text that does not parse as an integer, such
            // as "abc", shows as 0, while a negative number is kept as it is.
            string strDiasExpiracao = clsParametro.Pegar(objConexao, textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.Tag.ToString(), "30").Valor;
            int intDiasExpiracao;
            if (!int.TryParse(strDiasExpiracao.Trim(), out intDiasExpiracao))
                intDiasExpiracao = 0;
            textEdit_ERP_CRM_LEMBRETE_DIAS_EXPIRACAO.EditValue = Convert.ToDecimal(intDiasExpiracao);

            checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Checked = clsParametro.Pegar(objConexao, checkEdit_ERP_CRM_EVENTO_TRAVA_PROJETO.Tag.ToString(), "0").Valor.Trim() == "1";

            string strTravaMinutos = clsParametro.Pegar(objConexao, textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.Tag.ToString(), "5").Valor;
            int intTravaMinutos;
            // A missing parameter defaults to "5"; non-numeric text or a negative value such as
            // "-3" is shown as 0.
            if (!int.TryParse(strTravaMinutos.Trim(), out intTravaMinutos) || intTravaMinutos < 0)
                intTravaMinutos = 0;
            textEdit_ERP_CRM_EVENTO_TRAVA_MINUTOS.EditValue = Convert.ToDecimal(intTravaMinutos);
        }
    }
}
