/*
 * Registers a connector logon with the given SQL credentials and key, then shows the PV import
 * dialog modally with the given TAG and seal.
 */
using BriveVan._Especifico.RalneRel.Importacao_PV;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.RalneRel
{
    public class UtilRalnerel
    {
        public static Exception Conector_Exibir_Grade(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sTAG, string sSelo_Sebu, out string sRetorno)
        {
            sRetorno = string.Empty;

            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                // A failed logon is returned as an exception and the dialog is not shown.
                return new Exception("Não foi possível registrar logon no conector.");
            }

            var frm = new frmImportacao_PV(sTAG, sSelo_Sebu);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                sRetorno = "OK";
            }

            // Null means no error, even when the dialog was cancelled; sRetorno is "OK" only after
            // an OK close.
            return null;
        }
    }
}
