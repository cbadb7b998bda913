/*
 * Maps one project row to an object. Carregar fetches the row by ID through a stored procedure,
 * and _Carregar_Campos copies its columns into properties and private key strings. Salvar inserts
 * or updates the row inside one transaction, together with twenty extension slots. Related records
 * (client, responsible employee, type, status, culture, closing forecast and the two sessions) are
 * held as keys and loaded as objects only when first read. Actions and participants fill lists on
 * first read. Duplicar copies a saved project and its actions into new rows, and the remaining
 * methods add or remove link rows, each requiring a saved ID first.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Each reference keeps two fields: the private key string is what Salvar sends and
    /// _Carregar_Campos fills, and the object field is only a cache built from that key. An empty
    /// key with an empty cache makes the getter return null.
    /// </summary>
    public class clsProjeto : ClasseBase
    {
        /// <summary>
        /// Number of extension slots, numbered 1 to 20. Salvar and _Carregar_Campos both loop up to
        /// it and format the slot as two digits, so slot 7 gives the suffix _07. _Carregar_Campos
        /// reads every slot by column name, so the result set must hold that many of each column.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;

        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue stands for no date here and in the two dates below. Salvar sends it as
        /// NULL, and _Carregar_Campos turns NULL back into it.
        /// </summary>
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;
        public DateTime Data_Aprovacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Backing field for Volume_Previsto_Valor. Salvar always sends it, so a project whose
        /// volume was never set stores 0 rather than NULL.
        /// </summary>
        double _Volume_Previsto_Valor = 0;
        /// <summary>
        /// Key of the closing forecast record, empty when there is none. Salvar sends this key
        /// whether or not the object below was ever loaded.
        /// </summary>
        private string myProj_cpfpb_id = string.Empty;
        clsCRM_Previsao_Fechamento_Probabilidade myPrevisao_Fechamento_Probabilidade = null;
        /// <summary>
        /// Returns the stored key without touching the database, unlike
        /// Previsao_Fechamento_Probabilidade.
        /// </summary>
        public string Previsao_Fechamento_Probabilidade_ID
        {
            get => myProj_cpfpb_id;
        }
        public clsCRM_Previsao_Fechamento_Probabilidade Previsao_Fechamento_Probabilidade
        {
            get
            {
                // Loads only when nothing is cached and the key is not blank. After that the
                // cached object is returned until the setter or _Carregar_Campos clears it. The
                // result of Carregar is not checked, so a key with no matching row still yields an
                // object.
                if (myPrevisao_Fechamento_Probabilidade == null && !myProj_cpfpb_id.IsNullOrWhiteSpace())
                {
                    // With an open connection the child shares it. Otherwise the child is built
                    // from the connection string and its own connection is closed right after
                    // loading, so no extra connection is left open. Every lazy getter in this
                    // class makes the same choice.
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
                // Object and key are kept in step: a non-null value copies its ID, and null
                // empties the key so Salvar sends NULL.
                myPrevisao_Fechamento_Probabilidade = value;
                if (value != null) myProj_cpfpb_id = myPrevisao_Fechamento_Probabilidade.ID;
                else myProj_cpfpb_id = string.Empty;
            }
        }

        private string myProj_cultura = string.Empty;
        clsCultura myCultura = null;
        public clsCultura Cultura
        {
            get
            {
                // This guard compares only with the empty string, while
                // Previsao_Fechamento_Probabilidade and Status_Projeto use IsNullOrWhiteSpace, so
                // here a key made only of blanks still triggers a load.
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
                // The null-conditional form gives the same result as the other setters. A null
                // culture empties the key, and Salvar then sends pt-BR.
                myProj_cultura = myCultura?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Starts empty and is filled by _Carregar_Acoes. Neither Carregar nor _Carregar_Campos
        /// clears it, so it keeps the actions of whatever ID was current when it was first read.
        /// </summary>
        List<clsProjeto_Acao> myAcoes = new List<clsProjeto_Acao>();
        public List<clsProjeto_Acao> Acoes
        {
            get
            {
                // An empty list counts as not loaded, so for a project with no actions every read
                // runs the query again. The same list instance is returned each time, so changes a
                // caller makes to it stay in memory.
                if (myAcoes.Count == 0) _Carregar_Acoes();
                return myAcoes;
            }
        }

        private string myProj_cust_fkey = string.Empty;
        clsCliente myCliente = null;
        public clsCliente Cliente
        {
            get
            {
                // Uses the same key-then-cache guard as Cultura, with the empty string as the only
                // blank value.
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
            set
            {
                // Setting null clears the key as well, so Salvar sends NULL.
                myCliente = value;
                if (value != null) myProj_cust_fkey = myCliente.ID;
                else myProj_cust_fkey = string.Empty;
            }
        }

        private string myProj_tproj_id = string.Empty;
        clsTipo_Projeto myTipo_Projeto = null;
        public clsTipo_Projeto Tipo_Projeto
        {
            get
            {
                // A cached type is reused; a new load happens only after the setter or
                // _Carregar_Campos has cleared it.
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
                // As with Cliente, a null value clears the key.
                if (value != null) myProj_tproj_id = myTipo_Projeto.ID;
                else myProj_tproj_id = string.Empty;
            }
        }

        private string myProj_empl_fkey = string.Empty;
        clsFuncionario myFuncionario = null;
        public clsFuncionario Responsavel
        {
            get
            {
                // Loads the responsible employee from myProj_empl_fkey, using the same connection
                // rule as the other references.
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
                // As with Cliente, a null value clears the key.
                if (value != null) myProj_empl_fkey = myFuncionario.ID;
                else myProj_empl_fkey = string.Empty;
            }
        }

        private string myProj_stprj_id = string.Empty;
        clsStatus_Projeto myStatus_Projeto = null;
        /// <summary>
        /// Returns the status key without loading the status object.
        /// </summary>
        public string Status_Projeto_ID
        {
            get => myProj_stprj_id;
        }
        public clsStatus_Projeto Status_Projeto
        {
            get
            {
                // Uses the IsNullOrWhiteSpace guard, so a key of blanks counts as no status.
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
                if (value != null) myProj_stprj_id = myStatus_Projeto.ID;
                else myProj_stprj_id = string.Empty;
            }
        }

        public DateTime Data_Criacao { get; set; }
        public DateTime Data_Alteracao { get; set; }
        /// <summary>
        /// Held as a double, but Salvar sends it as SqlDbType.Decimal.
        /// </summary>
        public double Volume_Previsto_Valor { get => _Volume_Previsto_Valor; set => _Volume_Previsto_Valor = value; }

        string myProj_criacao_sessa_id = string.Empty;
        clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myProj_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Session objects are built from myUsuario, while the other lazy loaders
                        // pass mySessao.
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
                if (value != null) myProj_criacao_sessa_id = mySessao_Criacao.ID;
                else myProj_criacao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Key of the session of the latest change, filled and used in the same way as the creation
        /// session key.
        /// </summary>
        string myProj_alteracao_sessa_id = string.Empty;
        clsSessao mySessao_Alteracao = null;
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
                if (value != null) myProj_alteracao_sessa_id = mySessao_Alteracao.ID;
                else myProj_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Cached like Acoes. Adicionar_Participante and Excluir_Participantes change only the
        /// database, never this list.
        /// </summary>
        List<clsFuncionario> myParticipantes = new List<clsFuncionario>();
        public List<clsFuncionario> Participantes
        {
            get
            {
                // Uses the same empty-means-unloaded rule as Acoes, so a project with no
                // participants queries on every read.
                if (myParticipantes.Count == 0) _Carregar_Participantes();
                return myParticipantes;
            }
        }

        /// <summary>
        /// Carregar replaces this with a new instance. The public setter lets a caller swap the
        /// whole set of slots before calling Salvar.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// The overloads differ only in what they pass to ClasseBase: nothing, a session, a session
        /// with a connection string, or a session with an existing connection.
        /// </summary>
        public clsProjeto()
            : base()
        {

        }

        public clsProjeto(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsProjeto(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Passing an existing connection lets objects share it, which is what the lazy getters do
        /// whenever that connection is open.
        /// </summary>
        public clsProjeto(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. References are sent from their keys,
        /// so the values read by Carregar are kept even when the properties were never read.
        /// The closing forecast is sent straight from its key as well.
        /// </summary>
        public void Salvar()
        {
            // One variable holds first the insert or update procedure and later the extension
            // procedure.
            Stored_Procedure objSP_Salvar;

            // A blank ID takes the insert path, which returns the new key through the @chave
            // return parameter. Any other ID updates that row through @proj_pkey.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSP_Salvar = new Stored_Procedure("sp_clsProjeto_Salvar_Inserir");
                objSP_Salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP_Salvar = new Stored_Procedure("sp_clsProjeto_Salvar_Atualizar");
                objSP_Salvar.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, this.ID);
            }

            // Sent on both paths. It reads mySessao.ID, so mySessao must not be null when saving.
            objSP_Salvar.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID);
            objSP_Salvar.Adicionar_Parametro("@proj_nome", SqlDbType.VarChar, this.Nome);
            objSP_Salvar.Adicionar_Parametro("@proj_descricao", SqlDbType.VarChar, this.Descricao);
            // Each optional key goes as its string, or as DBNull when blank. The dates that follow
            // use the same pattern, with DateTime.MinValue as the blank value.
            if (!myProj_empl_fkey.IsNullOrWhiteSpace()) objSP_Salvar.Adicionar_Parametro("@proj_empl_fkey", SqlDbType.Char, this.myProj_empl_fkey);
            else objSP_Salvar.Adicionar_Parametro("@proj_empl_fkey", SqlDbType.Char, DBNull.Value);
            if (this.Data_Inicio != DateTime.MinValue) objSP_Salvar.Adicionar_Parametro("@proj_data_inicio", SqlDbType.DateTime, this.Data_Inicio);
            else objSP_Salvar.Adicionar_Parametro("@proj_data_inicio", SqlDbType.DateTime, DBNull.Value);
            if (Data_Conclusao != DateTime.MinValue) objSP_Salvar.Adicionar_Parametro("@proj_data_encerramento", SqlDbType.DateTime, this.Data_Conclusao);
            else objSP_Salvar.Adicionar_Parametro("@proj_data_encerramento", SqlDbType.DateTime, DBNull.Value);
            if (!myProj_cust_fkey.IsNullOrWhiteSpace()) objSP_Salvar.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.Char, myProj_cust_fkey);
            else objSP_Salvar.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.Char, DBNull.Value);
            if (Data_Aprovacao != DateTime.MinValue) objSP_Salvar.Adicionar_Parametro("@proj_data_aprovacao", SqlDbType.DateTime, Data_Aprovacao);
            else objSP_Salvar.Adicionar_Parametro("@proj_data_aprovacao", SqlDbType.DateTime, DBNull.Value);
            // When no culture key is set, the literal "pt-BR" is sent instead of NULL.
            if (!myProj_cultura.IsNullOrWhiteSpace()) objSP_Salvar.Adicionar_Parametro("@proj_cultura", SqlDbType.VarChar, myProj_cultura);
            else objSP_Salvar.Adicionar_Parametro("@proj_cultura", SqlDbType.VarChar, "pt-BR");
            if (!myProj_tproj_id.IsNullOrWhiteSpace()) objSP_Salvar.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, this.myProj_tproj_id);
            else objSP_Salvar.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, DBNull.Value);
            if (!myProj_cpfpb_id.IsNullOrWhiteSpace()) objSP_Salvar.Adicionar_Parametro("@proj_cpfpb_id", SqlDbType.Int, myProj_cpfpb_id);
            else objSP_Salvar.Adicionar_Parametro("@proj_cpfpb_id", SqlDbType.Int, DBNull.Value);
            // The volume has no blank case and is always sent as its numeric value.
            objSP_Salvar.Adicionar_Parametro("@proj_volume_previsto", SqlDbType.Decimal, Volume_Previsto_Valor);
            // The status key follows the same blank-to-NULL rule as the other keys.
            if (!myProj_stprj_id.IsNullOrWhiteSpace())
                objSP_Salvar.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, myProj_stprj_id);
            else
                objSP_Salvar.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, DBNull.Value);

            try
            {
                // Both procedures run inside one transaction, so the project row and its extension
                // row are committed together.
                this.myConexao.Transacao_Begin();

                this.myConexao.Executar_Stored_Procedure(objSP_Salvar);

                // On insert the new ID is read right after the first procedure, because the
                // extension procedure below needs it as @prjxt_proj_fkey. Setting myCarregado
                // marks the object as loaded without a call to Carregar.
                if (String.IsNullOrWhiteSpace(this.ID))
                {
                    this.ID = objSP_Salvar.Retorno_Valor.ToString();
                    this.myCarregado = true;
                }

                // The extension procedure runs on the insert path and the update path alike and
                // writes all 20 slots each time.
                objSP_Salvar = new Stored_Procedure("sp_clsProjeto_Salvar_Inserir_Extensao");

                objSP_Salvar.Adicionar_Parametro("@prjxt_proj_fkey", SqlDbType.Int, this.ID);

                // Each slot adds four parameters, so 20 slots give 80 parameters plus the project
                // key. For x = 3 the names are prjxt_varchar_03, prjxt_datetime_03,
                // prjxt_numeric_03 and prjxt_bit_03.
                for (int x = 1; x <= cntMaxExtensaoCadastral; x++)
                {
                    objSP_Salvar.Adicionar_Parametro($"prjxt_varchar_{x:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(x));
                    // A MinValue date in a slot goes as NULL, matching how _Carregar_Campos reads
                    // NULL back as MinValue.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(x) != DateTime.MinValue)
                        objSP_Salvar.Adicionar_Parametro($"prjxt_datetime_{x:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(x));
                    else
                        objSP_Salvar.Adicionar_Parametro($"prjxt_datetime_{x:00}", SqlDbType.DateTime, DBNull.Value);
                    objSP_Salvar.Adicionar_Parametro($"prjxt_numeric_{x:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(x));
                    objSP_Salvar.Adicionar_Parametro($"prjxt_bit_{x:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(x));
                }

                this.myConexao.Executar_Stored_Procedure(objSP_Salvar);

                // Commit is reached only when both procedures succeed. An exception from either
                // one skips it and leaves through the catch below.
                myConexao.Transacao_Commit(false);

            }
            catch (Exception exc)
            {
                // Every failure is rethrown as the exception Erros.Traduzir_Erro builds from it.
                throw Erros.Traduzir_Erro(exc);
            }
        }

        public bool Carregar()
        {
            // A blank ID throws before any query runs.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Carregar_ID");
            objSP_Carregar.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, this.ID);

            try
            {
                // Load errors are translated the same way as in Salvar.
                myConexao.Carregar_Stored_Procedure(objSP_Carregar,
                                                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // When no row matches, every field keeps its previous value and only the false return
            // reports the miss.
            if (objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP_Carregar.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, because the return value
            // depends on it.
            bool bExistente = objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP_Carregar.Retorno_DataSet.Dispose();
            objSP_Carregar = null;
            return bExistente;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row of the first table. Carregar calls this only after checking
            // that the row exists.
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["proj_pkey"].ToString();
            // Codigo is set only here; Salvar sends no parameter for it.
            Codigo = dsQry.Tables[0].Rows[0]["proj_docu_numb"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["proj_descricao"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["proj_nome"].ToString();
            // A NULL start date maps back to DateTime.MinValue, like the two below.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_inicio"].ToString()))
                Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_inicio"].ToString());
            else
                Data_Inicio = DateTime.MinValue;
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_encerramento"].ToString()))
                Data_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_encerramento"].ToString());
            else
                Data_Conclusao = DateTime.MinValue;
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_aprovacao"].ToString()))
                Data_Aprovacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_aprovacao"].ToString());
            else
                Data_Aprovacao = DateTime.MinValue;
            // Keys are read with ToString, which turns a NULL column into an empty string, the
            // same value the getters treat as no reference. Each cache is set to null right after
            // its key, so the next read loads the object that matches the new key.
            myProj_empl_fkey = dsQry.Tables[0].Rows[0]["proj_empl_fkey"].ToString();
            myFuncionario = null;
            myProj_tproj_id = dsQry.Tables[0].Rows[0]["proj_tproj_id"].ToString();
            myTipo_Projeto = null;
            myProj_cust_fkey = dsQry.Tables[0].Rows[0]["proj_cust_fkey"].ToString();
            myProj_cultura = dsQry.Tables[0].Rows[0]["proj_cultura"].ToString();
            myCultura = null;
            myCliente = null;
            myProj_cpfpb_id = dsQry.Tables[0].Rows[0]["proj_cpfpb_id"].ToString();
            myPrevisao_Fechamento_Probabilidade = null;
            Volume_Previsto_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["proj_volume_previsto"]);
            myProj_stprj_id = dsQry.Tables[0].Rows[0]["proj_stprj_id"].ToString();
            myStatus_Projeto = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_criacao_data"].ToString());
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_alteracao_data"].ToString());
            // These session keys are what Sessao_Criacao and Sessao_Alteracao load from.
            myProj_criacao_sessa_id = dsQry.Tables[0].Rows[0]["proj_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myProj_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["proj_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;

            // A fresh instance is filled slot by slot, so nothing from an earlier load or from a
            // caller's edits survives.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int x = 1; x <= cntMaxExtensaoCadastral; x++)

            {
                // Text is trimmed on the way in. NULL dates, numbers and booleans become MinValue,
                // 0 and false, so a slot never holds DBNull. For x = 12 the columns read are
                // prjxt_varchar_12 through prjxt_bit_12.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(x, dsQry.Tables[0].Rows[0][$"prjxt_varchar_{x:00}"].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][$"prjxt_datetime_{x:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(x, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"prjxt_datetime_{x:00}"]));
                else Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(x, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][$"prjxt_numeric_{x:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(x, Convert.ToDouble(dsQry.Tables[0].Rows[0][$"prjxt_numeric_{x:00}"]));
                else Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(x, 0);
                if (!dsQry.Tables[0].Rows[0][$"prjxt_bit_{x:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(x, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"prjxt_bit_{x:00}"]));
                else Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(x, false);
            }
        }


        private void _Carregar_Acoes()
        {
            // Fetches this project's child rows with an empty parent classification, then loads
            // each action by its key. For n rows that is one query plus n calls to Carregar.
            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_EVRANO_clsProjeto_Carregar_Itens_Filhos");
            objSP_Carregar.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, string.Empty);
            objSP_Carregar.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, this.ID);
            myConexao.Carregar_Stored_Procedure(objSP_Carregar,
                                                ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (DataRow drwAcao in objSP_Carregar.Retorno_DataSet.Tables[0].Rows)
            {
                // Each action is built with a null session and the project's own connection, then
                // appended to myAcoes.
                clsProjeto_Acao objProjAcao = new clsProjeto_Acao(null, myConexao);
                objProjAcao.ID = drwAcao["prja_pkey"].ToString();
                objProjAcao.Carregar();
                myAcoes.Add(objProjAcao);
            }
        }

        private void _Carregar_Participantes()
        {
            // Reads the participant links of this project and loads one employee per link row into
            // myParticipantes.
            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Carregar_Participantes");
            objSP_Carregar.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, this.ID);
            myConexao.Carregar_Stored_Procedure(objSP_Carregar);
            foreach (DataRow drwAcao in objSP_Carregar.Retorno_DataSet.Tables[0].Rows)
            {
                clsFuncionario objFuncionario = new clsFuncionario(null, myConexao);
                objFuncionario.ID = drwAcao["prjpr_empl_fkey"].ToString();
                objFuncionario.Carregar();
                myParticipantes.Add(objFuncionario);
            }
        }

        public clsProjeto Duplicar()
        {
            string sProjetoID = string.Empty;

            // A blank ID throws, just as in Carregar.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Works on a fresh instance loaded from the database, so unsaved edits on this object
            // are not copied and this object is left unchanged.
            clsProjeto objProjetoBase = new clsProjeto(mySessao, myConexao);
            objProjetoBase.ID = ID;
            if (objProjetoBase.Carregar())
            {
                List<clsProjeto_Acao> objAcoes;
                // Actions must be read before the ID is cleared, because _Carregar_Acoes looks
                // them up by this.ID. The list is kept in objAcoes for the loop below.
                objAcoes = objProjetoBase.Acoes;
                // A blank ID makes the next Salvar take the insert path, and the extension slots
                // loaded by Carregar are saved with the new row.
                objProjetoBase.ID = string.Empty;
                // Reading each property and assigning it back forces the lazy load. Salvar sends
                // the stored keys, so every reference is copied either way.
                objProjetoBase.Responsavel = objProjetoBase.Responsavel;
                objProjetoBase.Cliente = objProjetoBase.Cliente;
                objProjetoBase.Tipo_Projeto = objProjetoBase.Tipo_Projeto;
                objProjetoBase.Salvar();
                // The new key is kept so the copy can be read back after its actions are saved.
                sProjetoID = objProjetoBase.ID;

                foreach (clsProjeto_Acao Acao in objAcoes)
                {
                    // Each action is reloaded, then given a blank ID and the copy as its project
                    // before its own Salvar is called.
                    Acao.Carregar();
                    Acao.ID = string.Empty;
                    Acao.Projeto = objProjetoBase;
                    Acao.Salvar();
                }
                // The copy is read back from the database, so the returned object reflects the
                // stored row rather than the instance used for saving.
                objProjetoBase = new clsProjeto(mySessao, myConexao);
                objProjetoBase.ID = sProjetoID;
                objProjetoBase.Carregar();
            }
            else
            {
                // An ID with no matching row returns null instead of throwing.
                objProjetoBase = null;
            }
            return objProjetoBase;
        }
        /// <summary>
        /// Deletes every participant link of this project in one call. Neither this method nor the
        /// add methods below use a transaction.
        /// </summary>
        public void Excluir_Participantes()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Excluir_Participantes");
            objSP_Carregar.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, this.ID);
            myConexao.Executar_Stored_Procedure(objSP_Carregar);
        }
        /// <summary>
        /// Inserts one participant link. objFuncionario must not be null, since its ID is read
        /// directly, and nothing here checks for an existing link.
        /// </summary>
        public void Adicionar_Participante(clsFuncionario objFuncionario)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Adicionar_Participante");
            objSP_Carregar.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, this.ID);
            objSP_Carregar.Adicionar_Parametro("@prjpr_empl_fkey", SqlDbType.Char, objFuncionario.ID);
            myConexao.Executar_Stored_Procedure(objSP_Carregar);
        }
        /// <summary>
        /// Removes the link between this project and one opportunity product, matched by both IDs.
        /// </summary>
        public void Excluir_Oportunidade_Produto(clsCRM_Oportunidade_Produto objOportunidade)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Excluir_Oportunidade_Produto");
            objSP_Carregar.Adicionar_Parametro("@pjopo_proj_id", SqlDbType.Int, this.ID);
            objSP_Carregar.Adicionar_Parametro("@pjopo_cropo_id", SqlDbType.Int, objOportunidade.ID);
            myConexao.Executar_Stored_Procedure(objSP_Carregar);
        }
        /// <summary>
        /// Stores the link together with the free-text sObservacoes.
        /// </summary>
        public void Adicionar_Oportunidade_Produto(clsCRM_Oportunidade_Produto objOportunidade, string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Adicionar_Oportunidade_Produto");
            objSP_Carregar.Adicionar_Parametro("@pjopo_proj_id", SqlDbType.Int, this.ID);
            objSP_Carregar.Adicionar_Parametro("@pjopo_cropo_id", SqlDbType.Int, objOportunidade.ID);
            objSP_Carregar.Adicionar_Parametro("@pjopo_observacoes", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objSP_Carregar);
        }

        /// <summary>
        /// Removes the indirect client link matched by project ID and client key.
        /// </summary>
        public void Excluir_Cliente_Indireto(clsCliente objCliente)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Excluir_Cliente_Indireto");
            objSP_Carregar.Adicionar_Parametro("@pjcli_proj_id", SqlDbType.Int, this.ID);
            objSP_Carregar.Adicionar_Parametro("@pjcli_cust_fkey", SqlDbType.Char, objCliente.ID);
            myConexao.Executar_Stored_Procedure(objSP_Carregar);
        }
        /// <summary>
        /// Adds an indirect client link. objCliente must not be null, since its ID is read
        /// directly.
        /// </summary>
        public void Adicionar_Cliente_Indireto(clsCliente objCliente)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Adicionar_Cliente_Indireto");
            objSP_Carregar.Adicionar_Parametro("@pjcli_proj_id", SqlDbType.Int, this.ID);
            objSP_Carregar.Adicionar_Parametro("@pjcli_cust_fkey", SqlDbType.Char, objCliente.ID);
            myConexao.Executar_Stored_Procedure(objSP_Carregar);
        }

        public void Adicionar_Contato_Indireto(clsContato objContato, int iInfluencia, clsCRM_Classificacao_Alinhamento alinhamnento)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsProjeto_Adicionar_Contato_Indireto");
            objSP_Carregar.Adicionar_Parametro("@pjctt_proj_id", SqlDbType.Int, this.ID);
            objSP_Carregar.Adicionar_Parametro("@pjctt_cont_id", SqlDbType.Int, objContato.ID);
            objSP_Carregar.Adicionar_Parametro("@pjctt_influencia", SqlDbType.TinyInt, iInfluencia);
            objSP_Carregar.Adicionar_Parametro("@pjctt_crcal_id", SqlDbType.Int, alinhamnento.ID);
            myConexao.Executar_Stored_Procedure(objSP_Carregar);
        }

    }
}
