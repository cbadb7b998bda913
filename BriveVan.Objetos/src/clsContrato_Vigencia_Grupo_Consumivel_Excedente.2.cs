/*
 * Maps one row of the Contrato_Vigencia_Grupo_Consumivel_Excedente table to an object holding a
 * group key, a product key and a multiple quantity, and moves it to and from the database only
 * through stored procedures. Inserir writes a new row and takes the generated key into ID.
 * Carregar reads a row by ID and hands it to _Carregar_Campos, and Excluir deletes by ID. The
 * related group and product are kept as raw keys and loaded lazily by their properties on first
 * read. They use the shared connection when it is open, or a separate connection that is closed
 * afterwards. int.MinValue in ID or in the group key means not set.
 */
using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel_Excedente", "cvgce_id", false)]
    public class clsContrato_Vigencia_Grupo_Consumivel_Excedente : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel_Excedente>
    {
        /// <summary>
        /// int.MinValue marks a record with no key yet. Carregar and Excluir throw while it holds,
        /// and Inserir replaces it with the key returned by the procedure.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Product key as read from or written to the row. An empty or blank value makes Produto
        /// return null without touching the database.
        /// </summary>
        private string myCvgce_prod_fkey = string.Empty;
        public string Produto_ID { get => myCvgce_prod_fkey; }
        private clsProduto myProduto = null;
        /// <summary>
        /// Loads the product once and caches it. The cache is cleared only by the setter and by
        /// _Carregar_Campos, which are also the only places the key changes.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && !myCvgce_prod_fkey.IsNullOrWhiteSpace())
                {
                    // When the shared connection is open it is reused. Otherwise the product is
                    // built from the connection string and its own connection is closed right
                    // after loading, leaving this object's connection as it was.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myCvgce_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myCvgce_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                // Keeps cache and key in step. Assigning a product whose Pkey is "P01" stores
                // "P01" for Inserir, while assigning null clears the key so the getter returns
                // null instead of loading.
                myProduto = value;

                if (value != null)
                    myCvgce_prod_fkey = myProduto.Pkey;
                else
                    myCvgce_prod_fkey = string.Empty;
            }

        }

        /// <summary>
        /// Starts at decimal.MinValue, and Inserir sends whatever value it holds, so an unset
        /// quantity is sent as decimal.MinValue.
        /// </summary>
        [CALTARIX_CampometaDado("cvgce_qtde_multipla")]
        public decimal Quantidade_Multipla { get; set; } = decimal.MinValue;

        /// <summary>
        /// Group key. int.MinValue means no group, which makes Inserir throw and Grupo_Consumivel
        /// return null.
        /// </summary>
        private int myCvgce_cvgcs_id = int.MinValue;
        public int Grupo_Consumivel_ID { get => myCvgce_cvgcs_id; }
        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get
            {
                // Loads the group only when a key is present and nothing is cached, by the same
                // open-or-separate connection rule as Produto.
                if (myGrupo_Consumivel == null && myCvgce_cvgcs_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao);
                        myGrupo_Consumivel.ID = myCvgce_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                    }
                    else
                    {
                        myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao.String_Conexao);
                        myGrupo_Consumivel.ID = myCvgce_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                        myGrupo_Consumivel.Conexao.Fechar();
                    }
                }

                return myGrupo_Consumivel;
            }
            set
            {
                myGrupo_Consumivel = value;

                // Copies the group's ID at the moment of assignment, so an ID the group receives
                // later is not picked up here.
                if (value != null)
                    myCvgce_cvgcs_id = myGrupo_Consumivel.ID;
                else
                    myCvgce_cvgcs_id = int.MinValue;
            }
        }

        #region Construtores
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Metodos
        #region STORED PROCEDURES

        #region Salvar
        private void Salvar()
        {

        }

        public void Inserir()
        {
            if (myCvgce_cvgcs_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo_Consumivel"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Inserir");

            // Declared as the return value so that Retorno_Valor carries the generated key after
            // execution.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@cvgce_cvgcs_id", SqlDbType.Int, myCvgce_cvgcs_id);
            objSP.Adicionar_Parametro("@cvgce_prod_fkey", SqlDbType.Char, myCvgce_prod_fkey);
            objSP.Adicionar_Parametro("@cvgce_qtde_multipla", SqlDbType.Decimal, Quantidade_Multipla);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // ID and the loaded flag are set only after a successful call. Any failure is
                // passed through Erros.Traduzir_Erro and rethrown, leaving ID at its previous
                // value.
                ID = Convert.ToInt32(objSP.Retorno_Valor);

                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Returns true when the procedure found a row and copies that row into the fields. For an
        /// ID with no row it returns false and leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Carregar_ID");

            objSP.Adicionar_Parametro("@cvgce_id", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here, so _Carregar_Campos must already have copied
            // everything it needs.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Reads the first row only and resets the cached group and product, so their getters
        /// reload for the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgce_id"]);
            myCvgce_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgce_cvgcs_id"]);
            myGrupo_Consumivel = null;
            myCvgce_prod_fkey = dsQry.Tables[0].Rows[0]["cvgce_prod_fkey"].ToString();
            myProduto = null;
            Quantidade_Multipla = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgce_qtde_multipla"]);
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Deletes by ID only. The object's ID and fields are left as they were after the call.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Excluir");
            objSP.Adicionar_Parametro("@cvgce_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #endregion STORED PROCEDURES
        #endregion Metodos
    }
}
