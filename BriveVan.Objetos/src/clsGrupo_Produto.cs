/*
 * Stores product groups as a tree. Each group may have a parent and carries a logical path built
 * from its ancestors' names and its own, each followed by a backslash: a parent path "A\" plus the
 * name "B" gives "A\B\". Salvar inserts after checking that the path is unique, or updates. When
 * the stored name differs from Nome, the update and Renomear run together in a transaction, and
 * Renomear rewrites the path prefix of this group and all its descendants before storing the new
 * name. The parent is held as an int key with int.MinValue meaning none, and is loaded lazily.
 */
using CALTARIX;
using CALTARIX.Exceptions;

using System;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos
{
    public class clsGrupo_Produto : ClasseBase
    {
        /// <summary>
        /// int.MinValue marks "no parent". It pairs with NULL in the database both when loading and
        /// when inserting.
        /// </summary>
        private int myGrprd_pai_grprd_id = int.MinValue;

        private clsGrupo_Produto myGrupo_Pai = null;

        /// <summary>
        /// Filled from grprd_contador when loading. Salvar never sends it.
        /// </summary>
        public int Contador
        {
            get;
            set;
        }

                /// <summary>
                /// Gives the raw parent key without triggering a load. It is int.MinValue when the
                /// group has no parent.
                /// </summary>
                public int Grupo_Pai_ID => myGrprd_pai_grprd_id;

                /// <summary>
                /// Loads the parent on first read and caches it, sharing the connection when it is
                /// open and otherwise opening and then closing a separate one. The setter accepts
                /// null, which resets the key to int.MinValue.
                /// </summary>
                public clsGrupo_Produto Grupo_Pai
        {
            get
            {
                if(myGrupo_Pai == null)
                {
                    if(myGrprd_pai_grprd_id != int.MinValue)
                    {
                        if(myConexao.Estado_Conexao == ConnectionState.Open)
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
                }
                return myGrupo_Pai;
            }
            set
            {
                myGrupo_Pai = value;
                if(myGrupo_Pai != null)
                {
                    myGrprd_pai_grprd_id = myGrupo_Pai.ID;
                }
                else
                {
                    myGrprd_pai_grprd_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// int.MinValue means the group is not yet saved; Salvar relies on this to choose the
        /// insert path.
        /// </summary>
        public int ID
        {
            get;
            set;
        } = int.MinValue;

        public string Nome
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Read-only outside this class; a load, an insert or a rename sets it.
        /// </summary>
        public string Caminho_Logico
        {
            get;
            private set;
        } = string.Empty;

        public string Classificacao
        {
            get;
            set;
        } = string.Empty;

        public string Observacoes
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Both dates are filled only by loading, and Salvar does not send them.
        /// </summary>
        public DateTime Data_Criacao
        {
            get;
            set;
        } = DateTime.MinValue;

        public DateTime Data_Alteracao
        {
            get;
            set;
        } = DateTime.MinValue;

        public clsGrupo_Produto(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsGrupo_Produto(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }

        public clsGrupo_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure objSP;
            string sCaminho = string.Empty;


            //Inserindo_____________________________________________________________________________________________
            if(ID == int.MinValue)
            {
                // Here the path is built for the duplicate check and kept as Caminho_Logico after
                // the insert; the procedure receives the name and the parent ID, not the path.
                if(Grupo_Pai != null)
                {
                    // For example, a parent path "A\" and Nome " B " give "A\B\", because the name
                    // is trimmed first.
                    sCaminho = Grupo_Pai.Caminho_Logico + Nome.Trim() + "\\";
                }
                else
                {
                    sCaminho = Nome.Trim() + "\\";
                }

                if(Existe(sCaminho))
                {
                    throw new MensagemInformativa_Exception("O caminho [" + sCaminho + "] já existe");
                }

                objSP = new Stored_Procedure("sp_clsGrupo_Produto_Salvar_Inserir");

                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@grprd_nome", SqlDbType.VarChar, Nome.Trim(), false);


                if(Grupo_Pai != null)
                {
                    // myGrupo_Pai is already filled here, because the Grupo_Pai getter in the
                    // condition above loaded and cached it.
                    objSP.Adicionar_Parametro("@grprd_pai_grprd_id", SqlDbType.Int, myGrupo_Pai.ID, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@grprd_pai_grprd_id", SqlDbType.Int, DBNull.Value, false);
                }



            }
            else
            {
                // The update procedure does not receive the name. A name change reaches the table
                // only through Renomear, below.
                objSP = new Stored_Procedure("sp_clsGrupo_Produto_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@grprd_id", SqlDbType.Int, ID, false);
            }

            // Classification and notes are sent on both the insert and the update path.
            objSP.Adicionar_Parametro("@grprd_classificacao", SqlDbType.VarChar, Classificacao, false);
                objSP.Adicionar_Parametro("@grprd_observacao", SqlDbType.VarChar, Observacoes, false);


            try
            {
                if (ID == int.MinValue)
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                }
                else
                {
                    // Renomeando se necessario 
                    string sNome_Salvo = myConexao.Pegar_Campo("SELECT grprd_nome FROM Grupo_Produto WHERE grprd_id = " + ID, null).ToString().Trim();
                    // The stored name is trimmed and compared with the trimmed Nome case-sensitively,
                    // so a change of case alone also goes through the rename path.
                    if(sNome_Salvo == Nome.Trim())
                    {
                        // The name is unchanged, so only the update procedure runs, without a
                        // transaction.
                        myConexao.Executar_Stored_Procedure(objSP);
                    }
                    else
                    {
                        // The transaction covers both the update and the rename. If either fails,
                        // Fechar_e_Rollback undoes them and the rethrow is translated by the outer
                        // catch.
                        myConexao.Transacao_Begin();
                        try
                        {
                            myConexao.Executar_Stored_Procedure(objSP);
                            this.Renomear(Nome);
                        }
                        catch
                        {
                            myConexao.Fechar_e_Rollback();
                            throw;
                        }
                        myConexao.Transacao_Commit(false);
                    }
                }
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }


            // ID is still int.MinValue only after a successful insert. Here it takes the returned
            // key, and Caminho_Logico takes the path built earlier; plain updates leave the path
            // unchanged.
            if(ID == int.MinValue)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                Caminho_Logico = sCaminho;
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns whether a row was found; with no row the fields keep their values. A group that
        /// was never saved throws before any query runs.
        /// </summary>
        public bool Carregar()
        {
            if(ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGrupo_Produto_Carregar_ID");
            myStored_Procedure.Adicionar_Parametro("@grprd_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.SP_Retorna_TableName);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if(myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;

            return bRetorno;

        }

        /// <summary>
        /// A NULL parent column becomes int.MinValue. The cached parent is cleared so that
        /// Grupo_Pai reloads it for the new key. A DBNull in either date or in the counter makes
        /// the conversion throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grprd_id"]);
            Nome = dsQry.Tables[0].Rows[0]["grprd_nome"].ToString();
            Caminho_Logico = dsQry.Tables[0].Rows[0]["grprd_caminho_logico"].ToString();
            Classificacao = dsQry.Tables[0].Rows[0]["grprd_classificacao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["grprd_observacao"].ToString();
            myGrupo_Pai = null;

            if (!dsQry.Tables[0].Rows[0]["grprd_pai_grprd_id"].Equals(DBNull.Value))
            {
                myGrprd_pai_grprd_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grprd_pai_grprd_id"]);
            }
            else
            {
                myGrprd_pai_grprd_id = int.MinValue;
            }

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["grprd_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["grprd_data_alteracao"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["grprd_contador"]);
        }

        /// <summary>
        /// Finds the last case-insensitive match of the current name plus a backslash, keeps the
        /// text before it, and appends the new name and a backslash, dropping anything after the
        /// match. For example ("A\B\X\", "B", "C") finds "B\" at index 2 and returns "A\C\". When
        /// the match is at index 0 or absent, only the new name is returned: ("B\", "B", "C") gives
        /// "C\".
        /// </summary>
        private string Pegar_Novo_Caminho(string sCaminho_Completo_Sem_Unidade, string sNome_Pasta_Atual, string sNovo_Nome_Pasta)
        {
            int i = sCaminho_Completo_Sem_Unidade.LastIndexOf(sNome_Pasta_Atual + "\\", StringComparison.OrdinalIgnoreCase);
            string sCaminho = string.Empty;
            if (i > 0)
                sCaminho = sCaminho_Completo_Sem_Unidade.Substring(0, i);
            
            

            return sCaminho + sNovo_Nome_Pasta + "\\";
        }

        /// <summary>
        /// Counts rows whose stored path equals the given one, with single quotes doubled so the
        /// literal stays intact. Any count above zero means the path is taken.
        /// </summary>
        private bool Existe (string sCaminho_Logico)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT COUNT(0) FROM Grupo_Produto WHERE grprd_caminho_logico = '" + sCaminho_Logico.Replace("'", "''") + "'");

            return Convert.ToInt32(myConexao.Pegar_Campo(sb.ToString(), null)) > 0;
        }
            
        /// <summary>
        /// Builds the new path from the parent's path and the trimmed name, so only the last
        /// segment changes. A path that already exists is rejected before any update runs.
        /// </summary>
        private void Renomear(string sNovo_Nome)
        {
            sNovo_Nome = sNovo_Nome.Trim();

            string sCaminho = string.Empty;
            if (Grupo_Pai != null)
            {
                sCaminho = Grupo_Pai.Caminho_Logico + sNovo_Nome + "\\";
            }
            else
            {
                sCaminho = sNovo_Nome + "\\";
            }
            
            if(Existe(sCaminho))
            {
                throw new MensagemInformativa_Exception("O caminho [" + sCaminho + "] já existe");
            }
                

            // Single quotes in the current path are doubled once here, and the same escaped text
            // is reused in all three places below.
            string sCaminho_Atual_Sql = Caminho_Logico.Replace("'", "''");

            StringBuilder sb = new StringBuilder();

            // Example: with current path "A\B\" and new path "A\C\", the row "A\B\X\" matches at
            // position 1. STUFF replaces LEN("A\B\") = 4 characters there, giving "A\C\X\".
            sb.AppendLine("UPDATE Grupo_Produto");
            sb.AppendLine("SET");
            sb.AppendLine("    grprd_caminho_logico = ");
            sb.AppendLine("        STUFF(grprd_caminho_logico,");
            sb.AppendLine("            CHARINDEX('" + sCaminho_Atual_Sql + "', grprd_caminho_logico),");
            sb.AppendLine("            LEN('" + sCaminho_Atual_Sql + "'),");
            sb.AppendLine("            '" + sCaminho.Replace("'", "''") +"'");
            sb.AppendLine("        )");
            // Selects only rows whose path begins with the current path, meaning this group and
            // its descendants. The trailing backslash keeps a sibling such as "A\BB\" from
            // matching "A\B\".
            sb.AppendLine("WHERE LEFT(grprd_caminho_logico, LEN('" + sCaminho_Atual_Sql + "')) = '" + sCaminho_Atual_Sql + "'");

            try
            {
                // The path rewrite and the name update run in one transaction. On any failure both
                // are rolled back and the exception is rethrown.
                myConexao.Transacao_Begin();
                myConexao.Executar_Sql(sb.ToString());
                sb = new StringBuilder();
                sb.AppendLine("UPDATE Grupo_Produto");
                sb.AppendLine("SET");
                sb.AppendLine("    grprd_nome = '" + sNovo_Nome.Replace("'", "''") + "'");
                sb.AppendLine("WHERE grprd_id = " + ID);
                myConexao.Executar_Sql(sb.ToString());
                myConexao.Transacao_Commit(false);
                // Caminho_Logico is updated only after the commit succeeds, so on failure it keeps
                // the old path.
                Caminho_Logico = sCaminho;
            }
            catch
            {
                myConexao.Fechar_e_Rollback();
                throw;
            }

        }

        public static DataSet Pegar_Estrutura_Grupos(CALTARIX.ConexaoSqlClient objConexao, string sRootName = "Grupo de Produtos")
        {
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_clsGrupo_Produto_Pegar_Estrutura");
            myStored_Procedure.Adicionar_Parametro("@RootName", SqlDbType.VarChar, sRootName, false);


            objConexao.Carregar_Stored_Procedure(myStored_Procedure);

            return myStored_Procedure.Retorno_DataSet;
        }
    }
}
