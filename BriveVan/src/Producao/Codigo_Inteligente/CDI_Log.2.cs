/*
 * Holds one action text with a timestamp that the constructor reads through a connection built
 * from the logon connection string.
 */
using CALTARIX;
using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public class CDI_Log
    {
        /// <summary>
        /// Assigned only in the constructor, so it cannot change after creation.
        /// </summary>
        public DateTime Data { get; private set; }
        public string Acao { get; set; }

        /// <summary>
        /// Each construction opens its own connection, takes Data from Pegar_Data_Servidor, then
        /// closes it.
        /// </summary>
        public CDI_Log(string sAcao)
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.Data = con.Pegar_Data_Servidor();
            this.Acao = sAcao;
            con.Fechar();
        }

    }
}
