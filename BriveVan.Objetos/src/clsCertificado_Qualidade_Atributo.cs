/*
 * Maps one quality-certificate attribute row to an object and back through stored procedures run
 * on the connection inherited from ClasseBase. Salvar inserts when ID is blank and stores the
 * returned key in ID, otherwise it updates; Carregar reads one row by ID and copies its columns
 * through _Carregar_Campos. The parent certificate is held as a key string and is resolved into an
 * object on first read of Certificado_Qualidade.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	/// <summary>
	/// An attribute of a quality certificate, linked to it through myCeat_Cerq_Id.
	/// </summary>
	public class clsCertificado_Qualidade_Atributo : ClasseBase
	{
		#region Propriedades e Atributos

		public string ID { get; set; } = String.Empty;
		/// <summary>
		/// Parent key as text. It is filled from the parent's ID or from the ceat_cerq_id column,
		/// and the getter loads only when it is non-empty.
		/// </summary>
		private String myCeat_Cerq_Id = String.Empty;
		private clsCertificado_Qualidade myCertificado_Qualidade = null;
		public clsCertificado_Qualidade Certificado_Qualidade 
		{ 
			get
			{
				// Lazy load following the same pattern: reuse the shared connection if it is open,
				// otherwise use a separate one and close it afterwards.
				if (myCertificado_Qualidade == null && myCeat_Cerq_Id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCertificado_Qualidade = new clsCertificado_Qualidade(mySessao, myConexao);
						this.myCertificado_Qualidade.ID = this.myCeat_Cerq_Id;
						// The boolean from Carregar is ignored. If no row matches, the certificate
						// stays cached with only its ID set, so later reads do not query again.
						// Loading the parent also fills its Atributos list through a second
						// procedure call.
						myCertificado_Qualidade.Carregar();
					}
					else
					{
						this.myCertificado_Qualidade = new clsCertificado_Qualidade(mySessao, myConexao.String_Conexao);
						this.myCertificado_Qualidade.ID = this.myCeat_Cerq_Id;
						this.myCertificado_Qualidade.Carregar();
						this.myCertificado_Qualidade.Conexao.Fechar();
					}
				}

				return myCertificado_Qualidade; 
			}
			set
			{
				myCertificado_Qualidade = value;
				// Setting null throws, because ID is read without a null check.
				myCeat_Cerq_Id = myCertificado_Qualidade.ID;
			}
		}
		public string Formula_RPT { get; set; } = String.Empty;
		public string Valor { get; set; } = String.Empty;
		public string Nome { get; set; } = String.Empty;
        public string Especificacao { get; set; } = String.Empty;

        #endregion

        #region Construtores

        public clsCertificado_Qualidade_Atributo(clsSessao objSessao) : base(objSessao) { }
		public clsCertificado_Qualidade_Atributo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCertificado_Qualidade_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region Métodos

		public void Salvar()
		{
			Stored_Procedure clsSP;

			// Name, formula, specification and parent certificate are sent only on insert. An
			// update changes only Valor.
			if (String.IsNullOrWhiteSpace(ID))
			{   // Inserir
				clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Atributo_Salvar_Inserir");
				clsSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				// The parent key is sent only here, so it must be set, through
				// Certificado_Qualidade or an earlier load, before the first save.
				clsSP.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, myCeat_Cerq_Id, false);
				clsSP.Adicionar_Parametro("@ceat_nome", SqlDbType.VarChar, this.Nome, false);
				clsSP.Adicionar_Parametro("@ceat_nome_formula_crystal", SqlDbType.VarChar, this.Formula_RPT, false);
				clsSP.Adicionar_Parametro("@ceat_especificacao", SqlDbType.VarChar, this.Especificacao, false);
			}
			else
			{   // Atualizar
				clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Atributo_Salvar_Atualizar");
				clsSP.Adicionar_Parametro("@ceat_id", SqlDbType.Int, this.ID, false);
			}

			// Parâmetros

			clsSP.Adicionar_Parametro("@ceat_valor", SqlDbType.VarChar, Valor, false);

			// Executa
			try
			{
				myConexao.Executar_Stored_Procedure(clsSP);
			}
			catch (Exception erro)
			{
				throw Erros.Traduzir_Erro(erro);
			}

			// Pega a chave autoincrement
			if (String.IsNullOrWhiteSpace(ID))
			{
				ID = clsSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		public Boolean Carregar()
		{
			// A whitespace-only ID such as "  " counts as empty and raises the translated
			// missing-field error naming ID.
			if (this.ID.Trim() == String.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Atributo_Carregar_ID");
			clsSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(clsSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
			}
			catch (Exception erro)
			{
				throw Erros.Traduzir_Erro(erro);
			}

			// When no row matches, the fields are left as they were and the method returns false.
			if (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(clsSP.Retorno_DataSet);
			}

			bool retorno = (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

			clsSP.Retorno_DataSet.Dispose();
			clsSP = null;

			return retorno;
		}

		/// <summary>
		/// Copies the loaded row's fields, including Especificacao, into the object.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			ID = dsQry.Tables[0].Rows[0]["ceat_id"].ToString();
			// A NULL column becomes an empty string through ToString, which keeps the getter from
			// loading a parent. A parent object cached before this reload is not cleared here.
			myCeat_Cerq_Id = dsQry.Tables[0].Rows[0]["ceat_cerq_id"].ToString();
			Nome = dsQry.Tables[0].Rows[0]["ceat_nome"].ToString();
			Formula_RPT = dsQry.Tables[0].Rows[0]["ceat_nome_formula_crystal"].ToString();
			Valor = dsQry.Tables[0].Rows[0]["ceat_valor"].ToString();
			Especificacao = dsQry.Tables[0].Rows[0]["ceat_especificacao"].ToString();
		}
		
		#endregion
	}
}
