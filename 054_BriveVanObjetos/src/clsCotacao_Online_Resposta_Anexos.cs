/*
 * Maps one attachment row of an online quotation answer to an object, using stored procedures on
 * the ClasseBase connection. The row is found by ID through Carregar, or by answer id plus path,
 * file and extension through Carregar_Por_Arquivo. Both copy the first row through
 * _Carregar_Campos and return whether one existed. Salvar inserts when ID is blank and updates
 * otherwise, and Excluir deletes by ID. The answer is kept as an id and loaded into
 * Cotacao_Online_Resposta only when that property is read.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Resposta_Anexos : ClasseBase
    {
        #region -> Object Referencias <-
        /// <summary>
        /// Lazy link to the answer, cached until the setter or a reload replaces it. An open
        /// connection is shared; otherwise the answer loads over its own connection from the
        /// connection string, which is closed after loading.
        /// </summary>
        public clsCotacao_Online_Resposta Cotacao_Online_Resposta
        {
            get
            {
                if (myCotacao_Online_Resposta == null)
                {
                    if (myCorsp_ID != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCotacao_Online_Resposta = new clsCotacao_Online_Resposta(mySessao, myConexao);
                            myCotacao_Online_Resposta.ID = myCorsp_ID;
                            myCotacao_Online_Resposta.Carregar();
                        }
                        else
                        {
                            myCotacao_Online_Resposta = new clsCotacao_Online_Resposta(mySessao, myConexao.String_Conexao);
                            myCotacao_Online_Resposta.ID = myCorsp_ID;
                            myCotacao_Online_Resposta.Carregar();
                            myCotacao_Online_Resposta.Conexao.Fechar();
                        }
                    }
                }

                return myCotacao_Online_Resposta;
            }
            set
            {
                myCotacao_Online_Resposta = value;
                // Clearing the answer stores a null id rather than an empty string.
                myCorsp_ID = myCotacao_Online_Resposta?.ID;
            }
        }
        #endregion
        #region -> Propriedades <-
        public string ID { get; set; } = string.Empty;
        private string myCorsp_ID = string.Empty;
        private clsCotacao_Online_Resposta myCotacao_Online_Resposta = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        /// <summary>
        /// Contador is only read from a loaded row and is never sent by Salvar.
        /// </summary>
        public string Contador { get; set; } = string.Empty;
        #endregion
        #region -> Metodos <-
        #region % Construtores %
        public clsCotacao_Online_Resposta_Anexos(clsSessao objSessao) : base(objSessao) { }
        public clsCotacao_Online_Resposta_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCotacao_Online_Resposta_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region % CRUD %

        public Boolean Carregar_Por_Arquivo()
        {
            // Throws only when the answer id, path, file and extension are all blank. With any one
            // filled, the others are sent as empty strings.
            if (string.IsNullOrWhiteSpace(myCorsp_ID) && string.IsNullOrWhiteSpace(Caminho) && string.IsNullOrWhiteSpace(Arquivo) && string.IsNullOrWhiteSpace(Extensao))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Corsp_ID|Caminho|Arquivo|Extensao")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Carregar_Por_Arquivo");
            myQuery.Adicionar_Parametro("@corax_corsp_id", SqlDbType.Int, myCorsp_ID, false);
            myQuery.Adicionar_Parametro("@corax_caminho", SqlDbType.VarChar, Caminho, false);
            myQuery.Adicionar_Parametro("@corax_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQuery.Adicionar_Parametro("@corax_extensao", SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // Only the first returned row is used. With no row, false is returned and the
            // properties are left unchanged.
            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool xRetorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;

            return xRetorno;
        }


        public void Salvar()
        {
            Stored_Procedure myQuery;

            // A blank ID selects the insert, which sends the answer id and receives the new key in
            // @chave. The update matches on ID and sends only path, file and extension, so the
            // answer id is written only on insert.
            if (string.IsNullOrWhiteSpace(ID))
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Salvar_Inserir");
                myQuery.Adicionar_Parametro("@corax_corsp_id", SqlDbType.Int, myCorsp_ID, false);
                myQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Salvar_Atualizar");
                myQuery.Adicionar_Parametro("@corax_id", SqlDbType.Int, ID, false);
            }


            myQuery.Adicionar_Parametro("@corax_caminho", SqlDbType.VarChar, Caminho, false);
            myQuery.Adicionar_Parametro("@corax_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQuery.Adicionar_Parametro("@corax_extensao", SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // Taking the new key as ID makes later Salvar calls on this object update the same
            // row.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = myQuery.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Requires ID. After the delete the object keeps its values, including ID.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Excluir");
            myQuery.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Returns true and replaces every field when a row with this ID exists; otherwise it
        /// returns false and changes nothing.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Anexos_Carregar_ID");
            myQuery.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool xRetorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;

            return xRetorno;
        }

        /// <summary>
        /// Called only after a row count above zero has been checked. NULL columns become empty
        /// strings through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["corax_id"].ToString();

            myCorsp_ID = dsQry.Tables[0].Rows[0]["corax_corsp_id"].ToString();
            // Dropping the cached answer makes the getter load the one that matches the id just
            // read.
            myCotacao_Online_Resposta = null;

            Caminho = dsQry.Tables[0].Rows[0]["corax_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["corax_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["corax_extensao"].ToString();
            Contador = dsQry.Tables[0].Rows[0]["corax_contador"].ToString();
        }
        #endregion
        #endregion
    }
}
