/*
 * Models one group in a hierarchical chart of cash-flow accounts, stored with a parent key and a
 * nature of inflow or outflow. Salvar inserts or updates the group's own fields. The parent is set
 * only on insert and changed afterwards only through Mover, which checks the destination, walks up
 * the tree to refuse cycles, calls the move procedure and records an event. Carregar fills the
 * fields and the parent key and clears any cached parent object, which the
 * Grupo_Conta_Fluxo_Caixa_Pai property then loads on demand. A static method returns the whole
 * chart structure as a DataSet.
 */
using BriveVan.Objetos.Eventos;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;
using System;
using System.Data;
namespace BriveVan.Objetos
{
    public class clsGrupo_Conta_Fluxo_Caixa : ClasseBase
    {
        #region Enums
        public enum eNatureza
        {
            Indefinido = 0, Ingresso = 1, Desembolso = 2
        }
        #endregion

        #region Propriedades 
        public String ID { get; set; } = string.Empty;
        public String Codigo { get; set; } = string.Empty;
        public String Nome { get; set; } = string.Empty;
        public String Classificacao { get; set; } = string.Empty;
        public String Observacoes { get; set; } = string.Empty;
        public bool Inativo { get; set; }
        public clsGrupo_Conta_Fluxo_Caixa.eNatureza Natureza { get; set; }
        /// <summary>
        /// Parent group key as stored; empty means the group sits at the top of the chart. Outside
        /// code can only read it, and it stays in step with the cached parent object through the
        /// property setter and _Carregar_Campos.
        /// </summary>
        private string myCfgr_pai_fkey = string.Empty;

        public String Grupo_Conta_Fluxo_Caixa_Pai_ID
        {
            get
            {
                return myCfgr_pai_fkey;
            }
        }

        private clsGrupo_Conta_Fluxo_Caixa myGrupo_Conta_Fluxo_Caixa_Pai;
        /// <summary>
        /// Loads the parent on first read when a parent key exists and nothing is cached; returns
        /// null when the key is empty.
        /// </summary>
        public clsGrupo_Conta_Fluxo_Caixa Grupo_Conta_Fluxo_Caixa_Pai
        {
            get
            {
                if (myGrupo_Conta_Fluxo_Caixa_Pai == null && !String.IsNullOrWhiteSpace(myCfgr_pai_fkey))
                {
                    // With an open connection the parent reuses it. Otherwise the parent gets its
                    // own connection from the connection string, closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myGrupo_Conta_Fluxo_Caixa_Pai = new clsGrupo_Conta_Fluxo_Caixa(this.mySessao, myConexao);
                        myGrupo_Conta_Fluxo_Caixa_Pai.ID = myCfgr_pai_fkey;
                        myGrupo_Conta_Fluxo_Caixa_Pai.Carregar();
                    }
                    else
                    {
                        myGrupo_Conta_Fluxo_Caixa_Pai = new clsGrupo_Conta_Fluxo_Caixa(this.mySessao, myConexao.String_Conexao);
                        myGrupo_Conta_Fluxo_Caixa_Pai.ID = myCfgr_pai_fkey;
                        myGrupo_Conta_Fluxo_Caixa_Pai.Carregar();
                        myGrupo_Conta_Fluxo_Caixa_Pai.Conexao.Fechar();
                    }
                }
                return myGrupo_Conta_Fluxo_Caixa_Pai;
            }
            // Setting null empties the parent key, and setting a group copies its ID as the key,
            // so the assigned group should already have an ID. The setter saves nothing to the
            // database.
            set
            {
                myGrupo_Conta_Fluxo_Caixa_Pai = value;
                if (value != null)
                {
                    myCfgr_pai_fkey = this.myGrupo_Conta_Fluxo_Caixa_Pai.ID;
                }
                else
                {
                    myCfgr_pai_fkey = string.Empty;
                }
            }
        }
        #endregion

        public clsGrupo_Conta_Fluxo_Caixa(clsSessao objSessao) : base(objSessao) { }
        public clsGrupo_Conta_Fluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGrupo_Conta_Fluxo_Caixa(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Métodos
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (String.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 9);
                // Only the insert procedure receives the parent key, with DBNull for a top-level
                // group. Updates leave the parent unchanged, since Mover handles moves.
                if (!String.IsNullOrWhiteSpace(myCfgr_pai_fkey))
                {
                    objSP.Adicionar_Parametro("@cfgr_pai_fkey", SqlDbType.Char, myCfgr_pai_fkey);
                }
                else
                {
                    objSP.Adicionar_Parametro("@cfgr_pai_fkey", SqlDbType.Char, DBNull.Value);
                }
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cfgr_pkey", SqlDbType.Char, ID);
            }
            objSP.Adicionar_Parametro("@cfgr_desc", SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@cfgr_inativo", SqlDbType.Bit, Inativo);
            objSP.Adicionar_Parametro("@cfgr_classificacao", SqlDbType.VarChar, Classificacao);
            // Indefinido is sent as an empty string.
            if (Natureza == clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso)
            {
                objSP.Adicionar_Parametro("@cfgr_natu", SqlDbType.Char, "I");
            }
            else if (Natureza == clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso)
            {
                objSP.Adicionar_Parametro("@cfgr_natu", SqlDbType.Char, "D");
            }
            else
            {
                objSP.Adicionar_Parametro("@cfgr_natu", SqlDbType.Char, "");
            }
            objSP.Adicionar_Parametro("@cfgr_observacoes", SqlDbType.VarChar, Observacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Shown in place of a group name wherever the top of the chart is meant, both for a null
        /// destination and for a group without a parent.
        /// </summary>
        private const string cntTopo_Plano = "<TOPO DO PLANO>";

        /// <summary>
        /// Moves this group under objGrupo_Destino, or to the top of the chart when it is null.
        /// Returns false without calling the move procedure or logging when the group already has
        /// that parent, and true after a move and its event. Rule violations throw
        /// MensagemInformativa_Exception with a message for the user.
        /// </summary>
        public bool Mover(clsGrupo_Conta_Fluxo_Caixa objGrupo_Destino, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            string sNomeGrupoOrigem = _Nome_Grupo(this);
            string sGrupoDestinoID = objGrupo_Destino == null ? string.Empty : objGrupo_Destino.ID.Trim();
            string sNomeGrupoDestino = objGrupo_Destino == null ? cntTopo_Plano : _Nome_Grupo(objGrupo_Destino);

            if (objGrupo_Destino != null)
            {
                // Checks run in order: inactive destination, then differing nature, then a cycle,
                // and the first failure stops the move. They run even when the destination is
                // already the current parent.
                if (objGrupo_Destino.Inativo)
                {
                    throw new MensagemInformativa_Exception("O grupo " + sNomeGrupoDestino + " está inativo e não recebe outros grupos. Para resolver, escolha outro grupo ou reative este.");
                }
                else if (objGrupo_Destino.Natureza != this.Natureza)
                {
                    throw new MensagemInformativa_Exception(String.Format("O grupo {0} é de {1} e o grupo {2} é de {3}. Para resolver, escolha um grupo da mesma natureza.",
                            sNomeGrupoOrigem, this.Natureza, sNomeGrupoDestino, objGrupo_Destino.Natureza));
                }
                else
                {
                    // Walks up from the destination, loading each ancestor on the shared
                    // connection, and refuses the move if it meets this group. Moving A into C,
                    // where C's parent is B and B's parent is A, visits C, B, then A and throws;
                    // moving a group into itself matches at once. The walk stops at the top, at an
                    // ancestor that does not load, or after 50 steps.
                    string sNodeID_Atual = sGrupoDestinoID;
                    for (int n = 0; n < 50 && !sNodeID_Atual.IsNullOrWhiteSpace(); n++)
                    {
                        if (sNodeID_Atual == this.ID.Trim())
                        {
                            throw new MensagemInformativa_Exception("O grupo " + sNomeGrupoOrigem + " não pode ir para dentro de " + sNomeGrupoDestino + ", porque "
                                    + sNomeGrupoDestino + " está dentro dele. Para resolver, escolha um grupo fora de " + sNomeGrupoOrigem + ".");
                        }
                        clsGrupo_Conta_Fluxo_Caixa objGrupoPai = new clsGrupo_Conta_Fluxo_Caixa(this.mySessao, this.myConexao);
                        objGrupoPai.ID = sNodeID_Atual;
                        if (!objGrupoPai.Carregar()) break;
                        sNodeID_Atual = objGrupoPai.Grupo_Conta_Fluxo_Caixa_Pai_ID.Trim();
                    }
                }
            }

            // Both keys are trimmed, as Char columns can come back padded with spaces, so a padded
            // stored key still matches the destination ID.
            if (myCfgr_pai_fkey.Trim() == sGrupoDestinoID) return false;

            // The current parent's name is taken before the move, because the parent property is
            // replaced afterwards and the log needs both the old and new names.
            string sNomeGrupoAtualPai = this.myCfgr_pai_fkey.IsNullOrWhiteSpace() ? cntTopo_Plano : _Nome_Grupo(this.Grupo_Conta_Fluxo_Caixa_Pai);

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Mover");
            objSP.Adicionar_Parametro("@cfgr_pkey", SqlDbType.Char, ID);
            if (objGrupo_Destino != null)
            {
                objSP.Adicionar_Parametro("@cfgr_pai_fkey", SqlDbType.Char, sGrupoDestinoID);
            }
            else
            {
                objSP.Adicionar_Parametro("@cfgr_pai_fkey", SqlDbType.Char, DBNull.Value);
            }
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Updates the cached parent and the parent key in memory to match the database,
            // without reloading.
            this.Grupo_Conta_Fluxo_Caixa_Pai = objGrupo_Destino;

            // The event text reads old parent → new parent; moving a top-level group under group
            // 1.2 named Vendas gives "<TOPO DO PLANO> → 1.2 - Vendas". The same text goes to the
            // XML observations under Grupo_Superior.
            clsCALTARIX_Evento_Params_Full objLog_Params = new clsCALTARIX_Evento_Params_Full();
            objLog_Params.Fonte = Log_Params.Fonte;
            objLog_Params.Documento = this.Codigo.Trim() + " - " + this.Nome.Trim();
            objLog_Params.Info_Chave = this.ID;
            objLog_Params.Info_Observacoes = "Grupo superior: " + sNomeGrupoAtualPai + " → " + sNomeGrupoDestino;
            objLog_Params.Info_Observacoes_XML.Add("Grupo_Superior", sNomeGrupoAtualPai + " → " + sNomeGrupoDestino);
            clsCALTARIX_Evento.Registrar_Evento(this.mySessao, this.myConexao, Eventos.eEventos.Financeiro_Plano_Contas_Grupo_Movido, objLog_Params);
            return true;
        }

        /// <summary>
        /// Builds the display name used in messages and the log: "Classificacao - Nome" when a
        /// classification exists, otherwise Nome alone, and the top-of-chart text for null.
        /// </summary>
        private static string _Nome_Grupo(clsGrupo_Conta_Fluxo_Caixa objGrupo)
        {
            if (objGrupo == null) return cntTopo_Plano;
            if (objGrupo.Classificacao.IsNullOrWhiteSpace())
            {
                return objGrupo.Nome.Trim();
            }
            else
            {
                return objGrupo.Classificacao.Trim() + " - " + objGrupo.Nome.Trim();
            }
        }

        /// <summary>
        /// Returns whether a row exists for ID, leaving the fields as they were when none does.
        /// Throws if ID is blank.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Carregar_ID");
            objSP.Adicionar_Parametro("@cfgr_pkey", SqlDbType.VarChar, ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cfgr_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["cfgr_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["cfgr_desc"].ToString();
            this.Classificacao = dsQry.Tables[0].Rows[0]["cfgr_classificacao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["cfgr_observacoes"].ToString();
            this.myCfgr_pai_fkey = dsQry.Tables[0].Rows[0]["cfgr_pai_fkey"].ToString();
            // Drops any cached parent so the lazy property loads the parent matching the new key.
            this.myGrupo_Conta_Fluxo_Caixa_Pai = null;

            if (dsQry.Tables[0].Rows[0]["cfgr_natu"].ToString() == "I")
            {
                this.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso;
            }
            else if (dsQry.Tables[0].Rows[0]["cfgr_natu"].ToString() == "D")
            {
                this.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso;
            }
            else
            {
                this.Natureza = clsGrupo_Conta_Fluxo_Caixa.eNatureza.Indefinido;
            }
            this.Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cfgr_inativo"]);

        }

        /// <summary>
        /// Static: the caller supplies the connection and owns the returned DataSet.
        /// bIncluir_Inativos and the root label go to the procedure unchanged.
        /// </summary>
        public static DataSet Pegar_Estrutura_Plano_Contas(CALTARIX.ConexaoSqlClient objConexao, bool bIncluir_Inativos, string sRootName = "Plano de Contas Gerencial")
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Conta_Fluxo_Caixa_Pegar_Estrutura_Plano_Contas");
            objSP.Adicionar_Parametro("@Incluir_Inativos", SqlDbType.Bit, bIncluir_Inativos);
            objSP.Adicionar_Parametro("@RootName", SqlDbType.VarChar, sRootName);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
        #endregion
    }
}
