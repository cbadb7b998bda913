/*
 * Links one product to one consumable group of a contract period. Each instance holds only the two
 * foreign keys and its own ID. Both linked objects load lazily from their keys: the product key is
 * a string, with empty meaning none, and the group key is an int, with int.MinValue meaning none.
 * Inserir needs the group key and stores the new ID. Carregar refills both keys and drops both
 * cached objects, and Excluir removes the row by ID. The property setters are what keep each key
 * and its cached object in step.
 */
using System;
using System.Data;
using CALTARIX.Std;
using EVRANO;
using CALTARIX;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel_Rol", "cvgcr_id", false)]
    public class clsContrato_Vigencia_Grupo_Consumivel_Rol : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel_Rol>
    {
        #region Propriedade

        /// <summary>
        /// Exposes the raw product key. It holds an empty string when no product is linked, and
        /// reading it never loads anything.
        /// </summary>
        public string Produto_ID { get => myCvgcr_prod_fkey; }

        /// <summary>
        /// Fetches the product on first read when a key is present and caches it until the next set
        /// or load.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // An empty or whitespace-only key counts as "no product", so the getter then
                // returns null instead of querying.
                if (myProduto == null && !myCvgcr_prod_fkey.IsNullOrWhiteSpace())
                {
                    // The product shares this object's connection while it is open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, myConexao);
                        this.myProduto.ID = myCvgcr_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        // When the connection is closed, the product is loaded over its own
                        // connection, and that connection is closed after the load.
                        this.myProduto = new clsProduto(this.mySessao, myConexao.String_Conexao);
                        this.myProduto.ID = myCvgcr_prod_fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                this.myProduto = value;

                // The key is copied from the product's ID when the product is assigned. Null
                // clears the key to an empty string, not to null.
                if (value != null)
                    myCvgcr_prod_fkey = myProduto.ID;
                else
                    myCvgcr_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Exposes the raw group key; it is int.MinValue when no group is linked.
        /// </summary>
        public int Grupo_Consumivel_ID { get => myCvgcr_cvgcs_id; }

        /// <summary>
        /// Loads the group lazily, following the same open-or-own-connection rule as Produto, and
        /// caches the result.
        /// </summary>
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get
            {
                // The group object is cached even when its Carregar finds no row.
                if (myGrupo_Consumivel == null && myCvgcr_cvgcs_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(this.mySessao, myConexao);
                        this.myGrupo_Consumivel.ID = myCvgcr_cvgcs_id;
                        this.myGrupo_Consumivel.Carregar();
                    }
                    else
                    {
                        this.myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(this.mySessao, myConexao.String_Conexao);
                        this.myGrupo_Consumivel.ID = myCvgcr_cvgcs_id;
                        this.myGrupo_Consumivel.Carregar();
                        this.myGrupo_Consumivel.Conexao.Fechar();
                    }
                }

                return myGrupo_Consumivel;
            }
            set
            {
                // The key follows the group's ID at the moment of assignment, and null resets it
                // to int.MinValue.
                myGrupo_Consumivel = value;

                if (value != null)
                    myCvgcr_cvgcs_id = myGrupo_Consumivel.ID;
                else
                    myCvgcr_cvgcs_id = int.MinValue;
            }
        }

        #endregion Propriedade

        #region Atributos

        /// <summary>
        /// These keys are the source of truth for Inserir; the cached objects are used only by the
        /// two properties.
        /// </summary>
        private string myCvgcr_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        private int myCvgcr_cvgcs_id = int.MinValue;
        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;

        #endregion Atributos

        #region Propriedade

        /// <summary>
        /// int.MinValue until Inserir or Carregar supplies a real key.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        #endregion Propriedade

        #region Construtor

        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao) : base(objSessao) { }

        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }

        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        private void Salvar()
        {

        }

        public void Inserir()
        {
            // Only the group key is checked; the product key is sent as it stands, which is an
            // empty string if no product was set.
            if(myCvgcr_cvgcs_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Grupo_Consumivel)));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Inserir");
            myProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            myProcedure.Adicionar_Parametro("@cvgcr_cvgcs_id", SqlDbType.Int, myCvgcr_cvgcs_id, false);
            myProcedure.Adicionar_Parametro("@cvgcr_prod_fkey", SqlDbType.Char, myCvgcr_prod_fkey, false);
            

            try
            {
                myConexao.Executar_Stored_Procedure(myProcedure);
                // ID and the loaded flag are set only after execution succeeds.
                ID = Convert.ToInt32(myProcedure.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Loads the link for ID and returns true only if a row came back; if none did, the keys
        /// and cached objects are left untouched.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Carregar_ID");
            myProcedure.Adicionar_Parametro("@cvgcr_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProcedure, ConexaoSqlClient.eTipo_Retorno_SP.retDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The DataSet is disposed after the row count has been taken.
            if (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProcedure.Retorno_DataSet);
            }

            bool ok = (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            myProcedure.Retorno_DataSet.Dispose();
            myProcedure = null;

            return ok;
        }

        /// <summary>
        /// Refills both keys from the first row and clears both cached objects, so each property
        /// reloads from its new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcr_id"]);
            myCvgcr_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcr_cvgcs_id"]);
            myGrupo_Consumivel = null;
            // A null product key becomes "" through ToString, which the Produto getter treats as
            // "no product".
            myCvgcr_prod_fkey = dsQry.Tables[0].Rows[0]["cvgcr_prod_fkey"].ToString();
            myProduto = null;
            
        }

        /// <summary>
        /// Deletes the link by ID; the object keeps its ID and keys afterwards.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Excluir");
            myProcedure.Adicionar_Parametro("@cvgcr_id", SqlDbType.Int, ID, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(myProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}
