/*
 * Maps one form row, linked to a certificate model, a product, an input note and optionally an
 * output note, and saves and loads it through stored procedures on the inherited connection.
 * Salvar inserts when ID is blank, which requires the input note key, and updates otherwise.
 * Carregar fills the fields through _Carregar_Campos, and Carregar_Todos lists forms between two
 * dates. The model and product are kept as keys and loaded on the first read of their properties.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using System.Data.SqlClient;
using CALTARIX.WSUTIL;

namespace BriveVan._Especifico.IXTEREL
{
    public class clsFormulario : ClasseBase
    {
        /// <summary>
        /// Blank until the row is inserted or loaded; Salvar chooses insert or update from it.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Filled only from a loaded row; Documento exposes it without a setter, so callers cannot
        /// change it.
        /// </summary>
        private string myDocumento = string.Empty;
        /// <summary>
        /// Nullable, so a missing date round-trips as null rather than as a sentinel value.
        /// </summary>
        private DateTime? myEmissao = null;
        private string myTipo_Disposicao = string.Empty;
        private string myNumero_Pedido_Compra = string.Empty;
        private string myChave_Nota_Saida = string.Empty;
        /// <summary>
        /// Key behind Modelo_Certificado; it is sent on insert only.
        /// </summary>
        private string myAfor_Mdcq_id = string.Empty;
        private clsModelo_Certificado myModelo_Certificado = null;
        private string myAfor_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        private string myObservacoes = string.Empty;
        private string myNumero_Documento = string.Empty;
        /// <summary>
        /// Input note key. An insert is refused while it is blank, and on load it decides whether
        /// Numero_Documento is read.
        /// </summary>
        private string myNota_Entrada_Id = string.Empty;

        public clsFormulario(clsSessao objSessao) : base(objSessao)
        {
        }
        
        public clsFormulario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsFormulario(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }
        public clsModelo_Certificado Modelo_Certificado
        {
            get
            {
                // Loaded once, on the first read, and only when a key is set. It shares this
                // object's connection when that is open; otherwise it opens and closes its own.
                if (myModelo_Certificado == null && myAfor_Mdcq_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao);
                        myModelo_Certificado.ID = myAfor_Mdcq_id;
                        myModelo_Certificado.Carregar();
                    }
                    else
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao.String_Conexao);
                        myModelo_Certificado.ID = myAfor_Mdcq_id;
                        myModelo_Certificado.Carregar();
                        myModelo_Certificado.Conexao.Fechar();
                    }
                }
                return myModelo_Certificado;
            }
            // Assigning a model also sets the key from its ID, so the value must not be null.
            set { myModelo_Certificado = value; myAfor_Mdcq_id = myModelo_Certificado.ID; }
        }
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myAfor_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myAfor_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myAfor_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            // Keeps the product key in step with the assigned object, so it needs a non-null
            // value.
            set { myProduto = value; myAfor_prod_fkey = myProduto.Pkey; }
        }
        public DateTime? Emissao { get { return myEmissao; } set { myEmissao = value; } }
        public string Documento { get => myDocumento; }
        public string ID { get => myID; set => myID = value; }
        public string Nota_Entrada_Id { get => myNota_Entrada_Id; set => myNota_Entrada_Id = value; }
        public string Numero_Documento { get => myNumero_Documento; set => myNumero_Documento = value; }
        public string Tipo_Disposicao { get => myTipo_Disposicao; set => myTipo_Disposicao = value; }
        public string Numero_Pedido_Compra { get => myNumero_Pedido_Compra; set => myNumero_Pedido_Compra = value; }
        public string Chave_Nota_Saida { get => myChave_Nota_Saida; set => myChave_Nota_Saida = value; }

        public void Salvar()
        {
            Stored_Procedure COMAND;
            // The insert path sends the emission date, model, input note and product, and returns
            // the new key in @chave. The update path sends only the ID with the shared fields
            // below, so those four cannot be changed through this method after the insert.
            if (string.IsNullOrWhiteSpace(myID))
            {
                COMAND = new Stored_Procedure("sp_IXTEREL_clsFormulario_Salvar_Inserir");
                COMAND.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                COMAND.Adicionar_Parametro("@afor_regi_date", SqlDbType.DateTime, myEmissao);
                COMAND.Adicionar_Parametro("@afor_mdcq_id", SqlDbType.Int, myAfor_Mdcq_id);
                // The check runs while the command is being built, so a blank input note key
                // throws before anything reaches the database.
                if (!string.IsNullOrWhiteSpace(myNota_Entrada_Id)) COMAND.Adicionar_Parametro("@afor_fiin_fkey", SqlDbType.Char, myNota_Entrada_Id);
                else throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID DOCUMENTO"));
                COMAND.Adicionar_Parametro("@afor_prod_fkey", SqlDbType.Char, myAfor_prod_fkey);
            }
            else
            {
                COMAND = new Stored_Procedure("sp_IXTEREL_clsFormulario_Salvar_Atualizar");
                COMAND.Adicionar_Parametro("@afor_id", SqlDbType.Int, myID);
            }

            COMAND.Adicionar_Parametro("@afor_tipo_disposicao", SqlDbType.VarChar, myTipo_Disposicao);
            COMAND.Adicionar_Parametro("@afor_pedido_compra", SqlDbType.VarChar, myNumero_Pedido_Compra);
            COMAND.Adicionar_Parametro("@afor_memo", SqlDbType.VarChar, myObservacoes);
            // An empty output note key is sent as NULL.
            if (myChave_Nota_Saida != string.Empty)
                COMAND.Adicionar_Parametro("@afor_fiou_fkey", SqlDbType.Char, myChave_Nota_Saida);
            else
                COMAND.Adicionar_Parametro("@afor_fiou_fkey", SqlDbType.Char, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(COMAND);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // After an insert the returned key becomes ID, so the next Salvar updates the same
            // row.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = COMAND.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns false and leaves the fields unchanged when no row matches; ID must be set first.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure COMAND = new Stored_Procedure("sp_IXTEREL_clsFormulario_Carregar_ID");
            COMAND.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(COMAND);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            if (COMAND.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(COMAND.Retorno_DataSet);
            }

            bool vRetorno = COMAND.Retorno_DataSet.Tables[0].Rows.Count > 0;
            COMAND.Retorno_DataSet.Dispose();
            COMAND = null;
            return vRetorno;
        }


        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["afor_id"].ToString();
            // A NULL date in the row is read back as a null Emissao.
            myEmissao = dsQry.Tables[0].Rows[0]["afor_regi_date"] == DBNull.Value ? (DateTime?)null : (DateTime?)dsQry.Tables[0].Rows[0]["afor_regi_date"];
            myDocumento = dsQry.Tables[0].Rows[0]["afor_docu_numb"].ToString();
            myAfor_Mdcq_id = dsQry.Tables[0].Rows[0]["afor_mdcq_id"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["afor_memo"].ToString();
            myNumero_Pedido_Compra = dsQry.Tables[0].Rows[0]["afor_pedido_compra"].ToString();
            myAfor_prod_fkey = dsQry.Tables[0].Rows[0]["afor_prod_fkey"].ToString();
            myNota_Entrada_Id = dsQry.Tables[0].Rows[0]["afor_fiin_fkey"].ToString();
            myChave_Nota_Saida = dsQry.Tables[0].Rows[0]["afor_fiou_fkey"].ToString();
            myTipo_Disposicao = dsQry.Tables[0].Rows[0]["afor_tipo_disposicao"].ToString();
            // The input note number is read only when the row has an input note key; otherwise
            // Numero_Documento keeps its previous value.
            if (myNota_Entrada_Id != "") myNumero_Documento = dsQry.Tables[0].Rows[0]["fiin_code"].ToString();
        }



        /// <summary>
        /// The date range is passed straight to the procedure; the dataset is returned to the
        /// caller without being disposed.
        /// </summary>
        public DataSet Carregar_Todos(DateTime DataInicial, DateTime DataFinal)
        {
            Stored_Procedure COMAND = new Stored_Procedure("sp_IXTEREL_clsFormulario_Carregar");
            COMAND.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, DataInicial);
            COMAND.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, DataFinal);
            
            myConexao.Carregar_Stored_Procedure(COMAND);
            return COMAND.Retorno_DataSet;
        }
        /// <summary>
        /// Returns true once the procedure runs. Errors propagate without Traduzir_Erro, and the
        /// fields are left as they were.
        /// </summary>
        public bool Excluir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure COMAND = new Stored_Procedure("sp_IXTEREL_clsFormulario_Excluir");
            COMAND.Adicionar_Parametro("@Afor_id", System.Data.SqlDbType.Int, myID);

            myConexao.Executar_Stored_Procedure(COMAND);

            return true;
        }
    }
}
