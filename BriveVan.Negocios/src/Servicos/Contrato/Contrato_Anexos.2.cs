/*
 * Loads a contract's attachment list and copies the attachment files to a local folder. Carregar
 * runs a stored procedure for the contract ID, builds one attachment object per returned row and
 * keeps them in Anexos. Download_Anexos then walks that list and opens a repository connection for
 * each file from its stored path. Carregar must run before Download_Anexos, because
 * Download_Anexos reads Anexos without checking it.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Servicos.Contrato
{
	public class Contrato_Anexos : ClasseBaseConexao, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Backing field for Anexos; it stays null until Carregar fills it.
		/// </summary>
		private List<clsContrato_Anexo> myAnexos;
		public List<clsContrato_Anexo> Anexos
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

		#region Contrutores
		public Contrato_Anexos(clsSessao objSessao) : base(objSessao)
		{
		}

		public Contrato_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public Contrato_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion

		/// <summary>
		/// Returns null on success or the caught exception. If a row fails, Anexos keeps the items
		/// added before the failure, because the list is replaced before the rows are read.
		/// </summary>
		public Exception Carregar(clsContrato objOrdem_Servico)
		{
			try
			{
				//carrega lista de anexos
				Stored_Procedure objSP = new Stored_Procedure("sp_Contrato_Anexos_Carregar");
				objSP.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, objOrdem_Servico.ID);
				myConexao.Carregar_Stored_Procedure(objSP);

				myAnexos = new List<clsContrato_Anexo>();
				foreach (DataRow item in objSP.Retorno_DataSet.Tables[0].Rows)
				{
					// Each item is built with the global session and connection string, not this
					// instance's, and loads its own data by ID. Its connection is then closed and
					// cleared, so the kept items hold no open connection.
					clsContrato_Anexo objItem = new clsContrato_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
					objItem.ID = item["ctanx_id"].ToString();
					objItem.Carregar();

					objItem.Conexao.Fechar();
					objItem.Conexao = null;

					myAnexos.Add(objItem);
				}
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Baixa todos os arquivos de anexos do contrato para o caminho informado
		/// </summary>
		/// <param name="sCaminho_Local_Destino">Caminho local onde serão gravados os arquivos de anexo</param>
		/// <param name="listArquivos_Baixados">Lista de arquivos que foram baixados</param>
		/// <returns>Erro no processo</returns>
		public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
		{
			listArquivos_Baixados = new List<string>();

			Exception objRetorno = null;

			// Adds a trailing backslash when missing, so a file name can be appended straight to
			// the folder.
			if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Local_Destino += "\\";

			//baixa arquivos de anexo
			foreach (clsContrato_Anexo item in Anexos)
			{
				ConexaoSqlClient objConexao_FTP = null;
				try
				{
					// The connection is chosen from the attachment's full path and is closed in
					// the finally block after each file.
					objConexao_FTP = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, item.Caminho);
					objRetorno = Repositorio.Download_Arquivo(objConexao_FTP, item.Caminho, item.Arquivo + item.Extensao, sCaminho_Local_Destino);
					if (objRetorno == null)
					{
						listArquivos_Baixados.Add(sCaminho_Local_Destino + item.Arquivo + item.Extensao);
					}
					else
					{
						// Stops at the first failed download. The list then holds only the files
						// already saved, and the error is returned.
						break;
					}
				}
				catch (Exception ex)
				{
					objRetorno = ex;
					break;
				}
				finally
				{
					// Closing errors are swallowed, including when no connection was obtained, so
					// they never replace objRetorno.
					try { objConexao_FTP.Fechar(); } catch { }
				}
			}

			// Null when every file was downloaded or when Anexos is empty.
			return objRetorno;
		}

	}
}
