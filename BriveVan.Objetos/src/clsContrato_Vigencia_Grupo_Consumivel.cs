/*
 * Maps a consumable group of a contract vigencia to the Contrato_Vigencia_Grupo_Consumivel table:
 * a name, notes, a maximum quantity and a minimum number of orders. The vigencia is held by key
 * and loaded lazily, sharing myConexao when it is open. Salvar inserts while ID is int.MinValue
 * and updates afterwards; Carregar and Excluir require a set ID.
 */
#pragma warning disable CS1591
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
	[CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel", "cvgcs_id", false)]
	public partial class clsContrato_Vigencia_Grupo_Consumivel : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel>
	{
		public int ID { get; set; } = int.MinValue;
		/// <summary>
		/// Vigencia key; int.MinValue means none. Only the insert sends it, so Salvar cannot move
		/// an existing group to another vigencia.
		/// </summary>
		private int myCvgcs_ctrvg_id = int.MinValue;
		private clsContrato_Vigencia myVigencia;
		public string Nome { get; set; } = string.Empty;
		public string Observacoes { get; set; } = string.Empty;
		/// <summary>
		/// decimal.MinValue marks an unset maximum, while Quantidade_Minima_Pedidos defaults to 0,
		/// so the two fields have different unset values.
		/// </summary>
		public decimal Quantidade_Maxima { get; set; } = decimal.MinValue;
		public int Quantidade_Minima_Pedidos { get; set; }

		public int Vigencia_ID
		{
			get
			{
				return myCvgcs_ctrvg_id;
			}

		}

		public clsContrato_Vigencia Vigencia
		{
			get
			{
				// Loads once when the cache is null and a key is set; an open connection is shared
				// and kept open, otherwise a new one is built from the connection string and
				// closed after loading.
				if (myVigencia == null && myCvgcs_ctrvg_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
						myVigencia.ID = myCvgcs_ctrvg_id;
						myVigencia.Carregar();
					}
					else
					{
						myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
						myVigencia.ID = myCvgcs_ctrvg_id;
						myVigencia.Carregar();
						myVigencia.Conexao.Fechar();
					}
				}

				return myVigencia;
			}
			set
			{
				myVigencia = value;
				if (value != null) myCvgcs_ctrvg_id = myVigencia.ID; else myCvgcs_ctrvg_id = int.MinValue;
			}
		}

		public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao) : base(objSessao) { }
		public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		public void Salvar()
		{
			Stored_Procedure objSP;

			// Example: a new group with ID int.MinValue runs the insert procedure, which returns
			// the key (say 7) in @chave; ID becomes 7 and later Salvar calls update row 7.
			if (ID == int.MinValue)
			{
				objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
				objSP.Adicionar_Parametro("@cvgcs_ctrvg_id", System.Data.SqlDbType.Int, myCvgcs_ctrvg_id);
			}
			else
			{
				objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Salvar_Atualizar");
				objSP.Adicionar_Parametro("@cvgcs_id", System.Data.SqlDbType.Int, ID);
			}
			// These four fields go to both procedures, so an update overwrites all of them with
			// the current values, including unset ones.
			objSP.Adicionar_Parametro("@cvgcs_nome", System.Data.SqlDbType.VarChar, Nome);
			objSP.Adicionar_Parametro("@cvgcs_observacoes", System.Data.SqlDbType.VarChar, Observacoes);
			objSP.Adicionar_Parametro("@cvgcs_qdte_maxima", System.Data.SqlDbType.Decimal, Quantidade_Maxima);
			objSP.Adicionar_Parametro("@cvgcs_qtde_minima_pedidos", System.Data.SqlDbType.Int, Quantidade_Minima_Pedidos);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}

			// Reached only on success; a failed insert throws first and leaves ID at int.MinValue.
			if (ID == int.MinValue)
			{
				ID = Convert.ToInt32(objSP.Retorno_Valor);
				myCarregado = true;
			}
		}

		public bool Carregar()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Carregar_ID");
			objSP.Adicionar_Parametro("@cvgcs_id", System.Data.SqlDbType.Char, ID);

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.RETORNA_DATASET);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}

			// With no row the fields keep their current values and Carregar returns false.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool bReturn = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return bReturn;
		}

		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_id"]);
			myCvgcs_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_ctrvg_id"]);
			// Clearing the cache together with the key makes Vigencia reload for the loaded row.
			myVigencia = null;
			Nome = dsQry.Tables[0].Rows[0]["cvgcs_nome"].ToString();
			Observacoes = dsQry.Tables[0].Rows[0]["cvgcs_observacoes"].ToString();
			Quantidade_Maxima = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcs_qdte_maxima"]);
			Quantidade_Minima_Pedidos = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_qtde_minima_pedidos"]);
		}

		/// <summary>
		/// Deletes only this group's row.
		/// </summary>
		public void Excluir()
		{
			if (ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excluir");
			objSP.Adicionar_Parametro("@cvgcs_id", System.Data.SqlDbType.Int, ID);

			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception eGeneric)
			{
				throw Erros.Traduzir_Erro(eGeneric);
			}
		}
	}
}
#pragma warning restore CS1591
