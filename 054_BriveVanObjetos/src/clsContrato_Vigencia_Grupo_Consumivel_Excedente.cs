/*
 * Reads and writes one Contrato_Vigencia_Grupo_Consumivel_Excedente row: a group key, a product
 * key and a multiple quantity. The group and the product are held as raw keys with cached objects
 * loaded on first read, either over the object's open connection or over a temporary one that is
 * closed afterwards. Rows are created by Inserir, which requires a group key and stores the
 * returned key as ID. They are read back by Carregar through _Carregar_Campos and removed by
 * Excluir.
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
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel_Excedente", "cvgce_id", false)]
    public class clsContrato_Vigencia_Grupo_Consumivel_Excedente : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel_Excedente>
    {
        #region "    M E M B R O S   I N T E R N O S    "

        /// <summary>
        /// Int32.MinValue until Inserir or Carregar sets it. Carregar and Excluir refuse to run
        /// while it holds that value.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// Product key as a string. Blank means no product for the Produto getter, but Inserir
        /// sends the value as it is, including an empty string.
        /// </summary>
        private String myCvgce_prod_fkey = String.Empty;
        private clsProduto myProduto = null;

        /// <summary>
        /// Retorna somente o ID (sem carregar o objeto completo).
        /// </summary>
        public String Produto_ID => myCvgce_prod_fkey;

        public clsProduto Produto
        {
            get
            {
                // Loads once. The cached object is returned on later reads until the setter or
                // _Carregar_Campos clears it.
                if (myProduto == null && !myCvgce_prod_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is reused; otherwise a temporary object is built from the
                    // connection string, and its connection is closed after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myCvgce_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myCvgce_prod_fkey;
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
                    myCvgce_prod_fkey = myProduto.ID;
                else
                    myCvgce_prod_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Group key. Inserir will not run while it holds Int32.MinValue.
        /// </summary>
        private Int32 myCvgce_cvgcs_id = Int32.MinValue;
        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;
        /// <summary>
        /// Retorna somente o ID (sem carregar o objeto completo).
        /// </summary>
        public int Grupo_Consumivel_ID => myCvgce_cvgcs_id;

        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get
            {
                if (myGrupo_Consumivel == null && myCvgce_cvgcs_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao);
                        myGrupo_Consumivel.ID = myCvgce_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                    }
                    else
                    {
                        myGrupo_Consumivel      = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao.String_Conexao);
                        myGrupo_Consumivel.ID   = myCvgce_cvgcs_id;
                        myGrupo_Consumivel.Carregar();
                        myGrupo_Consumivel.Conexao.Fechar();
                    }
                }

                return myGrupo_Consumivel;

            }
            set
            {
                myGrupo_Consumivel = value;
                if (value != null)
                    myCvgce_cvgcs_id = myGrupo_Consumivel.ID;
                else
                    myCvgce_cvgcs_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// The attribute ties this property to the cvgce_qtde_multipla column; Inserir and
        /// _Carregar_Campos also name that column directly. The default is Double.MinValue until it
        /// is set or loaded.
        /// </summary>
        [CALTARIX_CampometaDado("cvgce_qtde_multipla")]
        public double Quantidade_Multipla { get; set; } = Double.MinValue;

        #endregion

        #region "    C O N S T R U T O R E S    "

        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region "    A C E S S O   A O   B A N C O   D E   D A D O S    "

        private void Salvar()
        {
        }

        /// <summary>
        /// Inserir objeto na base.
        /// </summary>
        public void Inserir()
        {
            // Checked before the procedure is built: without a group key, no database call is made
            // and the translated missing-field error is thrown.
            if (myCvgce_cvgcs_id == Int32.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Grupo_Consumivel")));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Inserir");
            // The output @chave carries the key of the new row back to this object.
            objSP.Adicionar_Parametro_Retorno("@chave"                  , SqlDbType.Int);

            objSP.Adicionar_Parametro("@cvgce_cvgcs_id", SqlDbType.Int, myCvgce_cvgcs_id);
            objSP.Adicionar_Parametro("@cvgce_prod_fkey", SqlDbType.Char, myCvgce_prod_fkey);
            objSP.Adicionar_Parametro("@cvgce_qtde_multipla", SqlDbType.Decimal, Quantidade_Multipla);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID and myCarregado are set inside the try block, so they change only if the
                // procedure ran without error.
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carregar alterações.
        /// </summary>
        public bool Carregar()
        {
            // Loading without an ID is refused before any database call is made.
            if (ID == Int32.MinValue)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Carregar_ID");
            objSP.Adicionar_Parametro("@cvgce_id", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tipo_Data_Set);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }


            // Zero rows means no record with this ID. The fields are left as they were and the
            // method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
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
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgce_id"]);

            myCvgce_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgce_cvgcs_id"]);
            myGrupo_Consumivel = null;

            myCvgce_prod_fkey = dsQry.Tables[0].Rows[0]["cvgce_prod_fkey"].ToString();
            myProduto = null;

            Quantidade_Multipla = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cvgce_qtde_multipla"]);
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            // Deletes only this row, with no transaction of its own. The ID stays set in memory
            // after the deletion.
            if (ID == Int32.MinValue)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excedente_Excluir");
            objSP.Adicionar_Parametro("@cvgce_id" , SqlDbType.Int, ID);
            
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
