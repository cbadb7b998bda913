/*
 * Loads, lists and edits one sales goal record through stored procedures run on the inherited
 * myConexao. Carregar fills the fields from the first returned row, and Pegar_Metas builds the
 * full list by loading each goal one at a time. Per-client goals are read, deleted and inserted
 * for seller slots 1 to 4: each numbered public wrapper passes its slot number to one shared
 * private helper. Per-seller meeting goals use a separate grmdr_ parameter family. Every instance
 * operation throws before reaching the database when ID is blank, and ID is always sent with
 * SqlDbType.Int.
 */
using CALTARIX;
using CALTARIX.Exceptions;

using System;
using System.Data;
using System.Collections.Generic;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The fields mirror the grmet_* columns read in _Carregar_Campos. Of these, only ID and Ano
    /// are sent back to the database, and only by the detail methods below.
    /// </summary>
    public class clsGR_Meta : ClasseBase
    {
        public string ID
        {
            get;
            set;
        } = string.Empty;

        public string Nome
        {
            get;
            set;
        } = string.Empty;

        public int Ano
        {
            get;
            set;
        }

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Filled from the grmet_ramo_fkey column when the goal is loaded. Nothing in this class
        /// sends it back.
        /// </summary>
        public string Filtro_Ramo_Pkey { get; set; } = string.Empty;

        /// <summary>
        /// The three constructors differ only in how the base class gets its connection: from the
        /// session alone, from a connection string, or from an existing ConexaoSqlClient shared
        /// with the caller.
        /// </summary>
        public clsGR_Meta (clsSessao objSessao) : base(objSessao)
        {
        }

        public clsGR_Meta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsGR_Meta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true when the procedure found a row and the fields were filled. On false every
        /// property, including ID, keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Carregar_ID");
            myStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                // Any failure from the call is passed through Erros.Traduzir_Erro before it is
                // rethrown, so callers see the translated exception.
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_TableName);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myStored_Procedure.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, so the result survives the
            // cleanup below.
            bool bRetorno = myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;

            return bRetorno;

        }

        /// <summary>
        /// Reads only the first row of the first table. myCarregado is set before the fields, so if
        /// a DBNull grmet_ano makes Convert.ToInt32 throw, the earlier fields are already
        /// overwritten.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = (dsQry.Tables[0].Rows[0]["grmet_id"].ToString());
            Nome = dsQry.Tables[0].Rows[0]["grmet_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["grmet_observacoes"].ToString();
            Filtro_Ramo_Pkey = dsQry.Tables[0].Rows[0]["grmet_ramo_fkey"].ToString();
            Ano = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grmet_ano"]);
        }

        /// <summary>
        /// Costs one listing call plus one Carregar per row: five goals mean six procedure calls on
        /// the caller's connection. Each goal is built with a null session, and a row whose
        /// Carregar returns false is still added with only ID set.
        /// </summary>
        public static List<clsGR_Meta> Pegar_Metas(ConexaoSqlClient objConexao)
        {
            List<clsGR_Meta> myMetas = new List<clsGR_Meta>();

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Pegar_Metas");

            objConexao.Carregar_Stored_Procedure(myStored_Procedure);

            foreach (DataRow myDataRow in myStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsGR_Meta myGR_Meta = new clsGR_Meta(null, objConexao);
                myGR_Meta.ID = myDataRow["grmet_id"].ToString();
                myGR_Meta.Carregar();
                myMetas.Add(myGR_Meta);
            }

            return myMetas;
        }

        public decimal Pegar_Total_Meta_Cliente_Vendedor_1(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 1);
        }
        public decimal Pegar_Total_Meta_Cliente_Vendedor_2(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 2);
        }
        public decimal Pegar_Total_Meta_Cliente_Vendedor_3(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 3);
        }
        public decimal Pegar_Total_Meta_Cliente_Vendedor_4(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 4);
        }

        /// <summary>
        /// Sends the goal ID, the client ID as Char and the slot, then reads column Total from the
        /// first row. An empty result makes Rows[0] throw, and a DBNull Total makes
        /// Convert.ToDecimal throw. Rounding uses two places with halves away from zero: 10.125
        /// gives 10.13, and -10.125 gives -10.13.
        /// </summary>
        private decimal _Pegar_Total_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero)
        {
            if(string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Pegar_Total_Meta_Cliente_Vendedor_N");
            myStored_Procedure.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);

            myConexao.Carregar_Stored_Procedure(myStored_Procedure);
            return Math.Round(Convert.ToDecimal(myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same slot mapping as the totals: wrapper 1 to 4 sends that number to the delete
        /// procedure.
        /// </summary>
        public void Excluir_Meta_Cliente_Vendedor_1(clsCliente objCliente)
        {
            _Excluir_Meta_Cliente_Vendedor_N(objCliente, 1);
        }
        public void Excluir_Meta_Cliente_Vendedor_2(clsCliente objCliente)
        {
            _Excluir_Meta_Cliente_Vendedor_N(objCliente, 2);
        }
        public void Excluir_Meta_Cliente_Vendedor_3(clsCliente objCliente)
        {
            _Excluir_Meta_Cliente_Vendedor_N(objCliente, 3);
        }
        public void Excluir_Meta_Cliente_Vendedor_4(clsCliente objCliente)
        {
            _Excluir_Meta_Cliente_Vendedor_N(objCliente, 4);
        }

        /// <summary>
        /// Only the goal, the client and the slot are sent, with no month or year. Which months are
        /// removed is therefore left entirely to the procedure.
        /// </summary>
        private void _Excluir_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Excluir_Meta_Cliente_Vendedor_N");
            myStored_Procedure.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);

            myConexao.Executar_Stored_Procedure(myStored_Procedure);
        }

        /// <summary>
        /// Same slot mapping again: each wrapper forwards the month and value together with its
        /// fixed slot number.
        /// </summary>
        public void Inserir_Meta_Cliente_Vendedor_1(clsCliente objCliente, int iMes, decimal dValor)
        {
            _Inserir_Meta_Cliente_Vendedor_N(objCliente, 1, iMes, dValor);
        }
        public void Inserir_Meta_Cliente_Vendedor_2(clsCliente objCliente, int iMes, decimal dValor)
        {
            _Inserir_Meta_Cliente_Vendedor_N(objCliente, 2, iMes, dValor);
        }
        public void Inserir_Meta_Cliente_Vendedor_3(clsCliente objCliente, int iMes, decimal dValor)
        {
            _Inserir_Meta_Cliente_Vendedor_N(objCliente, 3, iMes, dValor);
        }
        public void Inserir_Meta_Cliente_Vendedor_4(clsCliente objCliente, int iMes, decimal dValor)
        {
            _Inserir_Meta_Cliente_Vendedor_N(objCliente, 4, iMes, dValor);
        }
        /// <summary>
        /// Inserts one month's value for one client and slot. The year comes from this object's Ano
        /// rather than from a parameter, so a goal never loaded or given a year sends 0. The value
        /// goes as Money here.
        /// </summary>
        private void _Inserir_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero, int iMes, decimal dValor)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Inserir_Meta_Cliente_Vendedor_N");
            myStored_Procedure.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_ano", SqlDbType.Int, Ano, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_mes", SqlDbType.Int, iMes, false);
            myStored_Procedure.Adicionar_Parametro("@grmtd_meta", SqlDbType.Money, dValor, false);

            myConexao.Executar_Stored_Procedure(myStored_Procedure);
        }

        /// <summary>
        /// Forwards to the private helper. This and the next two methods work on meeting goals
        /// keyed by seller (grmdr_ parameters), not on the per-client slots above.
        /// </summary>
        public void Excluir_Meta_Vendedor(clsVendedor objVendedor)
        {
            _Excluir_Meta_Vendedor(objVendedor);
        }

        private void _Excluir_Meta_Vendedor(clsVendedor objVendedor)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Only the goal and the seller are sent, so no month narrows the delete from this
            // side.
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Excluir_Meta_Detalhe_Reunioes_Vendedor");
            myStored_Procedure.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);

            myConexao.Executar_Stored_Procedure(myStored_Procedure);
        }

        public void Inserir_Meta_Vendedor(clsVendedor objVendedor, int iMes, decimal dValor)
        {
            _Inserir_Meta_Vendedor(objVendedor, iMes, dValor);
        }
        /// <summary>
        /// Inserts one month's meeting goal for a seller. The value goes as Decimal here, whereas
        /// the per-client insert uses Money.
        /// </summary>
        private void _Inserir_Meta_Vendedor(clsVendedor objVendedor, int iMes, decimal dValor)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Inserir_Meta_Detalhe_Reunioes_Vendedor");
            myStored_Procedure.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_mes", SqlDbType.Int, iMes, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_meta", SqlDbType.Decimal, dValor, false);

            myConexao.Executar_Stored_Procedure(myStored_Procedure);
        }

        /// <summary>
        /// Reads column Meta from the first row and rounds it to two places with halves away from
        /// zero, so 2.345 gives 2.35. An empty result or a DBNull Meta throws, just as in the
        /// totals helper.
        /// </summary>
        public decimal Pegar_Meta_Reunioes(clsVendedor objVendedor, int iMes)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Pegar_Meta_Reunioes");
            myStored_Procedure.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            myStored_Procedure.Adicionar_Parametro("@grmtr_mes", SqlDbType.Int, iMes, false);

            myConexao.Carregar_Stored_Procedure(myStored_Procedure);
            return Math.Round(Convert.ToDecimal(myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Meta"]), 2, MidpointRounding.AwayFromZero);
        }
    }
}
