/*
 * Models one stock inventory stored in the database and works on it mostly through stored
 * procedures, with direct SQL in Recalcular_Quantidade_Total. Inserir sends the header fields,
 * puts the returned key into ID and, if any family restriction list has items, stores them through
 * Ajustar_Restricoes. Carregar looks the inventory up by ID and copies the first row into the
 * fields through _Carregar_Campos. The branch, warehouse and creating session are kept as keys and
 * loaded lazily on first read. The counting, cost and closing methods all pass ID to their
 * procedures, so ID must be set first, either by Inserir or before Carregar.
 */
namespace BriveVan.Objetos
{
    using EVRANO;
    using CALTARIX.Exceptions;
    using CALTARIX.Principal;
    using CALTARIX.Std.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class clsInventario : ClasseBase
    {
        /// <summary>
        /// Branch key. It is filled by _Carregar_Campos or by the Filial setter, and Filial loads
        /// the branch from it on demand.
        /// </summary>
        private string myInve_Site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// DateTime.MinValue stands for "stock not yet updated"; Processado reads this field.
        /// </summary>
        private DateTime myData_Atualizacao_Estoque = DateTime.MinValue;
        private string myInve_Almx_Fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;
        /// <summary>
        /// Creator session id as text from the database row. Sessao_Criacao loads the session from
        /// it lazily.
        /// </summary>
        private string myInve_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Both count dates use DateTime.MinValue for "not set". A database NULL loads as MinValue,
        /// and Finalizado tests the final date.
        /// </summary>
        public DateTime Data_Inicio_Contagem { get; set; } = DateTime.MinValue;
        public DateTime Data_Final_Contagem { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Stored in the database as the one-letter code "M" or "R", not as the enum number.
        /// </summary>
        public eInventario_Custo_Sugerido Custo_Sugerido { get; set; } = eInventario_Custo_Sugerido.Custo_Medio;
        /// <summary>
        /// When this is true after loading, _Carregar_Campos ignores the stored data source and
        /// sets Fonte_Dados to Contagem_Real.
        /// </summary>
        public bool Contagen_Real { get; set; } = false;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        public eInventario_Indicador_Posse Indicador_Posse { get; set; } = eInventario_Indicador_Posse.Do_Informante_e_em_seu_poder;
        public eInventario_Fonte_Dados Fonte_Dados { get; set; } = eInventario_Fonte_Dados.Apuracao;
        /// <summary>
        /// Only set by _Carregar_Campos. After Inserir it keeps MinValue until Carregar runs.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public bool Disponivel_SPED_Bloco_H { get; set; } = false;
        public bool Disponivel_SPED_Bloco_K { get; set; } = false;
        public bool Inventario_Por_Lote { get; set; } = false;
        /// <summary>
        /// Only the first non-empty list, in the order 01, 02, 03, is turned into a restriction.
        /// They are written only during Inserir.
        /// </summary>
        public List<string> Restricao_Familia_01_Pkey { get; set; } = new List<string>();
        public List<string> Restricao_Familia_02_Pkey { get; set; } = new List<string>();
        public List<string> Restricao_Familia_03_Pkey { get; set; } = new List<string>();
        /// <summary>
        /// Read back from the database. This is the text that Ajustar_Restricoes built and stored.
        /// </summary>
        public string Restricao_WHERE { get; private set; } = string.Empty;
        /// <summary>
        /// True once a stock update date has been recorded, either loaded or set through
        /// Data_Atualizacao_Estoque.
        /// </summary>
        public bool Processado
        {
            get
            {
                return this.myData_Atualizacao_Estoque != DateTime.MinValue;
            }
        }
        /// <summary>
        /// True once the final count date is set. Registrar_Nao_Contados runs the same test to
        /// refuse changes to a closed inventory.
        /// </summary>
        public bool Finalizado
        {
            get
            {
                return this.Data_Final_Contagem != DateTime.MinValue;
            }
        }

        public DateTime Data_Atualizacao_Estoque
        {
            get
            {
                return this.myData_Atualizacao_Estoque;
            }
            set
            {
                this.myData_Atualizacao_Estoque = value;
            }
        }

        /// <summary>
        /// Lazy load, cached in myAlmoxarifado. If the shared connection is open, it is reused and
        /// left open. Otherwise the warehouse gets its own connection from the connection string,
        /// which is closed right after Carregar. The setter stores the object and copies its Pkey
        /// as the key, so assigning null makes the key null, and IsNullOrWhiteSpace then stops any
        /// reload.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (this.myAlmoxarifado == null && !string.IsNullOrWhiteSpace(myInve_Almx_Fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myAlmoxarifado = new clsAlmoxarifado(this.mySessao, this.myConexao);
                        this.myAlmoxarifado.Pkey = this.myInve_Almx_Fkey;
                        this.myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        this.myAlmoxarifado = new clsAlmoxarifado(this.mySessao, this.myConexao.String_Conexao);
                        this.myAlmoxarifado.Pkey = this.myInve_Almx_Fkey;
                        this.myAlmoxarifado.Carregar();
                        this.myAlmoxarifado.Conexao.Fechar();
                    }
                }

                return this.myAlmoxarifado;
            }
            set
            {
                this.myAlmoxarifado = value;
                this.myInve_Almx_Fkey = this.myAlmoxarifado?.Pkey;
            }
        }

        /// <summary>
        /// Same lazy pattern as Almoxarifado, keyed by the branch ID. The guard here compares
        /// against string.Empty, not IsNullOrWhiteSpace. The setter copies the branch ID into
        /// myInve_Site, or null when given null.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (this.myFilial == null && this.myInve_Site != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao);
                        this.myFilial.ID = this.myInve_Site;
                        this.myFilial.Carregar();
                    }
                    else
                    {
                        this.myFilial = new clsFilial(this.mySessao, this.myConexao.String_Conexao);
                        this.myFilial.ID = this.myInve_Site;
                        this.myFilial.Carregar();
                        this.myFilial.Conexao.Fechar();
                    }
                }

                return this.myFilial;
            }
            set
            {
                this.myFilial = value;
                this.myInve_Site = this.myFilial?.ID;
            }
        }
        /// <summary>
        /// Read-only and lazy, built with myUsuario instead of the current session.
        /// _Carregar_Campos clears the cached session so that the next read loads the one for the
        /// newly loaded id.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (this.mySessao_Criacao == null && this.myInve_sessa_id != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Criacao = new clsSessao(myUsuario, this.myConexao);
                        this.mySessao_Criacao.ID = this.myInve_sessa_id;
                        this.mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Criacao = new clsSessao(myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Criacao.ID = this.myInve_sessa_id;
                        this.mySessao_Criacao.Carregar();
                        this.mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return this.mySessao_Criacao;
            }
        }

        /// <summary>
        /// The three constructors only differ in how the base class gets its connection: none, a
        /// connection string, or an existing ConexaoSqlClient. The lazy properties look at the
        /// resulting myConexao state.
        /// </summary>
        public clsInventario(CALTARIX.Principal.clsSessao objSessao) : base(objSessao)
        {
        }
        public clsInventario(CALTARIX.Principal.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsInventario(CALTARIX.Principal.clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        private void Salvar()
        {
        }

        /// <summary>
        /// Requires Descricao. It reads the branch from myFilial directly, not through the lazy
        /// Filial property, so a branch must have been assigned or loaded before the call.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Descricao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descricao"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsInventario_Inserir");

            // Return parameter of 13 characters. Its value becomes ID once the procedure has run.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 13);
            objSP.Adicionar_Parametro("@inve_site", SqlDbType.Char, myFilial.ID);
            objSP.Adicionar_Parametro("@inve_desc", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@inve_star_date", SqlDbType.DateTime, Data_Inicio_Contagem);
            // Custo_Medio sends "M" and Custo_Reposicao sends "R". Any other value, reachable only
            // by casting an out-of-range number to the enum, also sends "M".
            if (Custo_Sugerido == eInventario_Custo_Sugerido.Custo_Medio) objSP.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "M");
            else if (Custo_Sugerido == eInventario_Custo_Sugerido.Custo_Reposicao) objSP.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "R");
            else objSP.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "M");
            // Reading Almoxarifado may trigger its lazy load. Guid.Parse runs here, outside the
            // try, so a Pkey that is not GUID text throws a FormatException that
            // Erros.Traduzir_Erro does not wrap.
            if (Almoxarifado != null) objSP.Adicionar_Parametro("@inve_almx_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Almoxarifado.Pkey));
            else objSP.Adicionar_Parametro("@inve_almx_fkey", SqlDbType.UniqueIdentifier, System.DBNull.Value);
            objSP.Adicionar_Parametro("@inve_contagem_real", SqlDbType.Bit, Contagen_Real);
            objSP.Adicionar_Parametro("@inve_memo", SqlDbType.VarChar, Observacoes);
            // The Bloco H flag goes to the inve_visivel_sped column, which _Carregar_Campos reads
            // back into the same property.
            objSP.Adicionar_Parametro("@inve_visivel_sped", SqlDbType.Bit, Disponivel_SPED_Bloco_H);
            objSP.Adicionar_Parametro("@inve_inventario_lote", SqlDbType.Bit, Inventario_Por_Lote);
            // A lot inventory sends eLoteTipo.Numero_Serie, which is 1. Otherwise it sends 0.
            if (Inventario_Por_Lote) objSP.Adicionar_Parametro("@inve_inventario_lote_tipo", SqlDbType.TinyInt, System.Convert.ToInt32(eLoteTipo.Numero_Serie));
            else objSP.Adicionar_Parametro("@inve_inventario_lote_tipo", SqlDbType.TinyInt, 0);
            objSP.Adicionar_Parametro("@inve_bloco_k", SqlDbType.Bit, Disponivel_SPED_Bloco_K);
            // The enum's numeric value is sent, so for example De_Terceiros_e_em_seu_poder sends
            // 2. _Carregar_Campos casts the number back.
            objSP.Adicionar_Parametro("@inve_ind_prop", SqlDbType.TinyInt, System.Convert.ToInt16(Indicador_Posse));
            // The current session's ID is recorded as the creator. Sessao_Criacao later resolves
            // it.
            objSP.Adicionar_Parametro("@inve_sessa_id", SqlDbType.Int, mySessao.ID);
            objSP.Adicionar_Parametro("@inve_fonte_dados", SqlDbType.TinyInt, System.Convert.ToInt16(Fonte_Dados));

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // Marking the object as loaded lets Carregado report true without calling
                // Carregar. Fields filled only by loading, such as Data_Criacao and
                // Restricao_WHERE, keep their defaults.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;

                // This has to run after ID is assigned, because Ajustar_Restricoes passes ID as
                // the inventory key. It sits inside the try, so its failures are also translated.
                if (Restricao_Familia_01_Pkey.Count > 0 || 
                    Restricao_Familia_02_Pkey.Count > 0 || 
                    Restricao_Familia_03_Pkey.Count > 0) Ajustar_Restricoes();
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// Returns true when a row was found and copied into the fields. It returns false and
        /// leaves every field untouched when the ID matches nothing. Only the query call is wrapped
        /// in try, and the DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsInventario_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table, so callers must make sure that row exists.
        /// It clears the cached creator session but keeps the new keys for the lazy branch and
        /// warehouse loads.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["inve_pkey"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["inve_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["inve_memo"].ToString();
            myInve_Site = dsQry.Tables[0].Rows[0]["inve_site"].ToString();
            myInve_Almx_Fkey = dsQry.Tables[0].Rows[0]["inve_almx_fkey"].ToString();
            // A direct cast, so the column must hold a non-null bit value.
            Contagen_Real = (bool)dsQry.Tables[0].Rows[0]["inve_contagem_real"];
            if (dsQry.Tables[0].Rows[0]["inve_star_date"].Equals(DBNull.Value)) Data_Inicio_Contagem = DateTime.MinValue;
            else Data_Inicio_Contagem = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_star_date"]);
            if (dsQry.Tables[0].Rows[0]["inve_stop_date"].Equals(DBNull.Value)) Data_Final_Contagem = DateTime.MinValue;
            else Data_Final_Contagem = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_stop_date"]);
            if (dsQry.Tables[0].Rows[0]["inve_update_date"].Equals(DBNull.Value)) myData_Atualizacao_Estoque = DateTime.MinValue;
            else myData_Atualizacao_Estoque = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_update_date"]);
            // "R" maps to Custo_Reposicao and "M" to Custo_Medio. Any other code, empty included,
            // also maps to Custo_Reposicao.
            if (dsQry.Tables[0].Rows[0]["inve_sugerir_custo"].ToString() == "R") Custo_Sugerido = eInventario_Custo_Sugerido.Custo_Reposicao;
            else if (dsQry.Tables[0].Rows[0]["inve_sugerir_custo"].ToString() == "M") Custo_Sugerido = eInventario_Custo_Sugerido.Custo_Medio;
            else Custo_Sugerido = eInventario_Custo_Sugerido.Custo_Reposicao;
            Indicador_Posse = (eInventario_Indicador_Posse)Convert.ToInt16(dsQry.Tables[0].Rows[0]["inve_ind_prop"]);
            // When Contagen_Real is true, the stored inve_fonte_dados value is not read at all.
            if (Contagen_Real) Fonte_Dados = eInventario_Fonte_Dados.Contagem_Real;
            else Fonte_Dados = (eInventario_Fonte_Dados)Convert.ToInt16(dsQry.Tables[0].Rows[0]["inve_fonte_dados"]);
            myInve_sessa_id = dsQry.Tables[0].Rows[0]["inve_sessa_id"].ToString();
            mySessao_Criacao = null;
            // Unlike the three dates above, this one has no DBNull check. A NULL creation date
            // makes Convert.ToDateTime throw.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_data_criacao"]);
            Disponivel_SPED_Bloco_H = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_visivel_sped"]);
            Disponivel_SPED_Bloco_K = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_bloco_k"]);
            Inventario_Por_Lote = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_inventario_lote"]);
            Restricao_WHERE = dsQry.Tables[0].Rows[0]["inve_restricao_where"].ToString();
        }

        /// <summary>
        /// Builds a pipe-separated key list and an SQL IN clause from the first non-empty family
        /// list. Each key has its single quotes doubled, and a null key becomes "" in the clause
        /// and contributes only "|" to the list. For keys A and O'B in list 01, the loop builds
        /// "A|O'B|" and "fal2_fal1_fkey IN ('A','O''B',". Each string is then cut at Length - 1,
        /// and the clause gets ")". The other two family strings go to the procedure as empty
        /// strings.
        /// </summary>
        private void Ajustar_Restricoes()
        {
            string sWHERE = string.Empty;
            string sFamilia_1 = string.Empty;
            string sFamilia_2 = string.Empty;
            string sFamilia_3 = string.Empty;

            if (Restricao_Familia_01_Pkey.Count > 0)
            {
                sWHERE = "fal2_fal1_fkey IN (";
                //Família 01
                foreach (string pkey in Restricao_Familia_01_Pkey)
                {
                    sFamilia_1 += pkey + "|";

                    sWHERE += "'" + pkey?.Replace("'", "''") + "',";
                }
                sFamilia_1 = sFamilia_1.CALTARIX_Pegar_Esquerda(sFamilia_1.Length - 1);
            }
            else if (Restricao_Familia_02_Pkey.Count > 0)
            {
                sWHERE = "fal3_fal2_fkey IN (";
                foreach (string pkey in Restricao_Familia_02_Pkey)
                {
                    sFamilia_2 += pkey + "|";

                    sWHERE += "'" + pkey?.Replace("'", "''") + "',";
                }
                sFamilia_2 = sFamilia_2.CALTARIX_Pegar_Esquerda(sFamilia_2.Length - 1);
            }
            else if (Restricao_Familia_03_Pkey.Count > 0)
            {
                sWHERE = "prod_fal3_fkey IN (";
                foreach (string pkey in Restricao_Familia_03_Pkey)
                {
                    sFamilia_3 += pkey + "|";

                    sWHERE += "'" + pkey?.Replace("'", "''") + "',";
                }
                sFamilia_3 = sFamilia_3.CALTARIX_Pegar_Esquerda(sFamilia_3.Length - 1);
            }
            // sWHERE is empty only when every list is empty. In that case it is left empty with no
            // ")", and an empty clause is stored.
            if (sWHERE.Length > 0) sWHERE = sWHERE.CALTARIX_Pegar_Esquerda(sWHERE.Length - 1) + ")";

            Stored_Procedure objSP = new Stored_Procedure("sp_clsInventario_Ajustar_Restricao");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@inve_restricao_familia_1", SqlDbType.VarChar, sFamilia_1);
            objSP.Adicionar_Parametro("@inve_restricao_familia_2", SqlDbType.VarChar, sFamilia_2);
            objSP.Adicionar_Parametro("@inve_restricao_familia_3", SqlDbType.VarChar, sFamilia_3);
            objSP.Adicionar_Parametro("@inve_restricao_where", SqlDbType.VarChar, sWHERE);

            // There is no try here. Failures reach the caller raw, or reach Inserir's catch, which
            // translates them.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Requires ID and deletes the inventory through its procedure, translating any failure.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsInventario_Excluir");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// No ID check is made. It passes the inventory, the given user and the count number (1 to
        /// 3) to the procedure and lets any error through untranslated.
        /// </summary>
        public void Excluir_Lancamentos_Importacao_MSAccess(clsUsuario objUsuario, eInventario_Contagem eContagem)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsInventario_Excluir_Lancamentos_Importacao_MSAccess");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            objSP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, System.Convert.ToInt16(eContagem));

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Reads every log row of this inventory ordered by product and date and keeps a running
        /// quantity total per product. The total restarts on a new product or on a row whose
        /// cilog_tipo is "B". For one product with rows 5, 3, B:10 and 2, the stored totals are 5,
        /// 8, 10 and 12. ID has its quotes doubled before going into the SQL text.
        /// </summary>
        public void Recalcular_Quantidade_Total()
        {
            string sSQL = string.Format("SELECT * FROM EVRANO_Contagem_Inventario_Log WHERE cilog_inve_fkey = '{0}' ORDER BY cilog_prod_fkey, cilog_regi_date", ID?.Replace("'", "''"));

            DataSet dsQry = this.myConexao.Carregar_DataSet(sSQL);

            string sProd_Pkey = string.Empty;
            double dTotal_Val = 0;

            SQLEdit objSQL = new SQLEdit();
            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                // sProd_Pkey starts empty, so the first row always starts a new total unless its
                // product key is itself empty.
                if (dr["cilog_prod_fkey"].ToString() != sProd_Pkey || dr["cilog_tipo"].ToString() == "B")
                {
                    dTotal_Val = Convert.ToDouble(dr["cilog_qtde"]);
                    sProd_Pkey = dr["cilog_prod_fkey"].ToString();
                }
                else
                {
                    dTotal_Val += Convert.ToDouble(dr["cilog_qtde"]);
                }

                // One UPDATE per log row, keyed by cilog_id, so the statement count equals the log
                // row count.
                objSQL.Edit("EVRANO_Contagem_Inventario_Log", string.Format("WHERE cilog_id = {0}", dr["cilog_id"].ToString()), SQLEdit.eType.Update);
                objSQL.Fd("cilog_qtde_total", dTotal_Val, SQLEdit.eSQLEdit_DataType.Numeric);
                objSQL.CreateSQL();
                this.myConexao.Executar_Sql(objSQL.SQL);
            }
        }

        /// <summary>
        /// Passes one counted item to the procedure: user, count number, product, date, quantity,
        /// cost, history text and location. The doubles are sent as Decimal parameters, and no
        /// check is made on ID or on the values.
        /// </summary>
        public void Registrar_Contagem_Soma(clsUsuario objUsuario, eInventario_Contagem eContagem, clsProduto objProduto, DateTime dData_Contagem, double dQuantidade, double dCusto, string sHistorico, string sLocalizacao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsInventario_Registrar_Contagem_Soma");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            objSP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, System.Convert.ToInt16(eContagem));
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.ID);
            objSP.Adicionar_Parametro("@Data_Contagem", SqlDbType.DateTime, dData_Contagem);
            objSP.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade);
            objSP.Adicionar_Parametro("@Custo", SqlDbType.Decimal, dCusto);
            objSP.Adicionar_Parametro("@Historico", SqlDbType.VarChar, sHistorico);
            objSP.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Aplicar_Custo_Reposicao(eInventario_Contagem eContagem, bool bSomente_Itens_Custo_Zero)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsInventario_Aplicar_Custo_Reposicao");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, System.Convert.ToInt16(eContagem));
            objSP.Adicionar_Parametro("@Somente_Zerados", SqlDbType.Bit, bSomente_Itens_Custo_Zero);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Aplicar_Custo_Medio(eInventario_Contagem eContagem, bool bSomente_Itens_Custo_Zero)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsInventario_Aplicar_Custo_Medio");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, System.Convert.ToInt16(eContagem));
            objSP.Adicionar_Parametro("@Somente_Zerados", SqlDbType.Bit, bSomente_Itens_Custo_Zero);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// The checks run in this order: ID present, count 1 or 2 (3 is rejected), load if not yet
        /// loaded, then refuse when a final count date exists. The return value of Carregar is
        /// ignored, so an unknown ID reaches the procedure with whatever date was already set. The
        /// user comes from myUsuario.
        /// </summary>
        public void Registrar_Nao_Contados(eInventario_Contagem Contagem)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (Contagem != eInventario_Contagem.Contagem_1 && Contagem != eInventario_Contagem.Contagem_2)
                throw new Exception("Apenas contagens 1 ou 2 podem efetuar registro de não contados.");
            if (!Carregado) Carregar();
            if (Data_Final_Contagem != DateTime.MinValue) 
                throw new Exception("Não é possível efetuar lançamentos em um inventário já encerrado.");

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsInventario_Registrar_Nao_Contados");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, System.Convert.ToInt16(Contagem));
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Accepts only counts 1 and 2 and makes no ID check. The DataSet is returned as the
        /// procedure filled it and is not disposed here.
        /// </summary>
        public DataSet Pegar_Nao_Contados(eInventario_Contagem Contagem)
        {
            if (Contagem != eInventario_Contagem.Contagem_1 && Contagem != eInventario_Contagem.Contagem_2)
                throw new Exception("Apenas contagens 1 ou 2 podem ser listados.");

            Stored_Procedure objSP = new Stored_Procedure("sp_clsInventario_Pegar_Nao_Contados");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, System.Convert.ToInt16(Contagem));

            myConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Collects the ID of each given inventory and turns the list into SQL IN text with
        /// CALTARIX_Pegar_Selecionados_SQL_IN. That text goes to the procedure together with this
        /// inventory's key and the session user's ID.
        /// </summary>
        public void Importar_e_Unificar_Listagens(List<clsInventario> objInventarios_Unificados)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsInventario_Unificar_Listagens");

            List<string> lstPkeys = new List<string>();
            foreach (clsInventario objInventario in objInventarios_Unificados) lstPkeys.Add(objInventario.ID);

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);
            objSP.Adicionar_Parametro("@inve_pkey_sql_in", SqlDbType.VarChar, lstPkeys.CALTARIX_Pegar_Selecionados_SQL_IN());
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Requires ID. It only calls the closing procedure and does not update Data_Final_Contagem
        /// in memory, so Finalizado changes only after a new Carregar.
        /// </summary>
        public void Encerrar_Inventario()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsInventario_Encerrar_Inventario");

            objSP.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// The count number is sent as TinyInt. Registrar_Nao_Contados and Pegar_Nao_Contados
        /// accept only 1 and 2.
        /// </summary>
        public enum eInventario_Contagem
        {
            Contagem_1 = 1,
            Contagem_2 = 2,
            Contagem_3 = 3
        }
        /// <summary>
        /// Custo_Reposicao is 0, so default(eInventario_Custo_Sugerido) is Custo_Reposicao, while
        /// the property initializer chooses Custo_Medio. In the database these values are stored as
        /// letters, not as these numbers.
        /// </summary>
        public enum eInventario_Custo_Sugerido
        {
            Custo_Medio = 1,
            Custo_Reposicao = 0,
        }
        public enum eInventario_Indicador_Posse
        {
            Do_Informante_e_em_seu_poder = 0,
            Do_Informante_e_em_poder_terceiros = 1,
            De_Terceiros_e_em_seu_poder = 2,
            Desconhecido = -1
        }
        /// <summary>
        /// Contagem_Real is also assigned on load whenever Contagen_Real is true, whatever the
        /// stored source number is.
        /// </summary>
        public enum eInventario_Fonte_Dados
        {
            Apuracao = 0,
            Digitado_Manualmente = 1,
            Movimento_Notas_Fiscais = 2,
            Contagem_Real = 9
        }
        public enum eLoteTipo
        {
            Numero_Serie = 1
        }
    }
}
