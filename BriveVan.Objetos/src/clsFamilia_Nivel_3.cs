/*
 * Persists a third-level family record that points to a clsFamilia_Nivel_2 parent through a stored
 * key string, with the same lazy parent loading as the level-2 class. Salvar inserts with an
 * 8-character returned key plus the parent key, or updates by ID; in both cases only Nome is sent
 * as data. Carregar and Carregar_Por_Nome share _Carregar_Campos, which also fills Expo_Date and
 * Codigo_Loja_Virtual. Loading the level-2 parent does not load its own parent, which is fetched
 * only when its own property is read.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsFamilia_Nivel_3 : ClasseBase
    {
        #region [との Propriedades Publicas - Campos Internos   とのーー]

        public String ID { get; set; } = String.Empty;

        public String Codigo { get; set; } = String.Empty;

        public String Nome { get; set; } = String.Empty;        

        /// <summary>
        /// Stays DateTime.MinValue until a load finds a non-null fal3_expo_date.
        /// </summary>
        public DateTime Expo_Date { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Filled only from fal3_codigo_loja_virtual during a load; Salvar does not send it.
        /// </summary>
        public String Codigo_Loja_Virtual { get; set; } = String.Empty;

        #endregion

        #region [との Propriedades Publicas - Outros Objetos    とのーー]

        /// <summary>
        /// The parent key and the cached parent object are kept in step by the setter, and
        /// _Carregar_Campos resets them.
        /// </summary>
        private String               myFal3_fal2_fkey = String.Empty;
        private clsFamilia_Nivel_2 myFamilia_Nivel_2 = null;

        /// <summary>
        ///  Pai da familia em questão
        /// </summary>
        public clsFamilia_Nivel_2 Familia_Nivel_2
        {
            get
            {
                // Creates and loads the parent only when none is cached and a key is present;
                // otherwise it returns whatever is cached, which may be null.
                if ((myFamilia_Nivel_2 == null) && (!myFal3_fal2_fkey.IsNullOrWhiteSpace ()))
                {
                    // An open connection is shared with the parent. Otherwise the parent opens its
                    // own from the connection string and closes it once loading finishes.
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFamilia_Nivel_2    = new clsFamilia_Nivel_2(mySessao, myConexao);
                        myFamilia_Nivel_2.ID = myFal3_fal2_fkey;
                        // The Carregar return value is not checked, so a missing parent row yields
                        // an object with only ID filled.
                        myFamilia_Nivel_2.Carregar(); 
                    }
                    else
                    {
                        myFamilia_Nivel_2    = new clsFamilia_Nivel_2(mySessao, myConexao.String_Conexao);
                        myFamilia_Nivel_2.ID = myFal3_fal2_fkey;
                        myFamilia_Nivel_2.Carregar();
                        myFamilia_Nivel_2.Conexao.Fechar();
                    }
                }

                return myFamilia_Nivel_2;
            }

            set
            {
                myFamilia_Nivel_2 = value;

                if (value != null)
                {
                    // The parent's ID is copied at assignment, so a parent saved afterwards leaves
                    // this key empty until it is assigned again.
                    myFal3_fal2_fkey = myFamilia_Nivel_2.ID;
                }
                else
                {
                    myFal3_fal2_fkey = string.Empty;
                }
            }
        }

        #endregion

        #region [との Construtores da Classe                    とのーー]

        public clsFamilia_Nivel_3(clsSessao objSessao)
            : base (objSessao) { }

        public clsFamilia_Nivel_3(clsSessao objSessao, String sString_Conexao)
            : base (objSessao, sString_Conexao) { }

        public clsFamilia_Nivel_3(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base (objSessao, objConexao) { }

        #endregion

        #region [との Métodos Públicos                          とのーー]

        public void Salvar()
        {
            // ----> Variáveis
            Stored_Procedure qrySP;

            if (String.IsNullOrWhiteSpace(ID))
            {
                qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Salvar_Inserir");
                // The insert procedure returns the new key as Char(8) through Retorno_Valor.
                qrySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 8);
                // The parent key is sent only on insert; the update path does not change the
                // stored parent.
                qrySP.Adicionar_Parametro("@fal3_fal2_fkey", System.Data.SqlDbType.Char, myFal3_fal2_fkey);
            }
            else
            {
                qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Salvar_Atualizar");
                qrySP.Adicionar_Parametro("@fal3_pkey", System.Data.SqlDbType.Char, ID);
            }

            qrySP.Adicionar_Parametro("@fal3_desc", SqlDbType.VarChar, Nome);  

            // --> Executando Stored procedure
            try
            {
                myConexao.Executar_Stored_Procedure(qrySP); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the insert path reaches here with a blank ID. Storing the returned key turns
            // the next Salvar into an update.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = qrySP.Retorno_Valor.ToString();                
                myCarregado = true;
            }
        }

        public Boolean Carregar()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            // Trim requires a non-null ID; a whitespace-only ID is rejected.
            if (ID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Carregar_ID");
            qrySP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID);

            // --> Executando Stored procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(qrySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Preenchendo dados da entidade:
                _Carregar_Campos(qrySP.Retorno_DataSet);
            }

            bool bRetorno = (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            qrySP.Retorno_DataSet.Dispose();
            qrySP = null;
            return bRetorno;
        }

        public Boolean Carregar_Por_Nome()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            if (Nome.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Carregar_Por_Nome");
            // The search by name is limited to the current parent key, which is an empty string
            // when no parent is set.
            qrySP.Adicionar_Parametro("@fal3_fal2_fkey", System.Data.SqlDbType.Char, myFal3_fal2_fkey);
            qrySP.Adicionar_Parametro("@fal3_desc", System.Data.SqlDbType.Char, Nome);

            // --> Executando Stored procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(qrySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Preenchendo dados da entidade:
                _Carregar_Campos(qrySP.Retorno_DataSet);
            }

            bool bRetorno = (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            qrySP.Retorno_DataSet.Dispose();
            qrySP = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            //Preenchendo dados da entidade:
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["fal3_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["fal3_code"].ToString().Trim();
            Nome = dsQry.Tables[0].Rows[0]["fal3_desc"].ToString().Trim();

            // This checks DBNull directly. On a null date Expo_Date keeps its previous value, so
            // reloading an object whose earlier load found a date leaves that date in place.
            if (dsQry.Tables[0].Rows[0]["fal3_expo_date"] != DBNull.Value)
            {
                Expo_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fal3_expo_date"]);
            }

            Codigo_Loja_Virtual = dsQry.Tables[0].Rows[0]["fal3_codigo_loja_virtual"].ToString().Trim();

            // The key is refreshed from the row and the cache is cleared, so the next read of
            // Familia_Nivel_2 loads the parent matching this row.
            myFal3_fal2_fkey = dsQry.Tables[0].Rows[0]["fal3_fal2_fkey"].ToString();
            myFamilia_Nivel_2 = null;
        }
        #endregion

    }
}
