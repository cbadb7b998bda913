/*
 * Maps a position record with a name and a colour to a row through named stored procedures on
 * myConexao. Salvar inserts when ID is blank and updates otherwise, writing the colour both as an
 * ARGB integer and as a Win32 value, while loading reads back only the ARGB one. Further methods
 * grant or remove a user's access to this position and add or remove a destination position. In
 * these methods an ID of "0" is sent as NULL. Carregar_Todos reads all rows through a connection
 * passed in.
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
	#region clsPosicao_Item_Pedido_Venda
	public class clsPosicao_Item_Pedido_Venda : ClasseBase
	{
			#region Seção de Propriedades
			#region ID
		public string ID { get; set; } = string.Empty;
		#endregion

		#region Nome
		public string Nome { get; set; } = string.Empty;
		#endregion

		#region Cor

		/// <summary>
		/// Defaults to white, whose ToArgb value is -1, so a record saved without setting Cor
		/// stores -1 as ARGB.
		/// </summary>
		public Color Cor { get; set; } = Color.White;
		#endregion
		#endregion

		#region Seção de Construtores
		#region clsPosicao_Item_Pedido_Venda(clsSessao objSessao) : base(objSessao)
		public clsPosicao_Item_Pedido_Venda(clsSessao objSessao) : base(objSessao)
		{
		}
		#endregion

		#region clsPosicao_Item_Pedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		public clsPosicao_Item_Pedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		#endregion

		#region clsPosicao_Item_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		public clsPosicao_Item_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion
		#endregion

		#region Seção de Métodos
		#region Carregar
		public bool Carregar()
		{
			// Rejects a blank ID before any query.
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Carregar_ID");
			SP.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID, false);

            try
			{
				myConexao.Carregar_Stored_Procedure(SP);
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }

			// Zero rows return false and leave the fields untouched; the DataSet is disposed after
			// its count is taken.
			if(SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(SP.Retorno_DataSet);
			}
			
			bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			SP.Retorno_DataSet.Dispose();
			SP = null;
			return bRetorno;
		}
		#endregion

		#region _Carregar_Campos(DataSet dsQry)
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["selip_id"].ToString();
			Nome = dsQry.Tables[0].Rows[0]["selip_nome"].ToString();
			// The column holds a packed ARGB integer: -65536 (0xFFFF0000) rebuilds opaque red, and
			// -1 rebuilds white.
			Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["selip_cor_argb"].ToString()));
		}
		#endregion

		#region Métodos Auxiliares
		#region Salvar
		public void Salvar()
		{
			Stored_Procedure SP;
			// A blank ID selects the insert procedure with a return parameter for the new key.
			// Otherwise the update procedure identifies the row by ID.
			if(string.IsNullOrWhiteSpace(ID))
			{
				SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Salvar_Inserir");
				SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
				SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Salvar_Atualizar");
				SP.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID, false);
			}
			SP.Adicionar_Parametro("@selip_nome", SqlDbType.Char, Nome, false);
			SP.Adicionar_Parametro("@selip_cor_argb", SqlDbType.Int, Cor.ToArgb(), false);
			// ToWin32 drops alpha and stores BGR order, so opaque red is sent as 255 (0x0000FF)
			// while its ARGB value is -65536.
			SP.Adicionar_Parametro("@selip_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(Cor), false);

            try
			{
				myConexao.Executar_Stored_Procedure(SP);
            }
            catch(Exception ex)
            {
            	throw Erros.Traduzir_Erro(ex);
            }

			// ID is still blank here only when the insert branch ran, so the returned key is taken
			// only then; an update leaves ID as it was. An exception above skips this step.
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
			// A blank ID is refused before the delete procedure is called.
			if(string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir");
			SP.Adicionar_Parametro("@selip_id", SqlDbType.Int, ID, false);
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
		#endregion

		#region Seção de Acesso
		public void Conceder_Acesso(clsUsuario objUsuario)
		{
			Stored_Procedure SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Conceder_Acesso_Usuario");
			// Exactly "0" is sent as SQL NULL instead of a number; any other ID is passed as
			// given.
			if(ID == "0")
				SP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, DBNull.Value, false);
			else
				SP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, ID, false);
			SP.Adicionar_Parametro("@soipu_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);
			// Failures here are not wrapped in Erros.Traduzir_Erro, unlike in Salvar and Excluir,
			// and reach the caller as thrown.
			myConexao.Executar_Stored_Procedure(SP);
		}

		public void Excluir_Acesso(clsUsuario objUsuario)
		{
			Stored_Procedure SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir_Acesso_Usuario");
			if(ID == "0")
				SP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, DBNull.Value, false);
			else
				SP.Adicionar_Parametro("@soipu_selip_id", SqlDbType.Int, ID, false);
			SP.Adicionar_Parametro("@soipu_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);
			myConexao.Executar_Stored_Procedure(SP);
		}

		public void Configurar_Destino(clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda)
		{
			Stored_Procedure SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Configurar_Destino");
			// The same "0" to NULL rule applies to the origin. The destination ID is sent as
			// given.
			if(ID == "0")
				SP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, DBNull.Value, false);
			else
				SP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, ID, false);
			SP.Adicionar_Parametro("@soipu_destino_selip_id", SqlDbType.Int, objPosicao_Item_Pedido_Venda.ID, false);
			myConexao.Executar_Stored_Procedure(SP);
		}

		public void Excluir_Destino(clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda)
		{
			Stored_Procedure SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Excluir_Destino");
			if(ID == "0")
				SP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, DBNull.Value, false);
			else
				SP.Adicionar_Parametro("@soipu_origem_selip_id", SqlDbType.Int, ID, false);
			SP.Adicionar_Parametro("@soipu_destino_selip_id", SqlDbType.Int, objPosicao_Item_Pedido_Venda.ID, false);
			myConexao.Executar_Stored_Procedure(SP);
		}

		#endregion

		#region Seção de Métodos Estáticos
		#region Carregar_Todos
		/// <summary>
		/// Static, so the connection must be passed in. The DataSet is returned without being
		/// disposed, leaving that to the caller.
		/// </summary>
		public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
		{
			Stored_Procedure SP = new Stored_Procedure("sp_clsPosicao_Item_Pedido_Venda_Carregar_Todos");
            
			objConexao.Carregar_Stored_Procedure(SP);
			return SP.Retorno_DataSet;
		}
		#endregion
		#endregion
	}
	#endregion

}
