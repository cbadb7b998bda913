using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Class que Manipula as Embalagem de Despacho
    /// </summary>
    public class clsEmbalagem_Despacho : ClasseBase
    {
        /// <summary>
        /// Código da Embalagem
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Retorna a Sessão de criação da Embalagem
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            // Loads the creation session on first read and keeps it cached. Returns null when no
            // session key is set.
            get
            {
                if (mySessao_Criacao == null && myCriacao_sessa_id != string.Empty)
                {
                    // With an open connection, the session shares it. Otherwise the session uses
                    // its own connection from the connection string, closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCriacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCriacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                // Assigning null clears the key as well as the cache.
                myCriacao_sessa_id = mySessao_Criacao?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Retorna a Sessão de alteração da Embalagem
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy load as Sessao_Criacao, for the session of the last change.
                if (mySessao_Alteracao == null && myAlteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                    }

                    mySessao_Alteracao.ID = myAlteracao_sessa_id;
                    mySessao_Alteracao.Carregar();

                    // The state is read again after loading. When the main connection was not
                    // open, the session used its own connection, which is closed here.
                    if (myConexao.Estado_Conexao != ConnectionState.Open)
                        mySessao_Alteracao.Conexao.Fechar();
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                // Assigning null clears the key as well as the cache.
                myAlteracao_sessa_id = mySessao_Alteracao?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Descrição da Embalagem
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Peso da embalagem vazia
        /// </summary>
        public Double Peso_Vazio { get; set; } = 0;

        /// <summary>
        /// Peso da capacidade máxima da embalagem
        /// </summary>
        public Double Peso_Capacidade_Maxima { get; set; } = 0;

        /// <summary>
        /// Observações sobre a embalagem
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Altura da Embalagem
        /// </summary>
        public double Altura { get; set; } = 0;

        /// <summary>
        /// Largura da Embalagem
        /// </summary>
        public double Largura { get; set; } = 0;

        /// <summary>
        /// Comprimento da Embalagem
        /// </summary>
        public double Comprimento { get; set; } = 0;

        /// <summary>
        /// The session keys are kept apart from the cached sessions, so a load reads only the keys
        /// and the sessions load on demand.
        /// </summary>
        private string myCriacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Data da criação da Embalagem
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;


        private string myAlteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        /// <summary>
        /// Data de alteração da Embalagem
        /// </summary>
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Dimensões da Embalagem
        /// </summary>
        public string Dimensoes { get; set; } = string.Empty;

        /// <summary>
        /// Construtor da Embalagem de Despacho
        /// </summary>
        /// <param name="objSessao">Objeto com os dados da Sessão</param>
        public clsEmbalagem_Despacho(clsSessao objSessao)
        : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da Embalagem de Despacho
        /// </summary>
        /// <param name="objSessao">Objeto com os dados da Sessão</param>
        /// <param name="sString_Conexao">String de conexão</param>
        public clsEmbalagem_Despacho(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da Embalagem de Despacho
        /// </summary>
        /// <param name="objSessao">Objeto com os dados da Sessão</param>
        /// <param name="objConexao">Objeto com dados da conexão</param>
        public clsEmbalagem_Despacho(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Salvar os dados da Embalagem
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spQuery;

            // A blank ID means a new package. The insert returns the generated key through @chave
            // as an int. Any other ID must convert to an int for the update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                spQuery = new Stored_Procedure("sp_clsEmbalagem_Despacho_Salvar_Inserir");
                spQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // On insert, the current session is recorded as both creator and last editor. The
                // update sends only the editor, so the creator is kept. Neither date is sent from
                // here.
                spQuery.Adicionar_Parametro("@embds_criacao_sessa_id", SqlDbType.VarChar, mySessao.ID, false);
                spQuery.Adicionar_Parametro("@embds_alteracao_sessa_id", SqlDbType.VarChar, mySessao.ID, false);
            }
            else
            {
                spQuery = new Stored_Procedure("sp_clsEmbalagem_Despacho_Salvar_Atualizar");
                spQuery.Adicionar_Parametro("@embds_id", SqlDbType.Int, ID, false);
                spQuery.Adicionar_Parametro("@embds_alteracao_sessa_id", SqlDbType.VarChar, mySessao.ID, false);
            }

            spQuery.Adicionar_Parametro("@embds_descricao", SqlDbType.VarChar, Descricao, false);
            spQuery.Adicionar_Parametro("@embds_peso_vazio", SqlDbType.Decimal, Peso_Vazio, false);
            spQuery.Adicionar_Parametro("@embds_peso_capacidade_max", SqlDbType.Decimal, Peso_Capacidade_Maxima, false);
            spQuery.Adicionar_Parametro("@embds_observacoes", SqlDbType.VarChar, Observacoes, false);
            spQuery.Adicionar_Parametro("@embds_altura", SqlDbType.Decimal, Altura, false);
            spQuery.Adicionar_Parametro("@embds_largura", SqlDbType.Decimal, Largura, false);
            spQuery.Adicionar_Parametro("@embds_comprimento", SqlDbType.Decimal, Comprimento, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank here after an insert. A failed insert throws above and leaves ID
            // blank, so calling Salvar again runs another insert.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carregar os Dados da Embalagem
        /// </summary>
        /// <returns>Retorna se os dados da Embalagem foram carregados</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spQuery = new Stored_Procedure("sp_clsEmbalagem_Despacho_Carregar_ID");
            spQuery.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields keep their previous values and false is returned.
            if (spQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spQuery.Retorno_DataSet);
            }

            bool bRetorno = spQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spQuery.Retorno_DataSet.Dispose();
            spQuery = null;

            return bRetorno;
        }

        /// <summary>
        /// Excluir a embalagem no Banco de Dados
        /// </summary>
        public void Excluir()
        {
            // After the delete, ID and the loaded fields are kept as they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spQuery = new Stored_Procedure("sp_clsEmbalagem_Despacho_Excluir");
            spQuery.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carrega os dados no objeto
        /// </summary>
        /// <param name="dsQry">DataSet com os dados</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["embds_id"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["embds_descricao"].ToString();
            Peso_Vazio = Convert.ToDouble(dsQry.Tables[0].Rows[0]["embds_peso_vazio"]);
            Peso_Capacidade_Maxima = Convert.ToDouble(dsQry.Tables[0].Rows[0]["embds_peso_capacidade_max"]);
            Observacoes = dsQry.Tables[0].Rows[0]["embds_observacoes"].ToString();
            Altura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["embds_altura"]);
            Largura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["embds_largura"]);
            Comprimento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["embds_comprimento"]);

            // The null assignment through the setter clears the cached session and also empties
            // the key. The key must therefore be assigned after it, as on the next line.
            Sessao_Criacao = null;
            myCriacao_sessa_id = dsQry.Tables[0].Rows[0]["embds_criacao_sessa_id"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["embds_data_criacao"]);

            // Same order as for the creation session: clear first, then set the key.
            Sessao_Alteracao = null;
            myAlteracao_sessa_id = dsQry.Tables[0].Rows[0]["embds_alteracao_sessa_id"].ToString();
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["embds_data_alteracao"]);

            // Dimensoes is rebuilt only here, so changing Altura, Largura or Comprimento later
            // does not update it. Example: 1.5, 0.4 and 2 give "1.50 M X 0.40 M X 2.00 M" under a
            // culture using a dot, since n2 follows the current culture.
            Dimensoes = Altura.ToString("n2") + " M X " + Largura.ToString("n2") + " M X " + Comprimento.ToString("n2") + " M";
        }

        /// <summary>
        /// Carregar todas as embalagens
        /// </summary>
        /// <param name="objConexao">Objeto dos dados de conexão</param>
        /// <returns>Retrona um DataSet com os dados das embalagens</returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Static, so packages can be listed without an instance. The caller owns the returned
            // DataSet. Errors here are not passed through Erros.Traduzir_Erro.
            Stored_Procedure spQuery = new Stored_Procedure("sp_clsEmbalagem_Despacho_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(spQuery);

            return spQuery.Retorno_DataSet;
        }
    }
}
