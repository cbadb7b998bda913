/*
 * Loads the receiving-side financial movements into display rows, reusing the filter and row types
 * declared with the paying side. The screen fills Filtros, then Atualizar_Grid runs the receiving
 * stored procedure and maps each row of its first table into Itens. It follows the same return
 * convention: null on success, otherwise an exception object. Unlike the paying side, it sends no
 * logged-user parameter to the procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Movimentacao_Financeira
{
    public class Movimentacao_Financeira_Receber : ClasseBaseConexao
    {
        /// <summary>
        /// Os filtros que eu editando pelo panel.
        /// </summary>
        public Movimentacao_Financeira_Filtro Filtros
        {
            // Returns the one filter object created with this instance, so values set through it
            // carry over between calls.
            get { return myFiltros; }
        }
        private Movimentacao_Financeira_Filtro myFiltros = new Movimentacao_Financeira_Filtro();

        /// <summary>
        /// O resultado da busca. Cada linha vira uma GridCol no panel.
        /// </summary>
        public List<Movimentacao_Financeira_GridCol> Itens { get; private set; } = new List<Movimentacao_Financeira_GridCol>();

        public Movimentacao_Financeira_Receber(clsSessao objSessao) : base(objSessao) { }
        public Movimentacao_Financeira_Receber(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Movimentacao_Financeira_Receber(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Busca os movimentos de receber conforme os filtros.
        /// Se o token foi cancelado, o erro volta como OperationCanceledException.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Resetting first means a failed search leaves only the rows converted before the
                // error, never the earlier result.
                this.Itens = new List<Movimentacao_Financeira_GridCol>();

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Movimentacao_Financeira_Receber_Atualizar_Grid");

                if (this.Filtros.Filial != null)
                {
                    // The site parameter here is @tore_site. A null Filial sends DBNull.
                    objSP.Adicionar_Parametro("@tore_site", SqlDbType.Char, this.Filtros.Filial.ID, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@tore_site", SqlDbType.Char, DBNull.Value, false);
                }

                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Filtros.Data_Inicial, false);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Filtros.Data_Final, false);
                objSP.Adicionar_Parametro("@Apenas_Quitacao_Estorno", SqlDbType.Bit, this.Filtros.Apenas_Moviment_Quitacao_Estorno, false);

                // The procedure result lands in objSP.Retorno_DataSet. The cancellation token is
                // not passed into this call.
                this.myConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow objR in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Movimentacao_Financeira_GridCol objGridCol = new Movimentacao_Financeira_GridCol();

                    // ID, date and value columns are converted without a DBNull check, so a null
                    // in any of them throws and the load stops.
                    objGridCol.GridCol_ID = Convert.ToInt32(objR["GridCol_ID"]);
                    objGridCol.GridCol_Pkey = objR["GridCol_Pkey"].ToString();

                    objGridCol.GridCol_Titulo_ID = Convert.ToInt32(objR["GridCol_Titulo_ID"]);
                    objGridCol.GridCol_Titulo_Pkey = objR["GridCol_Titulo_Pkey"].ToString();

                    objGridCol.GridCol_Data_Movimento = Convert.ToDateTime(objR["GridCol_Data_Movimento"]);
                    objGridCol.GridCol_Data_Registro = Convert.ToDateTime(objR["GridCol_Data_Registro"]);

                    // Text columns go through ToString(), which turns DBNull into "".
                    objGridCol.GridCol_Filial = objR["GridCol_Filial"].ToString();
                    objGridCol.GridCol_Documento = objR["GridCol_Documento"].ToString();
                    objGridCol.GridCol_Fantasia = objR["GridCol_Fantasia"].ToString();
                    objGridCol.GridCol_Mofi_Desc = objR["GridCol_Mofi_Desc"].ToString();

                    objGridCol.GridCol_Valor = Convert.ToDecimal(objR["GridCol_Valor"]);
                    objGridCol.GridCol_Valor_Quitacao = Convert.ToDecimal(objR["GridCol_Valor_Quitacao"]);
                    objGridCol.GridCol_Valor_Estorno = Convert.ToDecimal(objR["GridCol_Valor_Estorno"]);

                    // The extract date is left null when the column is DBNull; all other dates are
                    // required.
                    if (!objR["GridCol_Data_Extrato"].Equals(DBNull.Value))
                    {
                        objGridCol.GridCol_Data_Extrato = Convert.ToDateTime(objR["GridCol_Data_Extrato"]);
                    }

                    objGridCol.GridCol_Banco = objR["GridCol_Banco"].ToString();
                    objGridCol.GridCol_Banco_Conta = objR["GridCol_Banco_Conta"].ToString();
                    objGridCol.GridCol_Plano_Conta = objR["GridCol_Plano_Conta"].ToString();
                    objGridCol.GridCol_Emissao = Convert.ToDateTime(objR["GridCol_Emissao"]);

                    this.Itens.Add(objGridCol);
                }

                // Null tells the caller that every row was converted.
                return null;
            }
            catch (Exception objErr) when (token.IsCancellationRequested)
            {
                // Because this checks the token rather than the exception type, any error raised
                // while cancellation is pending is reported as cancelled. The original error is
                // kept as the inner exception.
                return new OperationCanceledException("Operação cancelada", objErr, token);
            }
            catch (Exception objErr)
            {
                // The error is handed back as a value for the caller to inspect.
                return objErr;
            }
        }
    }
}
