/*
 * Loads the code and description of one nature record by its ID. clsConta_Contabil.Natureza builds
 * and fills this object on demand.
 */
using CALTARIX.StoredProcedures;
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsConta_Contabil_Natureza : ClasseBase
	{
		#region Campos Privados
		private string myID = string.Empty;
		private string myDescricao = string.Empty;
		private string myCodigo = string.Empty;
		#endregion

		public string Codigo
		{
			get { return this.myCodigo; }
			set { this.myCodigo = value; }
		}

		public string Descricao
		{
			get { return this.myDescricao; }
			set { this.myDescricao = value; }
		}

		public string ID
		{
			get { return this.myID; }
			set { this.myID = value; }
		}

		#region Construtores
		public clsConta_Contabil_Natureza(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsConta_Contabil_Natureza(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public clsConta_Contabil_Natureza(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion

		#region Métodos públicos
		public void Salvar()
		{
		}
		/// <summary>
		/// Requires ID. Returns whether the procedure found a row: when it did, _Carregar copies
		/// the first one; when it did not, every field keeps its previous value. Database errors
		/// are translated and rethrown.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
			}

			Stored_Procedure sp;

			sp = new Stored_Procedure(nameof(Stored_Procedures.sp_clsConta_Contabil_Natureza_Carregar_ID));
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
		#endregion

		#region Métodos privados
		/// <summary>
		/// Copies plcnt_id, plcnt_codigo and plcnt_descricao as text and marks the object loaded;
		/// ID is replaced by the value stored in the row.
		/// </summary>
		private void _Carregar(DataSet dsQry)
		{
			this.myCarregado = true;
			this.myID = dsQry.Tables[0].Rows[0]["plcnt_id"].ToString();
			this.myCodigo = dsQry.Tables[0].Rows[0]["plcnt_codigo"].ToString();
			this.myDescricao = dsQry.Tables[0].Rows[0]["plcnt_descricao"].ToString();
		}
		#endregion
	}
}
