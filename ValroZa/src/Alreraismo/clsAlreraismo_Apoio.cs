using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using ValroZa.Updater;
using DevExpress.XtraEditors;
using Util;

namespace ValroZa.Alreraismo
{
    /// <summary>
    /// Infra comum às telas do módulo. As telas chamam estes métodos em vez de
    /// cada uma montar sua própria conexão, sua própria confirmação e sua própria mensagem de erro.
    /// </summary>
    internal static class clsAlreraismo_Apoio
    {
        /// <summary>
        /// Abre a conexão no base escolhido. Devolve a mensagem de erro (vazia se deu bom).
        /// O chamador fecha com Fechar() — num finally.
        /// </summary>
        internal static string Abrir(clsDatabase objBase, out ConexaoSqlClient objConexao)
        {
            // Stays null on every error return, so the caller's Fechar in finally has nothing to
            // close.
            objConexao = null;

            string sServidor;
            string sConexao;

            // Only the server name and adjusted connection string outlive the scope. The port test
            // runs after it is disposed.
            using (var escopo = new clsUpdater_Escopo_Conexao(objBase))
            {
                sServidor = escopo.Servidor;
                sConexao = clsUpdater.Ajustar_Timeout(GlobalUtil.Logon.String_Conexao, sServidor);
            }

            // A failed port check returns its message and no connection is built.
            string sErro = clsUpdater.Testar_Porta(sServidor);
            if (!string.IsNullOrEmpty(sErro))
            {
                return sErro;
            }

            objConexao = new ConexaoSqlClient(sConexao);
            return string.Empty;
        }

        internal static void Fechar(ConexaoSqlClient objConexao)
        {
            // Accepts null and connections that are not open, so it can run in a finally even when
            // Abrir failed.
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Nome completo do funcionário logado; sem funcionário ou sem nome,
        /// devolve o nome de login.
        /// </summary>
        internal static string Tecnico()
        {
            var objFuncionario = GlobalUtil.Logon.Usuario_Logado.Funcionario;

            if (objFuncionario != null && !string.IsNullOrWhiteSpace(objFuncionario.Nome))
            {
                return objFuncionario.Nome.Trim();
            }

            return GlobalUtil.Logon.Usuario_Logado.Nome_Login;
        }

        /// <summary>
        /// Pede a confirmação digitada antes de um ajuste; devolve true só se o usuário confirmou.
        /// </summary>
        internal static bool Confirmar_Digitado(Control objDono, string sPergunta, string sResumo)
        {
            using (var frmConfirmacao = new frmUpdater_Confirmacao())
            {
                // sResumo must not be null, or TrimEnd throws.
                frmConfirmacao.Carregar(sPergunta, sResumo.TrimEnd());
                // Both conditions are needed: closing with OK is not enough unless the typed
                // answer was yes.
                return frmConfirmacao.ShowDialog(objDono.FindForm()) == DialogResult.OK && frmConfirmacao.Resposta_Sim;
            }
        }

        internal static void Exibir_Falha(Exception ex, string sAcao, Control objDono)
        {
            Util.Mensagem.Exibir_Erro("Não foi possível " + sAcao + ".\n\n" + ex.Message, objDono);
        }
    }
}
