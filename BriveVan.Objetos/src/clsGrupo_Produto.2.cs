using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Text;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Método        : METODO_PADRAO
    /// Descrição     : Classe referente ao cadastro de Grupos de Produtos (Tabela Grupo_Produto).
    /// </summary>
    /// <remarks>
    /// END:SDOC_XML
    /// </remarks>
    public class clsGrupo_Produto : ClasseBase
    {
        /// <summary>
        /// int.MinValue means no parent. It stands in for a database null in the self-reference.
        /// </summary>
        int myGrprd_pai_grprd_id = int.MinValue;
        clsGrupo_Produto myGrupo_Pai = null;

        /// <summary>
        /// Método     : clsGrupo_Produto, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Produto.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        public clsGrupo_Produto(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Método     : clsGrupo_Produto, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Produto.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        /// <param name="sString_Conexao">String de conexão utilizada como comunicação com o banco</param>
        public clsGrupo_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Método     : clsGrupo_Produto, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Produto.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        /// <param name="objConexao">Instância da classe de conexão com o banco de dados</param>
        public clsGrupo_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// int.MinValue means not yet saved. Salvar inserts and Carregar throws while ID has this
        /// value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Read-only outside the class. It holds the full path from the root, with each level
        /// ending in a backslash, for example "Bebidas\Sucos\".
        /// </summary>
        public string Caminho_Logico { get; private set; } = string.Empty;

        public int Grupo_Pai_ID
        {
            get
            {
                return myGrprd_pai_grprd_id;
            }
        }

        public clsGrupo_Produto Grupo_Pai
        {
            get
            {
                // Loads the parent lazily on first access. It shares an open connection, or opens
                // and closes its own.
                if (myGrupo_Pai == null && myGrprd_pai_grprd_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Pai = new clsGrupo_Produto(mySessao, myConexao);
                        myGrupo_Pai.ID = myGrprd_pai_grprd_id;
                        myGrupo_Pai.Carregar();
                    }
                    else
                    {
                        myGrupo_Pai = new clsGrupo_Produto(mySessao, myConexao.String_Conexao);
                        myGrupo_Pai.ID = myGrprd_pai_grprd_id;
                        myGrupo_Pai.Carregar();
                        myGrupo_Pai.Conexao.Fechar();
                    }
                }

                return myGrupo_Pai;
            }
            set
            {
                myGrupo_Pai = value;

                // A parent that is not yet saved sets the key to int.MinValue, so it counts as no
                // parent.
                if (myGrupo_Pai != null)
                    myGrprd_pai_grprd_id = myGrupo_Pai.ID;
                else
                    myGrprd_pai_grprd_id = int.MinValue;
            }
        }

        public string Classificacao { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        public int Contador { get; set; } = 0;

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
            string sCaminho = string.Empty;

            // Checa se é um registro novo.
            if (ID == int.MinValue)
            {
                // The path is the parent path plus this trimmed name and a backslash. Parent "A\"
                // with name "B" gives "A\B\".

                // Checa se tem Grupo Pai para carregar o campo TREEVIEW CAMINHO_LOGICO
                if (Grupo_Pai != null)
                    sCaminho = Grupo_Pai.Caminho_Logico + Nome.Trim() + "\\";
                else
                    sCaminho = Nome.Trim() + "\\";

                // Checa se já existe o caminho calculado
                if (Existe(sCaminho))
                    throw new MensagemInformativa_Exception("O caminho [" + sCaminho + "] já existe");

                // Caso não exista, insere.
                objSP = new Stored_Procedure("sp_clsGrupo_Produto_Salvar_Inserir");
                // The path is not sent, so the procedure computes grprd_caminho_logico itself. The
                // Existe check above only guards against duplicate paths.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@grprd_nome", SqlDbType.VarChar, Nome.Trim());

                // Checa se tem Grupo Pai, se tiver guarda o ID
                if (Grupo_Pai != null)
                    objSP.Adicionar_Parametro("@grprd_pai_grprd_id", SqlDbType.Int, myGrupo_Pai.ID);
                else
                    objSP.Adicionar_Parametro("@grprd_pai_grprd_id", SqlDbType.Int, DBNull.Value);

            }
            else
            {
                // Caso ID não esteja em branco, então atualiza.
                objSP = new Stored_Procedure("sp_clsGrupo_Produto_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@grprd_id", SqlDbType.Int, ID);
            }

            objSP.Adicionar_Parametro("@grprd_classificacao", SqlDbType.VarChar, Classificacao);
            objSP.Adicionar_Parametro("@grprd_observacao", SqlDbType.VarChar, Observacoes);

            try
            {
                // Inserts run directly. Updates first read the stored name to decide whether the
                // paths must be rewritten.
                if (ID == int.MinValue)
                    myConexao.Executar_Stored_Procedure(objSP);
                else
                {
                    // Checa se mudou o nome do grupo.
                    string sNome_Db = myConexao.Pegar_Campo($"SELECT grprd_nome FROM Grupo_Produto WHERE grprd_id = {ID}").ToString().Trim();

                    // The stored name is trimmed and so is Nome here, so a name that differs only
                    // by surrounding spaces does not go through Renomear.
                    if (sNome_Db == Nome.Trim())
                        myConexao.Executar_Stored_Procedure(objSP);
                    else
                    {
                        // The procedure update and the path rename run under one transaction, so a
                        // failing rename does not leave the changes half done.
                        myConexao.Transacao_Begin();
                        try
                        {
                            myConexao.Executar_Stored_Procedure(objSP);
                            Renomear(Nome);
                        }
                        catch
                        {
                            myConexao.Fechar_e_Rollback();
                            throw;
                        }
                        myConexao.Transacao_Commit();
                    }
                }

            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only inserts take the returned key. Updates keep their ID.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                Caminho_Logico = sCaminho;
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
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Produto_Carregar_ID");
            objSP.Adicionar_Parametro("@grprd_id", SqlDbType.Int, ID);

            bool bResultado = default;

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Registros);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bResultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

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

            // Convert.ToInt32 throws if any of the int or date columns read here is null, except
            // the parent ID, which is checked for DBNull.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grprd_id"]);
            Nome = dsQry.Tables[0].Rows[0]["grprd_nome"].ToString();
            Caminho_Logico = dsQry.Tables[0].Rows[0]["grprd_caminho_logico"].ToString();
            Classificacao = dsQry.Tables[0].Rows[0]["grprd_classificacao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["grprd_observacao"].ToString();

            // Drops the cached parent so it is reloaded under the key read below.
            myGrupo_Pai = null;

            if (!dsQry.Tables[0].Rows[0]["grprd_pai_grprd_id"].Equals(DBNull.Value))
                myGrprd_pai_grprd_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grprd_pai_grprd_id"]);
            else
                myGrprd_pai_grprd_id = int.MinValue;

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["grprd_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["grprd_data_alteracao"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grprd_contador"]);
        }

        /// <summary>
        /// Método          : Pegar_Novo_Caminho, METODO_PADRAO
        /// Descrição       : Retorna o novo caminho que sobreescreve o caminho atual
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        private string Pegar_Novo_Caminho(string sCaminho_Completo_Sem_Unidade, string sNome_Pasta_Atual, string sNovo_Nome_Pasta)
        {
            // Replaces the last occurrence of the current folder, compared case-insensitively.
            // "A\B\C\" with current "C" and new "D" gives "A\B\D\". A folder found at position 0,
            // or not found at all, returns just the new name, "D\".
            int iPosicao_Pasta = sCaminho_Completo_Sem_Unidade.LastIndexOf(sNome_Pasta_Atual + "\\", StringComparison.OrdinalIgnoreCase);

            string sNovo_Caminho = string.Empty;

            if (iPosicao_Pasta > 0)
                sNovo_Caminho = sCaminho_Completo_Sem_Unidade.Substring(0, iPosicao_Pasta);

            return sNovo_Caminho + sNovo_Nome_Pasta + "\\";
        }

        /// <summary>
        /// Método          : Existe, METODO_PADRAO
        /// Descrição       : Retorna se um grupo com um caminho existe na tabela
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        private bool Existe(string sCaminho_Logico)
        {
            StringBuilder strSql = new StringBuilder();
            // The path is compared exactly as stored, including the trailing backslash.
            strSql.Append("SELECT COUNT(0) FROM Grupo_Produto WHERE grprd_caminho_logico = '" + Texto_Sql(sCaminho_Logico) + "'");

            int iQtde = Convert.ToInt32(myConexao.Pegar_Campo(strSql.ToString()));
            return iQtde > 0;
        }

        /// <summary>
        /// Método          : Renomear, METODO_PADRAO
        /// Descrição       : Método responsável por atualizar o nome do grupo e o caminho lógico dele e de seus subgrupos.
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        private void Renomear(string sNovo_Nome)
        {
            // Caso tenha algum espaço em branco, tira os espaços.
            sNovo_Nome = sNovo_Nome.Trim();

            // Checa se tem grupo pai para carregar o TREEVIEW CAMINHO_LOGICO
            string sCaminho_Novo = string.Empty;

            // The new path is rebuilt from the parent path. A top-level group gets just its name
            // and a backslash.
            if (Grupo_Pai != null)
                sCaminho_Novo = Grupo_Pai.Caminho_Logico + sNovo_Nome + "\\";
            else
                sCaminho_Novo = sNovo_Nome + "\\";

            // Checa se já existe o caminho calculado
            if (Existe(sCaminho_Novo))
                throw new MensagemInformativa_Exception("O caminho [" + sCaminho_Novo + "] já existe");

            // Caso não exista, atualiza.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine("UPDATE Grupo_Produto");
            strSql.AppendLine("SET");
            strSql.AppendLine("    grprd_caminho_logico = ");
            // STUFF swaps the first occurrence of the old path for the new one in this group and
            // in every row under it. With old "A\B\" and new "A\X\", the row "A\B\C\" becomes
            // "A\X\C\".
            strSql.AppendLine("        STUFF(grprd_caminho_logico,");
            strSql.AppendLine("            CHARINDEX('" + Texto_Sql(Caminho_Logico) + "', grprd_caminho_logico),");
            strSql.AppendLine("            LEN('" + Texto_Sql(Caminho_Logico) + "'),");
            strSql.AppendLine("            '" + Texto_Sql(sCaminho_Novo) + "'");
            strSql.AppendLine("        )");
            // The prefix test limits the update to this group and its descendants. The path is
            // rewritten before the name so both changes commit together.
            strSql.AppendLine("WHERE LEFT(grprd_caminho_logico, LEN('" + Texto_Sql(Caminho_Logico) + "')) = '" + Texto_Sql(Caminho_Logico) + "'");

            try
            {
                myConexao.Transacao_Begin();

                // Atualiza os itens do caminho lógico
                myConexao.Executar_Sql(strSql.ToString());

                // Atualiza o nome do grupo atual
                strSql = new StringBuilder();
                strSql.AppendLine("UPDATE Grupo_Produto");
                strSql.AppendLine("SET");
                strSql.AppendLine("    grprd_nome = '" + Texto_Sql(sNovo_Nome) + "'");
                strSql.AppendLine($"WHERE grprd_id = {ID}");
                myConexao.Executar_Sql(strSql.ToString());

                myConexao.Transacao_Commit();
                Caminho_Logico = sCaminho_Novo;
            }
            catch
            {
                // On any failure the transaction is rolled back and the connection closed before
                // the exception is rethrown.
                myConexao.Fechar_e_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Método          : Pegar_Estrutura_Grupos, METODO_PADRAO
        /// Descrição       : Método estático para carregar de uma <b> única vez toda a estrutura de grupos hierarquizada </b>. Essa função aumenta bastante o desempenho
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public static DataSet Pegar_Estrutura_Grupos(ConexaoSqlClient objConexao, string sRootName = "Grupo de Produtos")
        {
            // Loads the whole hierarchy in one call, with sRootName as the label of the root
            // level. The caller owns the returned DataSet.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Produto_Pegar_Estrutura");
            objSP.Adicionar_Parametro("@RootName", System.Data.SqlDbType.VarChar, sRootName);
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;

        }

        /// <summary>
        /// Método          : Texto_Sql, METODO_PADRAO
        /// Descrição       : Prepara um texto para ser usado entre aspas simples em um comando SQL.
        /// </summary>
        private static string Texto_Sql(string sValor)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal. Null stays
            // null.
            return sValor?.Replace("'", "''");
        }
    }

}
