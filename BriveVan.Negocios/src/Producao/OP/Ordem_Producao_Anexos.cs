/*
 * Loads the attachments of a production order and downloads their files to a local folder.
 * Carregar runs a stored procedure keyed by the order's ID, builds and loads one attachment object
 * per returned row, and keeps the list in myAnexos. Download_Anexos then walks that list, so
 * Carregar must succeed first or the list is null. Both methods hand errors back as return values.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Producao.OP
{
	public class Ordem_Producao_Anexos : BriveVan.Objetos.ClasseBaseConexao, INotifyPropertyChanged
	{
		private List<BriveVan.Objetos.clsOrdem_Producao_Anexo> myAnexos;
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		public List<BriveVan.Objetos.clsOrdem_Producao_Anexo> Anexos
		{
			get
			{
				return myAnexos;
			}
			private set
			{
				myAnexos = value;
				NotifyPropertyChanged(nameof(Anexos));
			}
		}
		public Ordem_Producao_Anexos(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
		{
		}
		public Ordem_Producao_Anexos(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public Ordem_Producao_Anexos(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		/// <summary>
		/// Each attachment loads through its own connection, built from the global session and
		/// logon connection string, which is closed and detached right after loading. Any exception
		/// is returned, not thrown; a failure partway leaves myAnexos partly filled.
		/// </summary>
		public System.Exception Carregar(BriveVan.Objetos.clsOrdem_Producao objOrdem_Producao)
		{
			try
			{
				CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_Ordem_Producao_Anexos_Carregar");
				objProc.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, objOrdem_Producao.ID, false);
				base.myConexao.Carregar_Stored_Procedure(objProc);
				myAnexos = new List<BriveVan.Objetos.clsOrdem_Producao_Anexo>();
				foreach (System.Data.DataRow row in objProc.Retorno_DataSet.Tables[0].Rows)
				{
					BriveVan.Objetos.clsOrdem_Producao_Anexo objAnexo = new BriveVan.Objetos.clsOrdem_Producao_Anexo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);
					objAnexo.ID = row["opanx_id"].ToString();
					objAnexo.Carregar();
					objAnexo.Conexao.Fechar();
					objAnexo.Conexao = null;
					myAnexos.Add(objAnexo);
				}
				NotifyPropertyChanged(nameof(Anexos));
				return null;
			}
			catch (System.Exception e)
			{
				return e;
			}
		}
		public System.Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
		{
			listArquivos_Baixados = new List<string>();
			System.Exception retorno = null;
			// Adds a trailing backslash so that file names can be appended directly, for example
			// "C:\tmp" becomes "C:\tmp\".
			if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
			{
				sCaminho_Local_Destino += "\\";
			}
			// Stops at the first failed download, whether it was returned or thrown, and returns
			// that error. Files already downloaded stay in listArquivos_Baixados. Each attachment
			// picks its repository connection from its own path.
			foreach (BriveVan.Objetos.clsOrdem_Producao_Anexo anexo in myAnexos)
			{
				CALTARIX.ConexaoSqlClient objcon = null;
				try
				{
					objcon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(base.myConexao, anexo.Caminho);
					retorno = CALTARIX.IO.Repositorio.Download_Arquivo(objcon, anexo.Caminho, anexo.Arquivo + anexo.Extensao, sCaminho_Local_Destino);
					if (retorno == null)
					{
						listArquivos_Baixados.Add(sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao);
					}
					else
					{
						break;
					}
				}
				catch (System.Exception e)
				{
					retorno = e;
					break;
				}
				finally
				{
					// The close is guarded because objcon is still null if picking the connection
					// threw. Errors from the close are swallowed so they cannot replace the
					// download result.
					try
					{
						objcon.Fechar();
					}
					catch
					{
					}
				}
			}
			return retorno;
		}
	}
}
