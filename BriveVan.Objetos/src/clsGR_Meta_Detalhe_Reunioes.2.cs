/*
 * Keeps one Reunioes detail row, which links a clsGR_Meta key, a vendedor key and a month to a
 * target value, and persists it through stored procedures. Salvar inserts when ID is empty and
 * stores the returned key; otherwise it updates. Carregar and Excluir both require ID. The related
 * clsVendedor and clsGR_Meta objects are loaded lazily from their key properties on first read and
 * then cached. Loading a row clears those caches so the next read follows the new keys.
 * Carregar_Meta_Vendedor returns the rows for one record and vendedor as a DataTable without
 * filling this object.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsGR_Meta_Detalhe_Reunioes : ClasseBase
    {
        /// <summary>
        /// The backing field is hidden from the debugger's variable view. Meta_Valor reads and
        /// writes it with no checks.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myMeta_Valor = 0;

        public decimal Meta_Valor 
        { 
            get => myMeta_Valor;
            set => myMeta_Valor = value;
        }
        public string ID { get; set; } = string.Empty;
        public int Mes { get; set; } = 0;

        #region Tabela Vendedor - Chave Estrangeira
        public string Sell_Fkey { get; private set; } = string.Empty;

        private clsVendedor myVendedor = null;
        /// <summary>
        /// The getter loads the clsVendedor once and caches it. When the shared connection is open,
        /// it loads over that connection. Otherwise it builds the object from the connection string
        /// and closes that object's connection after loading. It returns null while the key is
        /// empty and nothing was assigned. The setter needs a non-null object, because that
        /// object's ID becomes the key.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                if (myVendedor == null && Sell_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao);
                        myVendedor.ID = Sell_Fkey;
                        myVendedor.Carregar();
                    }
                    else
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor.ID = Sell_Fkey;
                        myVendedor.Carregar();
                        myVendedor.Conexao.Fechar();
                    }
                }
                return myVendedor;
            }
            set
            {
                myVendedor = value;
                Sell_Fkey = myVendedor.ID;
            }
        }
        #endregion

        #region Meta - Chave Estrangeira
        public string Grmet_Fkey { get; private set; } = string.Empty;

        private clsGR_Meta myGR_Meta = null;
        public clsGR_Meta GR_Meta
        {
            get
            {
                if (myGR_Meta == null && Grmet_Fkey != string.Empty )
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGR_Meta = new clsGR_Meta(mySessao, myConexao);
                        myGR_Meta.ID = Grmet_Fkey;
                        myGR_Meta.Carregar();
                    }
                    else
                    {
                        myGR_Meta = new clsGR_Meta(mySessao, myConexao.String_Conexao);
                        myGR_Meta.ID = Grmet_Fkey;
                        myGR_Meta.Carregar();
                        myGR_Meta.Conexao.Fechar();
                    }
                }
                return myGR_Meta;
            }
            set
            {
                myGR_Meta = value;
                Grmet_Fkey = myGR_Meta.ID;
            }
        }
        #endregion

        #region Construtor
        public clsGR_Meta_Detalhe_Reunioes(clsSessao objSessao) : base(objSessao) { }
        public clsGR_Meta_Detalhe_Reunioes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGR_Meta_Detalhe_Reunioes(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Métodos

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@grmdr_id", SqlDbType.Int, ID, false);
            }

            objSP.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, Grmet_Fkey, false);
            objSP.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, Sell_Fkey, false);
            objSP.Adicionar_Parametro("@grmdr_mes", SqlDbType.Int, Mes, false);
            objSP.Adicionar_Parametro("@grmdr_meta", SqlDbType.Decimal, Meta_Valor, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true on success. Failures surface as translated exceptions, so false is never
        /// returned.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Excluir_ID");

            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Returns true and fills the fields when a row exists for ID. Returns false and leaves the
        /// object unchanged otherwise. The DataSet is released before returning.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Carregar_ID");

            objSP.Adicionar_Parametro("@grmdr_id", System.Data.SqlDbType.Int, ID, false);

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
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        /// <summary>
        /// The cached related objects are cleared before the new keys are stored. This makes the
        /// lazy getters load the records for this row instead of returning objects from an earlier
        /// one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["grmdr_id"].ToString();
            Mes = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grmdr_mes"]);
            Meta_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["grmdr_meta"]);
            myGR_Meta = null;
            Grmet_Fkey = dsQry.Tables[0].Rows[0]["grmdr_grmet_id"].ToString();
            myVendedor = null;
            Sell_Fkey = dsQry.Tables[0].Rows[0]["grmdr_sell_fkey"].ToString();
        }
        /// <summary>
        /// Neither reads nor changes this object's fields, and passes both IDs as VarChar. After
        /// loading, it calls Fechar on this object's connection, even when that connection came
        /// from the caller. It returns the first table of a DataSet it does not dispose.
        /// </summary>
        public DataTable Carregar_Meta_Vendedor(string sID_Meta, string sID_Vendedor)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Carregar_Vendedor");

            objSP.Adicionar_Parametro("@grmdr_grmet_id", System.Data.SqlDbType.VarChar, sID_Meta, false);
            objSP.Adicionar_Parametro("@grmdr_sell_fkey", System.Data.SqlDbType.VarChar, sID_Vendedor, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            myConexao.Fechar();

            return objSP.Retorno_DataSet.Tables[0];
        }
        #endregion

    }
}
