/*
 * Maps one product to one client's own reference code, descriptions in three languages, unit and
 * conversion factor, and reads, writes and deletes that mapping through stored procedures on the
 * inherited connection. Client, product and movement type are held as foreign-key strings, and
 * each is fetched as a full object only when its property is first read. Both load paths copy the
 * first returned row into the fields and clear the cached related objects, so later reads fetch
 * them again by the new keys. Salvar inserts or updates depending on whether ID is blank. On
 * insert it takes the generated ID from the procedure's return value, so a later Salvar on the
 * same instance updates that record.
 */
using EVRANO;
using EVRANO.Diversos.Tabelas;
using EVRANO.Diversos.Tabelas.TabelaVersao;
using CALTARIX.Exceptions;
using CALTARIX.Std;
using BriveVan.Atmos_Mensagens;
using System;
using System.Data;
using static EVRANO.ConexaoSqlClient;
using CALTARIX.Email;
using CALTARIX.Std.Extensions;
using CALTARIXLib.NFe;
using CALTARIXLib.NFSe;
using CALTARIXLib.SAT;
using CALTARIXLib.CBE;
using CALTARIXLib.CTe;
using CALTARIX.FCI;
using CALTARIX.NFSe.Schemas.ABRASF204;
using static CALTARIX.NFSe.Schemas.ABRASF204.NFSE;
using CALTARIXLib.Boleto;
using BoletoNet;
using CALTARIX.SPED.Schemas.EFDFiscal;
using CALTARIXLib;
using static CALTARIX.NFe.NFe_4_00.LeiauteNFe;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Holds a row from the cusp_ columns; myConexao, mySessao and myCarregado are inherited from
    /// ClasseBase.
    /// </summary>
    public class clsProduto_Mascara_Cliente : ClasseBase
    {
        /// <summary>
        /// Client key as stored in cusp_cust_fkey; this is what is sent to the database, while
        /// myCliente is only a cache built from it.
        /// </summary>
        private String myCusp_cust_fkey = String.Empty;
        private clsCliente myCliente = null;
        public clsCliente Cliente
        {
            get
            {
                // The client is loaded only on the first read after the key changes: a cached
                // object or a blank key skips the database, and a blank key returns null.
                if (myCliente == null && !myCusp_cust_fkey.IsNullOrWhiteSpace())
                {
                    // When the connection is already open, the client shares it and so runs inside
                    // the same session, and any transaction, as this object.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCusp_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, the client gets its own connection
                        // from the connection string, and that connection is closed once loading
                        // ends so nothing is left open.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCusp_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                // The setter keeps the key in step with the object, so Salvar and
                // Carregar_Por_Codigo see the new client; null clears the key, and the getter then
                // returns null too.
                myCliente = value;
                if (value != null)
                    myCusp_cust_fkey = myCliente.ID;
                else
                    myCusp_cust_fkey = String.Empty;
            }
        }
        private String myCusp_prod_fkey = String.Empty;
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // Same lazy-load rule as Cliente, keyed by cusp_prod_fkey.
                if (myProduto == null && !myCusp_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myCusp_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myCusp_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myCusp_prod_fkey = myProduto.ID;
                else
                    myCusp_prod_fkey = String.Empty;
            }
        }
        private String myCusp_moty_fkey = String.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;

        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // Same lazy-load rule again, but clsTipo_Movimento is looked up through Pkey
                // rather than ID.
                if (myTipo_Movimento == null && !myCusp_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myCusp_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myCusp_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    myCusp_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myCusp_moty_fkey = String.Empty;
            }
        }

        public String ID { get; set; } = String.Empty;
        public String Codigo { get; set; } = String.Empty;
        public String Descricao_Portugues { get; set; } = String.Empty;
        public String Descricao_Ingles { get; set; } = String.Empty;
        public String Descricao_Espanhol { get; set; } = String.Empty;
        public String Unidade_Medida { get; set; } = String.Empty;
        /// <summary>
        /// Starts at 1, so a new mapping converts quantities one to one until a factor is set or
        /// loaded.
        /// </summary>
        public Double Fator_Conversao { get; set; } = 1;

        public clsProduto_Mascara_Cliente(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsProduto_Mascara_Cliente(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsProduto_Mascara_Cliente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Loads the mapping by ID and returns true when the procedure finds a row. A blank ID
        /// throws before any database call, and database errors are rethrown through Traduzir_Erro.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var spProc = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Carregar_ID");
            spProc.Adicionar_Parametro("@cusp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spProc, eTipo_Retorno_SP.DataSet);

            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // With no row, every field keeps its previous value and myCarregado is not set, so the
            // caller must check the return value.
            if (spProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spProc.Retorno_DataSet);
            }

            Boolean bRetorno = spProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed once the row count is taken; only the copied field values
            // outlive the call.
            spProc.Retorno_DataSet.Dispose();
            spProc = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. The codes and descriptions are
        /// trimmed, which also removes padding from fixed-width char columns; the key columns are
        /// kept as returned.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["cusp_id"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cusp_refe"].ToString().Trim();
            Descricao_Portugues = dsQry.Tables[0].Rows[0]["cusp_prod_desc"].ToString().Trim();
            Descricao_Ingles = dsQry.Tables[0].Rows[0]["cusp_prod_desc_en"].ToString().Trim();
            Descricao_Espanhol = dsQry.Tables[0].Rows[0]["cusp_prod_desc_es"].ToString().Trim();
            myCusp_cust_fkey = dsQry.Tables[0].Rows[0]["cusp_cust_fkey"].ToString();
            // Clearing each cached object right after its key changes stops the getter from
            // returning an object that belongs to the old key.
            myCliente = null;
            myCusp_prod_fkey = dsQry.Tables[0].Rows[0]["cusp_prod_fkey"].ToString();
            myProduto = null;
            myCusp_moty_fkey = dsQry.Tables[0].Rows[0]["cusp_moty_fkey"].ToString();
            myTipo_Movimento = null;
            Unidade_Medida = dsQry.Tables[0].Rows[0]["cusp_unidade"].ToString();
            Fator_Conversao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cusp_fator_conversao"]);
        }

        /// <summary>
        /// Finds the mapping by product, client and Codigo, which must all be set beforehand,
        /// usually through the Produto and Cliente setters. It returns true and overwrites every
        /// field, including ID, when a row matches.
        /// </summary>
        public Boolean Carregar_Por_Codigo()
        {
            // The checks run product, then client, then code, so only the first missing value is
            // reported.
            if (String.IsNullOrWhiteSpace(myCusp_prod_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            else if (String.IsNullOrWhiteSpace(myCusp_cust_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
            }
            else if (String.IsNullOrWhiteSpace(Codigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Código"));
            }

            var spProc = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Carregar_Por_Codigo");
            spProc.Adicionar_Parametro("@cusp_prod_fkey", SqlDbType.Char, myCusp_prod_fkey);
            spProc.Adicionar_Parametro("@cusp_cust_fkey", SqlDbType.Char, myCusp_cust_fkey);
            spProc.Adicionar_Parametro("@cusp_refe", SqlDbType.VarChar, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(spProc, eTipo_Retorno_SP.DataSet);

            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            if (spProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spProc.Retorno_DataSet);
            }
            Boolean bRetorno = spProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spProc.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise; both paths send the same reference,
        /// description, movement type, unit and factor.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spProc;
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                spProc = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Salvar_Inserir");
                // The insert path registers @chave as the return value, and this is read back as
                // the new ID after the call.
                spProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                spProc.Adicionar_Parametro("@cusp_prod_fkey", SqlDbType.Char, myCusp_prod_fkey);
                spProc.Adicionar_Parametro("@cusp_cust_fkey", SqlDbType.Char, myCusp_cust_fkey);
            }
            else
            {
                // The update path sends only cusp_id and no product or client key, so changing
                // Produto or Cliente on a saved mapping is not written by this call.
                spProc = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Salvar_Atualizar");
                spProc.Adicionar_Parametro("@cusp_id", SqlDbType.Int, this.ID);
            }
            spProc.Adicionar_Parametro("@cusp_refe", SqlDbType.VarChar, Codigo);
            spProc.Adicionar_Parametro("@cusp_prod_desc", SqlDbType.Char, Descricao_Portugues);
            // This reads through the getter, which can load the movement type from the database;
            // when it yields null, that is when there is no key and no object, the column is
            // written as DBNull instead of an empty string.
            if (Tipo_Movimento != null)
                spProc.Adicionar_Parametro("@cusp_moty_fkey", SqlDbType.Char, myCusp_moty_fkey);
            else
                spProc.Adicionar_Parametro("@cusp_moty_fkey", SqlDbType.Char, DBNull.Value);
            spProc.Adicionar_Parametro("@cusp_unidade", SqlDbType.VarChar, Unidade_Medida);
            spProc.Adicionar_Parametro("@cusp_fator_conversao", SqlDbType.Decimal, Fator_Conversao);
            spProc.Adicionar_Parametro("@cusp_prod_desc_en", SqlDbType.VarChar, Descricao_Ingles);
            spProc.Adicionar_Parametro("@cusp_prod_desc_es", SqlDbType.VarChar, Descricao_Espanhol);

            try
            {
                myConexao.Executar_Stored_Procedure(spProc);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // ID is read again here because it was blank only on the insert path; an update leaves
            // ID and myCarregado unchanged.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = spProc.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Deletes the row for the current ID; a blank ID throws before the call, and the fields of
        /// this object are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var spProc = new Stored_Procedure("sp_clsProduto_Mascara_Cliente_Excluir");
            spProc.Adicionar_Parametro("@cusp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
    }
}
