/*
 * Loads, saves and manages access for one factory operation record through stored procedures run
 * on the connection field inherited from ClasseBase. An ID equal to int.MinValue marks an unsaved
 * object: Salvar then inserts and reads the new ID back, otherwise it updates. Carregar finds the
 * record by ID, or by Pkey when ID is unset. _Carregar_Campos then copies the first result table
 * into the properties and the second into Dicionario. The parent is kept as an id plus a lazily
 * loaded object, and the access methods send the current ID, so they rely on Salvar or Carregar
 * having run first.
 */
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOperacao_Fabril : ClasseBase
    {
        /// <summary>
        /// The null is cast to clsSessao so the call binds to the base constructor overload that
        /// takes a session, passing no session.
        /// </summary>
        public clsOperacao_Fabril() : base((clsSessao)null) { }
        public clsOperacao_Fabril(clsSessao objSessao) : base(objSessao)
        { }

        public clsOperacao_Fabril(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection object, while the overload above builds one from a
        /// connection string; Operacao_Pai picks between these two forms.
        /// </summary>
        public clsOperacao_Fabril(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// int.MinValue is the unsaved marker: Salvar inserts while ID holds it, and Carregar falls
        /// back to Pkey when it does.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Holds GUID text: Salvar overwrites it with a new GUID on insert, and Carregar parses it
        /// with Guid.Parse, which throws FormatException on text that is not a GUID.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Classificacao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public bool Coletor_Uso_Interrupcao_Apontamento { get; set; }

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public bool Coletor_Uso_Bloqueio_Subsequente { get; set; }

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public bool Atividade_nao_Produtiva { get; set; }

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public bool Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho { get; set; }

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public bool Coletor_OP_Retrabalho_Ignorar_Copia_Operacao { get; set; }

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public bool Atividade_Apontamento_Livre { get; set; }

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public bool Coletor_Abrir_OS_Interna { get; set; }

        /// <summary>
        /// Campo usado exclusivamente para Gestão de RQD, considerar todos os demais campos antes de taxar como campo presenta na entidade ERP5
        /// </summary>
        public int Tempo_Minimo_Operacao_Anterior { get; set; }

        /// <summary>
        /// Sent only by the update path of Salvar, so the value held when a record is first
        /// inserted is not passed to the database.
        /// </summary>
        public bool Inativo { get; set; }

        private string myServico_Prod_Fkey = string.Empty;
        int myExtin_Gera_Produto;
        int myOperacao_Livre;
        int myInfo_Lotes;
        int myContador;
        int myOperador_ID;
        public string Coletor_URL_Consulta_Externa { get; set; } = string.Empty;

        public string Servico_Prod_Fkey
        {
            get { return myServico_Prod_Fkey; }
            set { myServico_Prod_Fkey = value; }
        }

        public int Extin_gera_produto
        {
            get { return myExtin_Gera_Produto; }
            set { myExtin_Gera_Produto = value; }
        }

        public int Operacao_livre
        {
            get { return myOperacao_Livre; }
            set { myOperacao_Livre = value; }
        }

        public int Info_lotes
        {
            get { return myInfo_Lotes; }
            set { myInfo_Lotes = value; }
        }

        public int Contador
        {
            get { return myContador; }
            set { myContador = value; }
        }

        public int Operador_ID
        {
            get { return myOperador_ID; }
            set { myOperador_ID = value; }
        }

        /// <summary>
        /// int.MinValue here means no parent; this is the id Salvar sends, and it changes only
        /// through the Operacao_Pai setter or _Carregar_Campos.
        /// </summary>
        int myOper_parent_id = int.MinValue;
        clsOperacao_Fabril myOperacao_Pai;

        public int Operacao_Pai_ID
        {
            get
            {
                return myOper_parent_id;
            }
        }

        public clsOperacao_Fabril Operacao_Pai
        {
            get
            {
                // Loads the parent on first read, and only when an id is known; with no id and no
                // cached object the getter returns null. The loaded object is cached, so later
                // reads do not query again until _Carregar_Campos clears it.
                if (myOperacao_Pai == null && myOper_parent_id != int.MinValue)
                {
                    // An open connection is shared so the parent loads on it; otherwise the parent
                    // gets its own connection from the same connection string, closed right after
                    // its Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Pai = new clsOperacao_Fabril(mySessao, myConexao);
                        myOperacao_Pai.ID = myOper_parent_id;
                        // The result of Carregar is not checked: if no row matches, the cached
                        // parent keeps only its ID and default values.
                        myOperacao_Pai.Carregar();
                    }
                    else
                    {
                        myOperacao_Pai = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                        myOperacao_Pai.ID = myOper_parent_id;
                        myOperacao_Pai.Carregar();
                        myOperacao_Pai.Conexao.Fechar();
                    }
                }

                return myOperacao_Pai;
            }
            set
            {
                // Setting a parent copies its ID, so an unsaved parent (ID int.MinValue) leaves
                // the id at int.MinValue and Salvar then sends NULL; setting null clears both.
                myOperacao_Pai = value;
                if (value != null)
                {
                    myOper_parent_id = myOperacao_Pai.ID;
                }
                else
                {
                    myOper_parent_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Rebuilt by each _Carregar_Campos from the second result table; stays null until a load
        /// finds a row.
        /// </summary>
        public List<clsDicionario> Dicionario { get; private set; }

        #region Persistência
        public void Salvar()
        {
            CALTARIX.Stored_Procedure sp;

            // Insert path, where the procedure's return value becomes the new ID; Classificacao
            // and the parent id are sent only here, never by the update call.
            if (ID == int.MinValue)
            {
                sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The GUID is assigned before the call, so if execution throws, Pkey keeps it
                // while ID stays int.MinValue, and the next Salvar generates another.
                this.Pkey = Guid.NewGuid().ToString();
                sp.Adicionar_Parametro("@oper_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
                sp.Adicionar_Parametro("@oper_classification", SqlDbType.VarChar, this.Classificacao, false);

                if (this.Operacao_Pai_ID != int.MinValue)
                {
                    sp.Adicionar_Parametro("@oper_parent_id", SqlDbType.Int, this.Operacao_Pai_ID, false);
                }
                else
                {
                    sp.Adicionar_Parametro("@oper_parent_id", SqlDbType.Int, DBNull.Value, false);
                }
            }
            else
            {
                // Update path: the row is chosen by ID, and this is the only path that sends
                // Inativo.
                sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Salvar_Atualizar");
                sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, this.ID, false);
                sp.Adicionar_Parametro("@oper_inativo", SqlDbType.Bit, this.Inativo, false);
            }

            // Parameters shared by both paths: each flag goes as a bit and
            // Tempo_Minimo_Operacao_Anterior as an int.
            sp.Adicionar_Parametro("@oper_desc", SqlDbType.VarChar, Nome, false);
            sp.Adicionar_Parametro("@oper_memo", SqlDbType.VarChar, this.Observacoes, false);
            sp.Adicionar_Parametro("@oper_coletor", SqlDbType.Bit, this.Coletor_Uso_Interrupcao_Apontamento, false);
            sp.Adicionar_Parametro("@oper_bloqueio", SqlDbType.Bit, this.Coletor_Uso_Bloqueio_Subsequente, false);
            sp.Adicionar_Parametro("@oper_operacao_nao_produtiva", SqlDbType.Bit, this.Atividade_nao_Produtiva, false);
            sp.Adicionar_Parametro("@oper_op_retrabalho", SqlDbType.Bit, this.Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho, false);
            sp.Adicionar_Parametro("@oper_ignorar_copia", SqlDbType.Bit, this.Coletor_OP_Retrabalho_Ignorar_Copia_Operacao, false);
            sp.Adicionar_Parametro("@oper_apontamento_livre", SqlDbType.Bit, this.Atividade_Apontamento_Livre, false);
            sp.Adicionar_Parametro("@oper_abrir_os_interna", SqlDbType.Bit, this.Coletor_Abrir_OS_Interna, false);
            sp.Adicionar_Parametro("@oper_tempo_minimo_anterior", SqlDbType.Int, this.Tempo_Minimo_Operacao_Anterior, false);
            sp.Adicionar_Parametro("@oper_consulta_externa_url", SqlDbType.VarChar, this.Coletor_URL_Consulta_Externa, false);
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                // Failures are rethrown after translation by Traduzir_Erro, so callers see the
                // translated exception rather than the raw one.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Runs only after a successful insert: a return value of 57 sets ID to 57 and marks
            // the object loaded, and later saves take the update path because ID is no longer
            // int.MinValue.
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(sp.Retorno_Valor);
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Needs an ID or a non-blank Pkey; with neither, it throws the translated
            // missing-field error before touching the database.
            if (this.ID == int.MinValue && string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY"));
            }

            CALTARIX.Stored_Procedure sp = null;

            // ID wins when both are set, so Pkey is ignored once ID holds a real value.
            if (this.ID != int.MinValue)
            {
                sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Carregar_ID");
                sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, this.ID, false);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(this.Pkey))
                {
                    sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Carregar_Pkey");
                    sp.Adicionar_Parametro("@oper_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
                }
            }

            try
            {
                // The DataSet return type is required because the first table holds the operation
                // row and _Carregar_Campos also reads a second table.
                myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // With no row the properties keep their previous values and the method returns false;
            // with a row they are all overwritten from the database.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            var bReturn = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // Disposed here because every needed value has already been copied into this object.
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return bReturn;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read, even if the procedure returns more.
            var dr = dsQry.Tables[0].Rows[0];

            myCarregado = true;
            this.ID = Convert.ToInt32(dr["oper_id"]);
            this.Pkey = dr["oper_pkey"].ToString();
            // Convert.ToBoolean and Convert.ToInt32 throw on DBNull, so the bit and int columns
            // must be non-null, while ToString turns a NULL text column into an empty string.
            this.Inativo = Convert.ToBoolean(dr["oper_inativo"]);
            this.Nome = dr["oper_desc"].ToString();
            this.Classificacao = dr["oper_classification"].ToString();
            // The parent id is read from the row, and a NULL column means no parent. The cached
            // parent is cleared so Operacao_Pai loads it again when read.
            this.myOper_parent_id = dr["oper_parent_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["oper_parent_id"]);
            this.myOperacao_Pai = null;
            this.Observacoes = dr["oper_memo"].ToString();
            this.Coletor_Uso_Interrupcao_Apontamento = Convert.ToBoolean(dr["oper_coletor"]);
            this.Coletor_Uso_Bloqueio_Subsequente = Convert.ToBoolean(dr["oper_bloqueio"]);
            this.Atividade_nao_Produtiva = Convert.ToBoolean(dr["oper_operacao_nao_produtiva"]);
            this.Coletor_RQD_Disponibilizar_Como_Operacao_Retrabalho = Convert.ToBoolean(dr["oper_op_retrabalho"]);
            this.Coletor_OP_Retrabalho_Ignorar_Copia_Operacao = Convert.ToBoolean(dr["oper_ignorar_copia"]);
            this.Atividade_Apontamento_Livre = Convert.ToBoolean(dr["oper_apontamento_livre"]);
            this.Coletor_Abrir_OS_Interna = Convert.ToBoolean(dr["oper_abrir_os_interna"]);
            this.Tempo_Minimo_Operacao_Anterior = Convert.ToInt32(dr["oper_tempo_minimo_anterior"]);
            this.Coletor_URL_Consulta_Externa = dr["oper_consulta_externa_url"].ToString();

            // A new list replaces the old one on each load, so entries never accumulate; each row
            // becomes one clsDicionario with cttr_pkey, Campo, Tipo and Disparo copied as strings.
            this.Dicionario = new List<clsDicionario>();
            foreach (DataRow cttr in dsQry.Tables[1].Rows)
            {
                var dicionario = new clsDicionario();
                dicionario.cttr_pkey = cttr["cttr_pkey"].ToString();
                dicionario.Campo = cttr["cttr_name"].ToString();
                dicionario.Tipo = cttr["Tipo"].ToString();
                dicionario.Disparo = cttr["Disparo"].ToString();
                this.Dicionario.Add(dicionario);
            }
        }

        /// <summary>
        /// Recupera a estrutura de grupos
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sRootName">Grupo Raiz, nomeclatura usada exclusivamente em GRP</param>
        /// <returns></returns>
        public static DataSet Pegar_Estrutura_Grupos(CALTARIX.ConexaoSqlClient objConexao, string sRootName = "Atividades e Operações Fabris")
        {
            // Static, so it runs on the connection passed in rather than an instance's; errors are
            // not passed through Traduzir_Erro, and the returned DataSet is not disposed here,
            // leaving its lifetime to the caller.
            var sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Pegar_Estrutura");

            sp.Adicionar_Parametro("@RootName", SqlDbType.VarChar, sRootName, false);

            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }
        #endregion

        #region Outras operações

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            var sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Conceder_Acesso_Usuario");

            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            // The user ID goes as char, while the group overloads parse the group ID with
            // Guid.Parse, which throws FormatException on non-GUID text.
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, this.ID, false);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Same pattern as the user overload, keyed by the group's GUID.
        /// </summary>
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            var sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Conceder_Acesso_Grupo");

            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            sp.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, this.ID, false);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Mirrors Conceder_Acesso with the same keys; like the grant calls, it runs outside a try,
        /// so database errors reach the caller untranslated.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            var sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Excluir_Acesso_Usuario");

            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, this.ID, false);

            myConexao.Executar_Stored_Procedure(sp);
        }

        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            var sp = new CALTARIX.Stored_Procedure("sp_clsOperacao_Fabril_Excluir_Acesso_Grupo");

            sp.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            sp.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            sp.Adicionar_Parametro("@oper_id", SqlDbType.Int, this.ID, false);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Plain holder for one row of the second result table read by _Carregar_Campos; every
        /// property starts as an empty string.
        /// </summary>
        public class clsDicionario
        {
            public string cttr_pkey { get; set; } = string.Empty;
            public string Campo { get; set; } = string.Empty;
            public string Tipo { get; set; } = string.Empty;
            public string Disparo { get; set; } = string.Empty;
        }
        #endregion

    }
}
