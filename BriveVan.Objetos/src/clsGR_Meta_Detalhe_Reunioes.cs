/*
 * Holds one monthly meeting-goal row that ties a goal (Grmet_Fkey) to a seller (Sell_Fkey). Salvar
 * inserts when ID is blank and updates otherwise, Excluir deletes by ID, and Carregar reads the
 * row back. The two keys can only change through the GR_Meta and Vendedor setters or through
 * loading, which keeps each key paired with its cached object. Each getter loads its related
 * object once, on first read. Carregar_Meta_Vendedor is a separate query that returns a table and
 * leaves this object's fields untouched.
 */
using CALTARIX;
using CALTARIX.Exceptions;

using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsGR_Meta_Detalhe_Reunioes : ClasseBase
    {
        public string ID
        {
            get;
            set;
        } = string.Empty;

        public string Sell_Fkey
        {
            get;
            private set;
        } = string.Empty;

        public string Grmet_Fkey
        {
            get;
            private set;
        } = string.Empty;
        
        /// <summary>
        /// Sent as Decimal by Salvar. Neither this value nor Mes is range-checked here.
        /// </summary>
        public decimal Meta_Valor
        {
            get;
            set;
        }

        public int Mes { get; set; }

        private clsVendedor myVendedor;
        /// <summary>
        /// Returns null while Sell_Fkey is empty; otherwise it loads the seller once and caches it.
        /// If that load finds no row, the cached seller keeps only its ID and is not retried.
        /// </summary>
        public clsVendedor Vendedor
        {
            get
            {
                if (myVendedor == null)
                {
                    if(Sell_Fkey != string.Empty)
                    {
                        // An open connection is shared with the seller object. Otherwise the
                        // seller gets its own connection from the string, and that connection is
                        // closed right after loading.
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
                }
                return myVendedor;
            }
            set
            {
                // value.ID is read immediately, so assigning null throws NullReferenceException
                // instead of clearing the seller.
                myVendedor = value;
                Sell_Fkey = myVendedor.ID;
            }
        }

        private clsGR_Meta myGR_Meta;
        /// <summary>
        /// Same lazy, cached load as Vendedor, keyed by Grmet_Fkey.
        /// </summary>
        public clsGR_Meta GR_Meta
        {

            get
            {
                if (myGR_Meta == null)
                {
                    if(Grmet_Fkey != string.Empty)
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
                }
                return myGR_Meta;
            }
            set
            {
                // As with Vendedor, assigning null throws when value.ID is read.
                myGR_Meta = value;
                Grmet_Fkey = myGR_Meta.ID;

            }
        }

        /// <summary>
        /// Constructor variants match clsGR_Meta: session only, a connection string, or a shared
        /// connection.
        /// </summary>
        public clsGR_Meta_Detalhe_Reunioes(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsGR_Meta_Detalhe_Reunioes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsGR_Meta_Detalhe_Reunioes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure myStored_Procedure;

            //Inserindo_____________________________________________________________________________________________
            if (string.IsNullOrWhiteSpace(ID))
            {

                myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Salvar_Inserir");
                myStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            }
            else
            {

                myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Salvar_Atualizar");
                myStored_Procedure.Adicionar_Parametro("@grmdr_id", SqlDbType.Int, ID, false);

            }

            // Both keys stay empty unless GR_Meta and Vendedor were assigned or the row was
            // loaded, and empty strings are sent as they are.
            myStored_Procedure.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.Int, Grmet_Fkey, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.Char, Sell_Fkey, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_mes", SqlDbType.Int, Mes, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_meta", SqlDbType.Decimal, Meta_Valor, false);



            try
            {

                myConexao.Executar_Stored_Procedure(myStored_Procedure);

            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // ID can still be blank here only on the insert path, and only when the procedure
            // succeeded, because a failure has already thrown.
            if (string.IsNullOrWhiteSpace(ID))
            {

                ID = myStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;

            }
        }

        /// <summary>
        /// Returns true on success and never returns false; failures surface as translated
        /// exceptions. After a delete, ID and the other fields keep their values.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Excluir_ID");
            myStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myStored_Procedure);
                return true;
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Uses ID.Trim() rather than IsNullOrWhiteSpace, so a null ID throws
        /// NullReferenceException instead of the field-not-filled exception.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Carregar_ID");
            myStored_Procedure.Adicionar_Parametro("@grmdr_id", SqlDbType.Int, ID, false);


            try
            {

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



            bool bRetorno = (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);



            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;

            return bRetorno;





        }

        /// <summary>
        /// The cached goal and seller are set to null before their keys are replaced. The getters
        /// then load the objects for the new keys instead of returning ones cached for the old
        /// keys.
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
        /// Sends both IDs as VarChar, unlike the Int and Char types used elsewhere. After a
        /// successful query it closes myConexao, including a connection passed in through the
        /// constructor. The returned table stays inside a DataSet that is not disposed here.
        /// </summary>
        public DataTable Carregar_Meta_Vendedor(string sID_Meta, string sID_Vendedor)
        {
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGR_Meta_Detalhe_Reunioes_Carregar_Vendedor");
            myStored_Procedure.Adicionar_Parametro("@grmdr_grmet_id", SqlDbType.VarChar, sID_Meta, false);
            myStored_Procedure.Adicionar_Parametro("@grmdr_sell_fkey", SqlDbType.VarChar, sID_Vendedor, false);


            try
            {

                myConexao.Carregar_Stored_Procedure(myStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_TableName);

            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            myConexao.Fechar();
            return myStored_Procedure.Retorno_DataSet.Tables[0];
        }
    }
}
