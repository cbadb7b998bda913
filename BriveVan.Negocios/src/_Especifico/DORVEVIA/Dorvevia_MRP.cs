// Written from its caller: Dorvevia's order-portfolio panel (uscDorvevia_Liberacoes_Carteira_Pedidos, "Gerar Lista
// Consolidada") creates it with the session ID and the connection string, calls Processar with the issue period and the
// situation of its list (1, the pending orders) and shows the error it returns or its success message. No part holds the
// consolidated list, so Processar runs the procedure the class's name gives (sp_Negocios_Dorvevia_MRP_Processar) with
// the period and situation as the panel's own list sends them (@Data_Inicial, @Data_Final, @Situacao) and the session.
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Negocios._Especifico.DORVEVIA
{
    public class Dorvevia_MRP : ClasseBaseNegocios
    {
        public Dorvevia_MRP(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Generates the consolidated list of the orders issued in the period with the given situation. Returns null, or
        /// the error.
        /// </summary>
        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, int iSituacao)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Dorvevia_MRP_Processar");
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
                objSP.Adicionar_Parametro("@Situacao", SqlDbType.Int, iSituacao);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                objConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
