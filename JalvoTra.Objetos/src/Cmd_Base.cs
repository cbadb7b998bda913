/*
 * Base class for the console commands. Exibir_Help looks up one command's description and usage in
 * the CALTARIX_Admin_Service_Cmd table and prints both, each followed by a blank line. Subclasses
 * add their own public Processar_Comando overloads rather than overriding the empty virtual one.
 */
using System;
using System.Collections.Generic;

namespace JalvoTra.Objetos
{
    public abstract class Cmd_Base
    {
        #region "Subrotinas"
        protected virtual void Processar_Comando(List<string> argumentos)
        {
        }

        public void Exibir_Help(string comando)
        {
            CALTARIX.ConexaoSqlClient cnt = null;
            try
            {
                cnt = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                // Single quotes in the name are doubled before it is placed inside the SQL
                // literal, so o'x is sent as 'o''x'.
                System.Data.DataSet dSet = cnt.Carregar_DataSet("SELECT cpdcmd_desc, cpdcmd_usage FROM CALTARIX_Admin_Service_Cmd WHERE cpdcmd_id = '" + comando.Replace("'", "''") + "'");
                // The connection is closed before the rows are read, because the DataSet already
                // holds the results in memory.
                cnt.Fechar();

                // No matching row means the name is not a known command, so only the error is
                // shown.
                if (dSet.Tables[0].Rows.Count == 0)
                {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.InvalidCommand, comando));
                    return;
                }

                Console.WriteLine(dSet.Tables[0].Rows[0]["cpdcmd_desc"]);
                Console.WriteLine();
                Console.WriteLine(dSet.Tables[0].Rows[0]["cpdcmd_usage"]);
                Console.WriteLine();
            }
            catch (Exception ex)
            {
                try
                {
                    cnt.Fechar_e_Rollback();
                }
                catch
                {
                }

                Util.Exibir_Erro(ex);
            }
        }
        #endregion

        #region "Propriedades"
        protected bool Exige_Logon { get; set; } = false;
        #endregion
    }
}
