/*
 * Holds one directory row and moves it to and from the database through stored procedures,
 * identified by a GUID ID. Inserir generates the ID on the client and sends the name and an
 * optional parent. Carregar and Carregar_Por_Caminho_Logico both fill the properties from the
 * first returned row through _Carregar_Campos. Directories are deleted by ID or by logical path.
 * The parent is kept as an ID plus a cached object and is loaded lazily on first read.
 */
using System;
using System.Data;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;


namespace BriveVan.Objetos.Repositorio
{
    public class clsDiretorio : ClasseBase
    {
        #region PROPRIEDADES
        /// <summary>
        /// Empty means no parent is known, and the getter then returns null.
        /// </summary>
        private string myDiret_pai_diret_id = string.Empty;
        private clsDiretorio myDiretorio_Pai = null;

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Set only from a loaded row. Inserir neither sends it nor reloads, so after an insert it
        /// keeps its previous value.
        /// </summary>
        public string Caminho_Logico { get; private set; } = string.Empty;

        public clsDiretorio Diretorio_Pai
        {
            get
            {
                // Loads the parent when an ID is known and nothing is cached, sharing this
                // object's connection if it is open and otherwise opening one from the connection
                // string and closing it after the load. Each parent loaded this way has its own
                // lazy parent, so walking up the tree costs one query per level.
                if (myDiretorio_Pai == null && myDiret_pai_diret_id != string.Empty)
                {
                    // Caso a conexão tenha sido aberta/fechada, então alreraizamos a mesma com o sessão de origem,
                    // caso a conexão esteja aberta.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDiretorio_Pai = new clsDiretorio(mySessao, myConexao);
                        myDiretorio_Pai.ID = myDiret_pai_diret_id;
                        myDiretorio_Pai.Carregar();
                    }
                    else // Não existe conexão aberta para o objeto, logo criar uma nova e fechar ao final.
                    {
                        myDiretorio_Pai = new clsDiretorio(mySessao, myConexao.String_Conexao);
                        myDiretorio_Pai.ID = myDiret_pai_diret_id;
                        myDiretorio_Pai.Carregar();
                        myDiretorio_Pai.Conexao.Fechar();
                    }
                }

                return myDiretorio_Pai;
            }
            set
            {
                myDiretorio_Pai = value;
                // A null value, or a parent whose ID is null, leaves the key empty rather than
                // null, which keeps the getter's empty-string test valid.
                myDiret_pai_diret_id = myDiretorio_Pai?.ID ?? string.Empty;
            }
        }

        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        public bool Lixeira { get; set; } = false;

        public int Contador { get; set; } = 0;
        #endregion
        #region INICIALIZAÇÃO
        public clsDiretorio(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsDiretorio(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsDiretorio(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region COMANDOS
        private void Salvar() // Opção Desabilitada Intencionalmente
        {
        }

        /// <summary>
        /// Any ID already set is replaced by a new GUID, so calling this twice inserts two rows.
        /// The dates, Lixeira and Contador are neither sent nor reloaded.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            }

            ID = Guid.NewGuid().ToString();

            Stored_Procedure spInserir_Arquivos_Diretorio = new Stored_Procedure("_sp_clsDiretorio_Inserir");
            spInserir_Arquivos_Diretorio.Adicionar_Parametro("@diret_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            // Only the value sent is trimmed; Nome in memory keeps any surrounding spaces.
            spInserir_Arquivos_Diretorio.Adicionar_Parametro("@diret_nome", System.Data.SqlDbType.VarChar, Nome.Trim(), false);
            // Tests the cached parent object, not myDiret_pai_diret_id. A parent known only by ID
            // after a load is therefore sent as NULL unless Diretorio_Pai was read or assigned
            // first.
            if (myDiretorio_Pai != null)
                spInserir_Arquivos_Diretorio.Adicionar_Parametro("@diret_pai_diret_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myDiretorio_Pai.ID), false);
            else
                spInserir_Arquivos_Diretorio.Adicionar_Parametro("@diret_pai_diret_id", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spInserir_Arquivos_Diretorio);
                myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        /// <summary>
        /// Deletes by ID only and leaves the in-memory properties, including ID and myCarregado,
        /// unchanged.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure spExcluir_Arquivos_Diretorio = new Stored_Procedure("_sp_clsDiretorio_Excluir");
            spExcluir_Arquivos_Diretorio.Adicionar_Parametro("@diret_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(spExcluir_Arquivos_Diretorio);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }
        #endregion

        #region CARREGAMENTO
        /// <summary>
        /// Returns true when a row is found; otherwise the properties keep their values. A
        /// malformed ID throws from Guid.Parse before the try.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure spCarregar_Arquivos_Diretorio = new Stored_Procedure("_sp_clsDiretorio_Carregar_ID");
            spCarregar_Arquivos_Diretorio.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar_Arquivos_Diretorio, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            if (spCarregar_Arquivos_Diretorio.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spCarregar_Arquivos_Diretorio.Retorno_DataSet);
            }

            bool bRetorno = spCarregar_Arquivos_Diretorio.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spCarregar_Arquivos_Diretorio.Retorno_DataSet.Dispose();
            spCarregar_Arquivos_Diretorio = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["diret_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["diret_nome"].ToString();
            Caminho_Logico = dsQry.Tables[0].Rows[0]["diret_caminho_logico"].ToString();

            // Assigning through the setter clears both the cache and the key, and then the row's
            // parent ID becomes the key. A NULL parent column turns into an empty string through
            // DBNull.ToString, which the getter treats as no parent.
            Diretorio_Pai = null; myDiret_pai_diret_id = dsQry.Tables[0].Rows[0]["diret_pai_diret_id"].ToString();

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["diret_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["diret_data_alteracao"]);
            Lixeira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["diret_lixeira"]);

            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["diret_contador"]);
        }

        /// <summary>
        /// Looks up the logical path exactly as given, without trimming; a blank path throws
        /// ParametroInvalido_Exception before any query. On a match, ID and every other field are
        /// overwritten from the found row.
        /// </summary>
        public bool Carregar_Por_Caminho_Logico(string sCaminho_Logico)
        {
            if (string.IsNullOrWhiteSpace(sCaminho_Logico))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Caminho_Logico"));
            }

            Stored_Procedure spCarregar_Arquivos_Diretorio_Por_Caminho_Logico = new Stored_Procedure("_sp_clsDiretorio_Carregar_Por_Caminho_Logico");
            spCarregar_Arquivos_Diretorio_Por_Caminho_Logico.Adicionar_Parametro("@diret_caminho_logico", System.Data.SqlDbType.VarChar, sCaminho_Logico, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar_Arquivos_Diretorio_Por_Caminho_Logico, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            if (spCarregar_Arquivos_Diretorio_Por_Caminho_Logico.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spCarregar_Arquivos_Diretorio_Por_Caminho_Logico.Retorno_DataSet);
            }

            bool bRetorno = spCarregar_Arquivos_Diretorio_Por_Caminho_Logico.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spCarregar_Arquivos_Diretorio_Por_Caminho_Logico.Retorno_DataSet.Dispose();
            spCarregar_Arquivos_Diretorio_Por_Caminho_Logico = null;
            return bRetorno;
        }
        #endregion

        #region EXCLUSÃO
        /// <summary>
        /// Deletes by logical path without loading first, and this object's properties are neither
        /// read nor changed.
        /// </summary>
        public void Excluir_Por_Caminho_Logico(string sCaminho_Logico)
        {
            if (string.IsNullOrWhiteSpace(sCaminho_Logico))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Caminho_Logico"));
            }

            Stored_Procedure spExcluir_Arquivos_Diretorio_Por_Caminho_Logico = new Stored_Procedure("_sp_clsDiretorio_Excluir_Por_Caminho_Logico");
            spExcluir_Arquivos_Diretorio_Por_Caminho_Logico.Adicionar_Parametro("@diret_caminho_logico", System.Data.SqlDbType.VarChar, sCaminho_Logico, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spExcluir_Arquivos_Diretorio_Por_Caminho_Logico);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        #endregion
    }
}
