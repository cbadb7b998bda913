/*
 * Looks up the session recorded with a sale and hands it back only when it belongs to the given
 * user and the date falls within its logon window. Any other outcome leaves the session null, and
 * an exception is returned instead of thrown.
 */
using System;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    public static class Venda_Sessao
    {
        public static Exception Sessao_Da_Gravacao(int iSessao,
                                                   string sUsuario_ID,
                                                   DateTime dData,
                                                   ConexaoSqlClient objConexao,
                                                   out clsSessao sessao)
        {
            sessao = null;

            try
            {
                // int.MinValue means no session was recorded, so the method ends with a null
                // session and no error.
                if (iSessao == int.MinValue)
                {
                    return null;
                }

                var obj = new clsSessao(null, objConexao)
                {
                    ID = iSessao.ToString()
                };

                if (!obj.Carregar())
                {
                    return null;
                }

                bool mesmo_usuario = obj.Usuario is not null &&
                    obj.Usuario.ID.Trim() == (sUsuario_ID ?? string.Empty).Trim();
                // Each end of the window has one minute of leeway: a logon starting 10:00 accepts
                // 09:59:30. A DateTime.MinValue date skips both checks, and a session with no end
                // time has no upper bound.
                bool apos_inicio = dData == DateTime.MinValue ||
                    dData >= obj.Logon_Inicio.AddMinutes(-1);
                bool dentro_do_periodo = dData == DateTime.MinValue ||
                    obj.Logon_Fim == DateTime.MinValue ||
                    dData <= obj.Logon_Fim.AddMinutes(1);

                if (mesmo_usuario && apos_inicio && dentro_do_periodo)
                {
                    sessao = obj;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
