/*
 * Holds an ID and a link to one clsOrcamento. The link is kept as the parent's key string plus a
 * cached object that the Orcamento property loads on first read. Setting Orcamento copies its Pkey
 * into the key, so Orcamento_ID and the cached object stay in step, and setting it to null empties
 * the key.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
	#region clsOrcamento_Item
	public class clsOrcamento_Item : ClasseBase
	{
			#region Seção de Propriedades

			#region Orcamento_ID
		/// <summary>
		/// Returns the stored parent key, which stays empty until Orcamento is set to a non-null
		/// value.
		/// </summary>
		public string Orcamento_ID
		{
			get
			{
				return mySebi_sebu_fkey;
			}
		}
		#endregion

			#region Orcamento
		public clsOrcamento Orcamento
		{
			get
			{
				// Loads only when nothing is cached and a key exists; after that every read
				// returns the cached object, even if the parent row changes in the database.
				if(myOrcamento == null && !mySebi_sebu_fkey.IsNullOrWhiteSpace())
				{
					// With an open connection the parent reuses it. Otherwise the parent is built
					// from the connection string, and its connection is closed with Fechar once
					// Carregar returns.
					if(myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrcamento = new clsOrcamento(mySessao, myConexao);
						myOrcamento.Pkey = mySebi_sebu_fkey;
						myOrcamento.Carregar();
					}
					else
					{
						myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
						myOrcamento.Pkey = mySebi_sebu_fkey;
						myOrcamento.Carregar();
						myOrcamento.Conexao.Fechar();
					}
				}
				return myOrcamento;
			}
			set
			{
				myOrcamento = value;
				if(value != null)
					mySebi_sebu_fkey = myOrcamento.Pkey;
				else
					mySebi_sebu_fkey = string.Empty;
			}
		}
		#endregion


		#region ID

		public string ID { get; set; } = string.Empty;

		private string mySebi_sebu_fkey = string.Empty;
		private clsOrcamento myOrcamento = null;
		#endregion

		#endregion

		#region Seção de Construtores
		#region clsOrcamento_Item(clsSessao objSessao) : base(objSessao)
		public clsOrcamento_Item(clsSessao objSessao) : base(objSessao)
		{
		}
		#endregion

		#region clsOrcamento_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		public clsOrcamento_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		#endregion

		#region clsOrcamento_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		public clsOrcamento_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion
		#endregion

		#region Seção de Métodos

		#region Excluir
		public void Excluir()
		{

		}
		#endregion

		#region Carregar
		public bool Carregar()
		{
			return false;
		}
		#endregion

		#region _Carregar_Campos(DataSet dsQry)
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["campo"].ToString();
		}
		#endregion


		#endregion
	}
	#endregion

}
