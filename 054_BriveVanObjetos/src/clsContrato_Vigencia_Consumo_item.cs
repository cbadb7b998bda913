/*
 * Reads and writes one item row of a consumption record: its parent key, product key, quantity and
 * notes. The parent and the product are held as raw keys with cached objects that are loaded on
 * first read, either over the object's open connection or over a temporary one that is closed
 * afterwards. Salvar inserts or updates depending on whether ID is Int32.MinValue, Carregar reads
 * one row through _Carregar_Campos, and Excluir deletes it. clsContrato_Vigencia_Consumo builds
 * its Itens list by setting ID and calling Carregar on each item.
 */
using System;

using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.Std;

using System.Data;
using System.Data.SqlClient;

using EVRANO;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Consumo_item", "cvcsi_id", false)]
    public class clsContrato_Vigencia_Consumo_Item : ClasseBaseV2<clsContrato_Vigencia_Consumo_Item>
    {
        #region "    M E M B R O S   I N T E R N O S    "

        /// <summary>
        /// Int32.MinValue until Salvar inserts the row or Carregar reads it. Carregar and Excluir
        /// refuse to run while it holds that value.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// Parent key. Salvar sends it on insert only, so changing it on an existing item is not
        /// written by an update.
        /// </summary>
        private int myCvcsi_cvcsm_id           = Int32.MinValue;

        /// <summary>
        /// Retorna somente o ID (sem carregar o objeto completo).
        /// </summary>
        public int Vigencia_Consumo_ID => myCvcsi_cvcsm_id;

        private clsContrato_Vigencia_Consumo myVigencia_Consumo = null;

        /// <summary>
        /// Retorna o objeto completo (carregado conforme necessidade).
        /// </summary>
        public clsContrato_Vigencia_Consumo Vigencia_Consumo
        {
            get
            {
                // Loading the parent also runs its Carregar, which loads every item of that parent
                // through its own Carregar calls.
                if (myVigencia_Consumo == null && myCvcsi_cvcsm_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVigencia_Consumo      = new clsContrato_Vigencia_Consumo(mySessao, myConexao);
                        myVigencia_Consumo.ID   = myCvcsi_cvcsm_id;
                        myVigencia_Consumo.Carregar();
                    }
                    else
                    {
                        myVigencia_Consumo      = new clsContrato_Vigencia_Consumo(mySessao, myConexao.String_Conexao);
                        myVigencia_Consumo.ID   = myCvcsi_cvcsm_id;
                        myVigencia_Consumo.Carregar();
                        myVigencia_Consumo.Conexao.Fechar();
                    }
                }

                return myVigencia_Consumo;

            }
            set
            {
                myVigencia_Consumo = value;
                if (value != null)
                    myCvcsi_cvcsm_id = myVigencia_Consumo.ID;
                else
                    myCvcsi_cvcsm_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Product keys are strings. Blank or whitespace means no product, and both the Produto
        /// getter and Salvar test it with IsNullOrWhiteSpace.
        /// </summary>
        private String myCvcsi_prod_fkey        = String.Empty;

        /// <summary>
        /// Retorna somente o ID (sem carregar o objeto completo).
        /// </summary>
        public String Produto_ID => myCvcsi_prod_fkey;

        private clsProduto myProduto            = null;

        /// <summary>
        /// Retorna o objeto completo (carregado conforme necessidade).
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myCvcsi_prod_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is reused; otherwise a temporary object is built from the
                    // connection string, and its connection is closed after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto       = new clsProduto(mySessao, myConexao);
                        myProduto.ID    = myCvcsi_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto       = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID    = myCvcsi_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;

            }
            set
            {
                // Assigning an object rewrites the raw key; assigning null resets it to the empty
                // string, so the getter will not load anything.
                myProduto = value;
                if (value != null)
                    myCvcsi_prod_fkey = myProduto.ID;
                else
                    myCvcsi_prod_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Quantidade.
        /// </summary>
        public double Quantidade { get; set; } = Double.MinValue;

        public String Observacoes { get; set; } = String.Empty;

        #endregion

        #region "    C O N S T R U T O R E S    "

        public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsContrato_Vigencia_Consumo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region "    A C E S S O   A O   B A N C O   D E   D A D O S    "

        /// <summary>
        /// Gravar alterações.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // Int32.MinValue selects insert, which sends the parent key and reads the new key from
            // @chave. Any other ID selects update, which identifies the row by @cvcsi_id.
            if (ID == Int32.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_item_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@cvcsi_cvcsm_id", SqlDbType.Int, myCvcsi_cvcsm_id);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cvcsi_id", SqlDbType.Int, ID);
            }

            // A blank product key is sent as DBNull instead of as an empty string.
            if (! myCvcsi_prod_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("cvcsi_prod_fkey"    , SqlDbType.Char , myCvcsi_prod_fkey);
            else
                objSP.Adicionar_Parametro("cvcsi_prod_fkey"    , SqlDbType.Char , DBNull.Value);

            objSP.Adicionar_Parametro("cvcsi_quantidade"          , SqlDbType.Decimal    , Quantidade);

            objSP.Adicionar_Parametro("cvcsi_observacoes"         , SqlDbType.VarChar    , Observacoes);
            

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only an insert takes the returned key and marks the object as loaded.
            if (ID == Int32.MinValue)
            {
                ID           = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado  = true;
            }
        }

        /// <summary>
        /// Carregar alterações.
        /// </summary>
        public bool Carregar()
        {
            if (ID == Int32.MinValue)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Carregar_ID");
            objSP.Adicionar_Parametro("@cvcsi_id", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tipo_Data_Set);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }


            // Zero rows means no item with this ID. The fields are left untouched and the method
            // returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno =  (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Carrega campos individualmente. Essa rotina pode ser usada quando for necessário fazer un SELECT * especializado fora dessa classe.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID         = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsi_id"]);
            myCvcsi_cvcsm_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsi_cvcsm_id"]);
            myVigencia_Consumo = null;
            // A null product column becomes an empty string through ToString, which the Produto
            // getter treats as no product.
            myCvcsi_prod_fkey = dsQry.Tables[0].Rows[0]["cvcsi_prod_fkey"].ToString();
            myProduto = null;
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cvcsi_quantidade"]);

            Observacoes = dsQry.Tables[0].Rows[0]["cvcsi_observacoes"].ToString();
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            // Deletes this one row with no transaction of its own. The ID stays set in memory
            // afterwards.
            if (ID == Int32.MinValue)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Item_Excluir");
            objSP.Adicionar_Parametro("@cvcsi_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion

    }
}
