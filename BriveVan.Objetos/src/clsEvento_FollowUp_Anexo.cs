/*
 * Represents one file attachment record linked to a follow-up event, reading and writing it
 * through named stored procedures on the connection inherited from ClasseBase. A row can be loaded
 * either by its own ID or by the combination of parent event, path, file name and extension. Both
 * loaders hand the first result row to _Carregar_Campos, which copies it into the properties and
 * sets myCarregado. The parent event is held only as an integer key until the Evento_FollowUp
 * getter first reads it, and only then is it built and loaded. Inserir writes the key returned by
 * the database back into ID, and Excluir deletes by that ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEvento_FollowUp_Anexo : ClasseBase
    {

        #region "MAPEAMENTO"

        /// <summary>
        /// Cached parent event; null means either no parent is set or it has not been loaded yet,
        /// and the getter tells these apart through myCrmnx_crmf_id.
        /// </summary>
        private clsEvento_FollowUp myEvento_FollowUp;
        public clsEvento_FollowUp Evento_FollowUp
        {
            get
            {
                // Loads only when nothing is cached and a parent key is known; int.MinValue marks
                // no parent, so with no key the getter returns null without touching the database.
                if (myEvento_FollowUp == null && myCrmnx_crmf_id != int.MinValue)
                {
                    //Cria e carrega o evento com a conexão aberta
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // With an open connection the event reuses it, so the load runs on the
                        // same connection and the connection is left open for the caller.
                        myEvento_FollowUp = new clsEvento_FollowUp(mySessao, myConexao);

                        myEvento_FollowUp.ID = myCrmnx_crmf_id;
                        myEvento_FollowUp.Carregar();
                    }
                    else //Evento com a conexão fechada
                    {
                        // With a closed connection the event gets its own connection from the same
                        // connection string, and that connection is closed again right after the
                        // load.
                        myEvento_FollowUp = new clsEvento_FollowUp(mySessao, myConexao.String_Conexao);

                        myEvento_FollowUp.ID = myCrmnx_crmf_id;
                        myEvento_FollowUp.Carregar();

                        myEvento_FollowUp.Conexao.Fechar();
                    }
                }

                return myEvento_FollowUp;
            }
            set
            {
                // Setting the event also rewrites the key: a non-null event copies its ID, and
                // null resets the key to int.MinValue, so the getter will not reload a cleared
                // parent.
                myEvento_FollowUp = value;
                if (value != null)
                    myCrmnx_crmf_id = myEvento_FollowUp.ID;
                else
                    myCrmnx_crmf_id = int.MinValue;
            }
        }

        /// <summary>
        /// Integer key of the parent event, with int.MinValue as the no-parent marker that the
        /// getter and Carregar_Por_Caminho both check.
        /// </summary>
        private int myCrmnx_crmf_id = int.MinValue;

        /// <summary>
        /// Database key kept as text; it is empty until a load or Inserir fills it, and it is sent
        /// to the procedures as an Int parameter.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Caminho { get; set; } = string.Empty;

        public string Arquivo { get; set; } = string.Empty;

        public string Extensao { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region "CONSTRUTORES"

        public clsEvento_FollowUp_Anexo(clsSessao objSessao) : base(objSessao)
        { }

        public clsEvento_FollowUp_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsEvento_FollowUp_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #endregion

        #region "CARREGADORES"

        /// <summary>
        /// Returns true when the procedure returned at least one row and false otherwise; on false
        /// the properties keep whatever values they had before.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Carregar_ID");

            //Parâmetros
            objSP.Adicionar_Parametro("@crmnx_id", SqlDbType.Int, this.ID);

            //Carregar
            try
            {
                // Any failure in the call is passed through Erros.Traduzir_Erro and rethrown, so
                // callers see the translated exception rather than the raw one.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read, so any further rows the procedure
            // returns are ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The result DataSet is disposed once the row count has been taken, so it must not be
            // used after this point.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// Looks up an attachment by parent event plus path, file name and extension, all four of
        /// which must be set; the return value and disposal follow the same pattern as Carregar.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myCrmnx_crmf_id == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem_Producao"));

            if (string.IsNullOrWhiteSpace(this.Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            if (string.IsNullOrWhiteSpace(this.Extensao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));

            if (string.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Carregar_Por_Caminho");

            //Parâmetros
            objSP.Adicionar_Parametro("@crmnx_crmf_id", SqlDbType.Int, myCrmnx_crmf_id);
            objSP.Adicionar_Parametro("@crmnx_caminho", SqlDbType.VarChar, this.Caminho);
            objSP.Adicionar_Parametro("@crmnx_arquivo", SqlDbType.VarChar, this.Arquivo);
            objSP.Adicionar_Parametro("@crmnx_extensao", SqlDbType.VarChar, this.Extensao);

            //Carregar
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// Copies the first row of the loaded DataSet into the properties; callers must check the
        /// row count first, since Rows[0] throws on an empty table.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["crmnx_id"].ToString();
            // Convert.ToInt32 throws if crmnx_crmf_id comes back as DBNull, unlike the string
            // columns, where ToString turns DBNull into empty text.
            myCrmnx_crmf_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmnx_crmf_id"]);
            myEvento_FollowUp = null; //Força carregar no futuro
            this.Caminho = dsQry.Tables[0].Rows[0]["crmnx_caminho"].ToString();
            this.Arquivo = dsQry.Tables[0].Rows[0]["crmnx_arquivo"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["crmnx_extensao"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["crmnx_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["crmnx_observacoes"].ToString();
        }

        #endregion

        #region "MÉTODOS"
        private void Salvar()
        {
        }
        /// <summary>
        /// Inserts a new attachment row; only Caminho and Arquivo are required, while the parent
        /// key, extension, description and notes are sent as they stand.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));

            if (string.IsNullOrWhiteSpace(this.Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            //S.P
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Inserir");

            //Parâmetros
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The parent key is sent exactly as stored; with no event set, this is the
            // int.MinValue marker.
            objSP.Adicionar_Parametro("@crmnx_crmf_id", SqlDbType.Int, myCrmnx_crmf_id);
            objSP.Adicionar_Parametro("@crmnx_caminho", SqlDbType.VarChar, this.Caminho);
            objSP.Adicionar_Parametro("@crmnx_arquivo", SqlDbType.VarChar, this.Arquivo);
            objSP.Adicionar_Parametro("@crmnx_extensao", SqlDbType.VarChar, this.Extensao);
            objSP.Adicionar_Parametro("@crmnx_descricao", SqlDbType.VarChar, this.Descricao);
            objSP.Adicionar_Parametro("@crmnx_observacoes", SqlDbType.VarChar, this.Observacoes);

            //Executar
            try
            {
                // @chave is the return parameter, and the key the procedure returns is read from
                // Retorno_Valor into ID; myCarregado is set only when the call did not throw.
                myConexao.Executar_Stored_Procedure(objSP);
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row with this ID; the object's properties, including ID, are left as they
        /// were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //S.P
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Excluir");

            //Parâmetros
            objSP.Adicionar_Parametro("@crmnx_id", SqlDbType.Int, this.ID);

            //Executar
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
