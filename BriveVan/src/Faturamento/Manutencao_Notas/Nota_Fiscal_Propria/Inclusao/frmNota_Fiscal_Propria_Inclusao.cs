/*
 * Hosts nine editing blocks, one per panel, around a single Nota_Fiscal_Propria_Inclusao note
 * model and the ConexaoSqlClient it works through, so a user can fill in and save that note from a
 * modal dialog. Each static Incluir builds the form, loads the note under a busy indicator, shows
 * the dialog and returns the saved ID, so the load step must finish before ShowDialog. Header,
 * recipient and expense edits reach Aplicar_* handlers, which write into the note and schedule a
 * recalculation. Salvar pulls every tab into the note, validates it, asks for confirmations,
 * attaches any pending cash receipt and then persists. The fields myNota, myConexao and myAlterou
 * are the state that all of these handlers share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Faturamento;
using BriveVan.Negocios.Faturamento;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
	/// <summary>
	/// Manual inclusion of a company's own note. It starts either from a blank note (Novo) or from
	/// one already assembled with an open connection (Carregar_Pronto), and opens the saved note's
	/// detail screen afterwards.
	/// </summary>
	public class frmNota_Fiscal_Propria_Inclusao : XtraForm
	{
		#region " Propriedades "

		/// <summary>
		/// Stays 0 until Salvar succeeds, and is then set from the save result just before the
		/// dialog closes with OK.
		/// </summary>
		public int Nota_Gravada_ID { get; private set; }

		#endregion

		#region " Método Principal "

		/// <summary>
		/// Returns the saved note's ID. It returns 0 when loading fails or when the dialog closes
		/// without OK. An error from the detail screen is reported but does not change the returned
		/// ID.
		/// </summary>
		public static int Incluir(Form owner)
		{
			int iNota_ID = 0;

			using (frmNota_Fiscal_Propria_Inclusao frm = new frmNota_Fiscal_Propria_Inclusao())
			{
				// The busy indicator covers only the loading. When Novo fails, its catch has
				// already stopped the indicator, and this call then stops it a second time.
				Util.Trabalho.Iniciar(true);
				bool bCarregou = frm.Novo();
				Util.Trabalho.Descansar();

				// Returning from inside the using block still disposes the form.
				if (!bCarregou) { return 0; }

				if (frm.ShowDialog(owner) == DialogResult.OK) { iNota_ID = frm.Nota_Gravada_ID; }
			}

			// A cancelled dialog leaves the ID at 0, which skips the detail screen. By this point
			// the form has already been disposed.
			if (iNota_ID > 0)
			{
				Exception objErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(owner, iNota_ID, true);
				if (objErro != null) { Util.Erros.Processar_Erro(objErro); }
			}

			return iNota_ID;
		}

		#endregion

		/// <summary>
		/// Created by Novo or handed in by the caller. It is shared with the header, billing and
		/// settlement blocks, the parameter lookup and the cash-register query, and FormClosed
		/// closes it if it is still open.
		/// </summary>
		private ConexaoSqlClient myConexao;
		/// <summary>
		/// The note model that every block reads from and writes into. It is null until Novo or
		/// Carregar_Pronto runs, and Calcular returns early while it is null.
		/// </summary>
		private Nota_Fiscal_Propria_Inclusao myNota;
		/// <summary>
		/// Set by every edit handler and read only by the FormClosing prompt.
		/// </summary>
		private bool myAlterou;

		/// <summary>
		/// Each block is docked into its panel by the constructor and bound to the note later, in
		/// Preparar_Blocos.
		/// </summary>
		private readonly uscNota_Fiscal_Propria_Inclusao_Cabecalho myUscCabecalho = new uscNota_Fiscal_Propria_Inclusao_Cabecalho();
		private readonly uscNota_Fiscal_Propria_Inclusao_Geral myUscGeral = new uscNota_Fiscal_Propria_Inclusao_Geral();
		private readonly uscNota_Fiscal_Propria_Inclusao_Impostos myUscImpostos = new uscNota_Fiscal_Propria_Inclusao_Impostos();
		private readonly uscNota_Fiscal_Propria_Inclusao_NFe myUscNFe = new uscNota_Fiscal_Propria_Inclusao_NFe();
		private readonly uscNota_Fiscal_Propria_Inclusao_Itens myUscItens = new uscNota_Fiscal_Propria_Inclusao_Itens();
		private readonly uscNota_Fiscal_Propria_Transporte myUscTransporte = new uscNota_Fiscal_Propria_Transporte();
		private readonly uscNota_Fiscal_Propria_Observacoes myUscObservacoes = new uscNota_Fiscal_Propria_Observacoes();
		private readonly uscNota_Fiscal_Propria_Inclusao_Cobranca myUscCobranca = new uscNota_Fiscal_Propria_Inclusao_Cobranca();
		private readonly uscNota_Fiscal_Propria_Inclusao_Acerto myUscAcerto = new uscNota_Fiscal_Propria_Inclusao_Acerto();
		/// <summary>
		/// Debounces recalculation after header, recipient and expense edits. Item edits bypass it
		/// and calculate at once.
		/// </summary>
		private readonly Timer myTimer_Calculo = new Timer { Interval = 400 };

		/// <summary>
		/// Only builds the form and wires events. No note exists yet, so Novo or Carregar_Pronto
		/// must run before the form is shown.
		/// </summary>
		public frmNota_Fiscal_Propria_Inclusao()
		{
			InitializeComponent();
			// Salvar is passed as the action behind the form's save configuration. It is the only
			// path that closes the form with OK.
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
			Adicionar_Bloco(panelControl_Cabecalho, myUscCabecalho);
			Adicionar_Bloco(panelControl_Geral, myUscGeral);
			Adicionar_Bloco(panelControl_Impostos, myUscImpostos);
			Adicionar_Bloco(panelControl_NFe, myUscNFe);
			Adicionar_Bloco(panelControl_Itens, myUscItens);
			Adicionar_Bloco(panelControl_Transporte, myUscTransporte);
			Adicionar_Bloco(panelControl_Observacoes, myUscObservacoes);
			Adicionar_Bloco(panelControl_Cobranca, myUscCobranca);
			Adicionar_Bloco(panelControl_Acerto, myUscAcerto);
			foreach (DevExpress.XtraLayout.LayoutControlGroup objAba in new[] { layoutControlGroup_Cobranca, layoutControlGroup_Acerto })
			{
				objAba.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			}
			// Billing and settlement edits only mark the form as changed and do not schedule a
			// recalculation.
			myUscCobranca.Cobranca_Alterada += (s, e) => { myAlterou = true; };
			myUscAcerto.Acerto_Alterado += (s, e) => { myAlterou = true; };
			myUscCabecalho.Cabecalho_Alterado += (s, e) => { Aplicar_Cabecalho(); };
			myUscGeral.Destinatario_Alterado += (s, e) => { Aplicar_Destinatario(); };
			myUscImpostos.Despesas_Alteradas += (s, e) => { Aplicar_Despesas(); };
			// The pending tick is stopped so the same change is not calculated twice.
			myUscItens.Itens_Alterados += (s, e) => { myAlterou = true; myTimer_Calculo.Stop(); Calcular(); };
			// Stopping the timer first makes it fire once per schedule. Without the Stop, Calcular
			// would repeat every 400 ms.
			myTimer_Calculo.Tick += (s, e) => { myTimer_Calculo.Stop(); Calcular(); };
			FormClosing += (s, e) =>
			{
				// Asks only when the form is not closing with OK and something changed. Salvar
				// sets OK before Close, so a saved note never prompts.
				if (DialogResult != DialogResult.OK && myAlterou && Util.Mensagem.Exibir_Pergunta_Sim_Nao("A nota não foi gravada. Deseja fechar e descartar o que foi digitado?") == DialogResult.No) { e.Cancel = true; }
			};
			FormClosed += (s, e) =>
			{
				myTimer_Calculo.Stop();
				myTimer_Calculo.Dispose();
				// The connection is closed here even when a caller supplied it through the second
				// Incluir overload, so that caller must not reuse it after the dialog returns.
				if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) { myConexao.Fechar(); }
			};
		}

		/// <summary>
		/// Fill docking makes the block take the whole panel, and therefore the whole tab.
		/// </summary>
		private void Adicionar_Bloco(Control objPainel, Control objBloco)
		{
			objBloco.Dock = DockStyle.Fill;
			objPainel.Controls.Add(objBloco);
		}

		/// <summary>
		/// Creates a connection and a blank note for the logged-in branch, passing an empty ID when
		/// no branch is set. Any exception is reported and gives false, so Incluir returns 0
		/// without showing the form.
		/// </summary>
		public bool Novo()
		{
			try
			{
				myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				myNota = new Nota_Fiscal_Propria_Inclusao(Util.Sessao.Sessao_Atual, myConexao);
				Exception objErro = myNota.Novo(Util.Logon.Filial_Atual?.ID ?? string.Empty);
				// Rethrowing the returned error sends every failure to the single catch below.
				if (objErro != null) { throw objErro; }
				string sVendedor = Util.Logon.Vendedor_Logado?.ID ?? string.Empty;
				if (sVendedor != string.Empty)
				{
					// The logged-in salesperson fills both Vendedor and Vendedor_Efetivo; with
					// none logged in, both are left unset.
					objErro = myNota.Alterar_Cabecalho(c => { c.Vendedor = sVendedor; c.Vendedor_Efetivo = sVendedor; });
					if (objErro != null) { throw objErro; }
				}
				Preparar_Blocos();
				// A fresh note starts unchanged, so closing it untouched does not ask. A
				// ready-made note is marked changed in Carregar_Pronto, so discarding it does ask.
				myAlterou = false;
				return true;
			}
			catch (Exception ex)
			{
				// The busy indicator is stopped before the error is shown.
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
				return false;
			}
		}

		/// <summary>
		/// Same flow as the parameterless overload, except that the form adopts the caller's note
		/// and connection instead of building its own.
		/// </summary>
		public static int Incluir(Form owner, Nota_Fiscal_Propria_Inclusao objNota, ConexaoSqlClient objConexao)
		{
			int iNota_ID = 0;

			using (frmNota_Fiscal_Propria_Inclusao frm = new frmNota_Fiscal_Propria_Inclusao())
			{
				Util.Trabalho.Iniciar(true);
				bool bCarregou = frm.Carregar_Pronto(objNota, objConexao);
				Util.Trabalho.Descansar();

				if (!bCarregou) { return 0; }

				if (frm.ShowDialog(owner) == DialogResult.OK) { iNota_ID = frm.Nota_Gravada_ID; }
			}

			if (iNota_ID > 0)
			{
				Exception objErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(owner, iNota_ID, true);
				if (objErro != null) { Util.Erros.Processar_Erro(objErro); }
			}

			return iNota_ID;
		}

		/// <summary>
		/// Binds the blocks to the caller's objects without creating a note. Invalid input raises
		/// an informative exception, which is reported, and the method returns false.
		/// </summary>
		private bool Carregar_Pronto(Nota_Fiscal_Propria_Inclusao objNota, ConexaoSqlClient objConexao)
		{
			try
			{
				// Requires a note and an already open connection.
				if (objNota == null || objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open) { throw new MensagemInformativa_Exception("A nota montada não chegou à inclusão. Tente de novo."); }
				myConexao = objConexao;
				myNota = objNota;
				Preparar_Blocos();
				myAlterou = true;
				return true;
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
				return false;
			}
		}

		/// <summary>
		/// The list, item, billing and settlement controls are bound to the note before
		/// Recarregar_Tudo fills every tab; editing is unlocked only afterwards.
		/// </summary>
		private void Preparar_Blocos()
		{
			// The header block receives only the connection here; its values arrive later, in
			// Recarregar_Tudo.
			myUscCabecalho.Novo(myConexao);
			myUscNFe.Carregar_Listas(myNota);
			myUscItens.Carregar(myNota);
			myUscCobranca.Carregar(myNota, myConexao);
			myUscAcerto.Carregar(myNota, myConexao);
			Recarregar_Tudo();
			myUscGeral.Bloquear(false);
			myUscImpostos.Bloquear(false);
			myUscNFe.Bloquear(false);
			myUscTransporte.Bloquear(false);
			myUscObservacoes.Bloquear(false);
		}

		/// <summary>
		/// Refills every tab from myNota, so myNota must already be set. It ends by fixing which
		/// optional tabs are visible.
		/// </summary>
		private void Recarregar_Tudo()
		{
			myUscCabecalho.Carregar(myNota.Cabecalho, myNota.Contexto, myNota.Dados.Data_Saida);
			myUscGeral.Carregar(myNota.Dados);
			myUscImpostos.Carregar(myNota.Dados);
			// Ambiente queries a parameter each time it is called, so this reload costs a database
			// read.
			myUscNFe.Carregar(myNota.Dados, Ambiente());
			myUscItens.Recarregar();
			// Weights are passed as a callback that throws on failure, so the transport tab reads
			// them when it needs them.
			myUscTransporte.Carregar_Memoria(myNota.Dados, Pesos_Itens);
			myUscObservacoes.Carregar_Memoria(myNota.Dados);
			Ajustar_Abas();
		}

		private void Ajustar_Abas()
		{
			// Both tabs start hidden in the constructor. Visibility is rechecked after each
			// recalculation and reload because applicability can change.
			layoutControlGroup_Cobranca.Visibility = myNota.Cobranca_Aplicavel ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlGroup_Acerto.Visibility = myNota.Acerto_Devolucao.Aplicavel ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		/// <summary>
		/// The billing block is refreshed in place, while the settlement block is reloaded from the
		/// note and the connection. Tab visibility is then rechecked.
		/// </summary>
		private void Recarregar_Cobranca_Acerto()
		{
			myUscCobranca.Atualizar();
			myUscAcerto.Carregar(myNota, myConexao);
			Ajustar_Abas();
		}

		/// <summary>
		/// Returns the net weight as Item1 and the gross weight as Item2. An error from the note is
		/// thrown to the block that called this.
		/// </summary>
		private Tuple<decimal, decimal> Pesos_Itens()
		{
			decimal dPesoLiquido, dPesoBruto;
			Exception objErro = myNota.Pesos_Itens(out dPesoLiquido, out dPesoBruto);
			if (objErro != null) { throw objErro; }
			return Tuple.Create(dPesoLiquido, dPesoBruto);
		}

		/// <summary>
		/// NFE_MODO_OPERACAO "1" and "2" map to production and homologation labels. Anything else,
		/// or no branch, gives "DESCONHECIDO".
		/// </summary>
		private string Ambiente()
		{
			// A null or blank branch returns the unknown label without querying the parameter.
			string sFilial = (myNota.Cabecalho.Filial ?? string.Empty).Trim();
			if (sFilial == string.Empty) { return "DESCONHECIDO"; }
			// The parameter is read for a clsFilial that carries only the branch ID. A missing or
			// null value falls through to the default case, and trimming lets " 1 " match "1".
			string sModo = (clsParametro.Pegar(myConexao, "NFE_MODO_OPERACAO", new clsFilial(null) { ID = sFilial }, "DESCONHECIDO").Valor ?? string.Empty).ToString().Trim();
			switch (sModo)
			{
				case "1":
					return "EM PRODUÇÃO";
				case "2":
					return "EM HOMOLOGAÇÃO";
				default:
					return "DESCONHECIDO";
			}
		}

		/// <summary>
		/// Filial and Tipo_Movimento are captured before the change so the code below can tell what
		/// actually changed.
		/// </summary>
		private void Aplicar_Cabecalho()
		{
			string sFilialAntes = myNota.Cabecalho.Filial;
			string sTipoMovimentoAntes = myNota.Cabecalho.Tipo_Movimento;
			// Edits pending in the return-settlement tab are pushed into the note first.
			// Recarregar_Cobranca_Acerto below reloads that tab from the note and would otherwise
			// discard them.
			myUscAcerto.Atualizar_Acerto();
			// Descarregar copies the header block's fields into the note's header inside the
			// note's own change call.
			Exception objErro = myNota.Alterar_Cabecalho(c => myUscCabecalho.Descarregar(c));
			// Data_Saida is copied even when Alterar_Cabecalho fails.
			myNota.Dados.Data_Saida = myUscCabecalho.Data_Saida;
			if (objErro != null) { Mostrar_Erro(objErro); }
			// The header is reloaded even after an error, so the screen shows what the note
			// actually accepted.
			myUscCabecalho.Carregar(myNota.Cabecalho, myNota.Contexto, myNota.Dados.Data_Saida);
			// The environment label depends on the branch, so the NF-e tab reloads only when
			// Filial changed. It reloads from Dados_Da_Tela so edits on other tabs survive.
			if (myNota.Cabecalho.Filial != sFilialAntes) { myUscNFe.Carregar(Dados_Da_Tela(), Ambiente()); }
			if (objErro == null && myNota.Cabecalho.Tipo_Movimento != sTipoMovimentoAntes && myNota.Contexto.Devolucao)
			{
				// Dados_Da_Tela writes every tab into Dados first, so the Finalidade checked here
				// is the value currently on screen.
				clsNota_Fiscal_Propria objDados = Dados_Da_Tela();
				// Only after a successful header change that alters Tipo_Movimento in a return
				// context: Finalidade "1" becomes "4". Any other value is kept.
				if ((objDados.NFe_Gravado.Finalidade ?? string.Empty).Trim() == "1")
				{
					objDados.NFe_Gravado.Finalidade = "4";
					myUscNFe.Carregar(objDados, Ambiente());
				}
			}
			// Billing and settlement depend on the header, so they are refreshed before the
			// recalculation is scheduled.
			Recarregar_Cobranca_Acerto();
			myAlterou = true;
			Agendar_Calculo();
		}

		/// <summary>
		/// The recipient is read from the block into locals before the change call, so the lambda
		/// works on plain values.
		/// </summary>
		private void Aplicar_Destinatario()
		{
			bool bFornecedor = myUscGeral.Destinatario_Eh_Fornecedor;
			string sPkey = myUscGeral.Destinatario_Pkey;
			myUscAcerto.Atualizar_Acerto();
			Exception objErro = myNota.Alterar_Cabecalho(c =>
			{
				c.Destinatario_Tipo = bFornecedor ? Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Fornecedor : Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Cliente;
				c.Destinatario = sPkey;
				// Clearing the flag lets the note derive it again for the new recipient. The next
				// statement then copies the result into the NF-e consumer indicator.
				c.Indicador_Consumidor_Final = null;
			});
			if (objErro != null) { Mostrar_Erro(objErro); }
			// Runs even when the header change failed, using whatever Consumidor_Final the header
			// then holds.
			myNota.Dados.Nota_Fiscal_Eletronica.Indicador_Consumidor = myNota.Cabecalho.Consumidor_Final ? clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final : clsNota_Fiscal_Eletronica.eindFinal.Normal;
			// Reloads the general and header blocks so they show what the note derived for the new
			// recipient.
			myUscGeral.Carregar(myNota.Dados);
			myUscCabecalho.Carregar(myNota.Cabecalho, myNota.Contexto, myNota.Dados.Data_Saida);
			Recarregar_Cobranca_Acerto();
			myAlterou = true;
			Agendar_Calculo();
		}

		/// <summary>
		/// The taxes block writes its totals into Dados, and the four totals are then copied into
		/// the header. Updated tax figures come back to the screen only when the scheduled Calcular
		/// reloads the taxes block.
		/// </summary>
		private void Aplicar_Despesas()
		{
			clsNota_Fiscal_Propria objDados = myNota.Dados;
			myUscImpostos.Atualizar_Objeto(objDados);
			Exception objErro = myNota.Alterar_Cabecalho(c =>
			{
				c.Frete = objDados.Total_Frete;
				c.Seguro = objDados.Total_Seguro;
				c.Despesas_Acessorias = objDados.Total_Despesas_Acessorias;
				c.Desconto = objDados.Total_Desconto;
			});
			if (objErro != null) { Mostrar_Erro(objErro); }
			myAlterou = true;
			Agendar_Calculo();
		}

		private void Agendar_Calculo()
		{
			// Restarting the timer means three edits 100 ms apart give a single Calcular, 400 ms
			// after the last one.
			myTimer_Calculo.Stop();
			myTimer_Calculo.Start();
		}

		/// <summary>
		/// Runs on each timer tick and directly after each item edit.
		/// </summary>
		private void Calcular()
		{
			if (myNota == null) { return; }
			// Without items, the calculation is skipped and only the item grid is refreshed.
			if (myNota.Itens.Count == 0)
			{
				myUscItens.Recarregar();
				return;
			}
			Exception objErro = myNota.Calcular();
			// An informative exception still lets the tabs refresh. Any other error is shown and
			// leaves the tabs as they were.
			if (objErro != null && !(objErro is MensagemInformativa_Exception))
			{
				Mostrar_Erro(objErro);
				return;
			}
			// The refresh order is taxes, the salesperson fields on the general tab, items,
			// billing, settlement and then tab visibility.
			myUscImpostos.Carregar(myNota.Dados);
			myUscGeral.Carregar_Vendedores(myNota.Dados);
			myUscItens.Recarregar();
			myUscCobranca.Atualizar();
			myUscAcerto.Atualizar();
			Ajustar_Abas();
		}

		/// <summary>
		/// Pairs stopping the busy indicator with error reporting, the same pair used in each catch
		/// block.
		/// </summary>
		private void Mostrar_Erro(Exception ex)
		{
			Util.Trabalho.Descansar();
			Util.Erros.Processar_Erro(ex);
		}

		/// <summary>
		/// Writes the tab values into myNota.Dados in place and returns that same object. From the
		/// header only Data_Saida is taken.
		/// </summary>
		private clsNota_Fiscal_Propria Dados_Da_Tela()
		{
			// The taxes block is not read here; its totals reach the note through
			// Aplicar_Despesas.
			clsNota_Fiscal_Propria objDados = myNota.Dados;
			myUscGeral.Atualizar_Objeto(objDados);
			myUscNFe.Atualizar_Objeto(objDados);
			myUscTransporte.Atualizar_Objeto(objDados);
			myUscObservacoes.Atualizar_Objeto(objDados);
			myUscCobranca.Atualizar_Objeto(objDados);
			myUscAcerto.Atualizar_Acerto();
			objDados.Data_Saida = myUscCabecalho.Data_Saida;
			return objDados;
		}

		/// <summary>
		/// Steps run in this order: collect the screen, push the consumer flag and salesperson into
		/// the header, calculate if needed, validate, block on restrictions, confirm warnings,
		/// confirm an already-issued note, take any cash receipt, save, show new alerts and close.
		/// Any failure or refusal returns early and keeps the dialog open.
		/// </summary>
		private void Salvar()
		{
			try
			{
				// Stopped so no timed recalculation runs in the middle of saving.
				myTimer_Calculo.Stop();
				clsNota_Fiscal_Propria objDados = Dados_Da_Tela();
				Exception objErro = myNota.Alterar_Cabecalho(c =>
				{
					// Here the consumer flag flows from the NF-e tab into the header, which is the
					// reverse of Aplicar_Destinatario. With no salesperson chosen, Vendedor
					// becomes empty.
					c.Indicador_Consumidor_Final = objDados.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final;
					c.Vendedor = objDados.Vendedor?.ID ?? string.Empty;
				});
				if (objErro != null) { Mostrar_Erro(objErro); return; }
				// Calculates only when the note is not yet calculated and has at least one item. A
				// note with no items goes to validation uncalculated.
				if (!myNota.Calculado && myNota.Itens.Count > 0)
				{
					objErro = myNota.Calcular();
					if (objErro != null) { Mostrar_Erro(objErro); return; }
					myUscImpostos.Carregar(myNota.Dados);
					myUscGeral.Carregar_Vendedores(myNota.Dados);
				}
				// avisosScreen is kept so that alerts from the save can be compared with it later.
				objErro = myNota.Validar(out List<clsRestricoes_Item> listaRestricoes, out List<string> avisosScreen);
				if (objErro != null) { Mostrar_Erro(objErro); return; }
				// Any restriction other than Requer_Autorizacao (an alert) blocks the save, as in
				// Nota_Fiscal_Propria_Inclusao.Salvar; alerts alone do not.
				if (listaRestricoes.Any(r => r.Situacao != clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao))
				{
					Util.Trabalho.Descansar();
					Util.Mensagem.Exibir_Aviso("A nota fiscal não pode ser incluída:" + Environment.NewLine + Environment.NewLine + "- " + string.Join($"{Environment.NewLine}- ", listaRestricoes.Where(r => r.Situacao != clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).Select(r => r.Descricao)));
					return;
				}
				// The "já emitida" warning is dropped from this yes/no list because a note with
				// Situacao "4" gets its own typed confirmation below.
				List<string> avisosPersonalizados = avisosScreen.Where(a => !a.StartsWith("A nota vai ser gravada como já emitida")).ToList();
				// Any answer other than Yes stops the save.
				if (avisosPersonalizados.Count > 0)
				{
					Util.Trabalho.Descansar();
					if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Antes de gravar, confira:" + Environment.NewLine + Environment.NewLine + "- " + string.Join($"{Environment.NewLine}- ", avisosPersonalizados) + Environment.NewLine + Environment.NewLine + "Deseja gravar a nota assim mesmo?") != DialogResult.Yes) { return; }
				}
				// Both confirmations come before Receber_No_Caixa, so backing out never leaves a
				// cash receipt attached. The receipt itself must exist before Salvar, because it
				// travels in myNota.Cobranca.Recebimento.
				if (myNota.Cabecalho.Situacao == "4" && !Confirmar_Ja_Emitida()) { return; }
				if (!Receber_No_Caixa()) { return; }
				// The busy indicator runs only around the database save.
				Util.Trabalho.Iniciar(true);
				objErro = myNota.Salvar($"{GetType().FullName}.Salvar()", out Nota_Fiscal_Propria_Inclusao.Resultado_Gravacao objResultado);
				Util.Trabalho.Descansar();
				// The indicator is already stopped, so the error is reported directly.
				if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }
				// Only alerts that were not already listed before saving are shown. That includes
				// the filtered-out "já emitida" warning, so it is not repeated.
				List<string> avisosDepois = objResultado.Alertas.Except(avisosScreen).ToList();
				if (avisosDepois.Count > 0) { Util.Mensagem.Exibir_Informacao("A nota foi gravada. Avisos:" + Environment.NewLine + Environment.NewLine + "- " + string.Join($"{Environment.NewLine}- ", avisosDepois)); }
				// Set before OK because Incluir reads it after ShowDialog returns.
				Nota_Gravada_ID = objResultado.Nota_ID;
				DialogResult = DialogResult.OK;
				// Close triggers FormClosing, which does not prompt because DialogResult is
				// already OK.
				Close();
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
		}

		/// <summary>
		/// Returns true when nothing is pending or when a receipt entry has been attached. Any
		/// error, a register that is not released, or a cancel returns false and leaves Recebimento
		/// null.
		/// </summary>
		private bool Receber_No_Caixa()
		{
			// Cleared on every save attempt, so a receipt from an earlier, aborted attempt never
			// carries over.
			myNota.Cobranca.Recebimento = null;
			Exception objErro = myNota.Recebimento_Caixa_Pendente(out decimal dValorPendente);
			if (objErro != null) { Mostrar_Erro(objErro); return false; }
			// With zero or negative pending value, the cash register is not consulted at all.
			if (dValorPendente <= 0) { return true; }
			// The register is looked up by the session's workstation name.
			objErro = Controle_Caixa.Consultar(Util.Sessao.Sessao_Atual.Nome_Estacao, out Controle_Caixa.Situacao_Caixa objCaixa, myConexao);
			if (objErro != null) { Mostrar_Erro(objErro); return false; }
			// The register's Descricao is shown as the reason the save cannot continue.
			if (!objCaixa.Liberado)
			{
				Util.Trabalho.Descansar();
				Util.Mensagem.Exibir_Aviso(objCaixa.Descricao);
				return false;
			}
			objErro = myNota.Montar_Proposta_Recebimento(out Recebimento_Caixa.Proposta objProposta);
			if (objErro != null) { Mostrar_Erro(objErro); return false; }
			Lancamentos_Recebimento objLancamento;
			// Classificar lets the user choose payment forms in a dialog, and a null entry there
			// means cancel. Otherwise the entry is built from the proposal and validated without
			// user input.
			if (objProposta.Classificar)
			{
				Util.Trabalho.Descansar();
				objErro = frmCaixa_Recebimento.Receber(this, objProposta, out objLancamento);
				if (objErro != null) { Mostrar_Erro(objErro); return false; }
				if (objLancamento == null) { return false; }
			}
			else
			{
				// Each step runs only if the previous one succeeded. Setting objLancamento to null
				// on a load failure gives it a value on every path.
				objErro = Formas_Recebimento.Carregar(out Formas_Recebimento objFormas, myConexao);
				if (objErro == null) { objErro = Lancamentos_Recebimento.Montar(objProposta, objFormas, out objLancamento); }
				else { objLancamento = null; }
				if (objErro == null) { objErro = objLancamento.Validar(false); }
				if (objErro != null) { Mostrar_Erro(objErro); return false; }
			}
			myNota.Cobranca.Recebimento = objLancamento;
			return true;
		}

		/// <summary>
		/// Loops until the user types SIM, which returns true, or NAO, which returns false, or
		/// cancels the window.
		/// </summary>
		private bool Confirmar_Ja_Emitida()
		{
			string sTexto = "A nota " + myNota.Cabecalho.Numero + " vai ser gravada como já emitida por outro sistema, sem passar pela emissão do ATMOS." + Environment.NewLine + "Digite SIM para confirmar ou NÃO para voltar.";
			while (true)
			{
				string sResposta = string.Empty;
				// sResposta is reset on every pass, so the window never shows the previous answer.
				if (!(new CALTARIXFormularios().CALTARIX_Exibir_Janela_TextEdit("Nota Já Emitida", sTexto, true, ref sResposta, false))) { return false; }
				// Normalizes the answer, so "não", " NAO " and "Não" all read as "NAO". Any other
				// answer repeats the prompt, and cancelling the window returns false.
				string sChave = (sResposta ?? string.Empty).Trim().ToUpperInvariant().Replace("Ã", "A");
				if (sChave == "SIM") { return true; }
				if (sChave == "NAO") { return false; }
			}
		}

		#region " Designer "

		/// <summary>
		/// The designer container, disposed in Dispose when it exists.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cabecalho;
		/// <summary>
		/// Holds the eight tabs in the order Geral, Impostos, Itens, Cobrança, Transporte,
		/// Observações, NFe and Acerto.
		/// </summary>
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private PanelControl panelControl_Cabecalho;
		private PanelControl panelControl_Geral;
		private PanelControl panelControl_Impostos;
		private PanelControl panelControl_Itens;
		private PanelControl panelControl_Cobranca;
		private PanelControl panelControl_Transporte;
		private PanelControl panelControl_Observacoes;
		private PanelControl panelControl_NFe;
		private PanelControl panelControl_Acerto;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Geral;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Geral;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Impostos;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impostos;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cobranca;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cobranca;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Transporte;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Transporte;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Observacoes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_NFe;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NFe;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Acerto;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acerto;

		/// <summary>
		/// Disposes the designer container before the base form, which also disposes child controls
		/// such as the hosted blocks. The timer is disposed in FormClosed instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a 130-pixel header strip, fixed by equal minimum and maximum heights, above a tab
		/// group of eight empty panels that the constructor fills with blocks. The designer leaves
		/// the billing and settlement tabs visible, and the constructor hides them afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNota_Fiscal_Propria_Inclusao));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.panelControl_Cabecalho = new PanelControl();
			this.panelControl_Geral = new PanelControl();
			this.panelControl_Impostos = new PanelControl();
			this.panelControl_Itens = new PanelControl();
			this.panelControl_Cobranca = new PanelControl();
			this.panelControl_Transporte = new PanelControl();
			this.panelControl_Observacoes = new PanelControl();
			this.panelControl_NFe = new PanelControl();
			this.panelControl_Acerto = new PanelControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Cabecalho = new DevExpress.XtraLayout.LayoutControlItem();
			this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
			this.layoutControlGroup_Geral = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Geral = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Impostos = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Impostos = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Cobranca = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Cobranca = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Transporte = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Transporte = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Observacoes = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_NFe = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_NFe = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Acerto = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Acerto = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Impostos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Cobranca)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Transporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_NFe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Acerto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Geral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Impostos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impostos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cobranca)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cobranca)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Transporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Observacoes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NFe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Acerto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acerto)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.panelControl_Cabecalho);
			this.layoutControl1.Controls.Add(this.panelControl_Geral);
			this.layoutControl1.Controls.Add(this.panelControl_Impostos);
			this.layoutControl1.Controls.Add(this.panelControl_Itens);
			this.layoutControl1.Controls.Add(this.panelControl_Cobranca);
			this.layoutControl1.Controls.Add(this.panelControl_Transporte);
			this.layoutControl1.Controls.Add(this.panelControl_Observacoes);
			this.layoutControl1.Controls.Add(this.panelControl_NFe);
			this.layoutControl1.Controls.Add(this.panelControl_Acerto);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(793, 359, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(1117, 640);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// panelControl_Cabecalho
			// 
			this.panelControl_Cabecalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Cabecalho.Location = new System.Drawing.Point(2, 2);
			this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
			this.panelControl_Cabecalho.Size = new System.Drawing.Size(1113, 126);
			this.panelControl_Cabecalho.TabIndex = 4;
			// 
			// panelControl_Geral
			// 
			this.panelControl_Geral.Location = new System.Drawing.Point(5, 161);
			this.panelControl_Geral.Name = "panelControl_Geral";
			this.panelControl_Geral.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_Geral.TabIndex = 5;
			// 
			// panelControl_Impostos
			// 
			this.panelControl_Impostos.Location = new System.Drawing.Point(5, 161);
			this.panelControl_Impostos.Name = "panelControl_Impostos";
			this.panelControl_Impostos.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_Impostos.TabIndex = 6;
			// 
			// panelControl_Itens
			// 
			this.panelControl_Itens.Location = new System.Drawing.Point(5, 161);
			this.panelControl_Itens.Name = "panelControl_Itens";
			this.panelControl_Itens.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_Itens.TabIndex = 7;
			// 
			// panelControl_Cobranca
			// 
			this.panelControl_Cobranca.Location = new System.Drawing.Point(5, 161);
			this.panelControl_Cobranca.Name = "panelControl_Cobranca";
			this.panelControl_Cobranca.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_Cobranca.TabIndex = 8;
			// 
			// panelControl_Transporte
			// 
			this.panelControl_Transporte.Location = new System.Drawing.Point(5, 161);
			this.panelControl_Transporte.Name = "panelControl_Transporte";
			this.panelControl_Transporte.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_Transporte.TabIndex = 9;
			// 
			// panelControl_Observacoes
			// 
			this.panelControl_Observacoes.Location = new System.Drawing.Point(5, 161);
			this.panelControl_Observacoes.Name = "panelControl_Observacoes";
			this.panelControl_Observacoes.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_Observacoes.TabIndex = 10;
			// 
			// panelControl_NFe
			// 
			this.panelControl_NFe.Location = new System.Drawing.Point(5, 161);
			this.panelControl_NFe.Name = "panelControl_NFe";
			this.panelControl_NFe.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_NFe.TabIndex = 11;
			// 
			// panelControl_Acerto
			// 
			this.panelControl_Acerto.Location = new System.Drawing.Point(5, 161);
			this.panelControl_Acerto.Name = "panelControl_Acerto";
			this.panelControl_Acerto.Size = new System.Drawing.Size(1107, 474);
			this.panelControl_Acerto.TabIndex = 12;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Cabecalho,
			this.tabbedControlGroup1});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1117, 640);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Cabecalho
			// 
			this.layoutControlItem_Cabecalho.Control = this.panelControl_Cabecalho;
			this.layoutControlItem_Cabecalho.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Cabecalho.MaxSize = new System.Drawing.Size(0, 130);
			this.layoutControlItem_Cabecalho.MinSize = new System.Drawing.Size(5, 130);
			this.layoutControlItem_Cabecalho.Name = "layoutControlItem_Cabecalho";
			this.layoutControlItem_Cabecalho.Size = new System.Drawing.Size(1117, 130);
			this.layoutControlItem_Cabecalho.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Cabecalho.TextVisible = false;
			// 
			// tabbedControlGroup1
			// 
			this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 130);
			this.tabbedControlGroup1.Name = "tabbedControlGroup1";
			this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Geral;
			this.tabbedControlGroup1.Size = new System.Drawing.Size(1117, 510);
			this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup_Geral,
			this.layoutControlGroup_Impostos,
			this.layoutControlGroup_Itens,
			this.layoutControlGroup_Cobranca,
			this.layoutControlGroup_Transporte,
			this.layoutControlGroup_Observacoes,
			this.layoutControlGroup_NFe,
			this.layoutControlGroup_Acerto});
			// 
			// layoutControlGroup_Geral
			// 
			this.layoutControlGroup_Geral.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Geral.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Geral.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_Geral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Geral});
			this.layoutControlGroup_Geral.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
			this.layoutControlGroup_Geral.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_Geral.Text = "Geral";
			// 
			// layoutControlItem_Geral
			// 
			this.layoutControlItem_Geral.Control = this.panelControl_Geral;
			this.layoutControlItem_Geral.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Geral.Name = "layoutControlItem_Geral";
			this.layoutControlItem_Geral.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_Geral.TextVisible = false;
			// 
			// layoutControlGroup_Impostos
			// 
			this.layoutControlGroup_Impostos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Impostos.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Impostos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_Impostos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Impostos});
			this.layoutControlGroup_Impostos.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Impostos.Name = "layoutControlGroup_Impostos";
			this.layoutControlGroup_Impostos.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_Impostos.Text = "Impostos e Totais";
			// 
			// layoutControlItem_Impostos
			// 
			this.layoutControlItem_Impostos.Control = this.panelControl_Impostos;
			this.layoutControlItem_Impostos.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Impostos.Name = "layoutControlItem_Impostos";
			this.layoutControlItem_Impostos.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_Impostos.TextVisible = false;
			// 
			// layoutControlGroup_Itens
			// 
			this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Itens});
			this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
			this.layoutControlGroup_Itens.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_Itens.Text = "Itens";
			// 
			// layoutControlItem_Itens
			// 
			this.layoutControlItem_Itens.Control = this.panelControl_Itens;
			this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
			this.layoutControlItem_Itens.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_Itens.TextVisible = false;
			// 
			// layoutControlGroup_Cobranca
			// 
			this.layoutControlGroup_Cobranca.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Cobranca.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Cobranca.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_Cobranca.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Cobranca});
			this.layoutControlGroup_Cobranca.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Cobranca.Name = "layoutControlGroup_Cobranca";
			this.layoutControlGroup_Cobranca.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_Cobranca.Text = "Cobrança";
			// 
			// layoutControlItem_Cobranca
			// 
			this.layoutControlItem_Cobranca.Control = this.panelControl_Cobranca;
			this.layoutControlItem_Cobranca.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Cobranca.Name = "layoutControlItem_Cobranca";
			this.layoutControlItem_Cobranca.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_Cobranca.TextVisible = false;
			// 
			// layoutControlGroup_Transporte
			// 
			this.layoutControlGroup_Transporte.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Transporte.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Transporte.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_Transporte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Transporte});
			this.layoutControlGroup_Transporte.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Transporte.Name = "layoutControlGroup_Transporte";
			this.layoutControlGroup_Transporte.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_Transporte.Text = "Transporte e Outros";
			// 
			// layoutControlItem_Transporte
			// 
			this.layoutControlItem_Transporte.Control = this.panelControl_Transporte;
			this.layoutControlItem_Transporte.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Transporte.Name = "layoutControlItem_Transporte";
			this.layoutControlItem_Transporte.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_Transporte.TextVisible = false;
			// 
			// layoutControlGroup_Observacoes
			// 
			this.layoutControlGroup_Observacoes.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Observacoes.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Observacoes.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_Observacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Observacoes});
			this.layoutControlGroup_Observacoes.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Observacoes.Name = "layoutControlGroup_Observacoes";
			this.layoutControlGroup_Observacoes.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_Observacoes.Text = "Observações";
			// 
			// layoutControlItem_Observacoes
			// 
			this.layoutControlItem_Observacoes.Control = this.panelControl_Observacoes;
			this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
			this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_Observacoes.TextVisible = false;
			// 
			// layoutControlGroup_NFe
			// 
			this.layoutControlGroup_NFe.CaptionImageOptions.SvgImage = global::BriveVan.Properties.Resources.icons8_nota_fiscal_electrónica_20;
			this.layoutControlGroup_NFe.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_NFe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_NFe});
			this.layoutControlGroup_NFe.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_NFe.Name = "layoutControlGroup_NFe";
			this.layoutControlGroup_NFe.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_NFe.Text = "Nota Fiscal Eletrônica";
			// 
			// layoutControlItem_NFe
			// 
			this.layoutControlItem_NFe.Control = this.panelControl_NFe;
			this.layoutControlItem_NFe.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_NFe.Name = "layoutControlItem_NFe";
			this.layoutControlItem_NFe.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_NFe.TextVisible = false;
			// 
			// layoutControlGroup_Acerto
			// 
			this.layoutControlGroup_Acerto.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Acerto.CaptionImageOptions.SvgImage")));
			this.layoutControlGroup_Acerto.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.layoutControlGroup_Acerto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Acerto});
			this.layoutControlGroup_Acerto.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Acerto.Name = "layoutControlGroup_Acerto";
			this.layoutControlGroup_Acerto.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlGroup_Acerto.Text = "Acerto de Devolução";
			// 
			// layoutControlItem_Acerto
			// 
			this.layoutControlItem_Acerto.Control = this.panelControl_Acerto;
			this.layoutControlItem_Acerto.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Acerto.Name = "layoutControlItem_Acerto";
			this.layoutControlItem_Acerto.Size = new System.Drawing.Size(1111, 478);
			this.layoutControlItem_Acerto.TextVisible = false;
			// 
			// frmNota_Fiscal_Propria_Inclusao
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1117, 640);
			this.Controls.Add(this.layoutControl1);
			this.Name = "frmNota_Fiscal_Propria_Inclusao";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Inclusão Manual de Nota Fiscal";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Impostos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Cobranca)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Transporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_NFe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Acerto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Geral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Impostos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impostos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Itens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cobranca)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cobranca)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Transporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Observacoes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_NFe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NFe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Acerto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acerto)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
