/*
 * Registers a connector logon with the given SQL credentials, then shows the stock-balance form
 * modally for one product key. Any failure comes back as a returned exception rather than being
 * thrown.
 */
using System;

namespace BriveVan._Especifico.AZ.Consulta_Estoque {
    public class clsConsulta_Estoque {

        public static Exception Consultar_Saldo(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sProd_Pkey) {

            // Registrando logon no conector
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false)) {

                return new Exception("Não foi possível registrar logon no conector.");
            }

            try {

                frmConsulta_Estoque fr = new frmConsulta_Estoque{ Prod_Pkey = sProd_Pkey};
                fr.ShowDialog();

                // Null means the dialog opened and closed without error.
                return null;
            }
            catch (Exception e) {

                return e;
            }
        }
    }
}
