/*
 * Decides whether the user may create a new receivable or payable title. A direct access check on
 * the directive code lets the user through at once; otherwise the creation restriction for that
 * code is validated, with the caller passed as its source.
 */
using System.Data;
using System.Windows.Forms;

using CALTARIX;
using BriveVan.Negocios.Financeiro;
using BriveVan.Util;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    // Diretiva de bloqueio da criação de um título novo (DRTV_FIN_RECEBER_NOVO / DRTV_FIN_PAGAR_NOVO).
    // Quem já possui o acesso é liberado direto; os demais passam pela validação da restrição de criação.
    internal static class Diretiva_Titulo_Novo
    {
        /// <summary>
        /// Returns true right away when access is held, otherwise whatever the restriction
        /// validation returns.
        /// </summary>
        public static bool Permitir(BriveVan.Negocios.Financeiro.eNatureza_Titulo Natureza,
                                     string sChamador)
        {
            string sCodigo = Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber
                ? "DRTV_FIN_RECEBER_NOVO"
                : "DRTV_FIN_PAGAR_NOVO";

            CALTARIX.ConexaoSqlClient objConexao = null;
            bool bPossui_Acesso;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
                // The connection is closed in finally before any restriction dialog can appear,
                // and only when it is open.
                bPossui_Acesso = BriveVan.Util.Seguranca.Possui_Acesso(objConexao, sCodigo);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            if (bPossui_Acesso)
                return true;

            // Same directive code, now registered as a creation permission for the fallback
            // validation.
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, sCodigo);

            return objRestricoes.Validar(string.Empty, string.Empty, sChamador);
        }
    }
}
