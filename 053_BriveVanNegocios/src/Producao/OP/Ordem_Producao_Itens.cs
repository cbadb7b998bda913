/*
 * Loads the component lines of a production order into Itens and counts those whose product is
 * inactive. Carregar stores the order, fetches its Pkey when blank, runs the item procedure and
 * builds one Ordem_Producao_Item per row on the shared connection. ReCarregar repeats this for the
 * order already held. Errors come back as the Exception result rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using CALTARIX.Std.Extensions;

using EVRANO;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
	public class Ordem_Producao_Itens : ClasseBaseConexao, INotifyPropertyChanged
	{
		#region "	EVENTOS	"

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region	PROPRIEDADES

		public clsOrdem_Producao Ordem_Producao { get; set; }

		private List<Ordem_Producao_Item> myItens;
		public List<Ordem_Producao_Item> Itens
		{
			get
			{
				return myItens;
			}
			private set
			{
				myItens = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Counts over myItens, which is null until a Carregar succeeds, so reading this earlier
		/// throws NullReferenceException.
		/// </summary>
		public Int32 Quantidade_Itens_Inativos
		{
			get
			{
				return myItens.Count(mp => !mp.GridCol_Produto_Ativo);
			}
		}

		#endregion

		#region	CONSTRUTORES	

		public Ordem_Producao_Itens( clsSessao objSessao)
			: base(objSessao)
		{

		}

		public Ordem_Producao_Itens( clsSessao objSessao, String sString_Conexao) : base( objSessao, sString_Conexao) { }

		public Ordem_Producao_Itens( clsSessao objSessao, ConexaoSqlClient objConexao) : base( objSessao, objConexao) { }
	
		#endregion

		#region	PUBLIC METHODS

		/// <summary>
		/// Carrega os itens de uma Ordem de Produção.
		/// </summary>
		public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
		{
			// A null argument keeps the current order, which is how ReCarregar reloads. With no
			// order ever set, the Pkey read fails and that exception is returned.
			try
			{
				if (objOrdem_Producao != null)
				{
					Ordem_Producao = objOrdem_Producao;

					if (Ordem_Producao.Pkey.IsNullOrWhiteSpace())
					{
						// The connection is lent only for the Pkey lookup and cleared right after.
						Ordem_Producao.Conexao = myConexao;
						Ordem_Producao.Carregar_Atributo(Ordem_Producao, "Pkey");
						Ordem_Producao.Conexao = null;
					}
				}

				Stored_Procedure stored = new Stored_Procedure("sp_Negocios_Ordem_Producao_Itens_Carregar");
				stored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Pkey), false);

				myConexao.Carregar_Stored_Procedure(stored);

				// The list is replaced, not appended to; if anything fails before this point, the
				// previous list stays.
				myItens = new List<Ordem_Producao_Item>();

				foreach (System.Data.DataRow dr in stored.Retorno_DataSet.Tables[0].Rows)
				{
					Ordem_Producao_Item item = new Ordem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
					item.Carregar(dr);

					myItens.Add(item);
				}

				// Raised by name because the field is assigned directly, bypassing the setter's
				// notification.
				NotifyPropertyChanged(nameof(Itens));

				return null;
			}
			catch (Exception ex)
			{
				// Nothing is thrown; callers must inspect the returned value to detect failure.
				return ex;
			}
		}

		public Exception ReCarregar()
		{
			return Carregar(null);
		}
		#endregion
	}
}
