/*
 * Maps a cash-flow account row to an object and saves or loads it through stored procedures on the
 * ClasseBase connection. Salvar inserts when ID is blank, sending the group key or DBNull, and
 * otherwise updates by ID. Carregar fetches by ID, and _Carregar_Campos copies the first row into
 * the properties. Enumerations travel as codes: Natureza as "I", "D" or an empty string, and
 * Recorrencia and Variacao as their numeric values. The owning group is kept as a key and loaded
 * into Grupo_Plano_Contas only when that property is first read.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.FCI.Objetos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsConta_Fluxo_Caixa : ClasseBase
    {
        /// <summary>
        /// Ingresso and Desembolso take 1 and 2 by implicit numbering, but Salvar stores them as
        /// the letters "I" and "D", not as numbers.
        /// </summary>
        public enum eNatureza { Indefinido = 0, Ingresso, Desembolso }
        /// <summary>
        /// Numbered 0, 1 and 2; Salvar sends the number, so Recorrente is stored as 1.
        /// </summary>
        public enum eRecorrencia { Nao_Especificado, Recorrente, Nao_Recorrente }
        public enum eVariacao { Nao_Especificado, Valor_Fixo, Valor_Variavel }

        /// <summary>
        /// Group key, set by the Grupo_Plano_Contas setter and by _Carregar_Campos, and read by the
        /// lazy getter and by Salvar on insert.
        /// </summary>
        private string myCafl_cfgr_fkey = string.Empty;

        /// <summary>
        /// Cached group object, null until it is loaded or assigned; _Carregar_Campos resets it to
        /// null.
        /// </summary>
        private clsGrupo_Conta_Fluxo_Caixa myGrupo_Plano_Contas = null;

        #region "Propriedades"

        /// <summary>
        /// Read-only view of the group key, so callers can see the link without triggering the
        /// database load in Grupo_Plano_Contas.
        /// </summary>
        public string Grupo_Plano_Contas_ID
        {
            get => myCafl_cfgr_fkey;
        }

        /// <summary>
        /// Retorna o plano de contas ao qual a conta pertence.
        /// </summary>
        public clsGrupo_Conta_Fluxo_Caixa Grupo_Plano_Contas
        {
            get
            {
                //Caso o usuário queira que retorne o grupo, mas perceba que o objeto não foi carregado e tem 
                //um ID de grupo preenchido, carrega autoamticamente o grupo
                if (myGrupo_Plano_Contas == null && !myCafl_cfgr_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the group; if it is closed, the group gets
                    // its own from the same connection string, and that connection is closed after
                    // Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGrupo_Plano_Contas = new clsGrupo_Conta_Fluxo_Caixa(mySessao, myConexao);
                        myGrupo_Plano_Contas.ID = myCafl_cfgr_fkey;
                        myGrupo_Plano_Contas.Carregar();
                    }
                    else
                    {
                        myGrupo_Plano_Contas = new clsGrupo_Conta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myGrupo_Plano_Contas.ID = myCafl_cfgr_fkey;
                        myGrupo_Plano_Contas.Carregar();
                        myGrupo_Plano_Contas.Conexao.Fechar();
                    }
                }
                return myGrupo_Plano_Contas;
            }

            // Keeps the key in step with the object: a null group clears the key to empty, which
            // also stops the getter from loading it again.
            set
            {
                myGrupo_Plano_Contas = value;
                if (value != null)
                    myCafl_cfgr_fkey = myGrupo_Plano_Contas.ID;
                else
                    myCafl_cfgr_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Chave primária da tabela.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Armazena se a conta esta inativa, Inativa = 1 e Ativa = 0
        /// </summary>
        public bool Inativo { get; set; } = false;

        /// <summary>
        /// Código definido pelo usuário.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Nome da conta.
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Úsado para ordenar a exibição dos itens por prioridade de exibição.
        /// </summary>
        public string Classificacao { get; set; } = string.Empty;

        /// <summary>
        /// Indica se a conta é uma entrada ou uma saída.
        /// </summary>
        public eNatureza Natureza { get; set; } = eNatureza.Indefinido;

        /// <summary>
        /// Descrição do uso da conta.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Código da conta no Atmos Domínio.
        /// </summary>
        public string Conta_Contabil { get; set; } = string.Empty;

        /// <summary>
        /// Indica se o item é recorrente ou não recorrente.
        /// </summary>
        public eRecorrencia Recorrencia { get; set; } = eRecorrencia.Nao_Especificado;

        /// <summary>
        /// Indica se algum lançamento dessa conta possui o valor variável.
        /// </summary>
        public eVariacao Variacao { get; set; } = eVariacao.Nao_Especificado;

        /// <summary>
        /// Indica se os lançamentos desta conta não farão parte do processo de simulação do fluxo de caixa atual.
        /// </summary>
        public bool Ignorar_Processo_Fluxo_Caixa { get; set; } = false;

        #endregion Propriedades

        #region Construtores

        public clsConta_Fluxo_Caixa(clsSessao objSessao) : base(objSessao) { }

        public clsConta_Fluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsConta_Fluxo_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        #region Métodos Públicos

        /// <summary>
        /// Salva os dados do objeto no banco.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Only the insert sends @cafl_cfgr_fkey, and a blank key goes as DBNull.Value so
                // the column is stored as null rather than blanks; the update call carries no
                // group key.
                if (!myCafl_cfgr_fkey.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@cafl_cfgr_fkey", SqlDbType.Char, myCafl_cfgr_fkey, false);
                else
                    objSP.Adicionar_Parametro("@cafl_cfgr_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cafl_pkey", SqlDbType.Char, ID, false);
            }
            objSP.Adicionar_Parametro("@cafl_desc", System.Data.SqlDbType.VarChar, Nome, false);
            // Indefinido is sent as an empty string, which _Carregar_Campos reads back as
            // Indefinido.
            if (Natureza == eNatureza.Ingresso)
                objSP.Adicionar_Parametro("@cafl_natu", System.Data.SqlDbType.Char, "I", false);
            else if (Natureza == eNatureza.Desembolso)
                objSP.Adicionar_Parametro("@cafl_natu", System.Data.SqlDbType.Char, "D", false);
            else
                objSP.Adicionar_Parametro("@cafl_natu", System.Data.SqlDbType.Char, "", false);
            objSP.Adicionar_Parametro("@cafl_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@cafl_conta_contabil", System.Data.SqlDbType.VarChar, Conta_Contabil, false);
            objSP.Adicionar_Parametro("@cafl_ignorar_fluxo", System.Data.SqlDbType.Bit, Ignorar_Processo_Fluxo_Caixa, false);
            objSP.Adicionar_Parametro("@cafl_inativo", System.Data.SqlDbType.Bit, Inativo, false);
            // @cafl_contrapartida_pagar is always sent as false; no property feeds it.
            objSP.Adicionar_Parametro("@cafl_contrapartida_pagar", System.Data.SqlDbType.Bit, false, false);
            // Enum values go out as numbers; Variacao.Valor_Variavel, for example, is sent as 2.
            objSP.Adicionar_Parametro("@cafl_recorrencia", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Recorrencia), false);
            objSP.Adicionar_Parametro("@cafl_variacao", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Variacao), false);
            objSP.Adicionar_Parametro("@cafl_classificacao", System.Data.SqlDbType.VarChar, Classificacao, false);
            // A failure is rethrown translated before the ID check, so ID stays blank after a
            // failed insert.
            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            // ID is still blank only on the insert path, so the key returned through @chave
            // becomes the ID.
            if (string.IsNullOrWhiteSpace(ID)) //Quando inserir recupera o ID gerado
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Blank IDs are rejected before any database call.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Carregar_ID");
            objSP.Adicionar_Parametro("@cafl_pkey", System.Data.SqlDbType.VarChar, ID, false);
            try { myConexao.Carregar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            // True when at least one row came back; only row 0 is applied, and with no rows the
            // properties keep their values. The count is read before the DataSet is disposed.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }


        #endregion Métodos Públicos

        #region Métodos Privados

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Flags the object as loaded and copies row 0 into the properties; the caller must
            // have checked that a row exists.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cafl_pkey"].ToString();
            // Convert.ToBoolean accepts the bool a bit column returns but throws on DBNull, so
            // cafl_inativo and cafl_ignorar_fluxo need values.
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cafl_inativo"]);
            Codigo = dsQry.Tables[0].Rows[0]["cafl_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cafl_desc"].ToString();
            myCafl_cfgr_fkey = dsQry.Tables[0].Rows[0]["cafl_cfgr_fkey"].ToString();
            // Dropping the cached group makes the Grupo_Plano_Contas getter load the group for the
            // key just read, instead of returning one tied to an earlier key.
            myGrupo_Plano_Contas = null;
            Classificacao = dsQry.Tables[0].Rows[0]["cafl_classificacao"].ToString();
            // Exact match: only "I" and "D" are recognised, and any other text, including a DBNull
            // read as empty, becomes Indefinido.
            if (dsQry.Tables[0].Rows[0]["cafl_natu"].ToString() == "I")
                Natureza = eNatureza.Ingresso;
            else if (dsQry.Tables[0].Rows[0]["cafl_natu"].ToString() == "D")
                Natureza = eNatureza.Desembolso;
            else
                Natureza = eNatureza.Indefinido;
            Observacoes = dsQry.Tables[0].Rows[0]["cafl_memo"].ToString();
            Conta_Contabil = dsQry.Tables[0].Rows[0]["cafl_conta_contabil"].ToString();
            Ignorar_Processo_Fluxo_Caixa = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cafl_ignorar_fluxo"]);
            // The integer is cast straight to the enum with no range check, so a stored 5 yields
            // an eRecorrencia value that matches no named member.
            Recorrencia = (eRecorrencia)Convert.ToInt32(dsQry.Tables[0].Rows[0]["cafl_recorrencia"]);
            Variacao = (eVariacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["cafl_variacao"]);
        }



        #endregion

    }
}
