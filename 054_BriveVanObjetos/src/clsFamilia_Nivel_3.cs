/*
 * Maps a third-level family record to stored procedures: it inserts or updates it, loads it by key
 * or by name within its parent, and exposes the parent second-level family through a lazily loaded
 * property. ID decides the save path. An empty ID inserts and takes the new key from the
 * procedure's return value. A set ID updates the existing row. Both load methods fill the fields
 * and the parent key through _Carregar_Campos, which also drops any cached parent so that the next
 * read of Familia_Nivel_2 fetches the parent matching the new key.
 */
using System;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsFamilia_Nivel_3 : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = String.Empty;

        public string Codigo { get; set; } = String.Empty;

        public string Nome { get; set; } = String.Empty;

        /// <summary>
        /// Has a private setter, so only _Carregar_Campos changes it; it stays DateTime.MinValue
        /// until a row with a non-null fal3_expo_date is loaded.
        /// </summary>
        public DateTime Expo_Date { get; private set; } = DateTime.MinValue;

        public string Codigo_Loja_Virtual { get; set; } = String.Empty;

        #endregion

        #region Variáveis privadas
        /// <summary>
        /// Key of the parent second-level family, kept separately from the cached parent object so
        /// the link can be saved and reloaded without loading the parent.
        /// </summary>
        private string myFal3_fal2_fkey = String.Empty;

        /// <summary>
        /// Cached parent object; null means not yet loaded, and the Familia_Nivel_2 getter fills it
        /// from myFal3_fal2_fkey on demand.
        /// </summary>
        private clsFamilia_Nivel_2 myFamilia_Nivel_2 = null;
        #endregion

        #region Classes associadas
        public clsFamilia_Nivel_2 Familia_Nivel_2
        {
            get
            {
                // A load is attempted only when nothing is cached and a parent key exists; with a
                // blank key the getter returns null.
                if (((myFamilia_Nivel_2 == null) == true) && ((myFal3_fal2_fkey.IsNullOrWhiteSpace()) == false))
                {
                    // When this object's connection is already open, the parent reuses it, so the
                    // load runs on the same connection as this object.
                    if ((myConexao.Estado_Conexao == System.Data.ConnectionState.Open) == true)
                    {

                        myFamilia_Nivel_2 = new clsFamilia_Nivel_2(mySessao, myConexao);

                        myFamilia_Nivel_2.ID = myFal3_fal2_fkey;
                        myFamilia_Nivel_2.Carregar();

                    }
                    else
                    {
                        // Otherwise the parent gets its own connection built from the connection
                        // string, which is closed right after loading so no connection is left
                        // open.
                        myFamilia_Nivel_2 = new clsFamilia_Nivel_2(mySessao, myConexao.String_Conexao);

                        myFamilia_Nivel_2.ID = myFal3_fal2_fkey;
                        myFamilia_Nivel_2.Carregar();

                        myFamilia_Nivel_2.Conexao.Fechar();
                    }
                }

                return myFamilia_Nivel_2;
            }
            // Keeps the cached object and the key in step: a null value clears the key, so the
            // next Salvar insert links no parent.
            set
            {
                myFamilia_Nivel_2 = value;
                if ((value != null) == true)
                    myFal3_fal2_fkey = myFamilia_Nivel_2.ID;
                else
                    myFal3_fal2_fkey = String.Empty;
            }
        }
        #endregion

        #region Construtor
        public clsFamilia_Nivel_3(clsSessao objSessao) :
            base(objSessao)
        {
        }

        public clsFamilia_Nivel_3(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }

        public clsFamilia_Nivel_3(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos públicos
        /// <summary>
        /// Only Nome is written in both branches; the parent key is sent only on insert, so a
        /// parent set after the row exists is not sent by the update procedure.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if ((String.IsNullOrWhiteSpace(this.ID)) == true)
            {
                objSP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Salvar_Inserir");

                // The new primary key comes back through this return parameter, which is 8
                // characters wide.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 8);
                objSP.Adicionar_Parametro("@fal3_fal2_fkey", System.Data.SqlDbType.Char, myFal3_fal2_fkey);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@fal3_pkey", System.Data.SqlDbType.Char, this.ID);
            }

            objSP.Adicionar_Parametro("@fal3_desc", System.Data.SqlDbType.VarChar, this.Nome);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // After an insert, ID holds the generated key, so a second Salvar call on the same
            // object takes the update path instead.
            if ((String.IsNullOrWhiteSpace(this.ID)) == true)
            {
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row was found; with no match the fields keep their current values
        /// and false is returned.
        /// </summary>
        public Boolean Carregar()
        {
            if ((this.ID.Trim() == String.Empty) == true)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.L2Tabelas);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first row of the first table is read, so if several rows come back the rest
            // are ignored.
            if ((objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) == true) _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// The name is matched within the current parent key, so the same Nome under a different
        /// parent is a different record; the parent must be set first.
        /// </summary>
        public Boolean Carregar_Por_Nome()
        {
            if ((this.Nome.IsNullOrWhiteSpace()) == true)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFamilia_Nivel_3_Carregar_Por_Nome");

            objSP.Adicionar_Parametro("@fal3_fal2_fkey", System.Data.SqlDbType.Char, myFal3_fal2_fkey);
            objSP.Adicionar_Parametro("@fal3_desc", System.Data.SqlDbType.Char, this.Nome);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.L2Tabelas);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if ((objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) == true) _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Fills the fields from the first row of the first table, trimming the text columns but
        /// not the two keys.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            this.ID = Convert.ToString(dsQry.Tables[0].Rows[0]["fal3_pkey"]);
            this.Codigo = Convert.ToString(dsQry.Tables[0].Rows[0]["fal3_code"]).Trim();
            this.Nome = Convert.ToString(dsQry.Tables[0].Rows[0]["fal3_desc"]).Trim();
            if ((dsQry.Tables[0].Rows[0]["fal3_expo_date"] != DBNull.Value) == true) this.Expo_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fal3_expo_date"]);
            this.Codigo_Loja_Virtual = Convert.ToString(dsQry.Tables[0].Rows[0]["fal3_codigo_loja_virtual"]).Trim();

            myFal3_fal2_fkey = Convert.ToString(dsQry.Tables[0].Rows[0]["fal3_fal2_fkey"]);
            // Clearing the cached parent makes the Familia_Nivel_2 getter reload it from the key
            // just read.
            myFamilia_Nivel_2 = null;
        }
        #endregion
    }
}
