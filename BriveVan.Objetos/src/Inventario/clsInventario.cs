/*
 * Represents one stock inventory record and moves it between the object and the database through
 * named stored procedures on the connection inherited from the base class. Inserir sends the
 * fields and reads back the new key, and when any family restriction list has entries,
 * Ajustar_Restricoes then stores a mobile filter for that key. Carregar looks a row up by Pkey or
 * ID and _Carregar_Campos copies it into the fields. Branch, storeroom and creating session are
 * kept as raw keys and loaded only when their properties are first read. The remaining methods
 * forward counting, costing, merging and closing operations to procedures keyed by Pkey, so they
 * need a Pkey from Inserir or Carregar first.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos.Inventario
{
    /// <summary>
    /// Maps the class to the Inventory table with inve_pkey as its key column; the ID property is
    /// bound to inve_id below.
    /// </summary>
    [CALTARIX_TabelaMetadado("Inventory", "inve_pkey", true)]
    public class clsInventario : ClasseBaseV2<clsInventario>
    {
        #region minhas propriedades
        //Filho do listview
        private clsFilial myFilial;
        //Filho do listview
        private clsAlmoxarifado myAlmoxarifado;
        //Filho do listview
        private clsSessao mySessao_Criacao;
        #endregion

        
        #region Propriedades
        [CALTARIX_CampometaDado("inve_id")]
        public int ID { get; set; } = int.MinValue;
        
        /// <summary>
        /// Text key returned by the insert procedure through a 13-character return parameter, and
        /// the value the other procedures here are keyed by; when it is not blank, Carregar
        /// searches by it in preference to ID.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        #region Coluna1
        /// <summary>
        /// DateTime.MinValue stands for no date, here and in the other date fields; Carregar maps a
        /// NULL date column back to MinValue.
        /// </summary>
        public DateTime Data_Inicio_Contagem { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Branch ID kept apart from the myFilial object so the branch is loaded only when Filial
        /// is read; it is set from the inve_site column and by the Filial setter.
        /// </summary>
        private string myInve_Site = string.Empty;
        private DateTime myData_Atualizacao_Estoque = DateTime.MinValue;
       
        /// <summary>
        /// True once the stock-update date is set, that is, when Carregar read a non-NULL
        /// inve_update_date or the date was assigned directly.
        /// </summary>
        public bool Processado
        {
            get
            {
                return myData_Atualizacao_Estoque == DateTime.MinValue ? false : true;
            }
        }
        /// <summary>
        /// True once a final counting date exists; Registrar_Nao_Contados refuses to post anything
        /// to an inventory for which this date is set.
        /// </summary>
        public bool Finalizado
        {
            get
            {
                return Data_Final_Contagem == DateTime.MinValue ? false : true;
            }
        }
        /// <summary>
        /// Holds the storeroom key read from inve_almx_fkey or copied by the Almoxarifado setter;
        /// the getter loads nothing while it is null, empty or blank.
        /// </summary>
        private string myInve_Almx_Fkey = string.Empty; //Fd obrigatório (Filho no listview)

        public DateTime Data_Final_Contagem { get; set; } = DateTime.MinValue;
        public DateTime Data_Atualizacao_Estoque 
        {
            get => myData_Atualizacao_Estoque;
            set => myData_Atualizacao_Estoque = value;
        }


        #endregion

        #region Coluna2
        /// <summary>
        /// Loads the storeroom on first read and caches it. If the shared connection is open it is
        /// reused and left open; otherwise the storeroom gets its own connection from the
        /// connection string, which is closed right after Carregar so no extra connection stays
        /// open. Later reads return the cached object.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && !string.IsNullOrWhiteSpace(myInve_Almx_Fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = this.myInve_Almx_Fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = this.myInve_Almx_Fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado;
            }
            // Assigning null clears both the object and the key, so the getter does not try to
            // reload it and Inserir sends DBNull for the storeroom.
            set
            {
                myAlmoxarifado = value;
                myInve_Almx_Fkey = myAlmoxarifado?.Pkey;
            }
        }
        
        /// <summary>
        /// Sent as inve_contagem_real; when Carregar reads it back as true it also forces
        /// Fonte_Dados to Contagem_Real.
        /// </summary>
        public bool Contagen_Real { get; set; }
        
        /// <summary>
        /// Same load-on-first-read pattern as Almoxarifado, keyed by the branch ID held in
        /// myInve_Site instead of a Pkey.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && this.myInve_Site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = this.myInve_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = this.myInve_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            // Keeps myInve_Site in step with the assigned branch. Inserir reads the branch ID from
            // the myFilial field directly rather than through this property, so the branch must be
            // assigned here, or already loaded by reading Filial, before inserting.
            set
            {
                myFilial = value;
                myInve_Site = this.myFilial?.ID;
            }
        }
        #endregion

        #region Coluna3
        public eInventario_Indicador_Posse Indicador_Posse { get; set; }
        public eInventario_Fonte_Dados Fonte_Dados { get; set; }
        /// <summary>
        /// Defaults to average cost; Inserir stores it as the letter code 'M' or 'R'.
        /// </summary>
        public eInventario_Custo_Sugerido Custo_Sugerido { get; set; } = eInventario_Custo_Sugerido.Custo_Medio;
        /// <summary>
        /// Creating session ID as text, filled only from the loaded row; Inserir sends the current
        /// session's ID and ignores this value.
        /// </summary>
        private string myInve_sessa_id = string.Empty;

    
        /// <summary>
        /// Read-only and loaded on first read like Almoxarifado, but built with myUsuario rather
        /// than the current session. _Carregar_Campos clears the cached object, so a reload fetches
        /// the session that matches the newly read ID.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myInve_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myInve_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myInve_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }
        /// <summary>
        /// Private setter: only _Carregar_Campos fills it from inve_data_criacao, so it stays
        /// MinValue on an object that was only inserted.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Bloco H availability is stored in inve_visivel_sped and Bloco K availability in
        /// inve_bloco_k.
        /// </summary>
        public bool Disponivel_SPED_Bloco_H { get; set; }
        public bool Disponivel_SPED_Bloco_K { get; set; }
        
        /// <summary>
        /// When true, Inserir also sends lot type Numero_Serie (1); otherwise it sends lot type 0.
        /// Carregar reads back only this flag, not the lot type.
        /// </summary>
        public bool Inventario_Por_Lote { get; set; }
        #endregion

        public string Descricao { get; set; } = string.Empty;
 
        public string Observacoes { get; set; } = string.Empty;

        #region Restrições do inventário (para uso do inventário remoto do mobile)
        /// <summary>
        /// Family filters for the mobile inventory. Only the first non-empty list, checked in the
        /// order 01, 02, 03, is turned into a WHERE clause by Ajustar_Restricoes, and only during
        /// Inserir; Carregar does not fill these lists.
        /// </summary>
        public List<string> Restricao_Familia_01_Pkey { get; set; } = new List<string>();
        public List<string> Restricao_Familia_02_Pkey { get; set; } = new List<string>();
        public List<string> Restricao_Familia_03_Pkey { get; set; } = new List<string>();
        /// <summary>
        /// Filled only by Carregar from inve_restricao_where; Inserir writes the clause to the
        /// database but does not update this property.
        /// </summary>
        public string Restricao_WHERE { get; private set; } = string.Empty;
        #endregion

        #endregion

        #region Construtores
        /// <summary>
        /// All three constructors pass the session, and optionally a connection string or an
        /// existing connection, to the base class, which supplies the inherited myConexao, mySessao
        /// and myUsuario used here.
        /// </summary>
        public clsInventario(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsInventario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsInventario(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        private void Salvar()
        {

        }

        #region CRUD
        /// <summary>
        /// Validates only Descricao and then builds the insert call. Work done before the try
        /// block, such as reading myFilial.ID or parsing the storeroom key, raises its exceptions
        /// untranslated. Only failures from the procedure call and from the restriction update go
        /// through Traduzir_Erro.
        /// </summary>
        public void Inserir()
        {

            if (string.IsNullOrWhiteSpace(Descricao))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Descricao"));
            }


            //Executar a insert.
            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Inserir");
            //retorno do identificador do registro inserido
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 13);
           
            SP.Adicionar_Parametro("@inve_site", SqlDbType.Char, this.myFilial.ID, false);//
            SP.Adicionar_Parametro("@inve_desc", SqlDbType.VarChar, this.Descricao, false);
            SP.Adicionar_Parametro("@inve_star_date", SqlDbType.DateTime, this.Data_Inicio_Contagem, false);
            //chamado # 41162
            if (this.Custo_Sugerido == eInventario_Custo_Sugerido.Custo_Medio)
            {
                // Cost code mapping: Custo_Medio sends 'M', Custo_Reposicao sends 'R', and any
                // other enum value falls back to 'M'. Carregar reverses this mapping, but turns an
                // unknown code into Custo_Reposicao.
                SP.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "M", false);
            }
            else if (this.Custo_Sugerido == eInventario_Custo_Sugerido.Custo_Reposicao)
            {
                SP.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "R", false);
            }
            else
            {
                SP.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "M", false);
            }
            //chamado # 41162

            if (this.Almoxarifado != null)
            {
                // Reading Almoxarifado may first load the storeroom from the database. Its Pkey
                // must parse as a GUID, or Guid.Parse throws FormatException before the procedure
                // runs.
                SP.Adicionar_Parametro("@inve_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Almoxarifado.Pkey), false);
            }
            else
            {
                SP.Adicionar_Parametro("@inve_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }

            SP.Adicionar_Parametro("@inve_contagem_real", SqlDbType.Bit, Contagen_Real, false);
            SP.Adicionar_Parametro("@inve_memo", SqlDbType.VarChar, this.Observacoes, false);
            SP.Adicionar_Parametro("@inve_visivel_sped", SqlDbType.Bit, this.Disponivel_SPED_Bloco_H, false);
            SP.Adicionar_Parametro("@inve_inventario_lote", SqlDbType.Bit, this.Inventario_Por_Lote, false);            

            if (Inventario_Por_Lote)
            {
                // Numero_Serie is the only lot type, and Convert.ToInt32 yields 1 for it.
                SP.Adicionar_Parametro("@inve_inventario_lote_tipo", SqlDbType.TinyInt, Convert.ToInt32(eLoteTipo.Numero_Serie), false);
            }
            else
            {
                SP.Adicionar_Parametro("@inve_inventario_lote_tipo", SqlDbType.TinyInt, 0, false);
            }

            SP.Adicionar_Parametro("@inve_bloco_k", SqlDbType.Bit, this.Disponivel_SPED_Bloco_K, false);
            // Enum values go out as their numeric codes; for example, De_Terceiros_e_em_seu_poder
            // is sent as 2.
            SP.Adicionar_Parametro("@inve_ind_prop", SqlDbType.TinyInt, Convert.ToInt16(Indicador_Posse), false);
            // The creating session is the session this object was built with, not Sessao_Criacao.
            SP.Adicionar_Parametro("@inve_sessa_id", SqlDbType.Int, this.mySessao.ID, false); //Nova propriedade.
            SP.Adicionar_Parametro("@inve_fonte_dados", SqlDbType.TinyInt, Convert.ToInt16(Fonte_Dados), false);

            try
            {
                // Runs the insert and reads the new key from the return parameter. The restriction
                // update has to come after this step because it is keyed by the Pkey just
                // returned.
                this.myConexao.Executar_Stored_Procedure(SP);
                this.Pkey = SP.Retorno_Valor.ToString();
                // Marks the object as loaded, although fields that only Carregar fills, such as
                // ID, Data_Criacao and Restricao_WHERE, keep their defaults.
                this.myCarregado = true;
                //atualizar a query where para o mobile
                if (Restricao_Familia_01_Pkey.Count > 0 || Restricao_Familia_02_Pkey.Count > 0 || Restricao_Familia_03_Pkey.Count > 0)
                {
                    Ajustar_Restricoes();
                }
            }
            catch (Exception ex)
            {
                //Traduzir a exceção. Toda datbase tem funções para gerar correspondência entre exceptions.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Looks up one inventory by Pkey when it is not blank, otherwise by ID, and sends the
        /// other parameter as DBNull. Returns true and copies the first row into the fields when
        /// the procedure returns rows. Returns false and leaves every field unchanged when nothing
        /// matches. Throws when Pkey is blank and ID is int.MinValue.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey) && this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou PKEY"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Carregar_ID");

            if (!this.Pkey.IsNullOrWhiteSpace())
            {
                SP.Adicionar_Parametro("@inve_pkey", SqlDbType.VarChar, this.Pkey, false);
                SP.Adicionar_Parametro("@inve_id", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                SP.Adicionar_Parametro("@inve_pkey", SqlDbType.VarChar, DBNull.Value, false);
                SP.Adicionar_Parametro("@inve_id", SqlDbType.Int, ID, false);
            }

            try
            {
                this.myConexao.Carregar_Stored_Procedure(SP, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                 _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bRetorno = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // Every value has already been copied out of the DataSet by this point, so it is
            // disposed before the method returns only the row check.
            SP.Retorno_DataSet.Dispose();
            SP = null;

            return bRetorno;
        }
        /// <summary>
        /// Copies row 0 of table 0 into the fields. The start, stop and update dates map DBNull to
        /// DateTime.MinValue; the other columns are converted as they come.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["inve_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["inve_pkey"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["inve_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["inve_memo"].ToString();
            // Only the raw keys are read here; the Filial and Almoxarifado getters load the
            // objects when they are needed.
            myInve_Site = dsQry.Tables[0].Rows[0]["inve_site"].ToString();
            myInve_Almx_Fkey = dsQry.Tables[0].Rows[0]["inve_almx_fkey"].ToString();
            Contagen_Real = (bool)dsQry.Tables[0].Rows[0]["inve_contagem_real"];
            if (dsQry.Tables[0].Rows[0]["inve_star_date"].Equals(System.DBNull.Value))
            {
                Data_Inicio_Contagem = DateTime.MinValue;
            }
            else
            {
                Data_Inicio_Contagem = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_star_date"]);
            }
            if (dsQry.Tables[0].Rows[0]["inve_stop_date"].Equals(System.DBNull.Value))
            {
                Data_Final_Contagem = DateTime.MinValue;
            }
            else
            {
                Data_Final_Contagem = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_stop_date"]);
            }
            if (dsQry.Tables[0].Rows[0]["inve_update_date"].Equals(System.DBNull.Value))
            {
                myData_Atualizacao_Estoque = DateTime.MinValue;
            }
            else
            {
                myData_Atualizacao_Estoque = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_update_date"]);
            }
            // Maps the stored code back to the enum: 'R' gives Custo_Reposicao, 'M' gives
            // Custo_Medio, and any other code also gives Custo_Reposicao.
            if (dsQry.Tables[0].Rows[0]["inve_sugerir_custo"].ToString() == "R")
            {
                Custo_Sugerido = eInventario_Custo_Sugerido.Custo_Reposicao;
            }
            else if (dsQry.Tables[0].Rows[0]["inve_sugerir_custo"].ToString() == "M")
            {
                Custo_Sugerido = eInventario_Custo_Sugerido.Custo_Medio;
            }
            else
            {
                Custo_Sugerido = eInventario_Custo_Sugerido.Custo_Reposicao;
            }

            Indicador_Posse = (eInventario_Indicador_Posse)Convert.ToInt16(dsQry.Tables[0].Rows[0]["inve_ind_prop"]);

            // A real count overrides the stored source: Fonte_Dados becomes Contagem_Real (9)
            // whatever inve_fonte_dados holds.
            if (Contagen_Real)
            {
                Fonte_Dados = eInventario_Fonte_Dados.Contagem_Real;
            }
            else
            {
                Fonte_Dados = (eInventario_Fonte_Dados)Convert.ToInt16(dsQry.Tables[0].Rows[0]["inve_fonte_dados"]);
            }

            myInve_sessa_id = dsQry.Tables[0].Rows[0]["inve_sessa_id"].ToString();
            // Clears the cached session so that Sessao_Criacao reloads using the ID just read.
            mySessao_Criacao = null;

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_data_criacao"]);
       
            Disponivel_SPED_Bloco_H = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_visivel_sped"]);
            Disponivel_SPED_Bloco_K = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_bloco_k"]);
            Inventario_Por_Lote = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_inventario_lote"]);

            Restricao_WHERE = dsQry.Tables[0].Rows[0]["inve_restricao_where"].ToString();
        }
        /// <summary>
        /// Builds two forms of one family filter from the first non-empty restriction list: a
        /// pipe-separated key list for that family's parameter and a SQL IN clause for the mobile
        /// query. Both are stored through one procedure call, and the other two family parameters
        /// are sent as empty strings. Example: with list 01 empty and Restricao_Familia_02_Pkey
        /// holding A and O'B, sIN_FK_GRUPO becomes A|O'B and sSQL_WHERE becomes fal3_fal2_fkey IN
        /// ('A','O''B').
        /// </summary>
        private void Ajustar_Restricoes()
        {
            string sSQL_WHERE = string.Empty;
            string sIN_FK_FILIAL = string.Empty;
            string sIN_FK_GRUPO = string.Empty;
            string sIN_FK_SUBGRUPO = string.Empty;

            if (Restricao_Familia_01_Pkey.Count > 0)
            {
                sSQL_WHERE = "fal2_fal1_fkey IN (";
                foreach (var item in Restricao_Familia_01_Pkey)
                {
                    sIN_FK_FILIAL = sIN_FK_FILIAL + item + "|";
                    // Single quotes in each key are doubled so that the key stays a single SQL
                    // string literal inside the IN list.
                    sSQL_WHERE = sSQL_WHERE + "'" + item?.Replace("'", "''") + "',";
                }
                // Called with Length - 1 to drop the trailing '|' left by the loop.
                sIN_FK_FILIAL = sIN_FK_FILIAL.CALTARIX_Pegar_Esquerda(sIN_FK_FILIAL.Length - 1);
            }
            else if (Restricao_Familia_02_Pkey.Count > 0)
            {
                sSQL_WHERE = "fal3_fal2_fkey IN (";
                foreach (var item in Restricao_Familia_02_Pkey)
                {
                    sIN_FK_GRUPO = sIN_FK_GRUPO + item + "|";
                    sSQL_WHERE = sSQL_WHERE + "'" + item?.Replace("'", "''") + "',";
                }
                sIN_FK_GRUPO = sIN_FK_GRUPO.CALTARIX_Pegar_Esquerda(sIN_FK_GRUPO.Length - 1);
            }
            else if (Restricao_Familia_03_Pkey.Count > 0)
            {
                sSQL_WHERE = "prod_fal3_fkey IN (";
                foreach (var item in Restricao_Familia_03_Pkey)
                {
                    sIN_FK_SUBGRUPO = sIN_FK_SUBGRUPO + item + "|";
                    sSQL_WHERE = sSQL_WHERE + "'" + item?.Replace("'", "''") + "',";
                }
                sIN_FK_SUBGRUPO = sIN_FK_SUBGRUPO.CALTARIX_Pegar_Esquerda(sIN_FK_SUBGRUPO.Length - 1);
            }
            // Replaces the trailing comma with the closing parenthesis; the length check leaves
            // the clause empty when no list had entries.
            if (sSQL_WHERE.Length > 0)
            {
                sSQL_WHERE = sSQL_WHERE.CALTARIX_Pegar_Esquerda(sSQL_WHERE.Length - 1) + ")";
            }

            // This call has no try block of its own, but Inserir calls this method inside its try
            // block, so failures here are translated there.
            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Ajustar_Restricao");
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            SP.Adicionar_Parametro("@inve_restricao_familia_1", SqlDbType.VarChar, sIN_FK_FILIAL, false);
            SP.Adicionar_Parametro("@inve_restricao_familia_2", SqlDbType.VarChar, sIN_FK_GRUPO, false);
            SP.Adicionar_Parametro("@inve_restricao_familia_3", SqlDbType.VarChar, sIN_FK_SUBGRUPO, false);
            SP.Adicionar_Parametro("@inve_restricao_where", SqlDbType.VarChar, sSQL_WHERE, false);

            myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Deletes by Pkey only, so an ID on its own is not enough; call Carregar first when only
        /// the ID is known.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //Executar a deleção.
            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Excluir");
           
            //Parametros do processo original
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                //Traduzir a exceção. Toda datbase tem funções para gerar correspondência entre exceptions.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Removes the entries of one count made by one user on this inventory. The method has no
        /// Pkey check and no error translation, so procedure failures surface unchanged.
        /// </summary>
        public void OBSOLETO_Excluir_Lancamentos_Importacao_MSAccess(clsUsuario objUsuario, eInventario_Contagem eContagem)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsInventario_Excluir_Lancamentos_Importacao_MSAccess");
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);
            SP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            SP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            this.myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Recomputes cilog_qtde_total for every log row of this inventory. Rows are read ordered
        /// by product and registration date. The running total restarts at the row's quantity on a
        /// new product or on a row of type 'B', and otherwise adds the quantity. Example for one
        /// product: quantities 5 and 3, then a 'B' row of 10, then 2 give totals 5, 8, 10 and 12.
        /// Each row is written by its own statement, so a failure partway leaves the earlier rows
        /// already updated.
        /// </summary>
        public void OBSOLETO_Recalcular_Quantidade_Total()
        {
            // The key is embedded in the query text, so its single quotes are doubled.
            string sSQL = string.Format("SELECT * FROM EVRANO_Contagem_Inventario_Log WHERE cilog_inve_fkey = '{0}' ORDER BY cilog_prod_fkey, cilog_regi_date", this.Pkey?.Replace("'", "''"));
            DataSet dsLog = this.myConexao.Carregar_DataSet(sSQL);
            string sUltimo_Produto = string.Empty;
            decimal dTotal;
            dTotal = 0;
            SQLEdit objSQL_Edicao = new SQLEdit();
            foreach (DataRow drLinha in dsLog.Tables[0].Rows)
            {
                if (drLinha["cilog_prod_fkey"].ToString() != sUltimo_Produto || drLinha["cilog_tipo"].ToString() == "B")
                {
                    dTotal = Convert.ToDecimal(drLinha["cilog_qtde"]);
                    sUltimo_Produto = drLinha["cilog_prod_fkey"].ToString();
                }
                else
                {
                    dTotal = dTotal + Convert.ToDecimal(drLinha["cilog_qtde"]);
                }

                // Builds one update per log row, keyed by cilog_id, that sets cilog_qtde_total to
                // the running total reached at that row.
                objSQL_Edicao.Edit("EVRANO_Contagem_Inventario_Log", String.Format("WHERE cilog_id = {0}", drLinha["cilog_id"].ToString()), SQLEdit.eType.W);
                objSQL_Edicao.Fd("cilog_qtde_total", dTotal, SQLEdit.eSQLEdit_DataType.Fdouble);
                objSQL_Edicao.CreateSQL();
                this.myConexao.Executar_Sql(objSQL_Edicao.SQL);
            }
        }


        /// <summary>
        /// Records one product count for a user and a count number; quantity, cost, date, history
        /// and location are passed to the procedure as given, with no checks on this side.
        /// </summary>
        public void Registrar_Contagem_Soma(clsUsuario objUsuario, eInventario_Contagem eContagem, clsProduto objProduto, DateTime dData_Contagem, decimal dQuantidade, decimal dCusto, string sHistorico, string sLocalizacao)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsInventario_Registrar_Contagem_Soma");
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);
            SP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            SP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            SP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey, false);
            SP.Adicionar_Parametro("@Data_Contagem", SqlDbType.DateTime, dData_Contagem, false);
            SP.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade, false);
            SP.Adicionar_Parametro("@Custo", SqlDbType.Decimal, dCusto, false);
            SP.Adicionar_Parametro("@Historico", SqlDbType.VarChar, sHistorico, false);
            SP.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao, false);

            this.myConexao.Executar_Stored_Procedure(SP);

        }
        public void Aplicar_Custo_Reposicao(eInventario_Contagem eContagem, bool bSomente_Itens_Custo_Zero)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsInventario_Aplicar_Custo_Reposicao");
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);
            SP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            SP.Adicionar_Parametro("@Somente_Zerados", SqlDbType.Bit, bSomente_Itens_Custo_Zero, false);

            this.myConexao.Executar_Stored_Procedure(SP);
        }
        public void Aplicar_Custo_Medio(eInventario_Contagem eContagem, bool bSomente_Itens_Custo_Zero)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsInventario_Aplicar_Custo_Medio");
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);
            SP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            SP.Adicionar_Parametro("@Somente_Zerados", SqlDbType.Bit, bSomente_Itens_Custo_Zero, false);

            this.myConexao.Executar_Stored_Procedure(SP);
        }
        /// <summary>
        /// The checks run in order: a Pkey must exist, only counts 1 and 2 are accepted, the record
        /// is loaded if this object is not marked loaded, and an inventory with a final counting
        /// date is refused. Loading first lets the closed check see the stored stop date on an
        /// object that holds only a Pkey.
        /// </summary>
        public void Registrar_Nao_Contados(eInventario_Contagem Contagem)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            if (Contagem != clsInventario.eInventario_Contagem.Contagem_1 && Contagem != clsInventario.eInventario_Contagem.Contagem_2)
            {
                throw new Exception("Apenas contagens 1 ou 2 podem efetuar registro de não contados.");
            }
            if (!this.Carregado)
            {
                this.Carregar();
            }
            if (this.Data_Final_Contagem != System.DateTime.MinValue)
            {
                throw new Exception("Não é possível efetuar lançamentos em um inventário já encerrado.");
            }
            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Registrar_Nao_Contados");
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);
            SP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(Contagem), false);
            try
            {
                this.myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Applies the same count rule as Registrar_Nao_Contados but skips the Pkey and closed
        /// checks. The returned DataSet comes straight from the procedure call and is not disposed
        /// here, so the caller owns it.
        /// </summary>
        public DataSet Pegar_Nao_Contados(eInventario_Contagem Contagem)
        {
            if (Contagem != clsInventario.eInventario_Contagem.Contagem_1 && Contagem != clsInventario.eInventario_Contagem.Contagem_2)
            {
                throw new Exception("Apenas contagens 1 ou 2 podem ser listados.");
            }
            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Pegar_Nao_Contados");
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);
            SP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(Contagem), false);

            this.myConexao.Carregar_Stored_Procedure(SP);

            return SP.Retorno_DataSet;
        }

        /// <summary>
        /// Executa uma chamada de sp_clsInventario_Unificar_Listagens. <br/>
        /// O inventário (inve_pkey) que chamar este método será o <b>DESTINO</b>, os outros serão unificados nele. <br/>        
        /// </summary>
        /// <param name="objInventarios_Unificados">O inventario que chamar este método será o DESTINO, os outros serão unificados nele</param>
        public void Importar_e_Unificar_Listagens(List<clsInventario> objInventarios_Unificados)
        {
            // Only the Pkeys of the given inventories are used. CALTARIX_Pegar_Selecionados_SQL_IN
            // turns them into the text for @inve_pkey_sql_in, which is sent with this inventory's
            // key and the current user's ID.
            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Unificar_Listagens");
            List<string> sListInventario_Pkey = new List<string>();

            foreach (var item in objInventarios_Unificados)
            {
                sListInventario_Pkey.Add(item.Pkey);
            }

            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);
            SP.Adicionar_Parametro("@inve_pkey_sql_in", SqlDbType.VarChar, sListInventario_Pkey.CALTARIX_Pegar_Selecionados_SQL_IN(), false);
            SP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);

            this.myConexao.Executar_Stored_Procedure(SP);
        }
        /// <summary>
        /// Closes the inventory through the procedure. This object is not reloaded, so
        /// Data_Final_Contagem and Finalizado keep their old values until Carregar runs again.
        /// </summary>
        public void Encerrar_Inventario()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //Executar o encerramento.
            Stored_Procedure SP = new Stored_Procedure("sp_clsInventario_Encerrar_Inventario");

            //Parametros do processo original
            SP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, this.Pkey, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                //Traduzir a exceção. Toda datbase tem funções para gerar correspondência entre exceptions.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion

        #region Enumeradores
        /// <summary>
        /// Stored in inve_ind_prop as these numeric codes, read back by a direct cast.
        /// </summary>
        public enum eInventario_Indicador_Posse
        {
            Desconhecido = -1,
            Do_Informante_e_em_seu_poder = 0,
            Do_Informante_e_em_poder_terceiros = 1,
            De_Terceiros_e_em_seu_poder = 2,
        }
        /// <summary>
        /// Numeric codes stored in inve_fonte_dados; Contagem_Real (9) is also forced on load
        /// whenever the real-count flag is set.
        /// </summary>
        public enum eInventario_Fonte_Dados
        {
            Apuracao = 0,
            Digitado_Manualmente = 1,
            Movimento_Notas_Fiscais = 2,
            Contagem_Real = 9,
        }
        /// <summary>
        /// Stored in the database as the letters 'R' and 'M', not as these numbers.
        /// </summary>
        public enum eInventario_Custo_Sugerido
        {
            Custo_Reposicao = 0,
            Custo_Medio = 1,
        }
        public enum eInventario_Contagem
        {
            Contagem_1 = 1,
            Contagem_2 = 2,
            Contagem_3 = 3,

        }

        public enum eLoteTipo
        {
            Numero_Serie = 1,
        }
        #endregion
    }

    /// <summary>
    /// Declares no members.
    /// </summary>
    class clsInventario_Contagem
    {

    }
}
