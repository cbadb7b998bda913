/*
 * Maps one form record to a database row through stored procedures. The record links a certificate
 * model, a product, an entry note and an optional exit note, and carries Tipo_Disposicao, a
 * purchase order number and notes. Salvar inserts when ID is blank and updates otherwise. Carregar
 * fills the fields from the first row through _Carregar_Campos, Carregar_Todos lists records
 * between two dates, and Excluir deletes by ID. Modelo_Certificado and Produto load lazily from
 * their stored keys, reusing the inherited connection when open and otherwise opening and closing
 * their own.
 */
using System;
using System.Data;

namespace BriveVan._Especifico.IXTEREL
{
    public class clsFormulario : BriveVan.Objetos.ClasseBase
    {
        /// <summary>
        /// Nullable. It is passed as is on insert and is set from afor_regi_date on load.
        /// </summary>
        private DateTime? myEmissao;

        private string myID = string.Empty;
        private string myDocumento = string.Empty;
        private string myTipo_Disposicao = string.Empty;
        private string myNumero_Pedido_Compra = string.Empty;
        private string myChave_Nota_Saida = string.Empty;

        private string myAfor_Mdcq_id = string.Empty;
        private string myAfor_prod_fkey = string.Empty;
        private string myObservacoes = string.Empty;

        /// <summary>
        /// Filled only on load, from fiin_code, and only when an entry note key is present.
        /// </summary>
        private string myNumero_Documento = string.Empty; //nao vai Salvar
        private string myNota_Entrada_Id = string.Empty; 

        private Objetos.clsModelo_Certificado myModelo_Certificado;
        private Objetos.clsProduto myProduto;

        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }

        /// <summary>
        /// Loads the model by myAfor_Mdcq_id on first read when nothing is cached. It uses the open
        /// shared connection, or else a connection of its own that is closed right after loading.
        /// The setter reads value.ID, so it needs a non-null model.
        /// </summary>
        public Objetos.clsModelo_Certificado Modelo_Certificado
        {
            get
            {
                if (myModelo_Certificado == null && myAfor_Mdcq_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo_Certificado = new Objetos.clsModelo_Certificado(mySessao, myConexao);
                        myModelo_Certificado.ID = myAfor_Mdcq_id;
                        myModelo_Certificado.Carregar();
                    }
                    else
                    {
                        myModelo_Certificado = new Objetos.clsModelo_Certificado(mySessao, myConexao.String_Conexao);
                        myModelo_Certificado.ID = myAfor_Mdcq_id;
                        myModelo_Certificado.Carregar();
                        myModelo_Certificado.Conexao.Fechar();
                    }
                }
                return myModelo_Certificado;
            }
            set
            {
                myModelo_Certificado = value;
                myAfor_Mdcq_id = myModelo_Certificado.ID;
            }
        }

        /// <summary>
        /// Same lazy loading as Modelo_Certificado, keyed by myAfor_prod_fkey and the product Pkey.
        /// </summary>
        public Objetos.clsProduto Produto
        {
            get
            {
                if (myProduto == null && myAfor_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new Objetos.clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myAfor_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new Objetos.clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myAfor_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                myAfor_prod_fkey = myProduto.Pkey;
            }
        }

        public DateTime? Emissao
        {
            get
            {
                return myEmissao;
            }
            set
            {
                myEmissao = value;
            }
        }

        /// <summary>
        /// Read-only. Only _Carregar_Campos sets it, from afor_docu_numb, and Salvar never sends
        /// it.
        /// </summary>
        public string Documento
        {
            get
            {
                return myDocumento;
            }
           
        }

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        public string Nota_Entrada_Id
        {
            get
            {
                return myNota_Entrada_Id;
            }
            set
            {
                myNota_Entrada_Id = value;
            }
        }

        public string Numero_Documento
        {
            get
            {
                return myNumero_Documento;
            }
            set
            {
                myNumero_Documento = value;
            }
        }

        public string Tipo_Disposicao
        {
            get
            {
                return myTipo_Disposicao;
            }
            set
            {
                myTipo_Disposicao = value;
            }
        }

        public string Numero_Pedido_Compra
        {
            get
            {
                return myNumero_Pedido_Compra;
            }
            set
            {
                myNumero_Pedido_Compra = value;
            }
        }

        public string Chave_Nota_Saida
        {
            get
            {
                return myChave_Nota_Saida;
            }
            set
            {
                myChave_Nota_Saida = value;
            }
        }

        public clsFormulario(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {

        }
        public clsFormulario(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsFormulario(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {

            CALTARIX.Stored_Procedure objStoredProc;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Salvar_Inserir");
                objStoredProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStoredProc.Adicionar_Parametro("@afor_regi_date", System.Data.SqlDbType.DateTime, myEmissao);
                objStoredProc.Adicionar_Parametro("@afor_mdcq_id", System.Data.SqlDbType.Int, myAfor_Mdcq_id);
                //Irá relacionar com o documento (Obrigatório)
                if (!string.IsNullOrWhiteSpace(myNota_Entrada_Id))
                {
                    objStoredProc.Adicionar_Parametro("@afor_fiin_fkey", System.Data.SqlDbType.Char, myNota_Entrada_Id);
                }
                else
                {
                    //O campo ID DOCUMENTO não pode ficar vazio
                    throw(CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID DOCUMENTO")));
                }
                objStoredProc.Adicionar_Parametro("@afor_prod_fkey", System.Data.SqlDbType.Char, myAfor_prod_fkey);

            }
            else
            {
                objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Salvar_Atualizar");
                objStoredProc.Adicionar_Parametro("@afor_id", System.Data.SqlDbType.Int, myID);
            }

              objStoredProc.Adicionar_Parametro("@afor_tipo_disposicao", System.Data.SqlDbType.VarChar, myTipo_Disposicao);
              objStoredProc.Adicionar_Parametro("@afor_pedido_compra", System.Data.SqlDbType.VarChar, myNumero_Pedido_Compra);
              objStoredProc.Adicionar_Parametro("@afor_memo", System.Data.SqlDbType.VarChar, myObservacoes);
            

            // An empty exit note key becomes NULL. On load a NULL comes back as an empty string,
            // so saving and reloading keeps it empty.
            if (myChave_Nota_Saida != string.Empty)
                objStoredProc.Adicionar_Parametro("@afor_fiou_fkey", System.Data.SqlDbType.Char, myChave_Nota_Saida);
            else
                objStoredProc.Adicionar_Parametro("@afor_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value);

            
            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only an insert stores the returned key and marks the object loaded. Later saves
            // update that row.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStoredProc.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws when the ID is blank. Otherwise returns whether a row was found, filling the
        /// fields only in that case, and disposes the DataSet.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Carregar_ID");

            objStoredProc.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objStoredProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProc.Retorno_DataSet);
            }

            bool result = objStoredProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProc.Retorno_DataSet.Dispose();
            objStoredProc = null;

            return result;

        }

        /// <summary>
        /// Reads row 0. The direct cast of afor_regi_date throws on a NULL column, so that column
        /// must hold a value, and Emissao is non-null after any successful load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
                myCarregado = true;
                myID = dsQry.Tables[0].Rows[0]["afor_id"].ToString();
                myEmissao = (DateTime)dsQry.Tables[0].Rows[0]["afor_regi_date"];
                myDocumento = dsQry.Tables[0].Rows[0]["afor_docu_numb"].ToString();
                myAfor_Mdcq_id = dsQry.Tables[0].Rows[0]["afor_mdcq_id"].ToString();
                myObservacoes = dsQry.Tables[0].Rows[0]["afor_memo"].ToString();
                myNumero_Pedido_Compra = dsQry.Tables[0].Rows[0]["afor_pedido_compra"].ToString();
                myAfor_prod_fkey = dsQry.Tables[0].Rows[0]["afor_prod_fkey"].ToString();
                myNota_Entrada_Id = dsQry.Tables[0].Rows[0]["afor_fiin_fkey"].ToString();
                myChave_Nota_Saida = dsQry.Tables[0].Rows[0]["afor_fiou_fkey"].ToString();
                myTipo_Disposicao = dsQry.Tables[0].Rows[0]["afor_tipo_disposicao"].ToString();

            // DBNull.ToString gives an empty string, so a NULL entry note key skips fiin_code and
            // leaves Numero_Documento unchanged.
            if (myNota_Entrada_Id != "")
            {
                myNumero_Documento = dsQry.Tables[0].Rows[0]["fiin_code"].ToString();
            }

        }
        /// <summary>
        /// Sends both dates to the procedure as given and returns its DataSet undisposed; the
        /// caller owns it.
        /// </summary>
        public DataSet Carregar_Todos(DateTime DataInicial, DateTime DataFinal)
        {
            CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Carregar");

            objStoredProc.Adicionar_Parametro("@DataInicial", System.Data.SqlDbType.DateTime, DataInicial);
            objStoredProc.Adicionar_Parametro("@DataFinal", System.Data.SqlDbType.DateTime, DataFinal);

            myConexao.Carregar_Stored_Procedure(objStoredProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objStoredProc.Retorno_DataSet;
        }
        /// <summary>
        /// Throws before any call when the ID is blank. Returns true after the procedure runs, and
        /// the instance keeps its values.
        /// </summary>
        public bool Excluir()
            {
                if (myID.Trim() == string.Empty)
                {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
                }

                CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Excluir");
                objStoredProc.Adicionar_Parametro("@Afor_id", System.Data.SqlDbType.Int, myID);

                myConexao.Executar_Stored_Procedure(objStoredProc);
            
                return true;
            }

    }

}
