/*
 * Reads and writes one goal record and its per-client and per-seller goal values through stored
 * procedures on the connection held by the base class. An instance is keyed by ID: Carregar fills
 * the properties from the first returned row, and every other instance method refuses to run while
 * ID is blank. The numbered public methods for seller slots 1 to 4 only pick the slot number and
 * delegate to one shared private method for reading a total, deleting or inserting. Load the
 * record before calling Inserir_Meta_Cliente_Vendedor_N, because that call sends the Ano held on
 * this object. Pegar_Metas builds the full list by loading each record with its own call.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsGR_Meta : ClasseBase
    {
        #region Propriedades

        public string ID { get; set; } = String.Empty;
        public string Nome { get; set; } = String.Empty;
        public string Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Filled from the grmet_ramo_fkey column on load.
        /// </summary>
        public string Filtro_Ramo_Pkey { get; set; } = String.Empty;
        /// <summary>
        /// Stays 0 until Carregar succeeds, and that 0 is what the client-goal inserts send if the
        /// record was never loaded.
        /// </summary>
        public int Ano { get; set; } = 0;

        #endregion Propriedades

        #region Construtores

        public clsGR_Meta(clsSessao objSessao) : base(objSessao) { }

        public clsGR_Meta(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsGR_Meta(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        #region Metodos

        /// <summary>
        /// Returns true when the procedure found a row for ID. On false no property changes, and
        /// this method does not set myCarregado.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                // A blank ID is rejected before any database call. Errors are passed through
                // Erros.Traduzir_Erro and the result is thrown, both here and for failures of the
                // procedure call.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Meta_Carregar_ID");
            objSp.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used, even if the procedure returns more than one.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(objSp.Retorno_DataSet);

            Boolean bCarregado = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The row count is captured before the DataSet is disposed, because it cannot be read
            // again afterwards.
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bCarregado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // myCarregado is set before the columns are read. A conversion failure further down
            // leaves it true with only some fields assigned.
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["grmet_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["grmet_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["grmet_observacoes"].ToString();
            this.Filtro_Ramo_Pkey = dsQry.Tables[0].Rows[0]["grmet_ramo_fkey"].ToString();
            // Convert.ToInt32 throws on a DBNull grmet_ano, so a record with no year cannot be
            // loaded.
            this.Ano = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grmet_ano"]);
        }

        /// <summary>
        /// Static, so it needs a connection rather than an instance. Each listed ID costs one more
        /// procedure call through Carregar, so n goals mean n + 1 calls. Errors from the list call
        /// are not translated here.
        /// </summary>
        public static List<clsGR_Meta> Pegar_Metas(EVRANO.ConexaoSqlClient objConexao)
        {
            List<clsGR_Meta> objRetorno = new List<clsGR_Meta>();

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Meta_Pegar_Metas");
            objConexao.Carregar_Stored_Procedure(objSp);

            foreach (DataRow rowPesquisa in objSp.Retorno_DataSet.Tables[0].Rows)
            {
                // The objects are built with a null session and share the caller's connection.
                clsGR_Meta objMeta = new clsGR_Meta(null, objConexao);
                objMeta.ID = rowPesquisa["grmet_id"].ToString();
                // The boolean from Carregar is not checked. An ID whose load finds no row is still
                // added, holding only that ID.
                objMeta.Carregar();
                objRetorno.Add(objMeta);
            }

            return objRetorno;
        }

        /// <summary>
        /// Slots 1 to 4 differ only in the seller number passed to the shared method.
        /// </summary>
        public Double Pegar_Total_Meta_Cliente_Vendedor_1(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 1);
        }

        public Double Pegar_Total_Meta_Cliente_Vendedor_2(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 2);
        }

        public Double Pegar_Total_Meta_Cliente_Vendedor_3(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 3);
        }

        public Double Pegar_Total_Meta_Cliente_Vendedor_4(clsCliente objCliente)
        {
            return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 4);
        }

        private Double _Pegar_Total_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero)
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Meta_Pegar_Total_Meta_Cliente_Vendedor_N");
            objSp.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, this.ID, false);
            // The client key goes in as Char, not Int like the goal ID.
            objSp.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            objSp.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);

            this.myConexao.Carregar_Stored_Procedure(objSp);

            // The result is rounded to two places with halves going away from zero, so 2.125 gives
            // 2.13 and -2.125 gives -2.13, where the default banker's rounding would give 2.12.
            return (Math.Round(Convert.ToDouble(objSp.Retorno_DataSet.Tables[0].Rows[0]["Total"]), 2, MidpointRounding.AwayFromZero));
        }

        public void Excluir_Meta_Cliente_Vendedor_1(clsCliente objCliente)
        {
            this._Excluir_Meta_Cliente_Vendedor_N(objCliente, 1);
        }

        public void Excluir_Meta_Cliente_Vendedor_2(clsCliente objCliente)
        {
            this._Excluir_Meta_Cliente_Vendedor_N(objCliente, 2);
        }

        public void Excluir_Meta_Cliente_Vendedor_3(clsCliente objCliente)
        {
            this._Excluir_Meta_Cliente_Vendedor_N(objCliente, 3);
        }

        public void Excluir_Meta_Cliente_Vendedor_4(clsCliente objCliente)
        {
            this._Excluir_Meta_Cliente_Vendedor_N(objCliente, 4);
        }

        /// <summary>
        /// Removes the client's goal entries for one seller slot under this goal. No month or year
        /// is sent, and nothing is read back.
        /// </summary>
        private void _Excluir_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero)
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Excluir_Meta_Cliente_Vendedor_N");
            objSp.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, this.ID, false);
            objSp.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            objSp.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);

            this.myConexao.Executar_Stored_Procedure(objSp);
        }

        public void Inserir_Meta_Cliente_Vendedor_1(clsCliente objCliente, int iMes, Double dValor)
        {
            this._Inserir_Meta_Cliente_Vendedor_N(objCliente, 1, iMes, dValor);
        }

        public void Inserir_Meta_Cliente_Vendedor_2(clsCliente objCliente, int iMes, Double dValor)
        {
            this._Inserir_Meta_Cliente_Vendedor_N(objCliente, 2, iMes, dValor);
        }

        public void Inserir_Meta_Cliente_Vendedor_3(clsCliente objCliente, int iMes, Double dValor)
        {
            this._Inserir_Meta_Cliente_Vendedor_N(objCliente, 3, iMes, dValor);
        }

        public void Inserir_Meta_Cliente_Vendedor_4(clsCliente objCliente, int iMes, Double dValor)
        {
            this._Inserir_Meta_Cliente_Vendedor_N(objCliente, 4, iMes, dValor);
        }

        /// <summary>
        /// Adds one monthly goal value for a client and seller slot. The year is not a parameter;
        /// it comes from this object's Ano, so an unloaded instance sends 0. No range check is made
        /// on iMes in this code.
        /// </summary>
        private void _Inserir_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero, int iMes, Double dValor)
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Inserir_Meta_Cliente_Vendedor_N");
            objSp.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, this.ID, false);
            objSp.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            objSp.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);
            objSp.Adicionar_Parametro("@grmtd_ano", SqlDbType.Int, this.Ano, false);
            objSp.Adicionar_Parametro("@grmtd_mes", SqlDbType.Int, iMes, false);
            // The value is sent as Money here, while the seller meeting goal sends Decimal.
            objSp.Adicionar_Parametro("@grmtd_meta", SqlDbType.Money, dValor, false);

            this.myConexao.Executar_Stored_Procedure(objSp);
        }

        public void Excluir_Meta_Vendedor(clsVendedor objVendedor)
        {
            this._Excluir_Meta_Vendedor(objVendedor);
        }

        /// <summary>
        /// Removes the seller's entries from the meeting-detail goal table, keyed by goal ID and
        /// seller key only.
        /// </summary>
        private void _Excluir_Meta_Vendedor(clsVendedor objVendedor)
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Excluir_Meta_Detalhe_Reunioes_Vendedor");
            objSp.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, this.ID, false);
            objSp.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);

            this.myConexao.Executar_Stored_Procedure(objSp);
        }

        public void Inserir_Meta_Vendedor(clsVendedor objVendedor, int iMes, Double dValor)
        {
            this._Inserir_Meta_Vendedor(objVendedor, iMes, dValor);
        }

        /// <summary>
        /// No year is sent for seller meeting goals, only the month and the value.
        /// </summary>
        private void _Inserir_Meta_Vendedor(clsVendedor objVendedor, int iMes, Double dValor)
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Inserir_Meta_Detalhe_Reunioes_Vendedor");
            objSp.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, this.ID, false);
            objSp.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objSp.Adicionar_Parametro("@grmdr_mes", SqlDbType.Int, iMes, false);
            objSp.Adicionar_Parametro("@grmdr_meta", SqlDbType.Decimal, dValor, false);

            this.myConexao.Executar_Stored_Procedure(objSp);
        }

        /// <summary>
        /// Reads one seller's meeting goal for a month and rounds it the same way as the client
        /// totals. The procedure must return a row with a non-null Meta column.
        /// </summary>
        public Double Pegar_Meta_Reunioes(clsVendedor objVendedor, int iMes)
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSp = new EVRANO.Stored_Procedure("sp_clsGR_Meta_Pegar_Meta_Reunioes");
            objSp.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, this.ID, false);
            objSp.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objSp.Adicionar_Parametro("@grmtr_mes", SqlDbType.Int, iMes, false);

            this.myConexao.Carregar_Stored_Procedure(objSp);

            return (Math.Round(Convert.ToDouble(objSp.Retorno_DataSet.Tables[0].Rows[0]["Meta"]), 2, MidpointRounding.AwayFromZero));
        }

        #endregion Metodos
    }
}
