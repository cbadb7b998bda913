/*
 * Maps one project row, plus its extension row, between the database and an object, using stored
 * procedures run on the connection held by the base class. Carregar reads the row, and
 * _Carregar_Campos copies scalar fields and raw foreign keys from it. Each related object (client,
 * employee, type, status, culture, closing probability, sessions) is built lazily from its key on
 * first read, and assigning one rewrites that key. Salvar inserts or updates the project and then
 * writes the extension slots inside one transaction. Duplicar chains Carregar, Salvar and the
 * actions' own Carregar and Salvar to copy a project, while the remaining methods edit link tables
 * and need ID set first.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// myConexao, mySessao, myUsuario and myCarregado are not declared here and come from
    /// ClasseBase; every query and every lazy load in this class goes through myConexao.
    /// </summary>
    public class clsProjeto : ClasseBase
    {
        #region "Constante"
        /// <summary>
        /// Number of extension slots of each kind. Salvar and _Carregar_Campos both loop from 1 to
        /// this value and format the slot with two digits, so slot 7 becomes prjxt_varchar_07.
        /// Changing it requires matching columns on both the load and save procedures.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;
        #endregion

        #region "Constructor methods"
        public clsProjeto() : base()
        {

        }

        public clsProjeto(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsProjeto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// When this connection is open, the lazy getters hand the same connection to the related
        /// objects they load, so those reads run on it.
        /// </summary>
        public clsProjeto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "Propriedades"
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for "no date". Salvar sends NULL for it, and _Carregar_Campos
        /// turns a NULL column back into MinValue, so an unset date round-trips unchanged.
        /// </summary>
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;
        public DateTime Data_Aprovacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Raw closing-probability key read from proj_cpfpb_id. Salvar reads this field, not the
        /// object, so this key alone decides what gets saved.
        /// </summary>
        private string myProj_cpfpb_id = string.Empty;
        private clsCRM_Previsao_Fechamento_Probabilidade myPrevisao_Fechamento_Probabilidade;
        /// <summary>
        /// Exposes the key without triggering a database load.
        /// </summary>
        public string Previsao_Fechamento_Probabilidade_ID
        {
            get { return myProj_cpfpb_id; }
        }
        public clsCRM_Previsao_Fechamento_Probabilidade Previsao_Fechamento_Probabilidade
        {
            get
            {
                // The object is loaded once and then cached. A blank key returns null with no
                // query, and here a whitespace-only key also counts as blank.
                if (myPrevisao_Fechamento_Probabilidade == null && !myProj_cpfpb_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the child. Otherwise the child opens its
                    // own from the same connection string and closes it right after Carregar, so
                    // no extra connection stays open. The other lazy getters repeat this pattern.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPrevisao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao);
                        myPrevisao_Fechamento_Probabilidade.ID = myProj_cpfpb_id;
                        myPrevisao_Fechamento_Probabilidade.Carregar();
                    }
                    else
                    {
                        myPrevisao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao.String_Conexao);
                        myPrevisao_Fechamento_Probabilidade.ID = myProj_cpfpb_id;
                        myPrevisao_Fechamento_Probabilidade.Carregar();
                        myPrevisao_Fechamento_Probabilidade.Conexao.Fechar();
                    }
                }
                return myPrevisao_Fechamento_Probabilidade;
            }
            set
            {
                myPrevisao_Fechamento_Probabilidade = value;
                if(value != null)
                {
                    // Keeping the key in step with the assigned object is what makes the
                    // assignment persist, because Salvar reads only the key.
                    myProj_cpfpb_id = myPrevisao_Fechamento_Probabilidade.ID;
                }
                else
                {
                    myProj_cpfpb_id = string.Empty;
                }
            }
        }

        private string myProj_cultura = string.Empty;
        private clsCultura myCultura;
        /// <summary>
        /// Always sent by Salvar, even when zero. _Carregar_Campos converts it with no null check.
        /// </summary>
        public decimal Volume_Previsto_Valor { get; set; }

        public clsCultura Cultura
        {
            get
            {
                // Same lazy load as the closing probability. An empty culture key returns null
                // here, and Salvar substitutes its default in that case.
                if (myCultura == null && myProj_cultura != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCultura = new clsCultura(mySessao, myConexao);
                        myCultura.ID = myProj_cultura;
                        myCultura.Carregar();
                    }
                    else
                    {
                        myCultura = new clsCultura(mySessao, myConexao.String_Conexao);
                        myCultura.ID = myProj_cultura;
                        myCultura.Carregar();
                        myCultura.Conexao.Fechar();
                    }
                }
                return myCultura;
            }
            set
            {
                myCultura = value;
                // A null culture leaves an empty key.
                myProj_cultura = myCultura?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Filled by _Carregar_Actions on demand. _Carregar_Campos never clears it, so a reload of
        /// the project keeps the old actions.
        /// </summary>
        private List<clsProjeto_Acao> myAcoes = new List<clsProjeto_Acao>();
        public List<clsProjeto_Acao> Acoes
        {
            get
            {
                // An empty list triggers a query on every read, so a project with no actions
                // queries again each time. A non-empty list is returned as cached and never
                // refreshed.
                if (myAcoes.Count == 0)
                {
                    _Carregar_Acoes();
                }
                return myAcoes;
            }
        }

        private string myProj_cust_fkey = string.Empty;
        private clsCliente myCliente;
        public clsCliente Cliente
        {
            get
            {
                // Unlike the status and probability getters, only an exact empty string counts as
                // "no key" here.
                if (myCliente == null && myProj_cust_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myProj_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myProj_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // Assigning null clears the key as well, so Salvar sends NULL.
            set
            {
                // The object and key are replaced together, so a later Salvar writes this client's
                // key.
                myCliente = value;
                if (value != null)
                {
                    myProj_cust_fkey = myCliente.ID;
                }
                else
                {
                    myProj_cust_fkey = string.Empty;
                }
            }
        }

        private string myProj_tproj_id = string.Empty;
        private clsTipo_Projeto myTipo_Projeto;
        public clsTipo_Projeto Tipo_Projeto
        {
            get
            {
                // Same cached lazy load, keyed by the project-type key.
                if (myTipo_Projeto == null && myProj_tproj_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Projeto = new clsTipo_Projeto(mySessao, myConexao);
                        myTipo_Projeto.ID = myProj_tproj_id;
                        myTipo_Projeto.Carregar();
                    }
                    else
                    {
                        myTipo_Projeto = new clsTipo_Projeto(mySessao, myConexao.String_Conexao);
                        myTipo_Projeto.ID = myProj_tproj_id;
                        myTipo_Projeto.Carregar();
                        myTipo_Projeto.Conexao.Fechar();
                    }
                }
                return myTipo_Projeto;
            }
            set
            {
                myTipo_Projeto = value;
                if (value != null)
                {
                    myProj_tproj_id = myTipo_Projeto.ID;
                }
                else
                {
                    myProj_tproj_id = string.Empty;
                }
            }
        }

        private string myProj_empl_fkey = string.Empty;
        private clsFuncionario myFuncionario;
        public clsFuncionario Responsavel
        {
            get
            {
                // Same cached lazy load, keyed by the employee key that Salvar sends as
                // @proj_empl_fkey.
                if (myFuncionario == null && myProj_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myProj_empl_fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myProj_empl_fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                myFuncionario = value;
                if (value != null)
                {
                    myProj_empl_fkey = myFuncionario.ID;
                }
                else
                {
                    myProj_empl_fkey = string.Empty;
                }
            }
        }

        private string myProj_stprj_id = string.Empty;
        private clsStatus_Projeto myStatus_Projeto;
        /// <summary>
        /// Returns the status key without loading the status object.
        /// </summary>
        public string Status_Projeto_ID
        {
            get { return myProj_stprj_id; }
        }
        public clsStatus_Projeto Status_Projeto
        {
            get
            {
                // Whitespace-only keys count as blank here, as in the probability getter.
                if (myStatus_Projeto == null && !myProj_stprj_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myStatus_Projeto = new clsStatus_Projeto(mySessao, myConexao);
                        myStatus_Projeto.ID = myProj_stprj_id;
                        myStatus_Projeto.Carregar();
                    }
                    else
                    {
                        myStatus_Projeto = new clsStatus_Projeto(mySessao, myConexao.String_Conexao);
                        myStatus_Projeto.ID = myProj_stprj_id;
                        myStatus_Projeto.Carregar();
                        myStatus_Projeto.Conexao.Fechar();
                    }
                }
                return myStatus_Projeto;
            }
            set
            {
                myStatus_Projeto = value;
                if (value != null)
                {
                    myProj_stprj_id = myStatus_Projeto.ID;
                }
                else
                {
                    myProj_stprj_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Creation and change dates are filled only by _Carregar_Campos; Salvar never sends them.
        /// </summary>
        public DateTime Data_Criacao { get; set; }

        public DateTime Data_Alteracao { get; set; }

        private string myProj_criacao_sessa_id = string.Empty;
        private string myProj_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao;
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myProj_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Session objects are built from myUsuario, not from mySessao as the other
                        // related objects are.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myProj_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myProj_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                {
                    myProj_criacao_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    myProj_criacao_sessa_id = string.Empty;
                }
            }
        }

        private clsSessao mySessao_Alteracao;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myProj_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myProj_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myProj_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                {
                    myProj_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    myProj_alteracao_sessa_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Filled by _Carregar_Participantes on demand. Excluir_Participantes,
        /// Adicionar_Participante and Carregar leave it as it is.
        /// </summary>
        private List<clsFuncionario> myParticipantes = new List<clsFuncionario>();
        public List<clsFuncionario> Participantes
        {
            get
            {
                // As with Acoes, an empty list re-queries on each read and a filled one stays
                // cached.
                if (myParticipantes.Count == 0)
                {
                    _Carregar_Participantes();
                }
                return myParticipantes;
            }
        }

        /// <summary>
        /// Replaced by a new object on every successful Carregar. Salvar writes all of its slots.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        #endregion

        #region "Metodos Públicos"

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. Employee, client, culture, type, status
        /// and closing probability are sent from their keys, so the values read by Carregar are
        /// kept even when the properties were never read. An empty key saves NULL (or "pt-BR" for
        /// culture).
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;
            // A blank ID selects the insert procedure, whose return value becomes the new key. Any
            // other ID updates the row with that key.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, this.ID);
            }

            // The caller's session is recorded by the procedure. The stored creation and change
            // session keys are not sent.
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            objSP.Adicionar_Parametro("@proj_nome", SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@proj_descricao", SqlDbType.VarChar, Descricao);

            // Reads the raw key instead of Responsavel, so no load is needed and a key read by
            // Carregar is written back even if the property was never touched.
            if (!myProj_empl_fkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@proj_empl_fkey", SqlDbType.Char, myProj_empl_fkey);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_empl_fkey", SqlDbType.Char, System.DBNull.Value);
            }

            // MinValue becomes NULL; for example, a project whose Data_Inicio was never set saves
            // NULL as its start date.
            if (Data_Inicio != DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@proj_data_inicio", SqlDbType.DateTime, Data_Inicio);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_data_inicio", SqlDbType.DateTime, System.DBNull.Value);
            }

            if (Data_Conclusao != DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@proj_data_encerramento", SqlDbType.DateTime, Data_Conclusao);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_data_encerramento", SqlDbType.DateTime, System.DBNull.Value);
            }

            if (!myProj_cust_fkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.Char, myProj_cust_fkey);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.Char, System.DBNull.Value);
            }

            if (Data_Aprovacao != DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@proj_data_aprovacao", SqlDbType.DateTime, Data_Aprovacao);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_data_aprovacao", SqlDbType.DateTime, System.DBNull.Value);
            }

            if (!myProj_cultura.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@proj_cultura", SqlDbType.VarChar, myProj_cultura);
            }
            else
            {
                // With no culture key, "pt-BR" is saved.
                objSP.Adicionar_Parametro("@proj_cultura", SqlDbType.VarChar, "pt-BR");
            }

            // Type, probability and status keys are strings passed as Int parameters, with NULL
            // for a blank key.
            if (!myProj_tproj_id.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, myProj_tproj_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, System.DBNull.Value);
            }
            if (!myProj_cpfpb_id.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@proj_cpfpb_id", SqlDbType.Int, myProj_cpfpb_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_cpfpb_id", SqlDbType.Int, System.DBNull.Value);
            }

            // Sent unconditionally, so a never-set volume saves as 0.
            objSP.Adicionar_Parametro("@proj_volume_previsto", SqlDbType.Decimal, Volume_Previsto_Valor);

            if (!myProj_stprj_id.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, myProj_stprj_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, System.DBNull.Value);
            }

            // Both procedures run in one transaction, so a failure while writing the extension
            // also rolls back the project insert or update.
            try
            {
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objSP);

                if (string.IsNullOrWhiteSpace(this.ID))
                {
                    // The insert's return parameter supplies the generated key, which the
                    // extension procedure needs next.
                    this.ID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;
                }
                // objSP is reused for the extension procedure, keyed by ID. After an insert, ID
                // already holds the new key at this point.
                objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Salvar_Inserir_Extensao");

                objSP.Adicionar_Parametro("@prjxt_proj_fkey", SqlDbType.Int, ID);

                // For each slot i, four parameters are added; for example, i = 3 adds
                // prjxt_varchar_03, prjxt_datetime_03, prjxt_numeric_03 and prjxt_bit_03. With 20
                // slots that makes 80 parameters plus the key.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    objSP.Adicionar_Parametro($"prjxt_varchar_{i:00}", SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));

                    // A MinValue slot date is sent as NULL, which _Carregar_Campos reads back as
                    // MinValue.
                    if(this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i)!= DateTime.MinValue)
                    {
                        objSP.Adicionar_Parametro($"prjxt_datetime_{i:00}", SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    }
                    else
                    {
                        objSP.Adicionar_Parametro($"prjxt_datetime_{i:00}", SqlDbType.DateTime, System.DBNull.Value);
                    }
                    objSP.Adicionar_Parametro($"prjxt_numeric_{i:00}", SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    objSP.Adicionar_Parametro($"prjxt_bit_{i:00}", SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }

                myConexao.Executar_Stored_Procedure(objSP);

                myConexao.Transacao_Commit(false);
            }
            catch (System.Exception ex)
            {
                // The rollback runs before the error is rethrown, so the caller gets the exception
                // from Erros.Traduzir_Erro with nothing committed.
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            // A blank ID throws before any query.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Carregar_ID");
            objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, this.ID);
            try
            {
                // Only the query itself is inside the try, so only errors from the procedure call
                // are translated.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.SPNormal);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row, every field keeps its current value and the method returns false;
            // Duplicar relies on that false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var bflag = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed once its values have been copied into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bflag;
        }
        #endregion

        /// <summary>
        /// Copies the first row of the first table into this object. Each raw key is set next to a
        /// reset of its cached object, so the lazy getters reload from the new keys. The Acoes and
        /// Participantes lists are not reset.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["proj_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["proj_docu_numb"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["proj_descricao"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["proj_nome"].ToString();
            // A NULL start date maps back to DateTime.MinValue. Creation and change dates, and the
            // expected volume, are converted without a null check, so the row must carry them or
            // the conversion throws.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_inicio"].ToString()))
                this.Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_inicio"].ToString());
            else
                this.Data_Inicio = DateTime.MinValue;

            // The closing and approval dates use the same NULL-to-MinValue mapping as the start
            // date.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_encerramento"].ToString()))
            {
                this.Data_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_encerramento"].ToString());
            }
            else
            {
                this.Data_Conclusao = DateTime.MinValue;
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_aprovacao"].ToString()))
            {
                this.Data_Aprovacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_aprovacao"].ToString());
            }
            else
            {
                this.Data_Aprovacao = DateTime.MinValue;
            }

            // A NULL key column becomes an empty string through ToString, which both the getters
            // and Salvar treat as "no key".
            myProj_empl_fkey = dsQry.Tables[0].Rows[0]["proj_empl_fkey"].ToString();
            myFuncionario = null;

            myProj_tproj_id = dsQry.Tables[0].Rows[0]["proj_tproj_id"].ToString();
            myTipo_Projeto = null;

            myProj_cust_fkey = dsQry.Tables[0].Rows[0]["proj_cust_fkey"].ToString();
            // Empty when the column is NULL, so the Cultura getter returns null for such a row.
            myProj_cultura = dsQry.Tables[0].Rows[0]["proj_cultura"].ToString();
            myCultura = null;
            myCliente = null;

            myProj_cpfpb_id = dsQry.Tables[0].Rows[0]["proj_cpfpb_id"].ToString();
            myPrevisao_Fechamento_Probabilidade = null;

            this.Volume_Previsto_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proj_volume_previsto"]);

            myProj_stprj_id = dsQry.Tables[0].Rows[0]["proj_stprj_id"].ToString();
            myStatus_Projeto = null;

            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_criacao_data"].ToString());
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_alteracao_data"].ToString());

            myProj_criacao_sessa_id = dsQry.Tables[0].Rows[0]["proj_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myProj_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["proj_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;

            // The extension is rebuilt from scratch. Accessing a missing prjxt column throws, so
            // the load procedure must return all 80 of them.
            this.Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i=1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text is trimmed, so a value padded to a fixed-width Char column, such as "abc
                // ", comes back as "abc".
                this.Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"prjxt_varchar_{i:00}"].ToString().Trim());

                // NULL slots get defaults: MinValue for dates, 0 for numbers and false for
                // booleans. A NULL date is therefore written back as NULL by Salvar.
                if (!dsQry.Tables[0].Rows[0][$"prjxt_datetime_{i:00}"].Equals(System.DBNull.Value))
                {
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"prjxt_datetime_{i:00}"]));
                }
                else
                {
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                }

                if (!dsQry.Tables[0].Rows[0][$"prjxt_numeric_{i:00}"].Equals(System.DBNull.Value))
                {
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"prjxt_numeric_{i:00}"]));
                }
                else
                {
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
                }

                if (!dsQry.Tables[0].Rows[0][$"prjxt_bit_{i:00}"].Equals(System.DBNull.Value))
                {
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"prjxt_bit_{i:00}"]));
                }
                else
                {
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
                }
            }
            
        }

        private void _Carregar_Acoes()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsProjeto_Carregar_Itens_Filhos");

            objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, string.Empty);

            objSP.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, ID);
            // Runs on this object's connection with no try block, so errors reach the caller
            // untranslated.
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.SPNormal);

            foreach (DataRow r in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each action gets no session and this connection, and is loaded with one query
                // per row. Actions are appended, which is correct only because Acoes calls this
                // when the list is empty.
                clsProjeto_Acao objProjeto = new clsProjeto_Acao(null, myConexao)
                {
                    ID = r["prja_pkey"].ToString()
                };
                objProjeto.Carregar();
                myAcoes.Add(objProjeto);
            }
        }

        private void _Carregar_Participantes()
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Carregar_Participantes");

            objSP.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, this.ID);
            // Reads the participant link rows for this project ID.
            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow r in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each participant is a full employee object loaded by its own query, with no
                // session and this connection.
                clsFuncionario objFuncionario = new clsFuncionario(null, myConexao)
                {
                    ID = r["prjpr_empl_fkey"].ToString()
                };
                objFuncionario.Carregar();
                myParticipantes.Add(objFuncionario);
            }
        }

        public clsProjeto Duplicar()
        {
            string sID = string.Empty;
            // Only a project that already has an ID can be duplicated.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            // The copy is made on a separate instance that shares this connection, so this
            // object's fields are left untouched.
            clsProjeto objProjeto = new clsProjeto(mySessao, myConexao);
            objProjeto.ID = this.ID;
            // A false result means no row was found; the method then returns null without writing
            // anything.
            bool bRetorno = objProjeto.Carregar();

            if(bRetorno)
            {
                // Actions are read while ID still points at the source, because the Acoes query
                // uses ID.
                List<clsProjeto_Acao> objAcoes = objProjeto.Acoes;

                // Clearing ID makes the next Salvar insert a new project, and the extension slots
                // loaded with the source are copied along with it.
                objProjeto.ID = string.Empty;
                // These self-assignments force the lazy getters to load the objects. Salvar sends
                // the stored keys, so every reference, culture and status included, is copied
                // either way.
                objProjeto.Responsavel = objProjeto.Responsavel;
                objProjeto.Cliente = objProjeto.Cliente;
                objProjeto.Tipo_Projeto = objProjeto.Tipo_Projeto;

                // This is not wrapped in a transaction together with the action copies, so each
                // Salvar commits on its own.
                objProjeto.Salvar();
                sID = objProjeto.ID;

                foreach (var objAcao in objAcoes)
                {
                    // Each action is reloaded, given an empty ID and pointed at the new project,
                    // so its own Salvar can insert a copy under the new project.
                    objAcao.Carregar();
                    objAcao.ID = string.Empty;
                    objAcao.Projeto = objProjeto;
                    objAcao.Salvar();
                }

                // A fresh instance is loaded from the new key, so the caller gets what the
                // database stored, with empty cached lists.
                objProjeto = new clsProjeto(mySessao, myConexao);
                objProjeto.ID = sID;
                objProjeto.Carregar();
            }
            else
            {
                objProjeto = null;
            }
            return objProjeto;
        }

        /// <summary>
        /// Deletes every participant link of this project in one call. The cached Participantes
        /// list is not cleared.
        /// </summary>
        public void Excluir_Participantes()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Excluir_Participantes");

            objSP.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Adds one employee link keyed by project ID and objFuncionario.ID. The cached
        /// Participantes list is not updated.
        /// </summary>
        public void Adicionar_Participante(clsFuncionario objFuncionario)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Adicionar_Participante");

            objSP.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@prjpr_empl_fkey", SqlDbType.Char, objFuncionario.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Removes the link between this project and the given opportunity product, matched on both
        /// IDs.
        /// </summary>
        public void Excluir_Oportunidade_Produto(clsCRM_Oportunidade_Produto objOportunidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Excluir_Oportunidade_Produto");

            objSP.Adicionar_Parametro("@pjopo_proj_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@pjopo_cropo_id", SqlDbType.Int, objOportunidade.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Creates the link with sObservacoes stored alongside it. Excluir_Oportunidade_Produto
        /// removes the same pair.
        /// </summary>
        public void Adicionar_Oportunidade_Produto(clsCRM_Oportunidade_Produto objOportunidade, string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Adicionar_Oportunidade_Produto");

            objSP.Adicionar_Parametro("@pjopo_proj_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@pjopo_cropo_id", SqlDbType.Int, objOportunidade.ID);
            objSP.Adicionar_Parametro("@pjopo_observacoes", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Removes the indirect-client link for this project and the client's key.
        /// </summary>
        public void Excluir_Cliente_Indireto(clsCliente objCliente)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Excluir_Cliente_Indireto");

            objSP.Adicionar_Parametro("@pjcli_proj_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@pjcli_cust_fkey", SqlDbType.Char, objCliente.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Adds an indirect-client link, keyed the same way as Excluir_Cliente_Indireto.
        /// </summary>
        public void Adicionar_Cliente_Indireto(clsCliente objCliente)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Adicionar_Cliente_Indireto");

            objSP.Adicionar_Parametro("@pjcli_proj_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@pjcli_cust_fkey", SqlDbType.Char, objCliente.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Links a contact with an influence level and an alignment classification. iInfluencia is
        /// sent as a SQL Server TinyInt, so it must lie between 0 and 255.
        /// </summary>
        public void Adicionar_Contato_Indireto(clsContato objContato, int iInfluencia, clsCRM_Classificacao_Alinhamento alinhamnento)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProjeto_Adicionar_Contato_Indireto");

            objSP.Adicionar_Parametro("@pjctt_proj_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@pjctt_cont_id", SqlDbType.Int, objContato.ID);
            objSP.Adicionar_Parametro("@pjctt_influencia", SqlDbType.TinyInt, iInfluencia);
            objSP.Adicionar_Parametro("@pjctt_crcal_id", SqlDbType.Int, alinhamnento.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
