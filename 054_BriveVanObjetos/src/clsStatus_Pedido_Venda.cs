/*
 * Maps a status record with a name and a colour to a row through named stored procedures on
 * myConexao, rethrowing failures via Erros.Traduzir_Erro. Carregar fills the object by ID. Salvar
 * inserts or updates depending on whether ID is blank and takes the new key after an insert, and
 * Excluir deletes by ID. Carregar_Todos returns all rows. The colour is written as both ARGB and
 * Win32 integers but read back from ARGB alone.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
namespace BriveVan.Objetos
{
	#region clsStatus_Pedido_Venda
	public class clsStatus_Pedido_Venda : ClasseBase
	{
			#region Seção de Propriedades
			#region ID
		public string ID { get; set; } = string.Empty;
		#endregion

		#region Nome
		public string Nome { get; set; } = string.Empty;
		#endregion

		#region Cor

		public Color Cor { get; set; } = Color.White;
		#endregion
		#endregion

		#region Seção de Construtores
		#region clsStatus_Pedido_Venda(clsSessao objSessao) : base(objSessao)
		public clsStatus_Pedido_Venda(clsSessao objSessao) : base(objSessao)
		{
		}
		#endregion

		#region clsStatus_Pedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		public clsStatus_Pedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		#endregion

		#region clsStatus_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		public clsStatus_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion
		#endregion

		#region Seção de Métodos
		#region Carregar
		public bool Carregar()
		{
			// Refuses a blank ID before querying.
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Carregar_ID");
			SP.Adicionar_Parametro("@slost_id", SqlDbType.Int, ID, false);

            try
			{
				myConexao.Carregar_Stored_Procedure(SP);
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }
			// Zero rows leave the fields unchanged and return false; the DataSet is disposed once
			// the count has been read.
			if(SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(SP.Retorno_DataSet);
			}
			
			bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			SP.Retorno_DataSet.Dispose();
			return bRetorno;
		}
		#endregion

		#region _Carregar_Campos(DataSet dsQry)
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["slost_id"].ToString();
			Nome = dsQry.Tables[0].Rows[0]["slost_nome"].ToString();
			// Rebuilds the colour from the ARGB column: -1 gives white and -16777216 (0xFF000000)
			// gives opaque black.
			Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["slost_cor_argb"].ToString()));
		}
		#endregion

		#region Métodos Auxiliares
		#region Salvar
		public void Salvar()
		{
			Stored_Procedure SP;
			// A blank ID means a new row: the insert procedure returns the key through @chave.
			// Otherwise the update procedure targets the row by ID.
			if(string.IsNullOrWhiteSpace(ID))
			{
				SP = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Salvar_Inserir");
				SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
				SP = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Salvar_Atualizar");
				SP.Adicionar_Parametro("@slost_id", SqlDbType.Int, ID, false);
			}
			SP.Adicionar_Parametro("@slost_nome", SqlDbType.Char, Nome, false);
			SP.Adicionar_Parametro("@slost_cor_argb", SqlDbType.Int, Cor.ToArgb(), false);
			// The Win32 form has no alpha and uses BGR order: black is 0 and white is 16777215.
			SP.Adicionar_Parametro("@slost_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(Cor), false);

            try
			{
				myConexao.Executar_Stored_Procedure(SP);
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }

			// Reached only after a successful call. A still-blank ID shows that the insert ran, so
			// the returned key becomes ID.
			if(string.IsNullOrWhiteSpace(ID))
			{
				ID = SP.Retorno_Valor.ToString();
				myCarregado = true;
			}

		}
		#endregion

		#region Excluir
		public void Excluir()
		{
			// Blank IDs are rejected before the delete runs.
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Excluir");
			SP.Adicionar_Parametro("@slost_id", SqlDbType.Int, ID, false);
            try
			{
				myConexao.Executar_Stored_Procedure(SP);
			}
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
			}
		}
		#endregion
		#endregion

		#region Métodos Estáticos
		#region Carregar_Todos
		/// <summary>
		/// Needs an explicit connection; the returned DataSet is not disposed here, so the caller
		/// owns it.
		/// </summary>
		public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
		{
			Stored_Procedure SP = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Carregar_Todos");
            
			objConexao.Carregar_Stored_Procedure(SP);
			return SP.Retorno_DataSet;
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion

}
