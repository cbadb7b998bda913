/*
 * Shows a note's duplicates in a read-only grid, loaded by a stored procedure, and the note's
 * invoice observations. Carregar has to run first because it stores myNota_Fiscal, which every
 * action checks. Until then the actions return silently, and Bloquear treats the missing note as
 * cancelled and consult-only. Each ribbon action reads the focused row's key from the hidden
 * GridCol_Pkey column and calls Nota_Fiscal_Propria_Duplicatas or the boleto routines. It passes
 * any returned Exception to UtilNota_Fiscal_Propria.Tratar_Retorno and then raises
 * Duplicatas_Alteradas. Excluir, Alterar_Vencimento and Redefinir raise it only after success;
 * Gerar_Boleto raises it either way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Financeiro.Manutencao_Titulos;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	/// <summary>
	/// Aba Cobrança da nota - duplicatas. Excluir, redefinir, alterar o vencimento ou gerar o boleto de uma
	/// duplicata grava na hora, sem depender do Salvar da nota.
	/// </summary>
	public partial class uscNota_Fiscal_Propria_Cobranca_Duplicatas : XtraUserControl
	{
		/// <summary>
		/// Set only by Carregar. While it is null, Alterar_Vencimento, Excluir, Gerar_Boleto and
		/// Redefinir return without any message.
		/// </summary>
		private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;

		/// <summary>
		/// This control never reloads its own grid after a write. The grid keeps showing the old
		/// rows until Carregar runs again.
		/// </summary>
		public event EventHandler Duplicatas_Alteradas;

		public uscNota_Fiscal_Propria_Cobranca_Duplicatas()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it wires handlers to the bar items and the
			// grid view that InitializeComponent creates.
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			// The grid is display-only. Every change goes through the ribbon actions, never
			// through cell editing.
			this.gridView_Duplicatas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
			{
				Editavel = DefaultBoolean.False,
				Exibir_Auto_Filtro = DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DefaultBoolean.False
			});

			// The designer starts every button disabled. Detalhes only opens a dialog and never
			// writes, so it is enabled here for good, while the other four wait for Bloquear.
			barButtonItem_Detalhes.Enabled = true;
			barButtonItem_Detalhes.ItemClick += (s, e) => { Detalhar(); };
			gridView_Duplicatas.DoubleClick += (s, e) => { Detalhar(); };

			this.barButtonItem_Vencimentos.ItemClick += (s, e) => { Alterar_Vencimento(); };
			this.barButtonItem_Redefinir.ItemClick += (s, e) => { Redefinir(); };
			this.barButtonItem_Excluir.ItemClick += (s, e) => { Excluir(); };
			this.barButtonItem_Gerar_Boleto.ItemClick += (s, e) => { Gerar_Boleto(); };
		}

		private void Detalhar()
		{
			// A negative handle means no data row is focused, so both the button and a
			// double-click on an empty area do nothing.
			if(this.gridView_Duplicatas.FocusedRowHandle < 0) { return; }
			String sTore_Pkey = Convert.ToString(this.gridView_Duplicatas.GetRowCellValue(this.gridView_Duplicatas.FocusedRowHandle, "GridCol_Pkey"));
			if(String.IsNullOrWhiteSpace(sTore_Pkey)) { return; }

			// The wait indicator covers only the loading of the title. It is closed before
			// ShowDialog so the modal window is not left behind it.
			Util.Trabalho.Iniciar(true);
			frmTitulo_Receber objfrmTitulo_Receber = new frmTitulo_Receber(false) { Permitir_Detalhar_Nota = false };
			objfrmTitulo_Receber.Carregar(new clsTitulo_Receber((BriveVan.Objetos.clsSessao)null) { Pkey = sTore_Pkey.Trim() });
			Util.Trabalho.Descansar();

			objfrmTitulo_Receber.ShowDialog(this.FindForm());
		}

		/// <summary>
		/// Passa as observações de fatura da tela para o objeto da nota.
		/// </summary>
		public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			// Only the observations travel through this method; the duplicates are written by the
			// ribbon actions on their own.
			objNota_Fiscal_Propria.Observacoes_Fatura = this.textEdit_Observacoes_Fatura.Text;
		}

		public void Bloquear(Boolean bBloquear)
		{
			UtilNota_Fiscal_Propria.Travar(bBloquear, new BaseEdit[] { this.textEdit_Observacoes_Fatura });
			// The 60-character limit is set again on every call, whatever the lock state.
			this.textEdit_Observacoes_Fatura.Properties.MaxLength = 60;

			// A missing note counts as cancelled, so Vencimentos and Gerar Boleto stay disabled
			// until a note is loaded.
			Boolean bCancelada = myNota_Fiscal == null || myNota_Fiscal.Cabecalho.Nota_Fiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada;

			// Redefinir and Excluir follow only the lock flag, while Vencimentos and Gerar Boleto
			// ignore it. For example, a locked note that is neither cancelled nor consult-only
			// gets Excluir disabled but Vencimentos enabled.
			this.barButtonItem_Redefinir.Enabled = !bBloquear;
			this.barButtonItem_Excluir.Enabled = !bBloquear;

			Boolean bSomente_Consulta = myNota_Fiscal == null || myNota_Fiscal.Somente_Consulta;
			this.barButtonItem_Vencimentos.Enabled = !bCancelada && !bSomente_Consulta;
			this.barButtonItem_Gerar_Boleto.Enabled = !bCancelada && !bSomente_Consulta;
		}

		/// <summary>
		/// Altera os vencimentos da duplicata focada, gravando na hora.
		/// </summary>
		private void Alterar_Vencimento()
		{
			if(myNota_Fiscal == null) { return; }

			if(this.gridView_Duplicatas.FocusedRowHandle < 0)
			{
				Util.Mensagem.Exibir_Aviso("Selecione no grid a duplicata.");
				return;
			}

			String sTore_Pkey = Convert.ToString(this.gridView_Duplicatas.GetRowCellValue(this.gridView_Duplicatas.FocusedRowHandle, "GridCol_Pkey")).Trim();
			if(sTore_Pkey == String.Empty) { return; }

			// The same origin string goes to the directive check and to the write, which ties both
			// to this action.
			String sOrigem = this.GetType().FullName + ".Alterar_Vencimento()";
			if(!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(sOrigem)) { return; }

			Util.Trabalho.Iniciar(true);
			// The current dates are read from the database before the dialog opens; if that fails,
			// no dialog is shown.
			Exception objException = Nota_Fiscal_Propria_Duplicatas.Carregar_Vencimento(myNota_Fiscal, sTore_Pkey, out Nota_Fiscal_Propria_Duplicatas.Vencimento_Situacao objVencimento);
			if(!UtilNota_Fiscal_Propria.Tratar_Retorno(objException)) { return; }

			DateTime? dOriginal;
			DateTime dAtual;

			using(uscNota_Fiscal_Propria_Cobranca_Vencimento objBloco = new uscNota_Fiscal_Propria_Cobranca_Vencimento())
			{
				objBloco.Carregar(objVencimento);

				CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();
				// The validation handler keeps the window open while Conferir returns a non-empty
				// message, and shows that message to the user.
				objCALTARIXFormularios.CALTARIX_Formulario_Generico_Validar += delegate (Object s, CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
				{
					String sMsg = objBloco.Conferir();
					e.CALTARIX_Preenchido = (sMsg == String.Empty);
					e.CALTARIX_Mensagem_Nao_Preenchimento = sMsg;
				};

				if(!objCALTARIXFormularios.CALTARIX_Exibir_Janela_UserControl("Vencimentos da Duplicata", "Duplicata " + objVencimento.Documento + ". O vencimento atual é o da cobrança. O original é o impresso na nota. Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.", objBloco, new Size(600, 260), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
				{
					return;
				}

				// The dates are read inside the using block, before the block is disposed. The
				// original date may be null; the current date may not.
				dOriginal = objBloco.Original;
				dAtual = objBloco.Atual;
			}

			Util.Trabalho.Iniciar(true);
			// This is the only write. Cancelling the dialog returns earlier and leaves the
			// database untouched.
			objException = Nota_Fiscal_Propria_Duplicatas.Alterar_Vencimento(myNota_Fiscal, sTore_Pkey, dOriginal, dAtual, sOrigem);
			if(!UtilNota_Fiscal_Propria.Tratar_Retorno(objException)) { return; }

			Duplicatas_Alteradas?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// A duplicata focada no grid, com conferência de registro, mais o número dela para as mensagens.
		/// </summary>
		private Boolean Duplicata_Focada(out String sTore_Pkey, out String sDocumento)
		{
			// The out values are set before any early return, so callers get empty strings
			// whenever false comes back.
			sTore_Pkey = String.Empty;
			sDocumento = String.Empty;

			if(myNota_Fiscal == null) { return false; }

			if(this.gridView_Duplicatas.FocusedRowHandle < 0)
			{
				Util.Mensagem.Exibir_Aviso("Selecione no grid a duplicata.");
				return false;
			}

			sTore_Pkey = Convert.ToString(this.gridView_Duplicatas.GetRowCellValue(this.gridView_Duplicatas.FocusedRowHandle, "GridCol_Pkey")).Trim();
			sDocumento = Convert.ToString(this.gridView_Duplicatas.GetRowCellValue(this.gridView_Duplicatas.FocusedRowHandle, "GridCol_Documento")).Trim();

			// A focused row with a blank key returns false with no warning, unlike the case where
			// no row is focused.
			return sTore_Pkey != String.Empty;
		}

		/// <summary>
		/// Exclui a duplicata focada, gravando na hora.
		/// </summary>
		private void Excluir()
		{
			if(!Duplicata_Focada(out String sTore_Pkey, out String sDocumento)) { return; }

			String sOrigem = this.GetType().FullName + ".Excluir()";
			if(!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(sOrigem)) { return; }

			// Only after the directive check passes is the user asked to confirm; either refusal
			// ends the action before anything is written.
			CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();
			if(
				!objCALTARIXFormularios.CALTARIX_Exibir_Confirmacao_Critica(
					"Excluir Duplicata",
					"A duplicata " + sDocumento + " será excluída, com o movimento de emissão dela. Se as duplicatas restantes não fecharem o total da nota, acerte pelo Redefinir."
				)
			) { return; }

			Util.Trabalho.Iniciar(true);
			Exception objException = Nota_Fiscal_Propria_Duplicatas.Excluir(myNota_Fiscal, sTore_Pkey, sOrigem);
			if(UtilNota_Fiscal_Propria.Tratar_Retorno(objException))
			{
				Duplicatas_Alteradas?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gera e imprime o boleto da duplicata focada.
		/// </summary>
		private void Gerar_Boleto()
		{
			if(!Duplicata_Focada(out String sTore_Pkey, out String sDocumento)) { return; }

			if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a geração do boleto da duplicata " + sDocumento + "?") == DialogResult.No)
			{
				return;
			}

			//CALTARIX - As rotinas do boleto recebem o filtro pronto da duplicata.
			String sWhere = "tore_pkey = '" + sTore_Pkey.Replace("'", "''") + "'";

			Util.Trabalho.Iniciar(true);
			// Printing runs only if generation returned no exception. The list of printed boletos
			// is not used here.
			Exception objException = Util_Financeiro_Boleto.Gerar_Boleto(sWhere, String.Empty);

			if(objException == null)
			{
				CALTARIXCrystalPool.Modo objModo = new CALTARIXCrystalPool.Modo { Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal };
				objException = BriveVan.Componentes.Util.Financeiro.Imprimir_Boleto(sWhere, objModo, out List<String> objBoletos);
			}

			// The result of Tratar_Retorno is ignored, so the event below fires whether the boleto
			// succeeded or failed.
			UtilNota_Fiscal_Propria.Tratar_Retorno(objException);

			Duplicatas_Alteradas?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Troca as duplicatas atuais da nota pelas parcelas informadas, gravando na hora.
		/// </summary>
		private void Redefinir()
		{
			if(myNota_Fiscal == null) { return; }

			String sOrigem = this.GetType().FullName + ".Redefinir()";
			if(!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(sOrigem)) { return; }

			Util.Trabalho.Iniciar(true);
			// One objRedefinicao is built here and handed to every pass of the loop, so a retry
			// starts from whatever it holds after the previous pass.
			Exception objException = Nota_Fiscal_Propria_Duplicatas.Preparar_Redefinicao(myNota_Fiscal, out Nota_Fiscal_Propria_Duplicatas.Redefinicao objRedefinicao);
			if(!UtilNota_Fiscal_Propria.Tratar_Retorno(objException)) { return; }

			Int32 iDuplicatas_Gravadas = 0;

			//CALTARIX - Após uma mensagem informativa de parcela, remonta o formulário para correção.
			while(true)
			{
				// A new block is built for each pass and disposed before the final confirmation
				// and the write.
				using(uscNota_Fiscal_Propria_Cobranca_Redefinir objBloco = new uscNota_Fiscal_Propria_Cobranca_Redefinir())
				{
					Util.Trabalho.Iniciar(true);
					objException = objBloco.Carregar(objRedefinicao);
					if(!UtilNota_Fiscal_Propria.Tratar_Retorno(objException)) { return; }

					CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();
					objCALTARIXFormularios.CALTARIX_Formulario_Generico_Validar += delegate (Object s, CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
					{
						String sMsg = objBloco.Conferir();
						e.CALTARIX_Preenchido = (sMsg == String.Empty);
						e.CALTARIX_Mensagem_Nao_Preenchimento = sMsg;
					};

					if(!objCALTARIXFormularios.CALTARIX_Exibir_Janela_UserControl("Redefinir Duplicatas", String.Format("As duplicatas atuais da nota {0} serão excluídas e trocadas pelas parcelas abaixo. A soma precisa fechar o total da nota ({1:N2}). Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.", objRedefinicao.Numero, objRedefinicao.Total), objBloco, new Size(1010, 640), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
					{
						return;
					}
				}

				// Declining the summary ends the whole action, with no further pass.
				if(!Confirmar_Redefinicao(objRedefinicao)) { return; }

				Util.Trabalho.Iniciar(true);
				// iDuplicatas_Gravadas is filled by the write and shown in the toast only on
				// success.
				objException = Nota_Fiscal_Propria_Duplicatas.Redefinir(myNota_Fiscal, objRedefinicao, sOrigem, out iDuplicatas_Gravadas);

				if(UtilNota_Fiscal_Propria.Tratar_Retorno(objException))
				{
					this.CALTARIX_Exibir_Toast(String.Format("Duplicatas redefinidas: {0} duplicata(s) gravada(s).", iDuplicatas_Gravadas));
					Duplicatas_Alteradas?.Invoke(this, EventArgs.Empty);
					return;
				}

				// The loop repeats only for a MensagemInformativa_Exception whose message starts
				// with "Parcela ". Any other failure ends the action after Tratar_Retorno has
				// handled it.
				if(!(objException is MensagemInformativa_Exception) || !objException.Message.StartsWith("Parcela "))
				{
					return;
				}
			}
		}

		/// <summary>
		/// Confirmação final da redefinição, com o resumo dos números dela.
		/// </summary>
		private Boolean Confirmar_Redefinicao(Nota_Fiscal_Propria_Duplicatas.Redefinicao objRedefinicao)
		{
			// The range starts at the extremes so the first parcel replaces both. For example,
			// parcels due 10/03 and 10/01 give 10/01 to 10/03. With no parcels the text would
			// print MaxValue and MinValue.
			DateTime dMenor = DateTime.MaxValue;
			DateTime dMaior = DateTime.MinValue;

			foreach(Titulo_Parcelado_Parcela objParcela in objRedefinicao.Parcelado.Parcelas)
			{
				if(objParcela.Vencimento < dMenor) { dMenor = objParcela.Vencimento; }
				if(objParcela.Vencimento > dMaior) { dMaior = objParcela.Vencimento; }
			}

			// The total here uses C2, which adds the current culture's currency symbol, while the
			// form text uses N2.
			String sTexto = String.Format("As {0} duplicata(s) atuais da nota {1} serão excluídas e ", objRedefinicao.Atuais.Count, objRedefinicao.Numero) +
				String.Format("{0} duplicata(s) nova(s) serão gravadas no total de {1:C2}, ", objRedefinicao.Parcelado.Parcelas.Count, objRedefinicao.Parcelado.Valor_Total) +
				String.Format("com vencimentos de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", dMenor, dMaior);

			CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();
			return objCALTARIXFormularios.CALTARIX_Exibir_Confirmacao_Critica("Redefinir Duplicatas", sTexto);
		}

		/// <summary>
		/// Carrega as duplicatas da nota no grid e alreraiza o campo de observações de fatura.
		/// </summary>
		public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
		{
			// The note is kept before the query, so Bloquear and the actions see it even if
			// loading the grid throws.
			myNota_Fiscal = objNota_Fiscal;
			clsNota_Fiscal_Propria objCabecalho = objNota_Fiscal.Cabecalho.Nota_Fiscal;

			this.textEdit_Observacoes_Fatura.Text = objCabecalho.Observacoes_Fatura;

			// The finally block closes the connection only if it is open. Any exception from the
			// procedure still reaches the caller, and the grid keeps its previous DataSource.
			ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
			try
			{
				Stored_Procedure objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Cobranca_Duplicatas_Atualizar_Grid");
				objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objCabecalho.ID);

				objConexaoSqlClient.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

				// The first table becomes the grid source. Its column names must match the
				// GridCol_ field names for the cells and the key lookups in the actions to find
				// their values.
				this.gridControl_Duplicatas.DataSource = objSP.Retorno_DataSet.Tables[0];
			}
			finally
			{
				if(objConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
				{
					objConexaoSqlClient.Fechar();
				}
			}
		}
	}
}
