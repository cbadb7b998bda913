/*
 * Loads the rows for the analytic borderô grid from a stored procedure filtered by Filtros; each
 * row pairs borderô columns with one linked title. The caller changes the members of the Filtros
 * object, which is created once and never replaced, and then calls Atualizar_Grid. That method
 * rebuilds Itens from the first result table. Bank columns are filled only when a bank situation
 * code is present, and Manutencao_Bordero_Envios_GridCol helpers turn their codes into text.
 * Errors come back as the return value, with null meaning success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Manutencao_Bordero_Analitico : ClasseBaseConexao
    {
        #region Properties

        /// <summary>
        /// Returns the same instance each time, so edits to its members apply to the next
        /// Atualizar_Grid.
        /// </summary>
        public Bordero_Filtro Filtros { get { return myFiltros; } }

        public List<Manutencao_Bordero_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Bordero_Analitico_GridCol>();

        #endregion

        #region Fields

        private Bordero_Filtro myFiltros = new Bordero_Filtro();

        #endregion

        #region Metodos

        public Manutencao_Bordero_Analitico(clsSessao objSessao) : base(objSessao) { }
        public Manutencao_Bordero_Analitico(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Manutencao_Bordero_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// The token is consulted only when an exception occurs: any failure while cancellation is
        /// requested is returned as an OperationCanceledException wrapping the original.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Replaced at the start, and rows are added as they are read, so after a failure
                // Itens holds only the rows read before it.
                Itens = new List<Manutencao_Bordero_Analitico_GridCol>();

                Stored_Procedure oSP = new Stored_Procedure("sp_Negocios_Manutencao_Bordero_Analitico_Atualizar_Grid");

                // Enum filters are sent as their integer values.
                oSP.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Data_Preenchida governs both bounds together; when it is false, both go as null.
                if (Filtros.Data_Preenchida)
                {
                    oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                    oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                oSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Situacao));

                myConexao.Carregar_Stored_Procedure(oSP);

                foreach (DataRow dr in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Bordero_Analitico_GridCol oItem = new Manutencao_Bordero_Analitico_GridCol();
                    oItem.GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]);
                    oItem.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    oItem.GridCol_Bordero = dr["GridCol_Bordero"].ToString();
                    // A null validation date stays null.
                    if (dr["GridCol_Data_Validacao"] != DBNull.Value)
                        oItem.GridCol_Data_Validacao = Convert.ToDateTime(dr["GridCol_Data_Validacao"]);
                    else
                        oItem.GridCol_Data_Validacao = null;
                    oItem.GridCol_Aprovado_Por = dr["GridCol_Aprovado_Por"].ToString();
                    oItem.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
                    oItem.GridCol_Brti_ID = Convert.ToInt32(dr["GridCol_Brti_ID"]);
                    oItem.GridCol_Titulo_ID = Convert.ToInt32(dr["GridCol_Titulo_ID"]);
                    oItem.GridCol_Titulo_Pkey = dr["GridCol_Titulo_Pkey"].ToString();
                    oItem.GridCol_Documento = dr["GridCol_Documento"].ToString();
                    oItem.GridCol_Cedente = dr["GridCol_Cedente"].ToString();
                    oItem.GridCol_Grupo_Conta_Fluxo = dr["GridCol_Grupo_Conta_Fluxo"].ToString();
                    oItem.GridCol_Conta_Fluxo = dr["GridCol_Conta_Fluxo"].ToString();
                    oItem.GridCol_Vencimento = Convert.ToDateTime(dr["GridCol_Vencimento"]);
                    oItem.GridCol_Descricao = dr["GridCol_Descricao"].ToString();
                    oItem.GridCol_Valor_Emissao = Convert.ToDecimal(dr["GridCol_Valor_Emissao"]);
                    oItem.GridCol_Valor_Liquido = Convert.ToDecimal(dr["GridCol_Valor_Liquido"]);
                    oItem.GridCol_Valor_Quitado = Convert.ToDecimal(dr["GridCol_Valor_Quitado"]);
                    oItem.GridCol_Valor_Autorizado = Convert.ToDecimal(dr["GridCol_Valor_Autorizado"]);
                    oItem.GridCol_Aprovado = dr["GridCol_Aprovado"].ToString();

                    // Bank columns are read only when the situation code is non-null; otherwise
                    // they keep their empty defaults and a null request number. The request number
                    // can still be null when the code is present.
                    if (dr["GridCol_Banco_Situacao_Codigo"] != DBNull.Value)
                    {
                        // Codes are trimmed before translation so padded values match.
                        oItem.GridCol_Banco_Forma = Manutencao_Bordero_Envios_GridCol.Texto_Forma(dr["GridCol_Banco_Forma_Codigo"].ToString().Trim());
                        oItem.GridCol_Banco_Requisicao = dr["GridCol_Banco_Requisicao"] == DBNull.Value ? (Int64?)null : Convert.ToInt64(dr["GridCol_Banco_Requisicao"]);
                        oItem.GridCol_Banco_Situacao = Manutencao_Bordero_Envios_GridCol.Texto_Situacao_Item(dr["GridCol_Banco_Situacao_Codigo"].ToString().Trim());
                        oItem.GridCol_Banco_Estado = dr["GridCol_Banco_Estado"].ToString();
                        oItem.GridCol_Banco_Erro = dr["GridCol_Banco_Erro"].ToString();
                    }

                    Itens.Add(oItem);
                }

                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested) { return new OperationCanceledException("Operação cancelada", ex, token); }
            catch (Exception ex) { return ex; }
        }

        #endregion
    }
}
