/*
 * Represents a cash-flow account that is read from and written to the database through stored
 * procedures on the inherited connection. Carregar fetches one row by ID, and _Carregar_Campos
 * copies its columns into the properties. Salvar inserts when ID is blank and takes the new key
 * from the return parameter; otherwise it updates by ID. The group is held two ways, as the key
 * string myCafl_cfgr_fkey and as a lazily loaded group object, and the Grupo_Plano_Contas setter
 * keeps the two in step. Mover_Grupo checks the target group, runs the move procedure, updates the
 * local group and records an event naming the old and new groups.
 */
using CALTARIX.Extensions;
using System.Data;
using System;
using CALTARIX;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
    public class clsConta_Fluxo_Caixa : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Stored as one character in cafl_natu: Ingresso as "I", Desembolso as "D" and Indefinido
        /// as an empty string. Any other stored value loads back as Indefinido.
        /// </summary>
        public enum eNatureza
        {
            Indefinido = 0, /// <summary>Conta de Ingresso - geralmente uma conta de caráter de receita.  (I)</summary>
            Ingresso = 1, /// <summary>Conta de Desembolso - geralmente uma conta de caráter de despesa.   (D)</summary>
            Desembolso = 2
        }
        //CAFL_CFGR_FKEY
        private clsGrupo_Conta_Fluxo_Caixa myGrupo_Plano_Contas;

        public bool Inativo { get; set; }

        /// <summary>Natureza da conta.</summary>
        public clsConta_Fluxo_Caixa.eNatureza Natureza { get; set; }
    
        /// <summary>
        /// Returns the raw group key without loading the group, so reading it costs no database
        /// call. It is empty when the account has no group.
        /// </summary>
        public string Grupo_Plano_Contas_ID
        {
            get { return myCafl_cfgr_fkey; }
        }
        public clsGrupo_Conta_Fluxo_Caixa Grupo_Plano_Contas
        {
            get
            {
                // Loads only when nothing is cached and a group key exists. With an empty key the
                // getter returns null.
                if (myGrupo_Plano_Contas == null && !myCafl_cfgr_fkey.IsNullOrWhiteSpace())
                {
                    // An already open shared connection is reused. Otherwise the group gets its
                    // own connection from the connection string, and that connection is closed
                    // right after loading so none is left open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set
            {
                myGrupo_Plano_Contas = value;
                // Keeps the key in step with the object. Assigning null clears the key, so the
                // account then counts as having no group.
                if (value != null)
                {
                    myCafl_cfgr_fkey = myGrupo_Plano_Contas.ID;
                }
                else
                {
                    myCafl_cfgr_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Group key as read from cafl_cfgr_fkey. Salvar sends it on insert, and Mover_Grupo
        /// compares against it.
        /// </summary>
        private string myCafl_cfgr_fkey = string.Empty;
        public string Classificacao { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;
        public string Conta_Contabil { get; set; } = string.Empty;

        public bool Ignorar_Processo_Fluxo_Caixa { get; set; }
        public bool Contrapartida_Pagar { get; set; }
        

        public clsConta_Fluxo_Caixa.eRecorrencia Recorrencia { get; set; }

        public clsConta_Fluxo_Caixa.eVariacao Variacao { get; set; }

        /// <summary>Indica se uma item recorrente está com um valor variável.</summary>
        public enum eVariacao
        {
            Nao_Especificado = 0,
            Valor_Fixo = 1,
            Valor_Variavel = 2
        }
        /// <summary>Indica se uma item é recorrente.</summary>
        public enum eRecorrencia
        {
            Nao_Especificado = 0,
            Recorrente = 1,
            Nao_Recorrente = 2
        }

        #region Construtor

        /// <summary>
        /// The null session is cast to clsSessao to pick the session-only base constructor.
        /// </summary>
        public clsConta_Fluxo_Caixa() : base((clsSessao)null) { }
        public clsConta_Fluxo_Caixa(clsSessao objSessao) : base(objSessao)
        {
            
        }
        public clsConta_Fluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }
        public clsConta_Fluxo_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao,objConexao)
        {
            
        }
        #endregion

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID)) // Inserir
            {
                objSP = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                
                // Only the insert sends the group key, and an empty key goes as DBNull. On update
                // the group is not sent, so a group change goes through Mover_Grupo.
                if (!myCafl_cfgr_fkey.IsNullOrWhiteSpace())
                    objSP.Adicionar_Parametro("@cafl_cfgr_fkey", SqlDbType.Char, myCafl_cfgr_fkey, false);
                else
                    objSP.Adicionar_Parametro("@cafl_cfgr_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            else // Atualizar
            {
                objSP = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cafl_pkey", SqlDbType.Char, ID, false);
            }
            
            objSP.Adicionar_Parametro("@cafl_desc", SqlDbType.VarChar, Nome, false);
            // Maps the nature to its stored code. For example, Desembolso is sent as "D" and
            // Indefinido as "".
            if (Natureza == clsConta_Fluxo_Caixa.eNatureza.Ingresso)
                objSP.Adicionar_Parametro("@cafl_natu", SqlDbType.Char, "I", false);
            else if (Natureza == clsConta_Fluxo_Caixa.eNatureza.Desembolso)
                objSP.Adicionar_Parametro("@cafl_natu", SqlDbType.Char, "D", false);
            else
                objSP.Adicionar_Parametro("@cafl_natu", SqlDbType.Char, "", false);
            
            objSP.Adicionar_Parametro("@cafl_memo", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@cafl_conta_contabil", SqlDbType.VarChar, Conta_Contabil, false);
            objSP.Adicionar_Parametro("@cafl_ignorar_fluxo", SqlDbType.Bit, Ignorar_Processo_Fluxo_Caixa, false);
            objSP.Adicionar_Parametro("@cafl_inativo", SqlDbType.Bit, Inativo, false);
            objSP.Adicionar_Parametro("@cafl_contrapartida_pagar", SqlDbType.Bit, Contrapartida_Pagar, false);
            // Recorrencia and Variacao are sent as their numeric enum values, for example
            // Recorrente as 1 and Valor_Variavel as 2.
            objSP.Adicionar_Parametro("@cafl_recorrencia", SqlDbType.TinyInt, Convert.ToInt16(Recorrencia), false);
            objSP.Adicionar_Parametro("@cafl_variacao", SqlDbType.TinyInt, Convert.ToInt16(Variacao), false);
            objSP.Adicionar_Parametro("@cafl_classificacao", SqlDbType.VarChar, Classificacao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                // Any failure is passed through Traduzir_Erro and rethrown, so callers see the
                // translated exception.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only on the insert path. There, the returned key becomes the ID (a
            // return of 42 gives "42") and the object counts as loaded, so a second Salvar updates
            // instead of inserting again.
            if (string.IsNullOrWhiteSpace(ID)) // Inserir
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>Move uma conta entre grupos.</summary>
        /// <param name="objGrupo_Destino">Grupo onde a conta será movida.</param>
        /// <param name="Log_Params">Parâmetros do evento com a fonte de quem movimentou a conta.</param>
        /// <returns>Se retornar false a movimentação não é necessária, pois a conta já esta no grupo.</returns>
        public bool Mover_Grupo(clsGrupo_Conta_Fluxo_Caixa objGrupo_Destino, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // The checks run in this order: blank account ID, missing destination, inactive
            // destination, nature mismatch. They all run before the "already in group" test, so an
            // inactive or mismatched destination throws even when the account is already there.
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            if (objGrupo_Destino == null || string.IsNullOrWhiteSpace(objGrupo_Destino.ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Grupo de destino"));

            string grupo_destino = _Nome_Grupo(objGrupo_Destino);

            if(objGrupo_Destino.Inativo)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O grupo " + grupo_destino + " está inativo e não recebe contas. Para resolver, escolha outro grupo ou reative este.");

            // Natures are compared by their text names. So an account of Ingresso matches a group
            // whose nature value is also named Ingresso, and Indefinido matches only Indefinido.
            if(this.Natureza.ToString() != objGrupo_Destino.Natureza.ToString())
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception($"A conta {Nome.Trim()} é de {this.Natureza} e o grupo {grupo_destino} é de {objGrupo_Destino.Natureza}. Para resolver, escolha um grupo da mesma natureza da conta.");

            // Keys are trimmed before comparing, so padded char keys still match. Returning false
            // here skips the database call and the event.
            if (myCafl_cfgr_fkey.Trim() == objGrupo_Destino.ID.Trim())
                return false;

            // The previous group name must be taken before Grupo_Plano_Contas is replaced below.
            // Reading it may load the old group from the database.
            string local_anterior = myCafl_cfgr_fkey.IsNullOrWhiteSpace() ? "<SEM GRUPO>": _Nome_Grupo(this.Grupo_Plano_Contas);

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Mover_Grupo");
            objSP.Adicionar_Parametro("@cafl_pkey", SqlDbType.Char, ID, false);
            objSP.Adicionar_Parametro("@cafl_cfgr_fkey", SqlDbType.Char, objGrupo_Destino.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Updates both the cached group and the key. After this, Grupo_Plano_Contas_ID and
            // later calls to Mover_Grupo see the new group without a reload.
            this.Grupo_Plano_Contas = objGrupo_Destino;

            // The event text has the form "Grupo: old → new". For example, moving from no group to
            // classification "1.01" named "Vendas" gives "Grupo: <SEM GRUPO> → 1.01 - Vendas".
            // Documento is "Codigo - Nome", trimmed.
            clsCALTARIX_Evento_Params_Full objEvento_Params = new clsCALTARIX_Evento_Params_Full();
            objEvento_Params.Fonte = Log_Params.Fonte;
            objEvento_Params.Documento = this.Codigo.Trim() +" - "+ this.Nome.Trim();
            objEvento_Params.Info_Chave = this.ID;
            objEvento_Params.Info_Observacoes = "Grupo: " + local_anterior + " → " + grupo_destino;
            objEvento_Params.Info_Observacoes_XML.Add("Grupo", local_anterior +" → "+ grupo_destino);
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Eventos.eEventos.Financeiro_Plano_Contas_Conta_Movida, objEvento_Params);
            return true;
        }
        /// <summary>
        /// Builds the display name of a group. Classificacao "1.01" and Nome "Vendas " give "1.01 -
        /// Vendas". A blank Classificacao gives just the trimmed name, and a null group gives
        /// "&lt;SEM GRUPO&gt;".
        /// </summary>
        private static string _Nome_Grupo(clsGrupo_Conta_Fluxo_Caixa objGrupo)
        {
            if (objGrupo == null)
            {
                return "<SEM GRUPO>";
            }
            if (objGrupo.Classificacao.IsNullOrWhiteSpace())
            {
                return objGrupo.Nome.Trim();
            }
            return objGrupo.Classificacao.Trim() +" - "+ objGrupo.Nome.Trim();
        }
        /// <summary>
        /// Returns false when no row matches, and then leaves the properties unchanged. A blank ID
        /// throws before any query. The returned DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Carregar_ID");
            objSP.Adicionar_Parametro("@cafl_pkey", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return retorno;
        }
        /// <summary>
        /// Reads only the first row of the first table. Clearing the cached group makes the next
        /// read of Grupo_Plano_Contas load the group for the newly read key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["cafl_pkey"].ToString();
            this.Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cafl_inativo"]);
            this.Codigo = dsQry.Tables[0].Rows[0]["cafl_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["cafl_desc"].ToString();
            this.myCafl_cfgr_fkey = dsQry.Tables[0].Rows[0]["cafl_cfgr_fkey"].ToString();
            this.myGrupo_Plano_Contas = null;
            this.Classificacao = dsQry.Tables[0].Rows[0]["cafl_classificacao"].ToString();
            if (dsQry.Tables[0].Rows[0]["cafl_natu"].ToString() == "I")
                this.Natureza = clsConta_Fluxo_Caixa.eNatureza.Ingresso;
            else if (dsQry.Tables[0].Rows[0]["cafl_natu"].ToString() == "D")
                this.Natureza = clsConta_Fluxo_Caixa.eNatureza.Desembolso;
            else
                this.Natureza = clsConta_Fluxo_Caixa.eNatureza.Indefinido;
            this.Observacoes = dsQry.Tables[0].Rows[0]["cafl_memo"].ToString();
            this.Conta_Contabil = dsQry.Tables[0].Rows[0]["cafl_conta_contabil"].ToString();
            this.Ignorar_Processo_Fluxo_Caixa = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cafl_ignorar_fluxo"]);
            this.Contrapartida_Pagar = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cafl_contrapartida_pagar"]);
            // Recorrencia and Variacao are cast straight from the stored integers, so 1 becomes
            // Recorrente and Valor_Fixo respectively.
            this.Recorrencia = (clsConta_Fluxo_Caixa.eRecorrencia)Convert.ToInt32(dsQry.Tables[0].Rows[0]["cafl_recorrencia"]);
            this.Variacao = (clsConta_Fluxo_Caixa.eVariacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["cafl_variacao"]);
        }
    }
}
