using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Método        : METODO_PADRAO
    /// Descrição     : Classe referente ao cadastro de Grupos de Contas Fluxo de Caixa.
    /// </summary>
    /// <remarks>
    /// END:SDOC_XML
    /// </remarks>
    public class clsGrupo_Conta_Fluxo_Caixa : ClasseBase
    {
        /// <summary>
        /// Holds the parent key as text. Empty means no parent. It is kept apart from the cached
        /// parent object so the parent can be loaded lazily.
        /// </summary>
        string myCfgr_pai_fkey = string.Empty;
        clsGrupo_Conta_Fluxo_Caixa myGrupo_Conta_Fluxo_Caixa_Pai = null;
        /// <summary>
        /// Saved as "I" for Ingresso, "D" for Desembolso and "" for Indefinido. Any other stored
        /// value loads as Indefinido.
        /// </summary>
        public enum eNatureza
        {
            Indefinido,
            Ingresso,
            Desembolso
        }

        /// <summary>
        /// Método     : clsGrupo_Conta_Fluxo_Caixa, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Conta_Fluxo_Caixa.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        public clsGrupo_Conta_Fluxo_Caixa(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Método     : clsGrupo_Conta_Fluxo_Caixa, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Conta_Fluxo_Caixa.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        /// <param name="sString_Conexao">String de conexão utilizada como comunicação com o banco</param>
        public clsGrupo_Conta_Fluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Método     : clsGrupo_Conta_Fluxo_Caixa, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Conta_Fluxo_Caixa.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        /// <param name="objConexao">Instância da classe de conexão com o banco de dados</param>
        public clsGrupo_Conta_Fluxo_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Empty means not yet saved. Salvar inserts while ID is blank and Carregar throws.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public bool Inativo { get; set; } = false;

        public string Codigo { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Classificacao { get; set; } = string.Empty;

        /// <summary>
        /// Read-only. Set the parent through Grupo_Conta_Fluxo_Caixa_Pai so the key and the cached
        /// object stay in step.
        /// </summary>
        public string Grupo_Conta_Fluxo_Caixa_Pai_ID
        {
            get
            {
                return myCfgr_pai_fkey;
            }
        }

        public clsGrupo_Conta_Fluxo_Caixa Grupo_Conta_Fluxo_Caixa_Pai
        {
            get
            {
                // Loads the parent on first access and caches it. If the parent key points to no
                // row, the cached object simply stays unloaded.
                if (myGrupo_Conta_Fluxo_Caixa_Pai == null && !myCfgr_pai_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared, so the parent load takes part in any running
                    // transaction. Otherwise the parent gets its own connection, which is closed
                    // right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Conta_Fluxo_Caixa_Pai = new clsGrupo_Conta_Fluxo_Caixa(mySessao, myConexao);
                        myGrupo_Conta_Fluxo_Caixa_Pai.ID = myCfgr_pai_fkey;
                        myGrupo_Conta_Fluxo_Caixa_Pai.Carregar();
                    }
                    else
                    {
                        myGrupo_Conta_Fluxo_Caixa_Pai = new clsGrupo_Conta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myGrupo_Conta_Fluxo_Caixa_Pai.ID = myCfgr_pai_fkey;
                        myGrupo_Conta_Fluxo_Caixa_Pai.Carregar();
                        myGrupo_Conta_Fluxo_Caixa_Pai.Conexao.Fechar();
                    }
                }

                return myGrupo_Conta_Fluxo_Caixa_Pai;
            }
            set
            {
                myGrupo_Conta_Fluxo_Caixa_Pai = value;

                // Setting null clears the key, so the next save sends DBNull.
                if (value != null)
                    myCfgr_pai_fkey = myGrupo_Conta_Fluxo_Caixa_Pai.ID;
                else
                    myCfgr_pai_fkey = string.Empty;
            }
        }

        public eNatureza Natureza { get; set; } = eNatureza.Indefinido;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Método           : Salvar, METODO_PADRAO
        /// Descrição        : Salva/Incluir os dados no banco de dados.
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // Checa se é um registro novo.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Salvar_Inserir");
                // The new key comes back as a 9-character Char value.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 9);
                // The parent is sent only on insert. Salvar_Atualizar gets no parent parameter, so
                // changing the parent of an existing group is not saved here.
                if (!myCfgr_pai_fkey.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@cfgr_pai_fkey", SqlDbType.Char, myCfgr_pai_fkey);
                else
                    objSP.Adicionar_Parametro("@cfgr_pai_fkey", SqlDbType.Char, DBNull.Value);
            }
            else
            {
                // Caso ID não esteja em branco, então atualiza.
                objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cfgr_pkey", SqlDbType.Char, ID);
            }
            objSP.Adicionar_Parametro("@cfgr_desc", SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@cfgr_inativo", SqlDbType.Bit, Inativo);
            objSP.Adicionar_Parametro("@cfgr_classificacao", SqlDbType.VarChar, Classificacao);

            // Translates the enum into the one-letter code that _Carregar_Campos reads back.
            if (Natureza == eNatureza.Ingresso)
                objSP.Adicionar_Parametro("@cfgr_natu", SqlDbType.Char, "I");
            else if (Natureza == eNatureza.Desembolso)
                objSP.Adicionar_Parametro("@cfgr_natu", SqlDbType.Char, "D");
            else
                objSP.Adicionar_Parametro("@cfgr_natu", SqlDbType.Char, "");

            objSP.Adicionar_Parametro("@cfgr_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only a new record takes the returned key. An update keeps its ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Método           : Carregar, METODO_PADRAO
        /// Descrição        : Carrega os dados do banco de dados, de acordo com o PK no objeto.
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Carregar_ID");
            objSP.Adicionar_Parametro("@cfgr_pkey", SqlDbType.VarChar, ID);

            bool bResultado = default;

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Registros);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields stay unchanged and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bResultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();

            return bResultado;
        }

        /// <summary>
        /// Método          :  _Carregar_Campos, METODO_PADRAO
        /// Descrição       : Método para carregar dataSet
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["cfgr_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cfgr_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cfgr_desc"].ToString();
            Classificacao = dsQry.Tables[0].Rows[0]["cfgr_classificacao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cfgr_observacoes"].ToString();
            // A database null becomes an empty string here, which means no parent. The cached
            // parent is dropped so the next access reloads it under the new key.
            myCfgr_pai_fkey = dsQry.Tables[0].Rows[0]["cfgr_pai_fkey"].ToString();
            myGrupo_Conta_Fluxo_Caixa_Pai = null;

            if (dsQry.Tables[0].Rows[0]["cfgr_natu"].ToString() == "I")
                Natureza = eNatureza.Ingresso;
            else if (dsQry.Tables[0].Rows[0]["cfgr_natu"].ToString() == "D")
                Natureza = eNatureza.Desembolso;
            else
                Natureza = eNatureza.Indefinido;

            // Convert.ToBoolean throws if cfgr_inativo is null.
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cfgr_inativo"]);
        }

        /// <summary>
        /// Método          : Pegar_Estrutura_Plano_Contas, METODO_PADRAO
        /// Descrição       : Método estático para carregar de uma <b> única vez toda a estrutura de contas hierarquizada </b>. Essa função aumenta bastante o desempenho
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public static System.Data.DataSet Pegar_Estrutura_Plano_Contas(ConexaoSqlClient objConexao, bool bIncluir_Inativos, string sRootName = "Plano de Contas Gerencial")
        {
            // Loads the whole hierarchy in one call instead of walking the parents one by one.
            // sRootName labels the root level, and inactive groups come back only when the flag is
            // set.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Pegar_Estrutura_Plano_Contas");
            objSP.Adicionar_Parametro("@Incluir_Inativos", SqlDbType.Bit, bIncluir_Inativos);
            objSP.Adicionar_Parametro("@RootName", System.Data.SqlDbType.VarChar, sRootName);
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
