/*
 * Loads the paying-side financial movements into a list of display rows. The screen sets values on
 * the shared Movimentacao_Financeira_Filtro object exposed by Filtros, then calls Atualizar_Grid.
 * Atualizar_Grid turns the filters into stored procedure parameters, runs the procedure on
 * myConexao and maps each row of the first result table into a Movimentacao_Financeira_GridCol
 * added to Itens. Errors are returned rather than thrown: null means success, and a failure after
 * the token is cancelled comes back as an OperationCanceledException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Movimentacao_Financeira
{
    /// <summary>
    /// Filtros da grid de movimentação de pagar e receber.
    /// </summary>
    public class Movimentacao_Financeira_Filtro
    {
        /// <summary>
        /// Datas do filtro.
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Both dates are passed unchanged to the procedure as SqlDbType.DateTime, so an unset date
        /// reaches it as DateTime.MinValue.
        /// </summary>
        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Filtro de filial.
        /// </summary>
        public clsFilial Filial { get; set; }

        /// <summary>
        /// Só movimentos de quitação e estorno.
        /// </summary>
        public bool Apenas_Moviment_Quitacao_Estorno { get; set; }
    }

    /// <summary>
    /// Uma linha da grid de movimentação de pagar e receber.
    /// Tudo aqui é pra mostrar na grid. Não calcula nada.
    /// </summary>
    public class Movimentacao_Financeira_GridCol
    {
        /// <summary>
        /// The ID and text defaults are overwritten for every loaded row. Only GridCol_Data_Extrato
        /// can keep its default.
        /// </summary>
        public int GridCol_ID { get; set; } = int.MinValue;
        public string GridCol_Pkey { get; set; } = string.Empty;

        public int GridCol_Titulo_ID { get; set; } = int.MinValue;
        public string GridCol_Titulo_Pkey { get; set; } = string.Empty;

        public DateTime GridCol_Data_Movimento { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Data_Registro { get; set; } = DateTime.MinValue;

        public string GridCol_Filial { get; set; } = string.Empty;
        public string GridCol_Documento { get; set; } = string.Empty;
        public string GridCol_Fantasia { get; set; } = string.Empty;
        public string GridCol_Mofi_Desc { get; set; } = string.Empty;

        public decimal GridCol_Valor { get; set; }
        public decimal GridCol_Valor_Quitacao { get; set; }
        public decimal GridCol_Valor_Estorno { get; set; }

        /// <summary>
        /// This is the only nullable column. It stays null when the procedure returns DBNull for
        /// the extract date.
        /// </summary>
        public DateTime? GridCol_Data_Extrato { get; set; } = null;

        public string GridCol_Banco { get; set; } = string.Empty;
        public string GridCol_Banco_Conta { get; set; } = string.Empty;
        public string GridCol_Plano_Conta { get; set; } = string.Empty;

        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
    }

    /// <summary>
    /// The Filtros reference cannot be replaced, but the object behind it is mutable. Itens can be
    /// replaced only from inside the class.
    /// </summary>
    public class Movimentacao_Financeira_Pagar : ClasseBaseConexao
    {
        /// <summary>
        /// Os filtros que eu editando pelo panel.
        /// </summary>
        public Movimentacao_Financeira_Filtro Filtros
        {
            // Returns the same instance on every call, so filter values set through it persist
            // between searches.
            get { return myFiltros; }
        }
        private Movimentacao_Financeira_Filtro myFiltros = new Movimentacao_Financeira_Filtro();

        /// <summary>
        /// O resultado da busca. Cada linha vira uma GridCol no panel.
        /// </summary>
        public List<Movimentacao_Financeira_GridCol> Itens { get; private set; } = new List<Movimentacao_Financeira_GridCol>();

        public Movimentacao_Financeira_Pagar(clsSessao objSessao) : base(objSessao) { }
        public Movimentacao_Financeira_Pagar(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Movimentacao_Financeira_Pagar(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Busca os movimentos de pagar conforme os filtros.
        /// Se o token foi cancelado, o erro volta como OperationCanceledException.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // A new list is created before anything runs. If the search fails, Itens holds the
                // rows added before the error (possibly none), never the previous result.
                this.Itens = new List<Movimentacao_Financeira_GridCol>();

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Movimentacao_Financeira_Pagar_Atualizar_Grid");

                if (this.Filtros.Filial != null)
                {
                    // Filial.ID is sent as the site parameter. With no Filial selected, DBNull
                    // goes instead.
                    objSP.Adicionar_Parametro("@topa_site", SqlDbType.Char, this.Filtros.Filial.ID, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@topa_site", SqlDbType.Char, DBNull.Value, false);
                }

                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Filtros.Data_Inicial, false);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Filtros.Data_Final, false);
                // The boolean is sent as a Bit parameter.
                objSP.Adicionar_Parametro("@Apenas_Quitacao_Estorno", SqlDbType.Bit, this.Filtros.Apenas_Moviment_Quitacao_Estorno, false);

                //O usuário logado vai junto pra SP.
                objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.myUsuario?.ID ?? string.Empty, false);

                // Runs the procedure and fills objSP.Retorno_DataSet. The token is not passed
                // here, so cancelling cannot interrupt this call from this method.
                this.myConexao.Carregar_Stored_Procedure(objSP);

                // Only Tables[0] is read. Rows are added in the order the procedure returns them.
                foreach (DataRow objR in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Movimentacao_Financeira_GridCol objGridCol = new Movimentacao_Financeira_GridCol();

                    // Convert.ToInt32, ToDateTime and ToDecimal throw InvalidCastException on
                    // DBNull. A null in any of these columns ends the load, and that exception is
                    // returned.
                    objGridCol.GridCol_ID = Convert.ToInt32(objR["GridCol_ID"]);
                    objGridCol.GridCol_Pkey = objR["GridCol_Pkey"].ToString();

                    objGridCol.GridCol_Titulo_ID = Convert.ToInt32(objR["GridCol_Titulo_ID"]);
                    objGridCol.GridCol_Titulo_Pkey = objR["GridCol_Titulo_Pkey"].ToString();

                    objGridCol.GridCol_Data_Movimento = Convert.ToDateTime(objR["GridCol_Data_Movimento"]);
                    objGridCol.GridCol_Data_Registro = Convert.ToDateTime(objR["GridCol_Data_Registro"]);

                    // DBNull.ToString() yields an empty string, so null text columns become ""
                    // instead of failing.
                    objGridCol.GridCol_Filial = objR["GridCol_Filial"].ToString();
                    objGridCol.GridCol_Documento = objR["GridCol_Documento"].ToString();
                    objGridCol.GridCol_Fantasia = objR["GridCol_Fantasia"].ToString();
                    objGridCol.GridCol_Mofi_Desc = objR["GridCol_Mofi_Desc"].ToString();

                    objGridCol.GridCol_Valor = Convert.ToDecimal(objR["GridCol_Valor"]);
                    objGridCol.GridCol_Valor_Quitacao = Convert.ToDecimal(objR["GridCol_Valor_Quitacao"]);
                    objGridCol.GridCol_Valor_Estorno = Convert.ToDecimal(objR["GridCol_Valor_Estorno"]);

                    // This is the only column checked for DBNull before conversion.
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

                // Reached only after every row converted; null signals success to the caller.
                return null;
            }
            catch (Exception objErr) when (token.IsCancellationRequested)
            {
                // The filter is evaluated before the catch runs. Any failure that happens while
                // the token is cancelled is reported as cancellation, with the real exception kept
                // as the inner exception.
                return new OperationCanceledException("Operação cancelada", objErr, token);
            }
            catch (Exception objErr)
            {
                // Other failures are returned, not thrown, so the caller must check the result.
                return objErr;
            }
        }
    }
}
