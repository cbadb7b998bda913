/*
 * Decides whether the current user may maintain purchase order models. A direct access grant for
 * the directive code in cntManter is enough. Otherwise the decision passes to a restrictions
 * object that is keyed by the same code and the caller's name.
 */
using BriveVan._Util.Seguranca;
using CALTARIX;
using System.Data;
using static BriveVan.Util;

namespace BriveVan.Compras.Manutencao_Pedido_Compra.Modelos
{
    internal static class Diretiva_Modelos_Pedido
    {
        public const string cntManter = "DRTV_PC_MODELO_MANTER";

        public static bool Permitir_Manter(clsRestricoes.eTipo_Informativo Tipo, string sChamador)
        {
            ConexaoSqlClient Conn = null;
            bool bPossui_Acesso;

            try
            {
                Conn = new ConexaoSqlClient(Logon.String_Conexao);
                bPossui_Acesso = Seguranca.Possui_Acesso(Conn, cntManter);
            }
            finally
            {
                // The connection is closed in finally, so an exception from Possui_Acesso still
                // releases it before it propagates to the caller.
                if (Conn != null && Conn.Estado_Conexao == ConnectionState.Open)
                {
                    Conn.Fechar();
                }
            }

            if (bPossui_Acesso) { return true; }

            // Without a direct grant, the caller's restriction type is registered against
            // cntManter, and Validar makes the final yes/no decision.
            var objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(Tipo, cntManter);

            return objRestricoes.Validar(string.Empty, string.Empty, sChamador);
        }
    }
}
