/*
 * Maps one row of Contrato_Vigencia_Grupo_Consumivel_Rol, which links a group key and a product
 * key to a contracted quantity, a contracted value, a unit value and two mask strings, and
 * persists it through stored procedures. Inserir creates the row with every field and takes the
 * generated key into ID. Carregar fills the object from the row chosen by ID, and Excluir deletes
 * it. Later changes go through two separate updates: Atualizar writes only the three numeric
 * fields and Atualizar_Mascaras writes only the two masks, so group and product stay as inserted.
 * The group and product objects load lazily from their keys on first read.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel_Rol", "cvgcr_id", false)]
    public class clsContrato_Vigencia_Grupo_Consumivel_Rol : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel_Rol>
    {
        /// <summary>
        /// int.MinValue means there is no row key yet. Every persistence method except Inserir
        /// throws while it holds.
        /// </summary>
        public int ID      { get; set; } = int.MinValue;

        /// <summary>
        /// Product key as read from or written to the row. A blank value makes Produto return null
        /// without a query.
        /// </summary>
        private string myCvgcr_prod_fkey = string.Empty;
        public string Produto_ID { get => myCvgcr_prod_fkey; }
        private clsProduto myProduto = null;
        /// <summary>
        /// Cached on first read. When the shared connection is open it is reused; otherwise the
        /// product loads over its own connection built from the connection string, which is closed
        /// after Carregar.
        /// </summary>
        public clsProduto Produto
			{
            get
            {
                if (myProduto == null && !myCvgcr_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myCvgcr_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myCvgcr_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                // Keeps cache and key in step. A product with Pkey "P01" stores "P01", and null
                // clears the key so no load is attempted.
                myProduto = value;

                if (value != null)
                    myCvgcr_prod_fkey = myProduto.Pkey;
                else
                    myCvgcr_prod_fkey = string.Empty;
            }

        }

        /// <summary>
        /// The three numeric fields default to 0, so an insert that never sets them writes zeros.
        /// These three are exactly what Atualizar sends.
        /// </summary>
        [CALTARIX_CampometaDado("cvgcr_qtde_contratada")]
        public decimal Quantidade_Contratada { get; set; } = 0;
        [CALTARIX_CampometaDado("cvgcr_valor_contratado")]
        public decimal Valor_Contratado { get; set; } = 0;
        [CALTARIX_CampometaDado("cvgcr_valor_unitario")]
        public decimal Valor_Unitario { get; set; } = 0;

        /// <summary>
        /// Group key. int.MinValue means no group, which makes Inserir throw and Grupo_Consumivel
        /// return null.
        /// </summary>
        private int myCvgcr_cvgcs_id = int.MinValue;
        public int Grupo_Consumivel_ID { get => myCvgcr_cvgcs_id; }

        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get
            {
                // Loads the group only when a key is present and nothing is cached, with the same
                // open-or-separate connection rule as Produto.
                if (myGrupo_Consumivel == null && myCvgcr_cvgcs_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao);
                        myGrupo_Consumivel.ID = myCvgcr_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                    }
                    else
                    {
                        myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao.String_Conexao);
                        myGrupo_Consumivel.ID = myCvgcr_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                        myGrupo_Consumivel.Conexao.Fechar();
                    }
                }

                return myGrupo_Consumivel;
            }
            set
            {
                // Copies the group's ID at the moment of assignment. A null value resets the key
                // to int.MinValue.
                myGrupo_Consumivel = value;

                if (value != null)
                    myCvgcr_cvgcs_id = myGrupo_Consumivel.ID;
                else
                    myCvgcr_cvgcs_id = int.MinValue;
            }
        }

        /// <summary>
        /// Mask text reaches the database only through Inserir and Atualizar_Mascaras. Atualizar
        /// leaves the stored masks unchanged.
        /// </summary>
        [CALTARIX_CampometaDado("cvgcr_mascara_codigo")]
        public string Mascara_Codigo { get; set; } = string.Empty;

        [CALTARIX_CampometaDado("cvgcr_mascara_descricao")]
        public string Mascara_Descricao { get; set; } = string.Empty;

        #region Construtores
        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsContrato_Vigencia_Grupo_Consumivel_Rol(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
            if (myCvgcr_cvgcs_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo_Consumivel"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Inserir");

            // Declared as the return value so that Retorno_Valor carries the new key after
            // execution.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@cvgcr_cvgcs_id", SqlDbType.Int, myCvgcr_cvgcs_id);
            objSP.Adicionar_Parametro("@cvgcr_prod_fkey", SqlDbType.Char, myCvgcr_prod_fkey);
            objSP.Adicionar_Parametro("@cvgcr_qtde_contratada", SqlDbType.Decimal, Quantidade_Contratada);
            objSP.Adicionar_Parametro("@cvgcr_valor_contratado", SqlDbType.Decimal, Valor_Contratado);
            objSP.Adicionar_Parametro("@cvgcr_mascara_codigo", SqlDbType.VarChar, Mascara_Codigo);
            objSP.Adicionar_Parametro("@cvgcr_mascara_descricao", SqlDbType.VarChar, Mascara_Descricao);
            objSP.Adicionar_Parametro("@cvgcr_valor_unitario", SqlDbType.Decimal, Valor_Unitario);

            
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // ID and the loaded flag change only after a successful call. A failure is passed
                // through Erros.Traduzir_Erro and rethrown, leaving ID as it was.
                ID = Convert.ToInt32(objSP.Retorno_Valor);

                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #region Atualizar
        /// <summary>
        /// Updates the row with this ID using the current quantity, contracted value and unit
        /// value. Product, group and masks are not sent, so changing them on the object has no
        /// effect here.
        /// </summary>
        public void Atualizar()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Salvar_Atualizar");

            objSP.Adicionar_Parametro("@cvgcr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@cvgcr_qtde_contratada", SqlDbType.Decimal, Quantidade_Contratada);
            objSP.Adicionar_Parametro("@cvgcr_valor_contratado", SqlDbType.Decimal, Valor_Contratado);
            objSP.Adicionar_Parametro("@cvgcr_valor_unitario", SqlDbType.Decimal, Valor_Unitario);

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

        #region Atualizar_Mascaras
        /// <summary>
        /// Updates only the two masks of the row with this ID. When both kinds of field change, it
        /// must be called alongside Atualizar, since neither method writes the other's columns.
        /// </summary>
        public void Atualizar_Mascaras()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Atualizar_Mascaras");

            objSP.Adicionar_Parametro("@cvgcr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@cvgcr_mascara_codigo", SqlDbType.VarChar, Mascara_Codigo);
            objSP.Adicionar_Parametro("@cvgcr_mascara_descricao", SqlDbType.VarChar, Mascara_Descricao);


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

        #region Carregar
        /// <summary>
        /// Returns true and fills the fields when a row exists for ID. It returns false, with the
        /// fields untouched, when there is none.
        /// </summary>
        public bool Carregar()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Carregar_ID");

            objSP.Adicionar_Parametro("@cvgcr_id", SqlDbType.Int, ID);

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

            // The DataSet is disposed right after use, so all values must already be copied into
            // fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Copies the first row into every field, including both masks and all three numeric
        /// values. It then drops the cached group and product so their getters reload for the new
        /// keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcr_id"]);
            myCvgcr_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcr_cvgcs_id"]);
            myGrupo_Consumivel = null;
            myCvgcr_prod_fkey = dsQry.Tables[0].Rows[0]["cvgcr_prod_fkey"].ToString();
            myProduto = null;
            Quantidade_Contratada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcr_qtde_contratada"]);
            Valor_Contratado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcr_valor_contratado"]);
            Valor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcr_valor_unitario"]);
            Mascara_Codigo = dsQry.Tables[0].Rows[0]["cvgcr_mascara_codigo"].ToString();
            Mascara_Descricao = dsQry.Tables[0].Rows[0]["cvgcr_mascara_descricao"].ToString();
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Deletes by ID only. The object keeps its ID and fields after the call.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Rol_Excluir");
            objSP.Adicionar_Parametro("@cvgcr_id", SqlDbType.Int, this.ID);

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
