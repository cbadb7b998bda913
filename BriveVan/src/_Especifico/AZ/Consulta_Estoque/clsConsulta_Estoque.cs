/*
 * Registers a connector logon with the given database credentials, then shows the stock-balance
 * form modally for one product. Any exception raised while the form runs is returned to the caller
 * instead of thrown.
 */
using BriveVan.Objetos;
using System;
using Util;

namespace BriveVan._Especifico.AZ.Consulta_Estoque
{
    public class clsConsulta_Estoque
    {
        public static Exception Consultar_Saldo(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sProd_Pkey)
        {
            // The logon must succeed before the form opens; on failure no form is shown, and an
            // exception describing the failure is returned.
            if (!Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }

            try
            {
                var oFormConsultaEstoque = new frmConsulta_Estoque() { Prod_Pkey = sProd_Pkey };
                oFormConsultaEstoque.ShowDialog();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
