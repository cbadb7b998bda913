/*
 * Reads and writes a clsGR_Meta record and the monthly targets attached to it, all through stored
 * procedures on this object's connection. Carregar needs ID set, fetches one row and copies its
 * columns into the properties. Pegar_Metas lists the IDs and loads each entry the same way over a
 * caller's connection. Every detail method checks ID before its procedure call. The client insert
 * also sends this object's Ano, so the record should be loaded before client targets are written.
 * Client targets are keyed by a vendedor slot from 1 to 4, picked by the numbered public wrappers,
 * while Reunioes targets are keyed by vendedor and month.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsGR_Meta : ClasseBase
    {
        #region Interface
        /// <summary>
        /// ID is kept as text but passed to procedure parameters declared as Int. An empty or
        /// whitespace value makes every database method below throw CampoNaoPreenchido_Exception
        /// before any call is made.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Filtro_Ramo_Pkey { get; set; } = string.Empty;
        public Int32 Ano { get; set; } = 0;
        #endregion

        #region Construtor
        public clsGR_Meta(clsSessao objSessao) : base(objSessao) { }
        public clsGR_Meta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGR_Meta(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns true when the procedure finds a row for ID and its columns have been copied into
        /// the properties. Returns false, with the properties unchanged, when no row comes back.
        /// Database errors are rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            var objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);
            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is released once its values are copied and the row count has been taken;
            // no reference to it is kept.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        /// <summary>
        /// Reads only the first row. A NULL grmet_ano throws in Convert.ToInt32, while NULL text
        /// columns become empty strings through DBNull's ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["grmet_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["grmet_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["grmet_observacoes"].ToString();
            Filtro_Ramo_Pkey = dsQry.Tables[0].Rows[0]["grmet_ramo_fkey"].ToString();
            Ano = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grmet_ano"]);
        }

        /// <summary>
        /// One procedure returns the list, and only its grmet_id column is read. Each row then gets
        /// its own clsGR_Meta, bound to the caller's connection with a null session, and that
        /// object's Carregar runs a further query, so three rows mean four procedure calls. The
        /// result of Carregar is not checked, so an entry whose load finds no row is still added
        /// with only its ID set.
        /// </summary>
        public static List<clsGR_Meta> Pegar_Metas(CALTARIX.ConexaoSqlClient objConexao)
        {
            var objLista = new List<clsGR_Meta>();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Pegar_Metas");

            objConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsGR_Meta objItem = new clsGR_Meta(null, objConexao);
                objItem.ID = dr["grmet_id"].ToString();
                objItem.Carregar();
                objLista.Add(objItem);
            }

            return objLista;
        }

        #region Meta por Cliente / Vendedor
        /// <summary>
        /// The four numbered variants differ only in the vendedor slot they pass on, 1 to 4. The
        /// Excluir and Inserir groups below follow the same pattern.
        /// </summary>
        public decimal Pegar_Total_Meta_Cliente_Vendedor_1(clsCliente objCliente) { return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 1); }
        public decimal Pegar_Total_Meta_Cliente_Vendedor_2(clsCliente objCliente) { return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 2); }
        public decimal Pegar_Total_Meta_Cliente_Vendedor_3(clsCliente objCliente) { return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 3); }
        public decimal Pegar_Total_Meta_Cliente_Vendedor_4(clsCliente objCliente) { return _Pegar_Total_Meta_Cliente_Vendedor_N(objCliente, 4); }
        /// <summary>
        /// Asks the procedure for the total of this record, the client's ID and the slot. It
        /// expects at least one row whose Total is not NULL, since Convert.ToDecimal throws on
        /// DBNull. The value is rounded to two decimals with midpoints away from zero, so 10.125
        /// becomes 10.13, where the default banker's rounding would give 10.12.
        /// </summary>
        private decimal _Pegar_Total_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Pegar_Total_Meta_Cliente_Vendedor_N");

            objSP.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            objSP.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);

            myConexao.Carregar_Stored_Procedure(objSP);

            return Math.Round(Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]), 2, MidpointRounding.AwayFromZero);
        }
        public void Excluir_Meta_Cliente_Vendedor_1(clsCliente objCliente) { _Excluir_Meta_Cliente_Vendedor_N(objCliente, 1); }
        public void Excluir_Meta_Cliente_Vendedor_2(clsCliente objCliente) { _Excluir_Meta_Cliente_Vendedor_N(objCliente, 2); }
        public void Excluir_Meta_Cliente_Vendedor_3(clsCliente objCliente) { _Excluir_Meta_Cliente_Vendedor_N(objCliente, 3); }
        public void Excluir_Meta_Cliente_Vendedor_4(clsCliente objCliente) { _Excluir_Meta_Cliente_Vendedor_N(objCliente, 4); }
        /// <summary>
        /// Sends only the record ID, the client's ID and the slot; no month or year goes to the
        /// delete procedure.
        /// </summary>
        private void _Excluir_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Excluir_Meta_Cliente_Vendedor_N");

            objSP.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            objSP.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        public void Inserir_Meta_Cliente_Vendedor_1(clsCliente objCliente, int iMes, decimal dValor) { _Inserir_Meta_Cliente_Vendedor_N(objCliente, 1, iMes, dValor); }
        public void Inserir_Meta_Cliente_Vendedor_2(clsCliente objCliente, int iMes, decimal dValor) { _Inserir_Meta_Cliente_Vendedor_N(objCliente, 2, iMes, dValor); }
        public void Inserir_Meta_Cliente_Vendedor_3(clsCliente objCliente, int iMes, decimal dValor) { _Inserir_Meta_Cliente_Vendedor_N(objCliente, 3, iMes, dValor); }
        public void Inserir_Meta_Cliente_Vendedor_4(clsCliente objCliente, int iMes, decimal dValor) { _Inserir_Meta_Cliente_Vendedor_N(objCliente, 4, iMes, dValor); }
        /// <summary>
        /// Writes one monthly target. The year comes from this object's Ano rather than a
        /// parameter, so load or set Ano first, or the row is sent with year 0.
        /// </summary>
        private void _Inserir_Meta_Cliente_Vendedor_N(clsCliente objCliente, int iVendedor_Numero, int iMes, decimal dValor)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Inserir_Meta_Cliente_Vendedor_N");

            objSP.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            objSP.Adicionar_Parametro("@grmtd_cust_vendedor_num", SqlDbType.Int, iVendedor_Numero, false);
            objSP.Adicionar_Parametro("@grmtd_ano", SqlDbType.Int, Ano, false);
            objSP.Adicionar_Parametro("@grmtd_mes", SqlDbType.Int, iMes, false);
            objSP.Adicionar_Parametro("@grmtd_meta", SqlDbType.Money, dValor, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        #endregion

        #region Meta por Vendedor - Reuniões
        public void Excluir_Meta_Vendedor(clsVendedor objVendedor) { _Excluir_Meta_Vendedor(objVendedor); }
        /// <summary>
        /// Removes the vendedor's Reunioes detail rows for this record. Only the record ID and the
        /// vendedor's ID are passed, with no month.
        /// </summary>
        private void _Excluir_Meta_Vendedor(clsVendedor objVendedor)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Excluir_Meta_Detalhe_Reunioes_Vendedor");

            objSP.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        public void Inserir_Meta_Vendedor(clsVendedor objVendedor, int iMes, decimal dValor) { _Inserir_Meta_Vendedor(objVendedor, iMes, dValor); }
        /// <summary>
        /// Adds one month's Reunioes target for the vendedor under this record. Unlike the client
        /// targets, no year is sent.
        /// </summary>
        private void _Inserir_Meta_Vendedor(clsVendedor objVendedor, int iMes, decimal dValor)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Inserir_Meta_Detalhe_Reunioes_Vendedor");

            objSP.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@grmdr_mes", SqlDbType.Int, iMes, false);
            objSP.Adicionar_Parametro("@grmdr_meta", SqlDbType.Decimal, dValor, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        #endregion

        /// <summary>
        /// Reads one vendedor's Reunioes target for a month. It needs a returned row with a
        /// non-NULL Meta and rounds it like the client total, so 7.005 becomes 7.01.
        /// </summary>
        public decimal Pegar_Meta_Reunioes(clsVendedor objVendedor, int iMes)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Pegar_Meta_Reunioes");

            objSP.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@grmtr_mes", SqlDbType.Int, iMes, false);

            myConexao.Carregar_Stored_Procedure(objSP);

            return Math.Round(Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Meta"]), 2, MidpointRounding.AwayFromZero);
        }
        #endregion
    }
}
