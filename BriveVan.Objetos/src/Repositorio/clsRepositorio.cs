/*
 * Models a repository record with a description and creation and change dates, stored through
 * stored procedures. Inserir gives it a new GUID and records the current session as its creator.
 * Carregar reads the record back by ID and copies the first row into the properties through
 * _Carregar_Campos. The creation session is loaded lazily from the ID kept during loading, or it
 * can be assigned directly.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Objetos.Repositorio
{
    public class clsRepositorio : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Set by Inserir to a new GUID, or set by the caller before Carregar; Guid.Parse needs a
        /// valid GUID string here.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        public string Descricao { get; set; } = string.Empty;

        private clsSessao mySessao_Criacao;
        /// <summary>
        /// <para>Retorna Sessão Criação do objeto. Caso não tenha sido carregado, carrega do banco de dados.</para>
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            // Loads and caches the creation session on first read. It reuses the open connection
            // or opens and closes a temporary one, the same way as in clsEtiqueta. The result is
            // null while the ID is empty.
            get
            {
                if (mySessao_Criacao == null && string.IsNullOrEmpty(Sessao_Criacao_ID) == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // The temporary connection is closed right after loading, so the cached
                        // session is left holding a closed connection.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            // Assigning a session also sets its ID; assigning null sets the ID to null, so the
            // getter then returns null.
            set
            {
                mySessao_Criacao = value;
                Sessao_Criacao_ID = mySessao_Criacao?.ID;
            }
        }

        /// <summary>
        /// Kept separate from the cached object so that loading can store just the ID and defer the
        /// session query.
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;

        #endregion Propriedades

        #region Construtores

        public clsRepositorio(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public clsRepositorio(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsRepositorio(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Métodos

        private void Salvar()
        {
        }

        /// <summary>
        /// <para>Insere um novo item</para>
        /// </summary>
        public void Inserir()
        {
            // Each call generates a new GUID, so repeated calls create separate records.
            ID = Guid.NewGuid().ToString();

            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsRepositorio_Inserir");

            oSP.Adicionar_Parametro("@repos_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            // The creator is always the session held by the object; no null check is made here,
            // unlike clsEtiqueta.Inserir.
            oSP.Adicionar_Parametro("@repos_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            oSP.Adicionar_Parametro("@repos_descricao", SqlDbType.VarChar, Descricao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                // Marked as loaded only after the procedure succeeds; Data_Criacao and
                // Data_Alteracao are not filled in until Carregar runs.
                myCarregado = true;
            }
            catch (Exception oexErro)
            {
                throw Erros.Traduzir_Erro(oexErro);
            }
        }

        /// <summary>
        /// <para>Exclui o item</para>
        /// </summary>
        public void Excluir()
        {

        }

        /// <summary>
        /// <para>Carrega os dados do item a partir do ID, previamente preenchido.</para>
        /// </summary>
        /// <returns>Em caso de sucesso, True</returns>
        public bool Carregar()
        {
            //ID
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsRepositorio_Carregar_ID");

            // Parse happens before the query, so an ID that is not a GUID throws FormatException
            // without touching the database.
            oSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.RetornaDataSet);
            }
            catch (Exception oexErro)
            {
                throw Erros.Traduzir_Erro(oexErro);
            }

            //Carregar campos
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            // Read before the DataSet is disposed; when no row exists, the properties keep their
            // previous values.
            bool bRetorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the properties. It expects the listed
        /// columns to be present, and only the caller checks that a row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["repos_id"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["repos_data_criacao"].ToString());
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["repos_data_alteracao"].ToString());

            //Sessão (Lazy Loading)
            Sessao_Criacao = null;
            // Assigning null through the setter just above also cleared Sessao_Criacao_ID, so the
            // ID must be set after that assignment or it would be lost.
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["repos_criacao_sessa_id"].ToString();

            Descricao = dsQry.Tables[0].Rows[0]["repos_descricao"].ToString();
        }

        #endregion Métodos
    }
}
