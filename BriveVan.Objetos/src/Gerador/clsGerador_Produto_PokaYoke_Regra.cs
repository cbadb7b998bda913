/*
 * Saves, loads, deletes and toggles inactivation of one Poka Yoke rule of the product generator by
 * calling stored procedures on the connection and session held by the base class. A rule ties a
 * generator and an attribute to an action, and it has a list of targets and a list of conditions
 * kept in the two sibling classes. int.MinValue marks an unset ID, and decimal.MinValue marks an
 * unset range bound in the child lists. Salvar must run first so the rule has an ID, and only then
 * can Gravar_Alvos_E_Condicoes write the children, which it replaces as a whole. Carregar reads
 * the rule row and the child rows from one multi-table result and drops the cached related
 * objects, so they reload lazily on next access.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos.Gerador
{
    /// <summary>
    /// Classe para controlar o Poka Yoke para os atributos dos produtos do Gerador de Produto.
    /// </summary>
    public class clsGerador_Produto_PokaYoke_Regra : ClasseBase
    {
        /// <summary>
        /// Retorno de erro da SP de salvar.
        /// </summary>
        public const int Erro_Regra_SP = 52280;


        // = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
        // = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
        #region enum eAcao
        /// <summary>
        /// Ações da regra
        /// </summary>
        public enum eAcao
        {
            /// <summary>
            /// Zero is the default of Acao and means "not chosen"; Salvar refuses to run while Acao
            /// still holds it.
            /// </summary>
            Desconhecida = 0,
            So_Permite = 1,
            Nao_Permite = 2,
        }
        #endregion


        #region Acao Propriedade
        /// <summary>
        /// Ação da regra.
        /// </summary>
        public eAcao Acao { get; set; } = eAcao.Desconhecida;
        #endregion


        #region ID Tabela
        /// <summary>
        /// Generator key as stored in the rule row; int.MinValue means no generator is set, which
        /// blocks an insert and stops the lazy load below.
        /// </summary>
        private int myGrpkr_gerad_id = int.MinValue;
        /// <summary>
        /// Cached generator object, filled on first read of Gerador_Produto and cleared whenever
        /// the key is reloaded from the database.
        /// </summary>
        private clsGerador_Produto myGerador_Produto;

        /// <summary>
        /// ID do Gerador de Produto.
        /// </summary>
        public int Gerador_Produto_ID
        {
            get => myGrpkr_gerad_id;
        }


        /// <summary>
        /// Gerador de Produto da regra.
        /// </summary>
        public clsGerador_Produto Gerador_Produto
        {
            // Loads the generator lazily, only when nothing is cached and a key exists; otherwise
            // it returns the cache, which may be null.
            get
            {
                if (myGerador_Produto == null && myGrpkr_gerad_id != int.MinValue)
                {
                    // An open connection is shared, so the generator loads inside the same
                    // connection; otherwise it gets its own connection built from the connection
                    // string.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myGerador_Produto = new clsGerador_Produto(mySessao, myConexao);
                        this.myGerador_Produto.ID = myGrpkr_gerad_id;
                        this.myGerador_Produto.Carregar();
                    }
                    else
                    {
                        this.myGerador_Produto = new clsGerador_Produto(mySessao, myConexao.String_Conexao);
                        this.myGerador_Produto.ID = myGrpkr_gerad_id;
                        this.myGerador_Produto.Carregar();
                        // The private connection opened for this load is closed right away, so the
                        // cached object is left holding a closed connection.
                        this.myGerador_Produto.Conexao.Fechar();
                    }
                }

                return myGerador_Produto;
            }
            // Setting the object also keeps the key in step: a generator with ID 15 sets the key
            // to 15, and null resets it to int.MinValue.
            set
            {
                this.myGerador_Produto = value;
                if (value != null)
                    this.myGrpkr_gerad_id = myGerador_Produto.ID;
                else
                    this.myGrpkr_gerad_id = int.MinValue;
            }
        }
        #endregion


        #region Atributo_ID Tabela
        /// <summary>
        /// Attribute key of the rule; int.MinValue means no attribute, which blocks an insert and
        /// the lazy load.
        /// </summary>
        private int myGrpkr_gratr_id = int.MinValue;
        private clsGerador_Produto_Atributo myAtributo;

        /// <summary>
        /// ID do atributo da regra.
        /// </summary>
        public int Atributo_ID
        {
            get => myGrpkr_gratr_id;
        }


        /// <summary>
        /// Atributo da regra.
        /// </summary>
        public clsGerador_Produto_Atributo Atributo
        {
            get
            {
                // Same lazy pattern as Gerador_Produto: reuse an open connection, or load through
                // a separate one and close it afterwards.
                if (myAtributo == null && myGrpkr_gratr_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myAtributo = new clsGerador_Produto_Atributo(mySessao, myConexao);
                        this.myAtributo.ID = myGrpkr_gratr_id;
                        this.myAtributo.Carregar();
                    }
                    else
                    {
                        this.myAtributo = new clsGerador_Produto_Atributo(mySessao, myConexao.String_Conexao);
                        this.myAtributo.ID = myGrpkr_gratr_id;
                        this.myAtributo.Carregar();
                        this.myAtributo.Conexao.Fechar();
                    }
                }

                return myAtributo;
            }
            set
            {
                // Keeps the key matched to the object; assigning null clears the key to
                // int.MinValue.
                this.myAtributo = value;
                if (value != null)
                    this.myGrpkr_gratr_id = myAtributo.ID;
                else
                    this.myGrpkr_gratr_id = int.MinValue;
            }
        }
        #endregion


        #region ID Tabela
        /// <summary>
        /// ID da regra.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        #endregion


        #region Observacoes Tabela
        /// <summary>
        /// Observações da regra.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion


        #region Data_Inativacao Tabela
        /// <summary>
        /// Data em que a regra foi inativada.
        /// </summary>
        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;
        #endregion


        #region Data_Criacao Tabela
        /// <summary>
        /// Data em que a regra foi criada.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        #endregion


        #region Data_Alteracao Tabela
        /// <summary>
        /// Data em que a regra foi alterada.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        #endregion


        #region Tipo_Valor_Atributo Tabela
        /// <summary>
        /// Tipo do valor do atributo.
        /// </summary>
        public clsGerador_Produto_Atributo.eTipoValor Tipo_Valor_Atributo { get; private set; } = clsGerador_Produto_Atributo.eTipoValor.Desconhecido;
        #endregion


        #region Alvos Propriedade
        /// <summary>
        /// Relação de alvos da regra.
        /// </summary>
        public List<clsGerador_Produto_PokaYoke_Regra_Alvo> Alvos { get; set; } = new List<clsGerador_Produto_PokaYoke_Regra_Alvo>();
        #endregion


        #region Condicoes Propriedade
        /// <summary>
        /// Relação de condições para a regra valer.
        /// </summary>
        public List<clsGerador_Produto_PokaYoke_Regra_Condicao> Condicoes { get; set; } = new List<clsGerador_Produto_PokaYoke_Regra_Condicao>();
        #endregion


        #region Construtor
        /// <summary>
        /// Construtor. Inicia nova conexão.
        /// </summary>
        /// <returns>Sem retorno.</returns>
        public clsGerador_Produto_PokaYoke_Regra(clsSessao objSessao) : base(objSessao) { }


        /// <summary>
        /// Construtor. Inicia nova conexão.
        /// </summary>
        /// <param name="sString_Conexao">String de conexão para se conectar</param>
        /// <returns>Sem retorno.</returns>
        public clsGerador_Produto_PokaYoke_Regra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }


        /// <summary>
        /// Construtor. Usa a conexão atual.
        /// </summary>
        /// <param name="objConexao">Conexão em que a classe deve usar.</param>
        /// <returns>Sem retorno.</returns>
        public clsGerador_Produto_PokaYoke_Regra(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        #region Métodos Comandos de Banco de Dados


        #region Salvar Método
        /// <summary>
        /// Salvar novo registro ou alterar existente.
        /// </summary>
        /// <returns>Sem retorno.</returns>
        public void Salvar()
        {
            // The action is checked before anything else, on both insert and update.
            if (Acao == eAcao.Desconhecida)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Ação"));

            CALTARIX.Stored_Procedure objSP;

            //Prepara procedure.
            if (this.ID == int.MinValue)
            {
                // Generator and attribute are needed only on insert; the update procedure is not
                // sent them, so they cannot be changed through Salvar.
                if (myGrpkr_gerad_id == int.MinValue)
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Gerador"));

                if (myGrpkr_gratr_id == int.MinValue)
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Atributo"));

                objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Inserir");
                // The insert procedure returns the new rule key through this return parameter,
                // which is read after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objSP.Adicionar_Parametro("@grpkr_gerad_id", System.Data.SqlDbType.Int, myGrpkr_gerad_id, false);
                objSP.Adicionar_Parametro("@grpkr_gratr_id", System.Data.SqlDbType.Int, myGrpkr_gratr_id, false);
            }
            else
            {
                // An existing ID selects the update procedure, keyed by @grpkr_id.
                objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@grpkr_id", System.Data.SqlDbType.Int, this.ID, false);
            }

            // The enum travels as its number, e.g. Nao_Permite is sent as 2.
            objSP.Adicionar_Parametro("@grpkr_acao", System.Data.SqlDbType.TinyInt, (int)Acao, false);
            objSP.Adicionar_Parametro("@grpkr_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
            // The session ID is stored as the author of the change on both insert and update.
            objSP.Adicionar_Parametro("@grpkr_alteracao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);


            //Executa
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Any database error is passed through Traduzir_Erro before it reaches the caller.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }


            // The ID is still int.MinValue here only when the insert branch ran, so the returned
            // key is stored only for new rules.
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(objSP.Retorno_Valor);
                // A freshly inserted rule counts as loaded even though the creation and change
                // dates are still DateTime.MinValue.
                this.myCarregado = true;
            }
        }
        #endregion


        #region Gravar_Alvos_E_Condicoes Método
        /// <summary>
        /// Grava alvos e condições da regra. Usa os que foram informados na proprieadde nesta classe.
        /// </summary>
        /// <returns>Sem retorno.</returns>
        public void Gravar_Alvos_E_Condicoes()
        {
            // Children are stored under the rule key, so Salvar must have given the rule an ID
            // first.
            if (this.ID == int.MinValue)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            try
            {
                CALTARIX.Stored_Procedure objSP;

                #region Primeiro exclui os alvos e condições anteriores
                // All earlier targets and conditions of the rule are deleted first, so the lists
                // in memory become the full new set, and an empty list leaves the rule with none.
                objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Alvos_Condicoes_Excluir");
                objSP.Adicionar_Parametro("@grpkr_id", System.Data.SqlDbType.Int, this.ID, false);
                myConexao.Executar_Stored_Procedure(objSP);
                #endregion


                #region Alvos
                // Each target is inserted in list order with its own procedure call.
                foreach (clsGerador_Produto_PokaYoke_Regra_Alvo objAlvo in Alvos)
                {
                    objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Alvo_Inserir");

                    objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

                    objSP.Adicionar_Parametro("@grpka_grpkr_id", System.Data.SqlDbType.Int, this.ID, false);

                    // Each sentinel becomes a database NULL: a target with Valor_ID unset,
                    // Valor_Minimo 10 and Valor_Maximo unset is sent as NULL, 10, NULL.
                    objSP.Adicionar_Parametro("@grpka_gratv_id", System.Data.SqlDbType.Int, (objAlvo.Valor_ID == int.MinValue ? (object)DBNull.Value : objAlvo.Valor_ID), false);
                    objSP.Adicionar_Parametro("@grpka_valor_minimo", System.Data.SqlDbType.Decimal, (objAlvo.Valor_Minimo == decimal.MinValue ? (object)DBNull.Value : objAlvo.Valor_Minimo), false);
                    objSP.Adicionar_Parametro("@grpka_valor_maximo", System.Data.SqlDbType.Decimal, (objAlvo.Valor_Maximo == decimal.MinValue ? (object)DBNull.Value : objAlvo.Valor_Maximo), false);
                    
                    myConexao.Executar_Stored_Procedure(objSP);

                    // The key returned by the insert is written back into the target object,
                    // replacing any ID it held before.
                    objAlvo.ID = Convert.ToInt32(objSP.Retorno_Valor);
                }
                #endregion


                #region Condições
                foreach (clsGerador_Produto_PokaYoke_Regra_Condicao objCondicao in Condicoes)
                {
                    objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Condicao_Inserir");

                    objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

                    objSP.Adicionar_Parametro("@grpkc_grpkr_id", System.Data.SqlDbType.Int, this.ID, false);

                    // Unlike the value fields, the condition attribute is sent as it stands, with
                    // no NULL mapping for int.MinValue.
                    objSP.Adicionar_Parametro("@grpkc_gratr_id", System.Data.SqlDbType.Int, objCondicao.Atributo_ID, false);
                    objSP.Adicionar_Parametro("@grpkc_gratv_id", System.Data.SqlDbType.Int, (objCondicao.Valor_ID == int.MinValue ? (object)DBNull.Value : objCondicao.Valor_ID), false);
                    objSP.Adicionar_Parametro("@grpkc_valor_minimo", System.Data.SqlDbType.Decimal, (objCondicao.Valor_Minimo == decimal.MinValue ? (object)DBNull.Value : objCondicao.Valor_Minimo), false);
                    objSP.Adicionar_Parametro("@grpkc_valor_maximo", System.Data.SqlDbType.Decimal, (objCondicao.Valor_Maximo == decimal.MinValue ? (object)DBNull.Value : objCondicao.Valor_Maximo), false);
                    // Exceto is sent as a bit, so false is 0 and true is 1.
                    objSP.Adicionar_Parametro("@grpkc_exceto", System.Data.SqlDbType.Bit, objCondicao.Exceto, false);

                    myConexao.Executar_Stored_Procedure(objSP);

                    // Each condition likewise receives its newly generated key.
                    objCondicao.ID = Convert.ToInt32(objSP.Retorno_Valor);
                }
                #endregion


                //Valida
                objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Validar");
                // After all inserts, the validation procedure runs on the complete rule; an error
                // it raises is translated and rethrown like the others.
                objSP.Adicionar_Parametro("@grpkr_id", System.Data.SqlDbType.Int, this.ID, false);
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Errors from the deletion, from any insert or from the validation all leave
                // through this single translation point.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion


        #region Carregar Método
        /// <summary>
        /// Carregar por chave (ID)
        /// </summary>
        /// <returns>Retorna se conseguiu carregar.</returns>
        public bool Carregar()
        {
            // Loading needs a key; an unset ID throws before any database call.
            if (this.ID == int.MinValue)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP;

            objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Carregar_ID");
            objSP.Adicionar_Parametro("@grpkr_id", System.Data.SqlDbType.Int, this.ID, false);


            try
            {
                // The procedure result is requested as a DataSet because the rule row, its targets
                // and its conditions arrive as separate tables.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }


            // With no rule row the fields stay as they were, and the method just returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);


            // The result is true when the rule row exists, e.g. one row gives true and zero rows
            // give false.
            bool bExiste = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed only after the fields have been copied out.
            objSP.Retorno_DataSet.Dispose();

            return bExiste;
        }
        #endregion


        #region _Carregar_Campos
        /// <summary>
        /// Carrega os dados para os campos desta classe.
        /// </summary>
        /// <returns>Sem retorno.</returns>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Marks the object as loaded before the fields are read; a conversion error further
            // down leaves it marked that way.
            myCarregado = true;

            // Only the first row of table 0 is read, as the rule key selects one rule.
            System.Data.DataRow drRow = dsQry.Tables[0].Rows[0];

            this.ID = Convert.ToInt32(drRow["grpkr_id"]);
            this.myGrpkr_gerad_id = Convert.ToInt32(drRow["grpkr_gerad_id"]);
            // Clearing the cached object forces Gerador_Produto to reload for the new key on next
            // access.
            this.myGerador_Produto = null;
            this.myGrpkr_gratr_id = Convert.ToInt32(drRow["grpkr_gratr_id"]);
            this.myAtributo = null;
            // The attribute's value type comes from the same row and can be set only here, since
            // its setter is private.
            this.Tipo_Valor_Atributo = (clsGerador_Produto_Atributo.eTipoValor)Convert.ToInt32(drRow["gratr_tipo_valor"]);
            this.Acao = (eAcao)Convert.ToInt32(drRow["grpkr_acao"]);
            this.Observacoes = drRow["grpkr_observacoes"].ToString();
            // A NULL inactivation date maps back to DateTime.MinValue, the same value
            // Alterar_Inativacao uses for an active rule.
            if (!drRow["grpkr_data_inativacao"].Equals(DBNull.Value))
                this.Data_Inativacao = Convert.ToDateTime(drRow["grpkr_data_inativacao"]);
            else
                this.Data_Inativacao = DateTime.MinValue;
            this.Data_Criacao = Convert.ToDateTime(drRow["grpkr_criacao_data"]);
            this.Data_Alteracao = Convert.ToDateTime(drRow["grpkr_alteracao_data"]);

            // New lists replace the old ones, so references held elsewhere to the previous lists
            // keep the old content.
            this.Alvos = new List<clsGerador_Produto_PokaYoke_Regra_Alvo>();
            // Table 1 holds the targets; when the result has only one table the rule is loaded
            // with no targets.
            if (dsQry.Tables.Count > 1)
            {
                clsGerador_Produto_PokaYoke_Regra_Alvo objAlvo;

                foreach (System.Data.DataRow drRowAlvo in dsQry.Tables[1].Rows)
                {
                    objAlvo = new clsGerador_Produto_PokaYoke_Regra_Alvo();

                    objAlvo.ID = Convert.ToInt32(drRowAlvo["grpka_id"]);
                    // NULL columns are skipped, which leaves the int.MinValue or decimal.MinValue
                    // defaults, matching how Gravar_Alvos_E_Condicoes writes NULLs.
                    if (!drRowAlvo["grpka_gratv_id"].Equals(DBNull.Value))
                        objAlvo.Valor_ID = Convert.ToInt32(drRowAlvo["grpka_gratv_id"]);
                    if (!drRowAlvo["grpka_valor_minimo"].Equals(DBNull.Value))
                        objAlvo.Valor_Minimo = Convert.ToDecimal(drRowAlvo["grpka_valor_minimo"]);
                    if (!drRowAlvo["grpka_valor_maximo"].Equals(DBNull.Value))
                        objAlvo.Valor_Maximo = Convert.ToDecimal(drRowAlvo["grpka_valor_maximo"]);

                    Alvos.Add(objAlvo);
                }
            }

            this.Condicoes = new List<clsGerador_Produto_PokaYoke_Regra_Condicao>();
            // Table 2 holds the conditions; it is read only when at least three tables came back.
            if (dsQry.Tables.Count > 2)
            {
                clsGerador_Produto_PokaYoke_Regra_Condicao objCondicao;

                foreach (System.Data.DataRow drRowCondicao in dsQry.Tables[2].Rows)
                {
                    objCondicao = new clsGerador_Produto_PokaYoke_Regra_Condicao();

                    objCondicao.ID = Convert.ToInt32(drRowCondicao["grpkc_id"]);
                    objCondicao.Atributo_ID = Convert.ToInt32(drRowCondicao["grpkc_gratr_id"]);
                    // Each condition row carries the value type of its own attribute, read from
                    // the gratr_tipo_valor column.
                    objCondicao.Tipo_Valor = (clsGerador_Produto_Atributo.eTipoValor)Convert.ToInt32(drRowCondicao["gratr_tipo_valor"]);
                    if (!drRowCondicao["grpkc_gratv_id"].Equals(DBNull.Value))
                        objCondicao.Valor_ID = Convert.ToInt32(drRowCondicao["grpkc_gratv_id"]);
                    if (!drRowCondicao["grpkc_valor_minimo"].Equals(DBNull.Value))
                        objCondicao.Valor_Minimo = Convert.ToDecimal(drRowCondicao["grpkc_valor_minimo"]);
                    if (!drRowCondicao["grpkc_valor_maximo"].Equals(DBNull.Value))
                        objCondicao.Valor_Maximo = Convert.ToDecimal(drRowCondicao["grpkc_valor_maximo"]);
                    // The bit column converts straight to bool; a NULL here would throw instead of
                    // falling back to a default.
                    objCondicao.Exceto = Convert.ToBoolean(drRowCondicao["grpkc_exceto"]);

                    Condicoes.Add(objCondicao);
                }
            }
        }
        #endregion


        #region Excluir Método
        /// <summary>
        /// Exclui uma regra por ID.
        /// </summary>
        /// <returns>Sem retorno.</returns>
        public void Excluir()
        {
            // Deleting requires a key; the ID stays on the object after deletion.
            if (this.ID == int.MinValue)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP;

            objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Excluir");
            objSP.Adicionar_Parametro("@grpkr_id", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The loaded flag is cleared only when the procedure succeeds.
                this.myCarregado = false;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion


        #region Alterar_Inativacao Método
        /// <summary>
        /// Inativa ou ativa uma regra por inativação.
        /// </summary>
        /// <param name="bInativar">Quando true, significa para inativar.</param>
        /// <returns>Sem retorno.</returns>
        public void Alterar_Inativacao(bool bInativar)
        {
            // Inactivating or reactivating requires a saved rule.
            if (this.ID == int.MinValue)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP;

            objSP = new CALTARIX.Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Alterar_Inativacao");
            objSP.Adicionar_Parametro("@grpkr_id", System.Data.SqlDbType.Int, this.ID, false);
            objSP.Adicionar_Parametro("@inativar", System.Data.SqlDbType.Bit, bInativar, false);
            // The session ID is recorded as the author of the change, as in Salvar.
            objSP.Adicionar_Parametro("@grpkr_alteracao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);


            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // The date in memory is the local clock at this moment, not a value read back from
                // the database; reactivation resets it to DateTime.MinValue.
                if (bInativar)
                    this.Data_Inativacao = DateTime.Now;
                else
                    this.Data_Inativacao = DateTime.MinValue;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion


        #region Existe_Regra_Por_Valor
        /// <summary>
        /// Informa se existe regra para o valor de atributo informado.
        /// </summary>
        /// <param name="objConexao">Conexão a ser usada.</param>
        /// <param name="gratv_id">Valor do atributo que deseja verificar se existe regra.</param>
        public static bool Existe_Regra_Por_Valor(CALTARIX.ConexaoSqlClient objConexao, int gratv_id)
        {
            // The two counts are added in SQL, covering both the target table and the condition
            // table for the same value ID.
            string strQuery = string.Format(@"SELECT
                (SELECT COUNT(0) FROM Gerador_Produto_PokaYoke_Regra_Alvo WHERE grpka_gratv_id = {0})
                + (SELECT COUNT(0) FROM Gerador_Produto_PokaYoke_Regra_Condicao WHERE grpkc_gratv_id = {1})", gratv_id, gratv_id);
            // Any use counts: two targets and no conditions give 2, so the result is true; zero in
            // both tables gives false.
            return (Convert.ToInt32(objConexao.Pegar_Campo(strQuery, null)) > 0);
        }
        #endregion


        #endregion
    }
}
