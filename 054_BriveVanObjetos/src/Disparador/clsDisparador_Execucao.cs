using System;
using System.Data;
using System.Windows.Forms;

using EVRANO;
using EVRANO.DBControls;
using CALTARIX.Exceptions;

using CALTARIX.Interfaces;

namespace BriveVan.Objetos.Disparador
{
	/// <summary>
	/// One run of a trigger. Only the trigger is sent when inserting; start, end, error and extra
	/// info are only filled by Carregar.
	/// </summary>
	public class clsDisparador_Execucao : ClasseBase
	{
		// Hidden fields meant for internal use (some properties fetch non-readily available data at the Db into lazy variables):
		private string myDsexc_dispr_id = string.Empty; // guaranteed to be the same as the corresponding lazy variable. Do not modify this field directly. Only through its corresponding lazy property.
		private clsDisparador myDisparador = null;

		//////////////////////
		/// Public properties.
		//////////////////////
		public string ID { get; set; } = string.Empty;
		public clsDisparador Disparador
		{
			get
			{
				if (myDisparador == null && myDsexc_dispr_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myDisparador = new clsDisparador(mySessao, myConexao);
						myDisparador.ID = myDsexc_dispr_id;
						myDisparador.Carregar();
					}
					else
					{
						myDisparador = new clsDisparador(mySessao, myConexao.String_Conexao);
						myDisparador.ID = myDsexc_dispr_id;
						myDisparador.Carregar();
						myDisparador.Conexao.Fechar();
					}
				}
				return myDisparador;
			}
			set
			{
				myDisparador = value;
				// Inserir sends this ID, so assign Disparador before calling it.
				myDsexc_dispr_id = myDisparador == null ? null : myDisparador.ID;
			}
		} // DsexcDisparFK
		public DateTime Inicio { get; private set; } = DateTime.MinValue;
		public DateTime Fim { get; private set; } = DateTime.MinValue;
		public string Erro { get; private set; } = string.Empty;
		public string Info_Adicional { get; private set; } = string.Empty;

		////////////////////////
		/// Public constructors.
		////////////////////////
		public clsDisparador_Execucao(clsSessao objSessao) : base(objSessao) { }
		public clsDisparador_Execucao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsDisparador_Execucao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		private void Salvar()
		{
		} // Salvar()
		/// <summary>
		/// Leaves Inicio, Fim, Erro and Info_Adicional unchanged. Call Carregar after inserting to
		/// read them.
		/// </summary>
		public void Inserir()
		{
			Stored_Procedure spDisparador_Execucao = new Stored_Procedure("sp_clsDisparador_Execucao_Inserir");
			spDisparador_Execucao.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			spDisparador_Execucao.Adicionar_Parametro("@dsexc_dispr_id", SqlDbType.Int, myDsexc_dispr_id, false);

			try
			{
				myConexao.Executar_Stored_Procedure(spDisparador_Execucao);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (String.IsNullOrWhiteSpace(ID)) // This is the first time getting persisted, therefore should have a value available from sp_clsDisparador_Execucao_Inserir
			{
				ID = spDisparador_Execucao.Retorno_Valor.ToString();
				this.myCarregado = true; //Since the entity now corresponds to a persisted database record, it can be said to be carregado now.
			}
		} // Inserir()
		public bool Carregar()
		{
			if (String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			else
			{
				Stored_Procedure spDisparador_Execucao = new Stored_Procedure("sp_clsDisparador_Execucao_Carregar_ID");
				spDisparador_Execucao.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
				try
				{
					myConexao.Carregar_Stored_Procedure(spDisparador_Execucao, ConexaoSqlClient.eTipo_Retorno_SP.RS_DataSet);
				}
				catch (Exception ex)
				{
					throw Erros.Traduzir_Erro(ex);
				}
				if (spDisparador_Execucao.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					_Carregar_Campos(spDisparador_Execucao.Retorno_DataSet);
				}
				bool bRetorno = (spDisparador_Execucao.Retorno_DataSet.Tables[0].Rows.Count > 0);
				spDisparador_Execucao.Retorno_DataSet.Dispose();
				spDisparador_Execucao = null;
				return bRetorno;
			}
		} // Carregar()

		private void _Carregar_Campos(DataSet dsQry)
		{
			this.myCarregado = true; //Since the entity now corresponds to a persisted database record, it can be said to be carregado now.

			ID = dsQry.Tables[0].Rows[0]["dsexc_id"].ToString();
			myDisparador = null;
			myDsexc_dispr_id = dsQry.Tables[0].Rows[0]["dsexc_dispr_id"].ToString();
			Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dsexc_inicio"]);
			// DBNull.ToString() returns an empty string, so a NULL end time leaves Fim at
			// DateTime.MinValue.
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["dsexc_fim"].ToString()))
				Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dsexc_fim"]);
			Erro = dsQry.Tables[0].Rows[0]["dsexc_erro"].ToString();
			Info_Adicional = dsQry.Tables[0].Rows[0]["dsexc_info"].ToString();
		} // _Carregar_Campos(DataSet dsQry)

		/// <summary>
		/// Requires a persisted run with ID set. The error and extra info are written for the run,
		/// but this object's Erro and Info_Adicional stay as they were until Carregar.
		/// </summary>
		public void Registrar_Conclusao(string sErro, string sInfo_Adicional)
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure spDisparador_Execucao = new Stored_Procedure("sp_clsDisparador_Execucao_Registrar_Conclusao");
			spDisparador_Execucao.Adicionar_Parametro("@dsexc_id", SqlDbType.Int, ID, false);
			spDisparador_Execucao.Adicionar_Parametro("@dsexc_erro", SqlDbType.VarChar, sErro, false);
			spDisparador_Execucao.Adicionar_Parametro("@dsexc_info", SqlDbType.VarChar, sInfo_Adicional, false);

			myConexao.Executar_Stored_Procedure(spDisparador_Execucao);
		} // Registrar_Conclusao()
	} // class clsDisparador_Execucao
} // namespace BriveVan.Objetos.Disparador
