using CALTARIX;
using System.Data;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    /// <summary>
    /// Permissão única de novo e copiar na tela de manutenção de títulos. O mesmo botão
    /// serve os dois assuntos, então há uma diretiva para cada natureza (a Receber e a
    /// Pagar). A diretiva é testada antes do prompt de restrição, o login com privilégio
    /// não precisa informar a senha a cada uso.
    /// </summary>
    internal static class Diretiva_Titulo_Novo
    {
        /// <summary>
        /// Confere se o login já possui a permissão e, quando não possui, pede a
        /// liberação pela senha.
        /// </summary>
        public static bool Permitir(BriveVan.Negocios.Financeiro.eNatureza_Titulo Natureza, string sChamador)
        {
            // Any nature other than Receber uses the payable directive.
            string sDiretiva = Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber
                                   ? "DRTV_FIN_RECEBER_NOVO"
                                   : "DRTV_FIN_PAGAR_NOVO";

            ConexaoSqlClient objConexao = null;
            bool bPossui;
            try
            {
                // The connection is used only for this check and is closed before any password
                // prompt, so it is not held open while the dialog waits.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                bPossui = Util.Seguranca.Possui_Acesso(objConexao, sDiretiva);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // A login that already holds the directive skips the prompt.
            if (bPossui)
            {
                return true;
            }

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            // The creation type is used here, not the edit type used by the mass change.
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, sDiretiva);
            return objRestricoes.Validar(string.Empty, string.Empty, sChamador);
        }
    }
}
