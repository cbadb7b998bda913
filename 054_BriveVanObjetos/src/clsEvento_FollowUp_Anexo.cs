using System;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Esta classe representa a tabela: [crm_followp_anexos].
    /// </summary>
    public class clsEvento_FollowUp_Anexo : ClasseBase
    {
        #region Campos Navegadores

        /// <summary>
        /// Loads the parent follow-up event on first read, using the stored event key. Returns null
        /// while that key is int.MinValue, which marks it as unset.
        /// </summary>
        public clsEvento_FollowUp Evento_FollowUp
        {
            get
            {
                if (myEvento_FollowUp == null && myCrmnx_crmf_id != int.MinValue)
                {
                    // When this object's connection is already open, the event is loaded on that
                    // same connection. Otherwise the event gets its own connection from the
                    // connection string, and it is closed as soon as loading ends.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEvento_FollowUp = new clsEvento_FollowUp(this.mySessao, this.myConexao);
                        myEvento_FollowUp.ID = myCrmnx_crmf_id;
                        myEvento_FollowUp.Carregar();
                    }
                    else
                    {
                        myEvento_FollowUp = new clsEvento_FollowUp(this.mySessao, this.myConexao.String_Conexao);
                        myEvento_FollowUp.ID = myCrmnx_crmf_id;
                        myEvento_FollowUp.Carregar();
                        // Closes only the connection made for this load. This object's own
                        // connection is left as it was.
                        myEvento_FollowUp.Conexao.Fechar();
                    }
                }

                return myEvento_FollowUp;
            }
            // Setting the event also updates the stored key, so the two cannot disagree. Null
            // resets the key to int.MinValue, so the getter will not reload it.
            set
            {
                myEvento_FollowUp = value;
                if (value != null)
                    myCrmnx_crmf_id = myEvento_FollowUp.ID;
                else
                    myCrmnx_crmf_id = int.MinValue;
            }
        }

        #endregion

        #region Campos

        /// <summary>
        /// Este campo representa o campo: [crmnx_crmf_id] da tabela:
        ///                                [crm_followp_anexos].
        /// </summary>
        private int myCrmnx_crmf_id = int.MinValue;

        /// <summary>
        /// Cached parent event. It is cleared whenever the fields are reloaded, so an event for an
        /// old key is never returned.
        /// </summary>
        private clsEvento_FollowUp myEvento_FollowUp = null;

        /// <summary>
        /// Este campo representa o campo: [crmnx_id] da tabela:
        ///                                [crm_followp_anexos].
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Este campo representa o campo: [crmnx_caminho] da tabela:
        ///                                [crm_followp_anexos].
        /// </summary>
        public string Caminho { get; set; } = string.Empty;

        /// <summary>
        /// Este campo representa o campo: [crmnx_arquivo] da tabela:
        ///                                [crm_followp_anexos].
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;

        /// <summary>
        /// Este campo representa o campo: [crmnx_extensao] da tabela:
        ///                                [crm_followp_anexos].
        /// </summary>
        public string Extensao { get; set; } = string.Empty;

        /// <summary>
        /// Este campo representa o campo: [crmnx_descricao] da tabela:
        ///                                [crm_followp_anexos].
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Este campo representa o campo: [crmnx_observacoes] da tabela:
        ///                                [crm_followp_anexos].
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores

        public clsEvento_FollowUp_Anexo(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsEvento_FollowUp_Anexo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Passing an open ConexaoSqlClient lets the Evento_FollowUp getter load the event on that
        /// same connection.
        /// </summary>
        public clsEvento_FollowUp_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        /// <summary>
        ///     <para>
        ///     Carrega: Evento_FollowUp_Anexo campo: ID.
        ///     </para>
        /// </summary>
        public bool Carregar()
        {
            //Verifica se o campo: ID; está preenchido!
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@crmnx_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception EX)
            {
                // Errors from the procedure call are rethrown through Erros.Traduzir_Erro, not
                // passed on as they are.
                throw Erros.Traduzir_Erro(EX);
            }
            // Fields are overwritten only when a row comes back. With no row the object keeps its
            // current values and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed before returning, so only the bool result leaves the method.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret;
        }

        /// <summary>
        ///     <para>
        ///     Carrega: Evento_FollowUp_Anexo campos: evento, caminho, arquivo e extensão.
        ///     </para>
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            //Verifica se o campo: crmnx_crmf_id; está preenchido!
            if (myCrmnx_crmf_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem_Producao"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            // Looks up the attachment by event, path, file name and extension together. A returned
            // row replaces every field, including ID.
            var objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@crmnx_crmf_id", SqlDbType.Int, myCrmnx_crmf_id);
            objSP.Adicionar_Parametro("@crmnx_caminho", SqlDbType.VarChar, Caminho);
            objSP.Adicionar_Parametro("@crmnx_arquivo", SqlDbType.VarChar, Arquivo);
            objSP.Adicionar_Parametro("@crmnx_extensao", SqlDbType.VarChar, Extensao);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception EX)
            {
                throw Erros.Traduzir_Erro(EX);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret;
        }

        /// <summary>
        ///     <para>
        ///     Carrega os campos de uma consulta do DataSet para dentro das
        ///     variáveis do sistema.
        ///     </para>
        /// </summary>
        /// <param name="dsQry">
        ///     DataSet com os campos que serão carregados.
        /// </param>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Marks the object as loaded before copying. Only the first row is read, even if the
            // query returned more.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["crmnx_id"].ToString();
            myCrmnx_crmf_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmnx_crmf_id"]);
            // Drops the cached event so the Evento_FollowUp getter reloads it for the key just
            // read.
            myEvento_FollowUp = null;
            Caminho = dsQry.Tables[0].Rows[0]["crmnx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["crmnx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["crmnx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["crmnx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["crmnx_observacoes"].ToString();
        }
        
        private void Salvar()
        {
        }

        /// <summary>
        ///     <para>
        ///     Insere o registro desta tabela! Ao final da execução do método, a
        ///     propriedade: carregado, será configurada para 'verdadeiro' e a
        ///     propriedade: ID, será configurada com o valor da chave primária.
        ///     </para>
        /// </summary>
        public void Inserir()
        {
            #region Validações
            // Only path and file name are required. The event key and extension go to the
            // procedure as they stand, so an unset event key is sent as int.MinValue.
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            #endregion

            var objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Inserir");
            // The procedure hands back the new primary key through @chave. It becomes ID only
            // after the call returns without error.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@crmnx_crmf_id", SqlDbType.Int, myCrmnx_crmf_id);
            objSP.Adicionar_Parametro("@crmnx_caminho", SqlDbType.VarChar, Caminho);
            objSP.Adicionar_Parametro("@crmnx_arquivo", SqlDbType.VarChar, Arquivo);
            objSP.Adicionar_Parametro("@crmnx_extensao", SqlDbType.VarChar, Extensao);
            objSP.Adicionar_Parametro("@crmnx_descricao", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@crmnx_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                // The loaded flag is set inside the try, so a failed insert leaves it unchanged.
                myCarregado = true;
            }
            catch (Exception EX)
            {
                throw Erros.Traduzir_Erro(EX);
            }
        }

        /// <summary>
        ///     <para>
        ///     Exclui o registro desta tabela! Não há nenhuma validação de
        ///     integridade referencial nesse procedimento.
        ///     </para>
        /// </summary>
        public void Excluir()
        {
            #region Validações
            // Deletion goes by ID alone. The other fields are not checked, and this object keeps
            // its values after the row is removed.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            var objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Anexo_Excluir");
            objSP.Adicionar_Parametro("@crmnx_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception EX)
            {
                throw Erros.Traduzir_Erro(EX);
            }
        }
    }
}
