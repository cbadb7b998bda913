/*
 * Loads the models of one nature through a stored procedure and prepares them for the grid. The
 * first table of the result gets four text columns, filled for each row by the formatting and
 * warning rules in Modelo_Titulo. The table is handed back through the out parameter, and any
 * failure is returned instead of thrown, leaving dtModelos null.
 */
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.Titulo_Modelo
{
    /// <summary>
    /// Manutenção da tela de modelos de títulos.
    /// </summary>
    public static class Manutencao_Modelos_Titulos
    {
        /// <remarks>Já traz as colunas calculadas (rótulos, expressões e avisos) para a tela
        /// só colocar no grid.</remarks>
        public static System.Exception Carregar(ConexaoSqlClient objConexao, string sNatureza, out System.Data.DataTable dtModelos)
        {
            dtModelos = null;

            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Modelos_Titulos_Carregar");

                // A null nature is sent as an empty string, so the parameter always has a value.
                objSP.Adicionar_Parametro("@natureza", System.Data.SqlDbType.Char, sNatureza ?? string.Empty);

                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                System.Data.DataTable dtModelos_Temp = objSP.Retorno_DataSet.Tables[0];

                dtModelos_Temp.Columns.Add("GridCol_Natureza_Texto", typeof(string));
                dtModelos_Temp.Columns.Add("GridCol_Emissao_Regra", typeof(string));
                dtModelos_Temp.Columns.Add("GridCol_Vencimento_Regra", typeof(string));
                dtModelos_Temp.Columns.Add("GridCol_Atencao", typeof(string));

                foreach (System.Data.DataRow drModelo_Temp in dtModelos_Temp.Rows)
                {
                    // Convert.ToInt32 and ToBoolean throw on DBNull, so a null day or flag in any
                    // row stops the load and returns that exception.
                    int iEmissao_Dia_Temp = System.Convert.ToInt32(drModelo_Temp["GridCol_Emissao_Dia"]);
                    int iVencimento_Dia_Temp = System.Convert.ToInt32(drModelo_Temp["GridCol_Vencimento_Dia"]);
                    string sVencimento_Tipo_Temp = drModelo_Temp["GridCol_Vencimento_Tipo"].ToString().Trim();
                    bool bVencimento_Prorrogar_Temp = System.Convert.ToBoolean(drModelo_Temp["GridCol_Vencimento_Prorrogar"]);

                    // Any value other than "P", including blanks, is shown as A Receber.
                    drModelo_Temp["GridCol_Natureza_Texto"] = drModelo_Temp["GridCol_Natureza"].ToString().Trim() == "P" ? "A Pagar" : "A Receber";
                    drModelo_Temp["GridCol_Emissao_Regra"] = Modelo_Titulo.Descrever_Emissao(iEmissao_Dia_Temp);
                    drModelo_Temp["GridCol_Vencimento_Regra"] = Modelo_Titulo.Descrever_Vencimento(sVencimento_Tipo_Temp, iVencimento_Dia_Temp, bVencimento_Prorrogar_Temp);
                    drModelo_Temp["GridCol_Atencao"] = Modelo_Titulo.Atencao(drModelo_Temp["GridCol_Documento"].ToString(), drModelo_Temp["GridCol_Descricao"].ToString(), iEmissao_Dia_Temp, sVencimento_Tipo_Temp, iVencimento_Dia_Temp);
                }

                // The out parameter is set only after every row has been filled, so the caller
                // never gets a partly computed table.
                dtModelos = dtModelos_Temp;

                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }
    }
}
