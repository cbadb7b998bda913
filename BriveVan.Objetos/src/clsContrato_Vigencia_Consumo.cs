/*
 * Maps one row of the Contrato_Vigencia_Consumo table to an object and keeps it in step with the
 * database. Salvar picks an insert or an update stored procedure depending on whether ID still
 * holds Int32.MinValue, Carregar reads one record by ID, and Excluir deletes the record together
 * with its items inside one transaction. Foreign keys are held as raw ids, with Int32.MinValue or
 * an empty string meaning none. Each related object is loaded lazily on first read, reusing the
 * shared connection when it is open and otherwise opening and closing a separate one. Loading also
 * reads a second result table of item ids and loads each clsContrato_Vigencia_Consumo_Item on the
 * same connection. Two further methods write UPDATE statements directly: one stamps a set of
 * records with a new selection tag, and the other links a record to a Fechamento row.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using Microsoft.Data.SqlClient;


namespace BriveVan.Objetos
{
    /// <summary>
	/// Classe utilizada para manipulação de tabelas do tipo: Contrato_Vigencia_Consumo
	/// </summary>
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Consumo", "cvcsm_id")]
    public class clsContrato_Vigencia_Consumo : ClasseBaseV2<clsContrato_Vigencia_Consumo>
    {
        #region |========|PROPRIEDADES|========|

        /// <summary>
		/// A propriedade 'ID'.
		/// </summary>
		public int ID { set; get; } = Int32.MinValue;

		/// <summary>
		/// A propriedade 'Vigencia_ID'.
		/// </summary>
		private int myCvcsm_ctrvg_id = Int32.MinValue;
		/// <summary>
		/// Int32.MinValue is the marker for no vigencia. The key changes only through the Vigencia
		/// setter or _Carregar_Campos, and Salvar sends it only on insert.
		/// </summary>
		public int Vigencia_ID { get { return myCvcsm_ctrvg_id; } }

		/// <summary>
		/// A propriedade 'Vigencia'.
		/// </summary>
		private clsContrato_Vigencia myVigencia;
		public clsContrato_Vigencia Vigencia
		{
		    get
		    {
		        // The query runs only once, because a cached object or the MinValue marker skips
		        // it. Example: with myCvcsm_ctrvg_id = 42 and nothing cached, the first read loads
		        // vigencia 42 and later reads return that same instance.
		        if (myVigencia == null && myCvcsm_ctrvg_id != Int32.MinValue)
		        {
		            // When the shared connection is open, the related object reuses it and it is
		            // left open. Otherwise the object gets its own connection built from the
		            // connection string, and that connection is closed as soon as Carregar
		            // returns.
		            if (myConexao.Estado_Conexao == ConnectionState.Open)
		            {
		                myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
		                myVigencia.ID = myCvcsm_ctrvg_id;
		                myVigencia.Carregar();
		            }
		            else
		            {
		                myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
		                myVigencia.ID = myCvcsm_ctrvg_id;
		                myVigencia.Carregar();
		                myVigencia.Conexao.Fechar();
		            }
                }
		        return myVigencia;
		    }

		    set
		    {
		        // Assigning an object also copies its ID into the foreign key, so the object must
		        // already have its ID when it is assigned. Assigning null resets the key to
		        // Int32.MinValue.
		        myVigencia = value;

		        if (value != null)
		            myCvcsm_ctrvg_id = myVigencia.ID;
		        else
		            myCvcsm_ctrvg_id = Int32.MinValue;
		    }
		}

		/// <summary>
		/// A propriedade 'Grupo_Consumivel_ID'.
		/// </summary>
		private int myCvcsm_cvgcs_id = Int32.MinValue;
		/// <summary>
		/// Int32.MinValue means no group. On insert Salvar writes it as DBNull, and
		/// _Carregar_Campos maps a database null back to Int32.MinValue.
		/// </summary>
		public int Grupo_Consumivel_ID { get { return myCvcsm_cvgcs_id; } }

		/// <summary>
		/// A propriedade 'Grupo_Consumivel'.
		/// </summary>
		private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel;
		public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
		{
		    get
		    {
		        // Uses the same lazy pattern as Vigencia, keyed by the group id, and is skipped
		        // while the id is Int32.MinValue.
		        if (myGrupo_Consumivel == null && myCvcsm_cvgcs_id != Int32.MinValue)
		        {
		            if (myConexao.Estado_Conexao == ConnectionState.Open)
		            {
		                myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao);
		                myGrupo_Consumivel.ID = myCvcsm_cvgcs_id;
		                myGrupo_Consumivel.Carregar();
		            }
		            else
		            {
		                myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao.String_Conexao);
		                myGrupo_Consumivel.ID = myCvcsm_cvgcs_id;
		                myGrupo_Consumivel.Carregar();
		                myGrupo_Consumivel.Conexao.Fechar();
		            }
                }
		        return myGrupo_Consumivel;
		    }

		    set
		    {
		        myGrupo_Consumivel = value;

		        if (value != null)
		            myCvcsm_cvgcs_id = myGrupo_Consumivel.ID;
		        else
		            myCvcsm_cvgcs_id = Int32.MinValue;
		    }
		}

		/// <summary>
		/// A propriedade 'Data_Criacao'.
		/// </summary>
		public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

		/// <summary>
		/// A propriedade 'Sessao_Criacao_ID'.
		/// </summary>
		private string myCvcsm_criacao_sessa_id = String.Empty;
		/// <summary>
		/// An empty string means no creation session. The value comes only from _Carregar_Campos or
		/// the Sessao_Criacao setter, and Salvar never sends it.
		/// </summary>
		public string Sessao_Criacao_ID { get { return myCvcsm_criacao_sessa_id; } }

		/// <summary>
		/// A propriedade 'Sessao_Criacao'.
		/// </summary>
		private clsSessao mySessao_Criacao;
		public clsSessao Sessao_Criacao
		{
		    get
		    {
		        // Session objects are built from myUsuario rather than from a session. The load is
		        // skipped while the id is empty.
		        if (mySessao_Criacao == null && myCvcsm_criacao_sessa_id != String.Empty)
		        {
		            if (myConexao.Estado_Conexao == ConnectionState.Open)
		            {
		                mySessao_Criacao = new clsSessao(myUsuario, myConexao);
		                mySessao_Criacao.ID = myCvcsm_criacao_sessa_id;
		                mySessao_Criacao.Carregar();
		            }
		            else
		            {
		                mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
		                mySessao_Criacao.ID = myCvcsm_criacao_sessa_id;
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
		            myCvcsm_criacao_sessa_id = mySessao_Criacao.ID;
		        else
		            myCvcsm_criacao_sessa_id = String.Empty;
		    }
		}

		/// <summary>
		/// A propriedade 'Data_Alteracao'.
		/// </summary>
		public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

		/// <summary>
		/// A propriedade 'Sessao_Alteracao_ID'.
		/// </summary>
		private string myCvcsm_alteracao_sessa_id = String.Empty;
		/// <summary>
		/// An empty string means no alteration session. Like the creation id, it is filled only by
		/// loading or by the setter.
		/// </summary>
		public string Sessao_Alteracao_ID { get { return myCvcsm_alteracao_sessa_id; } }

		/// <summary>
		/// A propriedade 'Sessao_Alteracao'.
		/// </summary>
		private clsSessao mySessao_Alteracao;
		public clsSessao Sessao_Alteracao
		{
		    get
		    {
		        if (mySessao_Alteracao == null && myCvcsm_alteracao_sessa_id != String.Empty)
		        {
		            if (myConexao.Estado_Conexao == ConnectionState.Open)
		            {
		                mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
		                mySessao_Alteracao.ID = myCvcsm_alteracao_sessa_id;
		                mySessao_Alteracao.Carregar();
		            }
		            else
		            {
		                mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
		                mySessao_Alteracao.ID = myCvcsm_alteracao_sessa_id;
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
		            myCvcsm_alteracao_sessa_id = mySessao_Alteracao.ID;
		        else
		            myCvcsm_alteracao_sessa_id = String.Empty;
		    }
		}

		/// <summary>
		/// A propriedade 'Data_Emissao'.
		/// </summary>
		public DateTime Data_Emissao { set; get; } = DateTime.MinValue;

		/// <summary>
		/// A propriedade 'Observacoes'.
		/// </summary>
		public string Observacoes { set; get; } = String.Empty;

		/// <summary>
		/// A propriedade 'Fechamento_Associado_ID'.
		/// </summary>
		private int myCvcsm_cvfch_id = Int32.MinValue;
		/// <summary>
		/// Int32.MinValue means no associated Fechamento. Salvar never writes this column; the
		/// database value is set through Associar_Fechamento.
		/// </summary>
		public int Fechamento_Associado_ID { get { return myCvcsm_cvfch_id; } }

		/// <summary>
		/// A propriedade 'Fechamento_Associado'.
		/// </summary>
		private clsContrato_Vigencia_Fechamento myFechamento_Associado;
		public clsContrato_Vigencia_Fechamento Fechamento_Associado
		{
		    get
		    {
		        if (myFechamento_Associado == null && myCvcsm_cvfch_id != Int32.MinValue)
		        {
		            if (myConexao.Estado_Conexao == ConnectionState.Open)
		            {
		                myFechamento_Associado = new clsContrato_Vigencia_Fechamento(mySessao, myConexao);
		                myFechamento_Associado.ID = myCvcsm_cvfch_id;
		                myFechamento_Associado.Carregar();
		            }
		            else
		            {
		                myFechamento_Associado = new clsContrato_Vigencia_Fechamento(mySessao, myConexao.String_Conexao);
		                myFechamento_Associado.ID = myCvcsm_cvfch_id;
		                myFechamento_Associado.Carregar();
		                myFechamento_Associado.Conexao.Fechar();
		            }
                }
		        return myFechamento_Associado;
		    }

		    set
		    {
		        myFechamento_Associado = value;

		        if (value != null)
		            myCvcsm_cvfch_id = myFechamento_Associado.ID;
		        else
		            myCvcsm_cvfch_id = Int32.MinValue;
		    }
		}

		/// <summary>
		/// A collection of class 'clsContrato_Vigencia_Consumo_Item'
		/// </summary>
		public List<clsContrato_Vigencia_Consumo_Item> Itens { get; private set; } = new List<clsContrato_Vigencia_Consumo_Item>();
		#endregion |====|FIM DAS PROPRIEDADES|====|

		#region |========|CONSTRUTORES|========|

		/// <summary>
        /// O construtor (Vazio) da classe.
        /// </summary>
        public clsContrato_Vigencia_Consumo(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// O construtor (com conexão string estabelecida) da classe.
		/// </summary>
		public clsContrato_Vigencia_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// O construtor (com conexão previamente estabelecida) da classe.
		/// </summary>
		public clsContrato_Vigencia_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion |====|FIM DOS CONSTRUTORES|====|

		#region |========|MÉTODOS PÚBLICOS|========|

		/// <summary>
        /// Salva as propriedades de uma classe na base de dados.
        /// </summary>
        public void Salvar()
		{
		    // Chooses insert or update by the ID marker. The insert path also sends the vigencia
		    // and group keys and receives the generated key, while the update path sends only ID,
		    // so those two keys cannot be changed through this method after creation.
		    Stored_Procedure objSP;

		    if (ID == int.MinValue)
		    {
		        objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Inserir");
		        // The generated key comes back in this return parameter and is read once the
		        // procedure has run.
		        objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int); //ID GERADO

		        objSP.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, myCvcsm_ctrvg_id);

			    if (myCvcsm_cvgcs_id != Int32.MinValue)
			    {
				    objSP.Adicionar_Parametro("@cvcsm_cvgcs_id", SqlDbType.Int, myCvcsm_cvgcs_id);
			    }
			    else
			    {
				    objSP.Adicionar_Parametro("@cvcsm_cvgcs_id", SqlDbType.Int, DBNull.Value);
			    }
		    }
		    else
		    {
		        objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Salvar_Atualizar");

		        objSP.Adicionar_Parametro("@cvcsm_id", SqlDbType.Int, ID);
		    }


		    // These three parameters are added in both paths, after the branch-specific ones.
		    objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
		    objSP.Adicionar_Parametro("@cvcsm_emissao", SqlDbType.DateTime, Data_Emissao);
		    objSP.Adicionar_Parametro("@cvcsm_observacoes", SqlDbType.VarChar, Observacoes);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception objErro)
			{
				// Any error is rethrown in the form produced by Erros.Traduzir_Erro. When an
				// insert fails, ID stays Int32.MinValue and the object remains new.
				throw Erros.Traduzir_Erro(objErro);
			}

			// Only an insert adopts the returned key and marks the object as loaded; an update
			// leaves ID as it was. Example: a new object that gets 17 back ends with ID = 17, so
			// the next Salvar call goes to the update procedure.
			if (ID == Int32.MinValue)
			{
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
			}
		}

		/// <summary>
        /// Carrega os dados da tabela 'Contrato_Vigencia_Consumo' no registro da propriedade definida como múltipla chave.
        /// </summary>
        public bool Carregar()
		{
		    // ID must be set before loading, otherwise a translated CampoNaoPreenchido_Exception
		    // is thrown.
		    if (ID == Int32.MinValue)
		        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

		    Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Carregar_ID");
            objSP.Adicionar_Parametro("@cvcsm_id", SqlDbType.Char, ID);

		    try
			{
				// In multi-table mode, table 0 holds the record itself and table 1 the ids of its
				// items. _Carregar_Campos reads both tables.
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eRS_DataSet_Table_Multiple);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

		    // Fields are filled only when the row exists. With no row, the object keeps its
		    // current values and the method returns false.
		    if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
		        _Carregar_Campos(objSP.Retorno_DataSet);

		    bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

		    objSP.Retorno_DataSet.Dispose();
		    objSP = null;

		    return bRetorno;
		}

		/// <summary>
		/// Carrega os campos da classe de um dataset filtrado.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
		    // Expects at least one row in table 0. Every cached related object is cleared below,
		    // so the next read of a navigation property reloads it from the new key.
		    myCarregado = true;

		    ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_id"]);
			myCvcsm_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_ctrvg_id"]);
			myVigencia = null;
			if (!dsQry.Tables[0].Rows[0]["cvcsm_cvgcs_id"].Equals(System.DBNull.Value))
			{
				myCvcsm_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_cvgcs_id"]);
			}
			else
			{
				myCvcsm_cvgcs_id = Int32.MinValue;
			}
			myGrupo_Consumivel = null;
			// Session ids are read as text, so a database null becomes an empty string, which the
			// lazy getters treat as no session.
			myCvcsm_criacao_sessa_id = dsQry.Tables[0].Rows[0]["cvcsm_criacao_sessa_id"].ToString();
			mySessao_Criacao = null;
			myCvcsm_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["cvcsm_alteracao_sessa_id"].ToString();
			mySessao_Alteracao = null;
			// The three date columns are converted directly, so they must be non-null;
			// Convert.ToDateTime throws on DBNull.
			Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_criacao_data"]);
			Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_alteracao_data"]);
			Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_emissao"]);
			Observacoes = dsQry.Tables[0].Rows[0]["cvcsm_observacoes"].ToString();
			// A null Fechamento column maps to the Int32.MinValue marker, the same as the group
			// key above.
			if (!dsQry.Tables[0].Rows[0]["cvcsm_cvfch_id"].Equals(System.DBNull.Value))
			{
				myCvcsm_cvfch_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_cvfch_id"]);
			}
			else
			{
				myCvcsm_cvfch_id = Int32.MinValue;
			}

			myFechamento_Associado = null;

			// The list is replaced rather than appended to, so repeated loads do not pile up
			// duplicate items.
			Itens = new List<clsContrato_Vigencia_Consumo_Item>();

			foreach(DataRow dr in dsQry.Tables[1].Rows)
			{
				// Each item shares this object's connection and is loaded by its own query, one
				// per row of table 1.
				clsContrato_Vigencia_Consumo_Item objItem = new clsContrato_Vigencia_Consumo_Item(mySessao, myConexao);
				objItem.ID = Convert.ToInt32(dr["cvcsi_id"]);
				objItem.Carregar();
                // The discards force the lazy Produto and Unidade_Medida getters to run now, while
                // the items sit on this connection. The null-conditional skips the unit when an
                // item has no product.
                _ = objItem.Produto;
                _ = objItem.Produto?.Unidade_Medida;
			    Itens.Add(objItem);
			}
		}

		/// <summary>
        /// Exclui os dados na tabela 'Contrato_Vigencia_Consumo' do registro da propriedade definida como múltipla chave.
        /// </summary>
        public void Excluir()
		{
		    // Deletes the items first and then the record, inside one transaction on myConexao. On
		    // any failure both deletes are rolled back and the translated error is thrown.
		    if (ID == Int32.MinValue)
		        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

		    Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Excluir");
		    objSP.Adicionar_Parametro("@cvcsm_id", SqlDbType.Int, ID);

		    try
		    {
		        myConexao.Transacao_Begin();

		        // Runs inside the transaction opened above, so the item delete and the record
		        // delete commit or roll back together.
		        Excluir_Itens();

		        myConexao.Executar_Stored_Procedure(objSP);
		        myConexao.Transacao_Commit();
		    }
		    catch (Exception objErro)
		    {
		        myConexao.Transacao_Rollback();
		        throw Erros.Traduzir_Erro(objErro);
		    }
		}

		/// <summary>
		/// Deletes every item row of this record with one procedure call. It opens no transaction
		/// of its own, so it is atomic with other work only when the caller has one open, as
		/// Excluir does. The in-memory Itens list is left as it is.
		/// </summary>
		public void Excluir_Itens()
		{
		    if (ID == Int32.MinValue)
		        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Excluir_Itens");
		    objSP.Adicionar_Parametro("@cvcsm_id", SqlDbType.Int, ID);

		    try
		    {
		        myConexao.Executar_Stored_Procedure(objSP);
            }
		    catch (Exception objErro)
		    {
		        throw Erros.Traduzir_Erro(objErro);
		    }
        }

		/// <summary>
		/// Writes one new Guid into cvcsm_tag_selecao of every listed record, one UPDATE per id,
		/// inside a single transaction, and returns that Guid through TAG_Gerada. A non-numeric id
		/// makes Convert.ToInt32 throw; the transaction is then rolled back and the exception
		/// rethrown unchanged. An empty list commits no updates but still returns a fresh tag.
		/// </summary>
		public static void Marcar_Selecao(ConexaoSqlClient objConexao, List<string> listCvcsm_ID, out Guid TAG_Gerada)
		{
		    objConexao.Transacao_Begin();
            TAG_Gerada = Guid.NewGuid();

            try
            {

            foreach (string sCvcsm_ID in listCvcsm_ID)
		    {
		        SQLEdit objEdit = new SQLEdit();

		        objEdit.Edit("Contrato_Vigencia_Consumo", "WHERE cvcsm_id = " + Convert.ToInt32(sCvcsm_ID), SQLEdit.eType.UPDATE);
		        objEdit.Fd("cvcsm_tag_selecao", TAG_Gerada.ToString(), SQLEdit.eSQLEdit_DataType.String);

		        objEdit.CreateSQL();
		        objConexao.Executar_Sql(objEdit.SQL);
            }
		    objConexao.Transacao_Commit();
            }
            catch
            {
                objConexao.Transacao_Rollback();
                throw;
            }
        }

		/// <summary>
		/// Points this record's cvcsm_cvfch_id at fechamento.ID with a direct UPDATE on the
		/// connection passed in, which need not be myConexao. It opens no transaction, fechamento
		/// must not be null, and this object's myCvcsm_cvfch_id and cached Fechamento_Associado are
		/// left unchanged.
		/// </summary>
		public void Associar_Fechamento(ConexaoSqlClient objConexao, clsContrato_Vigencia_Fechamento fechamento)
		{

		    SQLEdit objEdit = new SQLEdit();

		    objEdit.Edit("Contrato_Vigencia_Consumo", $"WHERE cvcsm_id = {ID}", SQLEdit.eType.UPDATE);
		    objEdit.Fd("cvcsm_cvfch_id", fechamento.ID, SQLEdit.eSQLEdit_DataType.Number);

		    objEdit.CreateSQL();
		    objConexao.Executar_Sql(objEdit.SQL);
        }

        #endregion |====|FIM DOS MÉTODOS PÚBLICOS|====|
    }
}
