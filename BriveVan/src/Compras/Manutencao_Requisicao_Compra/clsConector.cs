using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    /// <summary>
    /// Entry of the platform connector (RenmeVik, message REQU_ANEXOS): the attachments of one
    /// purchase requisition in a window of their own.
    /// </summary>
    public static class clsConector
    {
        /// <summary>
        /// sRequisicao_ID is the requisition's ID. Failures come back as the returned Exception
        /// with dForm null; on success dForm is returned unshown.
        /// </summary>
        public static Exception Exibir_Anexos(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sRequisicao_ID, out Form dForm)
        {
            dForm = null;

            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }

            try
            {
                uscRequisicao_Compra_Anexos uscAnexos = new uscRequisicao_Compra_Anexos();
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                uscAnexos.Carregar(objConexao, new clsRequisicao_Compra(Util.Sessao.Sessao_Atual) { ID = Convert.ToInt32(sRequisicao_ID) });
                objConexao.Fechar();

                frmGenerico_Control frmAnexos = new frmGenerico_Control() { Text = "Anexos da Requisição de Compra " + sRequisicao_ID };
                frmAnexos.CALTARIX_UserControl = uscAnexos;
                dForm = frmAnexos;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
