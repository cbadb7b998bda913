/*
 * Wraps a Chilkat Ftp2 client as a designer component that lists remote folders, creates folder
 * paths and moves single files up or down. Each of these operations opens its own new connection,
 * built by Nova_Conexao from the public settings. Listings come back through the CALTARIX_Navegou
 * event and update the remembered current folder that CALTARIX_Atualizar and
 * CALTARIX_Navegar_Pasta_Anterior start from. The other operations return an Exception, or null on
 * success. Transfers report progress through the InfoPercentual, InfoTransferencia and
 * InfoProgresso events, and the shared myCancelar flag lets a caller stop a running transfer.
 * CALTARIXFtp_Util normalises remote paths and attaches icons to listed items.
 */
using Chilkat;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace BriveVan.Componentes.CALTARIXFtp
{
	public partial class CALTARIXFtp : System.ComponentModel.Component
	{
		/// <summary>
		/// CALTARIX_Navegou fires once per CALTARIX_Navegar call. It carries either the items or an
		/// error, never both.
		/// </summary>
		public event EventHandler<CALTARIX_NavegouEventArgs> CALTARIX_Navegou;
		/// <summary>
		/// Raised with each name/value pair that the library reports through the ProgressInfo
		/// callback during Transferir, and with each progress-log entry that
		/// CALTARIX_Download_Arquivo_Async drains.
		/// </summary>
		public event EventHandler<CALTARIX_InfoProgressoEventArgs> CALTARIX_InfoProgresso;
		/// <summary>
		/// Raised on each percentage update; a handler that sets Abort during Transferir cancels
		/// that transfer.
		/// </summary>
		public event EventHandler<CALTARIX_InfoPercentualEventArgs> CALTARIX_InfoPercentual;
		/// <summary>
		/// Raised from Transferir with cumulative bytes, rate and percentage: once before the
		/// transfer, on every percent or rate callback, and once with 100% after success.
		/// </summary>
		public event EventHandler<CALTARIX_InfoTransferenciaEventArgs> CALTARIX_InfoTransferencia;

		/// <summary>
		/// Connection settings are read by Nova_Conexao each time a client is built, so changes
		/// apply to the next operation, not to one already running.
		/// </summary>
		public string Host { get; set; } = "";
		public string User { get; set; } = "";
		public string Pass { get; set; } = "";
		/// <summary>
		/// Zero or a negative value keeps the library's default port, and a null Passivo likewise
		/// keeps the library's default mode.
		/// </summary>
		public int Porta { get; set; }
		public bool? Passivo { get; set; }
		public eTls Tls { get; set; }
		public bool Aceitar_Certificado { get; set; }
		/// <summary>
		/// Normalised remote folder of the last successful listing, starting at the root; a failed
		/// listing leaves it unchanged.
		/// </summary>
		public string Local_Atual
		{
			get
			{
				return myLocal_Atual;
			}

			set
			{
				myLocal_Atual = value;
			}
		}
		private string myLocal_Atual = "/";

		public CALTARIXFtp()
		{
			InitializeComponent();
		}

		public CALTARIXFtp(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		#region Métodos

		/// <summary>
		/// Copies the seven connection settings, password included, but leaves this instance's
		/// current folder as it is.
		/// </summary>
		public void CALTARIX_Copiar_Conexao(CALTARIXFtp objOrigem)
		{
			Host = objOrigem.Host;
			User = objOrigem.User;
			Pass = objOrigem.Pass;
			Porta = objOrigem.Porta;
			Passivo = objOrigem.Passivo;
			Tls = objOrigem.Tls;
			Aceitar_Certificado = objOrigem.Aceitar_Certificado;
		}

		/// <summary>
		/// Creates each level of sPasta in turn, then changes into the full path. CreateRemoteDir
		/// results are ignored, so levels that already exist do not stop the loop; only the final
		/// ChangeRemoteDir decides success. Example: "a/b" creates "/a", then "/a/b", and changes
		/// to "/a/b"; a null or empty sPasta changes to "/".
		/// </summary>
		public Exception CALTARIX_Garantir_Pasta(string sPasta)
		{
			Ftp2 ftp = Nova_Conexao();
			try
			{
				if (!ftp.Connect())
				{
					return new Exception(ftp.LastErrorText);
				}

				string sParcial = String.Empty;
				foreach (string sSegmento in (sPasta ?? String.Empty).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
				{
					sParcial += "/" + sSegmento;
					ftp.CreateRemoteDir(sParcial);
				}
				if (!ftp.ChangeRemoteDir(String.IsNullOrEmpty(sParcial) ? "/" : sParcial))
				{
					return new Exception(ftp.LastErrorText);
				}

				return null;
			}
			catch (Exception e)
			{
				return e;
			}
			finally
			{
				ftp.Disconnect();
			}
		}

		/// <summary>
		/// Builds a client from the current settings without connecting it. eTls.Explicito turns on
		/// AuthTls and eTls.Implicito turns on Ssl; certificate verification is required whenever
		/// TLS is used and Aceitar_Certificado is false.
		/// </summary>
		private Ftp2 Nova_Conexao()
		{
			Ftp2 ftp = new Ftp2();
			ftp.Hostname = Host;
			ftp.Username = User;
			ftp.Password = Pass;
			if (Porta > 0)
			{
				ftp.Port = Porta;
			}
			if (Passivo.HasValue)
			{
				ftp.Passive = (bool)Passivo;
			}
			ftp.AuthTls = Tls == eTls.Explicito;
			ftp.Ssl = Tls == eTls.Implicito;
			ftp.RequireSslCertVerify = Tls != eTls.Nenhum && !Aceitar_Certificado;
			return ftp;
		}

		/// <summary>
		/// Relists the current folder, which raises CALTARIX_Navegou again.
		/// </summary>
		public void CALTARIX_Atualizar()
		{
			CALTARIX_Navegar(myLocal_Atual);
		}

		/// <summary>
		/// Lists the parent of the current folder, e.g. "/a/b/" goes to "/a/"; at the root it
		/// relists the root.
		/// </summary>
		public void CALTARIX_Navegar_Pasta_Anterior()
		{
			String sLocal = CALTARIXFtp_Util.Pegar_Local_Anterior(myLocal_Atual);
			CALTARIX_Navegar(sLocal);
		}

		/// <summary>
		/// Connects and logs in as two separate steps, fetches the folder listing as XML and turns
		/// each child element into an FTPItem. Every failure path still ends in exactly one
		/// CALTARIX_Navegou event, which carries the exception instead of items.
		/// </summary>
		public void CALTARIX_Navegar(string sLocal)
		{
			Exception EX = null;
			List<FTPItem> ltItens = new List<FTPItem>();
			// Normalised so that the listing and the stored current folder share the "/x/y/" form.
			sLocal = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal);

			Ftp2 ftp = Nova_Conexao();
			if (!ftp.ConnectOnly())
			{
				EX = new Exception(ftp.LastErrorText);
			}
			if (EX == null && !ftp.LoginAfterConnectOnly())
			{
				EX = new Exception(ftp.LastErrorText);
			}
			string sDirListing = String.Empty;
			if (EX == null)
			{
				sDirListing = ftp.GetXmlDirListing(sLocal);
				if (!ftp.LastMethodSuccess)
				{
					EX = new Exception(ftp.LastErrorText);
				}
			}
			if (EX == null)
			{
				try
				{
					Xml xml = new Xml();
					xml.LoadXml(sDirListing);

					FTPItem objItem;

					// Parent-folder entry goes first in the list, with a fixed far-future
					// Modificacao.
					objItem = new FTPItem(FTPItem.eTipo.Diretorio_Anterior);
					objItem.Modificacao = new DateTime(2100, 12, 31);
					objItem.Nome = "(..)";
					ltItens.Add(objItem);

					Xml objItemXml;
					for (int i = 0, cntI = xml.NumChildren; i < cntI; i++)
					{
						Xml xmlItem = xml.GetChild(i);
						// "dir" elements hold the name as their content and carry the date
						// attributes on the element itself; other elements are files whose date
						// attributes sit on a lastModTime child.
						if (xmlItem.TagEquals("dir"))
						{
							objItemXml = xmlItem;
							objItem = new FTPItem(FTPItem.eTipo.Diretorio);
							objItem.Nome = xmlItem.Content;
						}
						else
						{
							objItemXml = xmlItem.FindChild("lastModTime");
							objItem = new FTPItem(FTPItem.eTipo.Arquivo);
							objItem.Nome = xmlItem.GetChildContent("name");
							objItem.Tamanho = xmlItem.GetChildIntValue("size");
						}
						// Date failures are swallowed, so such an item keeps its default
						// Modificacao, DateTime.MinValue.
						try
						{
							if (xmlItem.LastMethodSuccess)
							{
								int iMes = objItemXml.GetAttrValueInt("m");
								int iAno = objItemXml.GetAttrValueInt("y");
								int iDia = objItemXml.GetAttrValueInt("d");

								int iHora = objItemXml.GetAttrValueInt("hh");
								int iMinuto = objItemXml.GetAttrValueInt("mm");
								int iSegundo = objItemXml.GetAttrValueInt("ss");

								// Parsed by Convert.ToDateTime, under current-culture rules, from
								// text built as year-month-day hour:minute:second out of the y, m,
								// d, hh, mm and ss attributes.
								objItem.Modificacao = Convert.ToDateTime($"{iAno}-{iMes}-{iDia} {iHora}:{iMinuto}:{iSegundo}");
							}
						}
						catch
						{
						}

						ltItens.Add(objItem);
					}

					ftp.Disconnect();
					CALTARIXFtp_Util.Ajustar_Icones(ltItens);

					// Sorts by Ordem: parent entry, then folders, then files. OrderBy is stable,
					// so each group keeps the server's listing order.
					ltItens = ltItens.OrderBy(o => o.Ordem).ToList();

					// The current folder is stored only after the whole listing has succeeded.
					myLocal_Atual = sLocal;
				}
				catch (Exception e)
				{
					EX = e;
				}
			}
			CALTARIX_NavegouEventArgs objRet;
			if (EX == null)
			{
				objRet = new CALTARIX_NavegouEventArgs(ltItens, myLocal_Atual, null);
			}
			else
			{
				// On failure the event gets no item list and an empty folder.
				objRet = new CALTARIX_NavegouEventArgs(null, string.Empty, EX);
			}
			CALTARIX_Navegou?.Invoke(this, objRet);
		}

		/// <summary>
		/// Volatile because CALTARIX_Cancelar_Transferencia or a percentage handler sets it while
		/// the library's callbacks read it inside Transferir.
		/// </summary>
		private volatile bool myCancelar;

		/// <summary>
		/// This only affects a Transferir call that is already running, because Transferir clears
		/// the flag when it starts.
		/// </summary>
		public void CALTARIX_Cancelar_Transferencia()
		{
			myCancelar = true;
		}

		/// <summary>
		/// Downloads sArquivoRemoto from remote folder sLocal_Remoto into sCaminhoLocal under the
		/// same name.
		/// </summary>
		public Exception CALTARIX_Download_Arquivo(string sLocal_Remoto, string sCaminhoLocal, string sArquivoRemoto)
		{
			if (!sCaminhoLocal.EndsWith("\\"))
			{
				sCaminhoLocal += "\\";
			}
			// Example: "C:\dest" becomes "C:\dest\". The name "a.xml" passes, while "..\a.xml"
			// resolves outside the folder and is refused before any connection is made.
			if (!Caminho_Dentro_Da_Pasta(sCaminhoLocal, sCaminhoLocal + sArquivoRemoto))
			{
				return new Exception("O nome do arquivo remoto aponta para fora da pasta local: " + sArquivoRemoto);
			}
			return Transferir(false, sLocal_Remoto, sCaminhoLocal + sArquivoRemoto, sArquivoRemoto);
		}

		// Confere se sCaminho, depois de resolvido, fica dentro de sPasta.
		private static bool Caminho_Dentro_Da_Pasta(string sPasta, string sCaminho)
		{
			try
			{
				// GetFullPath resolves "." and ".." segments. Example: the folder "C:\dest\" and
				// the path "C:\dest\..\x.txt" give "C:\x.txt", which does not start with
				// "C:\dest\", so the result is false. The length test refuses the folder itself,
				// and an exception from an invalid path also yields false.
				string sBase = System.IO.Path.GetFullPath(sPasta);
				// The trailing separator stops a sibling such as "C:\dest2\x" from matching the
				// prefix "C:\dest".
				if (!sBase.EndsWith("\\"))
				{
					sBase += "\\";
				}
				string sCompleto = System.IO.Path.GetFullPath(sCaminho);
				return sCompleto.Length > sBase.Length && sCompleto.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Uploads the local file into sLocal_Remoto under its own file name in a single step,
		/// without a partial name.
		/// </summary>
		public Exception CALTARIX_Upload_Arquivo(string sLocal_Remoto, string sArquivo_Local)
		{
			return Transferir(true, sLocal_Remoto, sArquivo_Local, System.IO.Path.GetFileName(sArquivo_Local));
		}

		/// <summary>
		/// Uploads as "&lt;name&gt;.parcial" and renames only after the transfer succeeded, so
		/// "nota.xml" travels as "nota.xml.parcial". The cleanup deletes are best effort; when the
		/// rename fails after the old file was deleted, the partial is kept.
		/// </summary>
		public Exception CALTARIX_Upload_Arquivo_Completo(string sLocal_Remoto, string sArquivo_Local)
		{
			string sNome = System.IO.Path.GetFileName(sArquivo_Local);
			string sParcial = sNome + ".parcial";

			Exception ex = Transferir(true, sLocal_Remoto, sArquivo_Local, sParcial);
			if (ex != null)
			{
				// Best-effort removal of whatever part of the partial file arrived; its result is
				// ignored and the transfer error is returned.
				Operar_Remoto(sLocal_Remoto, ftp => ftp.DeleteRemoteFile(sParcial));
				return ex;
			}

			// Captured by the lambda so that the outcome of the delete is known after
			// Operar_Remoto returns.
			bool bAlvo_Apagado = false;
			Exception exRename = Operar_Remoto(sLocal_Remoto, ftp =>
			{
				// The delete result does not fail the step, so a missing target is fine; only
				// the rename result counts.
				bAlvo_Apagado = ftp.DeleteRemoteFile(sNome);
				return ftp.RenameRemoteFile(sParcial, sNome);
			});

			if (exRename != null)
			{
				// The target was not deleted, so the partial is removed and any previous file
				// under sNome is left as it was.
				if (!bAlvo_Apagado)
				{
					Operar_Remoto(sLocal_Remoto, ftp => ftp.DeleteRemoteFile(sParcial));
				}
				return new Exception("O arquivo chegou ao servidor, mas não foi possível dar a ele o nome " + sNome + ". " + (bAlvo_Apagado ? "O parcial " + sParcial + " foi mantido. " : "O parcial foi apagado. ") + exRename.Message);
			}

			return null;
		}

		// Abre uma conexão simples, navega até sLocal_Remoto e roda fnOperacao.
		private Exception Operar_Remoto(string sLocal_Remoto, Func<Ftp2, bool> fnOperacao)
		{
			// Each call uses its own connection, logged in with Connect and always disconnected in
			// finally. A false result from fnOperacao becomes an exception built from
			// LastErrorText.
			sLocal_Remoto = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal_Remoto);
			Ftp2 ftp = Nova_Conexao();
			try
			{
				if (!ftp.Connect())
				{
					return new Exception(ftp.LastErrorText);
				}
				// The session always moves to sLocal_Remoto, the root included, before the
				// operation runs.
				if (!ftp.ChangeRemoteDir(sLocal_Remoto))
				{
					return new Exception(ftp.LastErrorText);
				}
				if (!fnOperacao(ftp))
				{
					return new Exception(ftp.LastErrorText);
				}
				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				ftp.Disconnect();
			}
		}

		/// <summary>
		/// Shared body of the synchronous transfers. It builds a client with progress callbacks,
		/// logs in, moves to the remote folder and measures the total size. It then transfers and
		/// returns null, an OperationCanceledException or the library error.
		/// </summary>
		private Exception Transferir(bool bUpload, string sLocal_Remoto, string sArquivo_Local, string sArquivo_Remoto)
		{
			// Each transfer starts uncancelled.
			myCancelar = false;
			sLocal_Remoto = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal_Remoto);
			long lTotal = 0, lTransferidos = 0, lPor_Segundo = 0;
			int iPercentual = 0;
			// The callbacks below write to these captured locals, so every InfoTransferencia event
			// reports the latest count, rate and percentage.
			Action objGatilho = () =>
			{
				CALTARIX_InfoTransferencia?.Invoke(this, new CALTARIX_InfoTransferenciaEventArgs
				{
					Upload = bUpload,
					Arquivo = sArquivo_Remoto,
					Bytes_Transferidos = lTransferidos,
					Bytes_Total = lTotal,
					Bytes_Por_Segundo = lPor_Segundo,
					Percentual = iPercentual
				});
			};

			// PercentDone/UploadRate/DownloadRate/AbortCheck/ProgressInfo são declarados no Chilkat
			// como delegates por referência. Se a conexão for montada com expressões lambda inline,
			// este método termina antes da transferência rodar e o GC coleta os delegates logo em
			// seguida — o Chilkat então chama a função destruída e o processo morre.
			// Guardar as instâncias e dar o KeepAlive depois do Disconnect evita isso.
			Ftp2.PercentDone objPercentDone = (int pctDone, out bool abort) =>
			{
				iPercentual = pctDone;
				CALTARIX_InfoPercentualEventArgs objPercent = new CALTARIX_InfoPercentualEventArgs();
				objPercent.PercentDone = pctDone;
				CALTARIX_InfoPercentual?.Invoke(this, objPercent);
				if (objPercent.Abort)
				{
					myCancelar = true;
				}
				abort = myCancelar;
				objGatilho();
			};
			// Both rate callbacks update the same byte-count and rate locals.
			Ftp2.UploadRate objUploadRate = (long byteCount, uint bytesPerSec) => { lTransferidos = byteCount; lPor_Segundo = bytesPerSec; objGatilho(); };
			Ftp2.DownloadRate objDownloadRate = (long byteCount, uint bytesPerSec) => { lTransferidos = byteCount; lPor_Segundo = bytesPerSec; objGatilho(); };
			// The library polls this callback, so a cancel request can stop the transfer even
			// between percent updates.
			Ftp2.AbortCheck objAbortCheck = (out bool abort) => abort = myCancelar;
			Ftp2.ProgressInfo objProgressInfo = (string name, string value) => { CALTARIX_InfoProgresso?.Invoke(this, new CALTARIX_InfoProgressoEventArgs { Name = name, Value = value }); };

			Ftp2 ftp = Nova_Conexao();
			ftp.setPercentDoneCb(objPercentDone);
			ftp.setUploadRateCb(objUploadRate);
			ftp.setDownloadRateCb(objDownloadRate);
			ftp.setAbortCheckCb(objAbortCheck);
			ftp.setProgressInfoCb(objProgressInfo);
			// AutoGetSizeForProgress lets the library size the file for its percentage, and
			// HeartbeatMs sets how often, in milliseconds, it calls AbortCheck.
			ftp.AutoGetSizeForProgress = true;
			ftp.HeartbeatMs = 250;

			try
			{
				if (!ftp.ConnectOnly())
				{
					return new Exception(ftp.LastErrorText);
				}
				if (!ftp.LoginAfterConnectOnly())
				{
					return new Exception(ftp.LastErrorText);
				}
				// The root needs no directory change; uploads name the full remote path below
				// anyway.
				if (sLocal_Remoto != "/" && !ftp.ChangeRemoteDir(sLocal_Remoto))
				{
					return new Exception(ftp.LastErrorText);
				}
				if (bUpload)
				{
					lTotal = new System.IO.FileInfo(sArquivo_Local).Length;
				}
				else
				{
					// Math.Max clamps a negative size result to 0, so Bytes_Total never goes below
					// zero.
					lTotal = Math.Max(ftp.GetSizeByName64(sArquivo_Remoto), 0);
				}
				objGatilho();

				// Uploads go to the full path, e.g. "/notas/" plus "a.xml.parcial". Downloads use
				// the bare name, relative to the folder changed to above.
				bool bOk = bUpload ? ftp.PutFile(sArquivo_Local, sLocal_Remoto + sArquivo_Remoto) : ftp.GetFile(sArquivo_Remoto, sArquivo_Local);

				// Checked before bOk so that a transfer stopped by the abort flag reports
				// cancellation rather than the library's error text.
				if (myCancelar)
				{
					return new OperationCanceledException("Transferência cancelada.");
				}
				if (!bOk)
				{
					return new Exception(ftp.LastErrorText);
				}
				// The final event shows the full total and 100%, whatever the last callback
				// reported.
				lTransferidos = lTotal;
				iPercentual = 100;
				objGatilho();
				return null;
			}
			catch (Exception e)
			{
				return e;
			}
			finally
			{
				ftp.Disconnect();
				GC.KeepAlive(objPercentDone);
				GC.KeepAlive(objUploadRate);
				GC.KeepAlive(objDownloadRate);
				GC.KeepAlive(objAbortCheck);
				GC.KeepAlive(objProgressInfo);
			}
		}

		/// <summary>
		/// Client of the last async download, replaced on every call to
		/// CALTARIX_Download_Arquivo_Async.
		/// </summary>
		public Chilkat.Ftp2 CALTARIX_Chilkat_ftp2;
		/// <summary>
		/// Blocks until the task finishes, raising the percentage and draining the progress log
		/// while it waits. The connection stays in CALTARIX_Chilkat_ftp2.
		/// </summary>
		public Exception CALTARIX_Download_Arquivo_Async(out Chilkat.Task task, string sLocal, string sCaminhoLocal, string sArquivoRemoto)
		{
			Exception EX = null;
			task = null;

			// Follows the same steps as Transferir but without callbacks: connect, log in, change
			// folder unless at the root, check the local path, then start GetFileAsync.
			sLocal = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal);
			if (sCaminhoLocal.EndsWith("\\") == false)
			{
				sCaminhoLocal += "\\";
			}

			CALTARIX_Chilkat_ftp2 = Nova_Conexao();
			bool bOk = CALTARIX_Chilkat_ftp2.ConnectOnly();
			if (!bOk)
			{
				EX = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
			}
			if (EX == null)
			{
				bOk = CALTARIX_Chilkat_ftp2.LoginAfterConnectOnly();
				if (!bOk)
				{
					EX = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
				}
			}
			if (EX == null && sLocal != "/")
			{
				bOk = CALTARIX_Chilkat_ftp2.ChangeRemoteDir(sLocal);
				if (!bOk)
				{
					EX = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
				}
			}
			string sLocal_Arquivo = sCaminhoLocal + sArquivoRemoto;
			string sRemoto_Arquivo = sArquivoRemoto;
			CALTARIX_Chilkat_ftp2.AutoGetSizeForProgress = true;
			// Checked only after login and the folder change succeeded; if the path is refused, no
			// task is created and task stays null.
			if (EX == null && !Caminho_Dentro_Da_Pasta(sCaminhoLocal, sLocal_Arquivo))
			{
				EX = new Exception("O nome do arquivo remoto aponta para fora da pasta local: " + sArquivoRemoto);
			}
			if (EX == null)
			{
				task = CALTARIX_Chilkat_ftp2.GetFileAsync(sRemoto_Arquivo, sLocal_Arquivo);
				if (task == null)
				{
					EX = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
				}
				else
				{
					task.KeepProgressLog = true; //  We need to turn this on to receive progress info.
					task.Run();
					// Polls without pausing until Finished. Each pass raises the current
					// percentage and then empties the progress log from index 0, raising one
					// InfoProgresso per entry.
					while (!task.Finished)
					{
						CALTARIX_InfoPercentualEventArgs objPercent = new CALTARIX_InfoPercentualEventArgs();
						objPercent.PercentDone = task.CurrentPercentDone;
						CALTARIX_InfoPercentual?.Invoke(this, objPercent);

						while (task.ProgressLogSize > 0)
						{
							string sName = task.ProgressInfoName(0);
							string sValue = task.ProgressInfoValue(0);
							CALTARIX_InfoProgressoEventArgs objInfo = new CALTARIX_InfoProgressoEventArgs();
							objInfo.Name = sName;
							objInfo.Value = sValue;

							CALTARIX_InfoProgresso?.Invoke(this, objInfo);

							//  Remove until log is empty..
							task.RemoveProgressInfo(0);
						}
					}
					CALTARIX_Chilkat_ftp2.Disconnect();
				}
			}

			return EX;
		}

		#endregion Métodos

		#region Declarações

		/// <summary>
		/// Navigation result. On success Itens and Local are set and Erro is null; on failure Itens
		/// is null, Local is empty and Erro holds the exception.
		/// </summary>
		public class CALTARIX_NavegouEventArgs : EventArgs
		{
			public List<FTPItem> Itens { get; private set; }
			public string Local { get; private set; }
			public Exception Erro { get; private set; }

			private CALTARIX_NavegouEventArgs()
			{
			}

			public CALTARIX_NavegouEventArgs(List<FTPItem> itens, string local, Exception erro)
			{
				Itens = itens;
				Local = local;
				Erro = erro;
			}

			/// <summary>
			/// Linear scan over Modificacao that keeps the earlier-listed item on ties; returns
			/// null when there are no items.
			/// </summary>
			public FTPItem Item_Mais_Recente
			{
				get
				{
					if (Itens == null || Itens.Count == 0)
					{
						return null;
					}
					FTPItem objRet = Itens[0];
					foreach (FTPItem objItem in Itens)
					{
						if (objItem.Modificacao > objRet.Modificacao)
						{
							objRet = objItem;
						}
					}
					return objRet;
				}
			}

			/// <summary>
			/// Same scan with the comparison reversed.
			/// </summary>
			public FTPItem Item_Mais_Antigo
			{
				get
				{
					if (Itens == null || Itens.Count == 0)
					{
						return null;
					}
					FTPItem objRet = Itens[0];
					foreach (FTPItem objItem in Itens)
					{
						if (objItem.Modificacao < objRet.Modificacao)
						{
							objRet = objItem;
						}
					}
					return objRet;
				}
			}
		}

		public class CALTARIX_InfoProgressoEventArgs : EventArgs
		{
			public string Name { get; set; }
			public string Value { get; set; }
		}

		/// <summary>
		/// Abort is set by a handler, not by this class; Transferir reads it after each percentage
		/// event.
		/// </summary>
		public class CALTARIX_InfoPercentualEventArgs : EventArgs
		{
			public int PercentDone { get; set; }
			public bool Abort { get; set; }
		}

		public class CALTARIX_InfoTransferenciaEventArgs : EventArgs
		{
			public bool Upload { get; set; }
			public string Arquivo { get; set; }
			public long Bytes_Transferidos { get; set; }
			public long Bytes_Total { get; set; }
			public long Bytes_Por_Segundo { get; set; }
			public int Percentual { get; set; }
		}

		/// <summary>
		/// Selects the TLS mode in Nova_Conexao: none, explicit through AuthTls, or implicit
		/// through Ssl.
		/// </summary>
		public enum eTls
		{
			Nenhum = 0,
			Explicito = 1,
			Implicito = 2
		}

		#endregion Declarações
	}

	internal static class CALTARIXFtp_Util
	{
		/// <summary>
		/// Turns null or blank into "/", collapses "//" and adds the leading and trailing slashes.
		/// Example: "pasta//sub" becomes "pasta/sub" and then "/pasta/sub/".
		/// </summary>
		internal static string Acertar_Formatacao_Local(string sLocal)
		{
			string sRet = sLocal;
			if (sLocal.IsNullOrWhiteSpace())
			{
				sRet = "/";
			}
			sRet = sRet.Replace("//", "/");
			if (sRet.Length > 1)
			{
				if (sRet.CALTARIX_Pegar_Esquerda(1) != "/")
				{
					sRet = "/" + sRet;
				}
				if (sRet.CALTARIX_Pegar_Direita(1) != "/")
				{
					sRet += "/";
				}
			}
			return sRet;
		}

		/// <summary>
		/// Drops empty segments and the last segment, then rebuilds the path with slashes. Example:
		/// "/a/b/c/" gives parts a, b, c and returns "/a/b/"; "/a/" returns "/".
		/// </summary>
		internal static string Pegar_Local_Anterior(string sLocal)
		{
			string sRet;
			if (sLocal == "/" || sLocal.IsNullOrWhiteSpace())
			{
				sRet = "/";
			}
			else
			{
				string[] ltLocal = sLocal.Split('/');
				List<String> ltParte = new List<string>();
				for (int i = 0; i < ltLocal.Length; i++)
				{
					if (!ltLocal[i].IsNullOrWhiteSpace())
					{
						ltParte.Add(ltLocal[i]);
					}
				}
				sRet = String.Empty;
				for (int i = 0; i < ltParte.Count - 1; i++)
				{
					sRet += "/" + ltParte[i];
				}
				sRet += "/";
			}
			return sRet;
		}

		/// <summary>
		/// Dá a cada arquivo da lista o ícone SVG do tipo dele e a cada pasta (inclusive a anterior) o
		/// de pasta fechada. Cada extensão é renderizada uma vez só.
		/// </summary>
		internal static void Ajustar_Icones(List<FTPItem> itens)
		{
			// Returning early skips building the SVG collection when there is nothing to decorate.
			if (itens.Count == 0)
			{
				return;
			}

			DevExpress.Utils.SvgImageCollection svgs = Util.Imagem.Criar_SvgImageCollection_FileTypes(256, 256);
			Dictionary<string, byte[]> objCache = new Dictionary<string, byte[]>();
			foreach (FTPItem item in itens)
			{
				if (item.Tipo_Tipado == FTPItem.eTipo.Arquivo)
				{
					// Keys are upper-case extensions without the dot, so ".pdf" looks up "PDF"; an
					// unmatched extension falls back to "DESCONHECIDO".
					int indice = svgs.Keys.ToList<string>().IndexOf(item.Extensao.ToUpper().Replace(".", string.Empty));
					if (indice < 0)
					{
						indice = svgs.Keys.ToList<string>().IndexOf("DESCONHECIDO");
					}

					// The cache key keeps the dot and is upper-cased, so ".pdf" and ".PDF" share
					// one 20x20 PNG.
					if (!objCache.ContainsKey(item.Extensao.ToUpper()))
					{
						objCache.Add(item.Extensao.ToUpper(), CALTARIX.Funcoes.Imagens.Converter(svgs.GetImage(indice, new System.Drawing.Size(20, 20)), System.Drawing.Imaging.ImageFormat.Png));
					}

					item.Icone = objCache[item.Extensao.ToUpper()];
				}
				else if (item.Tipo_Tipado == FTPItem.eTipo.Diretorio || item.Tipo_Tipado == FTPItem.eTipo.Diretorio_Anterior)
				{
					// Folder icons are converted for every item, not cached.
					System.Drawing.Image img = CALTARIX.Resources.Icones_16.Pasta_Fechada;
					item.Icone = CALTARIX.Funcoes.Imagens.Converter(img, System.Drawing.Imaging.ImageFormat.Png);
				}
			}
		}
	}
}
