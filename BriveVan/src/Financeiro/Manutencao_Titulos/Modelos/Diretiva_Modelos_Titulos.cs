using System.Collections.Generic;
using CALTARIX;
using BriveVan;
using static BriveVan.Util;
using BriveVan.Negocios.Financeiro;
using BriveVan._Util.Seguranca;

namespace BriveVan.Financeiro.Manutencao_Titulos.Modelos
{
    /// <summary>
    /// Responsavel por tratar as regras de diretivas dos modelos de títulos
    /// </summary>
    static class Diretiva_Modelos_Titulos
    {
        #region Constantes

        /// <summary>
        /// Codigo da diretiva
        /// </summary>
        public const string cntManter = "DRTV_FIN_MODELOS_MANTER";

        /// <summary>
        /// Codigo da diretiva
        /// </summary>
        public const string cntGerar = "DRTV_FIN_MODELOS_GERAR";
        #endregion

        #region Métodos públicos

        /// <summary>
        /// Verifica se o usuário logado possui acesso
        /// </summary>
        /// <param name="Tipo">Tipo da permissão</param> 
        /// <param name="sChamador">Tela que está chamando este método</param>
        /// <returns>Acesso</returns>
        public static bool Permitir_Manter(clsRestricoes.eTipo_Informativo Tipo, string sChamador)
        {
            return _Permitir(Diretiva_Modelos_Titulos.cntManter, Tipo, sChamador);
        }


        /// <summary>
        /// Verifica se o usuário logado possui acesso
        /// </summary>
        /// <param name="listNaturezas">Naturezas dos títulos a serem gerados</param>
        /// <param name="sChamador">Tela que está chamando este método </param>
        /// <returns>Acesso</returns>
        public static bool Permitir_Gerar(IEnumerable<eNatureza_Titulo> listNaturezas, string sChamador)
        {
            // The directive is checked before any nature, so no nature is checked when it is
            // denied.
            if (!_Permitir(cntGerar, clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, sChamador))
            {
                return false;
            }

            // Every nature must be allowed, and the first denial stops the loop. An empty list
            // yields true once the directive passes, and a null list throws.
            foreach (var nat in listNaturezas)
            {
                if (!BriveVan.Financeiro.Manutencao_Titulos.Comum.Diretiva_Titulo_Novo.Permitir(nat, sChamador))
                {
                    return false;
                }
            }
            
            return true;
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// Asks the admin database first because it is fast, and runs the slower restriction
        /// validation only when that denies access.
        /// </summary>
        private static bool _Permitir(string sDiretiva, clsRestricoes.eTipo_Informativo Tipo, string sChamador)
        {
            ConexaoSqlClient conAdmin = null;
            bool bRetorno;

            #region Verifica o cache (rápido) no banco admin

            try
            {
                conAdmin = new ConexaoSqlClient(Logon.String_Conexao);

                bRetorno = Seguranca.Possui_Acesso(conAdmin, sDiretiva);
            }
            finally
            {
                // The connection may be null if its constructor threw, and it is closed only while
                // open; an exception from the access check still propagates after this.
                if (conAdmin != null && conAdmin.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conAdmin.Fechar();
                }
            }

            if (bRetorno)
            {
                return bRetorno;
            }

            #endregion

            #region Acesso negado, vai atrás dos criadores de acesso (lento)

            clsRestricoes restricao = new clsRestricoes();

            restricao.Adicionar(Tipo, sDiretiva);
            bRetorno = restricao.Validar(string.Empty, string.Empty, sChamador);

            #endregion

            return bRetorno;
        }

        #endregion
    }
}
