/*
 * Persists a second-level family record that points to a clsFamilia_Nivel_1 parent through a
 * stored key string. The parent object is created and loaded lazily on first read of
 * Familia_Nivel_1, and assigning a parent copies its ID into that key. Salvar sends the parent key
 * only when inserting, together with Nome. Both loads go through _Carregar_Campos, which refreshes
 * the key from the row and drops any cached parent so the next read reloads it.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsFamilia_Nivel_2 : ClasseBase
    {
        #region [との Propriedades Publicas - Campos Internos  とのーー]

        /// <summary>
        ///  Chave primaria do cadastro da familia
        /// </summary>
        public String ID { get; set; } = String.Empty;

        public String Codigo { get; set; } = String.Empty;

        public String Nome { get; set; } = String.Empty;

        #endregion

        #region [との Campos internos da classe familia - 2     とのーー]

        public DateTime Data_Replicacao { get; private set; } = DateTime.MinValue;

        #endregion

        #region [との Propriedades Publicas - Outros Objetos    とのーー]

        /// <summary>
        /// The key string and the cached parent object are kept together. The setter updates both,
        /// and _Carregar_Campos replaces the key and clears the cache.
        /// </summary>
        private String               myFal2_fal1_fkey = String.Empty;
        private clsFamilia_Nivel_1 myFamilia_Nivel_1 = null;

        /// <summary>
        ///  Pai da familia em questão
        /// </summary>
        public clsFamilia_Nivel_1 Familia_Nivel_1
        {
            get
            {
                // Loads only when nothing is cached and a key exists; with a blank key and no
                // assigned parent the getter returns null.
                if ((myFamilia_Nivel_1 == null) && (!myFal2_fal1_fkey.IsNullOrWhiteSpace ()))
                {
                    // If this object's connection is open, the parent shares it. Otherwise the
                    // parent gets its own connection from the connection string, which is closed
                    // again right after loading.
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFamilia_Nivel_1    = new clsFamilia_Nivel_1(mySessao, myConexao);
                        myFamilia_Nivel_1.ID = myFal2_fal1_fkey;
                        // The Carregar result is ignored. If no row matches the key, the returned
                        // parent has only its ID set.
                        myFamilia_Nivel_1.Carregar();
                    }
                    else
                    {
                        myFamilia_Nivel_1    = new clsFamilia_Nivel_1(mySessao, myConexao.String_Conexao);
                        myFamilia_Nivel_1.ID = myFal2_fal1_fkey;
                        myFamilia_Nivel_1.Carregar();
                        myFamilia_Nivel_1.Conexao.Fechar();
                    } 
                }

                return myFamilia_Nivel_1;
            }

            set
            {
                myFamilia_Nivel_1 = value;

                if (value != null)
                {
                    // The key is copied from the parent's ID at assignment time. For example,
                    // assigning an unsaved parent stores an empty key, and saving that parent
                    // afterwards does not update it.
                    myFal2_fal1_fkey = myFamilia_Nivel_1.ID;
                }
                else
                {
                    myFal2_fal1_fkey = string.Empty;
                }
            }
        }

        #endregion

        #region [との Construtores                              とのーー]

        public clsFamilia_Nivel_2(clsSessao objSessao)
            : base (objSessao) { }

        public clsFamilia_Nivel_2(clsSessao objSessao, String sString_Conexao)
            : base (objSessao, sString_Conexao) { }

        public clsFamilia_Nivel_2(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base (objSessao, objConexao) { }

        #endregion

        #region [との Métodos Públicos                         とのーー]

        public void Salvar()
        {
            // ----> Variáveis
            Stored_Procedure qrySP;           

            if (String.IsNullOrWhiteSpace(ID))
            {
                qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_2_Salvar_Inserir");
                // The insert procedure returns the new key as Char(6).
                qrySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
                // The parent key is passed only on insert; the update call sends just ID and Nome.
                qrySP.Adicionar_Parametro("@fal2_fal1_fkey", System.Data.SqlDbType.Char, myFal2_fal1_fkey);
            }
            else
            {
                qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_2_Salvar_Atualizar");
                qrySP.Adicionar_Parametro("@fal2_pkey", System.Data.SqlDbType.Char, ID);
            }

            qrySP.Adicionar_Parametro("@fal2_desc", SqlDbType.VarChar, Nome);          

            // --> Executando Stored procedure
            try
            {
                myConexao.Executar_Stored_Procedure(qrySP); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (String.IsNullOrWhiteSpace(ID))
            {
                ID          = qrySP.Retorno_Valor.ToString();                
                myCarregado = true;
            }
        }

        public Boolean Carregar()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            // Uses Trim, so ID must not be null here; a whitespace-only ID is rejected.
            if (ID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_2_Carregar_ID");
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

            qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_2_Carregar_Por_Nome");
            // The name lookup is scoped by the parent key. With no parent set, an empty key is
            // sent.
            qrySP.Adicionar_Parametro("@fal2_fal1_fkey", System.Data.SqlDbType.Char, myFal2_fal1_fkey);
            qrySP.Adicionar_Parametro("@fal2_desc",      System.Data.SqlDbType.Char, Nome);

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
            this.ID     = dsQry.Tables[0].Rows[0]["fal2_pkey"].ToString();
            Codigo      = dsQry.Tables[0].Rows[0]["fal2_code"].ToString().Trim();
            Nome        = dsQry.Tables[0].Rows[0]["fal2_desc"].ToString().Trim();

            if (!dsQry.Tables[0].Rows[0]["fal2_expo_date"].ToString().IsNullOrWhiteSpace())
            {
                this.Data_Replicacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fal2_expo_date"]);
            }
            else
            {
                this.Data_Replicacao = DateTime.MinValue;
            }

            // The key comes from the row and the cache is cleared, so a parent loaded earlier for
            // a different key is never returned.
            myFal2_fal1_fkey        = dsQry.Tables[0].Rows[0]["fal2_fal1_fkey"].ToString();
            myFamilia_Nivel_1 = null;
        }
        #endregion
    }
}
