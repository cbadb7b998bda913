/*
 * Maps one row of the plcta_ columns to this object through stored procedures named from
 * Stored_Procedures. Salvar inserts when ID is blank and updates otherwise. Carregar and
 * Carregar_Por_Codigo_Reduzido look a row up by ID or by reduced code and share _Carregar to copy
 * it into the private fields, and Excluir deletes by ID. The linked nature is held only as a key
 * until Natureza is read, which loads a clsConta_Contabil_Natureza on demand.
 */
using CALTARIX.StoredProcedures;
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsConta_Contabil : ClasseBase
	{
		/// <summary>
		/// Stored as one letter: Salvar writes "S" for Sintetico and "A" otherwise, and _Carregar
		/// reads "S" as Sintetico and any other value as Analitico.
		/// </summary>
		public enum eTipo_Conta_Contabil
		{
			Sintetico = 0,
			Analitico = 1
		}

		#region Campos Privados
		private string myID = string.Empty;
		private DateTime myData_Alteracao = DateTime.MinValue;
		/// <summary>
		/// Key of the linked nature; empty means none. Natureza loads from it on demand, and the
		/// Natureza setter keeps it in step with the object.
		/// </summary>
		private string myPlcta_plcnt_id = string.Empty;
		private clsConta_Contabil_Natureza myConta_Contabil_Natureza;
		/// <summary>
		/// New instances default to Analitico.
		/// </summary>
		private eTipo_Conta_Contabil myTipo = eTipo_Conta_Contabil.Analitico;
		private int myNivel;
		private string myClassificacao = string.Empty;
		private string myNome = string.Empty;
		private string myCodigo_Reduzido = string.Empty;
		private string myObservacoes = string.Empty;
		private string myCodigo_Reduzido_Aglutinado = string.Empty;
		private string myClassificacao_Aglutinada = string.Empty;
		#endregion

		public string Observacoes
		{
			get { return this.myObservacoes; }
			set { this.myObservacoes = value; }
		}
		public string Codigo_Reduzido
		{
			get { return this.myCodigo_Reduzido; }
			set { this.myCodigo_Reduzido = value; }
		}
		public string Nome
		{
			get { return this.myNome; }
			set { this.myNome = value; }
		}
		public string Classificacao
		{
			get { return this.myClassificacao; }
			set { this.myClassificacao = value; }
		}
		public int Nivel
		{
			get { return this.myNivel; }
			set { this.myNivel = value; }
		}
		public DateTime Data_Alteracao
		{
			get { return this.myData_Alteracao; }
			set { this.myData_Alteracao = value; }
		}
		public clsConta_Contabil_Natureza Natureza
		{
			get
			{
				// Loads only when nothing is cached and a key exists; with no key the getter
				// returns null. An open instance connection is reused. Otherwise the nature gets
				// its own connection from the same connection string, closed right after loading.
				// The result is cached, so later reads do not query again.
				if ((this.myConta_Contabil_Natureza == null) && (this.myPlcta_plcnt_id !=string.Empty))
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myConta_Contabil_Natureza = new clsConta_Contabil_Natureza(this.mySessao, this.myConexao);
						this.myConta_Contabil_Natureza.ID = this.myPlcta_plcnt_id;
						this.myConta_Contabil_Natureza.Carregar();
					}
					else
					{
						this.myConta_Contabil_Natureza = new clsConta_Contabil_Natureza(this.mySessao, this.myConexao.String_Conexao);
						this.myConta_Contabil_Natureza.ID = this.myPlcta_plcnt_id;
						this.myConta_Contabil_Natureza.Carregar();
						this.myConta_Contabil_Natureza.Conexao.Fechar();
					}
				}

				return this.myConta_Contabil_Natureza;
			}
			set
			{
				this.myConta_Contabil_Natureza = value;
				// The key is copied from the assigned object, so the next Salvar sends its ID as
				// @plcta_plcnt_id.
				this.myPlcta_plcnt_id = this.myConta_Contabil_Natureza.ID;
			}
		}
		public eTipo_Conta_Contabil Tipo
		{
			get { return this.myTipo; }
			set { this.myTipo = value; }
		}
		public string ID
		{
			get { return this.myID; }
			set { this.myID = value; }
		}
		public string Classificacao_Aglutinada
		{
			get { return this.myClassificacao_Aglutinada; }
			set { this.myClassificacao_Aglutinada = value; }
		}
		public string Codigo_Reduzido_Aglutinado
		{
			get { return this.myCodigo_Reduzido_Aglutinado; }
			set { this.myCodigo_Reduzido_Aglutinado = value; }
		}

		#region Construtores
		public clsConta_Contabil(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsConta_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public clsConta_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion

		#region Métodos públicos
		public void Salvar()
		{
			Stored_Procedure sp;

			// A blank ID selects the insert procedure, which returns the new key through @chave;
			// otherwise the update procedure receives the current ID. Both get the same field
			// parameters.
			if (string.IsNullOrWhiteSpace(myID))
			{
				sp = new Stored_Procedure(nameof(Stored_Procedures.sp_clsConta_Contabil_Salvar_Inserir));
				sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
				sp = new Stored_Procedure(nameof(Stored_Procedures.sp_clsConta_Contabil_Salvar_Atualizar));
				sp.Adicionar_Parametro("@plcta_id", SqlDbType.Int, myID);
			}

			sp.Adicionar_Parametro("@plcta_data_alteracao", SqlDbType.DateTime, myData_Alteracao);
			sp.Adicionar_Parametro("@plcta_plcnt_id", SqlDbType.Int, myPlcta_plcnt_id);

			if (myTipo == eTipo_Conta_Contabil.Sintetico)
			{
				sp.Adicionar_Parametro("@plcta_analitico_sintetico", SqlDbType.VarChar, "S");
			}
			else
			{
				sp.Adicionar_Parametro("@plcta_analitico_sintetico", SqlDbType.VarChar, "A");
			}

			sp.Adicionar_Parametro("@plcta_nivel", SqlDbType.Int, myNivel);
			sp.Adicionar_Parametro("@plcta_classificacao", SqlDbType.VarChar, myClassificacao);
			sp.Adicionar_Parametro("@plcta_nome", SqlDbType.VarChar, myNome);
			sp.Adicionar_Parametro("@plcta_codigo_reduzido", SqlDbType.VarChar, myCodigo_Reduzido);
			sp.Adicionar_Parametro("@plcta_observacoes", SqlDbType.VarChar, myObservacoes);
			sp.Adicionar_Parametro("@plcta_codigo_reduzido_aglutinada", SqlDbType.VarChar, myCodigo_Reduzido_Aglutinado);
			sp.Adicionar_Parametro("@plcta_classificacao_aglutinada", SqlDbType.VarChar, myClassificacao_Aglutinada);
			try
			{
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}
			// Runs only after an insert: the returned key becomes the ID and the object counts as
			// loaded, so a second Salvar on the same instance goes to the update procedure. An
			// update leaves myCarregado as it was.
			if (string.IsNullOrWhiteSpace(myID))
			{
				myID = sp.Retorno_Valor.ToString();
				myCarregado = true;
			}

			
		}
		/// <summary>
		/// Requires ID. Returns false when no row matches, leaving the fields unchanged; otherwise
		/// _Carregar copies the first row.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(this.myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
			}

			Stored_Procedure sp;

			sp = new Stored_Procedure(nameof(Stored_Procedures.sp_clsConta_Contabil_Carregar_ID));
			sp.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar(sp.Retorno_DataSet);
			}

			bool bFlag = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);

			sp.Retorno_DataSet.Dispose();
			sp = null;

			return bFlag;
		}

		/// <summary>
		/// Same flow as Carregar but keyed on Codigo_Reduzido. On success, ID is overwritten with
		/// the found row's key, so later Salvar or Excluir calls act on that row.
		/// </summary>
		public bool Carregar_Por_Codigo_Reduzido()
		{
			if (string.IsNullOrWhiteSpace(this.Codigo_Reduzido))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Codigo_Reduzido)));
			}

			Stored_Procedure sp;

			sp = new Stored_Procedure(nameof(Stored_Procedures.sp_clsConta_Contabil_Carregar_Codigo_Reduzido));
			sp.Adicionar_Parametro("@Codigo_Reduzido", SqlDbType.Int, this.Codigo_Reduzido);

			try
			{
				myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}

			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar(sp.Retorno_DataSet);
			}

			bool bFlag = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);

			sp.Retorno_DataSet.Dispose();
			sp = null;

			return bFlag;
		}
		
		/// <summary>
		/// Returns true once the procedure runs. Any failure is translated and thrown, so false is
		/// never returned.
		/// </summary>
		public bool Excluir()
		{
			if (string.IsNullOrWhiteSpace(this.myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure sp;

			sp = new Stored_Procedure(nameof(Stored_Procedures.sp_EVRANO_clsConta_Contabil_Excluir));
			sp.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

			try
			{
				myConexao.Executar_Stored_Procedure(sp);
				return true;
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}
		}
		#endregion

		#region Métodos privados
		/// <summary>
		/// Reads only the first row of the first table. Data_Alteracao and Nivel are converted
		/// without DBNull checks, and the (int) unboxing of plcta_nivel needs the column to arrive
		/// as an Int32.
		/// </summary>
		private void _Carregar(DataSet dsQry)
		{
			this.myCarregado = true;
			this.myID = dsQry.Tables[0].Rows[0]["plcta_id"].ToString();
			this.myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["plcta_data_alteracao"]);
			this.myPlcta_plcnt_id = dsQry.Tables[0].Rows[0]["plcta_plcnt_id"].ToString();
			if (dsQry.Tables[0].Rows[0]["plcta_analitico_sintetico"].ToString() == "S")
			{
				this.myTipo = eTipo_Conta_Contabil.Sintetico;
			}
			else
			{
				this.myTipo = eTipo_Conta_Contabil.Analitico;
			}
			this.myNivel = (int)dsQry.Tables[0].Rows[0]["plcta_nivel"];
			this.myClassificacao = dsQry.Tables[0].Rows[0]["plcta_classificacao"].ToString();
			this.myNome = dsQry.Tables[0].Rows[0]["plcta_nome"].ToString();
			this.myCodigo_Reduzido = dsQry.Tables[0].Rows[0]["plcta_codigo_reduzido"].ToString();
			this.myObservacoes = dsQry.Tables[0].Rows[0]["plcta_observacoes"].ToString();
			this.myCodigo_Reduzido_Aglutinado = dsQry.Tables[0].Rows[0]["plcta_codigo_reduzido_aglutinada"].ToString();
			this.myClassificacao_Aglutinada = dsQry.Tables[0].Rows[0]["plcta_classificacao_aglutinada"].ToString();
		}
		#endregion
	}
}
