/*
 * Represents one stock inventory record and moves it to and from the database through stored
 * procedures on the inherited connection myConexao. Inserir sends the fields, takes back the
 * generated Pkey, and then writes any family restrictions. Carregar fetches one row by Pkey or ID,
 * and _Carregar_Campos copies that row into the properties. The related filial, almoxarifado and
 * creation session are kept as key strings and loaded on first read. The counting methods
 * (registering counts, applying costs, listing or registering uncounted items, merging listings,
 * closing) each pass Pkey with their arguments to a procedure, so Pkey must first be set by
 * Inserir or Carregar.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos.Inventario
{
    [CALTARIX_TabelaMetadado("Inventory", "inve_pkey", true)]
    public class clsInventario : ClasseBaseV2<clsInventario>
    {
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Identificador numério númerico sequencial.
        /// </summary>
        [CALTARIX_CampometaDado("inve_id")]
        public int ID{ get; set; } = int.MinValue;
        /// <summary>
        /// Indica se o inventário já foi processado no controle de estoque.
        /// </summary>
        public Boolean Processado
        {
            get
            {
                // Reads the backing field rather than the property; both hold the same value, so
                // the result is the same. A null inve_update_date is loaded as DateTime.MinValue,
                // which gives false here.
                return (myData_Atualizacao_Estoque != DateTime.MinValue);
            }
        }

        /// <summary>
        /// Indica se a contagem foi encerrada e que este inventário não aceita novos lançamentos.
        /// </summary>
        public Boolean Finalizado
        {
            get
            {
                // Inserir never sends a stop date, so a new record reads as not finished until a
                // later Carregar picks up a non-null inve_stop_date.
                return (Data_Final_Contagem != DateTime.MinValue);
            }
        }

        /// <summary>
        /// Stored keys of the related filial and almoxarifado, paired with their lazily loaded
        /// objects. The key is what gets sent to the database, and the object is filled on first
        /// read of Filial or Almoxarifado.
        /// </summary>
        private string myInve_Site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// Backing field of Data_Atualizacao_Estoque. DateTime.MinValue means the inventory has not
        /// been processed into stock control.
        /// </summary>
        private DateTime myData_Atualizacao_Estoque = DateTime.MinValue;
        private string myInve_Almx_Fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;

        /// <summary>
        /// Data inicial da contagem do estoque.
        /// </summary>
        public DateTime Data_Inicio_Contagem { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data final do término da contagem do estoque.
        /// </summary>
        public DateTime Data_Final_Contagem { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data de processamento para baixa do inventário no controle de estoque. 
        /// </summary>
        public DateTime Data_Atualizacao_Estoque
        {
            get { return myData_Atualizacao_Estoque; }
            set { myData_Atualizacao_Estoque = value; }
        }

        /// <summary>
        /// Custo sugerido para os itens do inventário (custo de reposição ou custo médio).
        /// </summary>
        public eInventario_Custo_Sugerido Custo_Sugerido { get; set; } = eInventario_Custo_Sugerido.Custo_Medio;


        /// <summary>
        /// Definir o almoxarifado que será utilizado por essa contagem do inventário.
        /// Se nulo, será utilizado "estoque global".
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                // Loads only when nothing is cached and a key exists, so an inventory without
                // almoxarifado returns null without touching the database. After the first load,
                // later reads return the cached object even if the key changes through
                // _Carregar_Campos.
                if (myAlmoxarifado == null && !string.IsNullOrWhiteSpace(myInve_Almx_Fkey))
                {
                    // When the shared connection is open, the child object reuses it. Otherwise
                    // the child gets its own connection built from the connection string, which is
                    // closed right after loading so no extra connection stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myInve_Almx_Fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myInve_Almx_Fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;
                // Setting null also clears the key to null, and Inserir then sends DBNull for
                // @inve_almx_fkey.
                myInve_Almx_Fkey = myAlmoxarifado?.Pkey;
            }
        }
        /// <summary>
        /// Define se o sistema de contagem deve impedir lançamentos com locais de estocagens sem cadastro prévio.
        /// </summary>
        public bool Contagen_Real { get; set; } = false;
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Observacoes
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        public clsInventario.eInventario_Indicador_Posse Indicador_Posse { get; set; } = clsInventario.eInventario_Indicador_Posse.Do_Informante_e_em_seu_poder;
        /// <summary>
        ///  Informação sobre a fonte de dados deste inventário, apuração (estoque) ou digitado manualmente.
        /// </summary>
        public clsInventario.eInventario_Fonte_Dados Fonte_Dados { get; set; } = clsInventario.eInventario_Fonte_Dados.Apuracao;
        /// <summary>
        /// Session id read from inve_sessa_id on load, used to load Sessao_Criacao lazily. Inserir
        /// sends the current session's ID instead of this field.
        /// </summary>
        private string myInve_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Data e hora em que o registro do inventário foi criado.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Indica se o inventário fica disponível para o SPED Bloco H.
        /// </summary>
        public bool Disponivel_SPED_Bloco_H { get; set; } = false;
        /// <summary>
        /// Indica se o inventário fica disponível para o SPED Bloco K.
        /// </summary>
        public bool Disponivel_SPED_Bloco_K { get; set; } = false;
        /// <summary>
        /// Indica se o inventário é controlado por lote.
        /// </summary>
        public bool Inventario_Por_Lote { get; set; } = false;
        /// <summary>
        /// Product family keys for the restriction, one list per family level. Ajustar_Restricoes
        /// uses only the first non-empty list, checked in the order 01, 02, 03.
        /// </summary>
        public List<string> Restricao_Familia_01_Pkey { get; set; } = new List<string>();
        public List<string> Restricao_Familia_02_Pkey { get; set; } = new List<string>();
        public List<string> Restricao_Familia_03_Pkey { get; set; } = new List<string>();
        /// <summary>
        /// Set only by _Carregar_Campos from inve_restricao_where. Ajustar_Restricoes writes the
        /// clause to the database but does not update this property, so it stays stale until the
        /// next Carregar.
        /// </summary>
        public string Restricao_WHERE { get; private set; } = string.Empty;
        public enum eInventario_Contagem
        {
            Contagem_1 = 1,
            Contagem_2 = 2,
            Contagem_3 = 3,
        }
        /// <summary>
        /// Stored in inve_sugerir_custo as the character "R" for Custo_Reposicao and "M" for
        /// Custo_Medio.
        /// </summary>
        public enum eInventario_Custo_Sugerido
        {
            Custo_Reposicao = 0,
            Custo_Medio = 1,
        }
        public enum eInventario_Indicador_Posse
        {
            Desconhecido = -1,
            Do_Informante_e_em_seu_poder = 0,
            Do_Informante_e_em_poder_terceiros = 1,
            De_Terceiros_e_em_seu_poder = 2,
        }
        /// <summary>
        /// Stored as a number in inve_fonte_dados. Contagem_Real (9) is also forced on load
        /// whenever the Contagen_Real flag is set, whatever the column holds.
        /// </summary>
        public enum eInventario_Fonte_Dados
        {
            Apuracao = 0,
            Digitado_Manualmente = 1,
            Movimento_Notas_Fiscais = 2,
            Contagem_Real = 9,
        }

        /// <summary>
        /// Numero_Serie is the only lot type; its value 1 is what Inserir sends when
        /// Inventario_Por_Lote is true.
        /// </summary>
        public enum eLoteTipo
        {
            Numero_Serie = 1,
        }

        /// <summary>
        /// Filial na qual o inventário pertence.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Same lazy-load pattern as Almoxarifado, keyed by the site ID string: reuse the
                // open shared connection, or open and then close a separate one.
                if (myFilial == null && myInve_Site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myInve_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myInve_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                // Assigning null stores a null site key.
                myInve_Site = myFilial?.ID;
            }
        }


        /// <summary>
        /// Read-only: the creation session is loaded from the stored session id using the inherited
        /// user. _Carregar_Campos clears the cache so the next read loads the session matching the
        /// newly loaded id.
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
        /// The three constructors differ only in how the base class gets its connection: from the
        /// session alone, from a connection string, or from an existing ConexaoSqlClient that the
        /// lazy loaders can share when it is open.
        /// </summary>
        public clsInventario(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsInventario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsInventario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Efetua o cadastro desse objeto no banco de dados;
        /// </summary>
        public void Inserir()
        {
            // Descricao is the only field checked before the call; a blank description is rejected
            // before any database access.
            if (string.IsNullOrWhiteSpace(Descricao)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descricao")); }

            Stored_Procedure Sp = new Stored_Procedure("sp_clsInventario_Inserir");

            Sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 13);
            // Reads myFilial directly rather than the Filial property, so the filial must have
            // been assigned through the setter before inserting.
            Sp.Adicionar_Parametro("@inve_site", SqlDbType.Char, myFilial.ID, false);
            Sp.Adicionar_Parametro("@inve_desc", SqlDbType.VarChar, Descricao, false);
            Sp.Adicionar_Parametro("@inve_star_date", SqlDbType.DateTime, Data_Inicio_Contagem, false);
            // Maps the enum to the one-letter code; any value other than the two named members
            // also falls back to "M".
            if (Custo_Sugerido == clsInventario.eInventario_Custo_Sugerido.Custo_Medio)
                Sp.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "M", false);
            else if (Custo_Sugerido == clsInventario.eInventario_Custo_Sugerido.Custo_Reposicao)
                Sp.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "R", false);
            else
                Sp.Adicionar_Parametro("@inve_sugerir_custo", SqlDbType.Char, "M", false);
            // Reading Almoxarifado may trigger its lazy load. Guid.Parse needs its Pkey to be a
            // valid GUID string, or it throws FormatException before the procedure runs, outside
            // the try block.
            if (Almoxarifado != null)
                Sp.Adicionar_Parametro("@inve_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado.Pkey), false);
            else
                Sp.Adicionar_Parametro("@inve_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            Sp.Adicionar_Parametro("@inve_contagem_real", SqlDbType.Bit, Contagen_Real, false);
            Sp.Adicionar_Parametro("@inve_memo", SqlDbType.VarChar, Observacoes, false);
            Sp.Adicionar_Parametro("@inve_visivel_sped", SqlDbType.Bit, Disponivel_SPED_Bloco_H, false);
            Sp.Adicionar_Parametro("@inve_inventario_lote", SqlDbType.Bit, Inventario_Por_Lote, false);
            // Lot type is 1 (Numero_Serie) for lot-controlled inventories and 0 otherwise.
            if (Inventario_Por_Lote)
                Sp.Adicionar_Parametro("@inve_inventario_lote_tipo", SqlDbType.TinyInt, Convert.ToInt32(eLoteTipo.Numero_Serie), false);
            else
                Sp.Adicionar_Parametro("@inve_inventario_lote_tipo", SqlDbType.TinyInt, 0, false);
            Sp.Adicionar_Parametro("@inve_bloco_k", SqlDbType.Bit, Disponivel_SPED_Bloco_K, false);
            Sp.Adicionar_Parametro("@inve_ind_prop", SqlDbType.TinyInt, Convert.ToInt16(Indicador_Posse), false);
            Sp.Adicionar_Parametro("@inve_sessa_id", SqlDbType.Int, mySessao.ID, false);
            Sp.Adicionar_Parametro("@inve_fonte_dados", SqlDbType.TinyInt, Convert.ToInt16(Fonte_Dados), false);

            try
            {
                myConexao.Executar_Stored_Procedure(Sp);
                // The new key only exists after the procedure returns, which is why restrictions
                // are written afterwards: Ajustar_Restricoes sends this Pkey.
                Pkey = Sp.Retorno_Valor.ToString();
                myCarregado = true;
                // Restrictions are written only when some family list has entries. An inventory
                // inserted with all three lists empty makes no restriction call at all.
                if (Restricao_Familia_01_Pkey.Count > 0 || Restricao_Familia_02_Pkey.Count > 0 || Restricao_Familia_03_Pkey.Count > 0)
                    Ajustar_Restricoes();
            }
            catch (Exception ex)
            {
                // Errors from the insert and from Ajustar_Restricoes are both passed through
                // Erros.Traduzir_Erro before being rethrown.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Recupera os dados desta instância usando como referência o atributo Pkey.
        /// </summary>
        public bool Carregar()
        {
            // Needs either a Pkey or an ID other than the int.MinValue sentinel. When both are
            // present, Pkey wins and @inve_id is sent as DBNull.
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY")); }

            Stored_Procedure Sp = new Stored_Procedure("sp_clsInventario_Carregar_ID");

            if (!Pkey.IsNullOrWhiteSpace())
            {
                Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.VarChar, Pkey, false);
                Sp.Adicionar_Parametro("@inve_id", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.VarChar, DBNull.Value, false);
                Sp.Adicionar_Parametro("@inve_id", SqlDbType.Int, ID, false);
            }

            try
            {
                // Requests a DataSet result, which the row check below reads from
                // Sp.Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(Sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no matching row, the fields keep their current values and the method returns
            // false instead of throwing.
            if (Sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Sp.Retorno_DataSet);
            }
            var retorno = (Sp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed here, so _Carregar_Campos must copy everything it needs
            // before this point.
            Sp.Retorno_DataSet.Dispose();
            Sp = null;

            return retorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the properties and backing fields, and
        /// marks the object as loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["inve_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["inve_pkey"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["inve_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["inve_memo"].ToString();
            myInve_Site = dsQry.Tables[0].Rows[0]["inve_site"].ToString();
            myInve_Almx_Fkey = dsQry.Tables[0].Rows[0]["inve_almx_fkey"].ToString();
            Contagen_Real = (Boolean)dsQry.Tables[0].Rows[0]["inve_contagem_real"];
            // Null dates become DateTime.MinValue, the sentinel that Processado and Finalizado
            // test against.
            if (dsQry.Tables[0].Rows[0]["inve_star_date"].Equals(DBNull.Value))
                Data_Inicio_Contagem = DateTime.MinValue;
            else
                Data_Inicio_Contagem = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_star_date"]);
            if (dsQry.Tables[0].Rows[0]["inve_stop_date"].Equals(DBNull.Value))
                Data_Final_Contagem = DateTime.MinValue;
            else
                Data_Final_Contagem = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_stop_date"]);
            if (dsQry.Tables[0].Rows[0]["inve_update_date"].Equals(DBNull.Value))
                myData_Atualizacao_Estoque = DateTime.MinValue;
            else
                myData_Atualizacao_Estoque = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_update_date"]);
            // "R" gives reposição and "M" gives médio; any other stored value falls back to
            // reposição, unlike Inserir, whose fallback sends "M".
            if (dsQry.Tables[0].Rows[0]["inve_sugerir_custo"].ToString() == "R")
                Custo_Sugerido = clsInventario.eInventario_Custo_Sugerido.Custo_Reposicao;
            else if (dsQry.Tables[0].Rows[0]["inve_sugerir_custo"].ToString() == "M")
                Custo_Sugerido = clsInventario.eInventario_Custo_Sugerido.Custo_Medio;
            else
                Custo_Sugerido = clsInventario.eInventario_Custo_Sugerido.Custo_Reposicao;
            Indicador_Posse = (clsInventario.eInventario_Indicador_Posse)Convert.ToInt16(dsQry.Tables[0].Rows[0]["inve_ind_prop"]);
            // Example: a row with inve_contagem_real = 1 and inve_fonte_dados = 0 loads as
            // Contagem_Real, not Apuracao.
            if (Contagen_Real)
                Fonte_Dados = clsInventario.eInventario_Fonte_Dados.Contagem_Real;
            else
                Fonte_Dados = (clsInventario.eInventario_Fonte_Dados)Convert.ToInt16(dsQry.Tables[0].Rows[0]["inve_fonte_dados"]);
            myInve_sessa_id = dsQry.Tables[0].Rows[0]["inve_sessa_id"].ToString();
            // Clearing the cached session makes the next Sessao_Criacao read reload it for the id
            // just loaded.
            mySessao_Criacao = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["inve_data_criacao"]);
            Disponivel_SPED_Bloco_H = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_visivel_sped"]);
            Disponivel_SPED_Bloco_K = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_bloco_k"]);
            Inventario_Por_Lote = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["inve_inventario_lote"]);
            Restricao_WHERE = dsQry.Tables[0].Rows[0]["inve_restricao_where"].ToString();
        }

        /// <summary>
        /// Grava as restricoes familias e a restricao where no inventario;
        /// </summary>
        private void Ajustar_Restricoes()
        {
            // Builds two forms of the same selection: a pipe-separated key list for the chosen
            // family column and a SQL IN clause. The clause targets fal2_fal1_fkey, fal3_fal2_fkey
            // or prod_fal3_fkey depending on the level.
            string sRestricao_WHERE = string.Empty, sRestricao_Familia_1 = string.Empty, sRestricao_Familia_2 = string.Empty, sRestricao_Familia_3 = string.Empty;

            // Only one level is used: if list 01 has entries, lists 02 and 03 are ignored, and
            // their parameters are sent as empty strings.
            if (Restricao_Familia_01_Pkey.Count > 0)
            {
                sRestricao_WHERE = "fal2_fal1_fkey IN (";
                foreach (string sPkey in Restricao_Familia_01_Pkey)
                {
                    sRestricao_Familia_1 += sPkey + "|";
                    // Single quotes inside a key are doubled so each key stays one quoted literal
                    // inside the clause.
                    sRestricao_WHERE += "'" + sPkey?.Replace("'", "''") + "',";
                }
                // Drops the trailing pipe. Example: keys A and B give "A|B|", which becomes "A|B".
                sRestricao_Familia_1 = sRestricao_Familia_1.CALTARIX_Pegar_Esquerda(sRestricao_Familia_1.Length - 1);
            }
            else if (Restricao_Familia_02_Pkey.Count > 0)
            {
                sRestricao_WHERE = "fal3_fal2_fkey IN (";
                foreach (string sPkey in Restricao_Familia_02_Pkey)
                {
                    sRestricao_Familia_2 += sPkey + "|";
                    sRestricao_WHERE += "'" + sPkey?.Replace("'", "''") + "',";
                }
                sRestricao_Familia_2 = sRestricao_Familia_2.CALTARIX_Pegar_Esquerda(sRestricao_Familia_2.Length - 1);
            }
            else if (Restricao_Familia_03_Pkey.Count > 0)
            {
                sRestricao_WHERE = "prod_fal3_fkey IN (";
                foreach (string sPkey in Restricao_Familia_03_Pkey)
                {
                    sRestricao_Familia_3 += sPkey + "|";
                    sRestricao_WHERE += "'" + sPkey?.Replace("'", "''") + "',";
                }
                sRestricao_Familia_3 = sRestricao_Familia_3.CALTARIX_Pegar_Esquerda(sRestricao_Familia_3.Length - 1);
            }
            // Replaces the trailing comma with the closing parenthesis. Example: "fal2_fal1_fkey
            // IN ('A','B'," becomes "fal2_fal1_fkey IN ('A','B')". If every list is empty, the
            // clause stays empty.
            if (sRestricao_WHERE.Length > 0) sRestricao_WHERE = sRestricao_WHERE.CALTARIX_Pegar_Esquerda(sRestricao_WHERE.Length - 1) + ")";

            Stored_Procedure Sp = new Stored_Procedure("sp_clsInventario_Ajustar_Restricao");
            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            Sp.Adicionar_Parametro("@inve_restricao_familia_1", SqlDbType.VarChar, sRestricao_Familia_1, false);
            Sp.Adicionar_Parametro("@inve_restricao_familia_2", SqlDbType.VarChar, sRestricao_Familia_2, false);
            Sp.Adicionar_Parametro("@inve_restricao_familia_3", SqlDbType.VarChar, sRestricao_Familia_3, false);
            Sp.Adicionar_Parametro("@inve_restricao_where", SqlDbType.VarChar, sRestricao_WHERE, false);
            myConexao.Executar_Stored_Procedure(Sp);
        }

        /// <summary>
        /// Efetua a exclusão do objeto na base de dados, baseado no atributo PKEY.
        /// </summary>
        public void Excluir()
        {
            // Deletion is keyed only by Pkey; an ID alone is not enough, even though the error
            // names the field "ID".
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure Sp = new Stored_Procedure("sp_clsInventario_Excluir");
            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(Sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Sends the inventory key, the given user's ID and the count number with no local checks,
        /// so Pkey and objUsuario must already be set.
        /// </summary>
        public void OBSOLETO_Excluir_Lancamentos_Importacao_MSAccess(clsUsuario objUsuario, eInventario_Contagem eContagem)
        {
            Stored_Procedure Sp = new Stored_Procedure("sp_EVRANO_clsInventario_Excluir_Lancamentos_Importacao_MSAccess");
            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            Sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            Sp.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            myConexao.Executar_Stored_Procedure(Sp);
        }

        public void OBSOLETO_Recalcular_Quantidade_Total()
        {
            string sSQLEdit;
            DataSet dsQry;
            string sProduto = string.Empty;
            decimal nQuantidade_Acumulada = 0;

            // Rows are ordered by product and then by date so that each product's entries arrive
            // together in time order for the running total below.
            sSQLEdit = string.Format("SELECT * FROM EVRANO_Contagem_Inventario_Log WHERE cilog_inve_fkey = '{0}' ORDER BY cilog_prod_fkey, cilog_regi_date",
            Pkey?.Replace("'", "''"));

            dsQry = myConexao.Carregar_DataSet(sSQLEdit);
            SQLEdit objSQLEdit = new SQLEdit();
            foreach (DataRow Linha in dsQry.Tables[0].Rows)
            {
                // The running total restarts when the product changes or when the row type is "B".
                // Example: for one product, rows 5, 3, a "B" row of 10, then 2 get totals 5, 8, 10
                // and 12.
                if (Linha["cilog_prod_fkey"].ToString() != sProduto || Linha["cilog_tipo"].ToString() == "B")
                {
                    nQuantidade_Acumulada = Convert.ToDecimal(Linha["cilog_qtde"]);
                    sProduto = Linha["cilog_prod_fkey"].ToString();
                }
                else
                {
                    nQuantidade_Acumulada += Convert.ToDecimal(Linha["cilog_qtde"]);
                }

                // Each log row gets its own UPDATE statement keyed by cilog_id, built and executed
                // inside the loop.
                objSQLEdit.Edit("EVRANO_Contagem_Inventario_Log", string.Format("WHERE cilog_id = {0}",
                Linha["cilog_id"].ToString()), SQLEdit.eType.eT_Update);

                objSQLEdit.Fd("cilog_qtde_total", nQuantidade_Acumulada, CALTARIX.SQLEdit.eSQLEdit_DataType.epSQLEdit_Decimal, 0, false);

                objSQLEdit.CreateSQL();

                myConexao.Executar_Sql(objSQLEdit.SQL);
            }
        }

        /// <summary>
        /// Registra uma contagem na tabela EVRANO_Contagem_Inventario_Log, caso ja exista o registro na Processamento para o produto naquela data, a quantidade eh somada; 
        /// </summary>
        public void Registrar_Contagem_Soma(clsUsuario objUsuario, eInventario_Contagem eContagem, clsProduto objProduto, DateTime dData_Contagem, decimal dQuantidade, decimal dCusto, string sHistorico, string sLocalizacao)
        {
            // Passes every argument straight to the procedure with no local checks. Pkey,
            // objUsuario and objProduto must be set, since their keys are read directly.
            Stored_Procedure Sp = new Stored_Procedure("sp_EVRANO_clsInventario_Registrar_Contagem_Soma");

            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            Sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            Sp.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            Sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.Pkey, false);
            Sp.Adicionar_Parametro("@Data_Contagem", SqlDbType.DateTime, dData_Contagem, false);
            Sp.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade, false);
            Sp.Adicionar_Parametro("@Custo", SqlDbType.Decimal, dCusto, false);
            Sp.Adicionar_Parametro("@Historico", SqlDbType.VarChar, sHistorico, false);
            Sp.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao, false);

            myConexao.Executar_Stored_Procedure(Sp);

        }

        /// <summary>
        /// Aplica o Custo de Reposição para os itens de logs que estão com custo zerado. 
        /// Após esses logs já possem custo, basta chamar a procedure sp_EVRANO_clsInventario_Atualizar_Log_Sem_Custo
        /// </summary>
        public void Aplicar_Custo_Reposicao(eInventario_Contagem eContagem, bool bSomente_Itens_Custo_Zero)
        {
            // The count number selects which count's log entries are costed; @Somente_Zerados
            // limits the change to entries whose cost is zero.
            Stored_Procedure Sp = new Stored_Procedure("sp_EVRANO_clsInventario_Aplicar_Custo_Reposicao");
            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            Sp.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            Sp.Adicionar_Parametro("@Somente_Zerados", SqlDbType.Bit, bSomente_Itens_Custo_Zero, false);
            myConexao.Executar_Stored_Procedure(Sp);
        }

        /// <summary>
        /// Aplica o Custo  Médio para todos os itens de logs do inventario.
        /// </summary>
        public void Aplicar_Custo_Medio(eInventario_Contagem eContagem, bool bSomente_Itens_Custo_Zero)
        {
            // Same parameters as Aplicar_Custo_Reposicao. When bSomente_Itens_Custo_Zero is true,
            // it is passed on as @Somente_Zerados.
            Stored_Procedure Sp = new Stored_Procedure("sp_EVRANO_clsInventario_Aplicar_Custo_Medio");
            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            Sp.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(eContagem), false);
            Sp.Adicionar_Parametro("@Somente_Zerados", SqlDbType.Bit, bSomente_Itens_Custo_Zero, false);
            myConexao.Executar_Stored_Procedure(Sp);
        }


        public void Registrar_Nao_Contados(eInventario_Contagem Contagem)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Count 3 is rejected before any database access.
            if (Contagem != eInventario_Contagem.Contagem_1 && Contagem != eInventario_Contagem.Contagem_2)
                throw new Exception("Apenas contagens 1 ou 2 podem efetuar registro de não contados.");

            // Recarrega Dados da Base de Dados.
            if (!Carregado)
                Carregar();

            // The closed check runs after the optional reload. An object that is already loaded
            // uses its in-memory Data_Final_Contagem without refreshing it from the database.
            if (Data_Final_Contagem != DateTime.MinValue)
                throw new Exception("Não é possível efetuar lançamentos em um inventário já encerrado.");

            var Sp = new Stored_Procedure("sp_EVRANO_clsInventario_Registrar_Nao_Contados");

            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            Sp.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(Contagem), false);
            // The user comes from the inherited myUsuario field, while
            // Importar_e_Unificar_Listagens takes it from mySessao.Usuario.
            Sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID, false);

            myConexao.Executar_Stored_Procedure(Sp);
        }

        /// <summary>
        /// Pega os produtos que ainda não estão contados no inventário atual. O Chamador é responsável por chamar Pegar_Nao_Contados.Tables[0].Dispose() para eliminar DataSet.
        /// </summary>
        public DataSet Pegar_Nao_Contados(eInventario_Contagem Contagem)
        {
            // Only the count number is validated; Pkey is sent as is.
            if (Contagem != eInventario_Contagem.Contagem_1 && Contagem != eInventario_Contagem.Contagem_2)
                throw new Exception("Apenas contagens 1 ou 2 podem ser listados.");
            var Sp = new Stored_Procedure("sp_clsInventario_Pegar_Nao_Contados");
            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            Sp.Adicionar_Parametro("@contagem", SqlDbType.TinyInt, Convert.ToInt16(Contagem), false);
            // Called without a return type argument, and the method hands back Sp.Retorno_DataSet
            // itself. The caller owns the result and disposes it.
            myConexao.Carregar_Stored_Procedure(Sp);
            return Sp.Retorno_DataSet;
        }

        /// <summary>
        /// Importa dados do inventario que esta sendo criado;
        /// Permite unificar listagens no inventario atual;
        /// Listagem eh a relacao de itens que devem ser contados em um inventario;
        /// </summary>
        public void Importar_e_Unificar_Listagens(List<clsInventario> objInventarios_Unificados)
        {
            Stored_Procedure Sp = new Stored_Procedure("sp_clsInventario_Unificar_Listagens");

            List<string> Lista_INVE_Pkeys = new List<string>();

            // Only the Pkey of each given inventory is used; their other fields are never read.
            foreach (clsInventario Inventario in objInventarios_Unificados)
                Lista_INVE_Pkeys.Add(Inventario.Pkey);

            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);
            // The keys are sent as one VarChar built by CALTARIX_Pegar_Selecionados_SQL_IN,
            // alongside this inventory's own key as the target.
            Sp.Adicionar_Parametro("@inve_pkey_sql_in", SqlDbType.VarChar, Lista_INVE_Pkeys.CALTARIX_Pegar_Selecionados_SQL_IN(), false);
            Sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID, false);
            myConexao.Executar_Stored_Procedure(Sp);
        }

        /// <summary>
        /// Cria uma finalização padrão no arquivo de logs para o inventário atual caso o mesmo não exista, exceto se o encerramento
        /// for correspondente a contagem 4 que eh a contagem atualizada do estoque. Apos a existencia da contagem 4 o mesmo não pode ser encerrado
        /// </summary>
        public void Encerrar_Inventario()
        {
            // Same guard-and-translate pattern as Excluir; only the key is sent to the procedure.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure Sp = new Stored_Procedure("sp_clsInventario_Encerrar_Inventario");
            Sp.Adicionar_Parametro("@inve_pkey", SqlDbType.Char, Pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(Sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
    internal class clsInventario_Contagem
    {
        public clsInventario_Contagem()
        {

        }

    }
}
