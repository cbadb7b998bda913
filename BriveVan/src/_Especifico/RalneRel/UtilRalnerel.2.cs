/*
 * Registers a connector logon with the given database credentials and key and, only if that
 * succeeds, shows the PV import form modally. Failure comes back as a returned Exception rather
 * than a thrown one, and the dialog's outcome is reported through sRetorno.
 */
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.RalneRel
{
    public class UtilRalnerel
    {

        public static Exception Conector_Exibir_Grade(string sSQL_Banco_Dados,
                                                      string sSQL_Servidor,
                                                      string sSQL_Usuario,
                                                      string sSQL_Senha,
                                                      string sCuse_Pkey,
                                                      string sTAG, string sSelo_Sebu,
                                                      out string sRetorno)
        {
            // The out value stays empty unless the dialog closes with OK, so callers can tell a
            // cancel (empty) from a confirmation ("OK").
            sRetorno = string.Empty;
            if (!BriveVan.Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
                return new Exception("Não foi possível registrar logon no conector."); 
            Importacao_PV.frmImportacao_PV myForm = new Importacao_PV.frmImportacao_PV(sTAG, sSelo_Sebu);
            if (myForm.ShowDialog() == DialogResult.OK)
                sRetorno = "OK";
            // Null means the logon worked and the form was shown, whatever the user chose in it.
            return null;
        }
    }
}
